/*
 * Value, Minimum and Maximum hold the state, and every change goes through the Value setter, which
 * clamps, repaints and raises ValueChanged only on a real change. Pixel positions come from Pad,
 * Center and Track, and ToPixel and FromPoint convert between a value and an x along the track. A
 * mouse press starts a drag that follows the pointer until the button is released; the wheel and
 * keys step by SmallChange or LargeChange. OnPaint draws the track according to TrackStyle, then
 * the button, then the fly-out on top.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GooglePolymer.Controls
{
    /// <summary>
    /// Horizontal track with a button dragged along it (mouse, wheel or keys), with an optional
    /// fly-out showing the value. Value is an integer position kept inside Minimum..Maximum; with
    /// DecimalPlaces the position is the decimal value times 10^DecimalPlaces (GetValue, SetValue,
    /// SetMinimum, SetMaximum). Animated, AnimationSpeed, SmoothScrolling, ShowButtonOnHover,
    /// TrackShadow, the tick options and Orientation are kept for the designers that set them, and
    /// draw nothing: none of them turns one on.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class Slider : UserControl
    {
        public enum AnimateSpeed { VeryFast, Fast, Medium, Normal }
        /// <summary>
        /// Round gives a rectangle whose corners follow ButtonCornerRadius.
        /// </summary>
        public enum ButtonType { Circle, Round, Square }
        /// <summary>
        /// Classic and Circle show the fly-out only while the control is hovered or dragged, on a
        /// ground of TrackProgressColor. Persistant shows it always, as plain text in ForeColor.
        /// </summary>
        public enum FlyOutStyle { None, Classic, Circle, Persistant }
        public enum TickMode { None, Standard, Circle }
        /// <summary>
        /// None draws no track, and Full fills all of it in TrackProgressColor. The other styles
        /// fill it in TrackFillColor with a border; Progress and InlineProgress add the filled part
        /// up to the button.
        /// </summary>
        public enum TrackType { None, Full, Progress, InlineProgress, WithBorder }

        public delegate void ValueChangedDelegate(object sender, EventArgs e);
        public event ValueChangedDelegate ValueChanged;

        /// <summary>
        /// m_value is an integer position; m_trackDepth is the track's thickness in pixels.
        /// </summary>
        private int m_value, m_minimum, m_maximum = 100, m_smallChange = 1, m_largeChange = 5, m_decimalPlaces, m_trackDepth = 4;
        /// <summary>
        /// m_hover follows the pointer entering and leaving; m_drag runs from a left-button press
        /// to the next mouse up.
        /// </summary>
        private bool m_hover, m_drag;
        /// <summary>
        /// Extra room around the button, as a fraction of its size, used by Pad and Center: 0.2
        /// reserves 120% of the button.
        /// </summary>
        private float m_animationSize = 0.2F;
        private Size m_buttonSize = new Size(14, 14);
        private uint m_buttonCornerRadius = 2;
        private ButtonType m_buttonStyle = ButtonType.Circle;
        private FlyOutStyle m_flyOut = FlyOutStyle.None;
        private TrackType m_trackStyle = TrackType.Progress;
        private string m_unit;
        private Color m_buttonColor = Color.White, m_buttonBorderColor = Color.Gray, m_buttonAccentColor = Color.White,
            m_trackBorderColor = Color.Gray, m_trackFillColor = Color.White, m_trackProgressColor = Color.RoyalBlue;

        public Slider()
        {
            // Selectable lets the control take the focus, so key presses reach OnKeyDown.
            SetStyle(ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
            Cursor = Cursors.Hand;
            BackColor = Color.White;
            Size = new Size(150, 32);
        }

        #region Properties

        [DefaultValue(0)]
        public int Value
        {
            get { return m_value; }
            set
            {
                // Clamping comes first: 150 with Maximum 100 becomes 100. If the result equals the
                // stored value, nothing repaints and no event is raised.
                value = Math.Max(m_minimum, Math.Min(m_maximum, value));
                if (value == m_value)
                    return;
                m_value = value;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        // As in a TrackBar, a bound set past the other one moves the other one too.
        [DefaultValue(0)]
        public int Minimum
        {
            get { return m_minimum; }
            // Setting Minimum to 150 while Maximum is 100 raises Maximum to 150 and moves Value to
            // 150, which raises ValueChanged.
            set { m_minimum = value; m_maximum = Math.Max(m_maximum, value); Value = m_value; Invalidate(); }
        }
        [DefaultValue(100)]
        public int Maximum
        {
            get { return m_maximum; }
            set { m_maximum = value; m_minimum = Math.Min(m_minimum, value); Value = m_value; Invalidate(); }
        }
        public int SmallChange { get { return m_smallChange; } set { m_smallChange = value; } }
        public int LargeChange { get { return m_largeChange; } set { m_largeChange = value; Invalidate(); } }
        /// <summary>
        /// Changing DecimalPlaces keeps the position: 1234 reads as 12.34 with 2 places and 123.4
        /// with 1.
        /// </summary>
        public int DecimalPlaces { get { return m_decimalPlaces; } set { m_decimalPlaces = value; Invalidate(); } }
        public string Unit { get { return m_unit; } set { m_unit = value; Invalidate(); } }
        public Orientation Orientation { get; set; }
        public bool SmoothScrolling { get; set; }
        public bool Animated { get; set; }
        public float AnimationSize { get { return m_animationSize; } set { m_animationSize = value; Invalidate(); } }
        public AnimateSpeed AnimationSpeed { get; set; } = AnimateSpeed.Normal;
        public Size ButtonSize { get { return m_buttonSize; } set { m_buttonSize = value; Invalidate(); } }
        public ButtonType ButtonStyle { get { return m_buttonStyle; } set { m_buttonStyle = value; Invalidate(); } }
        public uint ButtonCornerRadius { get { return m_buttonCornerRadius; } set { m_buttonCornerRadius = value; Invalidate(); } }
        public Color ButtonColor { get { return m_buttonColor; } set { m_buttonColor = value; Invalidate(); } }
        public Color ButtonBorderColor { get { return m_buttonBorderColor; } set { m_buttonBorderColor = value; Invalidate(); } }
        public Color ButtonAccentColor { get { return m_buttonAccentColor; } set { m_buttonAccentColor = value; Invalidate(); } }
        public bool ShowButtonOnHover { get; set; }
        public FlyOutStyle SliderFlyOut { get { return m_flyOut; } set { m_flyOut = value; Invalidate(); } }
        public TickMode TickType { get; set; }
        public TickStyle TickStyle { get; set; }
        public Color TickColor { get; set; } = SystemColors.WindowText;
        public TrackType TrackStyle { get { return m_trackStyle; } set { m_trackStyle = value; Invalidate(); } }
        public int TrackDepth { get { return m_trackDepth; } set { m_trackDepth = value; Invalidate(); } }
        public Color TrackBorderColor { get { return m_trackBorderColor; } set { m_trackBorderColor = value; Invalidate(); } }
        public Color TrackFillColor { get { return m_trackFillColor; } set { m_trackFillColor = value; Invalidate(); } }
        public Color TrackProgressColor { get { return m_trackProgressColor; } set { m_trackProgressColor = value; Invalidate(); } }
        public bool TrackShadow { get; set; }
        public Color TrackShadowColor { get; set; } = Color.LightGray;

        #endregion

        #region Decimal values

        private decimal Scale => (decimal)Math.Pow(10, m_decimalPlaces);
        /// <summary>
        /// Rounds value times Scale to the nearest position, ties to even (12.345 at 2 places gives
        /// 1234), then clamps into the int range before the cast.
        /// </summary>
        private int ToPosition(decimal value) => (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, Math.Round(value * Scale)));

        /// <summary>
        /// Position divided by Scale: 1234 with 2 places is 12.34.
        /// </summary>
        public decimal GetValue() => m_value / Scale;
        public void SetValue(decimal value) => Value = ToPosition(value);
        /// <summary>
        /// These convert with the DecimalPlaces in force, so DecimalPlaces must be set first; they
        /// then follow the same bound rules as Minimum and Maximum.
        /// </summary>
        public void SetMinimum(decimal value) => Minimum = ToPosition(value);
        public void SetMaximum(decimal value) => Maximum = ToPosition(value);

        #endregion

        #region Geometry (x along the track, y across it)

        /// <summary>
        /// Half the enlarged button width plus one pixel, so the button fits at either end: width
        /// 14 with 0.2 gives ceil(8.4) + 1 = 10.
        /// </summary>
        private int Pad => (int)Math.Ceiling(m_buttonSize.Width * (1 + m_animationSize) / 2) + 1;
        // With a fly-out the track moves down to leave room for the value above it.
        private int Center => m_flyOut == FlyOutStyle.None ? Height / 2
            : Height - (int)Math.Ceiling(m_buttonSize.Height * (1 + m_animationSize) / 2) - 1;
        /// <summary>
        /// At the default 150 x 32 with no fly-out, Center is 16, so the track is (10, 14, 130, 4).
        /// </summary>
        private Rectangle Track => new Rectangle(Pad, Center - m_trackDepth / 2, Math.Max(1, Width - 2 * Pad), m_trackDepth);

        private int ToPixel(int value)
        {
            // Equal bounds put the button at the left end and avoid a division by zero.
            if (m_maximum == m_minimum)
                return Pad;
            // With bounds 0..100, width 150 and Pad 10, value 25 lands at 10 + 25 * 130 / 100 =
            // 42. The cast to long keeps the product from overflowing.
            return Pad + (int)((long)(value - m_minimum) * (Width - 2 * Pad) / (m_maximum - m_minimum));
        }

        private int FromPoint(Point point)
        {
            int length = Math.Max(1, Width - 2 * Pad);
            // The inverse of ToPixel: x 42 gives 32 * 100 / 130 = 24.6, rounded to 25. Points
            // beyond the track give values out of range, which the Value setter clamps.
            return m_minimum + (int)Math.Round((double)(point.X - Pad) * (m_maximum - m_minimum) / length);
        }

        #endregion

        #region Mouse and keys

        private void MoveTo(Point point)
        {
            Value = FromPoint(point);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            // Taking the focus lets the keys act on this slider after a click; the press itself
            // jumps the value to the pointer.
            Focus();
            m_drag = true;
            MoveTo(e.Location);
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_drag)
                MoveTo(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any button ends the drag.
            m_drag = false;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            m_hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_hover = false;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // One SmallChange per wheel event, whatever the size of Delta; a positive Delta
            // increases the value.
            Value += Math.Sign(e.Delta) * m_smallChange;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            // Arrow keys would otherwise move the focus between controls; claiming them here sends
            // them to OnKeyDown.
            return key == Keys.Left || key == Keys.Right || key == Keys.Up || key == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Each step goes through the Value setter, so it stops at the bounds.
            switch (e.KeyCode)
            {
                case Keys.Right: case Keys.Up: Value += m_smallChange; break;
                case Keys.Left: case Keys.Down: Value -= m_smallChange; break;
                case Keys.PageUp: Value += m_largeChange; break;
                case Keys.PageDown: Value -= m_largeChange; break;
                case Keys.Home: Value = m_minimum; break;
                case Keys.End: Value = m_maximum; break;
            }
        }

        #endregion

        #region Paint

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle track = Track;
            int x = ToPixel(m_value);
            // Progress runs from the track's left end to the button; at Minimum its width is 0 and
            // Fill skips it.
            var progress = new Rectangle(track.X, track.Y, x - track.X, track.Height);

            switch (m_trackStyle)
            {
                case TrackType.Full:
                    Fill(g, m_trackProgressColor, track);
                    break;
                case TrackType.Progress:
                    Fill(g, m_trackFillColor, track);
                    Fill(g, m_trackProgressColor, progress);
                    Border(g, m_trackBorderColor, track);
                    break;
                case TrackType.InlineProgress:
                    Fill(g, m_trackFillColor, track);
                    Border(g, m_trackBorderColor, track);
                    // InlineProgress draws a thinner bar inside the bordered track: depth 4 loses
                    // 1 pixel at the top and bottom, leaving 2.
                    progress.Inflate(0, -Math.Max(1, track.Height / 4));
                    Fill(g, m_trackProgressColor, progress);
                    break;
                case TrackType.WithBorder:
                    Fill(g, m_trackFillColor, track);
                    Border(g, m_trackBorderColor, track);
                    break;
            }

            bool active = m_hover || m_drag;
            PaintButton(g, x, active);
            // The fly-out is painted last, so it lies over the button.
            if (m_flyOut == FlyOutStyle.Persistant || (m_flyOut != FlyOutStyle.None && active))
                PaintFlyOut(g, x);
        }

        private void PaintButton(Graphics g, int x, bool active)
        {
            SizeF size = m_buttonSize;
            var rect = new RectangleF(x - size.Width / 2, Center - size.Height / 2, size.Width, size.Height);
            using (GraphicsPath path = Shape(rect))
            using (var brush = new SolidBrush(m_buttonColor))
            using (var pen = new Pen(m_buttonBorderColor))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
            if (active)
            {
                // The accent dot keeps the middle third: a 14-pixel button shows a dot about 4.7
                // pixels across.
                rect.Inflate(-size.Width / 3, -size.Height / 3);
                using (GraphicsPath path = Shape(rect))
                using (var brush = new SolidBrush(m_buttonAccentColor))
                    g.FillPath(brush, path);
            }
        }

        private void PaintFlyOut(Graphics g, int x)
        {
            // Unit follows the number with no space: 12.34 with "%" gives "12.34%".
            string text = GetValue().ToString("F" + m_decimalPlaces) + m_unit;
            SizeF size = g.MeasureString(text, Font);
            // The fly-out sits 2 pixels above the button; Math.Max here and the clamp below keep
            // it inside the top and the sides of the control.
            float top = Center - m_buttonSize.Height / 2F - size.Height - 2;
            var rect = new RectangleF(x - size.Width / 2 - 2, Math.Max(0, top), size.Width + 4, size.Height);
            rect.X = Math.Max(0, Math.Min(Width - rect.Width, rect.X));
            if (m_flyOut == FlyOutStyle.Persistant)
            {
                TextRenderer.DrawText(g, text, Font, Rectangle.Round(rect), ForeColor);
                return;
            }
            using (var brush = new SolidBrush(m_trackProgressColor))
            {
                if (m_flyOut == FlyOutStyle.Circle)
                {
                    // Circle uses a diameter equal to the larger side of the text rectangle,
                    // centred on it.
                    float d = Math.Max(rect.Width, rect.Height);
                    g.FillEllipse(brush, rect.X + rect.Width / 2 - d / 2, rect.Y + rect.Height / 2 - d / 2, d, d);
                }
                else
                    g.FillRectangle(brush, rect);
            }
            TextRenderer.DrawText(g, text, Font, Rectangle.Round(rect), Color.White);
        }

        /// <summary>
        /// The caller owns the returned path and disposes it.
        /// </summary>
        private GraphicsPath Shape(RectangleF rect)
        {
            var path = new GraphicsPath();
            // The arc diameter is twice the radius, capped by the smaller side: radius 2 gives
            // 4-pixel corners, and a radius of 0 falls back to a plain rectangle.
            float r = Math.Min(m_buttonCornerRadius * 2, Math.Min(rect.Width, rect.Height));
            if (m_buttonStyle == ButtonType.Circle)
                path.AddEllipse(rect);
            else if (m_buttonStyle == ButtonType.Square || r <= 0)
                path.AddRectangle(rect);
            else
            {
                // Corners run clockwise from the top left; CloseFigure joins the last arc to the
                // first.
                path.AddArc(rect.X, rect.Y, r, r, 180, 90);
                path.AddArc(rect.Right - r, rect.Y, r, r, 270, 90);
                path.AddArc(rect.Right - r, rect.Bottom - r, r, r, 0, 90);
                path.AddArc(rect.X, rect.Bottom - r, r, r, 90, 90);
                path.CloseFigure();
            }
            return path;
        }

        private static void Fill(Graphics g, Color color, Rectangle rect)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            using (var brush = new SolidBrush(color))
                g.FillRectangle(brush, rect);
        }

        private static void Border(Graphics g, Color color, Rectangle rect)
        {
            // DrawRectangle reaches one pixel further right and down than the same rectangle
            // filled.
            using (var pen = new Pen(color))
                g.DrawRectangle(pen, rect);
        }

        #endregion
    }
}
