/*
 * A base window for dockable panels that connects them to the Global.Instance event hub and its
 * language manager. At run time the constructor registers for Selected_Language, and OnLoad raises
 * that context with the panel as sender. The handler acts on Selected_Language only when the panel
 * itself is the sender and then applies the translations. Subclasses supply their translatable
 * controls through GetLanguageElements and can extend the handling by overriding
 * OnRefreshElementStatus. Each IRaiseEvent method forwards to the hub with this panel as sender.
 */
using System;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using DataSourceChange.Interface;
using RendaLia.Data;
using DataSourceChange.Data;
using Language.Interface;
using Language.Data;

namespace SeldaRio.Forms.Base
{
    public class DockContent : WeifenLuo.WinFormsUI.Docking.DockContent, IRefreshable, IRaiseEvent, IRaiseEventObject, ILanguage
    {
        private System.ComponentModel.IContainer components;

        #region Constructor
        public DockContent()
        {
            InitializeComponent();

            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || this.DesignMode)
                return;

            RaiseEventAdd(eContext.Selected_Language);
        }
        #endregion

        #region Override Method
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime && this.DesignMode)
                return;

            RaiseEvent(eContext.Selected_Language);
        }

        /// <summary>
        /// Setting Text also sets TabText, so the dock tab caption matches the window title.
        /// </summary>
        public override string Text 
        {
            get { return base.Text; }
            set 
            { 
                base.TabText = value;
                base.Text = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Implemented Interface IRaiseEvent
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
        #endregion

        #region Implemented Interface IRefreshable
        public void RefreshElementStatus(object sender, Context context, params object[] arg)
        {
            OnRefreshElementStatus(sender, context, arg);
        }

        /// <summary>
        /// An override that doesn't call this base method loses the language switch.
        /// </summary>
        protected virtual void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            if (context == eContext.Selected_Language && sender == this)
            {
                SelectLanguage();
            }
        }
        #endregion

        #region Implemented Interface ILanguage
        /// <summary>
        /// The section name is the form's Name, not its type name.
        /// </summary>
        public string LanguageSection { get { return this.Name; } }

        public LanguageElement[] LanguageKeys { get { return GetLanguageElements(); } }

        protected virtual LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { };
        }
        #endregion

        /// <summary>
        /// The manager applies the translated texts, and then the whole form takes the manager's
        /// right-to-left setting.
        /// </summary>
        public void SelectLanguage()
        {
            Global.Instance.LanguageManager.SelectLanguage(this);
            this.RightToLeft = Global.Instance.LanguageManager.GetRightToLeft();
        }

        #region Component Designer
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FormBaseDockContent";
        }
        #endregion
    }
}
