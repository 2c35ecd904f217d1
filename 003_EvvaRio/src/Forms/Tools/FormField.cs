using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvaRio.Forms.Tools
{
    /// <summary>
    /// Borderless pop-up that shows one field editor just below OwnerRectangle (screen
    /// coordinates). It closes when it loses focus or on Escape, and then repaints Sender, the
    /// control whose value was edited.
    /// </summary>
    public class FormField : Form
    {
        public Control Sender { get; set; }
        public Rectangle OwnerRectangle { get; set; }

        public FormField()
        {
            FormBorderStyle = FormBorderStyle.None;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            KeyPreview = true;
        }

        public void SetObject(Control control)
        {
            Controls.Clear();
            Controls.Add(control);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Location = new Point(OwnerRectangle.Left, OwnerRectangle.Bottom);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (Sender != null && !Sender.IsDisposed)
                Sender.Refresh();
        }
    }
}
