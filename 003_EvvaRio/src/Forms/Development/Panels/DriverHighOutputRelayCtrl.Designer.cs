namespace EvvaRio.Forms.Development.Panels
{
    partial class DriverHighOutputRelayCtrl
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbVariableCodeEvent = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.bmpInterLockOutput = new EvvaRio.CustomControls.BitmapCtrl();
            this.bmpProtectionOutput = new EvvaRio.CustomControls.BitmapCtrl();
            this.cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbVariableEvent = new MetroFramework.Controls.MetroLabel();
            this.lbInterlockOutput = new MetroFramework.Controls.MetroLabel();
            this.nbTimeProtectionO = new EvvaRio.CustomControls.ControlValue();
            this.lbS = new MetroFramework.Controls.MetroLabel();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.ckR = new MetroFramework.Controls.MetroCheckBox();
            this.lbTimeProtection = new MetroFramework.Controls.MetroLabel();
            this.lbProtectionOutput = new MetroFramework.Controls.MetroLabel();
            this.lbR = new MetroFramework.Controls.MetroLabel();
            this.lbPatternList = new MetroFramework.Controls.MetroLabel();
            this.gridList = new EvvaRio.CustomControls.GridBaseDataListEdit();
            this.lbM = new MetroFramework.Controls.MetroLabel();
            this.ckM = new MetroFramework.Controls.MetroCheckBox();
            this.ckS = new MetroFramework.Controls.MetroCheckBox();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeProtectionO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCodeEvent, 1, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.bmpInterLockOutput, 1, 6);
            this.metroDBLayoutPanel1.Controls.Add(this.bmpProtectionOutput, 1, 7);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCode, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariableEvent, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbInterlockOutput, 0, 6);
            this.metroDBLayoutPanel1.Controls.Add(this.nbTimeProtectionO, 1, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.lbS, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariable, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.ckR, 1, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbTimeProtection, 0, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.lbProtectionOutput, 0, 7);
            this.metroDBLayoutPanel1.Controls.Add(this.lbR, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbPatternList, 0, 8);
            this.metroDBLayoutPanel1.Controls.Add(this.gridList, 1, 8);
            this.metroDBLayoutPanel1.Controls.Add(this.lbM, 0, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.ckM, 1, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.ckS, 1, 3);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 9;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(334, 299);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // cbVariableCodeEvent
            // 
            this.cbVariableCodeEvent.AutoSize = true;
            this.cbVariableCodeEvent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableCodeEvent.Editable = true;
            this.cbVariableCodeEvent.FormattingEnabled = true;
            this.cbVariableCodeEvent.ImageItem = false;
            this.cbVariableCodeEvent.ImageList = null;
            this.cbVariableCodeEvent.ItemHeight = 23;
            this.cbVariableCodeEvent.Location = new System.Drawing.Point(111, 38);
            this.cbVariableCodeEvent.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCodeEvent.Module = null;
            this.cbVariableCodeEvent.Name = "cbVariableCodeEvent";
            this.cbVariableCodeEvent.NoModule = false;
            this.cbVariableCodeEvent.Nullable = true;
            this.cbVariableCodeEvent.PromptText = "";
            this.cbVariableCodeEvent.SelectedIndex = -1;
            this.cbVariableCodeEvent.SelectedItem = null;
            this.cbVariableCodeEvent.Size = new System.Drawing.Size(220, 29);
            this.cbVariableCodeEvent.TabIndex = 13;
            this.cbVariableCodeEvent.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbVariableCodeEvent.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCodeEvent.UseSelectable = true;
            this.cbVariableCodeEvent.WithEmptyItem = true;
            this.cbVariableCodeEvent.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCodeExtra_SelectionChangeCommitted);
            // 
            // bmpInterLockOutput
            // 
            this.bmpInterLockOutput.AutoSize = true;
            this.bmpInterLockOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bmpInterLockOutput.BitExclusive = false;
            this.bmpInterLockOutput.InvertBit = false;
            this.bmpInterLockOutput.LabelStart = 1;
            this.bmpInterLockOutput.Location = new System.Drawing.Point(111, 197);
            this.bmpInterLockOutput.Name = "bmpInterLockOutput";
            this.bmpInterLockOutput.NBit = ((byte)(8));
            this.bmpInterLockOutput.Size = new System.Drawing.Size(128, 29);
            this.bmpInterLockOutput.TabIndex = 13;
            this.bmpInterLockOutput.UseSelectable = true;
            this.bmpInterLockOutput.ValueChanged += new System.EventHandler(this.bmpInterLockOutput_ValueChanged);
            // 
            // bmpProtectionOutput
            // 
            this.bmpProtectionOutput.AutoSize = true;
            this.bmpProtectionOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bmpProtectionOutput.BitExclusive = false;
            this.bmpProtectionOutput.InvertBit = false;
            this.bmpProtectionOutput.LabelStart = 1;
            this.bmpProtectionOutput.Location = new System.Drawing.Point(111, 232);
            this.bmpProtectionOutput.Name = "bmpProtectionOutput";
            this.bmpProtectionOutput.NBit = ((byte)(8));
            this.bmpProtectionOutput.Size = new System.Drawing.Size(128, 29);
            this.bmpProtectionOutput.TabIndex = 13;
            this.bmpProtectionOutput.UseSelectable = true;
            this.bmpProtectionOutput.ValueChanged += new System.EventHandler(this.bmpProtectionOutput_ValueChanged);
            // 
            // cbVariableCode
            // 
            this.cbVariableCode.AutoSize = true;
            this.cbVariableCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableCode.Editable = true;
            this.cbVariableCode.FormattingEnabled = true;
            this.cbVariableCode.ImageItem = false;
            this.cbVariableCode.ImageList = null;
            this.cbVariableCode.ItemHeight = 23;
            this.cbVariableCode.Location = new System.Drawing.Point(111, 3);
            this.cbVariableCode.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCode.Module = null;
            this.cbVariableCode.Name = "cbVariableCode";
            this.cbVariableCode.NoModule = false;
            this.cbVariableCode.Nullable = true;
            this.cbVariableCode.PromptText = "";
            this.cbVariableCode.SelectedIndex = -1;
            this.cbVariableCode.SelectedItem = null;
            this.cbVariableCode.Size = new System.Drawing.Size(220, 29);
            this.cbVariableCode.TabIndex = 13;
            this.cbVariableCode.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableCode.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCode.UseSelectable = true;
            this.cbVariableCode.WithEmptyItem = false;
            this.cbVariableCode.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCode_SelectionChangeCommitted);
            // 
            // lbVariableEvent
            // 
            this.lbVariableEvent.AutoSize = true;
            this.lbVariableEvent.Location = new System.Drawing.Point(3, 38);
            this.lbVariableEvent.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariableEvent.Name = "lbVariableEvent";
            this.lbVariableEvent.Size = new System.Drawing.Size(92, 19);
            this.lbVariableEvent.TabIndex = 10;
            this.lbVariableEvent.Text = "Variable Event";
            this.lbVariableEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbInterlockOutput
            // 
            this.lbInterlockOutput.AutoSize = true;
            this.lbInterlockOutput.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbInterlockOutput.Location = new System.Drawing.Point(3, 194);
            this.lbInterlockOutput.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbInterlockOutput.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbInterlockOutput.Name = "lbInterlockOutput";
            this.lbInterlockOutput.Size = new System.Drawing.Size(91, 26);
            this.lbInterlockOutput.TabIndex = 11;
            this.lbInterlockOutput.Text = "InterLock Output";
            this.lbInterlockOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbTimeProtectionO
            // 
            this.nbTimeProtectionO.AutoSize = true;
            this.nbTimeProtectionO.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbTimeProtectionO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbTimeProtectionO.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbTimeProtectionO.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbTimeProtectionO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbTimeProtectionO.Location = new System.Drawing.Point(111, 164);
            this.nbTimeProtectionO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbTimeProtectionO.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTimeProtectionO.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbTimeProtectionO.Name = "nbTimeProtectionO";
            this.nbTimeProtectionO.Size = new System.Drawing.Size(111, 26);
            this.nbTimeProtectionO.TabIndex = 12;
            this.nbTimeProtectionO.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nbTimeProtectionO.Unit = "x10ms";
            this.nbTimeProtectionO.UseSelectable = true;
            this.nbTimeProtectionO.ValueChanged += new System.EventHandler(this.nbTimeProtectionO_ValueChanged);
            // 
            // lbS
            // 
            this.lbS.AutoSize = true;
            this.lbS.Location = new System.Drawing.Point(3, 100);
            this.lbS.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbS.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbS.Name = "lbS";
            this.lbS.Size = new System.Drawing.Size(16, 26);
            this.lbS.TabIndex = 11;
            this.lbS.Text = "S";
            this.lbS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.Location = new System.Drawing.Point(3, 3);
            this.lbVariable.Margin = new System.Windows.Forms.Padding(3);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(93, 19);
            this.lbVariable.TabIndex = 10;
            this.lbVariable.Text = "Variable Code";
            this.lbVariable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckR
            // 
            this.ckR.Location = new System.Drawing.Point(111, 73);
            this.ckR.Name = "ckR";
            this.ckR.Size = new System.Drawing.Size(104, 24);
            this.ckR.TabIndex = 12;
            this.ckR.UseSelectable = true;
            this.ckR.CheckedChanged += new System.EventHandler(this.ckR_CheckedChanged);
            // 
            // lbTimeProtection
            // 
            this.lbTimeProtection.AutoSize = true;
            this.lbTimeProtection.Location = new System.Drawing.Point(3, 160);
            this.lbTimeProtection.Name = "lbTimeProtection";
            this.lbTimeProtection.Size = new System.Drawing.Size(102, 19);
            this.lbTimeProtection.TabIndex = 11;
            this.lbTimeProtection.Text = "Time Protection";
            this.lbTimeProtection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProtectionOutput
            // 
            this.lbProtectionOutput.AutoSize = true;
            this.lbProtectionOutput.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbProtectionOutput.Location = new System.Drawing.Point(3, 229);
            this.lbProtectionOutput.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbProtectionOutput.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbProtectionOutput.Name = "lbProtectionOutput";
            this.lbProtectionOutput.Size = new System.Drawing.Size(98, 26);
            this.lbProtectionOutput.TabIndex = 11;
            this.lbProtectionOutput.Text = "Protection Output";
            this.lbProtectionOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbR
            // 
            this.lbR.AutoSize = true;
            this.lbR.Location = new System.Drawing.Point(3, 70);
            this.lbR.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbR.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbR.Name = "lbR";
            this.lbR.Size = new System.Drawing.Size(17, 26);
            this.lbR.TabIndex = 11;
            this.lbR.Text = "R";
            this.lbR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPatternList
            // 
            this.lbPatternList.AutoSize = true;
            this.lbPatternList.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbPatternList.Location = new System.Drawing.Point(3, 264);
            this.lbPatternList.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbPatternList.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbPatternList.Name = "lbPatternList";
            this.lbPatternList.Size = new System.Drawing.Size(63, 26);
            this.lbPatternList.TabIndex = 11;
            this.lbPatternList.Text = "Pattern List";
            this.lbPatternList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridList
            // 
            this.gridList.AutoSize = true;
            this.gridList.AutoSizeHeight = true;
            this.gridList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gridList.Editable = true;
            this.gridList.Location = new System.Drawing.Point(111, 267);
            this.gridList.Module = null;
            this.gridList.Name = "gridList";
            this.gridList.Selectable = false;
            this.gridList.Size = new System.Drawing.Size(214, 29);
            this.gridList.TabIndex = 14;
            this.gridList.UseSelectable = true;
            this.gridList.Warning = false;
            this.gridList.Editing += new System.EventHandler(this.gridList_Editing);
            // 
            // lbM
            // 
            this.lbM.AutoSize = true;
            this.lbM.Location = new System.Drawing.Point(3, 130);
            this.lbM.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbM.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbM.Name = "lbM";
            this.lbM.Size = new System.Drawing.Size(21, 26);
            this.lbM.TabIndex = 17;
            this.lbM.Text = "M";
            this.lbM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckM
            // 
            this.ckM.Location = new System.Drawing.Point(111, 133);
            this.ckM.Name = "ckM";
            this.ckM.Size = new System.Drawing.Size(104, 24);
            this.ckM.TabIndex = 18;
            this.ckM.UseSelectable = true;
            this.ckM.CheckedChanged += new System.EventHandler(this.ckM_CheckedChanged);
            // 
            // ckS
            // 
            this.ckS.Location = new System.Drawing.Point(111, 103);
            this.ckS.Name = "ckS";
            this.ckS.Size = new System.Drawing.Size(104, 24);
            this.ckS.TabIndex = 12;
            this.ckS.UseSelectable = true;
            this.ckS.CheckedChanged += new System.EventHandler(this.ckS_CheckedChanged);
            // 
            // DriverHighOutputRelayCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "DriverHighOutputRelayCtrl";
            this.Size = new System.Drawing.Size(334, 299);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbTimeProtectionO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private MetroFramework.Controls.MetroLabel lbVariableEvent;
        private CustomControls.ComboBoxVariableCode cbVariableCode;
        private CustomControls.ComboBoxVariableCode cbVariableCodeEvent;
        private MetroFramework.Controls.MetroCheckBox ckR;
        private MetroFramework.Controls.MetroCheckBox ckS;
        private MetroFramework.Controls.MetroLabel lbR;
        private MetroFramework.Controls.MetroLabel lbS;
        private CustomControls.ControlValue nbTimeProtectionO;
        private MetroFramework.Controls.MetroLabel lbTimeProtection;
        private MetroFramework.Controls.MetroLabel lbInterlockOutput;
        private MetroFramework.Controls.MetroLabel lbProtectionOutput;
        private CustomControls.BitmapCtrl bmpInterLockOutput;
        private CustomControls.BitmapCtrl bmpProtectionOutput;
        private MetroFramework.Controls.MetroLabel lbPatternList;
        private CustomControls.GridBaseDataListEdit gridList;
        private MetroFramework.Controls.MetroLabel lbM;
        private MetroFramework.Controls.MetroCheckBox ckM;
    }
}
