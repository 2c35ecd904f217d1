/*
 * Lays the Palette colours out left to right in cells of CellSize pixels, wrapping at as many
 * columns as fit the width. Each colour is painted as an inset swatch, and a click is mapped back
 * to the swatch under it. RefreshHeight counts the rows again after any change of palette,
 * autosize or size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZenbeVel.Controls
{
    /// <summary>
    /// Rows of colour swatches, CellSize pixels each, Border pixels apart; a click on one raises
    /// ColorSelected with its colour.
    /// </summary>
    public class ColorPalette : UserControl
    {
        public delegate void ColorSelectedHandler(object sender, Color color);
        public event ColorSelectedHandler ColorSelected;

        private const int CellSize = 24;
        /// <summary>
        /// The getter hands out this list itself; adding to it neither repaints nor resizes until
        /// Palette is set again or the control is resized.
        /// </summary>
        private List<Color> m_palette = new List<Color>();
        private int m_border = 2;
        private bool m_autosizeHeight;

        public ColorPalette()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public List<Color> Palette
        {
            get { return m_palette; }
            set { m_palette = value ?? new List<Color>(); RefreshHeight(); }
        }
        public int Border
        {
            get { return m_border; }
            set { m_border = value; Invalidate(); }
        }
        /// <summary>When true the height follows the number of rows the swatches need.</summary>
        public bool AutosizeHeight
        {
            get { return m_autosizeHeight; }
            set { m_autosizeHeight = value; RefreshHeight(); }
        }

        /// <summary>
        /// The width in whole cells, at least one: a width of 100 gives 4 columns, and the 4 pixels
        /// left over stay empty.
        /// </summary>
        private int Columns => Math.Max(1, Width / CellSize);

        private Rectangle GetCell(int index)
        {
            // With 4 columns, index 5 is column 1, row 1: (24, 24, 24, 24), inset by Border 2 to
            // (26, 26, 20, 20).
            var cell = new Rectangle(index % Columns * CellSize, index / Columns * CellSize, CellSize, CellSize);
            cell.Inflate(-m_border, -m_border);
            return cell;
        }

        private void RefreshHeight()
        {
            // Rows round up: 9 colours in 4 columns give 3 rows, 72 pixels, and an empty palette
            // still keeps one row. Setting Height calls OnSizeChanged and so this method again,
            // which then finds the height already right.
            int height = Math.Max(1, (m_palette.Count + Columns - 1) / Columns) * CellSize;
            if (m_autosizeHeight && Height != height)
                Height = height;
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            RefreshHeight();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < m_palette.Count; i++)
                using (var brush = new SolidBrush(m_palette[i]))
                {
                    e.Graphics.FillRectangle(brush, GetCell(i));
                    e.Graphics.DrawRectangle(Pens.LightGray, GetCell(i));
                }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Clicks in the inset margin around a swatch match no cell and raise nothing.
            for (int i = 0; i < m_palette.Count; i++)
                if (GetCell(i).Contains(e.Location))
                    ColorSelected?.Invoke(this, m_palette[i]);
        }
    }
}
