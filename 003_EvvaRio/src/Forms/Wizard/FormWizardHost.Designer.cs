namespace EvvaRio.Forms.Wizard {
	partial class FormWizardHost {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWizardHost));
			this.tlpMain = new System.Windows.Forms.DBLayoutPanel(this.components);
			this.btNext = new MetroFramework.Controls.MetroButton();
			this.btPrevious = new MetroFramework.Controls.MetroButton();
			this.contentPanel = new MetroFramework.Controls.MetroGroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.metroButton1 = new MetroFramework.Controls.MetroButton();
			this.metroButton2 = new MetroFramework.Controls.MetroButton();
			this.metroButton3 = new MetroFramework.Controls.MetroButton();
			this.metroButton4 = new MetroFramework.Controls.MetroButton();
			this.metroButton5 = new MetroFramework.Controls.MetroButton();
			this.metroButton6 = new MetroFramework.Controls.MetroButton();
			this.gbPrj = new System.Windows.Forms.ToolStripMenuItem();
			this.btSave = new System.Windows.Forms.ToolStripMenuItem();
			this.btSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.cmMain = new MetroFramework.Controls.MetroContextMenu(this.components);
			this.btNew = new System.Windows.Forms.ToolStripMenuItem();
			this.btLoad = new System.Windows.Forms.ToolStripMenuItem();
			this.btFTP = new System.Windows.Forms.ToolStripMenuItem();
			this.btFTPDownload = new System.Windows.Forms.ToolStripMenuItem();
			this.btFTPUpload = new System.Windows.Forms.ToolStripMenuItem();
			this.gbTools = new System.Windows.Forms.ToolStripMenuItem();
			this.btOpenUI = new System.Windows.Forms.ToolStripMenuItem();
			this.bottomBar1 = new EvvaRio.CustomControls.ToolBar.BottomBar();
			this.metroToolTip1 = new MetroFramework.Components.MetroToolTip();
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
			this.tlpMain.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.cmMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// dockPanel
			// 
			this.dockPanel.Location = new System.Drawing.Point(5, 45);
			this.dockPanel.Size = new System.Drawing.Size(930, 548);
			// 
			// tlpMain
			// 
			this.tlpMain.ColumnCount = 4;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpMain.Controls.Add(this.btNext, 2, 2);
			this.tlpMain.Controls.Add(this.btPrevious, 0, 2);
			this.tlpMain.Controls.Add(this.contentPanel, 0, 1);
			this.tlpMain.Controls.Add(this.tableLayoutPanel1, 0, 0);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(5, 45);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 5;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.Size = new System.Drawing.Size(930, 548);
			this.tlpMain.TabIndex = 11;
			// 
			// btNext
			// 
			this.btNext.BackgroundImage = global::EvvaRio.Properties.Resources.Next_48;
			this.btNext.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btNext.BackgroundImageInverted = false;
			this.btNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btNext.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.btNext.BackgroundImageZoom = 100;
			this.tlpMain.SetColumnSpan(this.btNext, 2);
			this.btNext.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btNext.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.btNext.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.btNext.Location = new System.Drawing.Point(467, 505);
			this.btNext.Name = "btNext";
			this.btNext.Size = new System.Drawing.Size(460, 40);
			this.btNext.TabIndex = 0;
			this.btNext.Text = "Next";
			this.btNext.UseSelectable = true;
			this.btNext.Click += new System.EventHandler(this.btNext_Click);
			// 
			// btPrevious
			// 
			this.btPrevious.BackgroundImage = global::EvvaRio.Properties.Resources.Back_48;
			this.btPrevious.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btPrevious.BackgroundImageInverted = false;
			this.btPrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btPrevious.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.btPrevious.BackgroundImageZoom = 100;
			this.tlpMain.SetColumnSpan(this.btPrevious, 2);
			this.btPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btPrevious.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.btPrevious.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.btPrevious.Location = new System.Drawing.Point(3, 505);
			this.btPrevious.Name = "btPrevious";
			this.btPrevious.Size = new System.Drawing.Size(458, 40);
			this.btPrevious.TabIndex = 0;
			this.btPrevious.Text = "Previous";
			this.btPrevious.UseSelectable = true;
			this.btPrevious.Click += new System.EventHandler(this.btPrevious_Click);
			// 
			// contentPanel
			// 
			this.tlpMain.SetColumnSpan(this.contentPanel, 4);
			this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentPanel.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.contentPanel.Location = new System.Drawing.Point(3, 43);
			this.contentPanel.Name = "contentPanel";
			this.contentPanel.Padding = new System.Windows.Forms.Padding(3, 13, 3, 3);
			this.contentPanel.Size = new System.Drawing.Size(924, 456);
			this.contentPanel.TabIndex = 0;
			this.contentPanel.TabStop = false;
			this.contentPanel.Text = "Step";
			this.contentPanel.UseStyleColors = true;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tlpMain.SetColumnSpan(this.tableLayoutPanel1, 4);
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutPanel1.Controls.Add(this.metroButton1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.metroButton2, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.metroButton3, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.metroButton4, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.metroButton5, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.metroButton6, 5, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(930, 40);
			this.tableLayoutPanel1.TabIndex = 4;
			// 
			// metroButton1
			// 
			this.metroButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton1.BackgroundImage")));
			this.metroButton1.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.metroButton1.BackgroundImageInverted = false;
			this.metroButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.metroButton1.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.metroButton1.BackgroundImageZoom = 100;
			this.metroButton1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroButton1.Location = new System.Drawing.Point(3, 3);
			this.metroButton1.Name = "metroButton1";
			this.metroButton1.Size = new System.Drawing.Size(148, 34);
			this.metroButton1.TabIndex = 0;
			this.metroButton1.UseSelectable = true;
			this.metroButton1.Click += new System.EventHandler(this.btShortcuts_Click);
			// 
			// metroButton2
			// 
			this.metroButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton2.BackgroundImage")));
			this.metroButton2.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.metroButton2.BackgroundImageInverted = false;
			this.metroButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.metroButton2.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.metroButton2.BackgroundImageZoom = 100;
			this.metroButton2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroButton2.Location = new System.Drawing.Point(157, 3);
			this.metroButton2.Name = "metroButton2";
			this.metroButton2.Size = new System.Drawing.Size(148, 34);
			this.metroButton2.TabIndex = 0;
			this.metroButton2.UseSelectable = true;
			this.metroButton2.Click += new System.EventHandler(this.btShortcuts_Click);
			// 
			// metroButton3
			// 
			this.metroButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton3.BackgroundImage")));
			this.metroButton3.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.metroButton3.BackgroundImageInverted = false;
			this.metroButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.metroButton3.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.metroButton3.BackgroundImageZoom = 100;
			this.metroButton3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroButton3.Location = new System.Drawing.Point(311, 3);
			this.metroButton3.Name = "metroButton3";
			this.metroButton3.Size = new System.Drawing.Size(148, 34);
			this.metroButton3.TabIndex = 0;
			this.metroButton3.UseSelectable = true;
			this.metroButton3.Click += new System.EventHandler(this.btShortcuts_Click);
			// 
			// metroButton4
			// 
			this.metroButton4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton4.BackgroundImage")));
			this.metroButton4.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.metroButton4.BackgroundImageInverted = false;
			this.metroButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.metroButton4.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.metroButton4.BackgroundImageZoom = 100;
			this.metroButton4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroButton4.Location = new System.Drawing.Point(465, 3);
			this.metroButton4.Name = "metroButton4";
			this.metroButton4.Size = new System.Drawing.Size(148, 34);
			this.metroButton4.TabIndex = 0;
			this.metroButton4.UseSelectable = true;
			this.metroButton4.Click += new System.EventHandler(this.btShortcuts_Click);
			// 
			// metroButton5
			// 
			this.metroButton5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton5.BackgroundImage")));
			this.metroButton5.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.metroButton5.BackgroundImageInverted = false;
			this.metroButton5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.metroButton5.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.metroButton5.BackgroundImageZoom = 100;
			this.metroButton5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroButton5.Location = new System.Drawing.Point(619, 3);
			this.metroButton5.Name = "metroButton5";
			this.metroButton5.Size = new System.Drawing.Size(148, 34);
			this.metroButton5.TabIndex = 0;
			this.metroButton5.UseSelectable = true;
			this.metroButton5.Click += new System.EventHandler(this.btShortcuts_Click);
			// 
			// metroButton6
			// 
			this.metroButton6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton6.BackgroundImage")));
			this.metroButton6.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.metroButton6.BackgroundImageInverted = false;
			this.metroButton6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.metroButton6.BackgroundImageShift = new System.Drawing.Point(0, 0);
			this.metroButton6.BackgroundImageZoom = 100;
			this.metroButton6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroButton6.Location = new System.Drawing.Point(773, 3);
			this.metroButton6.Name = "metroButton6";
			this.metroButton6.Size = new System.Drawing.Size(154, 34);
			this.metroButton6.TabIndex = 0;
			this.metroButton6.UseSelectable = true;
			this.metroButton6.Click += new System.EventHandler(this.btShortcuts_Click);
			// 
			// gbPrj
			// 
			this.gbPrj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.gbPrj.Name = "gbPrj";
			this.gbPrj.Size = new System.Drawing.Size(174, 22);
			this.gbPrj.Tag = "";
			this.gbPrj.Text = "Project";
			// 
			// btSave
			// 
			this.btSave.Image = global::EvvaRio.Properties.Resources.Save_50;
			this.btSave.Name = "btSave";
			this.btSave.Size = new System.Drawing.Size(174, 22);
			this.btSave.Text = "Save";
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			// 
			// btSaveAs
			// 
			this.btSaveAs.Image = global::EvvaRio.Properties.Resources.Save_as_50;
			this.btSaveAs.Name = "btSaveAs";
			this.btSaveAs.Size = new System.Drawing.Size(174, 22);
			this.btSaveAs.Text = "Save as";
			this.btSaveAs.Click += new System.EventHandler(this.btSaveAs_Click);
			// 
			// cmMain
			// 
			this.cmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.gbPrj,
			this.btNew,
			this.btLoad,
			this.btSave,
			this.btSaveAs,
			this.btFTP,
			this.gbTools,
			this.btOpenUI});
			this.cmMain.Name = "cmMain";
			this.cmMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.cmMain.Size = new System.Drawing.Size(175, 202);
			this.cmMain.Opening += new System.ComponentModel.CancelEventHandler(this.cmMain_Opening);
			// 
			// btNew
			// 
			this.btNew.Image = global::EvvaRio.Properties.Resources.Add_File_48;
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(174, 22);
			this.btNew.Text = "New";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// btLoad
			// 
			this.btLoad.Image = global::EvvaRio.Properties.Resources.Open_Folder_50;
			this.btLoad.Name = "btLoad";
			this.btLoad.Size = new System.Drawing.Size(174, 22);
			this.btLoad.Text = "Load";
			this.btLoad.Click += new System.EventHandler(this.btLoad_Click);
			// 
			// btFTP
			// 
			this.btFTP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btFTPDownload,
			this.btFTPUpload});
			this.btFTP.Image = global::EvvaRio.Properties.Resources.FTP_48;
			this.btFTP.Name = "btFTP";
			this.btFTP.Size = new System.Drawing.Size(174, 22);
			this.btFTP.Text = "FTP";
			// 
			// btFTPDownload
			// 
			this.btFTPDownload.Image = global::EvvaRio.Properties.Resources.Download_From_FTP_48;
			this.btFTPDownload.Name = "btFTPDownload";
			this.btFTPDownload.Size = new System.Drawing.Size(152, 22);
			this.btFTPDownload.Text = "Download";
			this.btFTPDownload.Click += new System.EventHandler(this.btFTPDownload_Click);
			// 
			// btFTPUpload
			// 
			this.btFTPUpload.Image = global::EvvaRio.Properties.Resources.Upload_To_FTP_48;
			this.btFTPUpload.Name = "btFTPUpload";
			this.btFTPUpload.Size = new System.Drawing.Size(152, 22);
			this.btFTPUpload.Text = "Upload";
			this.btFTPUpload.Click += new System.EventHandler(this.btFTPUpload_Click);
			// 
			// gbTools
			// 
			this.gbTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.gbTools.Name = "gbTools";
			this.gbTools.Size = new System.Drawing.Size(174, 22);
			this.gbTools.Tag = "";
			this.gbTools.Text = "Tools";
			// 
			// btOpenUI
			// 
			this.btOpenUI.Image = global::EvvaRio.Properties.Resources._3D_Printer_75;
			this.btOpenUI.Name = "btOpenUI";
			this.btOpenUI.Size = new System.Drawing.Size(174, 22);
			this.btOpenUI.Text = "Open User Inteface";
			this.btOpenUI.Click += new System.EventHandler(this.btOpenUI_Click);
			// 
			// bottomBar1
			// 
			this.bottomBar1.AutoSize = true;
			this.bottomBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bottomBar1.BackColor = System.Drawing.Color.Transparent;
			this.bottomBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomBar1.Location = new System.Drawing.Point(5, 593);
			this.bottomBar1.MinimumSize = new System.Drawing.Size(500, 32);
			this.bottomBar1.Name = "bottomBar1";
			this.bottomBar1.ShowCommunication = true;
			this.bottomBar1.ShowUser = true;
			this.bottomBar1.ShowVersion = true;
			this.bottomBar1.Size = new System.Drawing.Size(930, 32);
			this.bottomBar1.TabIndex = 12;
			// 
			// metroToolTip1
			// 
			this.metroToolTip1.Controls = ((System.Collections.ArrayList)(resources.GetObject("metroToolTip1.Controls")));
			this.metroToolTip1.Name = "toolTip";
			this.metroToolTip1.Style = MetroFramework.MetroColorStyle.Blue;
			this.metroToolTip1.StyleManager = null;
			this.metroToolTip1.Theme = MetroFramework.MetroThemeStyle.Light;
			// 
			// FormWizardHost
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(940, 640);
			this.ContextMenuStrip = this.cmMain;
			this.Controls.Add(this.tlpMain);
			this.Controls.Add(this.bottomBar1);
			this.MenuItemWidth = 200;
			this.MenuStyle = true;
			this.MinimumSize = new System.Drawing.Size(940, 640);
			this.Name = "FormWizardHost";
			this.Padding = new System.Windows.Forms.Padding(5, 45, 5, 15);
			this.Tag = "Development - Wizard";
			this.Text = "Development - Wizard";
			this.Controls.SetChildIndex(this.bottomBar1, 0);
			this.Controls.SetChildIndex(this.dockPanel, 0);
			this.Controls.SetChildIndex(this.tlpMain, 0);
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
			this.tlpMain.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.cmMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.DBLayoutPanel tlpMain;
		private MetroFramework.Controls.MetroButton btNext;
		private MetroFramework.Controls.MetroButton btPrevious;
		private MetroFramework.Controls.MetroGroupBox contentPanel;
		private System.Windows.Forms.ToolStripMenuItem gbPrj;
		private System.Windows.Forms.ToolStripMenuItem btSave;
		private System.Windows.Forms.ToolStripMenuItem btSaveAs;
		private MetroFramework.Controls.MetroContextMenu cmMain;
		private System.Windows.Forms.ToolStripMenuItem btOpenUI;
		private System.Windows.Forms.ToolStripMenuItem btNew;
		private System.Windows.Forms.ToolStripMenuItem btLoad;
		private System.Windows.Forms.ToolStripMenuItem gbTools;
		private EvvaRio.CustomControls.ToolBar.BottomBar bottomBar1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private MetroFramework.Controls.MetroButton metroButton1;
		private MetroFramework.Controls.MetroButton metroButton2;
		private MetroFramework.Controls.MetroButton metroButton3;
		private MetroFramework.Controls.MetroButton metroButton4;
		private MetroFramework.Controls.MetroButton metroButton5;
		private MetroFramework.Controls.MetroButton metroButton6;
		private MetroFramework.Components.MetroToolTip metroToolTip1;
		private System.Windows.Forms.ToolStripMenuItem btFTP;
		private System.Windows.Forms.ToolStripMenuItem btFTPDownload;
		private System.Windows.Forms.ToolStripMenuItem btFTPUpload;
		private System.Windows.Forms.Label btLast;
	}
}
