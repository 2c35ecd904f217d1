// Stand-in for the outside wait-window library, written from its callers: WaitWindow.Show runs the handler
// while a small window shows e.Window.Message, and returns e.Result. The handler runs on the calling (UI)
// thread, since the handlers show message boxes and touch the screens; the small window is modeless and is
// drawn at once whenever the handler sets Message (no message pumping while the handler runs).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jacksonsoft
{
    public class WaitWindowEventArgs : EventArgs
    {
        public WaitWindowEventArgs(WaitWindow window, object[] arguments)
        {
            Window = window;
            Arguments = arguments;
        }

        /// <summary>The window showing the message; set its Message to tell the progress.</summary>
        public WaitWindow Window { get; }
        /// <summary>The arguments given to Show after the message.</summary>
        public object[] Arguments { get; }
        /// <summary>What Show returns.</summary>
        public object Result { get; set; }
    }

    public class WaitWindow
    {
        private readonly MessageForm m_form;

        private WaitWindow(string message)
        {
            m_form = new MessageForm { Text = message };
        }

        /// <summary>The text the window shows; setting it draws the window at once.</summary>
        public string Message
        {
            get { return m_form.Text; }
            set
            {
                m_form.Text = value;
                m_form.DrawNow();
            }
        }

        public static object Show(Control owner, EventHandler<WaitWindowEventArgs> handler)
        {
            return Show(owner, handler, "Please wait...");
        }

        /// <summary>Runs handler(window, e) with e.Arguments = args while the window shows message; returns e.Result.</summary>
        public static object Show(Control owner, EventHandler<WaitWindowEventArgs> handler, string message, params object[] args)
        {
            WaitWindow window = new WaitWindow(message);
            WaitWindowEventArgs e = new WaitWindowEventArgs(window, args ?? new object[0]);
            Cursor cursor = Cursor.Current;
            window.m_form.Open(owner);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                handler(window, e);
            }
            finally
            {
                window.m_form.Close();
                window.m_form.Dispose();
                Cursor.Current = cursor;
            }
            return e.Result;
        }

        /// <summary>A small borderless window that draws its Text in the middle.</summary>
        private class MessageForm : Form
        {
            private bool m_painted;

            public MessageForm()
            {
                FormBorderStyle = FormBorderStyle.FixedSingle;
                ControlBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                ClientSize = new Size(280, 70);
            }

            public void Open(Control owner)
            {
                Form ownerForm = owner == null ? null : owner as Form ?? owner.FindForm();
                bool owned = ownerForm != null && ownerForm.Visible;
                Rectangle area = owned ? ownerForm.Bounds : Screen.PrimaryScreen.WorkingArea;
                Location = new Point(area.X + (area.Width - Width) / 2, area.Y + (area.Height - Height) / 2);
                if (owned)
                    Show(ownerForm);
                else
                    Show();
                // It can be drawn only once the display has mapped it: wait for its first paint (a short while).
                DateTime until = DateTime.Now.AddSeconds(1);
                while (!m_painted && DateTime.Now < until)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }

            public void DrawNow()
            {
                if (!IsHandleCreated) return;
                using (Graphics g = CreateGraphics())
                    Draw(g);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Draw(e.Graphics);
                m_painted = true;
            }

            private void Draw(Graphics g)
            {
                g.Clear(BackColor);
                TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }
    }
}
