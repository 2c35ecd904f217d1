/*
 * Implements an owner-drawn tree control. TreeViewEx is a scrolling user control that hosts one
 * TreeNodesContainer panel, and that panel paints the nodes and handles mouse, keyboard and
 * in-place label editing. Nodes are TreeNodeEx objects held in TreeNodeExCollection lists. Adding
 * a node through a collection wires it to the owning TreeViewEx and its parent, so it can read
 * shared settings such as indent, item height and colours. Layout is one top-to-bottom
 * ValidateRectangle pass that gives each shown node its row and its plus, image and text
 * rectangles. The pass then resizes the container so the outer control's AutoScroll covers the
 * whole tree. Property changes call MyInvalidate, which reruns that pass and repaints, while
 * selection and drag changes repaint only the affected rows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;
using MetroFramework.Drawing;
using Priletix.Controls;

namespace System.Windows.Forms.Ex
{
    public partial class TreeViewEx : UserControlRefreshable
    {
        /// <summary>
        /// Default image box is 24x24. Its height is a lower bound for ItemHeight, and its width is
        /// copied into the indent by the ImageSize setter.
        /// </summary>
        private Size m_imageSize = new Size(24, 24);
        /// <summary>
        /// Horizontal pixels per nesting level. ValidateRectangle multiplies it by the node's depth
        /// to find where a row's content starts.
        /// </summary>
        private int m_indent = 24;
        /// <summary>
        /// When true, every row reserves a square for the expand glyph, the glyph is drawn on rows
        /// with children, and the keypad +/- keys work.
        /// </summary>
        private bool m_showPlus = true;
        private bool m_showLine = true;
        /// <summary>
        /// Read through the container's EditLabel. When false, F2, slow second clicks and BeginEdit
        /// never open the editor.
        /// </summary>
        private bool m_labelEdit = true;

        public TreeViewEx()
        {
            InitializeComponent();

            // The container reaches Nodes, LabelEdit, ShowPlus and Font through this back
            // reference, so it must be set before any layout or painting runs.
            Container.TreeView = this;
            this.UseCustomBackColor = true;
            this.UseCustomForeColor = true;
        }

        public Size ImageSize
        {
            get { return m_imageSize; }
            // Setting ImageSize also overwrites Indent with its width, so a different indent must
            // be assigned after it. With ImageSize 16x16 and then Indent 20 the indent is 20; in
            // the reverse order it ends up 16.
            set { m_imageSize = value; m_indent = value.Width; MyInvalidate(); }
        }
        public int Indent
        {
            get { return m_indent; }
            // Indent, ShowPlus and ShowLine all rerun the full layout and repaint through
            // MyInvalidate, because they move every row's rectangles.
            set { m_indent = value; MyInvalidate(); }
        }
        public bool ShowPlus
        {
            get { return m_showPlus; }
            set { m_showPlus = value; MyInvalidate(); }
        }
        public bool ShowLine
        {
            get { return m_showLine; }
            set { m_showLine = value; MyInvalidate(); }
        }
        public bool LabelEdit
        {
            get { return m_labelEdit; }
            // No invalidation here: this flag only gates editing and does not change what is
            // drawn.
            set { m_labelEdit = value; }
        }
        public Color StyleColor
        {
            // The Metro style colour. Nodes use it as the background of the selected row.
            get { return MetroPaint.GetStyleColor(Style); }
        }
        public Color LineColor
        {
            // Returns the same style colour as StyleColor. The container exposes it as its
            // LineColor.
            get { return MetroPaint.GetStyleColor(Style); }
        }

        #region Generic properties of a TreeView

        public TreeNodeExCollection Nodes
        {
            // The root collection is created on first access with a null parent. Nodes added to it
            // therefore get a null Parent and count as top-level nodes.
            get
            {
                if (m_nodes == null)
                    m_nodes = new TreeNodeExCollection(this);
                return m_nodes;
            }
        }

        /// <summary>
        /// Static, so this flag and its owner are shared by every TreeViewEx in the process, not
        /// kept per tree.
        /// </summary>
        private static bool m_suspendInvalidate;
        public static bool SuspendInvalidate
        {
            get { return m_suspendInvalidate; }
            set { m_suspendInvalidate = value; }
        }
        private static object m_suspendSender;
        public static object SuspendSender
        {
            get { return m_suspendSender; }
            set { m_suspendSender = value; }
        }
        /// <summary>
        /// The first sender that calls while no owner is set becomes the owner, and only the owner
        /// can change the flag. Once the flag is false, ownership is released. Example: the tree's
        /// ExpandAll calls (tree, true), so the owner is the tree and the flag is true. A nested
        /// node call of (node, false) changes nothing. The closing (tree, false) clears both the
        /// flag and the owner.
        /// </summary>
        internal static void Suspend_Invalidate(object sender, bool enable)
        {
            if (SuspendSender == null)
                SuspendSender = sender;

            if (SuspendSender == sender)
                SuspendInvalidate = enable;

            if (!SuspendInvalidate)
                SuspendSender = null;
        }

        #region Designer

        /// <summary>
        /// The panel that holds and paints all node rows. It is created in InitializeComponent and
        /// is internal so nodes and collections can reach it.
        /// </summary>
        internal TreeNodesContainer Container;
        #endregion

        public int ItemHeight
        {
            get
            {
                // The cached height is reused only when it equals ImageSize.Height; any other
                // value is measured again. With a 13 px font and 24 px images the result is 24 and
                // stays cached. With a 30 px font the result is 30, which differs from 24, so
                // every read measures again and still returns 30.
                if (m_ItemHeight == 0 || m_ItemHeight != ImageSize.Height)
                {
                    // The row height is the single-line height of "0" in the current font, raised
                    // to the image height when that is taller.
                    m_ItemHeight = TextRenderer.MeasureText("0", Font).Height;

                    if (m_ItemHeight < ImageSize.Height)
                        m_ItemHeight = ImageSize.Height;

                    return m_ItemHeight;
                }

                return m_ItemHeight;
            }
        }

        private TreeNodeExCollection m_nodes;
        /// <summary>
        /// Zero means the height has not been measured. The Font setter writes zero to force a new
        /// measurement.
        /// </summary>
        public int m_ItemHeight = 0;

        public override Font Font
        {
            get { return base.Font; }
            // Row heights and text widths depend on the font, so the cache is cleared and the
            // whole layout is rebuilt.
            set
            {
                base.Font = value;
                m_ItemHeight = 0;
                MyInvalidate();
            }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            // The menu lives on the container because the container covers the node area that
            // receives right clicks.
            get { return Container.ContextMenuStrip; }
            set { Container.ContextMenuStrip = value; }
        }

        public override bool AllowDrop
        {
            // AllowDrop is forwarded to the panel that actually sits under the pointer. The drag
            // events below are wired to both controls.
            get { return Container.AllowDrop; }
            set { Container.AllowDrop = value; }
        }

        public TreeNodeEx SelectedNode
        {
            // Selection is held by the container. Assigning a node here marks it selected and
            // repaints its row.
            get { return Container.SelectedNode; }
            set { Container.SelectedNode = value; }
        }
        #endregion
        #region Personalized events of Control

        #region Node Events

        /// <summary>
        /// A node-level click. Handlers receive the clicked node, and the sender is the container.
        /// It is raised for single left or right clicks that do not open the label editor, and for
        /// clicks forwarded from the outer control's margin.
        /// </summary>
        public event TreeNodeMouseClickEventHandler MouseClick
        {
            add { Container.NodeMouseClick += value; }
            remove { Container.NodeMouseClick -= value; }
        }

        public event TreeNodeMouseClickEventHandler MouseDoubleClick
        {
            add { Container.NodeMouseDoubleClick += value; }
            remove { Container.NodeMouseDoubleClick -= value; }
        }

        /// <summary>
        /// Handlers are attached only to the container, so they fire for presses over the node
        /// panel, and locations are in container coordinates. The second press of a double click
        /// does not reach them.
        /// </summary>
        public new event MouseEventHandler MouseDown
        {
            add { Container.MouseDown += value; }
            remove { Container.MouseDown -= value; }
        }

        public new event MouseEventHandler MouseUp
        {
            add { Container.MouseUp += value; }
            remove { Container.MouseUp -= value; }
        }

        /// <summary>
        /// Raised before the editor opens. A handler that sets CancelEdit keeps the editor closed.
        /// </summary>
        public event NodeLabelEditEventHandler BeforeLabelEdit
        {
            add { Container.BeforeLabelEdit += value; }
            remove { Container.BeforeLabelEdit -= value; }
        }

        /// <summary>
        /// Raised when an edit is committed with the trimmed text. A handler may replace Label or
        /// set CancelEdit to leave the node's text unchanged.
        /// </summary>
        public event NodeLabelEditEventHandler AfterLabelEdit
        {
            add { Container.AfterLabelEdit += value; }
            remove { Container.AfterLabelEdit -= value; }
        }

        /// <summary>
        /// Raised on every assignment to a node's IsExpanded, including one that leaves the value
        /// unchanged, but only while the node is attached to a tree.
        /// </summary>
        public event TreeViewEventHandler AfterCollapse
        {
            add { Container.AfterCollapse += value; }
            remove { Container.AfterCollapse -= value; }
        }
        public event TreeViewEventHandler AfterExpand
        {
            add { Container.AfterExpand += value; }
            remove { Container.AfterExpand -= value; }
        }

        /// <summary>
        /// Bridges that let TreeNodeEx raise container events without reaching the container
        /// itself.
        /// </summary>
        internal void OnAfterExpand(TreeNodeEx node)
        {
            Container.OnAfterExpand(node);
        }
        internal void OnAfterCollapse(TreeNodeEx node)
        {
            Container.OnAfterCollapse(node);
        }
        internal void ShowEditLabel(TreeNodeEx node)
        {
            Container.ShowEditLabel(node);
        }

        /// <summary>
        /// Selects the node and opens the editor over it, unless LabelEdit is false or
        /// BeforeLabelEdit cancels. The container suppresses its text-change width adjustment while
        /// this runs.
        /// </summary>
        public void BeginEdit(TreeNodeEx node)
        {
            Container.BeginEdit(node);
        }

        #endregion

        #region Drag & Drop

        /// <summary>
        /// Raised by the container on the first left-button move after a press over a node. The
        /// item passed is the node under the pointer at that moment.
        /// </summary>
        public event ItemDragEventHandler ItemDrag
        {
            add { Container.ItemDrag += value; }
            remove { Container.ItemDrag -= value; }
        }

        /// <summary>
        /// The handler is attached to both the outer control and the container, so a drop runs it
        /// with whichever of the two received it as sender. GetNodeAt(DragEventArgs) works from
        /// screen coordinates, so it handles either case.
        /// </summary>
        public new event DragEventHandler DragDrop
        {
            add
            {
                base.DragDrop += value;

                Container.DragDrop += value;
            }
            remove
            {
                base.DragDrop -= value;

                Container.DragDrop -= value;
            }
        }

        /// <summary>
        /// DragOver is wired to both the outer control and the container, like DragDrop, so
        /// feedback continues over the margin beside the node panel.
        /// </summary>
        public new event DragEventHandler DragOver
        {
            add
            {
                base.DragOver += value;

                Container.DragOver += value;
            }
            remove
            {
                base.DragOver -= value;

                Container.DragOver -= value;
            }
        }

        /// <summary>
        /// DragLeave is wired to both controls. Moving between the outer control and the container
        /// can therefore raise it once for each control.
        /// </summary>
        public new event EventHandler DragLeave
        {
            add
            {
                base.DragLeave += value;

                Container.DragLeave += value;
            }
            remove
            {
                base.DragLeave -= value;

                Container.DragLeave -= value;
            }
        }

        #endregion

        #endregion
        #region Helper functions of TreeNode

        /// <summary>
        /// A depth-first, preorder search that compares tags by reference (object ==). It returns
        /// the first match or null.
        /// </summary>
        public TreeNodeEx GetNodeByTag(object tag)
        {
            return Nodes.GetNodeByTag(tag);
        }

        public void ExpandAll()
        {
            // The tree becomes the owner of the suspend flag for the whole loop, so the nested
            // node-level calls cannot end it. One full relayout follows the loop.
            Suspend_Invalidate(this, true);
            foreach (TreeNodeEx node in Nodes)
                node.ExpandAll();
            Suspend_Invalidate(this, false);

            MyInvalidate();
        }
        public void CollapseAll()
        {
            Suspend_Invalidate(this, true);
            // Collapse(false) collapses each root and its direct children only. Deeper descendants
            // keep their own expanded state.
            foreach (TreeNodeEx node in Nodes)
                node.Collapse(false);
            Suspend_Invalidate(this, false);

            MyInvalidate();
        }

        public bool IsVisible(TreeNodeEx node)
        {
            // The node's row, moved into the outer control's client coordinates. Its Y becomes
            // negative when the row is scrolled above the top.
            Rectangle visible = RectangleToContainer(node);
            if (visible.Y < 0)
                return false;

            // Only rows that fit entirely inside the client area count as visible. Example: the
            // container Top is -100 after scrolling and the node Top is 80, so Y is -20 and the
            // method returns false.
            return ClientRectangle.Height > visible.Bottom;
        }

        private Rectangle RectangleToContainer(TreeNodeEx node)
        {
            // Adds the container's offset, which turns negative as the view scrolls, to the node's
            // row rectangle.
            return new Rectangle(Container.Left + node.Bounds.Left,
                          Container.Top + node.Bounds.Top,
                          node.Bounds.Width,
                          node.Bounds.Height);
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The theme colours are applied once when the control loads and copied onto the
            // container, which paints the rows.
            BackColor = MetroPaint.BackColor.Grid.Normal(Theme);
            ForeColor = MetroPaint.ForeColor.Label.Normal(Theme);

            Container.BackColor = BackColor;
            Container.ForeColor = ForeColor;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Presses on the outer control (outside the container's area) are forwarded as a node
            // click through SelectedNodeXY.
            Container.SelectedNodeXY(e.Location);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // The container is kept 2 px narrower than the client area. SetSize applies the same
            // width as a minimum.
            Container.Width = ClientRectangle.Width - 2;
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            // Returns the current scroll location, so focusing the container or the edit box does
            // not make the outer control jump to scroll it into view.
            return DisplayRectangle.Location;
        }

        #region Control Work

        public void BeginUpdate()
        {
            // While updating, the container skips painting and layout. EndUpdate rebuilds the
            // rectangles and repaints.
            Container.BeginUpdate();
        }

        public void EndUpdate()
        {
            Container.EndUpdate();
        }

        public void UpDate()
        {
            // Rebuilds the layout and repaints like EndUpdate, but does not call ResumeLayout on
            // the container.
            Container.UpDate();
        }

        public TreeNodeEx GetNodeAt(Point point)
        {
            return Container.GetNodeAt(point);
        }

        public TreeNodeEx GetNodeAt(DragEventArgs e)
        {
            return Container.GetNodeAt(e);
        }

        public TreeNodeEx GetNodeDrag(DragEventArgs e)
        {
            return Container.GetNodeDrag(e);
        }

        /// <summary>
        /// Hides Control.Invalidate(). Only calls through a TreeViewEx reference also rebuild the
        /// node layout; a base Control reference only repaints.
        /// </summary>
        public new void Invalidate()
        {
            base.Invalidate();
            MyInvalidate();
        }

        /// <summary>
        /// A full relayout, resize and repaint of the node panel.
        /// </summary>
        private void MyInvalidate()
        {
            Container.MyInvalidate();
        }

        private void MyInvalidate(Rectangle bound)
        {
            Container.MyInvalidate(bound);
        }

        #endregion

        /// <summary>
        /// One node of the tree. It gets its tree, parent, colours and sizes from the owning
        /// TreeViewEx once it is wired in by a collection, and it stores the rectangles computed by
        /// the last layout pass.
        /// </summary>
        public class TreeNodeEx
        {
            #region Constructors

            public TreeNodeEx()
            {
                // New nodes start expanded. The tree is still null here, so no AfterExpand event
                // is raised.
                IsExpanded = true;
            }

            internal static TreeNodeEx Clone(TreeNodeEx node)
            {
                // A deep copy of Text, Image and Tag, with the children cloned recursively. The
                // Image and Tag references are shared with the original. Colours, context menu and
                // expanded state are not copied, so the clone starts expanded. The clone has no
                // tree until it is added to a collection, which wires the whole subtree.
                TreeNodeEx newNode = new TreeNodeEx();
                newNode.Text = node.Text;
                newNode.Image = node.Image;
                newNode.Tag = node.Tag;

                foreach (TreeNodeEx n in node.Nodes)
                {
                    newNode.Nodes.Add(Clone(n), false);
                }

                return newNode;
            }

            #endregion
            #region Generic properties of a TreeNode

            public string Text { get; set; }
            public Image Image { get; set; }

            public object Tag { get; set; }

            public ContextMenuStrip ContextMenuStrip { get; set; }

            public bool IsExpanded
            {
                get { return m_IsExpanded; }
                set
                {
                    // Only stores the state and raises the event. Callers such as Toggle, Expand
                    // and Collapse run the relayout themselves.
                    m_IsExpanded = value;

                    if (TreeView == null)
                        return;

                    if (m_IsExpanded)
                        TreeView.OnAfterExpand(this);
                    else
                        TreeView.OnAfterCollapse(this);
                }
            }

            public bool IsSelected
            {
                get { return m_isSelected; }
                set
                {
                    // Assigning the current value does nothing, so reselecting the selected node
                    // causes no repaint.
                    if (m_isSelected == value)
                        return;

                    // Assigns first and then tests the new value. Only setting true repaints,
                    // through the Selection action, which also deselects every other node in the
                    // tree. Setting false only stores the flag.
                    if (m_isSelected = value)
                        Invalidate(TreeActionEx.Selection);
                }
            }

            public bool IsDragging
            {
                get { return m_IsDragging; }
                set
                {
                    // The Dragging action repaints this row only while the flag is true.
                    m_IsDragging = value;
                    Invalidate(TreeActionEx.Dragging);
                }
            }

            public bool IsVisible
            {
                get
                {
                    // Root nodes are always visible. A child is visible when every ancestor is
                    // expanded. Its own expanded state and the scroll position play no part.
                    if (Parent == null) return true;

                    return Parent.IsVisible && Parent.IsExpanded;
                }
            }
            public int Index
            {
                get
                {
                    // Root nodes return -1 even though they sit in the tree's root collection.
                    // IndexOf compares by reference.
                    if (Parent == null)
                        return -1;

                    return Parent.Nodes.IndexOf(this);
                }
            }
            #endregion

            public Control Contaner
            {
                get
                {
                    // Reaches the container through the tree, so the node must be attached before
                    // anything that uses Bounds runs.
                    return TreeView.Container;
                }
            }

            #region Properties used by the TreeView

            public TreeViewEx TreeView
            {
                get { return m_TreeView; }
            }

            public TreeNodeEx Parent
            {
                get { return m_Parent; }
            }

            public Color ForeColor
            {
                get
                {
                    // The selected row always uses white text. Otherwise the node's own colour is
                    // used, and Color.Empty means "not set", so the tree's colour applies.
                    if (IsSelected)
                        return Color.White;
                    else
                        if (m_foreColor == Color.Empty)
                            return TreeView.ForeColor;
                        else
                            return m_foreColor;
                }
                set
                {
                    m_foreColor = value;
                }
            }
            private Color m_foreColor = Color.Empty;
            public Color BackColor
            {
                get
                {
                    // The selected row uses the tree's style colour. Otherwise the node's own
                    // background is used, falling back to the tree's when it is Color.Empty.
                    if (IsSelected)
                        return TreeView.StyleColor;
                    else
                        if (m_backColor == Color.Empty)
                            return TreeView.BackColor;
                        else
                            return m_backColor;
                }
                set
                {
                    m_backColor = value;
                }
            }
            private Color m_backColor = Color.Empty;

            public Font Font
            {
                get
                {
                    // Falls back to the tree's font when the node has none of its own.
                    if (m_font == null)
                        return TreeView.Font;
                    else
                        return m_font;
                }
            }

            public int Indent
            {
                // Indent, Height and ShowPlus all come from the tree, so every row in a tree
                // shares them.
                get { return TreeView.Indent; }
            }
            public int Height
            {
                get
                {
                    return TreeView.ItemHeight;
                }
            }

            public bool ShowPlus
            {
                get { return TreeView.ShowPlus; }
            }

            /// <summary>
            /// Left is always 0. Top is the sum of the heights of the shown rows above this one, in
            /// container coordinates. Both are set by ValidateRectangle.
            /// </summary>
            public int Left { get; set; }
            public int Top { get; set; }
            public Rectangle BoundsToContainer
            {
                get { return TreeView.RectangleToContainer(this); }
            }
            public Rectangle Bounds
            {
                get
                {
                    // The row spans the full container width, so a hit test matches anywhere along
                    // the row, not only over the text.
                    return new Rectangle(Left, Top, Contaner.Width, Height);
                }
            }
            /// <summary>
            /// The text's measured size, vertically centred in the row. It is used to draw the text
            /// and to size the editor.
            /// </summary>
            public Rectangle RectangleText { get; set; }
            public Rectangle BoundsNode
            {
                get
                {
                    // The image and text area without the plus glyph. The dotted drag highlight is
                    // drawn around it.
                    if (BoundsImage == Rectangle.Empty)
                        return BoundsText;
                    else
                        return Rectangle.Union(BoundsImage, BoundsText);
                }
            }
            public Rectangle BoundsImage { get; set; }
            /// <summary>
            /// The text's width at the full row height. The selection fill uses it, and the editor
            /// is placed against it.
            /// </summary>
            public Rectangle BoundsText { get; set; }
            public Rectangle BoundsPlus { get; set; }

            #endregion
            #region Drawing

            public TreeNodeExCollection Nodes
            {
                get
                {
                    // Created on first access with this node as parent and with whatever tree the
                    // node has at that moment. _initializeParent later fills in a missing tree.
                    if (m_nodes == null)
                        m_nodes = new TreeNodeExCollection(TreeView, this);
                    return m_nodes;
                }
            }

            #region Personalized events of a Node

            /// <summary>
            /// Raised before the built-in drawing, which always follows. Fills and text drawn
            /// afterwards can cover what a handler painted.
            /// </summary>
            public event DrawTreeNodeEventHandler DrawNode;
            private void OnDrawNode(Graphics g)
            {
                if (DrawNode == null)
                    return;

                // The state passed is always Default, whatever the node's selection or drag state.
                DrawNode(this, new DrawTreeNodeEventArgs(g, this, Bounds, TreeNodeStates.Default));
            }

            #endregion

            internal void Draw(Graphics g)
            {
                // Hidden nodes draw nothing, and neither do their children, since this return also
                // skips Nodes.Draw.
                if (!IsVisible)
                    return;

                OnDrawNode(g);

                // While dragging, the background is lightened by 50%. A channel value of 100
                // becomes (255-100)*0.5+100 = 177.
                Color backColor = IsDragging ? LightenBy(BackColor, 50) : BackColor;

                #region Aspecto del campo seleccionado por el usuario

                // The selected row gets a fill over BoundsText with a border 20% darker. It is not
                // drawn while the node is being dragged.
                if (IsSelected && !IsDragging)
                {
                    Rectangle rect = BoundsText;

                    using (SolidBrush b = new SolidBrush(backColor))
                    {
                        g.FillRectangle(b, rect);
                        using (Pen p = new Pen(DarkenBy(backColor, 20)))
                        {
                            g.DrawRectangle(p, rect);
                        }
                    }
                }

                #endregion
                #region Aspecto del campo que se está pasando encima

                if (IsDragging)
                {
                    Rectangle rect = BoundsNode;

                    using (SolidBrush b = new SolidBrush(backColor))
                    {
                        g.FillRectangle(b, rect);
                        using (Pen p = new Pen(DarkenBy(backColor, 50)))
                        {
                            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                            g.DrawRectangle(p, rect);
                        }
                    }
                }

                #endregion

                // The glyph is drawn only for nodes with children. The space is still reserved on
                // every row when ShowPlus is set.
                if (ShowPlus && Nodes.Count > 0)
                {
                    Rectangle boundPlus = BoundsPlus;

                    VisualStyleElement element = IsExpanded ? VisualStyleElement.TreeView.Glyph.Opened : VisualStyleElement.TreeView.Glyph.Closed;
                    // VisualStyleRenderer throws when visual styles are not supported (Mono):
                    // a plain +/- is drawn instead.
                    if (VisualStyleRenderer.IsSupported)
                        new VisualStyleRenderer(element).DrawBackground(g, boundPlus);
                    else
                        TextRenderer.DrawText(g, IsExpanded ? "-" : "+", Font, boundPlus, ForeColor);
                }

                if (Image != null)
                {
                    g.DrawImage(Image, BoundsImage);
                }

                // The text is drawn on one line and its rectangle is filled with the row
                // background, so it covers anything drawn beneath it.
                TextRenderer.DrawText(g, Text, Font, RectangleText, ForeColor, backColor, TextFormatFlags.SingleLine);

                // The children are drawn after the parent. The collection returns at once when
                // this node is collapsed.
                Nodes.Draw(g);
            }

            /// <summary>
            /// w and h are running totals for the whole pass: h is the Top of the next row and w is
            /// the widest right edge seen so far. Example: at depth 2 with indent 24, height 24,
            /// ShowPlus and an image, the plus square covers x 48-72, the image 72-96 and the text
            /// starts at 96.
            /// </summary>
            internal void ValidateRectangle(ref int w, ref int h)
            {
                Left = 0;
                Top = h;

                int left = GetDepth(this) * Indent;

                BoundsPlus = Rectangle.Empty;
                if (ShowPlus)
                {
                    // The glyph box is a square with the row height as its side.
                    BoundsPlus = new Rectangle(left, Top, Height, Height);
                }

                // When ShowPlus is off, BoundsPlus is empty with width 0, so the image and text
                // shift left by one row height.
                left += BoundsPlus.Width;

                BoundsImage = Rectangle.Empty;
                if (Image != null)
                {
                    BoundsImage = new Rectangle(left, Top, Height, Height);
                }

                left += BoundsImage.Width;

                // Measured with the row size (container width by item height) as the proposed
                // size, on a single line.
                Size size = TextRenderer.MeasureText(Text, Font, Bounds.Size, TextFormatFlags.SingleLine);
                // Centres the text vertically. With a row height of 24 and a text height of 15, y
                // is Top + 12 - 7 = Top + 5.
                int y = Top + ((Bounds.Height / 2) - (size.Height / 2));

                RectangleText = new Rectangle(left, y, size.Width, size.Height);
                BoundsText = new Rectangle(left, Top, size.Width, Height);

                // The widest text edge decides the container width in SetSize.
                if (BoundsText.Right > w)
                    w = BoundsText.Right;

                h = h + Height;

                // The children are laid out right after their parent. If this node is collapsed,
                // the collection returns without advancing h, so hidden rows take no space and
                // keep their old rectangles.
                Nodes.ValidateRectangle(ref w, ref h);
            }

            private int GetDepth(TreeNodeEx node)
            {
                // Roots are depth 0, and each ancestor adds 1.
                int depth = 0;

                if (node.Parent == null)
                    return depth;

                depth++;

                depth += GetDepth(node.Parent);

                return depth;
            }
            #endregion

            public override string ToString()
            {
                return Text;
            }

            /// <summary>
            /// Repaints just this row through the Node action, which stops at the first match.
            /// Hidden nodes are skipped.
            /// </summary>
            public void InvalidateOnlyThis()
            {
                if (!IsVisible)
                    return;

                Invalidate(TreeActionEx.Node);
            }

            #region Methods that work in TreeNode

            /// <summary>
            /// A full relayout of the whole tree through the root collection. It is skipped for
            /// detached or hidden nodes.
            /// </summary>
            private void Invalidate()
            {
                if (TreeView == null) return;

                if (!IsVisible) return;

                TreeView.Nodes.Invalidate();
            }

            private void Invalidate(TreeActionEx action)
            {
                if (TreeView == null) return;

                // The Selection action continues even for a hidden node, so other nodes are still
                // deselected and repainted.
                if (!IsVisible && action != TreeActionEx.Selection) return;

                TreeView.Nodes.Invalidate(this, action);
            }

            public void Toggle()
            {
                // Flips the state even on nodes without children, so AfterExpand or AfterCollapse
                // is raised, and then rebuilds the layout.
                IsExpanded = !IsExpanded;
                Invalidate();
            }

            public void ShowContextMenu(Point point)
            {
                if (ContextMenuStrip == null)
                    return;

                // The menu's Tag is set to this node so menu item handlers can find which node was
                // clicked. The point is in screen coordinates.
                ContextMenuStrip.Tag = this;
                ContextMenuStrip.Show(point.X, point.Y);
            }

            public void Expand()
            {
                // Already expanded nodes and nodes without children are left alone, so no
                // AfterExpand is raised for them.
                if (IsExpanded) return;

                if (Nodes.Count == 0) return;

                IsExpanded = true;

                Invalidate();
            }
            public void ExpandAll()
            {
                // The node becomes the owner of the suspend flag only when no other owner is set.
                // Inside the tree's ExpandAll, the tree stays the owner.
                Suspend_Invalidate(this, true);
                if (!SuspendInvalidate)
                    SuspendInvalidate = true;
                // Each Expand call rebuilds the layout itself. The final Invalidate covers the
                // case where every node was already expanded.
                Expand();

                // A leaf returns here, after its own Expand.
                if (Nodes.Count == 0) return;

                foreach (TreeNodeEx node in Nodes)
                    node.ExpandAll();

                Suspend_Invalidate(this, false);
                Invalidate();
            }

            public void Collapse()
            {
                // Mirrors Expand: nodes that are already collapsed or have no children are left
                // alone.
                if (!IsExpanded) return;

                if (Nodes.Count == 0) return;

                IsExpanded = false;

                Invalidate();
            }

            public void Collapse(bool ignoreChildren)
            {
                Collapse();

                // With ignoreChildren false, only the direct children are collapsed, each through
                // the parameterless Collapse.
                if (Nodes.Count == 0) return;
                if (ignoreChildren) return;

                foreach (TreeNodeEx node in Nodes)
                    node.Collapse();
            }

            public void EnsureVisible()
            {
                // Ancestors are expanded first so the row gets a position, and the layout is
                // rebuilt before that position is read.
                if (!IsVisible)
                {
                    ExpandBack(Parent);
                    Invalidate();
                }

                Rectangle visible = BoundsToContainer;
                if (visible.Y >= 0 && visible.Bottom < TreeView.Height)
                    return;

                // AutoScrollPosition reads back negative offsets but takes positive ones, so the
                // current offset is negated. New Y = current offset + row bottom - client bottom.
                // Example: scrolled by 50, row bottom at 400 and client bottom at 300 give 150,
                // which lines up the row's bottom with the view's bottom.
                TreeView.AutoScrollPosition = new Point(0, -(TreeView.AutoScrollPosition.Y - visible.Bottom + TreeView.ClientRectangle.Bottom));
                // Refreshes the scrollbars after the scroll position was set directly.
                TreeView.AdjustFormScrollbars(true);
            }
            private void ExpandBack(TreeNodeEx node)
            {
                if (node == null)
                    return;

                // Sets IsExpanded directly rather than through Expand. This raises AfterExpand for
                // each ancestor opened, without a relayout per ancestor.
                if (!node.IsExpanded)
                    node.IsExpanded = true;

                ExpandBack(node.Parent);
            }

            public void Remove()
            {
                // Root nodes are not removed by this method. Use the tree's Nodes collection for
                // them.
                if (Parent == null)
                    return;

                // List.Remove compares by reference. The node keeps its tree and parent
                // references, so the following relayout still reaches the tree.
                Parent.Nodes.Remove(this);
                Invalidate();
            }

            public void BeginEdit()
            {
                // Goes through the tree to the container, which selects this node and opens the
                // editor subject to LabelEdit and BeforeLabelEdit.
                TreeView.ShowEditLabel(this);
            }

            #endregion
            #region Passed variables

            public static Color ChangeColorBrightness(Color color, float correctionFactor)
            {
                // The percent becomes a factor. Negative values scale each channel toward black,
                // positive values move it toward white, and alpha is kept. Examples: R 200 at -20
                // gives 200*0.8 = 160, and R 100 at +50 gives 177. The percent must stay within
                // -100..100, or a channel leaves 0..255 and Color.FromArgb throws.
                correctionFactor = (float)(correctionFactor / 100d);
                float red = color.R;
                float green = color.G;
                float blue = color.B;

                if (correctionFactor < 0)
                {
                    correctionFactor = 1 + correctionFactor;
                    red *= correctionFactor;
                    green *= correctionFactor;
                    blue *= correctionFactor;
                }
                else
                {
                    red = (255 - red) * correctionFactor + red;
                    green = (255 - green) * correctionFactor + green;
                    blue = (255 - blue) * correctionFactor + blue;
                }

                // The float channels are truncated, not rounded.
                return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
            }

            public static Color LightenBy(Color color, int percent)
            {
                return ChangeColorBrightness(color, percent);
            }

            public static Color DarkenBy(Color color, int percent)
            {
                return ChangeColorBrightness(color, -1 * percent);
            }

            internal void _initializeParent(TreeViewEx treeView, TreeNodeEx parent)
            {
                // Wires this node and, recursively, its whole subtree to the tree. Collections
                // call it on Add and Insert.
                m_TreeView = treeView;
                m_Parent = parent;

                // Reading Nodes creates the child collection if it is missing. The check fills in
                // the tree only for a collection created while the node was detached, such as in a
                // clone.
                if (Nodes.TreeView == null)
                    Nodes._initializeParent(TreeView);

                foreach (TreeNodeEx n in Nodes)
                {
                    n._initializeParent(treeView, this);
                }
            }

            private TreeViewEx m_TreeView;
            private TreeNodeEx m_Parent;

            private Font m_font;

            private bool m_IsExpanded;
            private bool m_isSelected;
            private bool m_IsDragging;
            public bool BorderTop { get; set; }

            private TreeNodeExCollection m_nodes;
            #endregion
        }

        /// <summary>
        /// A List of nodes whose Add and Insert overloads wire each node to the tree and to this
        /// collection's parent. Methods inherited from List, such as Remove and IndexOf, work
        /// unchanged and do no wiring or relayout.
        /// </summary>
        public class TreeNodeExCollection : List<TreeNodeEx>
        {
            /// <summary>
            /// Declared with new, so the null-returning bounds checks apply only through this type.
            /// The setter silently ignores out-of-range indexes and does no wiring.
            /// </summary>
            public new virtual TreeNodeEx this[int index]
            {
                get
                {
                    if (index < 0)
                        return null;
                    if (index >= Count)
                        return null;

                    return base[index];
                }
                set
                {
                    if (index < 0)
                        return;
                    if (index >= Count)
                        return;

                    base[index] = value;
                }
            }

            public TreeViewEx TreeView
            {
                get { return m_TreeView; }
            }
            internal TreeNodesContainer Container
            {
                get { return TreeView.Container; }
            }

            private TreeViewEx m_TreeView;
            private TreeNodeEx m_Parent;
            public TreeNodeEx Parent
            {
                get { return m_Parent; }
            }

            /// <summary>
            /// The root collection gets a null parent. Node collections pass their owning node.
            /// </summary>
            public TreeNodeExCollection(TreeViewEx treeView, TreeNodeEx parent = null)
            {
                _initializeParent(treeView);
                m_Parent = parent;
            }

            internal void _initializeParent(TreeViewEx treeView)
            {
                m_TreeView = treeView;
            }

            /// <summary>
            /// Returns the node actually stored, which is the clone when clone is true. It does not
            /// relayout, so callers follow with UpDate, EndUpdate or Invalidate. The same node can
            /// be added twice.
            /// </summary>
            public TreeNodeEx Add(TreeNodeEx node, bool clone = false)
            {
                if (clone)
                    node = TreeNodeEx.Clone(node);

                node._initializeParent(TreeView, Parent);
                base.Add(node);
                return node;
            }

            public void AddRange(IEnumerable<TreeNodeEx> collection)
            {
                // Routed through Add one node at a time so each node gets wired, which
                // List.AddRange would not do.
                foreach (TreeNodeEx node in collection)
                {
                    Add(node);
                }
            }
            public TreeNodeEx Add(string name)
            {
                TreeNodeEx node = new TreeNodeEx();
                // The node is wired before its text is set. Like every new node, it starts
                // expanded.
                node._initializeParent(TreeView, Parent);
                node.Text = name;
                base.Add(node);
                return node;
            }

            public TreeNodeEx Add(string name, Image image)
            {
                TreeNodeEx node = Add(name);
                node.Image = image;
                return node;
            }

            public void Insert(int index, TreeNodeEx node)
            {
                node._initializeParent(TreeView, Parent);
                // List.Insert throws ArgumentOutOfRangeException when the index is above Count.
                base.Insert(index, node);
            }
            public void Insert(int index, string name)
            {
                TreeNodeEx node = Create(name);
                node._initializeParent(TreeView, Parent);
                base.Insert(index, node);
            }
            /// <summary>
            /// Creates a detached node. The caller must wire it.
            /// </summary>
            private TreeNodeEx Create(string name)
            {
                TreeNodeEx node = new TreeNodeEx();
                node.Text = name;
                return node;
            }

            internal void ValidateRectangle(ref int w, ref int h)
            {
                bool isExpanded = true;
                // Only a collection whose owning node is collapsed stops here. The root collection
                // always lays out its nodes.
                if (Parent != null && !Parent.IsExpanded)
                    isExpanded = Parent.IsExpanded;

                if (!isExpanded)
                    return;

                foreach (TreeNodeEx node in this)
                {
                    node.ValidateRectangle(ref w, ref h);
                }
            }

            internal void Draw(Graphics g)
            {
                // Children of a collapsed node are not drawn.
                if (Parent != null && !Parent.IsExpanded)
                    return;

                foreach (TreeNodeEx node in this)
                {
                    node.Draw(g);
                }
            }

            /// <summary>
            /// A preorder hit test on full-width row rectangles, so in practice it matches by Y
            /// within the container's width. Hidden nodes are skipped, and their subtrees too,
            /// since those are hidden as well.
            /// </summary>
            internal TreeNodeEx GetNodeAt(Point point)
            {
                foreach (TreeNodeEx node in this)
                {
                    if (!node.IsVisible)
                        continue;

                    TreeNodeEx subNode;

                    if (node.Bounds.Contains(point))
                        return node;
                    else
                    {
                        subNode = node.Nodes.GetNodeAt(point);
                        if (subNode != null)
                            return subNode;
                    }
                }

                return null;
            }

            internal void Invalidate()
            {
                Container.MyInvalidate();
            }
            /// <summary>
            /// Walks the whole tree in preorder. It returns true only when the Node action found
            /// its target, which ends the walk in every recursion level.
            /// </summary>
            internal bool Invalidate(TreeNodeEx node, TreeActionEx action)
            {
                foreach (TreeNodeEx n in this)
                {
                    switch (action)
                    {
                        case TreeActionEx.Selection:
                            // Every other selected node in the tree is cleared and repainted. The
                            // walk never returns early for Selection, so only one node stays
                            // selected across all levels.
                            if (n != node && n.IsSelected)
                            {
                                n.IsSelected = false;
                                // Setting IsSelected false only stores the flag, so this explicit
                                // repaint is what redraws the old row.
                                Container.MyInvalidate(n.Bounds);
                            }
                            if (n == node)
                                Container.MyInvalidate(n.Bounds);

                            break;
                        case TreeActionEx.Dragging:
                            // Repaints the target row only while it is marked as dragging.
                            if (n == node && n.IsDragging)
                                Container.MyInvalidate(n.Bounds);

                            break;
                        // A single-row repaint that ends the walk at the first match.
                        case TreeActionEx.Node:
                            if (n == node)
                            {
                                Container.MyInvalidate(n.Bounds);
                                return true;
                            }
                            break;
                    }

                    if (n.Nodes.Invalidate(node, action))
                        return true;
                }

                return false;
            }

            public TreeNodeEx GetNodeByTag(object tag)
            {
                TreeNodeEx node;
                foreach (TreeNodeEx n in this)
                {
                    node = n;
                    if (node.Tag == tag)
                        return node;
                    node = n.Nodes.GetNodeByTag(tag);
                    if (node != null)
                        return node;
                }

                return null;
            }
        }

        /// <summary>
        /// The panel that paints all node rows and takes the input. Its size equals the laid-out
        /// tree, so the outer control's AutoScroll scrolls it as one piece.
        /// </summary>
        internal class TreeNodesContainer : Panel
        {
            public TextBox TextEditLabel
            {
                get
                {
                    // Created once on first use, hidden and added as a child, so its handlers are
                    // attached only once. The font is copied from the tree at creation only.
                    if (m_textEditLabel == null)
                    {
                        m_textEditLabel = new TextBox();
                        m_textEditLabel.Font = TreeView.Font;

                        m_textEditLabel.KeyDown += new KeyEventHandler(TextEditLabel_KeyDown);
                        m_textEditLabel.Leave += new EventHandler(TextEditLabel_Leave);
                        m_textEditLabel.TextChanged += new EventHandler(TextEditLabel_TextChanged);

                        m_textEditLabel.Visible = false;
                        Controls.Add(m_textEditLabel);
                    }

                    m_textEditLabel.BorderStyle = BorderStyle.None;

                    return m_textEditLabel;
                }
            }

            private TextBox m_textEditLabel;
            private bool m_update;
            private TreeViewEx m_TreeView;
            bool HasDoubleClick = false;

            public TreeNodesContainer()
            {
                // Double buffering, together with painting in WM_PAINT only, lets the whole tree
                // be redrawn on each paint without a visible erase step.
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.UserPaint, true);
            }

            // Windows sends WM_CONTEXTMENU (0x7B) before the click that opens a node's menu, Mono after it: the
            // form's menu it reaches then would close the node's menu, so it is dropped while that menu shows.
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == 0x7B && SelectedNode != null && SelectedNode.ContextMenuStrip != null && SelectedNode.ContextMenuStrip.Visible)
                    return;
                base.WndProc(ref m);
            }

            public TreeViewEx TreeView
            {
                get { return m_TreeView; }
                set { m_TreeView = value; }
            }

            public bool EditLabel
            {
                get { return TreeView.LabelEdit; }
            }
            public Color LineColor
            {
                get { return TreeView.LineColor; }
            }
            /// <summary>
            /// Gets the nodes.
            /// </summary>
            /// <value>The nodes.</value>
            public TreeNodeExCollection Nodes
            {
                get
                {
                    // Null until the tree sets the back reference, which TreeViewEx does right
                    // after InitializeComponent.
                    if (TreeView == null)
                        return null;

                    return TreeView.Nodes;
                }
            }

            #region Drawing

            protected override void OnPaint(PaintEventArgs e)
            {
                // Nothing is drawn at design time or between BeginUpdate and EndUpdate/UpDate.
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime ||
                    DesignMode)
                    return;

                if (m_update) return;

                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // Every shown row is drawn on each paint, whatever the clip rectangle.
                Nodes.Draw(e.Graphics);
            }

            #endregion
            #region Mouse

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (!Focused)
                    Focus();

                // Any press closes an open editor and discards its text, since changeDataSource is
                // false.
                ShowEditLabel(false, false);

                // The second press of a double click returns before base.OnMouseDown, so MouseDown
                // handlers and the press state see only the first press.
                if (e.Clicks < 2)
                    HasDoubleClick = false;
                else
                {
                    HasDoubleClick = true;
                    return;
                }
                base.OnMouseDown(e);
                ResetMousePoint(false, e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                // Clears the press state. It then counts releases in a row on the same selected
                // node, and a new node restarts the count with the release time. CanEdit reads
                // both.
                ResetMousePoint(true, null);
                if (m_nodeLastSelected == SelectedNode)
                    m_countPressNode++;
                else
                {
                    m_nodeLastSelected = SelectedNode;
                    m_timePressNode = DateTime.Now;
                    m_countPressNode = 1;
                }
                base.OnMouseUp(e);
            }

            private void ResetMousePoint(bool reset, MouseEventArgs e = null)
            {
                // When recording a press, e must not be null. The reset path ignores it.
                if (!reset)
                {
                    m_mouseLeftClicked = e.Button == System.Windows.Forms.MouseButtons.Left;
                    m_mouseClicked = true;
                    m_mouseClickedPoint = e.Location;
                }
                else
                {
                    m_mouseLeftClicked = false;
                    m_mouseClicked = false;
                    m_mouseClickedPoint = Point.Empty;
                }

                // Every call ends any drag in progress.
                m_mouseDrag = false;
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);

                // A leave raised while the pointer is still inside the client area, such as over
                // the child edit box, keeps a pending left press alive.
                if (IsMouseClicked)
                    if (ClientRectangle.Contains(PointToClient(Control.MousePosition)))
                        return;

                ResetMousePoint(true);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);

                // A move without the left button cancels any pending press and drag.
                if (e.Button != System.Windows.Forms.MouseButtons.Left)
                {
                    ResetMousePoint(true);
                    return;
                }

                if (IsMouseDrag)
                    return;

                // The first left-button move after a press starts a drag at once, with no distance
                // threshold. The node under the pointer is selected through a synthetic single
                // click, then ItemDrag is raised. IsMouseDrag stays true until the next reset, so
                // it is raised only once.
                if (IsMouseClicked)
                {
                    TreeNodeEx node = GetNodeAt(e.Location);
                    if (node == null)
                        return;

                    MouseEventArgs e2 = new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, e.Location.X, e.Location.Y, 0);

                    Mouse1Clicked(e2);

                    IsMouseDrag = true;
                    OnItemDrag(e.Button, node);
                }
            }

            private bool MousePositionNear()
            {
                TreeNodeEx currentNode = GetNodeAt(Control.MousePosition);
                if (currentNode == null)
                    return false;

                TreeNodeEx node = GetNodeAt(m_mouseClickedPoint);
                if (node == null)
                    return false;

                // True only when both points hit a node and it is the same node.
                return currentNode == node;
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
            }
            protected override void OnDoubleClick(EventArgs e)
            {
                base.OnDoubleClick(e);
            }

            protected override void OnMouseClick(MouseEventArgs e)
            {
                // A click on the glyph toggles the node and ends processing, with no selection and
                // no NodeMouseClick.
                if (ClickOnPlus(e))
                    return;

                base.OnMouseClick(e);

                // A click that ends a drag only resets the press state.
                if (IsMouseDrag)
                {
                    ResetMousePoint(true);
                    return;
                }

                Mouse1Clicked(e);
            }
            protected override void OnMouseDoubleClick(MouseEventArgs e)
            {
                // The glyph is not toggled here: the first click of the pair already toggled it
                // through OnMouseClick, so a double click on the glyph toggles once.
                if (ClickOnPlus(e, false))
                    return;

                base.OnMouseDoubleClick(e);

                if (m_mouseDrag)
                {
                    ResetMousePoint(true);
                    return;
                }

                Mouse2Clicked(e);
            }
            #endregion
            #region GetNode

            public TreeNodeEx GetNodeAt(Point point)
            {
                return Nodes.GetNodeAt(point);
            }

            public TreeNodeEx GetNodeAt(DragEventArgs e)
            {
                // The drag coordinates are in screen space and are converted to container client
                // coordinates before the hit test.
                Point p = PointToClient(new Point(e.X, e.Y));
                return GetNodeAt(p);
            }

            /// <summary>
            /// A TreeNodeEx payload is returned as the same instance. A standard TreeNode payload
            /// becomes a new detached node with only its Text and Tag. Any other payload gives
            /// null.
            /// </summary>
            public TreeNodeEx GetNodeDrag(DragEventArgs e)
            {
                Type type = typeof(TreeNodeEx);

                if (e.Data.GetDataPresent(type))
                {
                    return (TreeNodeEx)e.Data.GetData(type);
                }

                type = typeof(TreeNode);

                if (e.Data.GetDataPresent(type))
                {
                    TreeNode node = (TreeNode)e.Data.GetData(type);

                    TreeNodeEx newNode = new TreeNodeEx();
                    newNode.Text = node.Text;
                    newNode.Tag = node.Tag;

                    return newNode;
                }

                return null;
            }

            #endregion
            #region Selected Node

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);

                // F2 opens the editor on the selected node, and the keypad + and - keys expand or
                // collapse it.
                if (e.KeyCode == Keys.F2)
                    ShowEditLabel(true);
                if (e.KeyCode == Keys.Add)
                    ExpandNode(true);
                if (e.KeyCode == Keys.Subtract)
                    ExpandNode(false);
            }

            #region ExpandAll ,ColapseNodes
            private bool ClickOnPlus(MouseEventArgs e, bool toggle = true)
            {
                Point point = e.Location;
                // Point is in container coordinates. The node's BoundsPlus is empty when ShowPlus
                // is off, so no point matches it then.
                TreeNodeEx node = Nodes.GetNodeAt(point);
                if (node == null)
                    return false;

                if (node.BoundsPlus.Contains(point))
                {
                    if (toggle)
                        node.Toggle();
                    return true;
                }

                return false;
            }
            private void ExpandNode(bool expand)
            {
                // Keyboard expand and collapse is disabled along with the glyph.
                if (!TreeView.ShowPlus)
                    return;

                if (SelectedNode == null)
                    return;

                if (expand)
                    SelectedNode.Expand();
                else
                    SelectedNode.Collapse();
            }
            #endregion

            public TreeNodeEx SelectedNode
            {
                get { return m_SelectedNode; }
                set
                {
                    // Assigning a node marks it selected, which deselects the others and repaints
                    // their rows. Null triggers a full relayout instead.
                    m_SelectedNode = value;
                    if (value != null)
                        value.IsSelected = true;
                    else
                        MyInvalidate();
                }
            }

            private TreeNodeEx m_SelectedNode;
            private DateTime m_timePressNode;
            private TreeNodeEx m_nodeLastSelected;
            private int m_countPressNode = 0;

            /// <summary>
            /// Takes a point in outer-control coordinates. Points inside this panel's client
            /// rectangle are ignored. Others are shifted left by the panel's width and hit-tested:
            /// with a 300 px wide panel, a press at (305, 40) tests (5, 40).
            /// </summary>
            public void SelectedNodeXY(Point point)
            {
                Rectangle bounds = ClientRectangle;
                if (bounds.Contains(point))
                    return;

                point.Offset(-ClientRectangle.Right, 0);
                MouseClicked(point);
            }
            #endregion
            #region Work Control

            private void SetSize(int w, int h)
            {
                // The panel is never narrower than the outer client width minus 2. Widest text 150
                // with a client width of 323 gives a width of 321.
                if (w < TreeView.ClientRectangle.Width)
                    w = TreeView.ClientRectangle.Width - 2;

                // The scroll offset is saved before the resize so it can be restored afterwards.
                Point autoScrollPosition = TreeView.AutoScrollPosition;

                TreeView.SuspendLayout();

                SuspendLayout();
                // MinimumSize is set along with Size so the panel cannot shrink below the laid-out
                // tree.
                MinimumSize = new Size(w, h);
                Size = new Size(w, h);
                ResumeLayout();

                TreeView.ResumeLayout();

                // Through AutoScrollPosition (positive offsets): Mono's SetDisplayRectLocation moves by the
                // offset again, so each resize of a scrolled tree pushed the nodes out of view.
                TreeView.AutoScrollPosition = new Point(-autoScrollPosition.X, -autoScrollPosition.Y);
            }

            /// <summary>
            /// Sets the flag that makes OnPaint draw nothing and suspends layout until EndUpdate.
            /// </summary>
            public void BeginUpdate()
            {
                m_update = true;
                SuspendLayout();
            }

            public void EndUpdate()
            {
                m_update = false;

                // The layout restarts from zero, so the sums give the full tree width and height.
                int w = 0, h = 0;
                Nodes.ValidateRectangle(ref w, ref h);

                ResumeLayout();
                SetSize(w, h);
                Invalidate();
            }

            public void UpDate()
            {
                m_update = false;
                int w = 0, h = 0;
                Nodes.ValidateRectangle(ref w, ref h);

                SetSize(w, h);

                Invalidate();
            }

            /// <summary>
            /// A full rebuild. The layout pass measures the text of every shown node, so its cost
            /// grows with the number of expanded rows.
            /// </summary>
            internal void MyInvalidate()
            {
                int w = 0, h = 0;
                Nodes.ValidateRectangle(ref w, ref h);
                SetSize(w, h);
                Invalidate();
            }

            internal void MyInvalidate(Rectangle bound)
            {
                // The 4 px margin takes in the selection border and the dotted drag outline drawn
                // on the rectangle's edges.
                bound.Inflate(4, 4);
                Invalidate(bound);
            }

            #endregion
            #region Events of Control

            #region Node Events

            public event TreeNodeMouseClickEventHandler NodeMouseClick;
            /// <summary>
            /// Wraps the node and the mouse data. With no handler attached, nothing is raised.
            /// </summary>
            internal void OnNodeMouseClick(TreeNodeEx node, MouseEventArgs e)
            {
                if (NodeMouseClick == null)
                    return;
                NodeMouseClick(this, new TreeNodeMouseClickEventArgs(node, e.Button, e.Clicks, e.Location.X, e.Location.Y));
            }

            public event TreeNodeMouseClickEventHandler NodeMouseDoubleClick;
            internal void OnNodeMouseDoubleClick(TreeNodeEx node, MouseEventArgs e)
            {
                if (NodeMouseDoubleClick == null)
                    return;
                NodeMouseDoubleClick(this, new TreeNodeMouseClickEventArgs(node, e.Button, e.Clicks, e.Location.X, e.Location.Y));
            }

            public event NodeLabelEditEventHandler BeforeLabelEdit;
            /// <summary>
            /// Returns true when a handler cancelled. With no handler the edit proceeds.
            /// </summary>
            internal bool OnBeforeLabelEdit(TreeNodeEx node)
            {
                if (BeforeLabelEdit == null)
                    return false;
                NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(node, node.Text);
                BeforeLabelEdit(this, e);
                return e.CancelEdit;
            }

            public event NodeLabelEditEventHandler AfterLabelEdit;
            /// <summary>
            /// The handler may replace the label through e.Label, and the new value is passed back
            /// by ref. The return value tells whether it cancelled.
            /// </summary>
            internal bool OnAfterLabelEdit(TreeNodeEx node, ref string label)
            {
                if (AfterLabelEdit == null)
                    return false;
                NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(node, label);
                AfterLabelEdit(this, e);
                label = e.Label;
                return e.CancelEdit;
            }

            public event TreeViewEventHandler AfterCollapse;
            internal void OnAfterCollapse(TreeNodeEx node, TreeViewAction action = TreeViewAction.Unknown)
            {
                if (AfterCollapse == null)
                    return;

                AfterCollapse(this, new TreeViewEventArgs(node, action));
            }

            public event TreeViewEventHandler AfterExpand;
            internal void OnAfterExpand(TreeNodeEx node, TreeViewAction action = TreeViewAction.Unknown)
            {
                if (AfterExpand == null)
                    return;

                AfterExpand(this, new TreeViewEventArgs(node, action));
            }

            #region OnMouseMove para un Drag&Drop

            private bool m_mouseLeftClicked;
            private bool m_mouseClicked;
            private Point m_mouseClickedPoint;
            private bool m_mouseDrag;

            private bool IsMouseClicked
            {
                // A press counts only when it was recorded and was made with the left button.
                get { return m_mouseClicked && m_mouseLeftClicked; }
            }

            private bool IsMouseDrag
            {
                get
                {
                    if (!IsMouseClicked)
                        return false;

                    // A press point of Point.Empty clears the drag, which includes a press exactly
                    // at (0, 0).
                    if (m_mouseClickedPoint == Point.Empty)
                        m_mouseDrag = false;

                    return m_mouseDrag;
                }
                set
                {
                    m_mouseDrag = value;
                }
            }

            public event ItemDragEventHandler ItemDrag;
            internal void OnItemDrag(MouseButtons button, object item)
            {
                if (ItemDrag == null)
                    return;

                ItemDrag(this, new ItemDragEventArgs(button, item));
            }

            #endregion

            #endregion

            #endregion
            #region Editando los campos

            /// <summary>
            /// Closing (visible false) hides the box and reads its trimmed text and the node stored
            /// in its Tag. m_manual is set meanwhile so the box's handlers ignore the change. With
            /// changeDataSource false, the edit is then dropped. Opening needs LabelEdit and a
            /// selected node.
            /// </summary>
            protected void ShowEditLabel(bool visible, bool changeDataSource = true)
            {
                ResetMousePoint(true);

                string newLabel = string.Empty;
                object tag = null;

                if (!visible)
                {
                    MyFocus();
                    TextEditLabel.Visible = false;

                    m_manual = true;
                    newLabel = TextEditLabel.Text.Trim();
                    tag = TextEditLabel.Tag;
                    m_manual = false;
                }

                #region Lo que se hace en el control ...

                if (!changeDataSource)
                    return;
                if (!EditLabel)
                    return;
                // There is nothing to open or commit without a selected node or a node stored in
                // the box's Tag.
                if (SelectedNode == null && tag == null)
                    return;

                if (visible)
                {
                    if (OnBeforeLabelEdit(SelectedNode))
                        return;

                    // The box starts at the measured text size and cannot shrink below it while
                    // typing.
                    TextEditLabel.Size = SelectedNode.RectangleText.Size;
                    TextEditLabel.MinimumSize = SelectedNode.RectangleText.Size;
                    TextEditLabel.Text = SelectedNode.Text.Trim();
                    TextEditLabel.Location = GetLocation(SelectedNode.BoundsText, m_textEditLabel.Size);
                    TextEditLabel.Tag = SelectedNode;

                    TextEditLabel.Visible = true;
                    TextEditLabel.SelectAll();
                    TextEditLabel.Focus();

                    // The selection is cleared while editing. SelectedNode = null also triggers a
                    // full relayout and repaint.
                    SelectedNode.IsSelected = false;
                    SelectedNode = null;
                }
                else
                {
                    if (tag == null)
                        return;

                    // Commit path: AfterLabelEdit may cancel or rewrite the text. Empty or
                    // unchanged text is ignored; otherwise the node's text is replaced and the
                    // layout rebuilt.
                    TreeNodeEx node = tag as TreeNodeEx;

                    if (OnAfterLabelEdit(node, ref newLabel))
                        return;

                    if (string.IsNullOrEmpty(newLabel))
                        return;

                    if (newLabel == node.Text)
                        return;

                    node.Text = newLabel;
                    MyInvalidate();
                }
                #endregion
            }

            private Point GetLocation(Rectangle rect, Size size)
            {
                // 3 px in from the row's left edge and vertically centred. For a row at Top 48
                // with height 24 and a 13 px box, y is 48 + 12 - 6 = 54.
                Point point = new Point(rect.Left + 3, rect.Top + ((rect.Height / 2) - (size.Height / 2)));

                return point;
            }

            private void TextEditLabel_TextChanged(object sender, EventArgs e)
            {
                if (m_manual) return;

                TextBox text = sender as TextBox;

                Size size = TextRenderer.MeasureText(text.Text, text.Font);

                // Widens the box to the typed text plus 4 px as the user types. It is skipped
                // while m_manual is set.
                text.Width = size.Width + 4;
            }
            private void TextEditLabel_Leave(object sender, EventArgs e)
            {
                if (m_manual)
                    return;

                // Losing focus closes the editor without committing.
                ShowEditLabel(false, false);
            }

            private void TextEditLabel_KeyDown(object sender, KeyEventArgs e)
            {
                if (m_manual)
                    return;

                // Return commits the edit and Escape discards it.
                if (e.KeyCode == Keys.Return)
                    ShowEditLabel(false);
                if (e.KeyCode == Keys.Escape)
                    ShowEditLabel(false, false);
            }

            internal void ShowEditLabel(TreeNodeEx node)
            {
                // Selects the node first because the editor opens over SelectedNode.
                if (SelectedNode != node)
                    SelectedNode = node;

                ShowEditLabel(true);
            }

            /// <summary>
            /// Tiempo transcurrido entre los clics que se le dan
            /// </summary>
            private TimeSpan m_elapseBetweenClick
            {
                get
                {
                    TimeSpan timeSpan = DateTime.Now - m_lastClick;
                    // Each read also restarts the interval, so two reads in a row return almost
                    // zero.
                    m_lastClick = DateTime.Now;
                    return timeSpan;
                }
            }
            private DateTime m_lastClick;

            private void Mouse1Clicked(MouseEventArgs e)
            {
                Point point = e.Location;

                // Point is in container coordinates, and a click off every row does nothing.
                TreeNodeEx node = Nodes.GetNodeAt(point);
                if (node == null)
                    return;

                MyFocus();
                SelectedNode = node;

                // A slow second click on the already selected node opens the editor instead of
                // raising NodeMouseClick.
                if (CanEdit())
                {
                    ShowEditLabel(true);
                    return;
                }
                else
                {
                    if (e.Clicks <= 1)
                        OnNodeMouseClick(node, e);
                }

                // A right click selects the node and shows its own context menu at the click
                // point, converted to screen coordinates.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    point = this.PointToScreen(point);
                    node.ShowContextMenu(point);
                }
            }

            private void MyFocus()
            {
            }

            private void Mouse2Clicked(MouseEventArgs e)
            {
                Point point = e.Location;

                // Selects the node under the point and raises NodeMouseDoubleClick. Double clicks
                // off every row are ignored.
                TreeNodeEx node = Nodes.GetNodeAt(point);
                if (node == null)
                    return;

                MyFocus();
                SelectedNode = node;
                OnNodeMouseDoubleClick(node, e);
            }

            private bool m_manual = false;

            public void BeginEdit(TreeNodeEx node)
            {
                // m_manual is set so the box's text-change and focus handlers ignore the changes
                // made while opening it.
                m_manual = true;
                node.BeginEdit();
                m_manual = false;
            }

            private bool CanEdit()
            {
                // Editing needs at least two releases counted on this node, with the first one
                // between 1 and 3 seconds ago. The counters are reset whenever the count check
                // passes, whether or not the time check does. With a count of 2, a first release
                // 1.5 s ago allows editing, but 0.5 s or 4 s does not.
                if (m_nodeLastSelected == SelectedNode && m_countPressNode > 1)
                {
                    m_nodeLastSelected = null;
                    m_countPressNode = 0;

                    DateTime now = DateTime.Now;
                    TimeSpan space = now - m_timePressNode;
                    if (space.TotalSeconds > 1 && space.TotalSeconds < 3)
                        return true;
                }

                return false;
            }

            private void MouseClicked(Point point)
            {
                TreeNodeEx node = GetNodeAt(point);
                if (node == null)
                    return;

                MyFocus();
                // Same hit logic as a normal click: the glyph toggles the node, and anywhere else
                // selects it and raises a synthetic left single click.
                if (node.BoundsPlus.Contains(point))
                {
                    node.Toggle();
                }
                else
                {
                    SelectedNode = node;
                    OnNodeMouseClick(node, new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, point.X, point.Y, 0));
                }
            }

            #endregion
            #region Drag & Drop

            public Point m_AutoScrollPosition { get; set; }

            #endregion

            private List<MouseEventArgs> List = new List<MouseEventArgs>();
        }

        public class TreeNodeMouseClickEventArgs : MouseEventArgs
        {
            #region Constructors

            /// <summary>
            /// Adds the clicked node to the mouse data. The wheel delta is always 0.
            /// </summary>
            public TreeNodeMouseClickEventArgs(TreeNodeEx node, MouseButtons button, int clicks, int x, int y)
                : base(button, clicks, x, y, 0)
            {
                m_node = node;
            }

            #endregion

            public TreeNodeEx Node
            {
                get { return m_node; }
            }

            private TreeNodeEx m_node;
        }
        public class NodeLabelEditEventArgs : EventArgs
        {
            #region Constructors

            /// <summary>
            /// CancelEdit starts false, and Label stays null with this constructor.
            /// </summary>
            public NodeLabelEditEventArgs(TreeNodeEx node)
            {
                m_node = node;
            }

            public NodeLabelEditEventArgs(TreeNodeEx node, string label)
                : this(node)
            {
                m_label = label;
            }

            #endregion

            public bool CancelEdit
            {
                get { return m_CancelEdit; }
                set { m_CancelEdit = value; }
            }

            public string Label
            {
                get { return m_label; }
                set { m_label = value; }
            }

            public TreeNodeEx Node
            {
                get { return m_node; }
            }

            private TreeNodeEx m_node;
            private string m_label;
            private bool m_CancelEdit;
        }
        public class TreeViewEventArgs : EventArgs
        {
            public TreeViewEventArgs(TreeNodeEx node)
            {
                m_node = node;
            }

            /// <summary>
            /// The container always passes TreeViewAction.Unknown.
            /// </summary>
            public TreeViewEventArgs(TreeNodeEx node, TreeViewAction action)
                : this(node)
            {
                m_action = action;
            }

            public TreeViewAction Action
            {
                get { return m_action; }
            }

            public TreeNodeEx Node
            {
                get { return m_node; }
            }

            private TreeNodeEx m_node;
            private TreeViewAction m_action;
        }

        public delegate void DrawTreeNodeEventHandler(object sender, DrawTreeNodeEventArgs e);
        /// <summary>
        /// Passed to a node's DrawNode handler with the node's full-row bounds. DrawDefault is a
        /// settable flag that starts false.
        /// </summary>
        public class DrawTreeNodeEventArgs : EventArgs
        {
            public DrawTreeNodeEventArgs(Graphics graphics, TreeNodeEx node, Rectangle bounds, TreeNodeStates state)
            {
                m_graphics = graphics;
                m_node = node;
                m_bounds = bounds;
                m_state = state;
            }

            public Rectangle Bounds
            {
                get { return m_bounds; }
            }

            public bool DrawDefault { get; set; }

            public Graphics Graphics
            {
                get { return m_graphics; }
            }

            public TreeNodeEx Node
            {
                get { return m_node; }
            }


            public TreeNodeStates State
            {
                get { return m_state; }
            }

            private Graphics m_graphics;
            private TreeNodeEx m_node;
            private Rectangle m_bounds;
            private TreeNodeStates m_state;
        }

        /// <summary>
        /// Chooses how much the collections repaint: Selection repaints the old and new selected
        /// rows, Dragging repaints the dragged row, and Node repaints one row and stops. None
        /// matches no branch, so it only walks the tree.
        /// </summary>
        public enum TreeActionEx
        {
            None,
            Selection,
            Dragging,
            Node
        }

        #region Events defined in TreeView

        public delegate void TreeNodeMouseClickEventHandler(object sender, TreeNodeMouseClickEventArgs e);

        public delegate void NodeLabelEditEventHandler(object sender, NodeLabelEditEventArgs e);

        public delegate void TreeViewEventHandler(object sender, TreeViewEventArgs e);

        #endregion
    }
}
