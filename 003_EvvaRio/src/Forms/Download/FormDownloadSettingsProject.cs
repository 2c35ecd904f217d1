/*
 * Shows one row per module of the project given to SetElement, with its description, code text and
 * an empty result column. On Download it sends each module's settings map to that module. The loop
 * waits for each DownloadManager.Start to return before moving on. Progress meanwhile arrives as
 * DowloaderManager contexts, which OnRefreshElementStatus writes into the bar. SetElement has to
 * be called before the form loads, since OnLoad reads the project's modules.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataSourceChange.Data;
using EvvaRio.FormBase;
using MetroFramework.Controls;
using ObvaRo.Data;
using ObvaRo.Data.Project;
using RendaLia;
using RendaLia.Data;

namespace EvvaRio.Forms.Download
{
    /// <summary>
    /// Downloads the compiled settings map of each module of a project to the module with the
    /// module's code, one after the other; modules without a compiled map or a code are skipped.
    /// The result of each module is shown in its row.
    /// </summary>
    public class FormDownloadSettingsProject : FormBaseMetro
    {
        private IContainer components = null;
        private ListView lvModules;
        private MetroProgressBar pbDownload;
        private MetroButton btDownload;
        private MetroButton btClose;

        IProject m_project;
        /// <summary>
        /// One manager is reused for every module; Initialize is called again before each Start.
        /// </summary>
        DownloadManager m_downloadManager = new DownloadManager();

        public FormDownloadSettingsProject()
        {
            InitializeComponent();

            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || DesignMode)
                return;

            RaiseEventAdd(eContext.DowloaderManager);
        }

        public void SetElement(IProject project)
        {
            m_project = project;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || DesignMode)
                return;

            lvModules.Items.Clear();
            foreach (Module module in m_project.Modules)
            {
                ListViewItem item = new ListViewItem(new string[] { module.Desc, module.Ident.Code.ToText(), string.Empty });
                // The row keeps its module in Tag, so the download loop reads the module back from
                // the row rather than from the project.
                item.Tag = module;
                lvModules.Items.Add(item);
            }
            btDownload.Enabled = m_project.CanDownload();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Global.Instance.RaiseEventRemove(this);
            base.OnFormClosed(e);
        }

        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);
            // Only contexts whose sender is this form are handled; this is the owner passed to
            // DownloadManager.Initialize.
            if (sender != this || context != eContext.DowloaderManager)
                return;

            DownloadManager.Status status = (DownloadManager.Status)arg[0];
            if (status.Value == DownloadManager.eStatus.PercentProgress)
            {
                // Clamps the reported value into the bar's range, so the bar never gets a value
                // outside its bounds. For example, with 0 to 100 a reported 130 shows 100 and a
                // reported -5 shows 0.
                pbDownload.Value = Math.Max(pbDownload.Minimum, Math.Min(pbDownload.Maximum, status.Progress.GetValue()));
                pbDownload.Refresh();
            }
        }

        void btDownload_Click(object sender, EventArgs e)
        {
            btDownload.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            foreach (ListViewItem item in lvModules.Items)
            {
                Module module = (Module)item.Tag;
                ModuleSetting setting = m_project.SettingManager.Find(s => s.IdModule == module.ID);
                // A module is skipped, with a message naming it, in three cases: no setting
                // carries its ID, the setting is empty, or the module has no code to address.
                if (setting == null || setting.IsEmpty || module.Ident.Code.IsEmpty())
                {
                    item.SubItems[2].Text = Global.Instance.DefineMessages.GetValue(ID_Message.MSG_DOWNLOAD_MODULE_i_SKIP, module.Desc);
                    continue;
                }
                pbDownload.Value = pbDownload.Minimum;
                // The settings map is wrapped in a FileManager, and the module code is passed as
                // an array for this download.
                m_downloadManager.Initialize(this, new FileManager(setting.SettingsMap), module.Ident.Code.ToArray());
                bool done = m_downloadManager.Start(DownloadManager.eType.Download);
                item.SubItems[2].Text = Global.Instance.DefineMessages.GetValue(done ? ID_Message.MSG_DOWNLOAD_COMPLETED : ID_Message.MSG_DOWNLOAD_FAIL);
                // The loop runs on the UI thread, so DoEvents lets the new result text and the bar
                // repaint before the next module starts.
                Application.DoEvents();
            }
            Cursor.Current = Cursors.Default;
            btDownload.Enabled = true;
        }

        void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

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
            this.lvModules = new ListView();
            this.pbDownload = new MetroProgressBar();
            this.btDownload = new MetroButton();
            this.btClose = new MetroButton();
            ((ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.SuspendLayout();
            // 
            // lvModules
            // 
            this.lvModules.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lvModules.Columns.Add("Module", 160);
            this.lvModules.Columns.Add("Code", 110);
            this.lvModules.Columns.Add("Result", 190);
            this.lvModules.FullRowSelect = true;
            this.lvModules.Location = new Point(20, 60);
            this.lvModules.Name = "lvModules";
            this.lvModules.Size = new Size(470, 220);
            this.lvModules.TabIndex = 0;
            this.lvModules.View = View.Details;
            // 
            // pbDownload
            // 
            this.pbDownload.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pbDownload.Location = new Point(20, 292);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new Size(308, 26);
            // 
            // btDownload
            // 
            this.btDownload.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btDownload.Location = new Point(334, 290);
            this.btDownload.Name = "btDownload";
            this.btDownload.Size = new Size(75, 30);
            this.btDownload.TabIndex = 1;
            this.btDownload.Text = "Download";
            this.btDownload.UseSelectable = true;
            this.btDownload.Click += new EventHandler(this.btDownload_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btClose.Location = new Point(415, 290);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(75, 30);
            this.btClose.TabIndex = 2;
            this.btClose.Text = "Close";
            this.btClose.UseSelectable = true;
            this.btClose.Click += new EventHandler(this.btClose_Click);
            // 
            // FormDownloadSettingsProject
            // 
            this.ClientSize = new Size(510, 335);
            this.Controls.Add(this.lvModules);
            this.Controls.Add(this.pbDownload);
            this.Controls.Add(this.btDownload);
            this.Controls.Add(this.btClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDownloadSettingsProject";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Download Settings";
            ((ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
