/*
 * Shows the connected user's picture and name, plus a credential button, in a strip docked to the
 * bottom of its parent. The displayed values are read from Global.Instance each time
 * UpdateControls runs. That happens on load, on a user-type refresh and on the ConnectedUser
 * context. A left click on the picture or the name opens the login dialog, but only when CanChange
 * allows it. The button opens the login-manager dialog. The static Login shows the same login
 * dialog at startup, unless a remembered PIN lets it raise ConnectedUserSilent and return at once.
 */
using DataSourceChange.Data;
using ObvaRo.Data;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvvaRio.Forms.Login;

namespace EvvaRio.CustomControls
{
    public partial class UserControlManager : Priletix.Controls.UserControlRefreshable
    {
        #region Constructors
        public UserControlManager()
        {
            InitializeComponent();
            // Set after InitializeComponent, so every instance docks to the bottom unless its
            // parent changes Dock afterwards.
            this.Dock = DockStyle.Bottom;
        }
        #endregion

        #region Methodes Overrides
        /// <summary>
        /// The credential button's visibility depends on UserType, so a user-type change re-runs
        /// UpdateControls.
        /// </summary>
        protected override void OnRefreshUserType()
        {
            UpdateControls();
        }

        /// <summary>
        /// ConnectedUser refreshes the picture and name; ConnectedUserSilent, raised by Login with
        /// a remembered PIN, is the user-type change and refreshes them through OnRefreshUserType.
        /// </summary>
        protected override void OnRefreshElement(object sender, Context context, object[] arg)
        {
            // Every context still reaches the base class; only ConnectedUser also refreshes the
            // controls here.
            base.OnRefreshElement(sender, context, arg);
            if (context == RendaLia.Data.eContext.ConnectedUser)
                UpdateControls();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Either condition alone is enough to skip reading Global.Instance in the designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            UpdateControls();
        }
        #endregion

        #region Method private
        private void UpdateControls()
        {
            // Repeated here because UpdateControls is also reached from the refresh overrides, not
            // only from OnLoad.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            pbUser.BackgroundImage = Global.Instance.UserImage;
            lbNameUser.Text = Global.Instance.UserName;
            // The credential button needs both a user type above User and CanEditCredential;
            // setting CanEditCredential alone does not refresh it until the next update.
            btCredential.Visible = Global.Instance.UserType > RendaLia.Enum.UserType.User && CanEditCredential;
        }
        #endregion

        #region fields
        /// <summary>
        /// Public backing fields; writing m_canChange directly skips the cursor refresh that the
        /// CanChange setter performs.
        /// </summary>
        public bool m_canChange;
        public bool m_canEditCredential;
        #endregion

        #region Properties
        /// <summary>
        /// A developer, as reported by LoginManger.IsDeveloper, can always change user whatever
        /// m_canChange holds; the setter updates the cursors immediately.
        /// </summary>
        public bool CanChange
        {
            get
            {
                if (Global.Instance.LoginManger.IsDeveloper())
                    return true;

                return m_canChange;
            }
            set
            {
                m_canChange = value;
                RefreshCursors();
            }
        }

        public bool CanEditCredential
        {
            get { return m_canEditCredential; }
            set
            {
                m_canEditCredential = value;
            }
        }
        #endregion

        #region Methodes private
        /// <summary>
        /// Reads the CanChange getter, so the developer override also gives the hand cursor; the
        /// cursors are only recomputed when CanChange is assigned.
        /// </summary>
        private void RefreshCursors()
        {
            var cursor = Cursors.Default;
            if (CanChange) cursor = Cursors.Hand;
            pbUser.Cursor = cursor;
            lbNameUser.Cursor = cursor;
        }
        #endregion

        #region Events
        /// <summary>
        /// Right and middle clicks are ignored; the dialog's result is discarded, and the control
        /// is disposed when it closes.
        /// </summary>
        void Control_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (!CanChange) return;

            using (var c = new LoginControl())
                Global.Instance.ShowFormAutosize(StyleManager, c, ParentForm, false, true);
        }

        /// <summary>
        /// There is no CanChange check here; whether the button is shown is decided in
        /// UpdateControls.
        /// </summary>
        private void btCredential_Click(object sender, EventArgs e)
        {
            using (var c = new LoginManagerControl())
                Global.Instance.ShowFormAutosize(StyleManager, c, ParentForm, false, true);
        }
        #endregion

        #region Methodes static
        /// <summary>
        /// With a remembered PIN it raises ConnectedUserSilent and returns true without any dialog;
        /// otherwise it shows the login dialog with no parent form and returns what
        /// ShowFormAutosize returns.
        /// </summary>
        public static bool Login()
        {
            if (Global.Instance.LoginManger.RememberPin)
            {
                Global.Instance.RaiseEvent(RendaLia.Data.eContext.ConnectedUserSilent);
                return true;
            }

            using (var c = new LoginControl())
                return Global.Instance.ShowFormAutosize(Global.Instance.StyleManager, c, null, true, true);
        }
        #endregion
    }
}
