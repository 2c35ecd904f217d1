using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Priletix.Controls
{
    /// <summary>
    /// Label showing an image, scaled to the label's height, with the text after it; text that
    /// does not fit ends with an ellipsis. It can take the focus when UseSelectable is true.
    /// </summary>
    public class ImageLabel : Label
    {
        public ImageLabel()
        {
            AutoSize = false;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        [DefaultValue(false)]
        public bool UseSelectable
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;
            rect.Inflate(-2, -2);
            if (Image != null && rect.Height > 0)
            {
                int width = Image.Width * rect.Height / Image.Height;
                e.Graphics.DrawImage(Image, rect.X, rect.Y, width, rect.Height);
                rect.X += width + 4;
                rect.Width -= width + 4;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, rect, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }
}
