/*
 * A Metro-styled base form that hooks into the Global event hub and keeps its theme, language and
 * help cursors in step with the app configuration. The constructor registers three contexts and
 * applies the configured theme. OnLoad raises the theme and language contexts with only this form
 * as sender. OnRefreshElementStatus reacts to those contexts, and the language branch relabels the
 * form and wires help handlers onto its labels. Subclasses add their own behaviour by supplying
 * GetLanguageElements and overriding OnRefreshUserType, OnWithHelp or OnControlHelpClick.
 */
using DataSourceChange.Data;
using DataSourceChange.Interface;
using ZenbeVel;
using RendaLia;
using RendaLia.Data;
using Language;
using Language.Data;
using Language.Interface;
using MetroFramework.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using EvvaRio.CustomControls;

namespace EvvaRio.FormBase
{
    public partial class FormBaseMetro : MetroFramework.Forms.MetroForm, IRefreshable, IRaiseEvent, IRaiseEventObject, ILanguage
    {
        protected bool m_manual;
        /// <summary>
        /// Pen for the one-pixel border drawn in OnPaint. Each RefreshTheme call builds a new one,
        /// coloured from the configured Style rather than from the styleColor argument.
        /// </summary>
        protected Pen m_pen;

        public FormBaseMetro()
        {
            InitializeComponent();

            // In the designer the constructor stops here, so none of the Global.Instance calls
            // below run.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && this.DesignMode)
            {
                return;
            }

            // These are the three contexts that OnRefreshElementStatus tests for.
            RaiseEventAdd(eContext.Refresh_Theme);
            RaiseEventAdd(eContext.UserTypeChange);
            RaiseEventAdd(eContext.Selected_Language);
            // This must run before the first paint, because OnPaint draws with m_pen and only
            // RefreshTheme assigns it.
            RefreshTheme();
            ShadowType = MetroFramework.Forms.MetroFormShadowType.None;

        }

        /// <summary>
        /// Refresh theme 
        /// </summary>
        /// <param name="withRefresh">Refresh UI</param>
        protected void RefreshTheme(bool withRefresh = false)
        {
            // The overload without a colour takes the colour from AppConfiguration.StyleColor.
            RefreshTheme(Global.Instance.AppConfiguration.StyleColor, withRefresh);
        }

        /// <summary>
        /// Refresh theme
        /// </summary>
        /// <param name="styleColor">New style</param>
        /// <param name="withRefresh">Refresh UI</param>
        protected void RefreshTheme(Color styleColor, bool withRefresh = false)
        {
            this.metroStyleManager.Style = Global.Instance.AppConfiguration.Style;
            this.metroStyleManager.Theme = Global.Instance.AppConfiguration.Theme;
            this.metroStyleManager.StyleColor = styleColor;
            m_pen = new Pen(MetroPaint.GetStyleColor(Global.Instance.AppConfiguration.Style));

            // The constructor passes false because nothing has been painted yet; event-driven
            // refreshes pass true so the new colours and border show at once.
            if (withRefresh)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Refresh UI for user type change
        /// </summary>
        protected void RefreshUserType()
        {
            OnRefreshUserType();
        }

        #region IRefreshable

        /// <summary>
        /// Refresh element status
        /// </summary>
        public void RefreshElementStatus(object sender, Context context, params object[] arg)
        {
            // This public entry forwards to a virtual method so subclasses can extend the handling
            // and call base to keep theme, language and user-type support.
            OnRefreshElementStatus(sender, context, arg);
        }

        /// <summary>
        /// Refresh element status
        /// </summary>
        protected virtual void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            //Refresh status
            if (context == eContext.Refresh_Theme)
            {
                // A theme change is applied only when the sender is this form (the OnLoad case) or
                // a SettingsSoftwareControl; other senders are ignored.
                if (sender == (object)this || sender is SettingsSoftwareControl)
                {
                    RefreshTheme(true);
                }
            }

            //Refresh language
            if (context == eContext.Selected_Language)
            {
                if (sender == (object)this || sender is EvvaRio.CustomControls.ComboBoxLanguage)
                {
                    // Texts are selected first, then SelectHelp attaches help handlers to the same
                    // label set from GetLanguageElements.
                    SelectLanguage();
                    SelectHelp();
                }
            }

            //Refresh UI for user type change
            if (context == eContext.UserTypeChange)
            {
                // Unlike the two branches above, this runs for any sender.
                RefreshUserType();
            }
        }

