/*
 * Draws either one large operator label or a stack of bands inside the control's Padding, then a
 * thick frame when the control is selected. Setting any drawing property repaints. IsSelected also
 * walks the parent's controls to clear the others.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenbeVel.Controls
{
    /// <summary>
    /// Small picture of a trigger condition. Each label is a threshold, drawn as a dashed line in
    /// ColorLine, lowest first from the bottom; the bands between them, counted from the bottom,
    /// are filled with ColorArea where AreasFill says so. Without AreasFill the first label (an
    /// operator such as "=") is drawn in the middle. One control of a parent is selected at a time.
    /// </summary>
    public class GraphControlTrigger : UserControl
    {
        private string[] m_labels = new string[0];
        private bool[] m_areasFill = new bool[0];
        private Color m_colorLine = Color.Black;
        private Color m_colorArea = Color.Aqua;
        private bool m_isSelected;

        public GraphControlTrigger()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public string[] Labels
        {
            get { return m_labels; }
            // A null array is stored as an empty one, so painting never meets null.
            set { m_labels = value ?? new string[0]; Invalidate(); }
        }
        public bool[] AreasFill
        {
            get { return m_areasFill; }
            set { m_areasFill = value ?? new bool[0]; Invalidate(); }
        }
        public Color ColorLine
        {
            get { return m_colorLine; }
            set { m_colorLine = value; Invalidate(); }
        }
        public Color ColorArea
        {
            get { return m_colorArea; }
            set { m_colorArea = value; Invalidate(); }
        }
        /// <summary>Selecting this control clears the selection of the others of its parent.</summary>
        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                m_isSelected = value;
                // Another control is cleared through its own setter with false, which repaints it
                // and goes no further. Without a parent, nothing is cleared.
                if (value && Parent != null)
                    foreach (Control control in Parent.Controls)
                        if (control != this && control is GraphControlTrigger)
                            ((GraphControlTrigger)control).IsSelected = false;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The plot is the client area minus Padding; with no room left, nothing is drawn.
            Rectangle plot = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            if (plot.Width <= 0 || plot.Height <= 0)
                return;
            using (var pen = new Pen(m_colorLine))
            {
                if (m_areasFill.Length == 0)
                {
                    // The operator is drawn in a font half the plot height and at least 6 pixels
                    // high: a plot 40 pixels high gives 20.
                    using (var font = new Font(Font.FontFamily, Math.Max(6, plot.Height / 2F), GraphicsUnit.Pixel))
                        TextRenderer.DrawText(g, m_labels.Length > 0 ? m_labels[0] : "", font, plot, ForeColor,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                else
                {
                    // n entries in AreasFill give n equal bands. Three entries in a plot 60 pixels
                    // high give bands of 20, with band 0 at the bottom, from Bottom - 20 to
                    // Bottom.
                    float band = plot.Height / (float)m_areasFill.Length;
                    // Alpha 128 lets the background show through the fill. The fills are painted
                    // before the lines and labels, so those stay on top.
                    using (var brush = new SolidBrush(Color.FromArgb(128, m_colorArea)))
                        for (int i = 0; i < m_areasFill.Length; i++)
                            if (m_areasFill[i])
                                g.FillRectangle(brush, plot.Left, plot.Bottom - (i + 1) * band, plot.Width, band);
                    pen.DashStyle = DashStyle.Dash;
                    // n bands have n - 1 inner lines, one at the top of each band but the last.
                    // Label i goes on line i: labels past n - 1 are not drawn, and fewer labels
                    // draw fewer lines.
                    for (int i = 0; i < m_labels.Length && i < m_areasFill.Length - 1; i++)
                    {
                        float y = plot.Bottom - (i + 1) * band;
                        g.DrawLine(pen, plot.Left, y, plot.Right, y);
                        // Each label sits just above its line, one font height up.
                        TextRenderer.DrawText(g, m_labels[i], Font, new Point(plot.Left, (int)y - Font.Height), ForeColor);
                    }
                    pen.DashStyle = DashStyle.Solid;
                    // Solid axes run along the left and bottom edges of the plot.
                    g.DrawLines(pen, new[] { new Point(plot.Left, plot.Top), new Point(plot.Left, plot.Bottom), new Point(plot.Right, plot.Bottom) });
                }
                if (m_isSelected)
                {
                    // The frame is 3 pixels wide in ColorLine and runs around the whole control,
                    // inset so it stays inside the client area.
                    pen.Width = 3;
                    g.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
                }
            }
        }
    }
}
