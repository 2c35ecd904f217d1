// A stand-in for the outside MetroFramework library: how a styled control takes the colours of its style and theme.
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    internal enum LookKind { Plain, Button, Tile, Grid }

    internal static class MetroLook
    {
        /// <summary>Sets the back and fore colours from the theme, except those the control keeps (UseCustom...).</summary>
        internal static void Apply(Control control, LookKind kind, MetroThemeStyle theme, MetroColorStyle style,
                                   bool customBack = false, bool customFore = false, bool styleColors = false)
        {
            // With no handle nothing is set, so colours reach a control only when its handle is
            // created or on a later call; MetroFramework's painted controls, such as MetroLabel,
            // pick their colours in OnPaint.
            if (!control.IsHandleCreated) return;
            if (!customBack)
            {
                Color back;
                switch (kind)
                {
                    case LookKind.Button: back = MetroPaint.BackColor.Button.Normal(theme); break;
                    case LookKind.Tile: back = MetroPaint.GetStyleColor(style); break;
                    case LookKind.Grid: back = MetroPaint.BackColor.Grid.Normal(theme); break;
                    default: back = MetroPaint.BackColor.Control.Normal(theme); break;
                }
                control.BackColor = back;
            }
            if (!customFore)
            {
                if (kind == LookKind.Tile) control.ForeColor = MetroPaint.ForeColor.Tile.Normal(theme, style);
                else control.ForeColor = styleColors ? MetroPaint.GetStyleColor(style) : MetroPaint.ForeColor.Label.Normal(theme);
            }
        }

        /// <summary>The rectangle of the given size placed in the bounds as the alignment says.</summary>
        internal static Rectangle Align(Rectangle bounds, Size size, ContentAlignment align)
        {
            int x = bounds.Left, y = bounds.Top;
            if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) x += (bounds.Width - size.Width) / 2;
            if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) x = bounds.Right - size.Width;
            if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) y += (bounds.Height - size.Height) / 2;
            if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) y = bounds.Bottom - size.Height;
            return new Rectangle(new Point(x, y), size);
        }

        /// <summary>Where an image goes: sized by its layout, scaled by zoom (percent), aligned and moved by shift.</summary>
        internal static Rectangle ImagePlace(Rectangle bounds, Size image, ImageLayout layout, ContentAlignment align, int zoom, Point shift)
        {
            Size size = image;
            if (layout == ImageLayout.Stretch) size = bounds.Size;
            else if (layout == ImageLayout.Zoom && image.Width > 0 && image.Height > 0)
            {
                float scale = System.Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
                size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
            }
            size = new Size(size.Width * zoom / 100, size.Height * zoom / 100);
            Rectangle place = Align(bounds, size, layout == ImageLayout.Center ? ContentAlignment.MiddleCenter : align);
            place.Offset(shift);
            return place;
        }

        internal static void DrawImage(Graphics g, Image image, Rectangle place, bool enabled, bool invert)
        {
            if (place.Width <= 0 || place.Height <= 0) return;
            if (enabled && !invert) { g.DrawImage(image, place); return; }
            ColorMatrix matrix = invert
                ? new ColorMatrix(new[] { new float[] { -1, 0, 0, 0, 0 }, new float[] { 0, -1, 0, 0, 0 }, new float[] { 0, 0, -1, 0, 0 }, new float[] { 0, 0, 0, 1, 0 }, new float[] { 1, 1, 1, 0, 1 } })
                : new ColorMatrix { Matrix33 = 0.4f };
            using (var attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(image, place, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        internal static TextFormatFlags TextFlags(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.Top;
            if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) flags |= TextFormatFlags.HorizontalCenter;
            if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) flags |= TextFormatFlags.Right;
            if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) flags |= TextFormatFlags.VerticalCenter;
            if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) flags |= TextFormatFlags.Bottom;
            return flags;
        }
    }
}
