/*
 * Base user control that hands every event it raises to the shared Global singleton, with itself
 * as the sender. At run time it applies translated text and right-to-left layout when it loads; in
 * the designer it skips this. Notifications come in through RefreshElementStatus and go to the
 * overridable OnRefreshElement, which does nothing here. Subclasses choose which elements get
 * translated by overriding GetLanguageElements. The language section comes from the type name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DataSourceChange.Data;
using DataSourceChange.Interface;

using Language.Data;
using Language.Interface;

namespace SeldaRio.Controls.Base
{
    public partial class UserControlRefreshable : UserControl, IRefreshable, IRaiseEvent, IRaiseEventObject, ILanguage
    {
        /// <summary>
        /// Registers this control with DataSourceManager, through Global, for the given context.
        /// </summary>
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

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Both checks return before any language work, so the language manager is only reached
            // at run time.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            
            // Translation happens after base.OnLoad, so handlers on the Load event still see the
            // untranslated text.
            this.SelectLanguage();
        }

        public void RefreshElementStatus(object sender, Context context, params object[] arg)
        {
            OnRefreshElement(sender, context, arg);
        }

        /// <summary>
        /// Empty by default; subclasses override it to react to notifications passed in through
        /// RefreshElementStatus.
        /// </summary>
        protected virtual void OnRefreshElement(object sender, Context context, object[] arg)
        {
        }

        public string LanguageSection { get { return this.GetLanguagerSection(); } }
        public LanguageElement[] LanguageKeys { get { return GetLanguageElements(); } }

        public void SelectLanguage()
        {
            // Text is translated from LanguageSection and LanguageKeys first, then RightToLeft is
            // set from the manager's current language.
            Global.Instance.LanguageManager.SelectLanguage(this);
            this.RightToLeft = Global.Instance.LanguageManager.GetRightToLeft();
        }

        /// <summary>
        /// The section is the type's short name, not the instance Name. Example:
        /// SeldaRio.Controls.NetworkConfigurationPanel gives "NetworkConfigurationPanel", so
        /// renaming the class changes the section.
        /// </summary>
        protected virtual string GetLanguagerSection()
        {
            var splitType = this.GetType().ToString().Split('.');
            return splitType[splitType.Length - 1];
        }
        protected virtual LanguageElement[] GetLanguageElements()
        {
            // The default is an empty array rather than null, so a control that lists no elements
            // still returns a usable array.
            return new LanguageElement[0];
        }
    }
}
