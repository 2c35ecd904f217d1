/*
 * Edits a three-part version as Major.Minor.Build in three two-character boxes separated by dot
 * labels. Set writes the parts into the boxes, and Get parses them back into a Version. A shared
 * KeyPress handler limits typing to digits, backspace and Ctrl+C/Ctrl+V. Text changes in any box
 * are re-raised as this control's own TextChanged event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Priletix.Controls
{
    public partial class TextBoxVersion : UserControlRefreshable
    {

        public TextBoxVersion()
        {
            InitializeComponent();
        }

        public void Set(Version version)
        {
            // Version.Build is -1 when the version was built with only major and minor, so this
            // box then shows "0".
            this.txt1.Text = version.Major.ToString();
            this.txt2.Text = version.Minor.ToString();
            this.txt3.Text = Math.Max(version.Build, 0).ToString();
        }

        public Version Get()
        {
            // int.Parse throws if a box is empty or holds anything other than an integer, for
            // example after all its digits are deleted.
            return new Version(int.Parse(this.txt1.Text.Trim()), int.Parse(this.txt2.Text.Trim()), int.Parse(this.txt3.Text.Trim()));
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace pass through unchanged; any other key is swallowed.
            String str = String.Empty + e.KeyChar.ToString();
            if (Char.IsDigit(str, 0))
            {
            }
            else if (e.KeyChar == (char)22 || e.KeyChar == (char)3)	// 붙여넣기 복사
            {
                // Characters 22 and 3 are kept only while Ctrl is actually held down.
                if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                    e.Handled = true;
            }
            else if (e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged();
        }

        private EventHandler textChangedHandler;

        [Browsable(true)]
        public event EventHandler TextChanged
        {
            add
            {
                // Lock-free update: combines the handler into the latest value and retries until
                // no other thread has changed the field between the read and the write.
                EventHandler current = this.textChangedHandler;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.textChangedHandler, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                EventHandler current = this.textChangedHandler;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.textChangedHandler, updated, expected);
                }
                while (current != expected);
            }
        }

        private void OnTextChanged()
        {
            // The sender is this control, not the inner text box that changed.
            if (this.textChangedHandler != null) this.textChangedHandler(this, EventArgs.Empty);
        }
    }
}
