/*
 * Renders window headers, list rows, round icon buttons and toggle rows, either into new GDI+
 * bitmaps or onto a supplied Graphics. Create is the shared layout routine: CreateHeader and
 * CreateItem feed it fixed heights, icon sizes and paddings, and it lays out the icon, two text
 * lines, an optional trailing value and an optional Buttons strip from left to right. Buttons
 * records where each of its icons was drawn, so a later Click or hit test in the same bitmap
 * coordinates can run the matching callback; Draw must run before Click can match anything. Pens
 * are cached per color in a static dictionary shared by all callers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GooglePolymer.Properties;
using System.Collections.Generic;
using System.Linq;

namespace GooglePolymer.Designer
{
    public class GooglePolymerPaint
    {
        /// <summary>
        /// Strip of square image buttons keyed by eImage. Items holds each button's hit rectangle,
        /// which stays empty until Draw places it, and ItemsClick holds the callback that runs when
        /// that rectangle is clicked.
        /// </summary>
        public class Buttons
        {
            public Buttons()
            {
                Items = new Dictionary<eImage, Rectangle>();
                ItemsClick = new Dictionary<eImage, Func<Boolean>>();
            }

            public Dictionary<eImage, Rectangle> Items { get; set; }
            public Dictionary<eImage, Func<Boolean>> ItemsClick { get; set; }
            public Int32 Size { get; set; }
            /// <summary>
            /// Total strip width, which Create subtracts from the text area; for example, three
            /// buttons of Size 24 take 72 pixels.
            /// </summary>
            public Int32 Width => Items.Count * Size;

            public void Draw(Graphics g, Single x, Int32 height)
            {
                // Vertically centers the buttons in the row: for a 48-pixel row and Size 24, y =
                // 24 - 12 = 12.
                var y = height / 2 - Size / 2;
                // Iterates a snapshot of the keys because the loop overwrites each key's rectangle
                // in the dictionary.
                var items = Items.Keys.ToList();
                foreach (var key in items)
                {
                    // Stores the drawn position so Click and IsClinkOnButton hit-test in the
                    // coordinates of the bitmap drawn into; x then advances by Size, so the
                    // buttons sit edge to edge.
                    Items[key] = new Rectangle((int)x, y, Size, Size);
                    x += Size;
                    g.DrawImage(Define.GetImageB(key), Items[key]);
                }
            }

            /// <summary>
            /// Runs the callback of every button whose last drawn rectangle contains the point, and
            /// each callback's bool result is discarded. Before Draw has run, all rectangles are
            /// empty and nothing matches.
            /// </summary>
            public void Click(Point point)
            {
                foreach (var item in Items)
                    if (Items[item.Key].Contains(point))
                        if (ItemsClick[item.Key] != null)
                            ItemsClick[item.Key]();
            }

            /// <summary>
            /// Returns true as soon as any button's drawn rectangle contains the point, without
            /// invoking any callback.
            /// </summary>
            public bool IsClinkOnButton(Point point)
            {
                foreach (var item in Items)
                    if (Items[item.Key].Contains(point))
                        return true;

                return false;
            }

            /// <summary>
            /// Registers a button with an empty rectangle; adding an existing key again does
            /// nothing, so the first registration stands.
            /// </summary>
            public void Add(eImage key)
            {
                if (!Items.ContainsKey(key))
                    Items.Add(key, Rectangle.Empty);
            }

            /// <summary>
            /// Sets or replaces the click callback for a key, so a later call for the same key
            /// overwrites the earlier handler; null is accepted.
            /// </summary>
            public void AddEvent(eImage key, Func<bool> onClick)
            {
                if (!ItemsClick.ContainsKey(key))
                    ItemsClick.Add(key, null);
                ItemsClick[key] = onClick;
            }
        }

        #region Padding
        /// <summary>
        /// Lazily initialised: the backing field starts as a default Padding, and when its All
        /// reads -1 a padding of 16 pixels on every edge is stored and returned.
        /// </summary>
        public static Padding HeaderPadding
        {
            get
            {
                if (m_headerPadding.All == -1)
                    m_headerPadding = new Padding(16, 16, 16, 16);
                return m_headerPadding;
            }
        }
        private static Padding m_headerPadding;

        /// <summary>
        /// Same lazy pattern as HeaderPadding, giving 16 pixels on the left and right and none
        /// above or below.
        /// </summary>
        public static Padding ItemPadding
        {
            get
            {
                if (m_itemPadding.All == -1)
                    m_itemPadding = new Padding(16, 0, 16, 0);
                return m_itemPadding;
            }
        }
        private static Padding m_itemPadding;

        /// <summary>
        /// Same lazy pattern, giving an 8-pixel gap on the left only, between the icon and the
        /// text.
        /// </summary>
        public static Padding TextPadding
        {
            get
            {
                if (m_textPadding.All == -1)
                    m_textPadding = new Padding(8, 0, 0, 0);
                return m_textPadding;
            }
        }
        private static Padding m_textPadding;

        #endregion

        #region Size

        /// <summary> Altura de Ventana superior </summary>
        public const Int32 Header_Height = 82;

        /// <summary> Tamaño del Icono Superior </summary>
        public const int Header_Image_Size = 50;

        /// <summary> Tamaño del Icono Superior </summary>
        public const int Header_Image_Size_V = 32;

        /// <summary> Altura del Item de Ventana </summary>
        public const int Item_Height = 48;

        /// <summary> Tamaño del Icono Emergente </summary>
        public const int Item_Image_Size = 48;

        /// <summary> Tamaño del Icono Real </summary>
        public const int Item_Image_Size_V = 24;

        /// <summary>Tamaño del Cirulo    </summary>
        public const int Item_Led_Size = 25;
        #endregion

        #region Font
        /// <summary>
        /// Each read creates a new Font instance, so every caller gets its own object rather than a
        /// shared one.
        /// </summary>
        public static Font Header_Font => new Font(Fonts.Name, 12, FontStyle.Regular, GraphicsUnit.Point, 0);
        public static Font Item_Font => new Font(Fonts.Name, 12, FontStyle.Regular, GraphicsUnit.Point, 0);
        #endregion

        #region Pen
        /// <summary>
        /// One cached Pen per color, shared by all callers for the life of the process.
        /// </summary>
        private static Dictionary<Color, Pen> m_pens = new Dictionary<Color, Pen>();

        /// <summary>
        /// Returns the cached 1-pixel pen for the color and creates it on first request; the same
        /// instance is handed out on every later call, so callers must not dispose it.
        /// </summary>
        public static Pen GetPen(Color color)
        {
            if (!m_pens.ContainsKey(color))
                m_pens.Add(color, new Pen(color, 1.0f));
            return m_pens[color];
        }

        public static Pen PenGray => GetPen(Color.LightGray);
        #endregion

        #region Method Complex

        /// <summary>
        ///     Dibuja el Layout
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        private static void DrawLayout(Graphics g, RectangleF rect)
        {
            // Inset by one pixel on each side so the 1-pixel outline stays inside the bounds of
            // rect.
            g.DrawRectangle(Pens.LightGray, rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);
        }

        /// <summary>
        ///     Replica Blend Boton
        /// </summary>
        public static Bitmap CreateBottonEllipse(Image icon, Color foreColor, Color backColor, int sizeFrame,
            int sizeImage, bool addEllipse = true)
        {
            // Builds a square bitmap of sizeFrame cleared to backColor. DrawIcon then fills a
            // foreColor circle across it when addEllipse is true and centers the icon at
            // sizeImage; for sizeFrame 48 and sizeImage 24 the icon lands at (12, 12, 24, 24). The
            // caller owns the returned bitmap.
            var x = 0;
            var y = 0;
            var width = sizeFrame;
            var height = sizeFrame;

            var bitmap = new Bitmap(sizeFrame, sizeFrame);
            var g = Graphics.FromImage(bitmap);
            g.Clear(backColor);

            var rect = new RectangleF(x, y, width, height);
            DrawIcon(g, icon, sizeImage, rect, foreColor, backColor, addEllipse, false);

            return bitmap;
        }

        /// <summary>
        ///     Replica Blend Boton
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ellipse"></param>
        /// <param name="percent"></param>
        public static void DrawButton(Graphics g, Rectangle rect, Color color, Bitmap bitmap, bool ellipse,
            int percent = 100, Size sizeBitmap = new Size(), bool isOver = false)
        {
            // The background is either a shadowed filled circle or, only when ellipse is false and
            // isOver is true, a radial white-to-color gradient; otherwise nothing is painted
            // behind the bitmap.
            if (ellipse)
                DrawEllipse(g, rect, color, true, true);
            else if (isOver)
                DrawGradient(g, rect, color);

            // Icon size is a percentage of the rect width, using integer math: a 40-pixel rect at
            // 60 percent gives 24. A non-empty sizeBitmap replaces this with its own Width, and
            // DrawIcon then centers the bitmap at that size, or fills the whole rect when the size
            // reaches the rect width.
            var width = rect.Width * percent / 100;
            if (!sizeBitmap.IsEmpty) width = sizeBitmap.Width;
            DrawIcon(g, bitmap, width, rect, color, Color.Empty, false, false);
        }

        private static void DrawGradient(Graphics g, Rectangle rect, Color color)
        {
            var path = new GraphicsPath();
            path.AddEllipse(rect);
            var pthGrBrush = new PathGradientBrush(path);
            // The gradient runs from white at the rect's center to color along the ellipse edge,
            // leaving a highlight in the middle of the circle.
            pthGrBrush.CenterPoint = new PointF(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
            pthGrBrush.CenterColor = Color.White;
            pthGrBrush.SurroundColors = new[] { color };
            g.FillPath(pthGrBrush, path);
            pthGrBrush.Dispose();
            path.Dispose();
        }

        /// <summary>
        ///     Dibuja un elipse con sombra
        /// </summary>
        /// <param name="g"></param>
        /// <param name="color"></param>
        /// <param name="shardow"></param>
        public static void DrawEllipse(Graphics g, Rectangle rect, Color color, bool fill, bool shardow)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var borderColor = Color.FromArgb(255, 16, 16, 16);
            // With a loop bound of 1 only i = 0 runs. The shadow rect is inflated by 1 pixel per
            // side, and its top is reset to rect.Y so the 2 extra pixels of height all fall below
            // the ellipse. It is painted in near-black at alpha 80 before the main ellipse covers
            // most of it.
            for (var i = 0; i < 1; i++)
                if (shardow)
                {
                    var rectShadow = Rectangle.Round(rect);
                    rectShadow.Inflate(i + 1, i + 1);
                    rectShadow.Y = rect.Y;

                    if (fill)
                    {
                        var brush = new SolidBrush(Color.FromArgb(80 - i * 20, borderColor));
                        g.FillEllipse(brush, rectShadow);
                    }
                    else
                    {
                        var pen = new Pen(Color.FromArgb(80 - i * 20, borderColor), 2.5f);
                        g.DrawEllipse(pen, rectShadow);
                    }
                }

            // The main ellipse is drawn last, over the shadow, and its brush or pen is disposed
            // afterwards.
            if (fill)
                using (var brush = new SolidBrush(color))
                    g.FillEllipse(brush, rect);
            else
                using (var pen = new Pen(color))
                    g.DrawEllipse(pen, rect);
        }

        /// <summary>
        ///     Dibuja un texto
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <param name="foreColor"></param>
        /// <param name="lineAlignment"></param>
        /// <param name="alignment"></param>
        public static void DrawText(Graphics g, RectangleF rect, string text, Font font, Color foreColor,
            StringAlignment lineAlignment, StringAlignment alignment = StringAlignment.Near)
        {
            // lineAlignment sets the vertical placement and alignment the horizontal placement
            // within rect; text too long for the rect is cut off with an ellipsis.
            var texto = new SolidBrush(foreColor);
            var tmpStringFormat = new StringFormat
            {
                Alignment = alignment,
                Trimming = StringTrimming.EllipsisCharacter,
                LineAlignment = lineAlignment
            };

            g.DrawString(text, font, texto, rect, tmpStringFormat);
        }

        /// <summary>
        ///     Dibuja el icono Circular
        /// </summary>
        /// <param name="g"></param>
        /// <param name="icon"></param>
        /// <param name="rect"></param>
        /// <param name="foreColor"></param>
        /// <param name="backColor"></param>
        /// <param name="ellipse"></param>
        /// <param name="replaceColor"></param>
        public static void DrawIcon(Graphics g, Image icon, int iconSize, RectangleF rect, Color foreColor,
            Color backColor, bool ellipse, bool replaceColor)
        {
            if (ellipse)
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                // Width and height are reduced by 1 so the filled circle's edge stays inside a
                // bitmap of exactly rect's size.
                g.FillEllipse(new SolidBrush(foreColor), rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }

            // With no icon, only the optional circle is drawn.
            if (icon == null)
                return;

            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            var img = icon;

            if (replaceColor)
            {
                // When replaceColor is set, a recolored copy is painted and the original icon is
                // left unchanged.
                img = GetImageReplace(icon, backColor);
            }

            // The target rectangle depends only on iconSize and rect; GetImageRectangle does the
            // centering math.
            var rectImage = GetImageRectangle(icon, iconSize, rect);
            g.DrawImage(img, rectImage);
        }

        /// <summary>
        ///     Dibuja una linea
        /// </summary>
        /// <param name="g"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="padding"></param>
        public static void DrawLine(Graphics g, int y, int width, int padding = 0)
        {
            // Draws a horizontal gray line at y from x = padding to x = width - 2 * padding; with
            // padding 0 it spans the full width.
            g.DrawLine(PenGray, padding, y, width - padding * 2, y);
        }

        /// <summary>
        ///     Dibuja el Item
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="text"></param>
        public static void DrawItem(Graphics g, Rectangle rect, string text)
        {
            // Text is inset by ItemPadding horizontally and centered vertically over the full rect
            // height; for a 300-wide rect at X 0 the text box runs from 16 to 284.
            var padding = ItemPadding;
            var x = rect.X + padding.Left;
            var y = rect.Y + padding.Top;
            var width = rect.Width - padding.Right - padding.Left;
            var height = rect.Height;

            var newRect = new RectangleF(x, y, width, height);
            DrawText(g, newRect, text, Item_Font, Color.Black, StringAlignment.Center);
        }

        /// <summary>
        ///     Dibuja el Toggle
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="text"></param>
        public static void DrawItemToggle(Graphics g, Rectangle rect, string text, bool on, out Rectangle rectControl,
            ContentAlignment alingnment = ContentAlignment.MiddleRight)
        {
            var padding = ItemPadding;
            // The checkbox image is chosen by on, and its width is taken out of the text area so
            // the text and the toggle do not overlap.
            var checkBox = on ? Resource.CheckBoxOn : Resource.CheckBoxOff;

            var x = rect.X + padding.Left;
            var y = rect.Y + padding.Top;
            var width = rect.Width - padding.Right - checkBox.Width - padding.Left;

            // For left alignment the text shifts right by the image width, leaving room for the
            // toggle drawn at the left.
            if (alingnment == ContentAlignment.MiddleLeft)
                x += checkBox.Width;

            var height = rect.Height;

            var newRect = new RectangleF(x, y, width, height);
            DrawText(g, newRect, text, Item_Font, Color.Black, StringAlignment.Center);

            // rectControl returns where the toggle image was drawn, so the caller can hit-test
            // clicks on it.
            if (alingnment == ContentAlignment.MiddleLeft)
                DrawImageLeft(g, rect, padding.Right, checkBox, out rectControl);
            else
                DrawImageRight(g, rect, padding.Right, checkBox, out rectControl);
        }

        private static void DrawImageRight(Graphics g, Rectangle rect, int padding, Bitmap image,
            out Rectangle rectImage)
        {
            // x is taken from rect.Width rather than rect.Right: for width 300 and padding 16, an
            // image 36 pixels wide starts at 248. y centers the image vertically inside rect.
            var x = rect.Width - padding - image.Width;
            var y = rect.Top + (rect.Height / 2 - image.Height / 2);

            rectImage = new Rectangle(x, y, image.Width, image.Height);
            g.DrawImage(image, rectImage);
        }

        private static void DrawImageLeft(Graphics g, Rectangle rect, int padding, Bitmap image,
            out Rectangle rectImage)
        {
            // The image sits padding pixels from the left edge of the drawing surface, centered
            // vertically in rect.
            var x = padding;
            var y = rect.Top + (rect.Height / 2 - image.Height / 2);

            rectImage = new Rectangle(x, y, image.Width, image.Height);
            g.DrawImage(image, rectImage);
        }

        private static RectangleF GetImageRectangle(Image icon, int iconSize, RectangleF rect)
        {
            // When the requested size is at least the rect width, the image fills the rect
            // unchanged; otherwise it is centered as an iconSize square. For example, rect (16,
            // 16, 50, 50) with iconSize 32 gives (25, 25, 32, 32).
            if (iconSize >= rect.Width)
                return rect;

            var rectNew = new RectangleF(
                rect.X + rect.Width / 2 - iconSize / 2,
                rect.Y + rect.Height / 2 - iconSize / 2,
                iconSize,
                iconSize);
            return rectNew;
        }

        private static Image GetImageReplace(Image image, Color backColor)
        {
            // Works on a copy, so the source image is unchanged; pixel by pixel, every pixel whose
            // Color.Name differs from "0" is set to backColor.
            var bitmap = new Bitmap(image);
            for (var u = 0; u < bitmap.Width; u++)
                for (var v = 0; v < bitmap.Height; v++)
                    if (bitmap.GetPixel(u, v).Name != "0") //Hex8
                        bitmap.SetPixel(u, v, backColor);
            return bitmap;
        }

        /// <summary>
        ///     Get Icon Header
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static Rectangle GetIconHeader(Rectangle rect)
        {
            // Places the header icon 16 pixels in from rect's top-left corner as a 50-pixel
            // square; GetTextHeader starts its text just to the right of this square.
            return new Rectangle(
                rect.X + HeaderPadding.Left,
                rect.Y + HeaderPadding.Top,
                Header_Image_Size,
                Header_Image_Size);
        }

        public static Rectangle GetTextHeader(Rectangle rect)
        {
            // Text begins after the header padding, the icon and the text gap: rect.X + 16 + 50 +
            // 8 = rect.X + 74. The width subtracts the right padding and rect.X from rect.Width,
            // and the height is the full header height of 82.
            return new Rectangle(
                rect.X + HeaderPadding.Left + Header_Image_Size + TextPadding.Left,
                rect.Y,
                rect.Width - HeaderPadding.Right - rect.X,
                Header_Height);
        }

        private static Bitmap Create(int width, int height, Image icon, int iconSizeReal, int iconSizeVirtual,
            Color backColor, string text1, Color foreColor1, string text2, Color foreColor2, Font font,
            Padding padding, Padding paddingText, bool ellipse = false, bool replaceColor = false,
            bool cornerRight = true, object value = null, Buttons buttons = null)
        {
            // The icon slot starts at the padding's top-left corner. x then moves right past the
            // icon and the text gap, and the remaining width is split between the text, the
            // optional value and the optional buttons, drawn left to right in that order.
            float x = padding.Left;
            float y = padding.Top;

            var bitmap = new Bitmap(width, height);
            var graphics = Graphics.FromImage(bitmap);
            graphics.Clear(backColor);

            // When cornerRight is false, a white right triangle with 40-pixel legs is painted over
            // the top-right corner, through (width - 40, 0), (width, 0) and (width, 40).
            if (!cornerRight)
            {
                var h = 40;
                var blancoBrush = new SolidBrush(Color.White);
                var corner1 = new PointF(width - h, 0);
                var corner2 = new PointF(width, 0);
                var corner3 = new PointF(width, h);

                PointF[] curvePoints =
                    {
                        corner1,
                        corner2,
                        corner3
                    };

                var fillMode = FillMode.Winding;
                graphics.FillPolygon(blancoBrush, curvePoints, fillMode);
            }

            var imageRect = new RectangleF(x, y, iconSizeReal, iconSizeReal);
            // Without an icon, the slot becomes a box at the origin that is padding.Left wide, so
            // the text still starts after the left padding rather than after an empty icon square.
            if (icon == null)
            {
                imageRect = RectangleF.Empty;
                imageRect.Size = new SizeF(padding.Left, height);
            }

            // Worked example for CreateItem at width 400 with an icon: the slot is (16, 0, 48,
            // 48), x = 64 + 8 = 72, and textWidth = 400 - 72 - 16 - 0 = 312 before the value and
            // buttons are subtracted.
            x = imageRect.Right + paddingText.Left;
            float textWidth = width - x - padding.Right - paddingText.Right;

            // Reserves room for the trailing value: a string takes its measured width in font,
            // while a Color or bool takes the width of the checkbox image. Other types reserve
            // nothing here and are not drawn later.
            if (value != null)
            {
                if (value is string)
                {
                    textWidth -= graphics.MeasureString(value.ToString(), font).Width;
                }
                else if (value is Color)
                {
                    textWidth -= Resource.CheckBoxOn.Width;
                }
                else if (value is bool)
                { textWidth -= Resource.CheckBoxOn.Width; }
            }

            // Buttons reserve their full strip width, which is Size times the number of buttons.
            if (buttons != null)
                textWidth -= buttons.Width;

            // Each text line gets half the bitmap height, by integer division (48 gives 24, 82
            // gives 41). With no subtitle the single line starts a quarter of the height down, so
            // it sits in the middle; with a subtitle the two lines are stacked from the top.
            float textHeight = height / 2;
            y = string.IsNullOrEmpty(text2) ? textHeight / 2 : 0;

            var textRect = new RectangleF(x, y, textWidth, textHeight);
            y = textRect.Bottom;
            var textSubRect = new RectangleF(x, y, textWidth, textHeight);

            // The icon is drawn into its slot at iconSizeVirtual and centered when smaller than
            // the slot; ellipse and replaceColor pass through to DrawIcon.
            DrawIcon(graphics, icon, iconSizeVirtual, imageRect, foreColor1, backColor, ellipse, replaceColor);

            // The title hugs the bottom of its half when a subtitle follows and is centered
            // otherwise, and the subtitle hugs the top of its half when a title is present, so the
            // two lines meet near the middle. Without a title, the subtitle keeps the alignment
            // chosen for the title.
            var alignment = StringAlignment.Center;
            if (!string.IsNullOrEmpty(text2)) alignment = StringAlignment.Far;

            DrawText(graphics, textRect, text1, font, foreColor1, alignment);
            if (!string.IsNullOrEmpty(text1)) alignment = StringAlignment.Near;
            DrawText(graphics, textSubRect, text2, font, foreColor2, alignment);

            // Zero-width marker at the end of the text area; with no drawable value, the buttons
            // start right there.
            var rect = new RectangleF(textRect.Right, 0, 0, 0);

            if (value != null)
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;

                if (value is string)
                {
                    alignment = StringAlignment.Center;
                    // The string value is drawn at its measured size, directly after the text area
                    // and vertically centered on the bitmap's mid-height.
                    var size = graphics.MeasureString(value.ToString(), font);
                    textWidth = size.Width;
                    textHeight = graphics.MeasureString(value.ToString(), font).Height;

                    rect = new RectangleF(textRect.Right, height / 2 - textHeight / 2, textWidth, textHeight);
                    DrawText(graphics, rect, value.ToString(), font, foreColor1, alignment);
                }
                else if (value is Color)
                {
                    var color = (Color)value;
                    // A 25-pixel swatch circle with a dark gray outline is centered in a slot as
                    // wide as the checkbox image. rect is then reset to the whole slot, so the
                    // buttons begin after the slot rather than after the circle.
                    rect = new RectangleF(
                        textRect.Right + (Resource.CheckBoxOn.Width / 2 - 12),
                        height / 2 - 12, 25, 25);
                    graphics.FillEllipse(new SolidBrush(color), rect);
                    graphics.DrawEllipse(new Pen(Color.DarkGray, 1), rect);

                    rect = new RectangleF(
                        textRect.Right,
                        height / 2 - 12, Resource.CheckBoxOn.Width, 25);
                }
                else if (value is bool)
                {
                    // The checkbox image matching the bool is drawn at its own size and vertically
                    // centered.
                    var bitmaps = (bool)value ? Resource.CheckBoxOn : Resource.CheckBoxOff;
                    rect = new RectangleF(
                        textRect.Right,
                        height / 2 - bitmaps.Height / 2, bitmaps.Width, bitmaps.Height);
                    graphics.DrawImage(bitmaps, rect);
                }
            }

            // Buttons are drawn after the value and record their rectangles in this bitmap's
            // coordinates, so the caller can hit-test later clicks through the same Buttons
            // object.
            if (buttons != null)
                buttons.Draw(graphics, rect.Right, height);

            return bitmap;
        }

        /// <summary>
        ///     Generar el Header de la Ventana
        /// </summary>
        /// <param name="width"></param>
        /// <param name="icon"></param>
        /// <param name="text1"></param>
        /// <param name="foreColor1"></param>
        /// <param name="text2"></param>
        /// <param name="foreColor2"></param>
        /// <param name="backColor"></param>
        /// <param name="cornerRight"> </param>
        /// <returns></returns>
        public static Bitmap CreateHeader(int width, Image icon, string text1, Color foreColor1, string text2,
            Color foreColor2,
            Color backColor, bool cornerRight = true, int extraPaddingTextR = 0)
        {
            // extraPaddingTextR is added to the right text padding only, which shrinks the text
            // area by that many pixels.
            var paddingText = new Padding(TextPadding.Left, TextPadding.Top,
                TextPadding.Right + extraPaddingTextR,
                TextPadding.Bottom);

            // Headers are 82 pixels high, with a 50-pixel icon slot whose icon is drawn at 32
            // pixels inside a foreColor1 circle and recolored to backColor.
            return Create(width, Header_Height,
                icon, Header_Image_Size, Header_Image_Size_V,
                backColor, text1, foreColor1, text2, foreColor2, Header_Font,
                HeaderPadding, paddingText, true, true, cornerRight);
        }

        /// <summary>
        ///     Generar Item del Cuerpo de la ventana
        /// </summary>
        /// <param name="width"></param>
        /// <param name="icon"></param>
        /// <param name="text1"></param>
        /// <param name="foreColor1"></param>
        /// <param name="text2"></param>
        /// <param name="foreColor2"></param>
        /// <param name="backColor"></param>
        /// <param name="padding"> </param>
        /// <returns></returns>
        public static Bitmap CreateItem(int width, Image icon, string text1, Color foreColor1, string text2,
            Color foreColor2, Color backColor, bool padding = true, object value = null, Buttons buttons = null)
        {
            // Items are 48 pixels high, with a 48-pixel icon slot that draws a 24-pixel icon with
            // no circle and no recoloring. When padding is false both paddings are empty, so the
            // icon slot starts at x 0 and the text starts at x 48.
            return Create(width, Item_Height,
                icon, Item_Image_Size, Item_Image_Size_V,
                backColor, text1, foreColor1, text2, foreColor2, Item_Font,
                padding ? ItemPadding : Padding.Empty, padding ? TextPadding : Padding.Empty, value: value, buttons: buttons);
        }

        public static Bitmap CreateButton(int width, string text, Color foreColor, Color backColor)
        {
            // The height is fixed at 49 pixels. A gray line runs along the top row, and the text
            // is centered both ways across the whole bitmap.
            var bitmap = new Bitmap(width, 49);
            var graphics = Graphics.FromImage(bitmap);
            graphics.Clear(backColor);
            DrawLine(graphics, 0, width, 0);

            var rectAll = new RectangleF(0, 0, bitmap.Width, bitmap.Height);
            DrawText(graphics, rectAll, text, Item_Font, foreColor, StringAlignment.Center,
                StringAlignment.Center);

            return bitmap;
        }

        #endregion
    }
}
