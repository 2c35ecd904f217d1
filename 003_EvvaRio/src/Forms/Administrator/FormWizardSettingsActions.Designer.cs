namespace EvvaRio.Forms.Administrator
{
    partial class FormWizardSettingsActions
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tlpInfo = new System.Windows.Forms.DBLayoutPanel();
            this.lbDescription = new MetroFramework.Controls.MetroLabel();
            this.txtDesc = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.cbActions = new EvvaRio.CustomControls.ComboBoxDictionary();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.panel_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.tlpInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.IsSplitterFixed = true;
            this.splitContainer_main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_main.Size = new System.Drawing.Size(373, 417);
            this.splitContainer_main.SplitterDistance = 259;
            // 
            // panel_control
            // 
            this.panel_control.Controls.Add(this.gbInfo);
            this.panel_control.Size = new System.Drawing.Size(373, 123);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.scMain);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gbInfo.Size = new System.Drawing.Size(373, 123);
            this.gbInfo.TabIndex = 2;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            this.gbInfo.UseStyleColors = true;
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(3, 20);
            this.scMain.Name = "scMain";
            this.scMain.Panel1Collapsed = true;
            this.scMain.Panel2.Controls.Add(this.tlpInfo);
            this.scMain.Size = new System.Drawing.Size(367, 100);
            this.scMain.SplitterDistance = 156;
            this.scMain.TabIndex = 3;
            this.scMain.UseSelectable = true;
            // 
            // tlpInfo
            // 
            this.tlpInfo.AutoSize = true;
            this.tlpInfo.ColumnCount = 1;
            this.tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInfo.Controls.Add(this.lbDescription, 0, 2);
            this.tlpInfo.Controls.Add(this.txtDesc, 0, 3);
            this.tlpInfo.Controls.Add(this.metroLabel1, 0, 0);
            this.tlpInfo.Controls.Add(this.cbActions, 0, 1);
            this.tlpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInfo.Location = new System.Drawing.Point(0, 0);
            this.tlpInfo.Name = "tlpInfo";
            this.tlpInfo.RowCount = 5;
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpInfo.Size = new System.Drawing.Size(367, 100);
            this.tlpInfo.TabIndex = 1;
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.Location = new System.Drawing.Point(3, 50);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(132, 19);
            this.lbDescription.TabIndex = 3;
            this.lbDescription.Text = "Codes (Es: 0,1,4,..ecc)";
            // 
            // txtDesc
            // 
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDesc.Lines = new string[0];
            this.txtDesc.Location = new System.Drawing.Point(3, 72);
            this.txtDesc.MaxLength = 32767;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.PasswordChar = '\0';
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesc.SelectedText = "";
            this.txtDesc.Size = new System.Drawing.Size(361, 24);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.UseSelectable = true;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(3, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(48, 19);
            this.metroLabel1.TabIndex = 3;
            this.metroLabel1.Text = "Object";
            // 
            // cbActions
            // 
            this.cbActions.AutoSize = true;
            this.cbActions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbActions.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbActions.Editable = false;
            this.cbActions.FormattingEnabled = true;
            this.cbActions.ImageItem = false;
            this.cbActions.ImageList = null;
            this.cbActions.ItemHeight = 19;
            this.cbActions.Location = new System.Drawing.Point(3, 22);
            this.cbActions.MinimumSize = new System.Drawing.Size(220, 25);
            this.cbActions.Module = null;
            this.cbActions.Name = "cbActions";
            this.cbActions.NoModule = true;
            this.cbActions.Nullable = true;
            this.cbActions.PromptText = "";
            this.cbActions.SelectedIndex = -1;
            this.cbActions.SelectedItem = null;
            this.cbActions.Size = new System.Drawing.Size(361, 25);
            this.cbActions.TabIndex = 6;
            this.cbActions.ToolTipMessage = EvvaRio.CustomControls.ComboBoxBaseEdit.eImage.None;
            this.cbActions.TypeList = EvvaRio.CustomControls.ComboBoxDictionary.eTypeList.Category;
            this.cbActions.UseSelectable = true;
            this.cbActions.WithEmptyItem = true;
            this.cbActions.SelectionChangeCommitted += new System.EventHandler(this.cbActions_SelectionChangeCommitted);
            // 
            // FormWizardSettingsActions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(383, 487);
            this.MaximizeBox = true;
            this.MenuStyle = true;
            this.Name = "FormWizardSettingsActions";
            this.Resizable = true;
            this.Tag = "";
            this.Text = " Wizard Settings Editor - Action";
            this.splitContainer_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).EndInit();
            this.splitContainer_main.ResumeLayout(false);
            this.panel_control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.tlpInfo.ResumeLayout(false);
            this.tlpInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroGroupBox gbInfo;
        private MetroFramework.Controls.MetroSplitContainer scMain;
        private System.Windows.Forms.DBLayoutPanel tlpInfo;
        private MetroFramework.Controls.MetroLabel lbDescription;
        private MetroFramework.Controls.MetroTextBox txtDesc;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private EvvaRio.CustomControls.ComboBoxDictionary cbActions;
    }
}
