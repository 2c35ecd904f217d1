// A stand-in for the outside MetroFramework library: MetroForm, a borderless Form that paints its own header
// (style stripe, back image, title, window buttons) in its top padding, moves by that header and, when
// Resizable, resizes by its lower right corner. With MenuStyle the header starts with a menu button that
// opens the form's ContextMenuStrip, followed by one button per item given to AddExtraMenuItems.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Controls;
using MetroFramework.ControlsClass;
using MetroFramework.Drawing;
using MetroFramework.Interfaces;

namespace MetroFramework.Forms
{
    /// <summary>
    /// This shadow enum holds only None, and nothing here paints a shadow. MetroFramework's own
    /// MetroFormShadowType also has Flat, DropShadow, SystemShadow and AeroShadow, and its form
    /// defaults to Flat.
    /// </summary>
    public enum MetroFormShadowType { None }

    public enum MetroFormBorderStyle { None, FixedSingle }

    public class MetroForm : Form, IMetroControl
    {
        private const int Grip = 12;

        private MetroColorStyle m_style = MetroColorStyle.Blue;
        private MetroThemeStyle m_theme = MetroThemeStyle.Light;
        private MetroStyleManager m_styleManager;
        private bool m_resizable = true;
        private bool m_menuStyle;
        private Image m_backImage;
        private readonly List<HeaderButton> m_buttons = new List<HeaderButton>();
        private readonly List<HeaderButton> m_extra = new List<HeaderButton>();
        private readonly ToolTip m_toolTip = new ToolTip();
        private HeaderButton m_hot;
        private Point m_dragStart;
        private Size m_sizeStart;
        private bool m_moving, m_sizing;

        /// <summary>A button painted in the header: its place, what it shows and what a click does.</summary>
        private class HeaderButton
        {
            public Rectangle Bounds;
            public string Glyph;
            public ToolStripItem Item;
            public Action Click;
            public int Width;
        }

        public MetroForm()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Padding = new Padding(20, 60, 20, 20);
            BackColor = MetroPaint.BackColor.Form(m_theme);
        }

        #region Style

        [DefaultValue(MetroColorStyle.Blue)]
        public MetroColorStyle Style { get { return m_style; } set { m_style = value; Invalidate(); } }

        [DefaultValue(MetroThemeStyle.Light)]
        public MetroThemeStyle Theme
        {
            get { return m_theme; }
            set { m_theme = value; BackColor = MetroPaint.BackColor.Form(value); ForeColor = MetroPaint.ForeColor.Label.Normal(value); Invalidate(); }
        }

        [Browsable(false), DefaultValue(null)]
        public MetroStyleManager StyleManager
        {
            get { return m_styleManager; }
            set
            {
                m_styleManager = value;
                if (value == null) return;
                Style = value.Style;
                Theme = value.Theme;
            }
        }

        #endregion

        #region Header

        [DefaultValue(true)]
        public bool Resizable { get { return m_resizable; } set { m_resizable = value; } }

        [DefaultValue(true)] public bool DisplayHeader { get; set; } = true;
        [DefaultValue(MetroFormShadowType.None)] public MetroFormShadowType ShadowType { get; set; }
        [DefaultValue(MetroFormSize.Medium)] public MetroFormSize FontSize { get; set; } = MetroFormSize.Medium;
        /// <summary>The title size in pixels when FontSize is Custom.</summary>
        [DefaultValue(24f)] public float FontSizeCustom { get; set; } = 24f;
        /// <summary>Moves the title right by this many pixels (room for the back image).</summary>
        [DefaultValue(0)] public int TextShitfRight { get; set; }

        [DefaultValue(null)]
        public Image BackImage { get { return m_backImage; } set { m_backImage = value; Invalidate(); } }
        public Padding BackImagePadding { get; set; }
        /// <summary>The largest side of the back image in pixels.</summary>
        [DefaultValue(0)] public int BackMaxSize { get; set; }
        /// <summary>Paints the back image with its colours inverted on the dark theme.</summary>
        [DefaultValue(false)] public bool ApplyImageInvert { get; set; }

        /// <summary>Puts the menu button (it opens the ContextMenuStrip) and the extra item buttons in the header.</summary>
        [DefaultValue(false)]
        public bool MenuStyle { get { return m_menuStyle; } set { m_menuStyle = value; LayoutHeader(); } }
        /// <summary>The least width of the items of the menu the menu button opens.</summary>
        [DefaultValue(0)] public int MenuItemWidth { get; set; }
        [DefaultValue(MenuInfo.eSize.Medium)] public MenuInfo.eSize MenuSizeMode { get; set; } = MenuInfo.eSize.Medium;

