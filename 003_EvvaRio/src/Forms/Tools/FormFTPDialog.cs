/*
 * Runs a modal file dialog against the gateway's FTP folder through the shared GatewayFTP object,
 * in one of two modes fixed at construction. OnLoad resets that object, makes this form its
 * sender, sets URL, credentials and folder, and starts an asynchronous listing. Every later step
 * is also asynchronous and comes back as an FTP context handled in OnRefreshElementStatus. A
 * finished download or upload closes the dialog with OK, while an error leaves it open. Downloaded
 * files land in Global.Instance.TempPath, and their full path is handed back through the ref
 * argument.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataSourceChange.Data;
using EvdaRo.Web;
using Language.Data;
using MetroFramework.Controls;
using RendaLia.Data;
using EvvaRio.Properties;
using EvvaRio.Tools;

namespace EvvaRio.Forms.Tools
{
    /// <summary>
    /// Exchanges project files with the gateway's FTP folder (Default_FTP_Folder of the gateway
    /// settings) through RendaLia's GatewayFTP: the download dialog fetches the picked file into the
    /// last project folder, the upload dialog sends the given file. Only names ending with the
    /// filter are listed; a null filter lists every file.
    /// </summary>
    public class FormFTPDialog : EvvaRio.FormBase.FormBaseMetro
    {
        private System.ComponentModel.IContainer components = null;
        private ListView lvFiles;
        private MetroLabel lbStatus;
        private MetroButton btAction;
        private MetroButton btCancel;

        readonly bool m_upload;
        readonly string m_filter;
        string m_localPath;
        string m_folder;

        /// <summary>
        /// localPath is written back only when the dialog ends with OK, so a cancelled or failed
        /// download leaves the caller's value as it was.
        /// </summary>
        public static DialogResult ShowDialogDownload(IWin32Window owner, ref string localPath, string filter)
        {
            using (FormFTPDialog form = new FormFTPDialog(false, localPath, filter))
            {
                DialogResult result = form.ShowDialog(owner);
                if (result == DialogResult.OK)
                    localPath = form.m_localPath;
                return result;
            }
        }

        public static DialogResult ShowDialogUpload(IWin32Window owner, string localPath, string filter)
        {
            using (FormFTPDialog form = new FormFTPDialog(true, localPath, filter))
                return form.ShowDialog(owner);
        }

        FormFTPDialog(bool upload, string localPath, string filter)
        {
            InitializeComponent();
            m_upload = upload;
            // In download mode this value is replaced by the path of the fetched file; in upload
            // mode it is the file to send.
            m_localPath = localPath;
            m_filter = filter;

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            RaiseEventAdd(eContext.FTP_GetFiles_Done);
            RaiseEventAdd(eContext.FTP_Download_Done);
            RaiseEventAdd(eContext.FTP_Upload_Done);
            RaiseEventAdd(eContext.FTP_Error);
        }

        RendaLia.GatewayFTP FTP { get { return Global.Instance.GatewayManagerFTP; } }

        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { btAction, btCancel };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            // In upload mode the caption names the file, and Upload is enabled only if that file
            // exists. In download mode the action stays off until a row is picked.
            Text = m_upload ? string.Format("FTP: {0}", Path.GetFileName(m_localPath)) : "FTP";
            btAction.Text = m_upload ? "Upload" : "Download";
            btAction.Enabled = m_upload && File.Exists(m_localPath);
            // A downloaded project is loaded and then deleted by the caller: it goes to the temporary folder.
            m_folder = Global.Instance.TempPath;

            // GatewayFTP is one shared object, so it is reset and pointed at this form before use.
            // The handler below accepts contexts sent either from it or from this form.
            FTP.Reset();
            FTP.Sender = this;
            FTP.Communication.Initialize(FTP.GetURL(), Global.Instance.AppConfiguration.UserFTP, Global.Instance.AppConfiguration.PassFTP);
            FTP.Communication.Directory = Global.Instance.Engine.GatewaySettings.Default_FTP_Folder;
            lbStatus.Text = Global.Instance.DefineMessages.GetValue(RendaLia.ID_Message.MSG_DOWNLOADING_WAITING);
            FTP.GetListDirectoryDetails_Async();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Global.Instance.RaiseEventRemove(this);
            base.OnFormClosed(e);
        }

        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            base.OnRefreshElementStatus(sender, context, arg);
            if (sender != FTP && sender != (object)this)
                return;

            if (context == eContext.FTP_GetFiles_Done)
            {
                lvFiles.Items.Clear();
                foreach (Gateway_FTP.FileInfo item in (Gateway_FTP.FileInfoCollection)arg[0])
                {
                    // Folders are never listed, and files are kept only if CanUse accepts them for
                    // m_filter.
                    if (item.IsDirectory || !item.CanUse(m_filter))
                        continue;
                    object[] row = item.ToRow();
                    // Each cell of the row array becomes text through Convert.ToString. The file
                    // info is kept in Tag for the download.
                    ListViewItem lvi = new ListViewItem(Array.ConvertAll(row, Convert.ToString));
                    lvi.Tag = item;
                    lvFiles.Items.Add(lvi);
                }
                lbStatus.Text = string.Empty;
            }
            else if (context == eContext.FTP_Download_Done)
            {
                Gateway_FTP.FileInfoCollection list = (Gateway_FTP.FileInfoCollection)arg[0];
                // Only the first entry of the returned list is used. The button always sends a
                // list of one, so this is the picked file; for example, a file named a.prj ends up
                // at TempPath\a.prj.
                m_localPath = Path.Combine(m_folder, list[0].Name);
                DialogResult = DialogResult.OK;
            }
            else if (context == eContext.FTP_Upload_Done)
            {
                MyMessageBox.Show(this, Global.Instance.DefineMessages.GetValue(RendaLia.ID_Message.MSG_UPLOAD_COMPLETED), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            else if (context == eContext.FTP_Error)
            {
                // On error the dialog stays open so the user can retry or cancel. The raw error
                // text goes in the status line, and also in the message box after the localized
                // fail title.
                lbStatus.Text = Convert.ToString(arg[0]);
                RendaLia.ID_Message id = m_upload ? RendaLia.ID_Message.MSG_UPLOAD_FAIL : RendaLia.ID_Message.MSG_DOWNLOAD_FAIL;
                MyMessageBox.Show(this, string.Format("{0}\n{1}", Global.Instance.DefineMessages.GetValue(id), arg[0]), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only download mode depends on the selection; in upload mode the button's state was
            // fixed in OnLoad.
            if (!m_upload)
                btAction.Enabled = lvFiles.SelectedItems.Count == 1;
        }

        void btAction_Click(object sender, EventArgs e)
        {
            if (m_upload)
            {
                FTP.UploadFile_Async(m_localPath);
                return;
            }
            if (lvFiles.SelectedItems.Count != 1)
                return;
            // The download call takes a collection, so the picked file is wrapped in a new list of
            // one. The result arrives as FTP_Download_Done.
            Gateway_FTP.FileInfoCollection list = new Gateway_FTP.FileInfoCollection();
            list.Add((Gateway_FTP.FileInfo)lvFiles.SelectedItems[0].Tag);
            lbStatus.Text = Global.Instance.DefineMessages.GetValue(RendaLia.ID_Message.MSG_DOWNLOADING_WAITING);
            FTP.DownloadFiles_Async(list, m_folder);
        }

        void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lvFiles = new ListView();
            this.lbStatus = new MetroLabel();
            this.btAction = new MetroButton();
            this.btCancel = new MetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.SuspendLayout();
            // 
            // lvFiles
            // 
            this.lvFiles.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lvFiles.Columns.Add("Name", 220);
            this.lvFiles.Columns.Add("Date", 120);
            this.lvFiles.Columns.Add("Size", 70);
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.HideSelection = false;
            this.lvFiles.Location = new Point(20, 60);
            this.lvFiles.MultiSelect = false;
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new Size(440, 220);
            this.lvFiles.TabIndex = 0;
            this.lvFiles.View = View.Details;
            this.lvFiles.SelectedIndexChanged += new EventHandler(this.lvFiles_SelectedIndexChanged);
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new Point(20, 292);
            this.lbStatus.Name = "lbStatus";
            // 
            // btAction
            // 
            this.btAction.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btAction.Enabled = false;
            this.btAction.Location = new Point(304, 290);
            this.btAction.Name = "btAction";
            this.btAction.Size = new Size(75, 30);
            this.btAction.TabIndex = 1;
            this.btAction.UseSelectable = true;
            this.btAction.Click += new EventHandler(this.btAction_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btCancel.Location = new Point(385, 290);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 30);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseSelectable = true;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            // 
            // FormFTPDialog
            // 
            this.ClientSize = new Size(480, 335);
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btAction);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFTPDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
