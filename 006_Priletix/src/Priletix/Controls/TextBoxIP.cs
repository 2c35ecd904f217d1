/*
 * Five child text boxes (four bytes, then the port) and four separator labels make up one address
 * field. Typing first passes Box_KeyPress, which drops non-digits and turns '.' or ':' into a jump
 * to the next visible box. Every text change then passes Box_TextChanged: it checks the box with
 * IsValid, puts back the last accepted text from Tag when the check fails, and raises this
 * control's TextChanged when it passes. IP joins the boxes into a string or splits a string into
 * them, and OnLayout spreads four or five boxes evenly over the width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Priletix.Controls
{
    /// <summary>
    /// IPv4 address in four boxes of one byte each, plus a port box when WithPort is set. IP and
    /// Text give "a.b.c.d" (with ":port" when a port is entered), or "" when every box is empty. A
    /// box takes digits only and refuses a value over 255 (65535 for the port), whether typed,
    /// pasted or set; '.' or ':' moves to the next box. LockBox1..4 make a byte read-only.
    /// </summary>
    public class TextBoxIP : UserControlRefreshable
    {
        /// <summary>
        /// Indexes 0 to 3 are the bytes and 4 is the port; Array.IndexOf on this order gives a
        /// box's maximum and the box that focus moves to next.
        /// </summary>
        private readonly TextBox[] m_boxes = new TextBox[5];
        /// <summary>
        /// Labels 0 to 2 show '.', and label 3 shows ':' and sits before the port box.
        /// </summary>
        private readonly Label[] m_separators = new Label[4];
        private readonly ToolTip m_toolTip = new ToolTip();
        private string m_toolTipText = "";
        private bool m_withPort;

        /// <summary>
        /// MaxLength stops typing at 3 digits for a byte and 5 for the port; IsValid must still
        /// refuse values such as 300 that fit in that length.
        /// </summary>
        public TextBoxIP()
        {
            for (int i = 0; i < m_boxes.Length; i++)
            {
                // Tag keeps the box's last accepted text, put back when a change is refused.
                m_boxes[i] = new TextBox { BorderStyle = BorderStyle.None, TextAlign = HorizontalAlignment.Center, MaxLength = i < 4 ? 3 : 5, Tag = "" };
                m_boxes[i].KeyPress += Box_KeyPress;
                m_boxes[i].TextChanged += Box_TextChanged;
                Controls.Add(m_boxes[i]);
            }
            for (int i = 0; i < m_separators.Length; i++)
            {
                m_separators[i] = new Label { Text = i < 3 ? "." : ":", AutoSize = false, TextAlign = ContentAlignment.MiddleCenter };
                Controls.Add(m_separators[i]);
            }
            // The port box and its ':' stay hidden until WithPort turns them on.
            m_boxes[4].Visible = m_separators[3].Visible = false;
            Size = new Size(143, 20);
        }

        [DefaultValue("")]
        public string IP
        {
            get
            {
                // All five boxes are checked, the port box included, so a fully cleared address
                // reads "" rather than "...".
                if (m_boxes.All(box => box.Text == ""))
                    return "";
                // Empty bytes keep their place: boxes "192", "168", "" and "1" give "192.168..1".
                string ip = string.Join(".", m_boxes.Take(4).Select(box => box.Text));
                return m_withPort && m_boxes[4].Text != "" ? ip + ":" + m_boxes[4].Text : ip;
            }
            set
            {
                string[] parts = (value ?? "").Split(':');
                string[] bytes = parts[0].Split('.');
                for (int i = 0; i < 4; i++)
                    m_boxes[i].Text = i < bytes.Length && IsValid(bytes[i].Trim(), 255) ? bytes[i].Trim() : "";
                m_boxes[4].Text = parts.Length > 1 && IsValid(parts[1].Trim(), 65535) ? parts[1].Trim() : "";
            }
        }

        /// <summary>
        /// The designer does not write Text into code; the value is stored through IP instead.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            // Until the constructor has created the boxes, Text reads "" and a write is ignored.
            get { return m_boxes[0] == null ? "" : IP; }
            set { if (m_boxes[0] != null) IP = value; }
        }

        [DefaultValue(false)]
        public bool WithPort
        {
            get { return m_withPort; }
            set
            {
                // PerformLayout spreads the width again over four or five boxes.
                m_withPort = m_boxes[4].Visible = m_separators[3].Visible = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// ReadOnly blocks typing in that byte, but IP and Text still overwrite it.
        /// </summary>
        [DefaultValue(false)]
        public bool LockBox1 { get { return m_boxes[0].ReadOnly; } set { m_boxes[0].ReadOnly = value; } }
        [DefaultValue(false)]
        public bool LockBox2 { get { return m_boxes[1].ReadOnly; } set { m_boxes[1].ReadOnly = value; } }
        [DefaultValue(false)]
        public bool LockBox3 { get { return m_boxes[2].ReadOnly; } set { m_boxes[2].ReadOnly = value; } }
        [DefaultValue(false)]
        public bool LockBox4 { get { return m_boxes[3].ReadOnly; } set { m_boxes[3].ReadOnly = value; } }

        [DefaultValue("")]
        public string ToolTipText
        {
            get { return m_toolTipText; }
            set
            {
                // The tip is set on each box as well as on the control, since the boxes cover most
                // of its surface.
                m_toolTipText = value ?? "";
                m_toolTip.SetToolTip(this, m_toolTipText);
                foreach (TextBox box in m_boxes)
                    m_toolTip.SetToolTip(box, m_toolTipText);
            }
        }

        /// <summary>
        /// Empty text counts as valid, so a box may be cleared. The digit check refuses signs and
        /// spaces that int.TryParse alone would accept; "256" parses but fails against 255.
        /// </summary>
        private static bool IsValid(string text, int maximum)
        {
            int value;
            return text == "" || (text.All(char.IsDigit) && int.TryParse(text, out value) && value <= maximum);
        }

        /// <summary>
        /// Control characters such as Backspace and Ctrl+V pass here; pasted text is checked
        /// afterwards in Box_TextChanged.
        /// </summary>
        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            int index = Array.IndexOf(m_boxes, sender);
            if (e.KeyChar == '.' || e.KeyChar == ':')
            {
                e.Handled = true;
                // Moving on stops at the last visible box: box 3 without a port, box 4 with one.
                if (index < (m_withPort ? 4 : 3))
                    m_boxes[index + 1].Focus();
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void Box_TextChanged(object sender, EventArgs e)
        {
            var box = (TextBox)sender;
            int index = Array.IndexOf(m_boxes, box);
            // Typing "6" into a box holding "25" gives "256", which fails, so "25" is put back.
            // That write raises TextChanged again, now with valid text, and runs the accept path
            // below.
            if (!IsValid(box.Text, index < 4 ? 255 : 65535))
            {
                box.Text = (string)box.Tag;
                box.SelectionStart = box.Text.Length;
                return;
            }
            box.Tag = box.Text;
            // A full byte moves on to the next box, as '.' does.
            if (box.Focused && box.Text.Length == box.MaxLength && index < (m_withPort ? 4 : 3))
                m_boxes[index + 1].Focus();
            // Each accepted box change raises this control's TextChanged, so setting IP can raise
            // it once for every box that changes.
            OnTextChanged(EventArgs.Empty);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // A text box takes no transparent colour (the parent's, when this control has none).
            if (BackColor.A == 255)
                foreach (TextBox box in m_boxes)
                    box.BackColor = BackColor;
        }

        /// <summary>
        /// ForeColor goes to all five boxes, the hidden port box included.
        /// </summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            foreach (TextBox box in m_boxes)
                box.ForeColor = ForeColor;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Controls.Add in the constructor can trigger a layout before all the separators
            // exist; this check skips that layout.
            if (m_separators[3] == null)
                return;
            int count = m_withPort ? 5 : 4;
            // The width of ':' is used for every separator.
            int separator = TextRenderer.MeasureText(":", Font).Width;
            // If ':' measures 8 pixels, a client width of 143 without a port gives (143 - 3 * 8) /
            // 4 = 29 per box, and the 3 pixels left over stay empty at the right. Math.Max keeps a
            // narrow control from getting negative widths.
            int width = Math.Max(0, (ClientSize.Width - separator * (count - 1)) / count);
            for (int i = 0, x = 0; i < count; i++, x += width + separator)
            {
                // Boxes keep their own height and are centred vertically; separators take the full
                // height.
                m_boxes[i].SetBounds(x, (ClientSize.Height - m_boxes[i].Height) / 2, width, m_boxes[i].Height);
                if (i < count - 1)
                    m_separators[i].SetBounds(x + width, 0, separator, ClientSize.Height);
            }
        }
    }
}
