/*
 * Main window that edits the gateway's HTTP address and port and shows status text from background
 * work. On load it registers itself in Global, shows the assembly version and fills the address
 * fields from GatewayManager. Closing writes the fields back. RefreshMessage and RefreshEnabled
 * move onto the UI thread when needed, so the upload worker can call them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SeldaRio.Controls;

namespace SeldaRio
{
    public partial class FormMain : SeldaRio.Forms.Base.Form
    {
        public FormMain()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime
                    || DesignMode) return;

            // Registered before the fields are filled, because Global's upload and status code
            // reach the form through this property.
            Global.Instance.FormMain = this;

            this.InitializeGUI();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            SaveSettings();

            base.OnClosing(e);
        }

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[]
            {
                lbGatewayURL
            };
        }

        //==============================================================

        private void InitializeGUI()
        {
            lbVersion.Text = "ver." + Global.AssemblyVersion;

            LoadSettings();
        }

        //==============================================================
        private void RefreshURL()
        {
            txtUrl.Text = RendaLia.GatewayManager.DEFAULT_IP;
            nbPort.Value = RendaLia.GatewayManager.GetPortHTTP();
        }

        /// <summary>
        /// True only while LoadSettings fills the fields from stored values.
        /// </summary>
        bool m_manual = false;
        private void LoadSettings()
        {
            m_manual = true;

            RefreshURL();

            m_manual = false;
        }

        public void SaveSettings()
        {
            // The typed address is trimmed and passed through FormattingURL before it becomes the
            // stored default.
            string ip = RendaLia.GatewayManager.FormattingURL(txtUrl.Text.Trim());
            RendaLia.GatewayManager.DEFAULT_IP = ip;

            // The designer caps the spinner at 65535, so the port stays in range; the decimal
            // value is cast to long for SetPortHTTP.
            long port = (long)nbPort.Value;
            RendaLia.GatewayManager.SetPortHTTP(port);

            // Reloads the fields so they show the values as stored, for example after
            // FormattingURL has changed the typed text.
            RefreshURL();
        }

        //==============================================================

        public void RefreshMessage(string text)
        {
            // Called off the UI thread, it re-enters itself through Invoke, which waits until the
            // UI thread has run it.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() =>
                {
                    RefreshMessage(text);
                }));
                return;
            }

            lbMessage.Text = text;
            // The tooltip repeats the text, since a long message can be cut off in the stretched
            // status label.
            lbMessage.ToolTipText = text;
        }

        public void RefreshEnabled(bool enable)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() =>
                {
                    RefreshEnabled(enable);
                }));
                return;
            }

            this.Enabled = enable;
        }
    }
}
