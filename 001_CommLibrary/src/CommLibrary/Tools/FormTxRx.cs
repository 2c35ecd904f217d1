/*
 * Log window for communication traffic. While its handle exists, the form is registered through
 * BaseComLib.AddHWndLog, and it is unregistered before the handle is destroyed. WndProc turns
 * WM_TX_STRING and WM_RX_STRING messages into timestamped, coloured lines in a read-only
 * RichTextBox. A toolbar clears the log and toggles auto-scroll.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using CommLibrary;
using Definition;

namespace CommLibrary.Tools
{
    public class FormTxRx : Form
    {
        public FormTxRx()
        {
            InitializeComponent();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registered only after handle creation, when Handle is valid; a recreated handle is
            // registered again.
            AddHWndToCommunication();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unregistered before base handling, while Handle still holds the registered value.
            RemoveHWndToCommunication();
            base.OnHandleDestroyed(e);
        }

        protected virtual void AddHWndToCommunication()
        {
            BaseComLib.AddHWndLog(Handle);
        }

        protected virtual void RemoveHWndToCommunication()
        {
            BaseComLib.RemoveHWndLog(Handle);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            eMessageCode code = (eMessageCode)m.Msg;
            string message = string.Empty;
            switch (code)
            {
                case eMessageCode.WM_TX_STRING:
                    // LParam must point to a null-terminated ANSI string that is still readable
                    // when this message is handled.
                    message = Marshal.PtrToStringAnsi(m.LParam);
                    AddLog("[TX]", message);
                    break;
                case eMessageCode.WM_RX_STRING:
                    message = Marshal.PtrToStringAnsi(m.LParam);
                    AddLog("[RX]", message);
                    break;
            }
        }

        private void AddLog(string cmd, string message)
        {
            DateTime now = DateTime.Now;
            // Builds for example "09:05:03.007"; each part is zero-padded, milliseconds to three
            // digits.
            string time = string.Format("{0}:{1}:{2}.{3}",
                                            now.Hour.ToString().PadLeft(2, '0'),
                                            now.Minute.ToString().PadLeft(2, '0'),
                                            now.Second.ToString().PadLeft(2, '0'),
                                            now.Millisecond.ToString().PadLeft(3, '0'));

            string line = string.Format("{0} - {1} : {2}", time, cmd, message);
            // TX lines are green and every other tag is orange.
            AppendText(txtMessage, line, (cmd == "[TX]") ? Color.Green : Color.Orange);
            // Pumps pending messages so the new line paints while traffic keeps arriving.
            Application.DoEvents();
        }

        public void ClearLog()
        {
            txtMessage.Text = string.Empty;
            Application.DoEvents();
        }

        private void btClearLog_Click(object sender, EventArgs e)
        {
            ClearLog();
        }

        bool m_autoScrol = true;
        private void btAutoScroll_Click(object sender, EventArgs e)
        {
            m_autoScrol = btAutoScroll.Checked;
            // With HideSelection false the box follows the caret to the end as text is appended;
            // setting it true is how auto-scroll is turned off.
            txtMessage.HideSelection = !m_autoScrol;
        }

        public void AppendText(RichTextBox box, string text, Color color)
        {
            //in case appending to the end, but can be modified to support insertion as well
            text += Environment.NewLine;
            // The caret must sit at the end with an empty selection before SelectionColor is set,
            // so the colour applies only to the appended text.
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.AppendText(text);
            // Restores the default colour so the next insertion does not inherit it.
            box.SelectionColor = box.ForeColor;
        }

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTxRx));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btClearLog = new System.Windows.Forms.ToolStripButton();
            this.btAutoScroll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.txtMessage = new System.Windows.Forms.RichTextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btAutoScroll,
            this.toolStripSeparator1,
            this.btClearLog});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1064, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btClearLog
            // 
            this.btClearLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btClearLog.Image = ((System.Drawing.Image)(resources.GetObject("btClearLog.Image")));
            this.btClearLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btClearLog.Name = "btClearLog";
            this.btClearLog.Size = new System.Drawing.Size(61, 22);
            this.btClearLog.Text = "Clear Log";
            this.btClearLog.Click += new System.EventHandler(this.btClearLog_Click);
            // 
            // btAutoScroll
            // 
            this.btAutoScroll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btAutoScroll.Checked = true;
            this.btAutoScroll.CheckOnClick = true;
            this.btAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btAutoScroll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btAutoScroll.Image = ((System.Drawing.Image)(resources.GetObject("btAutoScroll.Image")));
            this.btAutoScroll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAutoScroll.Name = "btAutoScroll";
            this.btAutoScroll.Size = new System.Drawing.Size(69, 22);
            this.btAutoScroll.Text = "Auto Scroll";
            this.btAutoScroll.Click += new System.EventHandler(this.btAutoScroll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMessage.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.HideSelection = false;
            this.txtMessage.Location = new System.Drawing.Point(0, 25);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(1064, 201);
            this.txtMessage.TabIndex = 2;
            this.txtMessage.Text = "";
            // 
            // FormTxRx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1064, 226);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormTxRx";
            this.Text = "Log Comunication";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private ToolStrip toolStrip1;
        private ToolStripButton btClearLog;
        private ToolStripButton btAutoScroll;
        private ToolStripSeparator toolStripSeparator1;
        private RichTextBox txtMessage;
    }
}
