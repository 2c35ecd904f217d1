/*
 * Keeps a keyed set of lightweight, owner-drawn buttons that are painted onto a host's Graphics
 * and hit-tested by point; they are not WinForms controls. Add configures an entry, and its
 * geometry comes from a container rectangle, size, anchor flags and margin. Draw lays out and
 * paints every visible entry, placing entries with the same anchor, container and margin side by
 * side. IsOver, Click, MouseDown and MouseUp scan entries in dictionary order and act on the first
 * visible, enabled one that contains the point.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GooglePolymer.Designer;

namespace GooglePolymer.Controls
{
    public class GooglePolymerControls
    {
        public delegate void Callback();

        #region Controls

        /// <summary>
        /// Holds one drawn button's geometry, appearance and handlers; it is not a
        /// System.Windows.Forms.Control.
        /// </summary>
        public class Control
        {
            Callback onClick;
            Callback onMouseDown;
            Callback onMouseUp;

            #region Events

            /// <summary>
            /// Each setter replaces the previous handler rather than adding to it, so an entry has
            /// at most one handler per event.
            /// </summary>
            public void SetEvent_Click(Callback method)
            {
                onClick = method;
            }

            /// <summary>
            /// Does nothing when no handler has been set.
            /// </summary>
            public void OnClick()
            {
                if (null == onClick) return;
                onClick();
            }

            public void SetEvent_MouseDown(Callback method)
            {
                onMouseDown = method;
            }

            public void OnMouseDown()
            {
                if (null == onMouseDown) return;
                onMouseDown();
            }

            public void SetEvent_MouseUp(Callback method)
            {
                onMouseUp = method;
            }

            public void OnMouseUp()
            {
                if (null == onMouseUp) return;
                onMouseUp();
            }
            #endregion


            Rectangle m_container;
            Rectangle m_Rectangle;
            Size m_size;
            Bitmap m_image;
            Size m_imageSize;
            Color m_foreColor;
            Color m_backColor;
            AnchorStyles m_anchor;
            bool m_ellipse;
            public Rectangle Container
            {
                get
                {
                    return m_container;
                }
                set
                {
                    m_container = value;
                    RefreshRectangle();
                }
            }
            /// <summary>
            /// Starts by centring in the container, then lets anchor flags override. Right is
            /// applied after Left and Bottom after Top, so they win when both are set. Ellipse
            /// moves X left by 2. Example: container (10,20,200,100), size 40x30, anchor Right,
            /// right margin 8 gives x=200-8-40=152, y=50-15=35, then (162,55) after the container
            /// offset.
            /// </summary>
            public void RefreshRectangle()
            {
                if (Container == Rectangle.Empty) return;
                int ex_paddingX = Ellipse ? 2 : 0;
                int ex_paddingY = Ellipse ? 2 : 0;
                Rectangle new_rect = new Rectangle(Container.Width / 2 - Size.Width / 2, Container.Height / 2 - Size.Height / 2, Size.Width, Size.Height);
                if ((Anchor & AnchorStyles.Top) == AnchorStyles.Top) new_rect.Y = Margin.Top;
                if ((Anchor & AnchorStyles.Left) == AnchorStyles.Left) new_rect.X = Margin.Left - ex_paddingX;
                if ((Anchor & AnchorStyles.Right) == AnchorStyles.Right) new_rect.X = Container.Width - Margin.Right - Size.Width - ex_paddingX;
                if ((Anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom) new_rect.Y = Container.Height - Margin.Bottom - Size.Height - ex_paddingY;
                new_rect.X += Container.X;
                new_rect.Y += Container.Y;
                m_Rectangle = new_rect;
            }
            /// <summary>
            /// A value set here lasts only until the next RefreshRectangle, which the Container,
            /// Size, Anchor and Margin setters and Draw all call.
            /// </summary>
            public Rectangle Rectangle
            {
                get
                {
                    return m_Rectangle;
                }
                set
                {
                    m_Rectangle = value;
                }
            }
            public Size Size
            {
                get
                {
                    return m_size;
                }
                set
                {
                    m_size = value;
                    RefreshRectangle();
                }
            }
            public Bitmap Image
            {
                get
                {
                    return m_image;
                }
                set
                {
                    m_image = value;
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
                }
            }
            public Color ForeColor
            {
                get
                {
                    return m_foreColor;
                }
                set
                {
                    m_foreColor = value;
                }
            }
            public Color BackColor
            {
                get
                {
                    return m_backColor;
                }
                set
                {
                    m_backColor = value;
                }
            }
            public AnchorStyles Anchor
            {
                get
                {
                    return m_anchor;
                }
                set
                {
                    m_anchor = value;
                    RefreshRectangle();
                }
            }
            /// <summary>
            /// Unlike Size or Anchor, setting Ellipse does not recompute the rectangle; its padding
            /// only applies at the next refresh.
            /// </summary>
            public bool Ellipse
            {
                get
                {
                    return m_ellipse;
                }
                set
                {
                    m_ellipse = value;
                }
            }
            public Padding Margin
            {
                get
                {
                    return m_margin;
                }
                set
                {
                    m_margin = value;
                    RefreshRectangle();
                }
            }
            public bool Enable
            {
                get
                {
                    return m_enable;
                }
                set
                {
                    m_enable = value;
                }
            }
            public bool Visible
            {
                get
                {
                    return m_visible;
                }
                set
                {
                    m_visible = value;
                }
            }
            public bool IsValid()
            {
                var objs = this.Container;
                return true;
            }

            public bool Contains(Point point)
            {
                return Rectangle.Contains(point);
            }
            Padding m_margin = new Padding(0);
            bool m_enable = true;
            bool m_visible = true;
            /// <summary>
            /// Draw uses this string as a group key, so entries sharing anchor, container and
            /// margin are laid out next to each other instead of on top of each other.
            /// </summary>
            public virtual object Unique
            {
                get
                {
                    return string.Format("{0}_{1}_{2}", Anchor, Container, Margin);
                }
            }
        }
        #endregion

        private Dictionary<
            object, Control> m_items = new Dictionary<object, Control>();
        public Dictionary<object, Control> Items
        {
            get
            {
                return m_items;
            }
            set
            {
                m_items = value;
            }
        }
        /// <summary>
        /// Reading a missing key adds a default entry, so a lookup also creates it and it then
        /// takes part in drawing and hit tests.
        /// </summary>
        public Control this[object key]
        {
            get
            {
                if (!Items.ContainsKey(key))
                    Items.Add(key, new Control());
                return Items[key];
            }
        }
        /// <summary>
        /// Passes Color.Empty as the back color and an empty margin.
        /// </summary>
        public void Add(Rectangle container, object key, Size size, Bitmap bitmap, Size bitmapSize, AnchorStyles anchor, bool ellipse = false)
        {
            Add(container, key, size, bitmap, bitmapSize, anchor, Color.Empty, Padding.Empty, ellipse);
        }
        /// <summary>
        /// Reuses the entry for an existing key, so calling Add again updates it in place.
        /// Container is set last, so its refresh sees every other new value.
        /// </summary>
        public void Add(Rectangle container, object key, Size size, Bitmap bitmap, Size bitmapSize, AnchorStyles anchor, Color backColor, Padding margin, bool ellipse = false)
        {
            var control = this[key];
            control.BackColor = backColor;
            control.Size = size;
            control.Anchor = anchor;
            control.Ellipse = ellipse;
            control.Image = bitmap;
            control.ImageSize = bitmapSize;
            control.Margin = margin;
            control.Container = container;
        }

        /// <summary>
        /// For each group key the first visible entry keeps its computed rectangle. A later
        /// Left-anchored entry goes right after the previous one, and a Right-anchored one goes
        /// just before it. Example: two Right-anchored 40-wide entries at x=162 end at 162 and 122.
        /// The shifted rectangle is written back so hit tests match the drawn position.
        /// </summary>
        public void Draw(Graphics g)
        {
            var result = new Dictionary<object, Rectangle>();
            foreach (var item in Items)
            {
                var control = item.Value;
                if (!control.IsValid()) return;
                // Hidden entries are skipped before grouping, so they take no slot and the next
                // entry fills their place.
                if (!control.Visible) continue;
                var unique = control.Unique;
                control.RefreshRectangle();
                var rect = control.Rectangle;
                if (!result.ContainsKey(unique)) result.Add(unique, rect);
                else
                {
                    if ((control.Anchor & AnchorStyles.Left) != 0) rect.X = result[unique].X + result[unique].Width;
                    if ((control.Anchor & AnchorStyles.Right) != 0) rect.X = result[unique].X - rect.Width;
                    result[unique] = rect;
                    control.Rectangle = rect;
                }
                var imageSize = control.ImageSize;
                GooglePolymerPaint.DrawButton(g, rect, control.BackColor, control.Image, control.Ellipse, 100, imageSize, false);
            }
        }
        /// <summary>
        /// Uses the stored Rectangle without a refresh, so a grouped entry appears where the last
        /// full Draw placed it.
        /// </summary>
        public void Draw(Graphics g, object key)
        {
            var control = this[key];
            if (!control.IsValid()) return;
            if (!control.Visible) return;
            var imageSize = control.ImageSize;
            GooglePolymerPaint.DrawButton(g, control.Rectangle, control.BackColor, control.Image, control.Ellipse, 100, imageSize, false);
        }
        public bool IsOver(Point point)
        {
            foreach (var item in Items)
            {
                var control = item.Value;
                var isOut = !control.IsValid() || !control.Visible || !control.Enable || !control.Contains(point);
                if (isOut) continue;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only the first matching entry in enumeration order receives the click; overlapping
        /// entries later in the dictionary are not called.
        /// </summary>
        public void Click(Point point)
        {
            foreach (var item in Items)
            {
                var control = item.Value;
                var isOut = !control.IsValid() || !control.Visible || !control.Enable || !control.Contains(point);
                if (isOut) continue;
                control.OnClick();
                return;
            }
        }
        public void MouseDown(Point point)
        {
            foreach (var item in Items)
            {
                var control = item.Value;
                var isOut = !control.IsValid() || !control.Visible || !control.Enable || !control.Contains(point);
                if (isOut) continue;
                control.OnMouseDown();
                return;
            }
        }
        public void MouseUp(Point point)
        {
            foreach (var item in Items)
            {
                var control = item.Value;
                var isOut = !control.IsValid() || !control.Visible || !control.Enable || !control.Contains(point);
                if (isOut) continue;
                control.OnMouseUp();
                return;
            }
        }
    }
}
