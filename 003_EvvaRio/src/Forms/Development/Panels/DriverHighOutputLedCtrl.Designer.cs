namespace EvvaRio.Forms.Development.Panels
{
    partial class DriverHighOutputLedCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.lbPatternList = new MetroFramework.Controls.MetroLabel();
            this.gridList = new EvvaRio.CustomControls.GridBaseDataListEdit();
            this.lbR = new MetroFramework.Controls.MetroLabel();
            this.ckR = new MetroFramework.Controls.MetroCheckBox();
            this.lbS = new MetroFramework.Controls.MetroLabel();
            this.ckS = new MetroFramework.Controls.MetroCheckBox();
            this.lbM = new MetroFramework.Controls.MetroLabel();
            this.ckM = new MetroFramework.Controls.MetroCheckBox();
            this.metroDBLayoutPanel1.SuspendLayout();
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
            this.metroDBLayoutPanel1.Controls.Add(this.cbVariableCode, 1, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbVariable, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.lbPatternList, 0, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.gridList, 1, 4);
            this.metroDBLayoutPanel1.Controls.Add(this.lbR, 0, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.ckR, 1, 1);
            this.metroDBLayoutPanel1.Controls.Add(this.lbS, 0, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.ckS, 1, 2);
            this.metroDBLayoutPanel1.Controls.Add(this.lbM, 0, 3);
            this.metroDBLayoutPanel1.Controls.Add(this.ckM, 1, 3);
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 5;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(325, 160);
            this.metroDBLayoutPanel1.TabIndex = 0;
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
            this.cbVariableCode.Location = new System.Drawing.Point(102, 3);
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
            // lbPatternList
            // 
            this.lbPatternList.AutoSize = true;
            this.lbPatternList.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbPatternList.Location = new System.Drawing.Point(3, 125);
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
            this.gridList.Location = new System.Drawing.Point(102, 128);
            this.gridList.Module = null;
            this.gridList.Name = "gridList";
            this.gridList.Selectable = false;
            this.gridList.Size = new System.Drawing.Size(214, 29);
            this.gridList.TabIndex = 14;
            this.gridList.UseSelectable = true;
            this.gridList.Warning = false;
            this.gridList.Editing += new System.EventHandler(this.gridList_Editing);
            // 
            // lbR
            // 
            this.lbR.AutoSize = true;
            this.lbR.Location = new System.Drawing.Point(3, 35);
            this.lbR.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbR.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbR.Name = "lbR";
            this.lbR.Size = new System.Drawing.Size(17, 26);
            this.lbR.TabIndex = 11;
            this.lbR.Text = "R";
            this.lbR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckR
            // 
            this.ckR.Location = new System.Drawing.Point(102, 38);
            this.ckR.Name = "ckR";
            this.ckR.Size = new System.Drawing.Size(104, 24);
            this.ckR.TabIndex = 12;
            this.ckR.UseSelectable = true;
            this.ckR.CheckedChanged += new System.EventHandler(this.ckR_CheckedChanged);
            // 
            // lbS
            // 
            this.lbS.AutoSize = true;
            this.lbS.Location = new System.Drawing.Point(3, 65);
            this.lbS.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbS.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbS.Name = "lbS";
            this.lbS.Size = new System.Drawing.Size(16, 26);
            this.lbS.TabIndex = 11;
            this.lbS.Text = "S";
            this.lbS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckS
            // 
            this.ckS.Location = new System.Drawing.Point(102, 68);
            this.ckS.Name = "ckS";
            this.ckS.Size = new System.Drawing.Size(104, 24);
            this.ckS.TabIndex = 12;
            this.ckS.UseSelectable = true;
            this.ckS.CheckedChanged += new System.EventHandler(this.ckS_CheckedChanged);
            // 
            // lbM
            // 
            this.lbM.AutoSize = true;
            this.lbM.Location = new System.Drawing.Point(3, 95);
            this.lbM.MaximumSize = new System.Drawing.Size(0, 26);
            this.lbM.MinimumSize = new System.Drawing.Size(0, 26);
            this.lbM.Name = "lbM";
            this.lbM.Size = new System.Drawing.Size(21, 26);
            this.lbM.TabIndex = 15;
            this.lbM.Text = "M";
            this.lbM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckM
            // 
            this.ckM.Location = new System.Drawing.Point(102, 98);
            this.ckM.Name = "ckM";
            this.ckM.Size = new System.Drawing.Size(104, 24);
            this.ckM.TabIndex = 16;
            this.ckM.UseSelectable = true;
            this.ckM.CheckedChanged += new System.EventHandler(this.ckM_CheckedChanged);
            // 
            // DriverHighOutputLedCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroDBLayoutPanel1);
            this.Name = "DriverHighOutputLedCtrl";
            this.Size = new System.Drawing.Size(325, 160);
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private CustomControls.ComboBoxVariableCode cbVariableCode;
        private MetroFramework.Controls.MetroCheckBox ckR;
        private MetroFramework.Controls.MetroCheckBox ckS;
        private MetroFramework.Controls.MetroLabel lbR;
        private MetroFramework.Controls.MetroLabel lbS;
        private MetroFramework.Controls.MetroLabel lbPatternList;
        private CustomControls.GridBaseDataListEdit gridList;
        private MetroFramework.Controls.MetroLabel lbM;
        private MetroFramework.Controls.MetroCheckBox ckM;
    }
}
