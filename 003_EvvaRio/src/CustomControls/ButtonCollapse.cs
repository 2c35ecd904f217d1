/*
 * A small clickable panel that collapses and expands another control by switching that control's
 * Visible property, and draws a tree-view style open or closed glyph. Assigning SelectedObject
 * moves the VisibleChanged and EnabledChanged subscriptions to the new control and resets it to
 * expanded. Each left click flips Collapse. The m_manual flag is raised while the panel itself
 * changes the target's visibility, so the resulting VisibleChanged event is not mirrored back onto
 * the panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EvvaRio.CustomControls
{
    public class ButtonCollapse : System.Windows.Forms.Panel
    {
        private bool m_manual;

        private Control m_selectedObject;
        public Control SelectedObject
        {
            get { return m_selectedObject; }
            // The handlers are removed before they are added again, so assigning the same control
            // twice does not subscribe it twice. Setting Collapse to false at the end always
            // leaves the new target visible.
            set
            {
                if (m_selectedObject != null)
                {
                    m_selectedObject.VisibleChanged -= new EventHandler(SelectedObject_VisibleChanged);
                    m_selectedObject.EnabledChanged -= new EventHandler(SelectedObject_EnabledChanged);
                }
                m_selectedObject = value;
                UpdateCursor();
                UpdateEvent();
                Collapse = false;
            }
        }
        private bool m_collapse;
        public bool Collapse
        {
            get { return m_collapse; }
            set
            {
                m_collapse = value;
                UpdateControl();
                Invalidate();
            }
        }
        public ButtonCollapse()
        {
            BackColor = Color.Transparent;
            Size = new Size(16, 16);
        }
        private void UpdateCursor()
        {
            Cursor = Cursors.Default;
            if (SelectedObject == null)
                return;
            Cursor = Cursors.Hand;
        }
        private void UpdateEvent()
        {
            if (SelectedObject == null)
                return;
            SelectedObject.VisibleChanged += new EventHandler(SelectedObject_VisibleChanged);
            SelectedObject.EnabledChanged += new EventHandler(SelectedObject_EnabledChanged);
        }
        /// <summary>
        /// m_manual stays true only during the Visible assignment, so the VisibleChanged handler
        /// ignores the event this assignment raises.
        /// </summary>
        private void UpdateControl()
        {
            if (SelectedObject == null)
                return;
            m_manual = true;
            SelectedObject.Visible = !Collapse;
            m_manual = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With no target, the panel paints as an empty transparent square.
            if (SelectedObject == null || m_manual)
                return;
            var state = Collapse ? System.Windows.Forms.VisualStyles.VisualStyleElement.TreeView.Glyph.Closed : System.Windows.Forms.VisualStyles.VisualStyleElement.TreeView.Glyph.Opened;
            // The glyph is 9×9 and centered by integer division; on the default 16×16 panel its
            // rectangle starts at (8 − 4, 8 − 4) = (4, 4).
            int cx = 9;
            int cy = 9;
            // arrow coordinates
            Rectangle glyphRect = new Rectangle((this.Width / 2) - (cx / 2), (this.Height / 2) - (cy / 2), cx, cy);
            // draw arrow
            if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
                new System.Windows.Forms.VisualStyles.VisualStyleRenderer(state).DrawBackground(e.Graphics, glyphRect);
            else // no visual styles under Mono: a plain +/-
                TextRenderer.DrawText(e.Graphics, Collapse ? "+" : "-", Font, ClientRectangle, ForeColor);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
                return;
            Collapse = !Collapse;
        }
        private void SelectedObject_VisibleChanged(object sender, EventArgs e)
        {
            if (m_manual)
                return;
            // A visibility change made by other code, rather than by Collapse, makes the panel
            // follow the target, so hiding the target elsewhere also hides the button.
            Visible = SelectedObject.Visible;
        }
        private void SelectedObject_EnabledChanged(object sender, EventArgs e)
        {
            // A disabled target hides the panel and enabling the target shows it again, whatever
            // its current visibility.
            Visible = SelectedObject.Enabled;
        }
    }
}
