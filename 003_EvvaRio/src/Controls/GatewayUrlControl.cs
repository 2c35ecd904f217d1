/*
 * Shows and edits one gateway address, backed by the shared static GatewayManager.DEFAULT_IP, so
 * every instance of this control reads and writes the same value. Setting Type shows or hides the
 * protocol prefix label and the embedded port control, so Type should be set before Load_UI, which
 * checks that visibility. Load_UI copies the stored address into the IP box and locks parts of it
 * by user level. Save_UI writes the box back, saves the port when the port control is shown, and
 * raises URL_Changed only when the address differs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvvaRio.Data;
using RendaLia;
using ZenbeVel.Base;

namespace EvvaRio.Controls
{
    public partial class GatewayUrlControl : Priletix.Controls.UserControlRefreshable, IControl
    {
        /// <summary>
        /// Language element whose text is returned by GetTitle and exposed to translation through
        /// GetLanguageElements.
        /// </summary>
        private Language.Data.ElementVirtual Title = Language.Data.ElementVirtual.Create("Title", "Set URL");

        public string GetTitle()
        {
            return Title.Text;
        }

        #region Events

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[] { Title };
        }

        #endregion

        public GatewayUrlControl()
        {
            InitializeComponent();
        }

        public void Load_UI()
        {
            // Users at or below UserType.User get the first three octets locked; the fourth is
            // already locked by the designer settings, so such users cannot edit the address at
            // all.
            bool LockBox = (Global.Instance.UserType <= RendaLia.Enum.UserType.User);

            this.txt.StyleManager = this.StyleManager;
            this.txt.LockBox1 = LockBox;
            this.txt.LockBox2 = LockBox;
            this.txt.LockBox3 = LockBox;
            
            if (this.gatewayPortControl1.Visible)
            {
                this.gatewayPortControl1.Type = this.Type;
                this.gatewayPortControl1.Load_UI();
            }

            txt.IP = URL;

            txt.Focus();
        }

        public bool Save_UI()
        {
            string oldUrl = txt.IP;
            // The stored value is compared with the box text before it is overwritten, so the
            // event fires only on a real change.
            bool changed = this.URL != oldUrl;
            this.URL = txt.IP;

            if (this.gatewayPortControl1.Visible)
            {
                this.gatewayPortControl1.Save_UI();
            }

            if (changed)
            {
                RaiseEvent(RendaLia.Data.eContext.URL_Changed);
            }

            // Always reports success; no validation of the entered address happens here.
            return true;
        }

        #region Property

        /// <summary>
        /// Static shared storage, not a per-instance field.
        /// </summary>
        public string URL
        {
            get
            {
                return GatewayManager.DEFAULT_IP;
            }
            set
            {
                GatewayManager.DEFAULT_IP = value;
            }
        }

        private eTypeURL_Control m_type;

        public eTypeURL_Control Type
        {
            get { return m_type; }
            // The setter has a side effect: it recomputes the prefix label and the port control's
            // visibility.
            set { m_type = value; UpdatePrefixPort(); }
        }
        #endregion

        #region Methods

        private void UpdatePrefixPort()
        {
            // Skipped in the designer, where Global.Instance and the gateway managers are not
            // read.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
            {
                return;
            }
            
            string prefix = string.Empty;
            string port = string.Empty;

            switch (this.Type)
            {
                case eTypeURL_Control.HTTP_URL:
                    prefix = "http://";
                    // A zero port is left out, so port 8080 gives ":8080" and port 0 gives an
                    // empty string.
                    if (Global.Instance.GatewayManagerHTTP.Port != 0)
                    {
                        port = string.Format(":{0}", Global.Instance.GatewayManagerHTTP.Port);
                    }
                    break;
                case eTypeURL_Control.FTP_URL:
                    prefix = "ftp://";
                    if (Global.Instance.GatewayManagerFTP.Port != 0)
                    {
                        port = string.Format(":{0}", Global.Instance.GatewayManagerFTP.Port);
                    }
                    break;
            }

            this.lbPrefix.Text = prefix.Trim();
            this.lbPrefix.Visible = this.Type != eTypeURL_Control.URL;
            // The port control is shown only for non-URL types and only for users above
            // UserType.User.
            this.gatewayPortControl1.Visible = (this.Type != eTypeURL_Control.URL && (Global.Instance.UserType > RendaLia.Enum.UserType.User));
        }

        #endregion
    }
}
