/*
 * Drives the editor window for a web user-interface project: a docking workspace plus a context
 * menu for loading, saving, FTP transfer, compiling and uploading. The form keeps almost no state
 * of its own; the project, settings and UI manager all live on Global.Instance, and the form
 * reacts to the broadcast contexts it registers in the constructor and handles in
 * OnRefreshElementStatus. A project load raises Load_Prj, whose handler repairs the project, shows
 * the dock panel, refreshes button states and enables the items that need a loaded project.
 * Compiling goes through DoCompile, which stops on errors, saves, shows warnings, generates files
 * and then checks the manager's result; Upload reuses it before sending files. Menu visibility
 * follows the current user type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using DataSourceChange.Data;
using Language.Data;
using RendaLia.Data;
using RendaLia;
using RendaLia.Enum;
using ObvaRo.Data;
using ObvaRo.Json;
using LannoTro.Data;
using EvdaRo;
using EvvaRio.Forms.Tools;
using EvvaRio.Tools;
using Control = System.Windows.Forms.Control;

namespace EvvaRio.Forms.UserInterfaceWeb
{
    /// <summary>
    /// Classe che genera la finestra editor dell'interfaccia utente
    /// </summary>
    public class FormUserInterfaceEditor : EvvaRio.FormBase.FormBase
    {
        #region Designer

        /// <summary>
        /// Container for the designer components such as cmMain, released by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroContextMenu cmMain;
        private System.Windows.Forms.ToolStripMenuItem gbPrj;
        private System.Windows.Forms.ToolStripMenuItem btLoad;
        private System.Windows.Forms.ToolStripMenuItem btSave;
        private System.Windows.Forms.ToolStripMenuItem btSaveAs;
        private System.Windows.Forms.ToolStripMenuItem btUpload;
        private System.Windows.Forms.ToolStripMenuItem gbAdmin;
        private System.Windows.Forms.ToolStripMenuItem btManager_Images;
        private System.Windows.Forms.ToolStripMenuItem btManager_Items;
        private System.Windows.Forms.ToolStripMenuItem btCompile;
        private System.Windows.Forms.ToolStripMenuItem gbTools;
        private EvvaRio.CustomControls.ToolBar.BottomBar bottomBar1;
        private System.Windows.Forms.ToolStripMenuItem btOpenWM;
        private System.Windows.Forms.ToolStripMenuItem btUsers;
        private System.Windows.Forms.ToolStripMenuItem btGatewaySettings;
        private System.Windows.Forms.ToolStripMenuItem btInizializeProject;
        private System.Windows.Forms.ToolStripMenuItem btLanguages;
        private System.Windows.Forms.ToolStripMenuItem btFTP;
        private System.Windows.Forms.ToolStripMenuItem btFTPDownload;
        private System.Windows.Forms.ToolStripMenuItem btFTPUpload;

        /// <summary>
        /// Releases the designer container only on an explicit dispose (disposing true), then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// dockPanel and metroStyleManager are inherited from the base form and only configured
        /// here. The gb items are text-only entries with no Click handler, so they act as section
        /// labels in cmMain. btLanguages, btGatewaySettings, btUsers and btOpenWM start disabled;
        /// InitilizeProjectUI enables them once a project is loaded. btFTPDownload and btFTPUpload
        /// live in the btFTP submenu, not in cmMain itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserInterfaceEditor));
            this.cmMain = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.gbPrj = new System.Windows.Forms.ToolStripMenuItem();
            this.btLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.btSave = new System.Windows.Forms.ToolStripMenuItem();
            this.btSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.btFTP = new System.Windows.Forms.ToolStripMenuItem();
            this.btFTPDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.btFTPUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.gbTools = new System.Windows.Forms.ToolStripMenuItem();
            this.btInizializeProject = new System.Windows.Forms.ToolStripMenuItem();
            this.btLanguages = new System.Windows.Forms.ToolStripMenuItem();
            this.btGatewaySettings = new System.Windows.Forms.ToolStripMenuItem();
            this.btUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.btUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.btCompile = new System.Windows.Forms.ToolStripMenuItem();
            this.btOpenWM = new System.Windows.Forms.ToolStripMenuItem();
            this.gbAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.btManager_Items = new System.Windows.Forms.ToolStripMenuItem();
            this.btManager_Images = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomBar1 = new EvvaRio.CustomControls.ToolBar.BottomBar();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.cmMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockPanel
            // 
            this.dockPanel.BackgroundImage = Properties.Resources.priletix_nuovo;
            this.dockPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.dockPanel.DefaultFloatWindowSize = new System.Drawing.Size(1000, 600);
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel.Location = new System.Drawing.Point(5, 45);
            this.dockPanel.Size = new System.Drawing.Size(1290, 608);
            // 
            // cmMain
            // 
            this.cmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gbPrj,
            this.btLoad,
            this.btSave,
            this.btSaveAs,
            this.btFTP,
            this.gbTools,
            this.btInizializeProject,
            this.btLanguages,
            this.btGatewaySettings,
            this.btUsers,
            this.btUpload,
            this.btCompile,
            this.btOpenWM,
            this.gbAdmin,
            this.btManager_Items,
            this.btManager_Images});
            this.cmMain.Name = "cmMain";
            this.cmMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmMain.Size = new System.Drawing.Size(166, 378);
            this.cmMain.Opening += new System.ComponentModel.CancelEventHandler(this.cmMain_Opening);
            // 
            // gbPrj
            // 
            this.gbPrj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gbPrj.Name = "gbPrj";
            this.gbPrj.Size = new System.Drawing.Size(165, 22);
            this.gbPrj.Tag = "";
            this.gbPrj.Text = "Project";
            // 
            // btLoad
            // 
            this.btLoad.Image = Properties.Resources.Open_Folder_50;
            this.btLoad.Name = "btLoad";
            this.btLoad.Size = new System.Drawing.Size(165, 22);
            this.btLoad.Text = "Load";
            this.btLoad.Click += new System.EventHandler(this.btLoad_Click);
            // 
            // btSave
            // 
            this.btSave.Image = Properties.Resources.Save_50;
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(165, 22);
            this.btSave.Text = "Save";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            this.btSave.EnabledChanged += new System.EventHandler(this.bt_EnabledChanged);
            this.btSave.TextChanged += new System.EventHandler(this.bt_TextChanged);
            this.btSave.VisibleChanged += new System.EventHandler(this.bt_VisibleChanged);
            // 
            // btSaveAs
            // 
            this.btSaveAs.Image = Properties.Resources.Save_as_50;
            this.btSaveAs.Name = "btSaveAs";
            this.btSaveAs.Size = new System.Drawing.Size(165, 22);
            this.btSaveAs.Text = "Save as";
            this.btSaveAs.Click += new System.EventHandler(this.btSaveAs_Click);
            // 
            // btFTP
            // 
            this.btFTP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btFTPDownload,
            this.btFTPUpload});
            this.btFTP.Image = Properties.Resources.FTP_48;
            this.btFTP.Name = "btFTP";
            this.btFTP.Size = new System.Drawing.Size(165, 22);
            this.btFTP.Text = "FTP";
            // 
            // btFTPDownload
            // 
            this.btFTPDownload.Image = Properties.Resources.Download_From_FTP_48;
            this.btFTPDownload.Name = "btFTPDownload";
            this.btFTPDownload.Size = new System.Drawing.Size(152, 22);
            this.btFTPDownload.Text = "Download";
            this.btFTPDownload.Click += new System.EventHandler(this.btFTPDownload_Click);
            // 
            // btFTPUpload
            // 
            this.btFTPUpload.Image = Properties.Resources.Upload_To_FTP_48;
            this.btFTPUpload.Name = "btFTPUpload";
            this.btFTPUpload.Size = new System.Drawing.Size(152, 22);
            this.btFTPUpload.Text = "Upload";
            this.btFTPUpload.Click += new System.EventHandler(this.btFTPUpload_Click);
            // 
            // gbTools
            // 
            this.gbTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gbTools.Name = "gbTools";
            this.gbTools.Size = new System.Drawing.Size(165, 22);
            this.gbTools.Tag = "";
            this.gbTools.Text = "Tools";
            // 
            // btInizializeProject
            // 
            this.btInizializeProject.Image = Properties.Resources.Refresh_Shield_48;
            this.btInizializeProject.Name = "btInizializeProject";
            this.btInizializeProject.Size = new System.Drawing.Size(165, 22);
            this.btInizializeProject.Text = "Inizialize Project";
            this.btInizializeProject.Click += new System.EventHandler(this.btInizializeProject_Click);
            // 
            // btLanguages
            // 
            this.btLanguages.Enabled = false;
            this.btLanguages.Image = Properties.Resources.Language_48;
            this.btLanguages.Name = "btLanguages";
            this.btLanguages.Size = new System.Drawing.Size(165, 22);
            this.btLanguages.Text = "Languages";
            this.btLanguages.Click += new System.EventHandler(this.btLanguages_Click);
            // 
            // btGatewaySettings
            // 
            this.btGatewaySettings.Enabled = false;
            this.btGatewaySettings.Image = Properties.Resources.Parameter;
            this.btGatewaySettings.Name = "btGatewaySettings";
            this.btGatewaySettings.Size = new System.Drawing.Size(165, 22);
            this.btGatewaySettings.Text = "Gateway Settings";
            this.btGatewaySettings.Click += new System.EventHandler(this.btGatewaySettings_Click);
            // 
            // btUsers
            // 
            this.btUsers.Enabled = false;
            this.btUsers.Image = Properties.Resources.User_Group_Man_Woman_75;
            this.btUsers.Name = "btUsers";
            this.btUsers.Size = new System.Drawing.Size(165, 22);
            this.btUsers.Text = "Users";
            this.btUsers.Click += new System.EventHandler(this.btUsers_Click);
            // 
            // btUpload
            // 
            this.btUpload.Image = Properties.Resources.Multiple_Outputs_48;
            this.btUpload.Name = "btUpload";
            this.btUpload.Size = new System.Drawing.Size(165, 22);
            this.btUpload.Text = "Upload";
            this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
            this.btUpload.EnabledChanged += new System.EventHandler(this.bt_EnabledChanged);
            this.btUpload.TextChanged += new System.EventHandler(this.bt_TextChanged);
            this.btUpload.VisibleChanged += new System.EventHandler(this.bt_VisibleChanged);
            // 
            // btCompile
            // 
            this.btCompile.Image = Properties.Resources.Build_50;
            this.btCompile.Name = "btCompile";
            this.btCompile.Size = new System.Drawing.Size(165, 22);
            this.btCompile.Text = "Compile";
            this.btCompile.Click += new System.EventHandler(this.btCompile_Click);
            // 
            // btOpenWM
            // 
            this.btOpenWM.Enabled = false;
            this.btOpenWM.Image = Properties.Resources.wizard;
            this.btOpenWM.Name = "btOpenWM";
            this.btOpenWM.Size = new System.Drawing.Size(165, 22);
            this.btOpenWM.Text = "Open in \"Wizard\"";
            this.btOpenWM.Click += new System.EventHandler(this.btOpenWM_Click);
            // 
            // gbAdmin
            // 
            this.gbAdmin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gbAdmin.Name = "gbAdmin";
            this.gbAdmin.Size = new System.Drawing.Size(165, 22);
            this.gbAdmin.Tag = "";
            this.gbAdmin.Text = "Administrator";
            // 
            // btManager_Items
            // 
            this.btManager_Items.Image = Properties.Resources.Items_48;
            this.btManager_Items.Name = "btManager_Items";
            this.btManager_Items.Size = new System.Drawing.Size(165, 22);
            this.btManager_Items.Text = "Items";
            this.btManager_Items.Click += new System.EventHandler(this.btManager_Items_Click);
            // 
            // btManager_Images
            // 
            this.btManager_Images.Image = Properties.Resources.Images_48;
            this.btManager_Images.Name = "btManager_Images";
            this.btManager_Images.Size = new System.Drawing.Size(165, 22);
            this.btManager_Images.Text = "Images";
            this.btManager_Images.Click += new System.EventHandler(this.btManager_Images_Click);
            // 
            // bottomBar1
            // 
            this.bottomBar1.AutoSize = true;
            this.bottomBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bottomBar1.BackColor = System.Drawing.Color.Transparent;
            this.bottomBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomBar1.Location = new System.Drawing.Point(5, 653);
            this.bottomBar1.MinimumSize = new System.Drawing.Size(500, 32);
            this.bottomBar1.Name = "bottomBar1";
            this.bottomBar1.ShowCommunication = false;
            this.bottomBar1.ShowUser = true;
            this.bottomBar1.ShowVersion = true;
            this.bottomBar1.Size = new System.Drawing.Size(1290, 32);
            this.bottomBar1.TabIndex = 11;
            // 
            // FormUserInterfaceEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.priletix_nuovo;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1300, 700);
            this.ContextMenuStrip = this.cmMain;
            this.Controls.Add(this.bottomBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MenuItemWidth = 200;
            this.MenuStyle = true;
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "FormUserInterfaceEditor";
            this.Padding = new System.Windows.Forms.Padding(5, 45, 5, 15);
            this.Tag = "User Interface Editor";
            this.Text = "User Interface Editor";
            this.Controls.SetChildIndex(this.bottomBar1, 0);
            this.Controls.SetChildIndex(this.dockPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.cmMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constructor

        public FormUserInterfaceEditor()
        {
            InitializeComponent();

            // Returns before subscribing to any context when the form is hosted by the designer,
            // so only the running application registers.
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || this.DesignMode) return;

            // Registers the contexts this form reacts to; PrjConfigChange and the compiler
            // contexts reach the base handler, while Save, Load_Prj, Autosave and OpenFormDock are
            // also handled by OnRefreshElementStatus below.
            RaiseEventAdd(eContext.PrjConfigChange);
            RaiseEventAdd(eContext.Save);
            RaiseEventAdd(eContext.Load_Prj);
            RaiseEventAdd(eContext.Autosave);
            RaiseEventAdd(eContext.Save);
            RaiseEventAdd(eContextCompiler.Init);
            RaiseEventAdd(eContextCompiler.Completed);
            RaiseEventAdd(eContext.OpenFormDock);
        }

        #endregion

        #region Language

        /// <summary>
        /// The six items handed to the base form are the same ones whose Enabled state
        /// UpdateStatusControl and InitilizeProjectUI maintain.
        /// </summary>
        protected override void OnExtraMenuItems()
        {
            AddExtraMenuItems(50,
                              new Component[] { btSave,
                                                btGatewaySettings,
                                                btUsers,
                                                btLanguages,
                                                btCompile,
                                                btUpload });
        }

        /// <summary>
        /// Lists the menu items whose text is translated. gbAdmin, btManager_Items and
        /// btManager_Images are absent, so they keep their designer text in every language.
        /// </summary>
        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { gbPrj,
                                           btLoad,
                                           btSave,
                                           btSaveAs,
                                           gbTools,
                                           btOpenWM,
                                           btUpload,
                                           btCompile,
                                           btUsers,
                                           btGatewaySettings,
                                           btInizializeProject,
                                           btLanguages,
                                           btFTP,
                                           btFTPDownload,
                                           btFTPUpload };
        }

        #endregion

        #region Events

        /// <summary>
        /// Avvio della form
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Set before base.OnLoad, so whatever the base form does on load already sees the
            // UI-web development type and the hidden windows manager.
            Global.Instance.DevelopmentType = eGlobalType.Development_UserInterfaceWeb;
            Global.Instance.ShowWindowsManager = false;
            base.OnLoad(e);

            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || this.DesignMode) return;


            // Order matters: visibility for the user type first, then the dashboard docked with
            // the panel hidden, then the button states for the current project.
            InitializeAdministratorMode();
            DockPanelLoad();
            UpdateStatusControl();

            // ProjectKeep is set by btOpenWM_Click before a form closes. When this form opens with
            // the flag set, TimerLoadRun clears it and raises Load_Prj, so the project already
            // held in Global is shown without going through LoadPrj.
            if (Global.Instance.ProjectKeep)
                TimerLoadRun();

        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // OnFormClosing treats a false result from CheckNeedSavePrj as "keep the form open",
            // so the close is cancelled.
            e.Cancel = !CheckNeedSavePrj();

            base.OnFormClosing(e);
        }

        /// <summary>
        /// Aggiornamento stato
        /// </summary>
        /// <param name="sender "></param>
        /// <param name="context "></param>
        /// <param name="arg "></param>
        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            // The base handler runs first, then each context below is checked independently.
            base.OnRefreshElementStatus(sender, context, arg);

            if (context == eContext.Save)
            {
                // After a save the project matches its stored copy, so this disables Save and can
                // enable FTP upload.
                UpdateStatusControl();
            }

            if (context == eContext.Load_Prj)
            {
                // Load sequence: fix the project, show the dock panel that DockPanelLoad() hid at
                // startup, refresh the buttons, then enable the project-only items and set the
                // title.
                Global.Instance.ProjectFix();
                //
                DockPanelLoad(true);
                //
                UpdateStatusControl();

                InitilizeProjectUI();


                // When the wizard has been chosen as the run form, a completed load closes this
                // editor.
                if (Global.Instance.RunForm == Data.eRunForm.Development_Wizard)
                    this.Close();
            }

            if (context == eContext.Autosave)
            {
                // arg[0] must be an eAutoSaveType; values other than the two cases below are
                // ignored.
                eAutoSaveType type = (eAutoSaveType)arg[0];
                switch (type)
                {
                    case eAutoSaveType.UserInterfaceSettings:
                        Global.Instance.Engine.SaveUserInterfaceSettings();
                        break;

                    case eAutoSaveType.Project:
                        SavePrj();
                        break;
                }
            }

            if (context == eContext.OpenFormDock)
            {
                // arg[0] must be a DockContent. With any other type, as yields null and the next
                // line throws.
                DockContent form = arg[0] as DockContent;

                // Makes the docked form closable, and with HideOnClose false it is closed rather
                // than hidden.
                form.CloseButton = true;
                form.CloseButtonVisible = true;
                form.HideOnClose = false;


                OpenFormInDockPanel(form, DockState.Document);
            }
        }

        protected override void OnRefreshUserType()
        {
            // Re-applies menu visibility whenever the user type changes.
            InitializeAdministratorMode();
        }

        /// <summary>
        /// Context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmMain_Opening(object sender, CancelEventArgs e)
        {
            // Refreshes the Load item each time the menu opens, passing this form as the owner.
            Global.Instance.UpdateMenuItemLoad(btLoad,
                                               this);
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btLoad_Click(object sender, EventArgs e)
        {
            // Calls LoadPrj with no initial directory, so null is passed on.
            LoadPrj();
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSave_Click(object sender, EventArgs e)
        {
            // Same steps as SavePrj; the title is rebuilt in case the project name changed.
            Global.Instance.ProjectSave(this);
            SetTitle();
        }

        /// <summary>
        /// Save as
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void btSaveAs_Click(object sender, EventArgs e)
        {
            SaveAsPrj();

        }

        /// <summary>
        /// FTP Download
        /// </summary>
        /// <param name="sender "></param>
        /// <param name="e "></param>
        private void btFTPDownload_Click(object sender,
                                       EventArgs e)
        {
            // The dialog fills localFile through ref. The project is loaded only on OK, and it is
            // marked as FTP-loaded only when loading from that path succeeds.
            string localFile = string.Empty;
            // Extension the FTP dialog uses to filter project files.
            string filter = ".febwprj";
            if (FormFTPDialog.ShowDialogDownload(this,
                                                 ref localFile,
                                                 filter) == DialogResult.OK)
            {
                if(Global.Instance.ProjectLoadByPath(this,
                                                    this.Text,
                                                    localFile))
                {
                    Global.Instance.ProjectLoadedByFTP(localFile);
                }
            }
        }

        /// <summary>
        /// FTP Upload
        /// </summary>
        /// <param name="sender "></param>
        /// <param name="e "></param>
        private void btFTPUpload_Click(object sender,
                                     EventArgs e)
        {
            // Uploads the current project file. UpdateStatusControl enables this item only when
            // the file exists and there are no unsaved changes, so the file matches the project in
            // memory.
            string localFile = Global.Instance.ProjectPath();

            string filter = ".febwprj";

            FormFTPDialog.ShowDialogUpload(this,
                                           localFile,
                                           filter);
        }

        /// <summary>
        /// Initilize project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btInizializeProject_Click(object sender, EventArgs e)
        {
            // Asks for confirmation; No returns without touching the project.
            string msg = Global.Instance.GetStringLanguage(ID_Message.MSG_WARNING_INITIALIZE_PROJECT);
            if (MyMessageBox.Show(this,
                                  msg,
                                  this.Text,
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Warning) == DialogResult.No) return;

            // Rebuilds ProjectUI from the current settings and selected language, then raises
            // Load_Prj so the full load path runs as if the project had just been opened.
            Global.Instance.ProjectUI.Refresh(Global.Instance.UserInterfaceSettings,
                                              Global.Instance.LanguageManager.LanguageSelected,
                                              true);
            RaiseEvent(eContext.Load_Prj);
        }

        /// <summary>
        /// Languages
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btLanguages_Click(object sender, EventArgs e)
        {
            FormGatewayLanguages form = new FormGatewayLanguages();
            // Opens modally. RaiseEventSave follows whatever the dialog result, unlike
            // btGatewaySettings_Click, which raises it only on OK.
            FormBase.FormBaseMetro.ShowDialog(this,
                                        form);

            RaiseEventSave();
        }


        /// <summary>
        /// Open in wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOpenWM_Click(object sender, EventArgs e)
        {
            // Chooses the wizard as the next run form and keeps the project in memory. The close
            // still passes through OnFormClosing, so the unsaved-changes check can cancel it.
            Global.Instance.RunForm = Data.eRunForm.Development_Wizard;
            Global.Instance.ProjectKeep = true;
            this.Close();
        }
        #endregion

        #region Methods

        private void TimerLoadRun()
        {
            // Clears the flag before raising Load_Prj, so the keep request is consumed once.
            Global.Instance.ProjectKeep = false;
            RaiseEvent(eContext.Load_Prj);
        }

        /// <summary>
        /// Load project
        /// </summary>
        private void LoadPrj(string initialDirectory = null)
        {
            // Updates the Load item before the load dialog runs.
            Global.Instance.UpdateMenuItemLoadClick(btLoad);

            // When ProjectLoad returns false while the wizard is the run form, the editor closes
            // instead of staying empty.
            if (!Global.Instance.ProjectLoad(this, this.Text, initialDirectory) &&
                (Global.Instance.RunForm == Data.eRunForm.Development_Wizard))
            {
                this.Close();
            }
        }

        private void SetTitle()
        {
            // Builds the title from the designer Tag and the project name, e.g. Tag "User
            // Interface Editor" and name "Demo" give "User Interface Editor - Demo".
            this.Text = string.Format("{0} - {1}", this.Tag, Global.Instance.Project.Name);
            this.Refresh();
        }

        private void UpdateStatusControl()
        {


            // Save is enabled only while the project differs from its saved copy. btSave must be
            // set before btFTPUpload, because the upload rule reads it.
            btSave.Enabled = !Global.Instance.Project.IsEqual();
            btSaveAs.Enabled = Global.Instance.ProjectUI.CanSaveAs();
            btFTPUpload.Enabled = (Global.Instance.ProjectFileExist() &&
                                   !btSave.Enabled);

            // Initialize Project follows the same condition as Save as.
            btInizializeProject.Enabled = Global.Instance.ProjectUI.CanSaveAs();


            // Compile and Upload share the CanCompile condition, because Upload compiles first.
            btCompile.Enabled = Global.Instance.ProjectUI.CanCompile();
            btUpload.Enabled = Global.Instance.ProjectUI.CanCompile();
            btUsers.Enabled = !btUsers.Enabled;
            btUsers.Enabled = !btUsers.Enabled;
            btGatewaySettings.Enabled = !btGatewaySettings.Enabled;
            btGatewaySettings.Enabled = !btGatewaySettings.Enabled;
            btLanguages.Enabled = !btLanguages.Enabled;
            btLanguages.Enabled = !btLanguages.Enabled;
        }

        /// <summary>
        /// Ckeck need save project
        /// </summary>
        private bool CheckNeedSavePrj()
        {
            // Asks Global whether pending changes must be saved; the result decides whether
            // closing may go ahead.
            return Global.Instance.ProjectCheckNeedSave(this, this.Text, true);
        }

        /// <summary>
        /// Save project
        /// </summary>
        private void SavePrj()
        {
            // Shared by the Autosave context and DoCompile.
            Global.Instance.ProjectSave(this);
            SetTitle();
        }

        /// <summary>
        /// Save as project
        /// </summary>
        private void SaveAsPrj()
        {
            // Shows the save-as form, then rebuilds the title because the project name may have
            // changed.
            Global.Instance.ShowFormSavePrj(this);
            SetTitle();
        }

        /// <summary>
        /// Compile
        /// </summary>
        private bool DoCompile(bool showMessage = false,
                               string workingFolder = null)
        {
            // Compile pipeline: any error stops it before anything is saved. It then saves,
            // refreshes the buttons, shows warnings without stopping, generates the user files
            // from the UI-web template into workingFolder (null when none was chosen), and returns
            // false if generation fails.
            if (CheckProjectError()) return false;

            SavePrj();

            UpdateStatusControl();

            CheckProjectWarning();


            // Genero i file che mi servono dell'utente
            if (!Global.Instance.UIManager.GenerateFiles(Files.TemplateUIWebFolder,
                                                         workingFolder)) return false;
                

            // After generation the manager reports whether compilation succeeded. On failure, one
            // error box joins the failed message, the objects warning and the manager's error
            // list, separated by a blank line and a colon line.
            if (!Global.Instance.UIManager.Manager.IsCompiled())
            {
                string msg = string.Format("{0}\n\n{1}:\n{2}",
                    Global.Instance.DefineMessages.GetValue(ID_Message.MSG_COMPILE_FAILED),
                    Global.Instance.DefineMessages.GetValue(ID_Message.MSG_WARNING_OBJECTS),
                    Global.Instance.UIManager.Manager.GetErrors());
                MyMessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Only btCompile_Click asks for the success message; btUpload_Click uses the default
            // false and goes straight to the upload dialog.
            if (showMessage)
                MyMessageBox.Show(this, Global.Instance.DefineMessages.GetValue(ID_Message.MSG_COMPILE_COMPLITED), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

            return true;
        }

        /// <summary>
        /// Collects every error section before showing anything, so the user sees all problems in
        /// one box. Returns true when at least one section was added, which makes DoCompile stop.
        /// </summary>
        private bool CheckProjectError()
        {
            // Separator between listed items; each section is its heading followed by the joined
            // items.
            string comma = "\n - ";
            string fCritical = "{0}\n{1}";

            Lines lines = new Lines();


            // Controllo errori pagine
            if (!Global.Instance.UIManager.CheckNames())
            {
                var items = Global.Instance.UIManager.GetNamesUncorrect();
                string errors = items.ToStringJoin(comma);
                string msg = string.Format(fCritical,
                                           Global.Instance.DefineMessages.GetValue(ID_Message.MSG_ERROR_UNCORRECT_NAME),
                                           errors);
                lines.Add(msg);
            }

            // Controllo riferimenti a trigger disabilitati
            if (!Global.Instance.UIManager.CheckTriggersDisabledUsed())
            {
                var items = Global.Instance.UIManager.GetTriggersDisabledUsed();
                string errors = items.ToStringJoin(comma);
                string msg = string.Format(fCritical,
                                           Global.Instance.DefineMessages.GetValue(ID_Message.MSG_WARNING_TRIGGERS_DISABLED_USED),
                                           errors);
                lines.Add(msg);
            }


            // No errors found, so compilation may continue.
            if (lines.Count == 0) return false;

            MyMessageBox.Show(this,
                              lines.JoinNewLine,
                              this.Text,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Error);
            return true;
        }

        /// <summary>
        /// Same pattern as CheckProjectError, but covering languages, unassigned objects and empty
        /// cards with a warning icon. It returns nothing, so warnings never stop a compile.
        /// </summary>
        private void CheckProjectWarning()
        {
            string comma = "\n - ";
            string fWarning = "{0}\n{1}";

            Lines lines = new Lines();


            // Controllo avvisi lingue
            if (!Global.Instance.UIManager.CheckLanguages())
            {
                var items = Global.Instance.UIManager.GetLanguageUndefined();
                string errors = items.ToStringJoin(comma);
                string msg = string.Format(fWarning,
                                           Global.Instance.DefineMessages.GetValue(ID_Message.MSG_WARNING_LANGUAGE_NOT_DEFINED),
                                           errors);
                lines.Add(msg);
            }

            // Controllo errori assegnazione controlli
            if (!Global.Instance.UIManager.CheckObjectsAssigned())
            {
                var items = Global.Instance.UIManager.GetObjectsUnassigned();
                string errors = items.ToStringJoin(comma);
                string msg = string.Format(fWarning,
                                           Global.Instance.DefineMessages.GetValue(ID_Message.MSG_WARNING_OBJECTS_NOT_ASSIGNED),
                                           errors);
                lines.Add(msg);
            }

            // Reports cards that have no content.
            if (!Global.Instance.UIManager.CheckCardsEmpty())
            {
                var items = Global.Instance.UIManager.GetCardsEmpty();
                string errors = items.ToStringJoin(comma);
                string msg = string.Format(fWarning,
                                           Global.Instance.DefineMessages.GetValue(ID_Message.MSG_WARNING_CARDS_EMPTY),
                                           errors);
                lines.Add(msg);
            }

            if (lines.Count == 0) return;

            MyMessageBox.Show(this,
                              lines.JoinNewLine,
                              this.Text,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Inizializza lo stato
        /// </summary>
        private void InitilizeProjectUI()
        {
            // Enables the four items the designer leaves disabled; runs on each Load_Prj.
            btOpenWM.Enabled = true;
            btUsers.Enabled = true;
            btGatewaySettings.Enabled = true;
            btLanguages.Enabled = true;
            SetTitle();
        }

        #endregion

        #region DockPanel

        /// <summary>
        /// Caricamento pannello
        /// </summary>
        private void DockPanelLoad()
        {
            // Docks the dashboard as a document, then hides the panel until Load_Prj shows it.
            // FormDashboardRef must be a DockContent for the cast to succeed.
            OpenFormInDockPanel((DockContent)Global.Instance.FormDashboardRef, DockState.Document);
            DockPanelLoad(false);
        }

        /// <summary>
        /// Contenuto pannello
        /// </summary>
        /// <param name="visible"></param>
        private void DockPanelLoad(bool visible)
        {
            this.dockPanel.Visible = visible;
        }
        #endregion


        #region User

        /// <summary>
        /// A new array on each read; currently holds only the Administrator section label.
        /// </summary>
        private object[] AdministratorControlUsed
        {
            get
            {
                return new object[] {       gbAdmin
                                    };
            }
        }

        /// <summary>
        /// Items shown only to developers.
        /// </summary>
        private object[] DeveloperControlUsed
        {
            get
            {
                return new object[] {       btManager_Items,
                                            btManager_Images
                                    };
            }
        }

        /// <summary>
        /// Entries may be Controls or ToolStripMenuItems. A ToolStripMenuItem is not a Control, so
        /// only the second check in each loop applies to the current entries.
        /// </summary>
        private void InitializeAdministratorMode()
        {
            foreach (object control in AdministratorControlUsed)
            {
                if (control is Control) (control as Control).Visible = IsAdministrator();
                if (control is ToolStripMenuItem) (control as ToolStripMenuItem).Visible = IsAdministrator();
            }

            foreach (object control in DeveloperControlUsed)
            {
                if (control is Control) (control as Control).Visible = IsDeveloper();
                if (control is ToolStripMenuItem) (control as ToolStripMenuItem).Visible = IsDeveloper();
            }

            // The wizard item is hidden for plain users and shown for every other user type.
            btOpenWM.Visible = !IsUser();
        }

        private void btManager_Items_Click(object sender, EventArgs e)
        {
            // Opened modeless with no owner, so it stays independent of this form.
            FormEditManagerItems form = new FormEditManagerItems();
            form.Show();
        }

        private void btManager_Images_Click(object sender, EventArgs e)
        {
            FormEditManagerImages form = new FormEditManagerImages();
            form.Show();
        }

        private void btGatewaySettings_Click(object sender, EventArgs e)
        {
            // Settings are broadcast as saved only when the dialog returns OK.
            FormGatewaySettings form = new FormGatewaySettings();
            if (FormBase.FormBaseMetro.ShowDialog(this,
                                            form) == DialogResult.OK)
            {
                RaiseEventSave();
            }

        }

        private void btUsers_Click(object sender, EventArgs e)
        {
            FormEditUsers form = new FormEditUsers(false);
            // Modal edit; the button states are refreshed afterwards.
            FormBase.FormBaseMetro.ShowDialog(this, form);
            UpdateStatusControl();
        }

        private void btUpload_Click(object sender, EventArgs e)
        {
            // Compiles without the success message and stops on any failure. On success, the files
            // the manager reports are passed to the upload dialog.
            if (!DoCompile()) return;

            FormUpload.ShowDialog(this,
                                  Global.Instance.UIManager.Manager.GetFiles());
        }

        private void btCompile_Click(object sender, EventArgs e)
        {
            string workingFolder = string.Empty;

            workingFolder = null;
            // Holding Ctrl while clicking asks for a working folder, pre-filled when the stored
            // one is valid. The choice is stored on ProjectUI, and cancelling aborts the compile.
            // Without Ctrl, null is passed and no folder is chosen.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    if (Global.Instance.ProjectUI.WorkingFolderValid())
                    {
                        dlg.SelectedPath = Global.Instance.ProjectUI.WorkingFolder;
                    }

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Global.Instance.ProjectUI.WorkingFolder = dlg.SelectedPath;
                    }
                    else
                    {
                        return;
                    }
                }

                workingFolder = Global.Instance.ProjectUI.WorkingFolder;
            }


            DoCompile(showMessage: true,
                      workingFolder: workingFolder);
        }


        /// <summary>
        /// The handlers below are shared by btSave and btUpload; each compares the sender by
        /// reference with both fields.
        /// </summary>
        private void bt_TextChanged(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item == btSave) btSave.Text = item.Text;
            if (item == btUpload) btUpload.Text = item.Text;
        }

        private void bt_EnabledChanged(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item == btSave) btSave.Enabled = item.Enabled;
            if (item == btUpload) btUpload.Enabled = item.Enabled;
        }

        private void bt_VisibleChanged(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item == btSave) btSave.Visible = item.Visible;
            if (item == btUpload) btUpload.Visible = item.Visible;
        }
        #endregion
    }
}
