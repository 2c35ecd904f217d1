/*
 * Shows credential editors for the Collaborator and Technical user entries and saves them through
 * the engine. OnLoad binds each editor to its user from the login manager. Load_UI then reads the
 * logged-in user, refreshes both editors and hides those the user's role may not edit. Save_UI
 * validates only the visible editors, in the fixed order Collaborator then Technical, and persists
 * the login manager only when every visible editor accepts its input.
 */
using Priletix.Controls;
using ZenbeVel.Base;
using System;

namespace EvvaRio.CustomControls
{
    public partial class LoginManagerControl : UserControlRefreshable, IControl
    {
        //---------------------------------------------------------------
        #region Properties Multilanguage

        Language.Data.ElementVirtual Title = Language.Data.ElementVirtual.Create("Title", "Edit credentials");

        public LoginManagerControl()
        {
            InitializeComponent();
        }

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            // Title is the only element handed to the language system, so it is the only text here
            // that gets translated.
            return new Language.Data.LanguageElement[] { Title };
        }

        #endregion

        #region Load

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Binding happens on load, after InitializeComponent has created both editors, so the
            // User values set to null by the designer are replaced here.
            InitializeControls();
        }

        #endregion

        //---------------------------------------------------------------
        #region Manager

        RendaLia.LoginManger Manager { get { return Global.Instance.LoginManger; } }

            
        #endregion
        //---------------------------------------------------------------

        //---------------------------------------------------------------
        #region Initialize UserType

        private void InitializeControls()
        {
            // Each editor gets the manager's entry for one fixed user type, not the logged-in
            // user; who may see an editor is decided later in UpdateControls.
            lmiCollaborator.User = Manager.Users.GetItem(RendaLia.Enum.UserType.Collaborator);
            lmiTechnical.User = Manager.Users.GetItem(RendaLia.Enum.UserType.Technical);
        }

        #endregion
        //---------------------------------------------------------------

        //---------------------------------------------------------------
        #region UpdateControls

        RendaLia.Data.User m_user;

        void UpdateControls()
        {
            // Role order sets what is shown: the Collaborator editor needs a role above Technical,
            // the Technical editor a role above User.
            lmiCollaborator.Visible = m_user.Type > RendaLia.Enum.UserType.Technical;
            lmiTechnical.Visible = m_user.Type > RendaLia.Enum.UserType.User;
        }
            
        #endregion
        //---------------------------------------------------------------
        #region IControl

        public string GetTitle()
        {
            return Title.Text;
        }

        public void Load_UI()
        {
            // The logged-in user is captured here because UpdateControls reads m_user; calling
            // UpdateControls before Load_UI would find m_user unset.
            m_user = Manager.UserLogged;
            //
            lmiCollaborator.Load_UI();
            lmiTechnical.Load_UI();
            //
            UpdateControls();
        }
        
        public bool Save_UI()
        {
            // The first editor that rejects its input gets focus, and the method returns false
            // before anything is saved. The Visible getter also reads false while this control
            // itself is hidden, so in that case both editors are skipped.
            if (lmiCollaborator.Visible && !lmiCollaborator.Save_UI())
            {
                lmiCollaborator.Focus();
                return false;
            }
            //
            if (lmiTechnical.Visible && !lmiTechnical.Save_UI())
            {
                lmiTechnical.Focus();
                return false;
            }
            //
            Global.Instance.Engine.SaveLoginManager();
            //
            return true;

        }

        #endregion
        //---------------------------------------------------------------
    }
}
