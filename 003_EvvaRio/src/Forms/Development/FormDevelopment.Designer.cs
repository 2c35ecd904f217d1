namespace EvvaRio.Forms.Development
{
    partial class FormDevelopment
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
            this.components = new System.ComponentModel.Container();
            this.cmMain = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.gbPrj = new System.Windows.Forms.ToolStripMenuItem();
            this.btNew = new System.Windows.Forms.ToolStripMenuItem();
            this.btLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.btSave = new System.Windows.Forms.ToolStripMenuItem();
            this.btSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.gbTools = new System.Windows.Forms.ToolStripMenuItem();
            this.btScan = new System.Windows.Forms.ToolStripMenuItem();
            this.btCompile = new System.Windows.Forms.ToolStripMenuItem();
            this.btDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.gbAdministrator = new System.Windows.Forms.ToolStripMenuItem();
            this.btVariableTypeList = new System.Windows.Forms.ToolStripMenuItem();
            this.btModuleList = new System.Windows.Forms.ToolStripMenuItem();
            this.btWizardEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.btUuserInterfaceEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomBar = new EvvaRio.CustomControls.ToolBar.BottomBar();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.cmMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockPanel
            // 
            this.dockPanel.BackgroundImage = global::EvvaRio.Properties.Resources.priletix_nuovo;
            this.dockPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.dockPanel.DefaultFloatWindowSize = new System.Drawing.Size(1000, 600);
            this.dockPanel.Location = new System.Drawing.Point(5, 45);
            this.dockPanel.Size = new System.Drawing.Size(1290, 608);
            // 
            // cmMain
            // 
            this.cmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gbPrj,
            this.btNew,
            this.btLoad,
            this.btSave,
            this.btSaveAs,
            this.gbTools,
            this.btScan,
            this.btCompile,
            this.btDownload,
            this.gbAdministrator,
            this.btVariableTypeList,
            this.btModuleList,
            this.btWizardEditor,
            this.btUuserInterfaceEditor});
            this.cmMain.Name = "cmMain";
            this.cmMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmMain.Size = new System.Drawing.Size(191, 312);
            this.cmMain.Opening += new System.ComponentModel.CancelEventHandler(this.cmMain_Opening);
            // 
            // gbPrj
            // 
            this.gbPrj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gbPrj.Name = "gbPrj";
            this.gbPrj.Size = new System.Drawing.Size(190, 22);
            this.gbPrj.Tag = "";
            this.gbPrj.Text = "Project";
            // 
            // btNew
            // 
            this.btNew.Image = global::EvvaRio.Properties.Resources.Add_File_48;
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(190, 22);
            this.btNew.Text = "New";
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // btLoad
            // 
            this.btLoad.Image = global::EvvaRio.Properties.Resources.Open_Folder_50;
            this.btLoad.Name = "btLoad";
            this.btLoad.Size = new System.Drawing.Size(190, 22);
            this.btLoad.Text = "Load";
            this.btLoad.Click += new System.EventHandler(this.btLoad_Click);
            // 
            // btSave
            // 
            this.btSave.Image = global::EvvaRio.Properties.Resources.Save_50;
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(190, 22);
            this.btSave.Text = "Save";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btSaveAs
            // 
            this.btSaveAs.Image = global::EvvaRio.Properties.Resources.Save_as_50;
            this.btSaveAs.Name = "btSaveAs";
            this.btSaveAs.Size = new System.Drawing.Size(190, 22);
            this.btSaveAs.Text = "Save as";
            this.btSaveAs.Click += new System.EventHandler(this.btSaveAs_Click);
            // 
            // gbTools
            // 
            this.gbTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gbTools.Name = "gbTools";
            this.gbTools.Size = new System.Drawing.Size(190, 22);
            this.gbTools.Tag = "";
            this.gbTools.Text = "Tools";
            // 
            // btScan
            // 
            this.btScan.Image = global::EvvaRio.Properties.Resources.Scan_50;
            this.btScan.Name = "btScan";
            this.btScan.Size = new System.Drawing.Size(190, 22);
            this.btScan.Text = "Scan";
            this.btScan.Click += new System.EventHandler(this.btScan_Click);
            // 
            // btCompile
            // 
            this.btCompile.Image = global::EvvaRio.Properties.Resources.Build_50;
            this.btCompile.Name = "btCompile";
            this.btCompile.Size = new System.Drawing.Size(190, 22);
            this.btCompile.Text = "Compile";
            this.btCompile.Click += new System.EventHandler(this.btCompile_Click);
            // 
            // btDownload
            // 
            this.btDownload.Image = global::EvvaRio.Properties.Resources.Multiple_Inputs_50;
            this.btDownload.Name = "btDownload";
            this.btDownload.Size = new System.Drawing.Size(190, 22);
            this.btDownload.Text = "Download";
            this.btDownload.Click += new System.EventHandler(this.btDownload_Click);
            // 
            // gbAdministrator
            // 
            this.gbAdministrator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gbAdministrator.Name = "gbAdministrator";
            this.gbAdministrator.Size = new System.Drawing.Size(190, 22);
            this.gbAdministrator.Tag = "";
            this.gbAdministrator.Text = "Administrator";
            // 
            // btVariableTypeList
            // 
            this.btVariableTypeList.Image = global::EvvaRio.Properties.Resources.Administrator_50;
            this.btVariableTypeList.Name = "btVariableTypeList";
            this.btVariableTypeList.Size = new System.Drawing.Size(190, 22);
            this.btVariableTypeList.Text = "VariableTypeList";
            this.btVariableTypeList.Click += new System.EventHandler(this.btVariableTypeList_Click);
            // 
            // btModuleList
            // 
            this.btModuleList.Image = global::EvvaRio.Properties.Resources.Administrator_50;
            this.btModuleList.Name = "btModuleList";
            this.btModuleList.Size = new System.Drawing.Size(190, 22);
            this.btModuleList.Text = "ModuleList";
            this.btModuleList.Click += new System.EventHandler(this.btModuleList_Click);
            // 
            // btWizardEditor
            // 
            this.btWizardEditor.Image = global::EvvaRio.Properties.Resources.Administrator_50;
            this.btWizardEditor.Name = "btWizardEditor";
            this.btWizardEditor.Size = new System.Drawing.Size(190, 22);
            this.btWizardEditor.Text = "WizardEditor";
            this.btWizardEditor.Click += new System.EventHandler(this.btWizardEditor_Click);
            // 
            // btUuserInterfaceEditor
            // 
            this.btUuserInterfaceEditor.Image = global::EvvaRio.Properties.Resources.Administrator_50;
            this.btUuserInterfaceEditor.Name = "btUuserInterfaceEditor";
            this.btUuserInterfaceEditor.Size = new System.Drawing.Size(190, 22);
            this.btUuserInterfaceEditor.Text = "UserInterfaceManager";
            this.btUuserInterfaceEditor.Click += new System.EventHandler(this.btUserInterfaceManagerToolStripMenuItem_Click);
            // 
            // bottomBar
            // 
            this.bottomBar.AutoSize = true;
            this.bottomBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bottomBar.BackColor = System.Drawing.Color.Transparent;
            this.bottomBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomBar.Location = new System.Drawing.Point(5, 653);
            this.bottomBar.MinimumSize = new System.Drawing.Size(500, 32);
            this.bottomBar.Name = "bottomBar";
            this.bottomBar.ShowCommunication = true;
            this.bottomBar.ShowUser = true;
            this.bottomBar.ShowVersion = true;
            this.bottomBar.Size = new System.Drawing.Size(1290, 32);
            this.bottomBar.TabIndex = 11;
            // 
            // FormDevelopment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 700);
            this.ContextMenuStrip = this.cmMain;
            this.Controls.Add(this.bottomBar);
            this.MenuItemWidth = 200;
            this.MenuStyle = true;
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "FormDevelopment";
            this.Padding = new System.Windows.Forms.Padding(5, 45, 5, 15);
            this.Tag = "Development";
            this.Text = "Development";
            this.Controls.SetChildIndex(this.bottomBar, 0);
            this.Controls.SetChildIndex(this.dockPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.cmMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroContextMenu cmMain;
        private System.Windows.Forms.ToolStripMenuItem gbPrj;
        private System.Windows.Forms.ToolStripMenuItem btLoad;
        private System.Windows.Forms.ToolStripMenuItem btSave;
        private System.Windows.Forms.ToolStripMenuItem btSaveAs;
        private System.Windows.Forms.ToolStripMenuItem gbTools;
        private System.Windows.Forms.ToolStripMenuItem btScan;
        private System.Windows.Forms.ToolStripMenuItem btCompile;
        private System.Windows.Forms.ToolStripMenuItem btDownload;
        private System.Windows.Forms.ToolStripMenuItem gbAdministrator;
        private System.Windows.Forms.ToolStripMenuItem btVariableTypeList;
        private System.Windows.Forms.ToolStripMenuItem btModuleList;
        private System.Windows.Forms.ToolStripMenuItem btWizardEditor;
        private System.Windows.Forms.ToolStripMenuItem btUuserInterfaceEditor;
        private System.Windows.Forms.ToolStripMenuItem btNew;
        private EvvaRio.CustomControls.ToolBar.BottomBar bottomBar;
    }
}
