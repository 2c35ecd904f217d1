/*
 * Draws a flat button. OnPaintBackground fills a shape in ForeColor, or light gray when disabled,
 * as a rectangle or an ellipse depending on Style. OnPaint then centres Text over it in white.
 * Setting Style or Text, or changing Enabled, invalidates the control so the new look is painted.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GooglePolymer.Controls
{
    [DefaultEvent("CheckedChanged")]
    public class ButtonEx : UserControl
    {
        public enum eStyle
        {
            Square,
            Ellipse,
        }

        eStyle m_style;
        public ButtonEx()
        {
            DoubleBuffered = true;
            Cursor = Cursors.Hand;
            BackColor = Color.White;
        }


        public eStyle Style
        {
            get
            {
                return m_style;
            }
            set
            {
                m_style = value;
                Invalidate();
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(Text, Font, Brushes.White, ClientRectangle, format);
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Color color = ForeColor;
            if (!Enabled) color = Color.LightGray;

            // Inset by one pixel on each side so the anti-aliased edge of the shape is not clipped
            // by the client bounds.
            var rectangle = Rectangle.Inflate(ClientRectangle, -1, -1);

            using (var brush = new SolidBrush(color))
            {
                // Style has only two values, so exactly one of these fills runs.
                if (Style == eStyle.Square)
                    e.Graphics.FillRectangle(brush, rectangle);
                if (Style == eStyle.Ellipse)
                    e.Graphics.FillEllipse(brush, rectangle);
            }
        }
        /// <summary>
        /// UserControl hides Text from the designer; Browsable(true) brings it back into the
        /// property grid.
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // The text is painted by OnPaint rather than by the base control, so a change
                // needs an explicit repaint.
                Invalidate();
            }
        }
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }
    }
}
