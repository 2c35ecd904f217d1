using DataSourceChange;
using DataSourceChange.Data;
using DataSourceChange.Interface;
using Language;
using Language.Data;
using Language.Interface;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using Object = System.Object;

namespace Priletix.Controls
{
    /// <summary>
    /// Base panel that joins DataSourceManager on load and reacts to the user-type and language
    /// contexts.
    /// </summary>
    public class UserControlRefreshable : MetroUserControl, IRefreshable, IRaiseEvent, IRaiseEventObject, ILanguage
    {

        /// <summary>
        /// Handle of the deepest visible control under a screen point, found with Windows Forms
        /// calls (user32 is missing under Mono): the topmost open form holding the point, then its
        /// children down to the last one holding it. IntPtr.Zero when no form holds it.
        /// </summary>
        private static IntPtr WindowFromPoint(POINT point)
        {
            Control found = null;
            for (int i = Application.OpenForms.Count - 1; i >= 0 && found == null; i--)
                if (Application.OpenForms[i].Visible && Application.OpenForms[i].Bounds.Contains(point))
                    found = Application.OpenForms[i];
            for (Control child = found; child != null; child = found.GetChildAtPoint(found.PointToClient(point), GetChildAtPointSkip.Invisible))
                found = child;
            return found == null ? IntPtr.Zero : found.Handle;
        }


        public Color GetColorStyle()
        {
            return MetroPaint.GetStyleColor(this.Style);
        }
        public Color GetBackColorLightTheme()
        {
            return MetroPaint.BackColor.Button.Normal(this.Theme);
        }
        public Color GetBackColorTheme()
        {
            return MetroPaint.BackColor.Control.Normal(this.Theme);
        }
        public Color GetForeColorTheme()
        {
            return MetroPaint.ForeColor.Label.Normal(this.Theme);
        }

        private bool m_lockExternalEvent;
        public bool LockExternalEvent
        {
            get { return m_lockExternalEvent; }
            set { m_lockExternalEvent = value; }
        }

        /// <summary>
        /// OnSelectLanguage uses this directly, so it must be set before any instance loads outside
        /// the designer.
        /// </summary>
        private static LanguageManager m_languageManger;
        public static LanguageManager LanguageManger
        {
            get { return m_languageManger; }
            set { m_languageManger = value; }
        }
        /// <summary>
        /// These contexts are static and shared by every panel. RefreshElementStatus compares
        /// incoming contexts against them with ==.
        /// </summary>
        public static Context ContextSave { get; set; }
        public static Context ContextUserType { get; set; }
        public static Context ContextSelectLanguage { get; set; }
        public void RaiseEventAdd(Context context)
        {
            // Skipped in the designer so design surfaces never register with the bus.
            if ((base.DesignMode && LicenseManager.UsageMode == LicenseUsageMode.Designtime))
                return;
            DataSourceManager.Add(this, context);
        }
        public void RaiseEventSave()
        {
            if ((base.DesignMode && LicenseManager.UsageMode == LicenseUsageMode.Designtime))
                return;
            // Save always uses the shared ContextSave and is raised asynchronously.
            DataSourceManager.RaiseEventAsync(this, ContextSave);
        }
        public void RaiseEvent(Context context, params object[] args)
        {
            if ((base.DesignMode && LicenseManager.UsageMode == LicenseUsageMode.Designtime))
                return;
            DataSourceManager.RaiseEvent(this, context, args);
        }
        public void RaiseEventOnlySender(Context context, params object[] args)
        {
            if ((base.DesignMode && LicenseManager.UsageMode == LicenseUsageMode.Designtime))
                return;
            DataSourceManager.RaiseEventOnlySender(this, context, args);
        }
        public void RaiseEventExcludeSender(Context context, params object[] args)
        {
            if ((base.DesignMode && LicenseManager.UsageMode == LicenseUsageMode.Designtime))
                return;
            DataSourceManager.RaiseEventExcludeSender(this, context, args);
        }
        public void RaiseEventAsync(Context context, params object[] args)
        {
            if ((base.DesignMode && LicenseManager.UsageMode == LicenseUsageMode.Designtime))
                return;
            DataSourceManager.RaiseEventAsync(this, context, args);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if ((base.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime))
                return;

            // The panel registers first, then applies the language, then hooks the help handlers
            // on captions.
            RaiseEventAdd(ContextUserType);
            RaiseEventAdd(ContextSelectLanguage);

            SelectLanguage();
            SelectHelp();
        }
        public void RefreshElementStatus(object sender, Context context, params object[] arg)
        {
            // While locked, neither the built-in handling nor OnRefreshElement runs.
            if (LockExternalEvent)
                return;


            if (context == ContextUserType)
                RefreshUserType();


            if (context == ContextSelectLanguage)
                SelectLanguage();

            
            // This runs for every context, including the two above, after their own handling.
            OnRefreshElement(sender, context, arg);
        }

        protected void RefreshUserType()
        {
            OnRefreshUserType();
        }
        protected virtual void OnRefreshElement(object sender, Context context, object[] arg)
        {

        }
        protected virtual void OnRefreshUserType()
        {

        }


