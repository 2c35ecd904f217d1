using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenbeVel.Controls
{
    /// <summary>
    /// Strip of tints to pick from: its BackgroundImage, or a hue spectrum when it has none. A
    /// click or a drag raises ColorSelected with the colour shown under the mouse.
    /// </summary>
    public class ColorTint : UserControl
    {
        public delegate void ColorSelectedHandler(object sender, Color color);
        public event ColorSelectedHandler ColorSelected;

        public ColorTint()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (BackgroundImage != null || Width <= 0)
                return;
            using (var brush = new LinearGradientBrush(ClientRectangle, Color.Red, Color.Red, 0F))
            {
                brush.InterpolationColors = new ColorBlend
                {
                    Colors = new[] { Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta, Color.Red },
                    Positions = new[] { 0F, 1F / 6, 2F / 6, 3F / 6, 4F / 6, 5F / 6, 1F }
                };
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }

        /// <summary>The colour painted at a point of the control.</summary>
        private Color GetColor(Point point)
        {
            using (var bitmap = new Bitmap(Width, Height))
            {
                DrawToBitmap(bitmap, ClientRectangle);
                return bitmap.GetPixel(Math.Max(0, Math.Min(Width - 1, point.X)), Math.Max(0, Math.Min(Height - 1, point.Y)));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                ColorSelected?.Invoke(this, GetColor(e.Location));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                ColorSelected?.Invoke(this, GetColor(e.Location));
        }
    }
}
