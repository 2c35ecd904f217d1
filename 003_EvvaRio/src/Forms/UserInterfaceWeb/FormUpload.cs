/*
 * Modal dialog that uploads a list of files to the gateway through the shared
 * Global.Instance.GatewayManagerHTTP and reports progress and outcome. ShowDialog hands the files
 * to the manager before the form is shown. OnLoad then registers the form as sender and hooks
 * UpdateIndexFile so the manager can report which file it is on. The upload runs on a background
 * worker, so UI updates from it are marshalled back with Invoke, m_status selects which completed
 * or failed message is shown, and a successful upload offers to reboot the bridge.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RendaLia;
using DataSourceChange;
using ObvaRo.Gateway;
using MetroFramework.Controls;

namespace EvvaRio.Forms.UserInterfaceWeb
{
    public partial class FormUpload : FormBase.FormBaseMetro
    {
        /// <summary>
        /// Phase of the running operation; None gives empty messages.
        /// </summary>
        enum eStatus
        {
            None,
            Uploading,
            InstallingUpdates,
        }

        private eStatus m_status;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        #region InitializeComponent

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private System.Windows.Forms.PictureBox pbGateway;
        private System.Windows.Forms.PictureBox pbFiles;
        private MetroFramework.Controls.MetroTextBox txtMessage;
        private CustomControls.ProgressBar progressBar;
        private MetroFramework.Controls.MetroLabel lbFiles;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MetroButton btUpload;
        private System.Windows.Forms.PictureBox pbIcon;
        private EvvaRio.Controls.URLControl lbURL;

        /// <summary>
        /// Builds a top row with an icon, the URL control and the upload button. Below it is a
        /// table with the files image, a progress bar hidden at start, the gateway image, and a
        /// "0/0" counter spanning all three columns, and a read-only message box is docked at the
        /// bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.pbGateway = new System.Windows.Forms.PictureBox();
            this.pbFiles = new System.Windows.Forms.PictureBox();
            this.progressBar = new EvvaRio.CustomControls.ProgressBar();
            this.lbFiles = new MetroFramework.Controls.MetroLabel();
            this.txtMessage = new MetroFramework.Controls.MetroTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btUpload = new MetroButton();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lbURL = new EvvaRio.Controls.URLControl();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.metroDBLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGateway)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFiles)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.AutoSize = true;
            this.metroDBLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel2.ColumnCount = 3;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.Controls.Add(this.pbGateway, 2, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.pbFiles, 0, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.progressBar, 1, 0);
            this.metroDBLayoutPanel2.Controls.Add(this.lbFiles, 0, 1);
            this.metroDBLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(5, 63);
            this.metroDBLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 2;
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(371, 101);
            this.metroDBLayoutPanel2.TabIndex = 1;
            // 
            // pbGateway
            // 
            this.pbGateway.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbGateway.BackgroundImage = global::EvvaRio.Properties.Resources.Gateway_75;
            this.pbGateway.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbGateway.Location = new System.Drawing.Point(293, 3);
            this.pbGateway.Name = "pbGateway";
            this.pbGateway.Size = new System.Drawing.Size(75, 75);
            this.pbGateway.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbGateway.TabIndex = 1;
            this.pbGateway.TabStop = false;
            // 
            // pbFiles
            // 
            this.pbFiles.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbFiles.BackgroundImage = global::EvvaRio.Properties.Resources.Code_File_48;
            this.pbFiles.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbFiles.Location = new System.Drawing.Point(3, 3);
            this.pbFiles.Name = "pbFiles";
            this.pbFiles.Size = new System.Drawing.Size(75, 75);
            this.pbFiles.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFiles.TabIndex = 1;
            this.pbFiles.TabStop = false;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressBar.AutoProgress = true;
            this.progressBar.Location = new System.Drawing.Point(81, 31);
            this.progressBar.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(209, 18);
            this.progressBar.TabIndex = 0;
            this.progressBar.Visible = false;
            // 
            // lbFiles
            // 
            this.lbFiles.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbFiles.AutoSize = true;
            this.metroDBLayoutPanel2.SetColumnSpan(this.lbFiles, 3);
            this.lbFiles.Location = new System.Drawing.Point(26, 81);
            this.lbFiles.Name = "lbFiles";
            this.lbFiles.Size = new System.Drawing.Size(28, 19);
            this.lbFiles.TabIndex = 1;
            this.lbFiles.Text = "0/0";
            this.lbFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMessage.Lines = new string[0];
            this.txtMessage.Location = new System.Drawing.Point(5, 163);
            this.txtMessage.MaxLength = 32767;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.PasswordChar = '\0';
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMessage.SelectedText = "";
            this.txtMessage.Size = new System.Drawing.Size(371, 28);
            this.txtMessage.TabIndex = 2;
            this.txtMessage.UseSelectable = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btUpload, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbIcon, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbURL, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 25);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(371, 38);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btUpload
            // 
            this.btUpload.BackgroundImage = global::EvvaRio.Properties.Resources.Multiple_Outputs_48;
            this.btUpload.BackgroundImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btUpload.BackgroundImageInverted = false;
            this.btUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btUpload.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btUpload.BackgroundImageZoom = 100;
            this.btUpload.Location = new System.Drawing.Point(336, 3);
            this.btUpload.Name = "btUpload";
            this.btUpload.Size = new System.Drawing.Size(32, 32);
            this.btUpload.TabIndex = 3;
            this.btUpload.UseSelectable = true;
            this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
            // 
            // pbIcon
            // 
            this.pbIcon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbIcon.Image = global::EvvaRio.Properties.Resources.Upload_To_FTP_48;
            this.pbIcon.Location = new System.Drawing.Point(0, 4);
            this.pbIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(30, 30);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbIcon.TabIndex = 11;
            this.pbIcon.TabStop = false;
            // 
            // lbURL
            // 
            this.lbURL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbURL.Location = new System.Drawing.Point(33, 10);
            this.lbURL.Type = EvvaRio.Data.eTypeURL_Control.HTTP_URL;
            // 
            // FormUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(381, 196);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.metroDBLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FontSize = MetroFramework.MetroFormSize.Medium;
            this.FontSizeCustom = 15F;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpload";
            this.Padding = new System.Windows.Forms.Padding(5, 25, 5, 5);
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download";
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.metroDBLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.txtMessage, 0);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGateway)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFiles)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        #region Language

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[]
            {
            };
        }
        #endregion

        public FormUpload()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitializeGUI();
            // Pumps pending window messages before the gateway manager is pointed at this form.
            Application.DoEvents();
            Global.Instance.GatewayManagerHTTP.Sender = this;
            Global.Instance.GatewayManagerHTTP.UpdateIndexFile =
                new RendaLia.GatewayHTTP.UpdateIndexFileEvent(UpdateIndexFile);
        }

        private void InitializeGUI()
        {
            this.progressBar.Tag = this;

            UpdateIndexFile();
            UpdateStatusControl();
        }

        /// <summary>
        /// The index is zero-based and -1 means no file yet: with 3 files, -1 shows "0/3" and 2
        /// shows "3/3". Called from another thread, the method re-enters itself on the UI thread
        /// through Invoke.
        /// </summary>
        private void UpdateIndexFile(int index = -1)
        {
            if (InvokeRequired == false)
            {
                lbFiles.Text = string.Format("{0}/{1}", index + 1, Global.Instance.GatewayManagerHTTP.Files.Count);
                Application.DoEvents();
            }
            else
            {
                Invoke(new MethodInvoker(delegate
                {
                    UpdateIndexFile(index);
                }));
            }
        }
        /// <summary>
        /// An exception gives "fail text : exception message"; otherwise the completed text for the
        /// current m_status is shown, which is empty for None.
        /// </summary>
        private void RefreshMessage(Exception exception = null)
        {
            if (InvokeRequired == false)
            {
                if (exception != null)
                {
                    txtMessage.Text = string.Format("{0} : {1}", GetMessageFail(), exception.Message);
                }
                else
                {
                    txtMessage.Text = GetMessageCompleted();
                }
            }
            else
            {
                Invoke(new MethodInvoker(delegate
                {
                    RefreshMessage(exception);
                }));
            }
        }

        private string GetMessageCompleted()
        {
            switch (m_status)
            {
                case eStatus.Uploading: return Global.Instance.GetStringLanguage(RendaLia.ID_Message.MSG_UPLOAD_COMPLETED);
                case eStatus.InstallingUpdates: return Global.Instance.GetStringLanguage(RendaLia.ID_Message.MSG_UPDATE_COMPLETED);
                default: return string.Empty;
            }
        }
        private string GetMessageFail()
        {
            switch (m_status)
            {
                case eStatus.Uploading: return Global.Instance.GetStringLanguage(RendaLia.ID_Message.MSG_UPLOAD_FAIL);
                case eStatus.InstallingUpdates: return Global.Instance.GetStringLanguage(RendaLia.ID_Message.MSG_UPDATE_FAIL);
                default: return string.Empty;
            }
        }

        /// <summary>
        /// With true this resets m_status to None, so RefreshMessage clears the message box, and it
        /// disables the form while the work runs; with false it re-enables the form.
        /// </summary>
        private void Gateway_Initialize(bool enable)
        {
            m_status = eStatus.None;

            if (enable)
            {
                RefreshMessage();
            }

            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate
                {
                    Enabled = !enable;
                }));
            }
            else
            {
                Enabled = !enable;
            }
            UpdateStatusControl();
        }

        private void Gateway_UploadFiles()
        {
            Gateway_Initialize(true);
            // Set after Gateway_Initialize, because that call resets the status to None.
            m_status = eStatus.Uploading;
            Global.Instance.GatewayManagerHTTP.UploadFiles();

            var exception = Global.Instance.GatewayManagerHTTP.GetResult();

            // The message is refreshed before Gateway_Initialize(false), because that call resets
            // m_status and the message would then come out empty.
            RefreshMessage(exception);
            Gateway_Initialize(false);

            if (exception != null)
            {
                return;
            }

            // Only a successful upload reaches this question, and answering Yes reboots the
            // bridge.
            var value = Global.Instance.ShowMessage(RendaLia.ID_Message.MSG_BRIDGE_REBOOT, MessageBoxButtons.YesNo, MessageBoxIcon.Question, this);

            if (value == DialogResult.Yes)
            {
                Global.Instance.GatewayManagerHTTP.RebootBridge();
            }
        }
        private void Gateway_InstallingUpdates()
        {
            Gateway_Initialize(true);
            m_status = eStatus.InstallingUpdates;
            Global.Instance.GatewayManagerHTTP.InstallingUpdates();
            RefreshMessage(Global.Instance.GatewayManagerHTTP.GetResult());
            Gateway_Initialize(false);
        }
        private void btUpload_Click(object sender, EventArgs e)
        {
            // Runs the upload on the shared background worker, so it runs off the UI thread and
            // its UI updates go through Invoke.
            DataSourceManager.BackgroundWorker.DoWorkVoid(this, new BackgroundWorkerManager.Void_Methods[] { Gateway_UploadFiles });
        }
        private void btInstallingUpdates_Click(object sender, EventArgs e)
        {
            DataSourceManager.BackgroundWorker.DoWorkVoid(this, new BackgroundWorkerManager.Void_Methods[] { Gateway_InstallingUpdates });
        }

        #region UpdateStatusControl

        private void UpdateStatusControl()
        {
           
        }
        #endregion
        #region ShowDialog



        /// <summary>
        /// Centers the form over owner by hand: an owner at Left 100 and Width 800 with a form 400
        /// pixels wide gives x = 100 + 400 - 200 = 300. The files are passed to the gateway manager
        /// before the form is shown, so that InitializeGUI can show their count.
        /// </summary>
        public static DialogResult ShowDialog(Form owner, IList files)
        {
            var value = DialogResult.None;
            var form = new FormUpload();
            var x = owner.Left + owner.Width / 2 - form.Width / 2;
            var y = owner.Top + owner.Height / 2 - form.Height / 2;

            Global.Instance.GatewayManagerHTTP.Initialize(files);
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(x, y);
            value = form.ShowDialog();
         
            return value;
        }
        #endregion
    }
}
