/*
 * Paints shadows for child controls onto a parent's Graphics, placed from each control's bounds.
 * One form frames each control with tiled left, right and bottom strips plus corner images; the
 * other two mark the space below every control except the last in collection order, either with a
 * tiled bitmap strip or with a coloured line.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace GooglePolymer.Tools
{
    public static class ControlPaint
    {
        // DrawShadow
        public static void DrawShadow(Graphics graphics, Control.ControlCollection controls)
        {
            // Shadows are 5 pixels wide and start flush with the control edges.
            int shadowSize = 5;
            int shadowMargin = 0;

            foreach (Control item in controls)
            {
                DrawShadow(graphics, item, shadowSize, shadowMargin);
            }
        }
        /// <summary>
        /// For a control at (10, 20) sized 100x40 the strips are bottom (10, 60, 100, 5), right
        /// (110, 25, 5, 35) and left (5, 25, 5, 35); the side strips start shadowSize below the
        /// top, where the top corner images sit.
        /// </summary>
        private static void DrawShadow(Graphics graphics, Control control, int shadowSize, int shadowMargin)
        {
            System.Drawing.TextureBrush brushRight = new TextureBrush(Properties.Resource.Shadow_R, WrapMode.Tile);
            System.Drawing.TextureBrush brushLeft;
            System.Drawing.TextureBrush brushBottom;
            brushBottom = new TextureBrush(Properties.Resource.Shadow_DD, WrapMode.Tile);
            brushLeft = new TextureBrush(Properties.Resource.Shadow_L, WrapMode.Tile);

            // Translating each brush shifts the tile origin to the strip's outer edge, so the
            // texture lines up with the strip rather than with the Graphics origin.
            brushBottom.TranslateTransform(0, control.Bottom + shadowSize);
            brushRight.TranslateTransform(control.Right + shadowSize, 0);
            brushLeft.TranslateTransform(control.Left - shadowSize, 0); 

            Rectangle rectBottom = new Rectangle(control.Left + shadowMargin, control.Bottom, control.Width, shadowSize);
            Rectangle rectRight = new Rectangle(control.Right, control.Top + shadowSize + shadowMargin, shadowSize, control.Height - shadowSize);
            Rectangle rectLeft = new Rectangle(control.Left - shadowSize, control.Top + shadowSize + shadowMargin, shadowSize, control.Height - shadowSize);

            graphics.FillRectangle(brushBottom, rectBottom);
            graphics.FillRectangle(brushRight, rectRight);
            graphics.FillRectangle(brushLeft, rectLeft);

            graphics.DrawImage(Properties.Resource.Shadow_TL, new Rectangle(control.Left - shadowSize, control.Top, shadowSize, shadowSize));
            graphics.DrawImage(Properties.Resource.Shadow_TR, new Rectangle(control.Right, control.Top, shadowSize, shadowSize));
            graphics.DrawImage(Properties.Resource.Shadow_DR, new Rectangle(control.Right, control.Bottom, shadowSize, shadowSize));
            graphics.DrawImage(Properties.Resource.Shadow_DL, new Rectangle(control.Left - shadowSize, control.Bottom, shadowSize, shadowSize));

            brushBottom.Dispose();
            brushRight.Dispose();
            brushLeft.Dispose();

            brushBottom = null;
            brushRight = null;
            brushLeft = null;
        }
        /// <summary>
        /// Controls are ordered by collection index, not screen position, so the last one in the
        /// collection gets no shadow.
        /// </summary>
        public static void DrawShadowDown(Graphics graphics, Control.ControlCollection controls, int padding)
        {
            foreach (Control item in controls)
            {
                if(controls.IndexOf(item)<(controls.Count-1))
                    DrawShadow( graphics, item, padding, Properties.Resource.Shadow_DD);
            }
         }
        /// <summary>
        /// The strip is inset by padding on each side and is as tall as the bitmap: a 100 wide
        /// control with padding 8 gets a strip from Left + 8, 84 wide.
        /// </summary>
        private static void DrawShadow(Graphics graphics, Control control, int padding, Bitmap bitmap)
        {
            System.Drawing.TextureBrush brushBottom;
            brushBottom = new TextureBrush(bitmap, WrapMode.Tile);
            brushBottom.TranslateTransform(0, control.Bottom + bitmap.Height);
            Rectangle rectBottom = new Rectangle(control.Left + padding, control.Bottom, control.Width - (padding*2), bitmap.Height);
            graphics.FillRectangle(brushBottom, rectBottom);
            brushBottom.Dispose();
            brushBottom = null;
        }

        /// <summary>
        /// Draws a line halfway down the gap to the next control in collection order, raised by the
        /// pen width: Bottom 50, next Top 60 and size 2 give 50 + 5 - 2 = 53. Hgap/2 is integer
        /// division, so an odd gap rounds down.
        /// </summary>
        public static void DrawShadowDown(Graphics graphics, Control.ControlCollection controls, int size, Color color)
        {
            Pen pen = new Pen(color, size);
            foreach (Control item in controls)
            {
                if (controls.IndexOf(item) < (controls.Count - 1))
                {
                    Control item2 = controls[controls.IndexOf(item)+1];
                    int Hgap = item2.Top - item.Bottom;
                    float Yv = item.Bottom + Hgap/2 - pen.Width;
                    graphics.DrawLine(pen, item.Left, Yv, item.Right, Yv);
                }
            }
        }
    }
}
