using LannoTroLibrary.Interface;
using ZenbeVel.Data.Project;
using System;
using System.Windows.Forms;
namespace EvvaRio.CustomControls
{
    using DataSourceChange.Controls;
    using DataSourceChange.Data;
    using DataSourceChange.Interface;
    using ZenbeVel.Interface.Base;
    using ZenbeVel.Interface.Languages;
    using Language.Controls;
    using Language.Data;
    using MetroFramework.Components;
    using MetroFramework.Controls;
    using WeifenLuo.WinFormsUI.Docking;

    public class FormBaseDockContent : MetroDockContent, IRefreshElement, ICleanErrorIcon
    {
        public static string[] Languages = new string[] { "Sys001", "Language_English" };

        public FormBaseDockContent()
        {
            // This virtual call runs before the derived constructor body, so an override must not
            // depend on fields that body sets.
            RegistLanguageElements(GetLanguageElements());
        }

        /// <returns></returns>
        protected virtual LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { };
        }

        private DefineLabels m_defLabels;
        public DefineLabels DefineLabels
        {
            get 
            {
                // Created on first use and reused after that.
                if (m_defLabels == null)
                    m_defLabels = new DefineLabels((int)ID_ControlsLibrary.FormBaseDockContent);
                return m_defLabels; 
            }
        }
        

        private Label_ErrorManager m_errorManager;
        public Label_ErrorManager ControlErrorManager
        {
            get 
            { 
                if (m_errorManager == null)
                    m_errorManager = new Label_ErrorManager(this);
                return m_errorManager; 
            }
        }


        /// <param name="contextDataSource"></param>
        protected void RegistLanguageElements(Language.Data.LanguageElement[] contextDataSource)
        {
            languageManager.RegistLanguageElements(contextDataSource);
        }

        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The language is applied after the base load, once the controls exist.
            ApplyLanguage(languageManager);
        }

        /// <param name="context"></param>
        /// <param name="arg"></param>
        protected void RaiseEventAdd(Context context, object arg)
        {
            Global.Instance.RaiseEventAdd(this, context, arg);
        }

        /// <param name="context"></param>
        protected void RaiseEventAdd(Context context)
        {
            Global.Instance.RaiseEventAdd(this, context);
        }

        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The form joins the error groups when shown and leaves them on closing; the two calls
            // must stay paired.
            ErrorGlobal.Instance.AddGroup(this);
        }

        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            ErrorGlobal.Instance.RemoveGroup(this);
            base.OnFormClosing(e);
        }

        void IRefreshElement.RefreshElementStatus(object sender, Context context, object[] arg)
        {
            // Notifications that arrive after disposal are ignored.
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                // This calls OnRefreshElementStatus directly on the UI thread and blocks the
                // caller until it returns.
                base.Invoke(new MethodInvoker(() => { OnRefreshElementStatus(sender, context, arg); }));
                return;
            }

            OnRefreshElementStatus(sender, context, arg);
        }

        /// <param name="sender"></param>
        /// <param name="context"></param>
        /// <param name="arg"></param>
        protected virtual void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            // Overrides must call this base method, or InvalidateStatusErrors stops refreshing the
            // menus.
            if (context == (Context)(RendaLia.Data.eContext.InvalidateStatusErrors))
            {
                ControlErrorManager.ShowErrorStatusInMenus();
            }

        }


        private ValidateState m_validateState;
        public ValidateState Validate
        {
            get { return m_validateState; }
            protected set
            {
                // OnChangeValidate runs only on a real change; setting the same value again does
                // nothing.
                if (m_validateState != value)
                {
                    m_validateState = value;
                    OnChangeValidate();
                }
            }
        }

        protected virtual void OnChangeValidate()
        {
            ControlErrorManager.ShowErrorStatusInTabHeader();
        }

        void ICleanErrorIcon.CleanErrorIcon()
        {
            // Resetting to Undefined refreshes the tab header only if the state was something
            // else.
            Validate = ValidateState.Undefined;
        }
    }
}
