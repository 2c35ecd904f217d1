/*
 * Base form that takes part in the shared event system through Global. The constructor registers
 * it for the language-selection context. OnLoad then raises that context with the form itself as
 * the sender. When the notification comes back through RefreshElementStatus,
 * OnRefreshElementStatus applies translations only if this form was the sender, so each form's
 * load translates that form. The language section is the form's Name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DataSourceChange;
using DataSourceChange.Data;
using DataSourceChange.Interface;

using Language.Data;
using Language.Interface;

using RendaLia.Data;

namespace SeldaRio.Forms.Base
{
    public class Form : System.Windows.Forms.Form, IRefreshable, IRaiseEvent, IRaiseEventObject, ILanguage
    {
        private IContainer components = null;

        public Form()
        {
            // Builds the components container before registration, so Dispose has a container to
            // release.
            InitializeComponent();

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime
            || DesignMode) return;

            // Registration happens in the constructor, before OnLoad raises the event, so the form
            // is already listening when its own notification goes out.
            RaiseEventAdd(eContext.Selected_Language);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime
                && DesignMode) return;

            // SelectLanguage is not called directly; the form is translated when the event manager
            // calls RefreshElementStatus back on it.
            RaiseEvent(eContext.Selected_Language);
        }

        public void RaiseEventAdd(Context context)
        {
            Global.Instance.RaiseEventAdd(this, context);
        }

        public void RaiseEventSave()
        {
            Global.Instance.RaiseEventSave();
        }

        public void RaiseEvent(Context context, params object[] args)
        {
            Global.Instance.RaiseEvent(this, context, args);
        }

        public void RaiseEventOnlySender(Context context, params object[] args)
        {
            Global.Instance.RaiseEventOnlySender(this, context, args);
        }

        public void RaiseEventExcludeSender(Context context, params object[] args)
        {
            Global.Instance.RaiseEventExcludeSender(this, context, args);
        }

        public void RaiseEventAsync(Context context, params object[] args)
        {
            Global.Instance.RaiseEventAsync(this, context, args);
        }

        public void RefreshElementStatus(object sender, Context context, params object[] arg)
        {
            OnRefreshElementStatus(sender, context, arg);
        }

        protected virtual void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            // Notifications in this context from other senders, such as another form's load, are
            // ignored.
            if (context == eContext.Selected_Language && sender == this)
                SelectLanguage();
        }

        /// <summary>
        /// Uses the instance Name, so a form's translations are filed under its designer Name, for
        /// example "FormMain".
        /// </summary>
        public string LanguageSection { get { return this.Name; } }
        public LanguageElement[] LanguageKeys { get { return GetLanguageElements(); } }
        protected virtual LanguageElement[] GetLanguageElements()
        {
            // The default is an empty array, so a form that lists no elements still returns a
            // usable array.
            return new LanguageElement[0];
        }

        public void SelectLanguage()
        {
            Global.Instance.LanguageManager.SelectLanguage(this);
            this.RightToLeft = Global.Instance.LanguageManager.GetRightToLeft();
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FormBaseDockContent";
        }
    }
}
