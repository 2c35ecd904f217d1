/*
 * Shows the communication settings (COM port, gateway URL, HTTP and FTP ports, FTP credential) and
 * keeps the credential button's caption and the control's visibility in step with global state. On
 * load it fills the caption from the app configuration and applies the user-type rule; later
 * refreshes reapply that rule only for a user-type context. Clicking the button opens a credential
 * dialog and re-reads the caption when the dialog reports success.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
using Language.Data;
using RendaLia.Data;
using RendaLia.Enum;
using EvvaRio.Controls;
using DataSourceChange.Data;

namespace EvvaRio.CustomControls
{
    public partial class SettingsCommControl : Priletix.Controls.UserControlRefreshable
    {
        public SettingsCommControl()
        {
            InitializeComponent();
        }

        protected override void OnRefreshElement(object sender, Context context, params object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);
            // Only a change of the selected user type matters here; every other context is handled
            // by the base call alone.
            if (context == eContext.Selected_UserType)
            {
                UpdateControlStatus();
            }
        }

        /// <summary>
        /// Hidden for the User type, which is also the rank the credential button needs to pass, so
        /// whoever sees the settings can change the FTP login.
        /// </summary>
        private void UpdateControlStatus()
        {
            UserType usrType = Global.Instance.UserType;
            Visible = usrType > UserType.User;
            btCredential.Enabled = usrType > UserType.User;
        }

        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { lbCOM, lbGateway, lbHTTP, lbFTP, lbCredentialFTP };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Sets the first caption and visibility; after this the caption changes only after a
            // confirmed dialog and visibility only on user-type refreshes.
            RefreshTextCredential();
            UpdateControlStatus();
        }

        private void btCredential_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the block exits, whatever ShowFormAutosize returns.
            using (GatewayCredentialControl form = new GatewayCredentialControl())
            {
                // A false result leaves the button text as it was, so a cancelled dialog changes
                // nothing visible.
                if (Global.Instance.ShowFormAutosize(StyleManager, form, ParentForm))
                {
                    RefreshTextCredential();
                }
            }
        }

        private void RefreshTextCredential()
        {
            // With no FTP info stored the caption falls back to "...", the same text the designer
            // gives it.
            if (Global.Instance.AppConfiguration.EmptyInfoFTP())
            {
                btCredential.Text = "...";
                return;
            }

            btCredential.Text = Global.Instance.AppConfiguration.ToStringInfoFTP();
        }

    }
}