        /// <summary>
        /// Refresh UI for user type change
        /// </summary>
        protected virtual void OnRefreshUserType()
        {
        }

        #endregion IRefreshable

        #region Override Method

        /// <summary>
        /// OnLoad Event
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime && this.DesignMode)
            {
                return;
            }

            //Send event to refresh "This" object
            RaiseEventOnlySender(eContext.Refresh_Theme);
            // Both contexts are raised with this form as sender, which the sender checks in
            // OnRefreshElementStatus accept, so the first styling and translation go through the
            // same handler as later changes.
            RaiseEventOnlySender(eContext.Selected_Language);
        }

        /// <summary>
        /// OnPaint Event
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle rec = ClientRectangle;
            // DrawRectangle covers Width+1 by Height+1 pixels. With a 534x327 client area, the
            // outline spans x 0..533 and y 0..326, so the right and bottom edges stay inside the
            // form.
            rec.Width -= 1;
            rec.Height -= 1;
            e.Graphics.DrawRectangle(m_pen, rec);
        }

        #endregion Override Method

        #region ILanguage

        /// <summary>
        /// The form Name is the language section and is also used as the key for help lookup and
        /// display.
        /// </summary>
        public string LanguageSection => Name;

        /// <summary>
        /// This is evaluated on every access, so each read builds a new array from
        /// GetLanguageElements.
        /// </summary>
        public LanguageElement[] LanguageKeys => GetLanguageElements();

        protected virtual LanguageElement[] GetLanguageElements()
        {
            // By default there is nothing to translate and no label gets help handlers.
            return new LanguageElement[] { };
        }

        public virtual void SelectLanguage()
        {
            // RightToLeft is read after the language is applied, so the layout direction follows
            // the selected language.
            Global.Instance.LanguageManager.SelectLanguage(this);
            // check if languages are rtl and change form direction accordingly
            this.RightToLeft = Global.Instance.LanguageManager.GetRightToLeft();
        }

        private void SelectHelp()
        {
            LanguageElement[] languageElements = GetLanguageElements();
            Label control;
            foreach (LanguageElement languageElement in languageElements)
            {
                // Only Label items get help handlers; other elements, such as buttons, are
                // skipped.
                control = (languageElement.Item as Label);
                if (control != null)
                {
                    // Removing the handlers before adding them keeps one subscription per label
                    // when the language is selected more than once; removing a handler that was
                    // never added does nothing.
                    control.Click -= ControlHelp_Click;
                    control.MouseHover -= ControlHelp_MouseHover;
                    control.Click += ControlHelp_Click;
                    control.MouseHover += ControlHelp_MouseHover;
                }
            }
        }

        public void ControlHelp_MouseHover(object sender, EventArgs e)
        {
            Control control = (sender as Control);
            // The cursor is reset first, so a label whose help text has gone loses its help
            // cursor.
            control.Cursor = Cursors.Default;
            if (OnWithHelp(control))
            {
                control.Cursor = Cursors.Help;
            }
        }

        public void ControlHelp_Click(object sender, EventArgs e)
        {
            OnControlHelpClick(sender as Control);
        }

        protected virtual bool OnWithHelp(Control control)
        {
            // Help counts as available when the manager has text for this form and control, or for
            // any administrator even when the text is empty.
            string text = Global.Instance.LanguageManager.GetValueHelp(Name, control);
            if (!String.IsNullOrEmpty(text) || IsAdministrator())
            {
                return true;
            }

            return false;
        }

        protected virtual void OnControlHelpClick(Control control)
        {
            Global.Instance.HelpManager.ShowHelp(Name, control);
        }

        public eLanguage GetCurrentLanguage()
        {
            return Global.Instance.LanguageManager.LanguageSelected;
        }

        #endregion ILanguage

        #region Common Functions

        /// <summary>
        /// Get Point for the Dialog
        /// </summary>
        /// <param name="control">Control pressed</param>
        /// <returns>Return the location of the dialog</returns>
        protected Point GetLocationControl(Control control)
        {
            // The control's Location is converted with this form's PointToScreen, and the result
            // is its top-right corner. With the client origin at screen (300,200) and a control at
            // (10,20) that is 100 wide, the result is (410,220).
            Point locationControl = PointToScreen(control.Location);
            return new Point(locationControl.X + control.Width, locationControl.Y);
        }

        /// <summary>
        /// ShowDialog
        /// </summary>
        /// <param name="owner">Owner of the dialog</param>
        /// <param name="form">Dialog</param>
        /// <returns></returns>
        public static DialogResult ShowDialog(Form owner, Form form)
        {
            DialogResult result = DialogResult.None;

            // This centres the dialog on the owner. With owner Left 100 and Width 800 and a dialog
            // 400 wide, X = 100 + 400 - 200 = 300.
            int X = owner.Left + (owner.Width / 2) - (form.Width / 2);
            int Y = owner.Top + (owner.Height / 2) - (form.Height / 2);

            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(X, Y);

            // The call is modal and returns only when the dialog closes.
            result = form.ShowDialog();

            return result;
        }

        public bool IsUser()
        {
           return Global.Instance.LoginManger.IsUser();
        }

        public bool IsAdministrator()
        {
           return Global.Instance.LoginManger.IsAdministrator();
        }

        public bool IsDeveloper()
        {
            return Global.Instance.LoginManger.IsDeveloper();
        }

        #endregion Common Functions

        #region IRaiseEvent

        /// <summary>
        /// Raise Event Add
        /// </summary>
        public void RaiseEventAdd(Context context)
        {
            // Each IRaiseEvent and IRaiseEventObject method forwards to Global.Instance with this
            // form as the sender.
            Global.Instance.RaiseEventAdd(this, context);
        }

        /// <summary>
        /// Raise Event Save
        /// </summary>
        public void RaiseEventSave()
        {
            Global.Instance.RaiseEventSave();
        }

        /// <summary>
        /// Raise Event
        /// </summary>
        /// <param name="context">Event Context</param>
        /// <param name="args">Event Parameters</param>
        public void RaiseEvent(Context context, params object[] args)
        {
            Global.Instance.RaiseEvent(this, context, args);
        }

        #endregion IRaiseEvent

        #region IRaiseEventOject

        /// <summary>
        /// Raise Event Only Sender
        /// </summary>
        /// <param name="context">Event Context</param>
        /// <param name="args">Event Parameters</param>
        public void RaiseEventOnlySender(Context context, params object[] args)
        {
            Global.Instance.RaiseEventOnlySender(this, context, args);
        }

        /// <summary>
        /// Raise Event Exclude Sender
        /// </summary>
        /// <param name="context">Event Context</param>
        /// <param name="args">Event Parameters</param>
        public void RaiseEventExcludeSender(Context context, params object[] args)
        {
            Global.Instance.RaiseEventExcludeSender(this, context, args);
        }

        /// <summary>
        /// Raise Event Async
        /// </summary>
        /// <param name="context">Event Context</param>
        /// <param name="args">Event Parameters</param>
        public void RaiseEventAsync(Context context, params object[] args)
        {
            Global.Instance.RaiseEventAsync(this, context, args);
        }

        #endregion IRaiseEventOject
    }
}