        /// <summary>Called when the form loads, to give the header its extra item buttons through AddExtraMenuItems.</summary>
        protected virtual void OnExtraMenuItems() { }

        /// <summary>Adds one header button of the given width per item; a click on it clicks the item.</summary>
        protected void AddExtraMenuItems(int width, params Component[] items)
        {
            foreach (Component component in items)
            {
                var item = component as ToolStripItem;
                if (item == null) continue;
                m_extra.Add(new HeaderButton { Item = item, Width = width, Click = item.PerformClick });
                item.AvailableChanged += Item_Changed;
                item.EnabledChanged += Item_Changed;
            }
            LayoutHeader();
        }

        private void Item_Changed(object sender, EventArgs e) { LayoutHeader(); }

        private int ButtonSide
        {
            get { return MenuSizeMode == MenuInfo.eSize.Small ? 24 : 32; }
        }

        private void LayoutHeader()
        {
            m_buttons.Clear();
            int side = ButtonSide, top = 8, x = ClientSize.Width - 5;
            if (ControlBox)
            {
                x -= 25; m_buttons.Add(new HeaderButton { Bounds = new Rectangle(x, 5, 25, 25), Glyph = "r", Click = Close });
                // The maximize button keeps the "1" glyph, drawn as a square, even while the form
                // is maximized. MetroFramework's form switches that button to its restore glyph,
                // "2", when it maximizes and back to "1" when it restores.
                if (MaximizeBox) { x -= 25; m_buttons.Add(new HeaderButton { Bounds = new Rectangle(x, 5, 25, 25), Glyph = "1", Click = ToggleMaximize }); }
                if (MinimizeBox) { x -= 25; m_buttons.Add(new HeaderButton { Bounds = new Rectangle(x, 5, 25, 25), Glyph = "0", Click = () => WindowState = FormWindowState.Minimized }); }
            }
            x = 5;
            if (m_menuStyle && ContextMenuStrip != null)
            {
                m_buttons.Add(new HeaderButton { Bounds = new Rectangle(x, top, side, side), Glyph = "menu", Click = ShowMenu });
                x += side + 4;
                foreach (HeaderButton button in m_extra)
                {
                    if (!button.Item.Available) continue;
                    button.Bounds = new Rectangle(x, top, Math.Max(side, button.Width), side);
                    m_buttons.Add(button);
                    x += button.Bounds.Width + 2;
                }
            }
            Invalidate(new Rectangle(0, 0, ClientSize.Width, Math.Max(Padding.Top, top + side)));
        }

        /// <summary>Where the header's own buttons end: the title and back image start after them.</summary>
        private int HeaderLeft
        {
            get
            {
                int left = 0;
                foreach (HeaderButton b in m_buttons) if (b.Glyph == null || b.Glyph == "menu") left = Math.Max(left, b.Bounds.Right);
                return left;
            }
        }

        private void ShowMenu()
        {
            ContextMenuStrip menu = ContextMenuStrip;
            if (menu == null) return;
            if (MenuItemWidth > 0) menu.MinimumSize = new Size(MenuItemWidth, 0);
            HeaderButton button = m_buttons.Find(b => b.Glyph == "menu");
            menu.Show(this, new Point(button.Bounds.Left, button.Bounds.Bottom));
        }

