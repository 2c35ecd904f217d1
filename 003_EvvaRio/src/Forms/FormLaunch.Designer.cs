namespace EvvaRio.Forms
{
	partial class FormLaunch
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLaunch));
			this.metroTabControl = new MetroFramework.Controls.MetroTabControl();
			this.tpLaunch = new MetroFramework.Controls.MetroTabPage();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.btDevelopmentWizard = new MetroFramework.Controls.MetroTile();
			this.btDevelopmentAdvanced = new MetroFramework.Controls.MetroTile();
			this.btDevelopmentUserInterfaceWeb = new MetroFramework.Controls.MetroTile();
			this.btLoadProject = new MetroFramework.Controls.MetroTile();
			this.btMonitoring = new MetroFramework.Controls.MetroTile();
			this.btDownloadSetting = new MetroFramework.Controls.MetroTile();
			this.btGatewayConfig = new MetroFramework.Controls.MetroTile();
			this.btUsers = new MetroFramework.Controls.MetroTile();
			this.tpOption = new MetroFramework.Controls.MetroTabPage();
			this.settingsCommControl1 = new EvvaRio.CustomControls.SettingsCommControl();
			this.styleControl = new EvvaRio.CustomControls.SettingsSoftwareControl();
			this.tpDebug = new MetroFramework.Controls.MetroTabPage();
			this.DEBUG_btUploadFTP = new MetroFramework.Controls.MetroButton();
			this.DEBUG_btDownloadFTP = new MetroFramework.Controls.MetroButton();
			this.DEBUG_btWaitingWindows = new MetroFramework.Controls.MetroButton();
			this.DEBUG_btManagerItemsEditor = new MetroFramework.Controls.MetroButton();
			this.DEBUG_btModuleVariablesEditor = new MetroFramework.Controls.MetroButton();
			this.DEBUG_btModuleEditor = new MetroFramework.Controls.MetroButton();
			this.DEBUG_btCheckVersion = new MetroFramework.Controls.MetroButton();
			this.DEBUG_btWizardLibraryEditor = new MetroFramework.Controls.MetroButton();
			this.metroPanel = new MetroFramework.Controls.MetroPanel();
			this.userControlManager = new EvvaRio.CustomControls.UserControlManager();
			this.version1 = new EvvaRio.Controls.VersionControlManager();
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
			this.metroTabControl.SuspendLayout();
			this.tpLaunch.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.tpOption.SuspendLayout();
			this.tpDebug.SuspendLayout();
			this.metroPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// metroTabControl
			// 
			this.metroTabControl.Controls.Add(this.tpLaunch);
			this.metroTabControl.Controls.Add(this.tpOption);
			this.metroTabControl.Controls.Add(this.tpDebug);
			this.metroTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroTabControl.Location = new System.Drawing.Point(5, 70);
			this.metroTabControl.Name = "metroTabControl";
			this.metroTabControl.SelectedIndex = 0;
			this.metroTabControl.Size = new System.Drawing.Size(590, 434);
			this.metroTabControl.TabIndex = 7;
			this.metroTabControl.UseSelectable = true;
			// 
			// tpLaunch
			// 
			this.tpLaunch.Controls.Add(this.flowLayoutPanel1);
			this.tpLaunch.HorizontalScrollbarBarColor = true;
			this.tpLaunch.HorizontalScrollbarHighlightOnWheel = false;
			this.tpLaunch.HorizontalScrollbarSize = 10;
			this.tpLaunch.Location = new System.Drawing.Point(4, 38);
			this.tpLaunch.Name = "tpLaunch";
			this.tpLaunch.Size = new System.Drawing.Size(582, 392);
			this.tpLaunch.TabIndex = 0;
			this.tpLaunch.Text = "Launch";
			this.tpLaunch.VerticalScrollbarBarColor = true;
			this.tpLaunch.VerticalScrollbarHighlightOnWheel = false;
			this.tpLaunch.VerticalScrollbarSize = 10;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel1.Controls.Add(this.btDevelopmentWizard);
			this.flowLayoutPanel1.Controls.Add(this.btDevelopmentAdvanced);
			this.flowLayoutPanel1.Controls.Add(this.btDevelopmentUserInterfaceWeb);
			this.flowLayoutPanel1.Controls.Add(this.btLoadProject);
			this.flowLayoutPanel1.Controls.Add(this.btMonitoring);
			this.flowLayoutPanel1.Controls.Add(this.btDownloadSetting);
			this.flowLayoutPanel1.Controls.Add(this.btGatewayConfig);
			this.flowLayoutPanel1.Controls.Add(this.btUsers);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(15, 20);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(548, 355);
			this.flowLayoutPanel1.TabIndex = 7;
			// 
			// btDevelopmentWizard
			// 
			this.btDevelopmentWizard.ActiveControl = null;
			this.btDevelopmentWizard.FontAutoSize = true;
			this.btDevelopmentWizard.Location = new System.Drawing.Point(3, 3);
			this.btDevelopmentWizard.Name = "btDevelopmentWizard";
			this.btDevelopmentWizard.Size = new System.Drawing.Size(268, 82);
			this.btDevelopmentWizard.TabIndex = 6;
			this.btDevelopmentWizard.Text = "Development - Wizard";
			this.btDevelopmentWizard.TileImage = ((System.Drawing.Image)(resources.GetObject("btDevelopmentWizard.TileImage")));
			this.btDevelopmentWizard.TileImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btDevelopmentWizard.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.btDevelopmentWizard.UseSelectable = true;
			this.btDevelopmentWizard.UseTileImage = true;
			this.btDevelopmentWizard.Click += new System.EventHandler(this.btDevelopmentWizard_Click);
			// 
			// btDevelopmentAdvanced
			// 
			this.btDevelopmentAdvanced.ActiveControl = null;
			this.btDevelopmentAdvanced.FontAutoSize = true;
			this.btDevelopmentAdvanced.Location = new System.Drawing.Point(277, 3);
			this.btDevelopmentAdvanced.Name = "btDevelopmentAdvanced";
			this.btDevelopmentAdvanced.Size = new System.Drawing.Size(268, 82);
			this.btDevelopmentAdvanced.TabIndex = 6;
			this.btDevelopmentAdvanced.Text = "Development - Advanced";
			this.btDevelopmentAdvanced.TileImage = ((System.Drawing.Image)(resources.GetObject("btDevelopmentAdvanced.TileImage")));
			this.btDevelopmentAdvanced.TileImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btDevelopmentAdvanced.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.btDevelopmentAdvanced.UseSelectable = true;
			this.btDevelopmentAdvanced.UseTileImage = true;
			this.btDevelopmentAdvanced.Click += new System.EventHandler(this.btDevelopmentAdvanced_Click);
			// 
			// btDevelopmentUserInterfaceWeb
			// 
			this.btDevelopmentUserInterfaceWeb.ActiveControl = null;
			this.btDevelopmentUserInterfaceWeb.FontAutoSize = true;
			this.btDevelopmentUserInterfaceWeb.Location = new System.Drawing.Point(3, 91);
			this.btDevelopmentUserInterfaceWeb.Name = "btDevelopmentUserInterfaceWeb";
			this.btDevelopmentUserInterfaceWeb.Size = new System.Drawing.Size(268, 82);
			this.btDevelopmentUserInterfaceWeb.TabIndex = 6;
			this.btDevelopmentUserInterfaceWeb.Text = "User Interface Web";
			this.btDevelopmentUserInterfaceWeb.TileImage = global::EvvaRio.Properties.Resources._3D_Printer_75;
			this.btDevelopmentUserInterfaceWeb.TileImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btDevelopmentUserInterfaceWeb.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.btDevelopmentUserInterfaceWeb.UseSelectable = true;
			this.btDevelopmentUserInterfaceWeb.UseTileImage = true;
			this.btDevelopmentUserInterfaceWeb.Click += new System.EventHandler(this.btDevelopmentUserInterfaceWeb_Click);
			// 
			// btLoadProject
			// 
			this.btLoadProject.ActiveControl = null;
			this.btLoadProject.FontAutoSize = true;
			this.btLoadProject.Location = new System.Drawing.Point(277, 91);
			this.btLoadProject.Name = "btLoadProject";
			this.btLoadProject.Size = new System.Drawing.Size(268, 82);
			this.btLoadProject.TabIndex = 6;
			this.btLoadProject.Text = "Load Project";
			this.btLoadProject.TileImage = global::EvvaRio.Properties.Resources.Open_Folder_50;
			this.btLoadProject.TileImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btLoadProject.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.btLoadProject.UseSelectable = true;
			this.btLoadProject.UseTileImage = true;
			this.btLoadProject.Click += new System.EventHandler(this.btLoadProject_Click);
			// 
			// btMonitoring
			// 
			this.btMonitoring.ActiveControl = null;
			this.btMonitoring.FontAutoSize = true;
			this.btMonitoring.Location = new System.Drawing.Point(3, 179);
			this.btMonitoring.Name = "btMonitoring";
			this.btMonitoring.Size = new System.Drawing.Size(268, 82);
			this.btMonitoring.TabIndex = 6;
			this.btMonitoring.Text = "Monitoring";
			this.btMonitoring.TileImage = ((System.Drawing.Image)(resources.GetObject("btMonitoring.TileImage")));
			this.btMonitoring.TileImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btMonitoring.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.btMonitoring.UseSelectable = true;
			this.btMonitoring.UseTileImage = true;
			this.btMonitoring.Click += new System.EventHandler(this.btMonitoring_Click);
			// 
			// btDownloadSetting
			// 
			this.btDownloadSetting.ActiveControl = null;
			this.btDownloadSetting.FontAutoSize = true;
			this.btDownloadSetting.Location = new System.Drawing.Point(277, 179);
			this.btDownloadSetting.Name = "btDownloadSetting";
			this.btDownloadSetting.Size = new System.Drawing.Size(268, 82);
			this.btDownloadSetting.TabIndex = 6;
			this.btDownloadSetting.Text = "Download Settings";
			this.btDownloadSetting.TileImage = ((System.Drawing.Image)(resources.GetObject("btDownloadSetting.TileImage")));
			this.btDownloadSetting.TileImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btDownloadSetting.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.btDownloadSetting.UseSelectable = true;
			this.btDownloadSetting.UseTileImage = true;
			this.btDownloadSetting.Click += new System.EventHandler(this.btDownloadSetting_Click);
			// 
			// btGatewayConfig
			// 
			this.btGatewayConfig.ActiveControl = null;
			this.btGatewayConfig.Enabled = false;
			this.btGatewayConfig.FontAutoSize = true;
			this.btGatewayConfig.Location = new System.Drawing.Point(3, 267);
			this.btGatewayConfig.Name = "btGatewayConfig";
			this.btGatewayConfig.Size = new System.Drawing.Size(268, 82);
			this.btGatewayConfig.TabIndex = 6;
			this.btGatewayConfig.Text = "Gateway configuration";
			this.btGatewayConfig.TileImage = global::EvvaRio.Properties.Resources.Gateway_75;
			this.btGatewayConfig.TileImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btGatewayConfig.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.btGatewayConfig.UseSelectable = true;
			this.btGatewayConfig.UseTileImage = true;
			this.btGatewayConfig.Click += new System.EventHandler(this.btGatewayConfig_Click);
			// 
			// btUsers
			// 
			this.btUsers.ActiveControl = null;
			this.btUsers.FontAutoSize = true;
			this.btUsers.Location = new System.Drawing.Point(277, 267);
			this.btUsers.Name = "btUsers";
			this.btUsers.Size = new System.Drawing.Size(268, 82);
			this.btUsers.TabIndex = 6;
			this.btUsers.Text = "Users";
			this.btUsers.TileImage = global::EvvaRio.Properties.Resources.User_Group_Man_Woman_75;
			this.btUsers.TileImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.btUsers.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.btUsers.UseSelectable = true;
			this.btUsers.UseTileImage = true;
			this.btUsers.Click += new System.EventHandler(this.btUsers_Click);
			// 
			// tpOption
			// 
			this.tpOption.AutoScroll = true;
			this.tpOption.Controls.Add(this.settingsCommControl1);
			this.tpOption.Controls.Add(this.styleControl);
			this.tpOption.HorizontalScrollbar = true;
			this.tpOption.HorizontalScrollbarBarColor = true;
			this.tpOption.HorizontalScrollbarHighlightOnWheel = false;
			this.tpOption.HorizontalScrollbarSize = 10;
			this.tpOption.Location = new System.Drawing.Point(4, 38);
			this.tpOption.Name = "tpOption";
			this.tpOption.Size = new System.Drawing.Size(582, 392);
			this.tpOption.TabIndex = 1;
			this.tpOption.Text = "Options";
			this.tpOption.VerticalScrollbar = true;
			this.tpOption.VerticalScrollbarBarColor = true;
			this.tpOption.VerticalScrollbarHighlightOnWheel = false;
			this.tpOption.VerticalScrollbarSize = 10;
			this.tpOption.Visible = false;
			// 
			// settingsCommControl1
			// 
			this.settingsCommControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.settingsCommControl1.BackColor = System.Drawing.Color.Transparent;
			this.settingsCommControl1.Location = new System.Drawing.Point(319, 3);
			this.settingsCommControl1.LockExternalEvent = false;
			this.settingsCommControl1.MinimumSize = new System.Drawing.Size(250, 305);
			this.settingsCommControl1.Name = "settingsCommControl1";
			this.settingsCommControl1.Size = new System.Drawing.Size(250, 305);
			this.settingsCommControl1.TabIndex = 15;
			this.settingsCommControl1.UseSelectable = true;
			// 
			// styleControl
			// 
			this.styleControl.AutoSize = true;
			this.styleControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.styleControl.Location = new System.Drawing.Point(13, 3);
			this.styleControl.LockExternalEvent = false;
			this.styleControl.MinimumSize = new System.Drawing.Size(250, 180);
			this.styleControl.Name = "styleControl";
			this.styleControl.Size = new System.Drawing.Size(250, 180);
			this.styleControl.TabIndex = 14;
			this.styleControl.UseSelectable = true;
			// 
			// tpDebug
			// 
			this.tpDebug.Controls.Add(this.DEBUG_btUploadFTP);
			this.tpDebug.Controls.Add(this.DEBUG_btDownloadFTP);
			this.tpDebug.Controls.Add(this.DEBUG_btWaitingWindows);
			this.tpDebug.Controls.Add(this.DEBUG_btManagerItemsEditor);
			this.tpDebug.Controls.Add(this.DEBUG_btModuleVariablesEditor);
			this.tpDebug.Controls.Add(this.DEBUG_btModuleEditor);
			this.tpDebug.Controls.Add(this.DEBUG_btCheckVersion);
			this.tpDebug.Controls.Add(this.DEBUG_btWizardLibraryEditor);
			this.tpDebug.HorizontalScrollbarBarColor = true;
			this.tpDebug.HorizontalScrollbarHighlightOnWheel = false;
			this.tpDebug.HorizontalScrollbarSize = 10;
			this.tpDebug.Location = new System.Drawing.Point(4, 38);
			this.tpDebug.Name = "tpDebug";
			this.tpDebug.Size = new System.Drawing.Size(582, 392);
			this.tpDebug.TabIndex = 2;
			this.tpDebug.Text = "Debug";
			this.tpDebug.VerticalScrollbarBarColor = true;
			this.tpDebug.VerticalScrollbarHighlightOnWheel = false;
			this.tpDebug.VerticalScrollbarSize = 10;
			this.tpDebug.Visible = false;
			// 
			// DEBUG_btUploadFTP
			// 
			this.DEBUG_btUploadFTP.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.DEBUG_btUploadFTP.BackgroundImageInverted = false;
			this.DEBUG_btUploadFTP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.DEBUG_btUploadFTP.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.DEBUG_btUploadFTP.BackgroundImageZoom = 100;
			this.DEBUG_btUploadFTP.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.DEBUG_btUploadFTP.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.DEBUG_btUploadFTP.Location = new System.Drawing.Point(3, 198);
			this.DEBUG_btUploadFTP.Name = "DEBUG_btUploadFTP";
			this.DEBUG_btUploadFTP.Size = new System.Drawing.Size(188, 59);
			this.DEBUG_btUploadFTP.TabIndex = 4;
			this.DEBUG_btUploadFTP.Text = "Upload FTP";
			this.DEBUG_btUploadFTP.UseSelectable = true;
			this.DEBUG_btUploadFTP.Click += new System.EventHandler(this.DEBUG_btFTPUpload_Click);
			// 
			// DEBUG_btDownloadFTP
			// 
			this.DEBUG_btDownloadFTP.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.DEBUG_btDownloadFTP.BackgroundImageInverted = false;
			this.DEBUG_btDownloadFTP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.DEBUG_btDownloadFTP.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.DEBUG_btDownloadFTP.BackgroundImageZoom = 100;
			this.DEBUG_btDownloadFTP.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.DEBUG_btDownloadFTP.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.DEBUG_btDownloadFTP.Location = new System.Drawing.Point(3, 133);
			this.DEBUG_btDownloadFTP.Name = "DEBUG_btDownloadFTP";
			this.DEBUG_btDownloadFTP.Size = new System.Drawing.Size(188, 59);
			this.DEBUG_btDownloadFTP.TabIndex = 4;
			this.DEBUG_btDownloadFTP.Text = "Download FTP";
			this.DEBUG_btDownloadFTP.UseSelectable = true;
			this.DEBUG_btDownloadFTP.Click += new System.EventHandler(this.DEBUG_btFTPDownload_Click);
			// 
			// DEBUG_btWaitingWindows
			// 
			this.DEBUG_btWaitingWindows.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.DEBUG_btWaitingWindows.BackgroundImageInverted = false;
			this.DEBUG_btWaitingWindows.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.DEBUG_btWaitingWindows.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.DEBUG_btWaitingWindows.BackgroundImageZoom = 100;
			this.DEBUG_btWaitingWindows.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.DEBUG_btWaitingWindows.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.DEBUG_btWaitingWindows.Location = new System.Drawing.Point(197, 68);
			this.DEBUG_btWaitingWindows.Name = "DEBUG_btWaitingWindows";
			this.DEBUG_btWaitingWindows.Size = new System.Drawing.Size(188, 59);
			this.DEBUG_btWaitingWindows.TabIndex = 4;
			this.DEBUG_btWaitingWindows.Text = "WaitingWindows";
			this.DEBUG_btWaitingWindows.UseSelectable = true;
			this.DEBUG_btWaitingWindows.Click += new System.EventHandler(this.DEBUG_btWaitingWindows_Click);
			// 
			// DEBUG_btManagerItemsEditor
			// 
			this.DEBUG_btManagerItemsEditor.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.DEBUG_btManagerItemsEditor.BackgroundImageInverted = false;
			this.DEBUG_btManagerItemsEditor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.DEBUG_btManagerItemsEditor.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.DEBUG_btManagerItemsEditor.BackgroundImageZoom = 100;
			this.DEBUG_btManagerItemsEditor.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.DEBUG_btManagerItemsEditor.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.DEBUG_btManagerItemsEditor.Location = new System.Drawing.Point(3, 68);
			this.DEBUG_btManagerItemsEditor.Name = "DEBUG_btManagerItemsEditor";
			this.DEBUG_btManagerItemsEditor.Size = new System.Drawing.Size(188, 59);
			this.DEBUG_btManagerItemsEditor.TabIndex = 4;
			this.DEBUG_btManagerItemsEditor.Text = "Manager Items Editor";
			this.DEBUG_btManagerItemsEditor.UseSelectable = true;
			this.DEBUG_btManagerItemsEditor.Click += new System.EventHandler(this.DEBUG_btManagerItemsEditor_Click);
			// 
			// DEBUG_btModuleVariablesEditor
			// 
			this.DEBUG_btModuleVariablesEditor.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.DEBUG_btModuleVariablesEditor.BackgroundImageInverted = false;
			this.DEBUG_btModuleVariablesEditor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.DEBUG_btModuleVariablesEditor.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.DEBUG_btModuleVariablesEditor.BackgroundImageZoom = 100;
			this.DEBUG_btModuleVariablesEditor.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.DEBUG_btModuleVariablesEditor.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.DEBUG_btModuleVariablesEditor.Location = new System.Drawing.Point(391, 3);
			this.DEBUG_btModuleVariablesEditor.Name = "DEBUG_btModuleVariablesEditor";
			this.DEBUG_btModuleVariablesEditor.Size = new System.Drawing.Size(188, 59);
			this.DEBUG_btModuleVariablesEditor.TabIndex = 4;
			this.DEBUG_btModuleVariablesEditor.Text = "Module Variables Editor";
			this.DEBUG_btModuleVariablesEditor.UseSelectable = true;
			this.DEBUG_btModuleVariablesEditor.Click += new System.EventHandler(this.DEBUG_btModuleVariablesEditor_Click);
			// 
			// DEBUG_btModuleEditor
			// 
			this.DEBUG_btModuleEditor.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.DEBUG_btModuleEditor.BackgroundImageInverted = false;
			this.DEBUG_btModuleEditor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.DEBUG_btModuleEditor.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.DEBUG_btModuleEditor.BackgroundImageZoom = 100;
			this.DEBUG_btModuleEditor.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.DEBUG_btModuleEditor.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.DEBUG_btModuleEditor.Location = new System.Drawing.Point(197, 3);
			this.DEBUG_btModuleEditor.Name = "DEBUG_btModuleEditor";
			this.DEBUG_btModuleEditor.Size = new System.Drawing.Size(188, 59);
			this.DEBUG_btModuleEditor.TabIndex = 4;
			this.DEBUG_btModuleEditor.Text = "Module Editor";
			this.DEBUG_btModuleEditor.UseSelectable = true;
			this.DEBUG_btModuleEditor.Click += new System.EventHandler(this.DEBUG_btModuleEditor_Click);
			// 
			// DEBUG_btCheckVersion
			// 
			this.DEBUG_btCheckVersion.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.DEBUG_btCheckVersion.BackgroundImageInverted = false;
			this.DEBUG_btCheckVersion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.DEBUG_btCheckVersion.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.DEBUG_btCheckVersion.BackgroundImageZoom = 100;
			this.DEBUG_btCheckVersion.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.DEBUG_btCheckVersion.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.DEBUG_btCheckVersion.Location = new System.Drawing.Point(3, 329);
			this.DEBUG_btCheckVersion.Name = "DEBUG_btCheckVersion";
			this.DEBUG_btCheckVersion.Size = new System.Drawing.Size(188, 59);
			this.DEBUG_btCheckVersion.TabIndex = 4;
			this.DEBUG_btCheckVersion.Text = "Check Version";
			this.DEBUG_btCheckVersion.UseSelectable = true;
			this.DEBUG_btCheckVersion.Click += new System.EventHandler(this.DEBUG_btCheckVersion_Click);
			// 
			// DEBUG_btWizardLibraryEditor
			// 
			this.DEBUG_btWizardLibraryEditor.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.DEBUG_btWizardLibraryEditor.BackgroundImageInverted = false;
			this.DEBUG_btWizardLibraryEditor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.DEBUG_btWizardLibraryEditor.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.DEBUG_btWizardLibraryEditor.BackgroundImageZoom = 100;
			this.DEBUG_btWizardLibraryEditor.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.DEBUG_btWizardLibraryEditor.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.DEBUG_btWizardLibraryEditor.Location = new System.Drawing.Point(3, 3);
			this.DEBUG_btWizardLibraryEditor.Name = "DEBUG_btWizardLibraryEditor";
			this.DEBUG_btWizardLibraryEditor.Size = new System.Drawing.Size(188, 59);
			this.DEBUG_btWizardLibraryEditor.TabIndex = 4;
			this.DEBUG_btWizardLibraryEditor.Text = "Wizard Library Editor";
			this.DEBUG_btWizardLibraryEditor.UseSelectable = true;
			this.DEBUG_btWizardLibraryEditor.Click += new System.EventHandler(this.DEBUG_btWizardLibraryEditor_Click);
			// 
			// metroPanel
			// 
			this.metroPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.metroPanel.Controls.Add(this.userControlManager);
			this.metroPanel.Controls.Add(this.version1);
			this.metroPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.metroPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.metroPanel.HideScrollBar = false;
			this.metroPanel.Location = new System.Drawing.Point(5, 504);
			this.metroPanel.Name = "metroPanel";
			this.metroPanel.Size = new System.Drawing.Size(590, 26);
			this.metroPanel.TabIndex = 7;
			// 
			// userControlManager
			// 
			this.userControlManager.AutoSize = true;
			this.userControlManager.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.userControlManager.CanChange = true;
			this.userControlManager.CanEditCredential = true;
			this.userControlManager.Dock = System.Windows.Forms.DockStyle.Left;
			this.userControlManager.Location = new System.Drawing.Point(0, 0);
			this.userControlManager.LockExternalEvent = false;
			this.userControlManager.Name = "userControlManager";
			this.userControlManager.Size = new System.Drawing.Size(116, 26);
			this.userControlManager.TabIndex = 10;
			this.userControlManager.UseSelectable = true;
			// 
			// version1
			// 
			this.version1.AutoSize = true;
			this.version1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.version1.BackColor = System.Drawing.Color.Transparent;
			this.version1.CheckNewVersion = true;
			this.version1.Dock = System.Windows.Forms.DockStyle.Right;
			this.version1.Location = new System.Drawing.Point(542, 0);
			this.version1.LockExternalEvent = false;
			this.version1.Margin = new System.Windows.Forms.Padding(0);
			this.version1.Name = "version1";
			this.version1.Size = new System.Drawing.Size(48, 26);
			this.version1.TabIndex = 9;
			this.version1.UseSelectable = true;
			// 
			// FormLaunch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackImage = global::EvvaRio.Properties.Resources.priletix_nuovo;
			this.BackImagePadding = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.BackMaxSize = 80;
			this.ClientSize = new System.Drawing.Size(600, 535);
			this.Controls.Add(this.metroTabControl);
			this.Controls.Add(this.metroPanel);
			this.FontSize = MetroFramework.MetroFormSize.Medium;
			this.FontSizeCustom = 40F;
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 140);
			this.Name = "FormLaunch";
			this.Padding = new System.Windows.Forms.Padding(5, 70, 5, 5);
			this.Resizable = false;
			this.Text = "FormLaunch";
			this.TextShitfRight = 100;
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
			this.metroTabControl.ResumeLayout(false);
			this.tpLaunch.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.tpOption.ResumeLayout(false);
			this.tpOption.PerformLayout();
			this.tpDebug.ResumeLayout(false);
			this.metroPanel.ResumeLayout(false);
			this.metroPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private MetroFramework.Controls.MetroTile btMonitoring;
		private MetroFramework.Controls.MetroTile btDevelopmentAdvanced;
		private MetroFramework.Controls.MetroTabControl metroTabControl;
		private MetroFramework.Controls.MetroTabPage tpOption;
		private MetroFramework.Controls.MetroTabPage tpLaunch;
		private MetroFramework.Controls.MetroPanel metroPanel;
		private MetroFramework.Controls.MetroTile btDownloadSetting;
		private MetroFramework.Controls.MetroTile btGatewayConfig;
		private MetroFramework.Controls.MetroTile btLoadProject;
		private MetroFramework.Controls.MetroTile btDevelopmentWizard;
		private MetroFramework.Controls.MetroTile btDevelopmentUserInterfaceWeb;
		private MetroFramework.Controls.MetroTile btUsers;
		private MetroFramework.Controls.MetroTabPage tpDebug;
		private MetroFramework.Controls.MetroButton DEBUG_btWizardLibraryEditor;
		private MetroFramework.Controls.MetroButton DEBUG_btManagerItemsEditor;
		private MetroFramework.Controls.MetroButton DEBUG_btModuleVariablesEditor;
		private MetroFramework.Controls.MetroButton DEBUG_btModuleEditor;
		private EvvaRio.CustomControls.SettingsSoftwareControl styleControl;
		private MetroFramework.Controls.MetroButton DEBUG_btCheckVersion;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private EvvaRio.Controls.VersionControlManager version1;
		private MetroFramework.Controls.MetroButton DEBUG_btUploadFTP;
		private MetroFramework.Controls.MetroButton DEBUG_btDownloadFTP;
		private EvvaRio.CustomControls.UserControlManager userControlManager;
		private EvvaRio.CustomControls.SettingsCommControl settingsCommControl1;
		private MetroFramework.Controls.MetroButton DEBUG_btWaitingWindows;
	}
}
