/*
 * Paints a filled, antialiased circle centred in the control, ringed in light grey. It repaints
 * whenever ForeColor, Border or the size changes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenbeVel.Controls
{
    /// <summary>
    /// Circle filled with ForeColor, the colour being edited, ringed Border pixels wide.
    /// </summary>
    public class ColorCicle : UserControl
    {
        private int m_border = 2;

        public ColorCicle()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public int Border
        {
            get { return m_border; }
            set { m_border = value; Invalidate(); }
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A 40 x 30 control with Border 2 gives 30 - 4 - 1 = 25, drawn at (7, 2). The pen is
            // centred on the circle's edge, so the ring needs room outside the circle. Nothing is
            // drawn once the size falls to 0 or below.
            int size = Math.Min(Width, Height) - 2 * m_border - 1;
            if (size <= 0)
                return;
            var circle = new Rectangle((Width - size) / 2, (Height - size) / 2, size, size);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.FillEllipse(brush, circle);
            using (var pen = new Pen(Color.LightGray, m_border))
                e.Graphics.DrawEllipse(pen, circle);
        }
    }
}
