namespace EvvaRio.Forms.Administrator
{
    partial class FormEditEstimationMotions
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
            this.scMain = new MetroFramework.Controls.MetroSplitContainer();
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel();
            this.lbDirectData = new MetroFramework.Controls.MetroLabel();
            this.cbVariableCode = new EvvaRio.CustomControls.ComboBoxVariableCode();
            this.lbVariable = new MetroFramework.Controls.MetroLabel();
            this.lbOpen = new MetroFramework.Controls.MetroLabel();
            this.lbClose = new MetroFramework.Controls.MetroLabel();
            this.lbEndStopUp = new MetroFramework.Controls.MetroLabel();
            this.ckDirectData = new MetroFramework.Controls.MetroCheckBox();
            this.lbEndStopDown = new MetroFramework.Controls.MetroLabel();
            this.opRelOpen = new EvvaRio.CustomControls.OperandoRelayCtrl();
            this.opRelClose = new EvvaRio.CustomControls.OperandoRelayCtrl();
            this.opRelFCUp = new EvvaRio.CustomControls.OperandoRelayCtrl();
            this.opRelFCDown = new EvvaRio.CustomControls.OperandoRelayCtrl();
            this.lbTimeOpen = new MetroFramework.Controls.MetroLabel();
            this.lbTimeClose = new MetroFramework.Controls.MetroLabel();
            this.ddOpen = new EvvaRio.CustomControls.DirectDataCtrl();
            this.ddClose = new EvvaRio.CustomControls.DirectDataCtrl();
            this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.metroDBLayoutPanel2.SuspendLayout();
            this.metroDBLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Size = new System.Drawing.Size(721, 403);
            this.splitContainer_main.SplitterDistance = 200;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(517, 347);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(517, 347);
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
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel2);
            this.scMain.Panel2.Controls.Add(this.metroDBLayoutPanel1);
            this.scMain.Size = new System.Drawing.Size(511, 324);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.ColumnCount = 2;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel2.Controls.Add(this.cbVariableCode, 1, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbVariable, 0, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbOpen, 0, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.lbClose, 0, 2);
            this.metroDBLayoutPanel2.Controls.Add(this.lbEndStopUp, 0, 3);
            this.metroDBLayoutPanel2.Controls.Add(this.lbEndStopDown, 0, 6);
            this.metroDBLayoutPanel2.Controls.Add(this.opRelOpen, 1, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.opRelClose, 1, 2);
            this.metroDBLayoutPanel2.Controls.Add(this.opRelFCUp, 1, 3);
            this.metroDBLayoutPanel2.Controls.Add(this.opRelFCDown, 1, 6);
            this.metroDBLayoutPanel2.Controls.Add(this.lbTimeOpen, 0, 8);
            this.metroDBLayoutPanel2.Controls.Add(this.lbTimeClose, 0, 9);
            this.metroDBLayoutPanel2.Controls.Add(this.ddOpen, 1, 8);
            this.metroDBLayoutPanel2.Controls.Add(this.ddClose, 1, 9);
            this.metroDBLayoutPanel2.Controls.Add(this.lbDirectData, 0, 7);
            this.metroDBLayoutPanel2.Controls.Add(this.ckDirectData, 1, 7);
            this.metroDBLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(0, 49);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 10;
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(511, 275);
            this.metroDBLayoutPanel2.TabIndex = 3;
            // 
            // lbDirectData
            // 
            this.lbDirectData.AutoSize = true;
            this.lbDirectData.FontSizeCustom = 0F;
            this.lbDirectData.Location = new System.Drawing.Point(3, 175);
            this.lbDirectData.Name = "lbDirectData";
            this.lbDirectData.Size = new System.Drawing.Size(74, 19);
            this.lbDirectData.TabIndex = 0;
            this.lbDirectData.Text = "Direct Data";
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
            this.cbVariableCode.Location = new System.Drawing.Point(103, 3);
            this.cbVariableCode.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbVariableCode.Module = null;
            this.cbVariableCode.Name = "cbVariableCode";
            this.cbVariableCode.Nullable = true;
            this.cbVariableCode.PromptText = "";
            this.cbVariableCode.SelectedIndex = -1;
            this.cbVariableCode.SelectedItem = null;
            this.cbVariableCode.Size = new System.Drawing.Size(214, 29);
            this.cbVariableCode.TabIndex = 5;
            this.cbVariableCode.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.Error;
            this.cbVariableCode.UseSelectable = true;
            this.cbVariableCode.WithEmptyItem = false;
            this.cbVariableCode.SelectionChangeCommitted += new System.EventHandler(this.cbVariableCode_SelectionChangeCommitted);
            // 
            // lbVariable
            // 
            this.lbVariable.AutoSize = true;
            this.lbVariable.FontSizeCustom = 0F;
            this.lbVariable.Location = new System.Drawing.Point(3, 0);
            this.lbVariable.Name = "lbVariable";
            this.lbVariable.Size = new System.Drawing.Size(57, 19);
            this.lbVariable.TabIndex = 3;
            this.lbVariable.Text = "Variable";
            // 
            // lbOpen
            // 
            this.lbOpen.AutoSize = true;
            this.lbOpen.FontSizeCustom = 0F;
            this.lbOpen.Location = new System.Drawing.Point(3, 35);
            this.lbOpen.Name = "lbOpen";
            this.lbOpen.Size = new System.Drawing.Size(42, 19);
            this.lbOpen.TabIndex = 0;
            this.lbOpen.Text = "Open";
            this.lbOpen.WrapToLine = true;
            // 
            // lbClose
            // 
            this.lbClose.AutoSize = true;
            this.lbClose.FontSizeCustom = 0F;
            this.lbClose.Location = new System.Drawing.Point(3, 70);
            this.lbClose.Name = "lbClose";
            this.lbClose.Size = new System.Drawing.Size(41, 19);
            this.lbClose.TabIndex = 6;
            this.lbClose.Text = "Close";
            // 
            // lbEndStopUp
            // 
            this.lbEndStopUp.AutoSize = true;
            this.lbEndStopUp.FontSizeCustom = 0F;
            this.lbEndStopUp.Location = new System.Drawing.Point(3, 105);
            this.lbEndStopUp.Name = "lbEndStopUp";
            this.lbEndStopUp.Size = new System.Drawing.Size(77, 19);
            this.lbEndStopUp.TabIndex = 0;
            this.lbEndStopUp.Text = "EndStop up";
            this.lbEndStopUp.WrapToLine = true;
            // 
            // ckDirectData
            // 
            this.ckDirectData.Location = new System.Drawing.Point(103, 178);
            this.ckDirectData.Name = "ckDirectData";
            this.ckDirectData.Size = new System.Drawing.Size(104, 24);
            this.ckDirectData.TabIndex = 13;
            this.ckDirectData.UseSelectable = true;
            this.ckDirectData.CheckedChanged += new System.EventHandler(this.ckDirectData_CheckedChanged);
            // 
            // lbEndStopDown
            // 
            this.lbEndStopDown.AutoSize = true;
            this.lbEndStopDown.FontSizeCustom = 0F;
            this.lbEndStopDown.Location = new System.Drawing.Point(3, 140);
            this.lbEndStopDown.Name = "lbEndStopDown";
            this.lbEndStopDown.Size = new System.Drawing.Size(94, 19);
            this.lbEndStopDown.TabIndex = 0;
            this.lbEndStopDown.Text = "EndStop down";
            this.lbEndStopDown.WrapToLine = true;
            // 
            // opRelOpen
            // 
            this.opRelOpen.AutoSize = true;
            this.opRelOpen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.opRelOpen.Location = new System.Drawing.Point(103, 38);
            this.opRelOpen.Name = "opRelOpen";
            this.opRelOpen.Optional = false;
            this.opRelOpen.Size = new System.Drawing.Size(324, 29);
            this.opRelOpen.TabIndex = 14;
            this.opRelOpen.UseSelectable = true;
            this.opRelOpen.ValueChanged += new System.EventHandler(this.opRelOpen_ValueChanged);
            // 
            // opRelClose
            // 
            this.opRelClose.AutoSize = true;
            this.opRelClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.opRelClose.Location = new System.Drawing.Point(103, 73);
            this.opRelClose.Name = "opRelClose";
            this.opRelClose.Optional = false;
            this.opRelClose.Size = new System.Drawing.Size(324, 29);
            this.opRelClose.TabIndex = 14;
            this.opRelClose.UseSelectable = true;
            this.opRelClose.ValueChanged += new System.EventHandler(this.opRelClose_ValueChanged);
            // 
            // opRelFCUp
            // 
            this.opRelFCUp.AutoSize = true;
            this.opRelFCUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.opRelFCUp.Location = new System.Drawing.Point(103, 108);
            this.opRelFCUp.Name = "opRelFCUp";
            this.opRelFCUp.Optional = true;
            this.opRelFCUp.Size = new System.Drawing.Size(324, 29);
            this.opRelFCUp.TabIndex = 14;
            this.opRelFCUp.UseSelectable = true;
            this.opRelFCUp.ValueChanged += new System.EventHandler(this.opRelFCUp_ValueChanged);
            // 
            // opRelFCDown
            // 
            this.opRelFCDown.AutoSize = true;
            this.opRelFCDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.opRelFCDown.Location = new System.Drawing.Point(103, 143);
            this.opRelFCDown.Name = "opRelFCDown";
            this.opRelFCDown.Optional = true;
            this.opRelFCDown.Size = new System.Drawing.Size(324, 29);
            this.opRelFCDown.TabIndex = 14;
            this.opRelFCDown.UseSelectable = true;
            this.opRelFCDown.ValueChanged += new System.EventHandler(this.opRelFCDown_ValueChanged);
            // 
            // lbTimeOpen
            // 
            this.lbTimeOpen.AutoSize = true;
            this.lbTimeOpen.FontSizeCustom = 0F;
            this.lbTimeOpen.Location = new System.Drawing.Point(3, 205);
            this.lbTimeOpen.Name = "lbTimeOpen";
            this.lbTimeOpen.Size = new System.Drawing.Size(75, 19);
            this.lbTimeOpen.TabIndex = 0;
            this.lbTimeOpen.Text = "Time Open";
            this.lbTimeOpen.WrapToLine = true;
            // 
            // lbTimeClose
            // 
            this.lbTimeClose.AutoSize = true;
            this.lbTimeClose.FontSizeCustom = 0F;
            this.lbTimeClose.Location = new System.Drawing.Point(3, 240);
            this.lbTimeClose.Name = "lbTimeClose";
            this.lbTimeClose.Size = new System.Drawing.Size(74, 19);
            this.lbTimeClose.TabIndex = 0;
            this.lbTimeClose.Text = "Time Close";
            this.lbTimeClose.WrapToLine = true;
            // 
            // ddOpen
            // 
            this.ddOpen.AutoSize = true;
            this.ddOpen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ddOpen.DirectData = true;
            this.ddOpen.Location = new System.Drawing.Point(103, 208);
            this.ddOpen.Name = "ddOpen";
            this.ddOpen.Size = new System.Drawing.Size(199, 29);
            this.ddOpen.TabIndex = 15;
            this.ddOpen.UseSelectable = true;
            this.ddOpen.ValueChanged += new System.EventHandler(this.ddOpen_ValueChanged);
            // 
            // ddClose
            // 
            this.ddClose.AutoSize = true;
            this.ddClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ddClose.DirectData = true;
            this.ddClose.Location = new System.Drawing.Point(103, 243);
            this.ddClose.Name = "ddClose";
            this.ddClose.Size = new System.Drawing.Size(199, 29);
            this.ddClose.TabIndex = 15;
            this.ddClose.UseSelectable = true;
            this.ddClose.ValueChanged += new System.EventHandler(this.ddClose_ValueChanged);
            // 
            // metroDBLayoutPanel1
            // 
            this.metroDBLayoutPanel1.AutoSize = true;
            this.metroDBLayoutPanel1.ColumnCount = 1;
            this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel1.Controls.Add(this.lbDescription, 0, 0);
            this.metroDBLayoutPanel1.Controls.Add(this.txtDesc, 0, 1);
            this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroDBLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
            this.metroDBLayoutPanel1.RowCount = 2;
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.metroDBLayoutPanel1.Size = new System.Drawing.Size(511, 49);
            this.metroDBLayoutPanel1.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.FontSizeCustom = 0F;
            this.lbDescription.Location = new System.Drawing.Point(3, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(74, 19);
            this.lbDescription.TabIndex = 3;
            this.lbDescription.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(3, 22);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(505, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // FormEditEstimationMotions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(731, 448);
            this.Name = "FormEditEstimationMotions";
            this.Tag = "Estimation Motions";
            this.Text = "Estimation Motions";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            this.splitContainer_main.Panel2.PerformLayout();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            this.scMain.ResumeLayout(false);
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            this.metroDBLayoutPanel1.ResumeLayout(false);
            this.metroDBLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
        private MetroFramework.Controls.MetroLabel lbDirectData;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private EvvaRio.CustomControls.ComboBoxVariableCode cbVariableCode;
        private MetroFramework.Controls.MetroLabel lbEndStopUp;
        private MetroFramework.Controls.MetroLabel lbOpen;
        private MetroFramework.Controls.MetroLabel lbClose;
        private MetroFramework.Controls.MetroLabel lbVariable;
        private MetroFramework.Controls.MetroCheckBox ckDirectData;
        private MetroFramework.Controls.MetroLabel lbEndStopDown;
        private EvvaRio.CustomControls.OperandoRelayCtrl opRelOpen;
        private EvvaRio.CustomControls.OperandoRelayCtrl opRelClose;
        private EvvaRio.CustomControls.OperandoRelayCtrl opRelFCUp;
        private EvvaRio.CustomControls.OperandoRelayCtrl opRelFCDown;
        private MetroFramework.Controls.MetroLabel lbTimeOpen;
        private MetroFramework.Controls.MetroLabel lbTimeClose;
        private EvvaRio.CustomControls.DirectDataCtrl ddOpen;
        private EvvaRio.CustomControls.DirectDataCtrl ddClose;
    }
}
