/*
 * Draws one image, held apart from PictureBox.Image, inside a computed destination rectangle:
 * SetImage stores it, and each OnPaint recomputes the source and destination rectangles from the
 * control size, Zoom and ImageSize before drawing. GetSize picks the drawn size, and
 * InitializeRectagles centres it and squares it to the control's shorter axis. When ReplaceColor
 * is on, the image is first copied and recoloured with BackColor, and the copy is disposed after
 * drawing. Setting Zoom, ImageSize or ReplaceColor only invalidates, so the new values take effect
 * on the next paint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

using Priletix.Controls.Tools;

namespace Priletix.Controls
{
    /// <summary>
    /// [추가] SizeMode = 원본 비율 크기
    /// </summary>
    public class PictureBoxCustom : PictureBox
    {
        /// <summary>
        /// Scale in percent, so 100 draws at 1.0 and 150 at 1.5 (see GetScale).
        /// </summary>
        private int m_zoom = 100;
        /// <summary>
        /// When not Size.Empty, GetSize returns this size as the drawn size, ignoring Zoom and the
        /// layout.
        /// </summary>
        private Size m_imageSize = Size.Empty;

        /// <summary>
        /// Source is always the whole image in pixels; destination is recomputed on every paint.
        /// </summary>
        private RectangleF m_destRect, m_srcRect;
        private Image m_image;

        public int Zoom
        {
            get { return m_zoom; }
            set
            {
                m_zoom = value;
                Invalidate();
            }
        }

        public Size ImageSize
        {
            get { return m_imageSize; }
            set
            {
                m_imageSize = value;
                Invalidate();
            }
        }

        // 기본 이미지 색상 컬러로 대체해주기
        private bool m_replaceColor = false;
        public bool ReplaceColor
        {
            get { return m_replaceColor; }
            set
            {
                m_replaceColor = value;
                Invalidate();
            }
        }

        // 더블1버퍼링 사용
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint this window and its children bottom-to-top
                // with double buffering.
                p.ExStyle |= 0x02000000;// WS_EX_COMPOSITED   
                return p;
            }
        }

        public PictureBoxCustom()
        {
            DoubleBuffered = true;

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public void SetImage(Image image)
        {
            // In the designer the image is also set as BackgroundImage so it shows there.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
            {
                BackgroundImage = image;
            }
            // A null image skips the rectangle setup, and OnPaint then draws nothing.
            if ((m_image = image) != null)
            {
                InitializeRectagles();// 실수 좌표값을 계산
            }
            Invalidate();
        }

        /// <summary>
        /// 그릴 이미지 사이즈를 계산하기
        /// </summary>
        private void InitializeRectagles()
        {
            // zoom
            ImageLayout layout = Size.GetImageLayout(m_image.Size);

            m_srcRect = new RectangleF(0, 0, m_image.Size.Width, m_image.Size.Height);

            SizeF s = GetSize(layout);

            float newX = s.Width, newY = s.Height, newLeft, newTop;

            // Centres the computed size in the control; e.g. a 300x300 control and a 300x150 size
            // give (0, 75, 300, 150).
            newLeft = Width / 2.0f;
            newLeft -= newX / 2.0f;
            newTop = Height / 2.0f;
            newTop -= newY / 2.0f;

            m_destRect = new RectangleF(newLeft, newTop, newX, newY);

            // A taller-than-wide control makes a square with side newX centred vertically; e.g. a
            // 100x200 control with size 100x50 gives (0, 50, 100, 100). A square control keeps the
            // plain centred size.
            if (Width < Height)
            {
                newTop = Height / 2.0f;
                newTop -= newX / 2.0f;

                m_destRect.Location = new PointF(newLeft, newTop);
                m_destRect.Size = new SizeF(newX, newX);
            }
            else if (Width > Height)
            {
                newLeft = Width / 2.0f;
                newLeft -= newY / 2.0f;

                m_destRect.Location = new PointF(newLeft, newTop);
                m_destRect.Size = new SizeF(newY, newY);
            }

            switch (layout)
            {
                case ImageLayout.Center:
                    {
                        // Inflate grows each side by half the difference, so the rectangle keeps
                        // its centre but becomes exactly the image size.
                        float newWidth = (m_image.Size.Width - m_destRect.Width) / 2.0f;
                        float newHeight = (m_image.Size.Height - m_destRect.Height) / 2.0f;

                        m_destRect.Inflate(newWidth, newHeight);
                        break;
                    }
            }
        }

        private SizeF GetSize(ImageLayout layout)
        {
            if (ImageSize == Size.Empty)
            {
                switch (layout)
                {
                    case ImageLayout.Center:
                        {
                            // Control size times the scale; e.g. 200x100 at Zoom 50 gives 100x50.
                            return new SizeF(Width * GetScale(), Height * GetScale());
                        }
                    case ImageLayout.Zoom:
                        {
                            // Integer arithmetic before the float conversion. A 200x100 image in a
                            // 300x300 control gives newX 600 and newY 150, then the wider image
                            // clamps newX to Width, giving 300x150 before scaling.
                            float newX = Height * m_image.Width / m_image.Height;//H : X = W : Y
                            float newY = Width * m_image.Height / m_image.Width;

                            if (m_image.Height < m_image.Width)
                            {
                                newX = Width;
                            }
                            else
                            {
                                newY = Height;
                            }
                            return new SizeF(newX * GetScale(), newY * GetScale());
                        }
                }
            }
            // Reached when ImageSize is set or the layout is neither Center nor Zoom.
            return ImageSize;
        }

        private float GetScale()
        {
            return Zoom / 100.0f;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (m_image == null) return;

            // Recomputed on every paint so resizes and property changes are picked up without a
            // separate handler.
            InitializeRectagles();

            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            Image img = m_image;

            // 사용설정에 따른 배경 이미지
            if (ReplaceColor) img = GetImageReplace(m_image);

            e.Graphics.DrawImage(img, m_destRect, m_srcRect, GraphicsUnit.Pixel);

            // Only the recoloured copy is disposed; the stored image belongs to the caller.
            if (img != m_image) img.Dispose();
        }

        private Image GetImageReplace(Image image)
        {
            Bitmap bmp = new Bitmap(image);
            // Every pixel whose Color.Name is not "0" is overwritten with BackColor, which leaves
            // a single-colour silhouette; the caller owns the returned Bitmap.
            for (int y = 0; y < bmp.Width; y++)
            {
                for (int x = 0; x < bmp.Height; x++)
                {
                    if (bmp.GetPixel(y, x).Name != "0")//완전 투명이 아닌 픽셀을 변환
                    {
                        // 대체된 색상, GraphicsUnit.Pixel로 출력돼서 크기가 상관없음!!
                        bmp.SetPixel(y, x, BackColor);
                    }
                }
            }
            return bmp;
        }
    }
}
