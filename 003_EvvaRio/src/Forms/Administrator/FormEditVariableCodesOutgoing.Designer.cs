namespace EvvaRio.Forms.Administrator
{
    partial class FormEditVariableCodesOutgoing
    {
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroCheckBox ckO_PowerOn;
        private MetroFramework.Controls.MetroCheckBox ckO_Timeout;
        private MetroFramework.Controls.MetroLabel lbPriority;
        private MetroFramework.Controls.MetroLabel lbCadenceRepetition;
        private CustomControls.ComboBoxBase cbO_CadenceRepetition;
        private MetroFramework.Controls.MetroLabel lbDeltaValue;
        private CustomControls.ControlValue txtO_DValue;
        private CustomControls.ComboBoxVariableCode cbVariableCode;
        private MetroFramework.Controls.MetroLabel lbPowerOn;
        private MetroFramework.Controls.MetroLabel lbTimeout;
        private MetroFramework.Controls.MetroLabel lbWithDelta;
        private MetroFramework.Controls.MetroCheckBox ckWithDelta;
        private CustomControls.ControlValue nbPrio;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.lbCadenceRepetition = new MetroFramework.Controls.MetroLabel();
            this.txtO_DValue = new EvvaRio.CustomControls.ControlValue();
            this.lbDeltaValue = new MetroFramework.Controls.MetroLabel();
            this.ckO_Timeout = new MetroFramework.Controls.MetroCheckBox();
            this.ckO_PowerOn = new MetroFramework.Controls.MetroCheckBox();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.lbPriority = new MetroFramework.Controls.MetroLabel();
            this.cbO_CadenceRepetition = new EvvaRio.CustomControls.ComboBoxBase();
            this.cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbPowerOn = new MetroFramework.Controls.MetroLabel();
            this.lbTimeout = new MetroFramework.Controls.MetroLabel();
            this.lbWithDelta = new MetroFramework.Controls.MetroLabel();
            this.ckWithDelta = new MetroFramework.Controls.MetroCheckBox();
            this.nbPrio = new EvvaRio.CustomControls.ControlValue();
            ((System.ComponentModel.ISupportInitialize)(splitContainer_main)).BeginInit();
            splitContainer_main.Panel2.SuspendLayout();
            splitContainer_main.SuspendLayout();
            panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.metroDBLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtO_DValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbPrio)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            splitContainer_main.Size = new System.Drawing.Size(516, 255);
            splitContainer_main.SplitterDistance = 200;
            // 
            // panel_control
            // 
            panel_control.Controls.Add(this.gbInfo);
            panel_control.Size = new System.Drawing.Size(312, 224);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(312, 224);
            this.gbInfo.TabIndex = 2;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(3, 20);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1Collapsed = true;
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
            this.scMain.Size = new System.Drawing.Size(306, 201);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.ColumnCount = 2;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.lbCadenceRepetition, 0, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.txtO_DValue, 1, 6);
            this.metroDBLayoutPanel1.Controls.Add(this.lbDeltaValue, 0, 6);
            this.metroDBLayoutPanel1.Controls.Add(this.ckO_Timeout, 1, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.ckO_PowerOn, 1, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariable, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbPriority, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.cbO_CadenceRepetition, 1, 5);
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCode, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbPowerOn, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbTimeout, 0, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.lbWithDelta, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.ckWithDelta, 1, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.nbPrio, 1, 1);
            this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 7;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(306, 201);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // lbCadenceRepetition
            // 
            this.lbCadenceRepetition.AutoSize = true;
            this.lbCadenceRepetition.FontSizeCustom = 0F;
            this.lbCadenceRepetition.Location = new System.Drawing.Point(3, 129);
            this.lbCadenceRepetition.Name = "lbCadenceRepetition";
            this.lbCadenceRepetition.Size = new System.Drawing.Size(68, 38);
            this.lbCadenceRepetition.TabIndex = 0;
            this.lbCadenceRepetition.Text = "Cadence\r\nRepetition";
            this.lbCadenceRepetition.WrapToLine = true;
            // 
            // txtO_DValue
            // 
            this.txtO_DValue.AutoSize = true;
            this.txtO_DValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtO_DValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.txtO_DValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtO_DValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtO_DValue.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtO_DValue.ForceRange = false;
            this.txtO_DValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtO_DValue.Location = new System.Drawing.Point(82, 171);
            this.txtO_DValue.LockExternalEvent = false;
            this.txtO_DValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtO_DValue.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtO_DValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtO_DValue.Name = "txtO_DValue";
            this.txtO_DValue.Size = new System.Drawing.Size(72, 26);
            this.txtO_DValue.TabIndex = 4;
            this.txtO_DValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtO_DValue.Unit = "";
            this.txtO_DValue.UseSelectable = true;
            this.txtO_DValue.ValueChanged += new System.EventHandler(this.txtO_DValue_ValueChanged);
            // 
            // lbDeltaValue
            // 
            this.lbDeltaValue.AutoSize = true;
            this.lbDeltaValue.FontSizeCustom = 0F;
            this.lbDeltaValue.Location = new System.Drawing.Point(3, 167);
            this.lbDeltaValue.Name = "lbDeltaValue";
            this.lbDeltaValue.Size = new System.Drawing.Size(73, 19);
            this.lbDeltaValue.TabIndex = 0;
            this.lbDeltaValue.Text = "Delta Value";
            this.lbDeltaValue.WrapToLine = true;
            // 
            // ckO_Timeout
            // 
            this.ckO_Timeout.AutoSize = true;
            this.ckO_Timeout.Location = new System.Drawing.Point(82, 112);
            this.ckO_Timeout.Name = "ckO_Timeout";
            this.ckO_Timeout.Size = new System.Drawing.Size(26, 14);
            this.ckO_Timeout.TabIndex = 2;
            this.ckO_Timeout.Text = " ";
            this.ckO_Timeout.UseSelectable = true;
            this.ckO_Timeout.CheckedChanged += new System.EventHandler(this.ckO_Timeout_CheckedChanged);
            // 
            // ckO_PowerOn
            // 
            this.ckO_PowerOn.AutoSize = true;
            this.ckO_PowerOn.Location = new System.Drawing.Point(82, 72);
            this.ckO_PowerOn.Name = "ckO_PowerOn";
            this.ckO_PowerOn.Size = new System.Drawing.Size(26, 14);
            this.ckO_PowerOn.TabIndex = 2;
            this.ckO_PowerOn.Text = " ";
            this.ckO_PowerOn.UseSelectable = true;
            this.ckO_PowerOn.CheckedChanged += new System.EventHandler(this.ckO_PowerOn_CheckedChanged);
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.FontSizeCustom = 0F;
            this.lbVariable.Location = new System.Drawing.Point(3, 0);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(55, 19);
            this.lbVariable.TabIndex = 3;
            this.lbVariable.Text = "Variable";
            // 
            // lbPriority
            // 
            this.lbPriority.AutoSize = true;
            this.lbPriority.FontSizeCustom = 0F;
            this.lbPriority.Location = new System.Drawing.Point(3, 35);
            this.lbPriority.Name = "lbPriority";
            this.lbPriority.Size = new System.Drawing.Size(51, 19);
            this.lbPriority.TabIndex = 0;
            this.lbPriority.Text = "Priority";
            // 
            // cbO_CadenceRepetition
            // 
            this.cbO_CadenceRepetition.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbO_CadenceRepetition.FormattingEnabled = true;
            this.cbO_CadenceRepetition.ImageItem = false;
            this.cbO_CadenceRepetition.ImageList = null;
            this.cbO_CadenceRepetition.ItemHeight = 23;
            this.cbO_CadenceRepetition.Location = new System.Drawing.Point(82, 132);
            this.cbO_CadenceRepetition.MaximumSize = new System.Drawing.Size(100, 0);
            this.cbO_CadenceRepetition.MinimumSize = new System.Drawing.Size(100, 0);
            this.cbO_CadenceRepetition.Name = "cbO_CadenceRepetition";
            this.cbO_CadenceRepetition.Nullable = false;
            this.cbO_CadenceRepetition.Size = new System.Drawing.Size(100, 29);
            this.cbO_CadenceRepetition.TabIndex = 3;
            this.cbO_CadenceRepetition.UseSelectable = true;
            this.cbO_CadenceRepetition.SelectionChangeCommitted += new System.EventHandler(this.cbO_CadenceRepetition_SelectionChangeCommitted);
            // 
            // cbVariableCode
            // 
            this.cbVariableCode.AutoSize = true;
            this.cbVariableCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbVariableCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbVariableCode.Editable = true;
            this.cbVariableCode.FormattingEnabled = true;
            this.cbVariableCode.ImageItem = false;
            this.cbVariableCode.ImageList = null;
            this.cbVariableCode.ItemHeight = 23;
            this.cbVariableCode.Location = new System.Drawing.Point(82, 3);
            this.cbVariableCode.LockExternalEvent = false;
            this.cbVariableCode.Module = null;
            this.cbVariableCode.Name = "cbVariableCode";
            this.cbVariableCode.NoModule = false;
            this.cbVariableCode.Nullable = true;
            this.cbVariableCode.PromptText = "";
            this.cbVariableCode.SelectedIndex = -1;
            this.cbVariableCode.SelectedItem = null;
            this.cbVariableCode.Size = new System.Drawing.Size(221, 29);
            this.cbVariableCode.TabIndex = 5;
            this.cbVariableCode.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableCode.TypeVariableList = EvvaRio.CustomControls.ComboBoxVariableCode.eTypeVariableList.Internal;
            this.cbVariableCode.UseSelectable = true;
            this.cbVariableCode.WithEmptyItem = false;
            this.cbVariableCode.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCode_SelectionChangeCommitted);
            // 
            // lbPowerOn
            // 
            this.lbPowerOn.AutoSize = true;
            this.lbPowerOn.FontSizeCustom = 0F;
            this.lbPowerOn.Location = new System.Drawing.Point(3, 69);
            this.lbPowerOn.Name = "lbPowerOn";
            this.lbPowerOn.Size = new System.Drawing.Size(70, 19);
            this.lbPowerOn.TabIndex = 0;
            this.lbPowerOn.Text = "Power ON";
            // 
            // lbTimeout
            // 
            this.lbTimeout.AutoSize = true;
            this.lbTimeout.FontSizeCustom = 0F;
            this.lbTimeout.Location = new System.Drawing.Point(3, 109);
            this.lbTimeout.Name = "lbTimeout";
            this.lbTimeout.Size = new System.Drawing.Size(57, 19);
            this.lbTimeout.TabIndex = 0;
            this.lbTimeout.Text = "Timeout";
            // 
            // lbWithDelta
            // 
            this.lbWithDelta.AutoSize = true;
            this.lbWithDelta.FontSizeCustom = 0F;
            this.lbWithDelta.Location = new System.Drawing.Point(3, 89);
            this.lbWithDelta.Name = "lbWithDelta";
            this.lbWithDelta.Size = new System.Drawing.Size(70, 19);
            this.lbWithDelta.TabIndex = 8;
            this.lbWithDelta.Text = "With Delta";
            this.lbWithDelta.WrapToLine = true;
            // 
            // ckWithDelta
            // 
            this.ckWithDelta.Location = new System.Drawing.Point(82, 92);
            this.ckWithDelta.Name = "ckWithDelta";
            this.ckWithDelta.Size = new System.Drawing.Size(113, 14);
            this.ckWithDelta.TabIndex = 9;
            this.ckWithDelta.UseSelectable = true;
            this.ckWithDelta.CheckedChanged += new System.EventHandler(this.ckExtra_CheckedChanged);
            // 
            // nbPrio
            // 
            this.nbPrio.AutoSize = true;
            this.nbPrio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbPrio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nbPrio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nbPrio.Dock = System.Windows.Forms.DockStyle.Left;
            this.nbPrio.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nbPrio.ForceRange = false;
            this.nbPrio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbPrio.Location = new System.Drawing.Point(82, 39);
            this.nbPrio.LockExternalEvent = false;
            this.nbPrio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nbPrio.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbPrio.MaximumSize = new System.Drawing.Size(100, 0);
            this.nbPrio.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbPrio.MinimumSize = new System.Drawing.Size(100, 0);
            this.nbPrio.Name = "nbPrio";
            this.nbPrio.Size = new System.Drawing.Size(100, 26);
            this.nbPrio.TabIndex = 10;
            this.nbPrio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbPrio.Unit = "";
            this.nbPrio.UseSelectable = true;
            this.nbPrio.ValueChanged += new System.EventHandler(this.nbPrio_ValueChanged);
            // 
            // FormEditVariableCodesOutgoing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(526, 325);
            this.Name = "FormEditVariableCodesOutgoing";
            this.Tag = "Outgoing Data Variable List";
            this.Text = "Outgoing Data Variable List";
            splitContainer_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer_main)).EndInit();
            splitContainer_main.ResumeLayout(false);
            panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtO_DValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbPrio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