        private void ToggleMaximize()
        {
            WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        #endregion

        #region Events

        protected override void OnLoad(EventArgs e)
        {
            m_extra.Clear();
            OnExtraMenuItems();
            LayoutHeader();
            base.OnLoad(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutHeader();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            LayoutHeader();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, ClientSize.Width, Math.Max(Padding.Top, 30)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color style = MetroPaint.GetStyleColor(m_style);
            Color fore = MetroPaint.ForeColor.Label.Normal(m_theme);
            g.Clear(BackColor);
            using (var brush = new SolidBrush(style)) g.FillRectangle(brush, 0, 0, ClientSize.Width, 5);

            int left = Math.Max(HeaderLeft, 0) + 15;
            if (DisplayHeader && m_backImage != null)
            {
                Size size = m_backImage.Size;
                if (BackMaxSize > 0 && Math.Max(size.Width, size.Height) > BackMaxSize)
                {
                    float scale = (float)BackMaxSize / Math.Max(size.Width, size.Height);
                    size = new Size((int)(size.Width * scale), (int)(size.Height * scale));
                }
                var place = new Rectangle(Math.Max(HeaderLeft, 0) + BackImagePadding.Left, 5 + BackImagePadding.Top, size.Width, size.Height);
                MetroLook.DrawImage(g, m_backImage, place, true, ApplyImageInvert && m_theme == MetroThemeStyle.Dark);
            }
            if (DisplayHeader && !string.IsNullOrEmpty(Text))
            {
                using (Font font = MetroFonts.Title(FontSize, FontSizeCustom))
                {
                    var area = new Rectangle(left + TextShitfRight, 10, Math.Max(0, ClientSize.Width - left - TextShitfRight - 90), Math.Max(font.Height, Padding.Top - 10));
                    TextRenderer.DrawText(g, Text, font, area, fore, TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                }
            }
            foreach (HeaderButton button in m_buttons) PaintButton(g, button, style, fore);
            if (m_resizable && WindowState == FormWindowState.Normal)
            {
                using (var brush = new SolidBrush(MetroPaint.ForeColor.Label.Disabled(m_theme)))
                    for (int i = 0; i < 3; i++)
                        for (int j = 0; j <= i; j++)
                            g.FillRectangle(brush, ClientSize.Width - 4 - 4 * j, ClientSize.Height - 12 + 4 * i, 2, 2);
            }
            base.OnPaint(e);
        }

        private void PaintButton(Graphics g, HeaderButton button, Color style, Color fore)
        {
            Rectangle r = button.Bounds;
            bool enabled = button.Item == null || button.Item.Enabled;
            if (button == m_hot && enabled)
                using (var brush = new SolidBrush(MetroPaint.BackColor.Button.Normal(m_theme))) g.FillRectangle(brush, r);
            Color color = enabled ? fore : MetroPaint.ForeColor.Label.Disabled(m_theme);
            if (button.Item != null)
            {
                Image image = button.Item.Image;
                if (image != null)
                {
                    int side = Math.Min(r.Width, r.Height) - 6;
                    var place = new Rectangle(r.Left + (r.Width - side) / 2, r.Top + (r.Height - side) / 2, side, side);
                    if (enabled) g.DrawImage(image, place);
                    else ControlPaint.DrawImageDisabled(g, image, place.X, place.Y, BackColor);
                }
                else TextRenderer.DrawText(g, button.Item.Text, Font, r, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                return;
            }
            using (var pen = new Pen(button.Glyph == "menu" ? style : color, 2))
            {
                int cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2, d = Math.Min(r.Width, r.Height) / 4;
                switch (button.Glyph)
                {
                    case "menu":
                        for (int i = -1; i <= 1; i++) g.DrawLine(pen, cx - d, cy + i * d * 2 / 3, cx + d, cy + i * d * 2 / 3);
                        break;
                    case "r": g.DrawLine(pen, cx - d, cy - d, cx + d, cy + d); g.DrawLine(pen, cx - d, cy + d, cx + d, cy - d); break;
                    case "1": g.DrawRectangle(pen, cx - d, cy - d, 2 * d, 2 * d); break;
                    default: g.DrawLine(pen, cx - d, cy + d, cx + d, cy + d); break;
                }
            }
        }

        private HeaderButton ButtonAt(Point p) { return m_buttons.Find(b => b.Bounds.Contains(p)); }

        private bool InGrip(Point p)
        {
            return m_resizable && WindowState == FormWindowState.Normal && p.X >= ClientSize.Width - Grip && p.Y >= ClientSize.Height - Grip;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || ButtonAt(e.Location) != null) return;
            m_dragStart = PointToScreen(e.Location);
            m_sizeStart = Size;
            if (InGrip(e.Location)) m_sizing = true;
            else if (e.Y < Math.Max(Padding.Top, 30) && WindowState == FormWindowState.Normal) m_moving = true;
            if (m_moving || m_sizing) Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point screen = PointToScreen(e.Location);
            if (m_moving)
            {
                Location = new Point(Location.X + screen.X - m_dragStart.X, Location.Y + screen.Y - m_dragStart.Y);
                m_dragStart = screen;
                return;
            }
            if (m_sizing)
            {
                Size = new Size(m_sizeStart.Width + screen.X - m_dragStart.X, m_sizeStart.Height + screen.Y - m_dragStart.Y);
                return;
            }
            Cursor = InGrip(e.Location) ? Cursors.SizeNWSE : Cursors.Default;
            HeaderButton hot = ButtonAt(e.Location);
            if (hot == m_hot) return;
            if (m_hot != null) Invalidate(m_hot.Bounds);
            m_hot = hot;
            if (hot != null) Invalidate(hot.Bounds);
            m_toolTip.SetToolTip(this, hot != null && hot.Item != null ? hot.Item.Text : null);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool dragged = m_moving || m_sizing;
            m_moving = m_sizing = false;
            Capture = false;
            if (dragged || e.Button != MouseButtons.Left) return;
            HeaderButton button = ButtonAt(e.Location);
            if (button != null && (button.Item == null || button.Item.Enabled)) button.Click();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (m_hot != null) Invalidate(m_hot.Bounds);
            m_hot = null;
        }

        #endregion
    }
}
