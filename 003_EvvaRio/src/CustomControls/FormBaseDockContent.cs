/*
 * Base for docked windows. It forwards each event-raising call to Global with itself as sender,
 * applies the language on load, and joins ErrorGlobal's groups between shown and closing. Error
 * marks are repainted through a Label_ErrorManager built on first use. Refresh callbacks that
 * arrive off the UI thread are marshalled onto it before subclasses see them in
 * OnRefreshElementStatus. Subclasses add their own contexts and language keys by overriding
 * OnRefreshElementStatus and GetLanguageElements.
 */
using System;
using System.Windows.Forms;
namespace EvvaRio.CustomControls
{
    using DataSourceChange.Data;
    using DataSourceChange.Interface;
    using Language.Data;
    using Language.Interface;
    using MetroFramework.Components;
    using MetroFramework.Controls;
    using WeifenLuo.WinFormsUI.Docking;

    public class FormBaseDockContent : MetroDockContent, IRefreshable, IRaiseEvent, IRaiseEventObject, ILanguage, ICleanErrorIcon
    {
        public static string[] Languages = new string[] { "Sys001", "Language_English" };

        /// <summary>
        /// Set while the window fills its controls, so their change handlers do not write back.
        /// </summary>
        protected bool m_manual;

        /// <summary>
        /// Screen point of a control's top-left corner, or of its top-right one with shiftWidth.
        /// </summary>
        protected System.Drawing.Point GetLocationControl(System.Windows.Forms.Control control, bool shiftWidth = false)
        {
            // Location is relative to the parent, so the parent's PointToScreen converts it. For
            // example, Location (10,20) in a parent at screen (100,200) gives (110,220), or
            // (160,220) with shiftWidth and a Width of 50.
            System.Drawing.Point point = control.Parent.PointToScreen(control.Location);
            return shiftWidth ? new System.Drawing.Point(point.X + control.Width, point.Y) : point;
        }

        /// <returns></returns>
        protected virtual LanguageElement[] GetLanguageElements()
        {
            // Empty by default; subclasses supply their keys.
            return new LanguageElement[] { };
        }

        public RendaLia.ListLabel DefineLabels
        {
            get { return Global.Instance.DefineLabels; }
        }
        

        private Label_ErrorManager m_errorManager;
        public Label_ErrorManager ControlErrorManager
        {
            get 
            { 
                // Built on first use and then reused for the window's lifetime.
                if (m_errorManager == null)
                    m_errorManager = new Label_ErrorManager(this);
                return m_errorManager; 
            }
        }


        /// <summary>
        /// The window's Name serves as its language section.
        /// </summary>
        public string LanguageSection => Name;

        /// <summary>
        /// Rebuilt by GetLanguageElements on every read.
        /// </summary>
        public LanguageElement[] LanguageKeys => GetLanguageElements();

        public void SelectLanguage()
        {
            Global.Instance.LanguageManager.SelectLanguage(this);
        }

        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after the base load and its Load handlers.
            SelectLanguage();
        }

        /// <param name="context"></param>
        public void RaiseEventAdd(Context context)
        {
            Global.Instance.RaiseEventAdd(this, context);
        }

        public void RaiseEventSave()
        {
            Global.Instance.RaiseEventSave(this);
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

        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The window joins ErrorGlobal only once shown, and leaves it before the base closing
            // logic runs.
            ErrorGlobal.Instance.AddGroup(this);
        }

        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            ErrorGlobal.Instance.RemoveGroup(this);
            base.OnFormClosing(e);
        }

        void IRefreshable.RefreshElementStatus(object sender, Context context, params object[] arg)
        {
            // A disposed window ignores late refreshes. Invoke blocks the calling thread until the
            // UI thread has handled the refresh.
            if (IsDisposed) return;
            if (InvokeRequired)
            {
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
            // Only the error-invalidation context is handled here, by repainting the error marks
            // in the menus.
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
                // OnChangeValidate runs only when the state really changes, so setting the same
                // value twice repaints the tab header once.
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
            // Goes through the Validate setter, so the tab header repaints only if the state was
            // not already Undefined.
            Validate = ValidateState.Undefined;
        }
    }
}
