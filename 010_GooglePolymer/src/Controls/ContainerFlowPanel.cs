/*
 * Hosts a flow layout of item controls, which it can stretch across the panel's cross axis and
 * decorate with a shadow or grid painted behind them. Children added through Add, or straight into
 * Controls, get the shared ItemMargin and lose docking. Their size, location and disposal changes
 * are wired to repaint the panel. When ItemDock is set and the panel auto-sizes or scrolls,
 * UpdateControlSize reruns on panel resize, on flow direction change and for each control added
 * straight to Controls. Freeze replaces the live children with a bitmap snapshot until it is
 * called with false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GooglePolymer.Interface;
using GooglePolymer.Tools;

namespace GooglePolymer.Controls
{
    public class ContainerFlowPanel : FlowLayoutPanel
    {
        /// <summary>
        /// Set while UpdateControlSize resizes children, so Control_Refresh skips the per-child
        /// invalidations and the panel repaints once at the end.
        /// </summary>
        private bool m_manual;
        private DockStyle m_itemDock;
        private bool m_itemShowGrid;
        private bool m_itemShowShadow;
        private IList<IPolymerElement> m_dataSource;
        /// <summary>
        /// True only during Add, which tells OnControlAdded that margin, docking and event wiring
        /// are already done.
        /// </summary>
        private bool m_manualAdd;

        /// <summary>
        /// Only whether this is None matters here: any other value enables resizing in
        /// DoResizeControls, and the setter reapplies sizes at once.
        /// </summary>
        public DockStyle ItemDock
        {
            set
            {
                m_itemDock = value;
                UpdateControlSize();
            }
            get { return m_itemDock; }
        }
        public bool ItemShowGrid
        {
            set
            {
                m_itemShowGrid = value;
                Invalidate();
            }
            get { return m_itemShowGrid; }
        }
        public bool ItemShowShadow
        {
            set
            {
                m_itemShowShadow = value;
                Invalidate();
            }
            get { return m_itemShowShadow; }
        }
        /// <summary>
        /// Setting it rewrites the margin of every current child; later children receive it as they
        /// are added.
        /// </summary>
        public Padding ItemMargin
        {
            set
            {
                m_itemMargin = value;
                UpdateControlMargin();
                Invalidate();
            }
            get { return m_itemMargin; }
        }
        private Padding m_itemMargin = new Padding(0);

        /// <summary>
        /// Double buffering with all painting done in WM_PAINT avoids flicker from the shadow and
        /// grid drawn in OnPaintBackground.
        /// </summary>
        public ContainerFlowPanel()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            Padding = new Padding(0, 0, 0, 0);
        }
        /// <summary>
        /// Hides the base property with new, so only assignments made through a ContainerFlowPanel
        /// reference trigger UpdateControlSize.
        /// </summary>
        public new FlowDirection FlowDirection
        {
            get { return base.FlowDirection; }
            set
            {
                base.FlowDirection = value;
                UpdateControlSize();
            }
        }

        /// <summary>
        /// The flag stays set across Controls.Add so OnControlAdded takes its short path; unlike
        /// that path, this one does not call UpdateControlSize for the new control.
        /// </summary>
        public void Add(Control control)
        {
            m_manualAdd = true;
            control.Margin = ItemMargin;
            control.Dock = DockStyle.None;
            Rectangle r = control.DisplayRectangle;
            Invalidate(r);
            control.SizeChanged += Control_Refresh;
            control.LocationChanged += Control_Refresh;
            control.Disposed += Control_Refresh;
            Controls.Add(control);
            m_manualAdd = false;
        }

        public void AddRange(Control[] controls)
        {
            foreach (var control in controls)
            {
                Add(control);
            }
        }
        public void Clear()
        {
            Controls.Clear();
        }

        /// <summary>
        /// Covers controls added straight to Controls: the same margin, docking and handlers as
        /// Add, plus stretching of that control alone.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            if (m_manualAdd)
            {
                base.OnControlAdded(e);
                return;
            }
            e.Control.Margin = ItemMargin;
            e.Control.Dock = DockStyle.None;
            base.OnControlAdded(e);
            UpdateControlSize(e.Control);
            Rectangle r = e.Control.DisplayRectangle;
            Invalidate(r);
            e.Control.SizeChanged += Control_Refresh;
            e.Control.LocationChanged += Control_Refresh;
            e.Control.Disposed += Control_Refresh;
        }
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            // The rectangle is read before the base call, while the control still belongs to the
            // panel.
            Rectangle r = e.Control.ClientRectangle;
            base.OnControlRemoved(e);
            Invalidate(r);
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // While frozen, only the snapshot is drawn, so the shadow and grid are not recomputed
            // over the hidden children.
            if (m_freezeMode)
            {
                if (m_imageFreeze != null)
                {
                    e.Graphics.DrawImageUnscaled(m_imageFreeze, 0, 0);
                }
            }
            else
            {
                if (ItemShowShadow)
                {
                    Tools.ControlPaint.DrawShadow(e.Graphics, Controls);
                }
                if (ItemShowGrid)
                {
                    Tools.ControlPaint.DrawShadowDown(e.Graphics, Controls, 5);
                }
            }
        }

        /// <summary>
        /// With a null argument every child is resized, otherwise only the matching one. For
        /// TopDown with a 301-pixel-wide client area and ItemMargin left and right of 5, GetWidth
        /// gives 300 and the width becomes 290 while the height stays. An AutoSize child also gets
        /// MinimumSize 290 by 0, so auto sizing cannot narrow it.
        /// </summary>
        private void UpdateControlSize(Control control = null)
        {
            if (!DoResizeControls())
            {
                return;
            }
            m_manual = true;
            foreach (Control ctrl in Controls)
            {
                if (ctrl == control || control == null)
                {
                    Size size = GetSize(ctrl.Size);
                    if (ctrl.AutoSize)
                    {
                        ctrl.MinimumSize = GetSizeMinimum(size);
                    }
                    ctrl.Size = size;
                }
            }
            m_manual = false;
            Invalidate();
        }
        /// <summary>
        /// Resizing needs a non-None ItemDock and either AutoSize or AutoScroll on the panel;
        /// otherwise children keep their own sizes.
        /// </summary>
        private bool DoResizeControls()
        {
            if (ItemDock == DockStyle.None)
            {
                return false;
            }
            if (AutoSize || AutoScroll)
            {
                return true;
            }
            return false;
        }
        private void UpdateControlMargin()
        {
            foreach (Control ctrl in Controls)
            {
                ctrl.Margin = ItemMargin;    
            }
        }
        /// <summary>
        /// Vertical flows pin the minimum width and horizontal flows the minimum height, leaving
        /// the other axis free at 0.
        /// </summary>
        private Size GetSizeMinimum(Size size)
        {
            switch (FlowDirection)
            {
                case FlowDirection.TopDown:
                case FlowDirection.BottomUp:
                    return new Size(size.Width, 0);

                case FlowDirection.LeftToRight:
                case FlowDirection.RightToLeft:
                    return new Size(0, size.Height);
            }
            return Size.Empty;
        }
        /// <summary>
        /// Only the cross axis is set, to the client extent minus the item margins; the flow-axis
        /// size is kept. Any other direction yields Size.Empty.
        /// </summary>
        private Size GetSize(Size size)
        {
            switch (FlowDirection)
            {
                case FlowDirection.TopDown:
                case FlowDirection.BottomUp:
                    return new Size(GetWidth() - ItemMargin.Left - ItemMargin.Right, size.Height);

                case FlowDirection.LeftToRight:
                case FlowDirection.RightToLeft:
                    return new Size(size.Width, GetHeight() - ItemMargin.Top - ItemMargin.Bottom);
            }
            return Size.Empty;
        }

        private int GetWidth()
        {
            return ClientRectangle.Width - 1;       // si - 1 -> on a pas de scroll bar horinzotal
        }
        private int GetHeight()
        {
            return ClientRectangle.Height;
        }
        /// <summary>
        /// Handles size, location and disposal changes of children; it does nothing while m_manual
        /// is set.
        /// </summary>
        private void Control_Refresh(object sender, EventArgs e)
        {
            if(m_manual)
            {
                return;
            }
            Invalidate();
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateControlSize();
        }

        public IList<IPolymerElement> DataSource
        {
            get { return m_dataSource; }
            set
            {
                m_dataSource = value;
                DetailUpdate();
            }
        }
        /// <summary>
        /// Clears all children under SuspendLayout, while a null DataSource leaves them in place.
        /// When resumeLayout is false, the caller must call ResumeLayout itself.
        /// </summary>
        protected virtual void DetailUpdate(bool resumeLayout = true)
        {
            if (DataSource == null)
            {
                return;
            }
            SuspendLayout();
            Controls.Clear();
            if (resumeLayout)
            {
                ResumeLayout();
            }
        }

        private Bitmap m_imageFreeze;
        private bool m_freezeMode = false;
        /// <summary>
        /// Enabling draws the panel into a bitmap before hiding the children, so the snapshot still
        /// shows them; OnPaintBackground then paints that bitmap. Disabling drops the bitmap and
        /// shows the children again. DoEvents lets the pending repaint run before returning.
        /// </summary>
        public void Freeze(bool enable)
        {
            m_imageFreeze = null;
            m_freezeMode = enable;
            if (enable)
            {
                m_imageFreeze = new Bitmap(this.Width, this.Height);
                this.DrawToBitmap(m_imageFreeze, this.ClientRectangle);
                Invalidate();
                ShowAll(false);
            }
            else
            {
                m_imageFreeze = null;
                ShowAll(true);
                Invalidate();
            }
            Application.DoEvents();
        }
        void ShowAll(bool visible)
        {
            foreach (Control ctrl in Controls)
            {
                ctrl.Visible = visible;
            }
        }
        #region InitializeComponent
        private void InitializeComponent()
        {
            SuspendLayout();
            Font = new Font(Fonts.Name, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ResumeLayout(false);
        }
        #endregion
    }
}
