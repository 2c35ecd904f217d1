/*
 * Lets the user pick a .bin file, review its details, choose a target module and download the file
 * while watching progress and a time-stamped log. btBrowser_Click loads the file into
 * m_fileSettings and passes its board compatibility to busManagerCtrl. Picking a module stores its
 * code in m_fileSettings and re-checks whether the Download button may be enabled.
 * btDownload_Click hands the raw file and the board codes to m_downloadManager and queues its
 * Start method on DataSourceManager.BackgroundWorker. Status reports come back through
 * OnRefreshElementStatus for the two contexts registered in the constructor; they drive the
 * progress bar, the log and which controls are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvvaRio.CustomControls;
using EvvaRio.FormBase;
using EvvaRio.Panels;
using EvvaRio.Tools;
using RendaLia;
using RendaLia.Data;
using RendaLia.Setting;
using Language.Data;
using DataSourceChange;
using DataSourceChange.Data;
using ObvaRo.Settings;
using ObvaRo.Enum;
using MetroFramework;
using MetroFramework.Controls;

namespace EvvaRio.Forms.Download
{
    public class FormDownloadSettings : FormBaseMetro
    {
        #region Designer

        private IContainer components = null;
        private DBLayoutPanel tlpButton;
        private CommunicationControlManager commLibraryCtrl;
        private MetroGroupBox gbBrowserFile;
        private MetroButton btBrowser;
        private MetroTextBox txtFile;
        private MetroGroupBox gbFileInfo;
        private MetroGrid gridInfo;
        private MetroProgressBar pbDownload;
        private DataGridViewTextBoxColumn CH_Desc;
        private DataGridViewTextBoxColumn CH_Value;
        private MetroGroupBox gbLogs;
        private MetroGrid gridLog;
        private DataGridViewTextBoxColumn CH_Time;
        private DataGridViewTextBoxColumn CH_DescLog;
        private MetroGroupBox gbDownload;
        private MetroButton btDownload;
        private MetroGroupBox gbModules;
        private BusManagerCtrl busManagerCtrl;

        /// <summary>
        /// Only the components container is disposed here, and only on an explicit dispose; the
        /// base form then releases the rest.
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
        /// Besides layout, this wires the five event handlers used below. Each group box is moved
        /// to child index 0 in turn, so gbDownload ends up first in the Controls collection.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.tlpButton = new DBLayoutPanel();
            this.pbDownload = new MetroProgressBar();
            this.commLibraryCtrl = new CommunicationControlManager();
            this.gbBrowserFile = new MetroGroupBox();
            this.btBrowser = new MetroButton();
            this.txtFile = new MetroTextBox();
            this.gbFileInfo = new MetroGroupBox();
            this.gridInfo = new MetroGrid();
            this.CH_Desc = new DataGridViewTextBoxColumn();
            this.CH_Value = new DataGridViewTextBoxColumn();
            this.gbLogs = new MetroGroupBox();
            this.gridLog = new MetroGrid();
            this.CH_Time = new DataGridViewTextBoxColumn();
            this.CH_DescLog = new DataGridViewTextBoxColumn();
            this.gbDownload = new MetroGroupBox();
            this.btDownload = new MetroButton();
            this.gbModules = new MetroGroupBox();
            this.busManagerCtrl = new BusManagerCtrl();
            ((ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.tlpButton.SuspendLayout();
            this.gbBrowserFile.SuspendLayout();
            this.gbFileInfo.SuspendLayout();
            ((ISupportInitialize)(this.gridInfo)).BeginInit();
            this.gbLogs.SuspendLayout();
            ((ISupportInitialize)(this.gridLog)).BeginInit();
            this.gbDownload.SuspendLayout();
            this.gbModules.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpButton
            // 
            this.tlpButton.AutoSize = true;
            this.tlpButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpButton.ColumnCount = 2;
            this.tlpButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpButton.ColumnStyles.Add(new ColumnStyle());
            this.tlpButton.Controls.Add(this.pbDownload, 0, 0);
            this.tlpButton.Controls.Add(this.commLibraryCtrl, 1, 0);
            this.tlpButton.Dock = DockStyle.Bottom;
            this.tlpButton.Location = new Point(5, 372);
            this.tlpButton.Name = "tlpButton";
            this.tlpButton.RowCount = 1;
            this.tlpButton.RowStyles.Add(new RowStyle());
            this.tlpButton.Size = new Size(483, 32);
            this.tlpButton.TabIndex = 0;
            // 
            // pbDownload
            // 
            this.pbDownload.Dock = DockStyle.Fill;
            this.pbDownload.Location = new Point(3, 3);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new Size(362, 26);
            this.pbDownload.TabIndex = 8;
            // 
            // commLibraryCtrl
            // 
            this.commLibraryCtrl.AutoSize = true;
            this.commLibraryCtrl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.commLibraryCtrl.Dock = DockStyle.Right;
            this.commLibraryCtrl.Location = new Point(371, 3);
            this.commLibraryCtrl.Name = "commLibraryCtrl";
            this.commLibraryCtrl.Size = new Size(109, 26);
            this.commLibraryCtrl.TabIndex = 0;
            this.commLibraryCtrl.UseSelectable = true;
            // 
            // gbBrowserFile
            // 
            this.gbBrowserFile.Controls.Add(this.btBrowser);
            this.gbBrowserFile.Controls.Add(this.txtFile);
            this.gbBrowserFile.Location = new Point(5, 43);
            this.gbBrowserFile.Name = "gbBrowserFile";
            this.gbBrowserFile.Size = new Size(483, 52);
            this.gbBrowserFile.TabIndex = 1;
            this.gbBrowserFile.TabStop = false;
            this.gbBrowserFile.Text = "Select File";
            this.gbBrowserFile.UseStyleColors = true;
            // 
            // btBrowser
            // 
            this.btBrowser.BackgroundImageInverted = true;
            this.btBrowser.BackgroundImageLayout = ImageLayout.Zoom;
            this.btBrowser.BackgroundImageShift = new Point(0, 0);
            this.btBrowser.BackgroundImageZoom = 100;
            this.btBrowser.Location = new Point(436, 23);
            this.btBrowser.Name = "btBrowser";
            this.btBrowser.Size = new Size(41, 23);
            this.btBrowser.TabIndex = 1;
            this.btBrowser.Text = "...";
            this.btBrowser.UseSelectable = true;
            this.btBrowser.Click += new EventHandler(this.btBrowser_Click);
            // 
            // txtFile
            // 
            this.txtFile.Lines = new string[] { "\\" };
            this.txtFile.Location = new Point(6, 23);
            this.txtFile.MaxLength = 32767;
            this.txtFile.Name = "txtFile";
            this.txtFile.PasswordChar = '\0';
            this.txtFile.ReadOnly = true;
            this.txtFile.ScrollBars = ScrollBars.None;
            this.txtFile.SelectedText = "";
            this.txtFile.Size = new Size(424, 23);
            this.txtFile.TabIndex = 0;
            this.txtFile.Text = "\\";
            this.txtFile.UseSelectable = true;
            // 
            // gbFileInfo
            // 
            this.gbFileInfo.Controls.Add(this.gridInfo);
            this.gbFileInfo.Location = new Point(5, 95);
            this.gbFileInfo.Name = "gbFileInfo";
            this.gbFileInfo.Padding = new Padding(6, 10, 6, 6);
            this.gbFileInfo.Size = new Size(483, 184);
            this.gbFileInfo.TabIndex = 2;
            this.gbFileInfo.TabStop = false;
            this.gbFileInfo.Text = "File info";
            this.gbFileInfo.UseStyleColors = true;
            // 
            // gridInfo
            // 
            this.gridInfo.AllowUserToAddRows = false;
            this.gridInfo.AllowUserToDeleteRows = false;
            this.gridInfo.AllowUserToOrderColumns = true;
            this.gridInfo.AllowUserToResizeColumns = false;
            this.gridInfo.AllowUserToResizeRows = false;
            this.gridInfo.BackgroundColor = Color.FromArgb(238, 238, 238);
            this.gridInfo.BorderStyle = BorderStyle.None;
            this.gridInfo.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gridInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gridInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridInfo.ColumnHeadersVisible = false;
            this.gridInfo.Columns.AddRange(new DataGridViewColumn[] {
            this.CH_Desc,
            this.CH_Value});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(238, 238, 238);
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(136, 136, 136);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.gridInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridInfo.Dock = DockStyle.Fill;
            this.gridInfo.EnableHeadersVisualStyles = false;
            this.gridInfo.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.gridInfo.GridColor = Color.FromArgb(255, 255, 255);
            this.gridInfo.Location = new Point(6, 23);
            this.gridInfo.Name = "gridInfo";
            this.gridInfo.ReadOnly = true;
            this.gridInfo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.gridInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridInfo.RowHeadersVisible = false;
            this.gridInfo.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridInfo.ScrollBars = ScrollBars.None;
            this.gridInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridInfo.Size = new Size(471, 155);
            this.gridInfo.TabIndex = 0;
            this.gridInfo.StyleGridChanged += new EventHandler(this.gridInfo_StyleGridChanged);
            this.gridInfo.SelectionChanged += new EventHandler(this.gridInfo_SelectionChanged);
            // 
            // CH_Desc
            // 
            this.CH_Desc.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.CH_Desc.HeaderText = "Description";
            this.CH_Desc.Name = "CH_Desc";
            this.CH_Desc.ReadOnly = true;
            this.CH_Desc.Resizable = DataGridViewTriState.False;
            this.CH_Desc.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.CH_Desc.Width = 5;
            // 
            // CH_Value
            // 
            this.CH_Value.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.CH_Value.HeaderText = "Value";
            this.CH_Value.Name = "CH_Value";
            this.CH_Value.ReadOnly = true;
            this.CH_Value.Resizable = DataGridViewTriState.False;
            this.CH_Value.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // gbLogs
            // 
            this.gbLogs.Controls.Add(this.gridLog);
            this.gbLogs.FontSize = MetroLabelSize.Small;
            this.gbLogs.Location = new Point(214, 279);
            this.gbLogs.Name = "gbLogs";
            this.gbLogs.Padding = new Padding(6);
            this.gbLogs.Size = new Size(181, 90);
            this.gbLogs.TabIndex = 8;
            this.gbLogs.TabStop = false;
            this.gbLogs.Text = "Logs";
            this.gbLogs.UseStyleColors = true;
            // 
            // gridLog
            // 
            this.gridLog.AllowUserToAddRows = false;
            this.gridLog.AllowUserToDeleteRows = false;
            this.gridLog.AllowUserToOrderColumns = true;
            this.gridLog.AllowUserToResizeColumns = false;
            this.gridLog.AllowUserToResizeRows = false;
            this.gridLog.BackgroundColor = Color.FromArgb(238, 238, 238);
            this.gridLog.BorderStyle = BorderStyle.None;
            this.gridLog.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gridLog.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle4.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.gridLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLog.ColumnHeadersVisible = false;
            this.gridLog.Columns.AddRange(new DataGridViewColumn[] {
            this.CH_Time,
            this.CH_DescLog});
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(238, 238, 238);
            dataGridViewCellStyle5.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(136, 136, 136);
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.gridLog.DefaultCellStyle = dataGridViewCellStyle5;
            this.gridLog.Dock = DockStyle.Fill;
            this.gridLog.EnableHeadersVisualStyles = false;
            this.gridLog.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.gridLog.GridColor = Color.FromArgb(255, 255, 255);
            this.gridLog.Location = new Point(6, 19);
            this.gridLog.Name = "gridLog";
            this.gridLog.ReadOnly = true;
            this.gridLog.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle6.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle6.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle6.SelectionForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.gridLog.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridLog.RowHeadersVisible = false;
            this.gridLog.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridLog.ScrollBars = ScrollBars.Vertical;
            this.gridLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridLog.Size = new Size(169, 65);
            this.gridLog.TabIndex = 0;
            // 
            // CH_Time
            // 
            this.CH_Time.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.CH_Time.HeaderText = "Time";
            this.CH_Time.Name = "CH_Time";
            this.CH_Time.ReadOnly = true;
            this.CH_Time.Resizable = DataGridViewTriState.False;
            this.CH_Time.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.CH_Time.Width = 5;
            // 
            // CH_DescLog
            // 
            this.CH_DescLog.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.CH_DescLog.HeaderText = "Description";
            this.CH_DescLog.Name = "CH_DescLog";
            this.CH_DescLog.ReadOnly = true;
            this.CH_DescLog.Resizable = DataGridViewTriState.False;
            this.CH_DescLog.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // gbDownload
            // 
            this.gbDownload.Controls.Add(this.btDownload);
            this.gbDownload.FontSize = MetroLabelSize.Small;
            this.gbDownload.Location = new Point(395, 279);
            this.gbDownload.Name = "gbDownload";
            this.gbDownload.Padding = new Padding(6);
            this.gbDownload.Size = new Size(93, 90);
            this.gbDownload.TabIndex = 8;
            this.gbDownload.TabStop = false;
            this.gbDownload.Text = "Download";
            this.gbDownload.UseStyleColors = true;
            // 
            // btDownload
            // 
            this.btDownload.BackgroundImage = EvvaRio.Properties.Resources.Download_50;
            this.btDownload.BackgroundImageAlign = ContentAlignment.MiddleCenter;
            this.btDownload.BackgroundImageInverted = false;
            this.btDownload.BackgroundImageLayout = ImageLayout.None;
            this.btDownload.BackgroundImageShift = new Point(0, 0);
            this.btDownload.BackgroundImageZoom = 100;
            this.btDownload.Dock = DockStyle.Fill;
            this.btDownload.Location = new Point(6, 19);
            this.btDownload.Name = "btDownload";
            this.btDownload.Size = new Size(81, 65);
            this.btDownload.TabIndex = 0;
            this.btDownload.UseSelectable = true;
            this.btDownload.Click += new EventHandler(this.btDownload_Click);
            // 
            // gbModules
            // 
            this.gbModules.Controls.Add(this.busManagerCtrl);
            this.gbModules.FontSize = MetroLabelSize.Small;
            this.gbModules.Location = new Point(5, 279);
            this.gbModules.Name = "gbModules";
            this.gbModules.Padding = new Padding(6);
            this.gbModules.Size = new Size(209, 90);
            this.gbModules.TabIndex = 8;
            this.gbModules.TabStop = false;
            this.gbModules.Text = "Modules";
            this.gbModules.UseStyleColors = true;
            // 
            // busManagerCtrl
            // 
            this.busManagerCtrl.CodeCopatibility = eBoard.None;
            this.busManagerCtrl.Dock = DockStyle.Fill;
            this.busManagerCtrl.Location = new Point(6, 19);
            this.busManagerCtrl.Name = "busManagerCtrl";
            this.busManagerCtrl.Size = new Size(197, 65);
            this.busManagerCtrl.TabIndex = 0;
            this.busManagerCtrl.UseSelectable = true;
            this.busManagerCtrl.SelectionChangeCommitted += new EventHandler(this.busManagerCtrl_SelectionChangeCommitted);
            // 
            // FormDownloadSettings
            // 
            this.ApplyImageInvert = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.BackImagePadding = new Padding(5, 8, 5, 5);
            this.BackMaxSize = 30;
            this.ClientSize = new Size(493, 409);
            this.Controls.Add(this.gbDownload);
            this.Controls.Add(this.gbModules);
            this.Controls.Add(this.gbLogs);
            this.Controls.Add(this.gbFileInfo);
            this.Controls.Add(this.gbBrowserFile);
            this.Controls.Add(this.tlpButton);
            this.FontSize = MetroFormSize.Custom;
            this.FontSizeCustom = 18F;
            this.MaximizeBox = false;
            this.Name = "FormDownloadSettings";
            this.Padding = new Padding(5, 40, 5, 5);
            this.Resizable = false;
            this.Text = "Download Settings";
            this.Controls.SetChildIndex(this.tlpButton, 0);
            this.Controls.SetChildIndex(this.gbBrowserFile, 0);
            this.Controls.SetChildIndex(this.gbFileInfo, 0);
            this.Controls.SetChildIndex(this.gbLogs, 0);
            this.Controls.SetChildIndex(this.gbModules, 0);
            this.Controls.SetChildIndex(this.gbDownload, 0);
            ((ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.tlpButton.ResumeLayout(false);
            this.tlpButton.PerformLayout();
            this.gbBrowserFile.ResumeLayout(false);
            this.gbFileInfo.ResumeLayout(false);
            ((ISupportInitialize)(this.gridInfo)).EndInit();
            this.gbLogs.ResumeLayout(false);
            ((ISupportInitialize)(this.gridLog)).EndInit();
            this.gbDownload.ResumeLayout(false);
            this.gbModules.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer

        #region Variables

        // Instance Settings File
        private FileSettings m_fileSettings = new FileSettings();

        // Instance Download Manager
        private DownloadManager m_downloadManager = new DownloadManager();

        #endregion Variables

        #region Initialize

        public FormDownloadSettings()
        {
            InitializeComponent();

            // The window state is set before the design-time check, so it also applies inside the
            // designer.
            WindowState = FormWindowState.Normal;

            // Designer
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || DesignMode)
            {
                // In the designer the form returns early, so no contexts are registered and
                // OnRefreshElementStatus gets no download notifications.
                return;
            }

            // Register context
            RaiseEventAdd(eContext.Download);
            // Both contexts are needed: DowloaderManager carries progress and status steps, and
            // Download carries the final result.
            RaiseEventAdd(eContext.DowloaderManager);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Order matters: InitializeControls fills the path and info grid from m_fileSettings,
            // then UpDataControls decides the Download button state and hides the progress bar.
            InitializeControls();
            UpDataControls();
            Cursor.Current = Cursors.Default;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is refused while the manager reports it is running; the user is told to
            // wait, and the form stays open.
            if (m_downloadManager.IsRun() == true)
            {
                e.Cancel = true;
                MyMessageBox.Show(this, Global.Instance.DefineMessages.GetValue(ID_Message.MSG_DOWNLOADING_WAITING), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            base.OnClosing(e);
        }

        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[]
            {
                gbBrowserFile,
                gbFileInfo,
                gbModules,
                gbLogs,
                gbDownload
            };
        }

        #endregion Initialize

        #region User Events

        protected override void OnRefreshElementStatus(object sender, DataSourceChange.Data.Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);
            // The base call always runs first; after that, notifications from any sender other
            // than this form are ignored.
            if (sender != this)
            {
                return;
            }

            if (context == eContext.DowloaderManager)
            {
                // arg[0] must be a DownloadManager.Status; any other type makes this cast throw.
                var status = (DownloadManager.Status)arg[0];
                // None and Start lock the controls, Update unlocks them and End changes nothing.
                // Whatever the step, the status log is then appended.
                switch (status.Value)
                {
                    case DownloadManager.eStatus.None:
                        UpdateStatusControls(false);
                        break;

                    case DownloadManager.eStatus.Start:
                        UpdateStatusControls(false);
                        break;

                    case DownloadManager.eStatus.PercentProgress:
                        {
                            pbDownload.Value = status.Progress.GetValue();
                        }
                        break;

                    case DownloadManager.eStatus.Update:
                        UpdateStatusControls(true);
                        break;

                    case DownloadManager.eStatus.End:
                        break;
                }
                // Log
                AddLog(status.Log);
            }

            // The Download context (the manager's Download_Completed) reports a finished
            // download. Its log is shown and the controls are enabled again.
            if (context == eContext.Download)
            {
                var result = (DownloadManager.Status)arg[0];
                AddLog(result.Log);
                UpdateStatusControls(true);
            }
        }

        /// <summary>
        /// Both states toggle together: false disables browsing and downloading and shows the
        /// progress bar, and true does the reverse.
        /// </summary>
        private void UpdateStatusControls(bool enable)
        {
            gbBrowserFile.Enabled = enable;
            btDownload.Enabled = enable;
            pbDownload.Visible = (enable == false);
        }
        
        private void gridInfo_StyleGridChanged(object sender, EventArgs e)
        {
            gridInfo.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridInfo.CellBorderStyle = DataGridViewCellBorderStyle.Single;
        }

        private void gridInfo_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing on every selection change means no info row ever stays highlighted.
            gridInfo.ClearSelection();
        }

        #endregion User Events

        #region Methods

        private void InitializeControls()
        {
            // File
            txtFile.Text = m_fileSettings.PathFile;
            // The label and value arrays are paired by index, so the values array must be at least
            // as long as the labels array.
            InitializeGrid(m_fileSettings.GetInfoLabels(), m_fileSettings.GetInfoValues());

            // ProgressBar
            pbDownload.Value = 0;
        }

        private void InitializeGrid(string[] listLabel, string[] listValue)
        {
            gridInfo.SuspendLayout();

            // Set Bold the cell "Description"
            gridInfo.Columns[CH_Desc.Index].DefaultCellStyle.Font = GetFont(FontStyle.Bold, gridInfo.Font);

            // Add rows
            gridInfo.Rows.Clear();
            for(int i = 0; i < listLabel.Length; i++)
            {
                gridInfo.Rows.Add(listLabel[i], listValue[i]);
            }
            gridInfo.ResumeLayout();
        }

        public Font GetFont(FontStyle fontStyle, Font font)
        {

            // The unit is not passed, so the default point unit is used: the grid's 11-pixel font
            // yields a 9-point font.
            return new Font(font.Name, font.Size - 2, fontStyle);
        }

        private void UpDataControls()
        {
            // Enabled only when the loaded file passes IsCorrect and a module code has been
            // chosen; otherwise the button stays disabled.
            btDownload.Enabled = (m_fileSettings.IsCorrect() == true) && (m_fileSettings.CodeBoard.IsEmpty() == false);
            pbDownload.Visible = false;
        }

        private void AddLog(string text)
        {
            // Null or empty texts add no row, so status steps without a log line leave the grid
            // unchanged.
            if (string.IsNullOrEmpty(text) == true)
            {
                return;
            }

            // Add
            var time = DateTime.Now.ToLongTimeString();
            gridLog.SuspendLayout();
            var index = gridLog.Rows.Add(time, text);
            // Scrolls so the newest row is in view.
            gridLog.FirstDisplayedScrollingRowIndex = index;
            gridLog.ClearSelection();
            gridLog.ResumeLayout();
        }

        private void ClearLog()
        {
            gridLog.SuspendLayout();
            gridLog.Rows.Clear();
            gridLog.ResumeLayout();
        }

        #endregion Methods

        #region Handlers

        private void btBrowser_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog when it closes.
            using (OpenFileDialog open = new OpenFileDialog())
            {
                open.Filter = "File BIN (*.bin)|*.bin";

                // Check and load bin file
                if (open.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The log is cleared only after the user confirms a file; cancelling keeps the
                // current settings and log.
                ClearLog();
                m_fileSettings.PathFile = open.FileName;
                if (m_fileSettings.Load() == false)
                {
                    // After a failed load, a fresh FileSettings replaces the one holding the bad
                    // path, so the grid and the Download button show an unloaded state.
                    m_fileSettings = new FileSettings();
                    // Updata controls
                    InitializeControls();
                    UpDataControls();

                    // Log
                    AddLog(Global.Instance.DefineMessages.GetValue(ID_Message.MSG_FILE_INCORRECT));
                    return;
                }
                // Set Settings
                busManagerCtrl.CodeCopatibility = m_fileSettings.BoardCompatibility;

                // Refresh Panel
                busManagerCtrl.RefreshList();

                // Updata controls
                InitializeControls();
                UpDataControls();

                // Log
                AddLog(Global.Instance.DefineMessages.GetValue(ID_Message.MSG_FILE_LOADED));
            }
        }

        private void btDownload_Click(object sender, System.EventArgs e)
        {
            ClearLog();
            // The board codes are copied with ToArray, so later module changes do not alter the
            // running download.
            m_downloadManager.Initialize(this, m_fileSettings.FileRaw, m_fileSettings.CodeBoard.ToArray());
            // Start runs through the background worker; the controls are locked only when the
            // manager reports None or Start.
            DataSourceManager.BackgroundWorker.DoWorkVoid(this, m_downloadManager.Start);
        }

        private void busManagerCtrl_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The chosen module replaces the stored code, and the Download button is re-evaluated.
            m_fileSettings.CodeBoard = busManagerCtrl.GetItem();
            UpDataControls();
        }

        #endregion
    }
}
