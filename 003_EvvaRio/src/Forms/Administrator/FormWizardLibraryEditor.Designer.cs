namespace EvvaRio.Forms.Administrator
{
  partial class FormWizardLibraryEditor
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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.gbInfo = new MetroFramework.Controls.MetroGroupBox();
      this.scMain = new MetroFramework.Controls.MetroSplitContainer();
      this.templatePanel = new EvvaRio.CustomControls.TemplatePanel();
      this.gbExtraInfo = new MetroFramework.Controls.MetroGroupBox();
      this.metroDBLayoutPanel1 = new System.Windows.Forms.DBLayoutPanel(this.components);
      this.lbVersion = new MetroFramework.Controls.MetroLabel();
      this.lbVer = new MetroFramework.Controls.MetroLabel();
      this.lbDateTime = new MetroFramework.Controls.MetroLabel();
      this.lbLastEditTime = new MetroFramework.Controls.MetroLabel();
      this.tvTemplates = new EvvaRio.CustomControls.TreeViewTemplates();
      this.cms = new MetroFramework.Controls.MetroContextMenu(this.components);
      this.btSaveDefault = new System.Windows.Forms.ToolStripMenuItem();
      this.btAddPrj = new System.Windows.Forms.ToolStripMenuItem();
      this.btCreateWZSettings = new System.Windows.Forms.ToolStripMenuItem();
      this.btEditSettings = new System.Windows.Forms.ToolStripMenuItem();
      this.btShowGUID = new System.Windows.Forms.ToolStripMenuItem();
      this.prendiLingueNeiFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
      this.splitContainer_main.Panel2.SuspendLayout();
      this.splitContainer_main.SuspendLayout();
      this.panel_control.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
      this.gbInfo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
      this.scMain.Panel2.SuspendLayout();
      this.scMain.SuspendLayout();
      this.gbExtraInfo.SuspendLayout();
      this.metroDBLayoutPanel1.SuspendLayout();
      this.cms.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer_main
      // 
      this.splitContainer_main.Location = new System.Drawing.Point(295, 40);
      this.splitContainer_main.Panel1Collapsed = true;
      this.splitContainer_main.Size = new System.Drawing.Size(652, 628);
      // 
      // panel_control
      // 
      this.panel_control.Controls.Add(this.gbInfo);
      this.panel_control.Size = new System.Drawing.Size(652, 597);
      // 
      // gbInfo
      // 
      this.gbInfo.Controls.Add(this.scMain);
      this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbInfo.Location = new System.Drawing.Point(0, 0);
      this.gbInfo.Name = "gbInfo";
      this.gbInfo.Padding = new System.Windows.Forms.Padding(3, 7, 3, 3);
      this.gbInfo.Size = new System.Drawing.Size(652, 597);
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
      this.scMain.Panel2.Controls.Add(this.templatePanel);
      this.scMain.Size = new System.Drawing.Size(646, 574);
      this.scMain.SplitterDistance = 156;
      this.scMain.TabIndex = 3;
      this.scMain.UseSelectable = true;
      // 
      // templatePanel
      // 
      this.templatePanel.AutoSize = true;
      this.templatePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.templatePanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.templatePanel.Location = new System.Drawing.Point(0, 0);
      this.templatePanel.LockExternalEvent = false;
      this.templatePanel.MinimumSize = new System.Drawing.Size(550, 500);
      this.templatePanel.Name = "templatePanel";
      this.templatePanel.Size = new System.Drawing.Size(646, 574);
      this.templatePanel.TabIndex = 0;
      this.templatePanel.UseSelectable = true;
      this.templatePanel.ValueChanged += new System.EventHandler(this.templatePanel_ValueChanged);
      // 
      // gbExtraInfo
      // 
      this.gbExtraInfo.AutoSize = true;
      this.gbExtraInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.gbExtraInfo.Controls.Add(this.metroDBLayoutPanel1);
      this.gbExtraInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.gbExtraInfo.FontSize = MetroFramework.MetroLabelSize.Small;
      this.gbExtraInfo.Location = new System.Drawing.Point(295, 668);
      this.gbExtraInfo.Name = "gbExtraInfo";
      this.gbExtraInfo.Size = new System.Drawing.Size(652, 58);
      this.gbExtraInfo.TabIndex = 129;
      this.gbExtraInfo.TabStop = false;
      this.gbExtraInfo.Text = " ";
      this.gbExtraInfo.UseStyleColors = true;
      // 
      // metroDBLayoutPanel1
      // 
      this.metroDBLayoutPanel1.AutoSize = true;
      this.metroDBLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.metroDBLayoutPanel1.ColumnCount = 2;
      this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.metroDBLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.metroDBLayoutPanel1.Controls.Add(this.lbVersion, 0, 0);
      this.metroDBLayoutPanel1.Controls.Add(this.lbVer, 1, 0);
      this.metroDBLayoutPanel1.Controls.Add(this.lbDateTime, 0, 2);
      this.metroDBLayoutPanel1.Controls.Add(this.lbLastEditTime, 1, 2);
      this.metroDBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.metroDBLayoutPanel1.Location = new System.Drawing.Point(3, 16);
      this.metroDBLayoutPanel1.Name = "metroDBLayoutPanel1";
      this.metroDBLayoutPanel1.RowCount = 3;
      this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.metroDBLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.metroDBLayoutPanel1.Size = new System.Drawing.Size(646, 39);
      this.metroDBLayoutPanel1.TabIndex = 1;
      // 
      // lbVersion
      // 
      this.lbVersion.AutoSize = true;
      this.lbVersion.Location = new System.Drawing.Point(3, 0);
      this.lbVersion.Name = "lbVersion";
      this.lbVersion.Size = new System.Drawing.Size(51, 19);
      this.lbVersion.TabIndex = 0;
      this.lbVersion.Text = "Version";
      // 
      // lbVer
      // 
      this.lbVer.AutoSize = true;
      this.lbVer.Location = new System.Drawing.Point(96, 0);
      this.lbVer.Name = "lbVer";
      this.lbVer.Size = new System.Drawing.Size(36, 19);
      this.lbVer.TabIndex = 0;
      this.lbVer.Text = "0.0.0";
      // 
      // lbDateTime
      // 
      this.lbDateTime.AutoSize = true;
      this.lbDateTime.Location = new System.Drawing.Point(3, 19);
      this.lbDateTime.Name = "lbDateTime";
      this.lbDateTime.Size = new System.Drawing.Size(87, 19);
      this.lbDateTime.TabIndex = 0;
      this.lbDateTime.Text = "Last edit time";
      // 
      // lbLastEditTime
      // 
      this.lbLastEditTime.AutoSize = true;
      this.lbLastEditTime.Location = new System.Drawing.Point(96, 19);
      this.lbLastEditTime.Name = "lbLastEditTime";
      this.lbLastEditTime.Size = new System.Drawing.Size(0, 0);
      this.lbLastEditTime.TabIndex = 0;
      // 
      // tvTemplates
      // 
      this.tvTemplates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tvTemplates.Dock = System.Windows.Forms.DockStyle.Left;
      this.tvTemplates.Location = new System.Drawing.Point(5, 40);
      this.tvTemplates.LockExternalEvent = false;
      this.tvTemplates.Name = "tvTemplates";
      this.tvTemplates.Size = new System.Drawing.Size(290, 686);
      this.tvTemplates.TabIndex = 131;
      this.tvTemplates.UseSelectable = true;
      // 
      // cms
      // 
      this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btSaveDefault,
            this.btAddPrj,
            this.btCreateWZSettings,
            this.btEditSettings,
            this.btShowGUID,
            this.prendiLingueNeiFileToolStripMenuItem});
      this.cms.Name = "cms";
      this.cms.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.cms.Size = new System.Drawing.Size(195, 136);
      this.cms.Opening += new System.ComponentModel.CancelEventHandler(this.cms_Opening);
      // 
      // btSaveDefault
      // 
      this.btSaveDefault.Image = global::EvvaRio.Properties.Resources.Save_50;
      this.btSaveDefault.Name = "btSaveDefault";
      this.btSaveDefault.Size = new System.Drawing.Size(194, 22);
      this.btSaveDefault.Text = "Save Default Language";
      this.btSaveDefault.Click += new System.EventHandler(this.btSaveDefault_Click);
      // 
      // btAddPrj
      // 
      this.btAddPrj.Image = global::EvvaRio.Properties.Resources.Add_Database_50;
      this.btAddPrj.Name = "btAddPrj";
      this.btAddPrj.Size = new System.Drawing.Size(194, 22);
      this.btAddPrj.Text = "Add Module Prj";
      this.btAddPrj.Click += new System.EventHandler(this.btAddPrj_Click);
      // 
      // btCreateWZSettings
      // 
      this.btCreateWZSettings.Image = global::EvvaRio.Properties.Resources.XML_48;
      this.btCreateWZSettings.Name = "btCreateWZSettings";
      this.btCreateWZSettings.Size = new System.Drawing.Size(194, 22);
      this.btCreateWZSettings.Text = "Create Wizard Settings";
      this.btCreateWZSettings.Click += new System.EventHandler(this.btCreateWZSettings_Click);
      // 
      // btEditSettings
      // 
      this.btEditSettings.Image = global::EvvaRio.Properties.Resources.Parameter;
      this.btEditSettings.Name = "btEditSettings";
      this.btEditSettings.Size = new System.Drawing.Size(194, 22);
      this.btEditSettings.Text = "Edit Settings";
      this.btEditSettings.Click += new System.EventHandler(this.btEditSettings_Click);
      // 
      // btShowGUID
      // 
      this.btShowGUID.Image = global::EvvaRio.Properties.Resources.QR_Code_48;
      this.btShowGUID.Name = "btShowGUID";
      this.btShowGUID.Size = new System.Drawing.Size(194, 22);
      this.btShowGUID.Text = "Show GUID";
      this.btShowGUID.Click += new System.EventHandler(this.btShowGUID_Click);
      // 
      // prendiLingueNeiFileToolStripMenuItem
      // 
      this.prendiLingueNeiFileToolStripMenuItem.Name = "prendiLingueNeiFileToolStripMenuItem";
      this.prendiLingueNeiFileToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
      this.prendiLingueNeiFileToolStripMenuItem.Text = "Prendi Lingue Nei File";
      this.prendiLingueNeiFileToolStripMenuItem.Click += new System.EventHandler(this.prendiLingueNeiFileToolStripMenuItem_Click);
      // 
      // FormWizardLibraryEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(952, 756);
      this.ContextMenuStrip = this.cms;
      this.Controls.Add(this.gbExtraInfo);
      this.Controls.Add(this.tvTemplates);
      this.MaximizeBox = true;
      this.MenuItemWidth = 200;
      this.MenuSizeMode = MetroFramework.ControlsClass.MenuInfo.eSize.Small;
      this.MenuStyle = true;
      this.Name = "FormWizardLibraryEditor";
      this.Resizable = true;
      this.Tag = "";
      this.Text = "Wizard Library Editor";
      this.Controls.SetChildIndex(this.tvTemplates, 0);
      this.Controls.SetChildIndex(this.gbExtraInfo, 0);
      this.Controls.SetChildIndex(this.splitContainer_main, 0);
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
      this.gbExtraInfo.ResumeLayout(false);
      this.gbExtraInfo.PerformLayout();
      this.metroDBLayoutPanel1.ResumeLayout(false);
      this.metroDBLayoutPanel1.PerformLayout();
      this.cms.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private MetroFramework.Controls.MetroGroupBox gbInfo;
    private MetroFramework.Controls.MetroSplitContainer scMain;
    private MetroFramework.Controls.MetroGroupBox gbExtraInfo;
    private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel1;
    private MetroFramework.Controls.MetroLabel lbVersion;
    private MetroFramework.Controls.MetroLabel lbVer;
    private MetroFramework.Controls.MetroLabel lbDateTime;
    private MetroFramework.Controls.MetroLabel lbLastEditTime;
    private EvvaRio.CustomControls.TemplatePanel templatePanel;
    private EvvaRio.CustomControls.TreeViewTemplates tvTemplates;
    private MetroFramework.Controls.MetroContextMenu cms;
    private System.Windows.Forms.ToolStripMenuItem btSaveDefault;
    private System.Windows.Forms.ToolStripMenuItem btAddPrj;
    private System.Windows.Forms.ToolStripMenuItem btCreateWZSettings;
    private System.Windows.Forms.ToolStripMenuItem btEditSettings;
    private System.Windows.Forms.ToolStripMenuItem btShowGUID;
    private System.Windows.Forms.ToolStripMenuItem prendiLingueNeiFileToolStripMenuItem;
  }
}
