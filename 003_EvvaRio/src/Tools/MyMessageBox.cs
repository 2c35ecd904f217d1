/*
 * Replacement for MessageBox.Show that shows messages in the program's own MessageControl dialog.
 * Each overload fills in defaults and forwards, directly or through a chain, to the six-argument
 * IWin32Window version, which is the only one that builds and shows a dialog. Missing values
 * default to the title "Notification", an OK button, no icon and the first button as the default
 * button. The call blocks until the user closes the dialog, then returns the chosen button's
 * result.
 */
using System.Drawing;
using System.Windows.Forms;
using EvvaRio.FormBase;

namespace EvvaRio.Tools
{
    public static class MyMessageBox
    {

        /// <summary>
        /// The IWin32Window overloads add one default per step: first the title, then the OK
        /// button, then no icon, then Button1.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string message)
        {
            return Show(owner, message, "Notification");
        }

        public static DialogResult Show(IWin32Window owner, string message, string title)
        {
            return Show(owner, message, title, MessageBoxButtons.OK);
        }

        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons)
        {
            return Show(owner, message, title, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, message, title, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultbutton)
        {
            //create
            DialogResult dialogresult = DialogResult.None;
            // A new dialog is created on each call, so settings from one message never carry over
            // to the next.
            MessageControl control = new MessageControl();

            //setting
            control.Properties.Buttons = buttons;
            control.Properties.DefaultButton = defaultbutton;
            control.Properties.Icon = icon;
            control.Properties.Message = message;
            control.Properties.Title = title;

            control.ShowInTaskbar = true;
            control.TopMost = true;

            // Appearance is arranged after every property is set and before the dialog is shown,
            // so the layout uses this call's message, title, icon and buttons.
            control.ArrangeApperance();

            control.StartPosition = FormStartPosition.CenterScreen;
            control.BringToFront();
            // ShowDialog blocks until the dialog closes. The DialogResult.None set at the start is
            // always overwritten here.
            dialogresult = control.ShowDialog();

            return dialogresult;
        }

        public static DialogResult Show(Control owner, string message)
        {
            return Show(owner, message, "Notification");
        }

        public static DialogResult Show(Control owner, string message, string title)
        {
            return Show(owner, message, title, MessageBoxButtons.OK);
        }

        public static DialogResult Show(Control owner, string message, string title, MessageBoxButtons buttons)
        {
            return Show(owner, message, title, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(Control owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The Control chain ends here, casting the owner to IWin32Window and passing Button1
            // as the default button to the main overload.
            return Show((IWin32Window)owner, message, title, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string message)
        {
            // The null is cast to Control so the call binds to the Control overloads rather than
            // the IWin32Window ones; both chains end in the same method.
            return Show((Control)null, message, "Notification");
        }

        public static DialogResult Show(string message, string title)
        {
            return Show((Control)null, message, title, MessageBoxButtons.OK);
        }

        public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
        {
            return Show((Control)null, message, title, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // This overload skips the Control chain and goes straight to the main method with a
            // null owner.
            return Show((IWin32Window)null, message, title, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        private static Point GetCenterScreen(Size size)
        {
            Point point = new Point(0, 0);
            Rectangle workArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            point.X = (workArea.Width / 2) - (size.Width / 2);
            point.Y = ((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2) - (size.Height / 2));

            return point;
        }

        private static void ModalState(MessageControl control)
        {
            while (control.Visible)
            {
            }
        }

    }
}
