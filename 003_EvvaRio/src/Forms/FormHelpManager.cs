/*
 * Small tool window that shows, and for administrators edits, the help text stored for a control
 * within a named section. ShowHelp must run before saving, because it records the section and
 * control that btSave_Click writes back through the language manager. A lock button toggles
 * whether the window stays above the others.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvvaRio.FormBase;

namespace EvvaRio.Forms
{
    public partial class FormHelpManager : FormBaseMetro
    {
        /// <summary>
        /// Starts true, so the window opens top-most with the lock button highlighted.
        /// </summary>
        private bool m_lockScreen = true;
        private Control m_control = null;
        private string m_section = string.Empty;

        public FormHelpManager()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateStatus();
            this.Location = GetLocation();
        }

        private Point GetLocation()
        {
            // With the window manager visible, the form sits just above it: manager at (100, 500)
            // and height 179 give (100, 321). Otherwise it goes to the bottom-right of the primary
            // working area: 1920x1040 with a 292x179 form gives (1628, 861).
            Point p = Global.Instance.WindowManager.Location;

            if (Global.Instance.WindowManager.Visible)
                return new Point(p.X, p.Y - Height);

            Rectangle rec = Screen.PrimaryScreen.WorkingArea;
            return new Point(
                                rec.Width - Width,
                                Screen.PrimaryScreen.WorkingArea.Height - Height
                            );
        }

        private void UpdateStatus()
        {
            btLock.Highlight = m_lockScreen;
            TopMost = m_lockScreen;
        }

        private void btLock_Click(object sender, EventArgs e)
        {
            m_lockScreen = !m_lockScreen;
            UpdateStatus();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Saves the trimmed text under the same section and control that ShowHelp last loaded.
            Global.Instance.LanguageManager.SetValueHelp(m_section, m_control, txtHelp.Text.Trim());
        }

        public void ShowHelp(string section, Control control)
        {
            // Non-administrators get no save button and a read-only text box.
            btSave.Visible = IsAdministrator();
            txtHelp.ReadOnly = !IsAdministrator();

            m_section = section;
            m_control = control;
            string help = Global.Instance.LanguageManager.GetValueHelp(m_section, m_control);

            // The control's own Text is used as the heading, so control must not be null.
            lbKey.Text = m_control.Text;
            txtHelp.Text = help;

            // For a non-administrator with no help text, the fields are still updated but a hidden
            // window is not opened.
            if (!IsAdministrator() && string.IsNullOrEmpty(help))
                return;

            // A visible window is reused, so repeated calls just replace its contents.
            if (!Visible)
                Show();
        }
    }
}
