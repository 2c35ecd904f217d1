/*
 * Draws a read-only two-column key/value grid on a panel and lets the user drag the column
 * divider. Assigning SelectedObject hands the collection to the nested row list. For a
 * Dictionary<object, object> source, that list adds one row per key, stacks the rows top to bottom
 * using the panel's widths and measured text height, and the panel then fits its height to the
 * rows when AutoHeight is on. Painting runs in two passes: the background pass clears the panel
 * and draws the row and column lines, and the foreground pass draws the texts and records which
 * ones do not fit, which the mouse-move tooltip then reads. Mouse down, move and up share the drag
 * fields, and release recomputes the key width and re-lays out every row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace EvvaRio.CustomControls.PropertyGrid
{
    public class PropertyGridStatic : System.Windows.Forms.Panel
    {
        /// <summary>
        /// The manual flag is raised around programmatic height changes so OnSizeChanged can tell
        /// them apart from outside resizes and skip the relayout; RefreshHeight brackets its work
        /// with ManualEnable and ManualDisable.
        /// </summary>
        private void ManualEnable()
        {
            m_manual = true;
        }

        private void ManualDisable()
        {
            m_manual = false;
        }

        private bool Manual()
        {
            return m_manual;
        }

        /// <summary>
        /// Double buffering keeps the repeated full invalidations during a divider drag from
        /// flickering; the tooltip is created once and reused by every ShowToolTip call.
        /// </summary>
        public PropertyGridStatic()
        {
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            m_toolTip = new ToolTip();
        }

        /// <summary>
        /// Created lazily on first access, and every access goes through Istance, which re-points
        /// the list's parent at this panel before returning it, so the size and width queries that
        /// rows route through the list always reach this control.
        /// </summary>
        private PropertyItemCollection Items
        {
            get
            {
                if (m_items == null)
                {
                    m_items = new PropertyItemCollection();
                }
                return m_items.Istance(this);
            }
        }

        /// <summary>
        /// Setting it reruns RefreshHeight at once; turning it off leaves the current height as it
        /// is rather than restoring an earlier one.
        /// </summary>
        public bool AutoHeight
        {
            get
            {
                return m_autoHeight;
            }
            set
            {
                m_autoHeight = value;
                RefreshHeight();
            }
        }

        public Color ForeColorGrid
        {
            get
            {
                return m_foreColorGrid;
            }
            set
            {
                m_foreColorGrid = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Checked on mouse down, move and up; when false the divider shows no split cursor and no
        /// drag can start.
        /// </summary>
        public bool ResizeColumns
        {
            get
            {
                return m_resizeColumns;
            }
            set
            {
                m_resizeColumns = value;
            }
        }

        /// <summary>
        /// The flags choose which outer edges DrawGrid strokes; Top and Left together, for example,
        /// draw only the lines at y 0 and x 0.
        /// </summary>
        public AnchorStyles Border
        {
            get
            {
                return m_border;
            }
            set
            {
                m_border = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// A list of rows that also acts as the layout hub: each row asks it for the row height and
        /// the column widths, which it forwards to the owning panel, and for the bottom of the row
        /// before it, which is how the rows stack.
        /// </summary>
        public class PropertyItemCollection : System.Collections.Generic.List<PropertyItem>
        {
            private PropertyGridStatic m_parent;
            private System.Collections.ICollection m_dataSource;

            /// <summary>
            /// Rebinds the parent and returns the same instance, so callers can reach the list and
            /// set its owner in one expression.
            /// </summary>
            public PropertyItemCollection Istance(PropertyGridStatic parent)
            {
                m_parent = parent;
                return this;
            }

            public PropertyGridStatic Parent
            {
                get
                {
                    return m_parent;
                }
                set
                {
                    m_parent = value;
                }
            }

            /// <summary>
            /// A linear search that returns the first row whose Key equals the string, or null when
            /// none matches; RefreshDataSource uses the null to decide which keys still need a row.
            /// </summary>
            public PropertyItem this[string key]
            {
                get
                {
                    foreach (PropertyItem item in this)
                    {
                        if (item.Key == key)
                        {
                            return item;
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// With setParent false, a row keeps its current owner, which lets GetRange build a
            /// subset list without moving rows out of the panel's list.
            /// </summary>
            public void Add(PropertyItem item, bool setParent = true)
            {
                if (setParent)
                {
                    item.Parent = this;
                }
                base.Add(item);
            }

            public new void Insert(int index, PropertyItem item)
            {
                item.Parent = this;
                base.Insert(index, item);
            }

            /// <summary>
            /// Rows are placed in list order because each one reads the bottom of the row before
            /// it, and that row must already have been recomputed in this same pass.
            /// </summary>
            public void Invalidate()
            {
                foreach (PropertyItem item in this)
                {
                    item.Invalidate();
                }
            }

            public float GetHeight()
            {
                return Parent.GetHeight();
            }

            public float GetWidthKey()
            {
                return Parent.GetWidthKey();
            }

            public float GetWidthValue()
            {
                return Parent.GetWidthValue();
            }

            /// <summary>
            /// The first row starts at 0, and any other row starts at the previous row's bottom.
            /// For example, with rows 21 high, index 2 takes the bottom of index 1, which is 42.
            /// </summary>
            public float GetLastBottom(PropertyItem item)
            {
                int index = IndexOf(item);
                if (index == 0)
                {
                    return 0.0f;
                }
                return this[index - 1].DisplayRectangle.Bottom;
            }

            /// <summary>
            /// Keeps the source for the later RefreshDataSource calls that size changes trigger,
            /// then builds the rows at once.
            /// </summary>
            public void Initialize(System.Collections.ICollection dataSource)
            {
                this.m_dataSource = dataSource;
                RefreshDataSource();
            }

            /// <summary>
            /// This only adds rows. Keys already present by their ToString text are skipped, so
            /// keys with the same text share one row, and rows whose keys have left the dictionary
            /// stay. A source that is not a Dictionary&lt;object, object&gt; adds nothing and only
            /// re-lays out the existing rows. The final panel Invalidate repaints them at their new
            /// positions.
            /// </summary>
            public void RefreshDataSource()
            {
                if (m_dataSource == null)
                {
                    return;
                }
                if (m_dataSource is Dictionary<object, object>)
                {
                    Dictionary<object, object> dictionary = m_dataSource as Dictionary<object, object>;

                    foreach (KeyValuePair<object, object> item in dictionary)
                    {
                        PropertyItem property = this[item.Key.ToString()];
                        if (property == null)
                        {
                            PropertyItem newProperty = CreateProperty(item.Key);
                            Add(newProperty);
                        }
                    }
                }
                Invalidate();
                Parent.Invalidate();
            }

            /// <summary>
            /// Compares with object.Equals against the string Key, so only a string key with the
            /// same text matches; only that row's rounded rectangle is repainted, which shows a
            /// changed dictionary value without a full redraw.
            /// </summary>
            public void RefreshItem(object key)
            {
                foreach (PropertyItem item in this)
                {
                    if (object.Equals(item.Key, key))
                    {
                        Parent.Invalidate(Rectangle.Round(item.DisplayRectangle));
                        return;
                    }
                }
            }

            /// <summary>
            /// The row holds the whole source rather than a copied value, so its Value is looked up
            /// in the dictionary each time it is painted.
            /// </summary>
            private PropertyItem CreateProperty(object key)
            {
                return new PropertyItem()
                {
                    DataSource = this.m_dataSource,
                    Key = key.ToString()
                };
            }

            /// <summary>
            /// Starts from Empty and unions each row's rectangle, giving the block from the top row
            /// to the bottom row; with no rows it stays Empty, so an auto-sized panel gets height
            /// 0.
            /// </summary>
            public RectangleF DisplayRectangle
            {
                get
                {
                    RectangleF rect = RectangleF.Empty;
                    foreach (PropertyItem item in this)
                    {
                        if (rect == RectangleF.Empty)
                        {
                            rect = item.DisplayRectangle;
                        }
                        else
                        {
                            rect = RectangleF.Union(rect, item.DisplayRectangle);
                        }
                    }
                    return rect;
                }
            }

            /// <summary>
            /// The result follows the order of the keys argument, not of the list, and a key given
            /// twice yields its row twice; the result's own parent is left unset.
            /// </summary>
            public PropertyItemCollection GetRange(params object[] keys)
            {
                PropertyItemCollection result = new PropertyItemCollection();
                foreach (object key in keys)
                {
                    foreach (PropertyItem item in this)
                    {
                        if (object.Equals(item.Key, key))
                        {
                            result.Add(item, setParent: false);
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// One grid row. Invalidate computes its key and value cells as rectangles from the
        /// measurements the owning list forwards, and its value is read through the data source
        /// when that source is a dictionary.
        /// </summary>
        public class PropertyItem
        {
            public PropertyItem()
            {
                m_stringFormatKey = new StringFormat();
                m_stringFormatKey.Alignment = StringAlignment.Near;
                m_stringFormatKey.LineAlignment = StringAlignment.Center;
                m_stringFormatValue = new StringFormat();
                m_stringFormatValue.Alignment = StringAlignment.Near;
                m_stringFormatValue.LineAlignment = StringAlignment.Center;
            }

            public PropertyItemCollection Parent
            {
                get
                {
                    return m_parent;
                }
                set
                {
                    m_parent = value;
                }
            }

            public StringFormat StringFormatKey
            {
                get
                {
                    return m_stringFormatKey;
                }
            }

            /// <summary>
            /// Drawing uses these TextRenderer flags, so text that does not fit ends in an ellipsis
            /// and sits vertically centred in its cell.
            /// </summary>
            public TextFormatFlags TextFormatFlagsKey
            {
                get
                {
                    return
                        TextFormatFlags.EndEllipsis |
                        TextFormatFlags.VerticalCenter |
                        TextFormatFlags.LeftAndRightPadding;
                }
            }

            public StringFormat StringFormatValue
            {
                get
                {
                    return m_stringFormatValue;
                }
            }

            public TextFormatFlags TextFormatFlagsValue
            {
                get
                {
                    return
                        TextFormatFlags.EndEllipsis |
                        TextFormatFlags.VerticalCenter |
                        TextFormatFlags.LeftAndRightPadding;
                }
            }

            public string Key
            {
                get
                {
                    return GetKey();
                }
                set
                {
                    m_key = value;
                }
            }

            public object Value
            {
                get
                {
                    return GetValue();
                }
                set
                {
                    m_value = value;
                }
            }

            public RectangleF RectangleKey
            {
                get
                {
                    return m_rectangleKey;
                }
                set
                {
                    m_rectangleKey = value;
                }
            }

            public RectangleF RectangleValue
            {
                get
                {
                    return m_rectangleValue;
                }
                set
                {
                    m_rectangleValue = value;
                }
            }

            /// <summary>
            /// The two cells share top and height, so their union spans the whole row;
            /// GetLastBottom reads its Bottom to place the next row.
            /// </summary>
            public RectangleF DisplayRectangle
            {
                get
                {
                    return RectangleF.Union(RectangleKey, RectangleValue);
                }
            }

            /// <summary>
            /// DrawItems sets these on every paint when the measured text is wider than its cell,
            /// and ShowToolTip reads them; before the first paint both are false.
            /// </summary>
            public bool KeyEllipse { get; set; }
            public bool ValueEllipse { get; set; }

            /// <summary>
            /// Six units are added to the measured text height. Worked example: text height 15 and
            /// a 300-wide panel with WidthKey 150 give a row 21 high, a key cell at x 0 of width
            /// 150 and a value cell at x 150 of width 150, both starting at the previous row's
            /// bottom.
            /// </summary>
            public void Invalidate()
            {
                float widthKey = GetWidthKey();
                float widthValue = GetWidthValue();
                float height = GetHeight();
                height += 6;
                float lastBottom = GetLastBottom();
                float left = 0;
                RectangleKey = new RectangleF(left, lastBottom, widthKey, height);
                RectangleValue = new RectangleF(left + widthKey, lastBottom, widthValue, height);
            }

            private float GetHeight()
            {
                return Parent.GetHeight();
            }

            private float GetWidthKey()
            {
                return Parent.GetWidthKey();
            }

            private float GetWidthValue()
            {
                return Parent.GetWidthValue();
            }

            private float GetLastBottom()
            {
                return Parent.GetLastBottom(this);
            }

            /// <summary>
            /// A null value displays as an empty string, which also keeps ShowToolTip from showing
            /// a tip for it.
            /// </summary>
            public string GetValueFormat()
            {
                if (Value == null)
                {
                    return string.Empty;
                }
                return Value.ToString();
            }

            public object DataSource
            {
                get
                {
                    return m_dataSource;
                }
                set
                {
                    m_dataSource = value;
                }
            }

            /// <summary>
            /// Null when the source is null or is not a Dictionary&lt;object, object&gt;, which
            /// sends GetValue to the stored m_value instead.
            /// </summary>
            private Dictionary<object, object> Dictionary
            {
                get
                {
                    if (DataSource is Dictionary<object, object>)
                    {
                        return DataSource as Dictionary<object, object>;
                    }
                    return null;
                }
            }

            private string GetKey()
            {
                return m_key;
            }

            /// <summary>
            /// When the source is a dictionary, the value is read live by the string key, so the
            /// dictionary's keys must be strings; any other key type, or a key no longer present,
            /// gives null. A stored m_value is ignored in that case.
            /// </summary>
            private object GetValue()
            {
                if (this.Dictionary != null)
                {
                    object value;
                    this.Dictionary.TryGetValue(Key, out value);
                    return value;
                }
                return this.m_value;
            }

            private PropertyItemCollection m_parent;
            private object m_value;
            private StringFormat m_stringFormatKey;
            private StringFormat m_stringFormatValue;
            private object m_dataSource;

            private string m_key = string.Empty;
            private RectangleF m_rectangleKey = new RectangleF();
            private RectangleF m_rectangleValue = new RectangleF();

        }

        private PropertyItemCollection m_items;
        private bool m_manual;
        /// <summary>
        /// Zero means not yet set; the WidthKey getter then takes half the current width.
        /// </summary>
        private float m_widthKey;
        private bool m_resizeColumns;
        private AnchorStyles m_border;
        private ToolTip m_toolTip;
        private ICollection m_selectedObject;
        /// <summary>
        /// True from a mouse down on the divider until mouse up. m_mouseMove records whether the
        /// pointer moved in between, and m_mouseMovePoint holds the last drag position that fell
        /// inside the 10-unit margins.
        /// </summary>
        private bool m_mouseDown;
        private bool m_mouseMove;
        private Point m_mouseMovePoint;

        private bool m_autoHeight = true;
        private Color m_foreColorGrid = Color.LightGray;
        /// <summary>
        /// Created once by the Graphics property and kept for every later text measurement.
        /// </summary>
        private Graphics m_graphics;


        /// <summary>
        /// Setting it rebuilds the rows from the new collection and refits the panel. New keys
        /// appear only after RefreshDataSource, while changed values show at the next repaint,
        /// which RefreshItem can request for a single row.
        /// </summary>
        public ICollection SelectedObject
        {
            get
            {
                return m_selectedObject;
            }
            set
            {
                this.m_selectedObject = value;
                Items.Initialize(value);
                RefreshHeight();
            }
        }

        private bool IsBorder(AnchorStyles border)
        {
            return (this.Border & border) == border;
        }

        /// <summary>
        /// Lines are drawn in the background pass, so the text that OnPaint draws lands on top of
        /// them.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            e.Graphics.Clear(Global.Instance.GetColorBack_Control());
            DrawGrid(e.Graphics, Items);
        }
        /// <summary>
        /// The preview line is drawn at the pending position only while a drag is moving and that
        /// position is inside the margins; the real divider stays at WidthKey until release.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawItems(e.Graphics, Items);
            if (m_mouseDown && m_mouseMove && IsValid(m_mouseMovePoint))
            {
                using (Pen pen = new Pen(Color.LightGray, 2))
                {
                    DrawLineV(e.Graphics, SplitMove.X, pen);
                }
            }
        }
        /// <summary>
        /// Skipped while RefreshHeight sets the height itself, which would otherwise re-enter
        /// RefreshDataSource and set the height again; any other resize re-lays out the rows for
        /// the new width.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Manual())
            {
                return;
            }
            RefreshDataSource();
        }

        /// <summary>
        /// A hit band 4 units wide centred on the divider: with WidthKey 150 it spans x 148 to 152
        /// over the full height.
        /// </summary>
        private RectangleF Split
        {
            get
            {
                return new RectangleF(WidthKey - 2, 0, 4, this.Height);
            }
        }

        /// <summary>
        /// Only its X is read, by OnPaint, to place the preview line.
        /// </summary>
        private RectangleF SplitMove
        {
            get
            {
                return new RectangleF(m_mouseMovePoint.X, 0, m_mouseMovePoint.X, this.Height);
            }
        }
        /// <summary>
        /// During a drag, positions within 10 units of either edge are ignored, so the preview line
        /// stops at the margin. Outside a drag, the cursor shows whether a drag could start, and
        /// the tooltip is refreshed.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_mouseDown)
            {
                Cursor.Current = Cursors.VSplit;
                m_mouseMove = true;
                if (IsValid(e.Location))
                {
                    m_mouseMovePoint = e.Location;
                    this.Invalidate();
                }
                return;
            }
            if (MouseOverSplit() && ResizeColumns)
            {
                Cursor.Current = Cursors.VSplit;
            }
            else
            {
                Cursor.Current = Cursors.Default;
            }
            ShowToolTip(e.Location);
        }
        /// <summary>
        /// The drag point starts at the current divider, so a release without movement leaves the
        /// width unchanged.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (MouseOverSplit() && ResizeColumns)
            {
                m_mouseDown = true;
                m_mouseMovePoint = Point.Round(new PointF(WidthKey, 0));
            }
        }
        /// <summary>
        /// The moved flag is captured before it is cleared because the width is recomputed only
        /// when the pointer moved. The rows are then re-laid out for the new column widths and the
        /// panel is repainted.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool moved = m_mouseMove;
            m_mouseMove = false;
            Cursor.Current = Cursors.Default;
            if (m_mouseDown && ResizeColumns)
            {
                m_mouseDown = false;
                if (moved)
                {
                    RefreshWidthKey();
                }
                Items.Invalidate();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Clamps the drop position to between 10 and Width minus 10; on a 300-wide panel an X of
        /// 295 becomes 290 and an X of 4 becomes 10.
        /// </summary>
        private void RefreshWidthKey()
        {
            m_widthKey = m_mouseMovePoint.X;
            if (m_widthKey < 10)
            {
                m_widthKey = 10;
            }
            if (m_widthKey > this.Width - 10)
            {
                m_widthKey = this.Width - 10;
            }
        }

        /// <summary>
        /// Reads the live cursor position rather than an event location and converts it to client
        /// coordinates before testing the band.
        /// </summary>
        private bool MouseOverSplit()
        {
            return Split.Contains(PointToClient(Control.MousePosition));
        }

        /// <summary>
        /// Uses the same margins as RefreshWidthKey: a 300-wide panel accepts X from 10 to 290
        /// inclusive.
        /// </summary>
        private bool IsValid(Point point)
        {
            if (point.X < 10)
            {
                return false;
            }
            if (point.X > this.Width - 10)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The first row whose truncated key or value cell contains the point wins, with the key
        /// cell checked before the value cell. Nothing is shown when no truncated cell is hit, and
        /// a shown tip lasts 2000 milliseconds.
        /// </summary>
        private void ShowToolTip(Point point)
        {
            string message = string.Empty;
            foreach (PropertyItem item in this.Items)
            {
                if (item.KeyEllipse)
                {
                    RectangleF rect = item.RectangleKey;
                    if (rect.Contains(point))
                    {
                        message = item.Key;
                        break;
                    }
                }
                if (item.ValueEllipse)
                {
                    RectangleF rect = item.RectangleValue;
                    if (rect.Contains(point))
                    {
                        message = item.GetValueFormat();
                        break;
                    }
                }
            }
            if (string.IsNullOrEmpty(message))
            {
                return;
            }
            m_toolTip.Show(message, this, point, 2000);
        }

        /// <summary>
        /// Each row gets a line along its bottom, then one vertical line is drawn at the divider,
        /// then only the outer edges selected in Border.
        /// </summary>
        private void DrawGrid(Graphics g, PropertyItemCollection list)
        {
            Color color = Global.Instance.GetColorBorder();
            using (Pen pen = new Pen(color))
            {
                foreach (PropertyItem item in list)
                {
                    DrawLineH(g, item.DisplayRectangle, pen);
                }
                DrawLineV(g, GetWidthKey(), pen);
                if (IsBorder(AnchorStyles.Top))
                {
                    DrawLineH(g, 0, pen);
                }
                if (IsBorder(AnchorStyles.Bottom))
                {
                    DrawLineH(g, this.Height - 1, pen);
                }
                if (IsBorder(AnchorStyles.Left))
                {
                    DrawLineV(g, 0, pen);
                }
                if (IsBorder(AnchorStyles.Right))
                {
                    DrawLineV(g, this.Width - 1, pen);
                }
            }
        }

        private void DrawLineH(Graphics g, RectangleF rect, Pen pen)
        {
            g.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
        }

        private void DrawLineH(Graphics g, int y, Pen pen)
        {
            g.DrawLine(pen, 0, y, this.Width, y);
        }

        private void DrawLineV(Graphics g, float x, Pen pen)
        {
            g.DrawLine(pen, x, 0, x, this.Height);
        }


        /// <summary>
        /// Truncation flags come from comparing the GDI+ measured text width with the rounded cell
        /// width, and are refreshed on every paint for ShowToolTip.
        /// </summary>
        private void DrawItems(Graphics g, PropertyItemCollection list)
        {
            Color color = Global.Instance.GetColorFore_Text();
            foreach (PropertyItem item in list)
            {
                Rectangle rect = Rectangle.Round(item.RectangleKey);
                string text = item.Key;
                {
                    SizeF size = g.MeasureString(text, this.Font);
                    item.KeyEllipse = size.Width > rect.Width;
                }
                TextRenderer.DrawText(g, text, this.Font, rect, color, item.TextFormatFlagsKey);

                rect = Rectangle.Round(item.RectangleValue);
                text = item.GetValueFormat();
                {
                    SizeF size = g.MeasureString(text, this.Font);
                    item.ValueEllipse = size.Width > rect.Width;
                }
                TextRenderer.DrawText(g, text, this.Font, rect, color, item.TextFormatFlagsValue);
            }
        }

        /// <summary>
        /// Lazily created from CreateGraphics and cached for the life of the control, so every
        /// measurement reuses one drawing surface.
        /// </summary>
        public Graphics Graphics
        {
            get
            {
                if (m_graphics == null)
                {
                    m_graphics = this.CreateGraphics();
                }
                return m_graphics;
            }
        }

        /// <summary>
        /// Measures the control's Name, not any row text, so GetHeight gives every row the same
        /// height.
        /// </summary>
        private SizeF MeasureString()
        {
            return MeasureString(this.Name, this.Font);
        }

        private SizeF MeasureString(string text)
        {
            return MeasureString(text, this.Font);
        }

        private SizeF MeasureString(Font font)
        {
            return MeasureString(this.Name, font);
        }

        private SizeF MeasureString(string text, Font font)
        {
            return Graphics.MeasureString(text, font);
        }

        /// <summary>
        /// The manual flag brackets the height change so the OnSizeChanged it causes does not
        /// re-lay out the rows.
        /// </summary>
        private void RefreshHeight()
        {
            ManualEnable();
            if (AutoHeight)
            {
                this.Height = (int)this.Items.DisplayRectangle.Height;
            }
            ManualDisable();
        }

        /// <summary>
        /// Call this after keys are added to the source: it adds the missing rows, re-lays out all
        /// of them and refits the height.
        /// </summary>
        public void RefreshDataSource()
        {
            Items.RefreshDataSource();
            RefreshHeight();
        }

        public void RefreshItem(object key)
        {
            Items.RefreshItem(key);
        }

        /// <summary>
        /// The default half width is fixed at the first read, so later resizes keep the key column
        /// width and change only the value column.
        /// </summary>
        public float WidthKey
        {
            get
            {
                if (m_widthKey == 0)
                {
                    m_widthKey = this.Width / 2f;
                }
                return m_widthKey;
            }
            set
            {
                m_widthKey = value;
            }
        }

        protected float GetHeight()
        {
            return MeasureString().Height;
        }

        protected float GetWidthKey()
        {
            return WidthKey;
        }

        /// <summary>
        /// The value column takes the rest of the width; a 300-wide panel with WidthKey 120 gives
        /// 180.
        /// </summary>
        protected float GetWidthValue()
        {
            return this.Width - WidthKey;
        }

        /// <summary>
        /// The returned rows keep the panel's list as their parent, so invalidating one of them
        /// still uses the panel's layout.
        /// </summary>
        public PropertyItemCollection GetRange(params object[] keys)
        {
            return Items.GetRange(keys);
        }

    }
}
