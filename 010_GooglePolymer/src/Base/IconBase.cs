/*
 * A transparent, double-buffered panel that paints one image, optionally over a ForeColor ellipse.
 * On every paint, InitializeRectagles recomputes the source rectangle (the whole image) and the
 * destination rectangle. It uses the layout from ControlExtensions.GetImageLayout, the size from
 * GetSize and the zoom percentage, then centres a square in the control. When disabled it draws a
 * cached grayscale copy. With ImageReplaceColor it draws a per-paint copy where every pixel except
 * fully transparent ones is recoloured to BackColor. Each property setter invalidates, so changes
 * show on the next paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GooglePolymer.Tools;

namespace GooglePolymer.Base
{
    public class IconBase : Panel
    {
        /// <summary>
        /// Both rectangles are rebuilt in InitializeRectagles on every paint, so the values kept
        /// here only matter between that call and DrawImage.
        /// </summary>
        RectangleF m_destRect;
        RectangleF m_srcRect;

        Image m_image;
        /// <summary>
        /// Lazily built grayscale copy of m_image; the Image setter clears it so a new image gets a
        /// fresh gray version.
        /// </summary>
        Image m_imageDisable;
        /// <summary>
        /// Percentage applied by GetScale: 100 draws at the computed size, 50 at half of it.
        /// </summary>
        int m_zoom = 100;
        /// <summary>
        /// Size.Empty means the drawn size is derived from the control and the layout; any other
        /// value is used as-is and ignores ImageZoom.
        /// </summary>
        Size m_imageSize = Size.Empty;
        bool m_replaceColor;
        bool m_ellipse;
        public int ImageZoom
        {
            get
            {
                return m_zoom;
            }
            set
            {
                m_zoom = value;
                Invalidate();
            }
        }
        public Size ImageSize
        {
            get
            {
                return m_imageSize;
            }
            set
            {
                m_imageSize = value;
                Invalidate();
            }
        }
        public Image Image
        {
            get
            {
                return m_image;
            }
            set
            {
                m_image = value;
                m_imageDisable = null;
                Invalidate();
            }
        }
        public bool ImageReplaceColor
        {
            get
            {
                return m_replaceColor;
            }
            set
            {
                m_replaceColor = value;
                Invalidate();
            }
        }
        public bool BackEllipse
        {
            get
            {
                return m_ellipse;
            }
            set
            {
                m_ellipse = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Built on first use after an image change. It is reached only from GetImage, which
        /// OnPaint calls after its null check, so m_image is never null here.
        /// </summary>
        Image ImageDisable
        {
            get
            {
                if (m_imageDisable == null)
                {
                    m_imageDisable = MakeGrayscale3(m_image);
                }
                return m_imageDisable;
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// SupportsTransparentBackColor is enabled before BackColor is set to Transparent, because
        /// WinForms rejects a transparent back color on a control without that style.
        /// </summary>
        public IconBase()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Margin = new Padding(0);
            Size = new Size(50, 50);
        }

        /// <summary>
        /// Example: a 100x50 control whose GetSize gives 80x40 first yields x=10, y=5. Since the
        /// control is wider than tall, x becomes 50-20=30 and the destination becomes a 40x40
        /// square centred horizontally.
        /// </summary>
        void InitializeRectagles()
        {
            ImageLayout layout = ControlExtensions.GetImageLayout(Size, m_image.Size);
            m_srcRect = new RectangleF(0, 0, m_image.Size.Width, m_image.Size.Height);
            SizeF newsizef = GetSize(layout);
            float width = newsizef.Width;
            float height = newsizef.Height;

            float x = this.Width / 2f;
            x -= width / 2;
            float y = this.Height / 2f;
            y -= height / 2;
            m_destRect = new RectangleF(x, y, width, height);
            if (this.Width < this.Height)
            {
                y = this.Height / 2f;
                y -= width / 2;
                m_destRect.Location = new PointF(x, y);
                m_destRect.Size = new SizeF(width, width);
            }
            else if (this.Width > this.Height)
            {
                x = this.Width / 2f;
                x -= height / 2;
                m_destRect.Location = new PointF(x, y);
                m_destRect.Size = new SizeF(height, height);
            }
            // For Center, inflating each side by half the difference makes the destination exactly
            // the image's pixel size, still centred on the same point.
            switch (layout)
            {
                case ImageLayout.Center:
                    {
                        float diffW = (m_image.Size.Width - m_destRect.Width) / 2;
                        float diffH = (m_image.Size.Height - m_destRect.Height) / 2;
                        m_destRect.Inflate(diffW, diffH);
                        break;
                    }
            }
        }
        /// <summary>
        /// With ImageSize unset, Center scales the control size by the zoom and Zoom fits the
        /// image's aspect ratio. Any other layout returns Size.Empty, so nothing visible is drawn.
        /// </summary>
        SizeF GetSize(ImageLayout layout)
        {
            if (ImageSize == Size.Empty)
            {
                if (layout == ImageLayout.Center)
                {
                    return new SizeF((this.Width * GetScale()), (this.Height * GetScale()));
                }
                else if (layout == ImageLayout.Zoom)
                {
                    // These divisions run in integer arithmetic before the float conversion. For a
                    // 50x50 control and a 200x100 image, newW=100 and newH=25; because the image
                    // is wider than tall, newW becomes 50, giving 50x25 before zoom.
                    float newW = (this.Height * m_image.Width / m_image.Height);
                    float newH = (this.Width * m_image.Height / m_image.Width);
                    if (m_image.Height < m_image.Width)
                    {
                        newW = this.Width;
                    }
                    else
                    {
                        newH = this.Height;
                    }
                    return new SizeF(newW * GetScale(), newH * GetScale());
                }
            }
            return ImageSize;
        }
        float GetScale()
        {
            return ImageZoom / 100f;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The ellipse is filled before the image check, so a BackEllipse panel with no image
            // still shows the ForeColor circle.
            if (m_ellipse)
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                e.Graphics.FillEllipse(new SolidBrush(ForeColor), 0, 0, Width - 1, Height - 1);
            }
            if (m_image == null) return;
            InitializeRectagles();
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Image img = GetImage();
            // The recoloured bitmap is a fresh copy made on every paint. It is disposed right
            // after drawing, so m_image and the cached gray image stay untouched.
            if (ImageReplaceColor) img = GetImageReplace(GetImage());
            e.Graphics.DrawImage(img, m_destRect, m_srcRect, GraphicsUnit.Pixel);
            if (ImageReplaceColor) img.Dispose();
        }
        /// <summary>
        /// Enabled picks between the original and the grayscale copy; OnEnabledChanged invalidates
        /// so the switch shows at once.
        /// </summary>
        Image GetImage()
        {
            if (Enabled)
            {
                return m_image;
            }
            return ImageDisable;
        }
        /// <summary>
        /// Walks every pixel with GetPixel and SetPixel, so the cost grows with image area and is
        /// paid on each paint.
        /// </summary>
        Image GetImageReplace(Image image)
        {
            Bitmap temp = new Bitmap(image);
            for (int i = 0; i < temp.Width; i++)
            {
                for (int j = 0; j < temp.Height; j++)
                {
                    Color color = temp.GetPixel(i, j);
                    // For colors read from a bitmap, Color.Name is the ARGB value in hex, so only
                    // fully transparent black pixels keep their value. Every other pixel,
                    // including its alpha, becomes BackColor, giving a flat silhouette.
                    if (color.Name != "0")
                    {
                        temp.SetPixel(i, j, this.BackColor);
                    }
                }
            }
            return temp;
        }
        /// <summary>
        /// The matrix sets each of red, green and blue to 0.3R + 0.59G + 0.11B and leaves alpha
        /// unchanged. The caller owns the returned bitmap.
        /// </summary>
        public static Image MakeGrayscale3(Image original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            ColorMatrix colorMatrix = new ColorMatrix(
               new float[][]
              {
                new float[] {.3f, .3f, .3f, 0, 0},
                new float[] {.59f, .59f, .59f, 0, 0},
                new float[] {.11f, .11f, .11f, 0, 0},
                new float[] {0, 0, 0, 1, 0},
                new float[] {0, 0, 0, 0, 1}
              });

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                        0, 0, original.Width, original.Height,
                        GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            return newBitmap;
        }
        /// <summary>
        /// Repaints because GetImage chooses the colour or grayscale image from Enabled.
        /// </summary>
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.Invalidate();
        }
    }
}