        public string LanguageSection
        {
            get { return this.GetLanguagerSection(); }
        }
        public LanguageElement[] LanguageKeys
        {

            get { return this.GetLanguageElements(); }
        }

        public void SelectLanguage()
        {
            if (base.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            this.OnSelectLanguage();
        }

        /// <summary>
        /// Only elements whose Item is a Label get the help handlers. The base returns none, so
        /// nothing is hooked unless overridden.
        /// </summary>
        void SelectHelp()
        {
            LanguageElement[] les = this.GetLanguageElements();
            Label lbl;
            foreach (var item in les)
            {
                lbl = item.Item as Label;
                if (lbl != null)
                {
                    lbl.Click += new EventHandler(ControlHelp_Click);
                    lbl.MouseHover += new EventHandler(ControlHelp_MouseHover);
                }
            }
        }
        public void ControlHelp_MouseHover(Object sender, EventArgs e)
        {
            Control control = sender as Control;
            // Resetting first lets a caption lose the help cursor on its next hover once
            // OnWithHelp returns false.
            control.Cursor = Cursors.Default;
            if (this.OnWithHelp(control))
                control.Cursor = Cursors.Help;
        }
        public void ControlHelp_Click(Object sender, EventArgs e)
        {
            this.OnControlHelpClick(sender as Control);
        }

        /// <summary>
        /// Returns the last dot-separated part of the type name. For example,
        /// "Priletix.Controls.CustomerPanel" gives "CustomerPanel", and a nested type keeps its
        /// "Outer+Inner" form.
        /// </summary>
        protected virtual string GetLanguagerSection()
        {
            string name = this.GetType().ToString();
            string[] names = name.Split('.');
            return names[names.Length - 1];
        }
        protected virtual LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[0];
        }
        protected virtual void OnSelectLanguage()
        {
            LanguageManger.SelectLanguage(this);
            // Direction is read after the texts are applied.
            this.RightToLeft = LanguageManger.GetRightToLeft();
        }
        protected virtual bool OnWithHelp(Control control)
        {
            return false;
        }
        protected virtual void OnControlHelpClick(Control control)
        {

        }


        protected Point GetLocationControl(Control control, bool shiftWidth = false)
        {
            // Location is in the parent's coordinates, so the result matches the screen only for
            // direct children of this panel. shiftWidth gives the top-right corner instead.
            Point point = this.PointToScreen(control.Location);

            if (shiftWidth)
                return new Point(point.X + control.Width, point.Y);

            return new Point(point.X, point.Y);
        }


        /// <summary>
        /// General method that allow you to know if the control is Visible To the user
        /// In most of the cases we can rely on the control visible property the control are not visible to our sight
        /// only if they are outside of the screen.
        /// Sometimes with Multi screens we stil have some issues when using that property.
        ///</summary>
        public static bool IsControlVisibleToUser(Control control)
        {
            /// getting the Position of the Control (in respect of the Screen)
            Point pos = control.PointToScreen(Point.Empty);
            /// These are the points that we are going to test.
            /// we need more than on point in order not to get confused
            /// in case of few controls on top of each other
            POINT[] poinToTest = {
                (POINT)pos, /// Top Left corner
                (POINT)new Point(pos.X + control.Width - 1, pos.Y), /// Top Right corner
                (POINT)new Point(pos.X, pos.Y + control.Height - 1),/// Bottom Left corner
                (POINT)new Point(pos.X + control.Width - 1, pos.Y + control.Height - 1) , /// Bottom  right corner
                (POINT)new Point(pos.X + (control.Width / 2), pos.Y + (control.Height / 2)) , /// midlle   center
             };
            /// Testing for each point 
            foreach (POINT p in poinToTest)
            {
                /// Getting the window of the control in that particular point
                IntPtr wind = WindowFromPoint(p);
                /// Determening that Wind is a window.
                Control ctrl = Control.FromChildHandle(wind);
                // Handles that belong to no Windows Forms control, such as another application's
                // window, are skipped.
                if (ctrl != null)
                {
                    /// Determening that we got back the same window as the control itself 
                    /// or the Control contains the found control 
                    if (control == ctrl || control.Contains(ctrl))
                        return true;

                }
            }
            // For example, a 100x40 control at (10,20) tests (10,20), (109,20), (10,59), (109,59)
            // and (60,40). If none of these hits the control or a child, it counts as hidden.
            return false;
        }



        /// <summary>
        /// A screen point as two ints, the form WindowFromPoint takes. The implicit conversions let
        /// Drawing points be passed directly.
        /// </summary>
        public struct POINT
        {
            public int X;
            public int Y;
            public POINT(int x, int y)
            {
                this.X = x;
                this.Y = y;
            }
            /// converting POINT to system.drawing.Point
            public static implicit operator Point(POINT p)
            {

                return new Point(p.X, p.Y);
            }
            /// converting system.drawing.Point to POINT
            public static implicit operator POINT(Point p)
            {
                return new POINT(p.X, p.Y);
            }
        }
    }
}
