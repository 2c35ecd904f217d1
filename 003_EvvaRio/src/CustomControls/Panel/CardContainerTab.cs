/*
 * Lays out cards from the bottom edge upward, wrapping into new columns, and tracks one selected
 * card, marked by a 3-pixel bar along the panel's bottom beneath it. Every added control gets a
 * SizeChanged handler that recomputes the bar. All added controls except the one last passed to
 * Add with withoutEvent also select themselves on a left click. Selection flows through
 * RefreshSelection and MyInvalidate, which rebuild m_rectangleSelected for OnPaint, and
 * TabPageSelectChanged is raised with the selected control as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using EvvaRio.Tools;

namespace EvvaRio.CustomControls.Panel
{
    // Contenedor de cards seleccionables que usa el flujo Bottom-Up, es decir, en lugar de empezar en la parte superior, empieza al revés.
    public class CardContainerTab : MetroFramework.Controls.MetroFlowLayoutPanel
    {
        public event EventHandler TabPageSelectChanged;
        protected void OnTabPageSelectChanged(object sender)
        {
            if (TabPageSelectChanged == null) return;
            TabPageSelectChanged(sender, EventArgs.Empty);
        }
        /// <summary>
        /// Set by Add when withoutEvent is true and kept until the next such call; OnControlAdded
        /// compares against it to skip wiring the click handler.
        /// </summary>
        private Control m_controlNoEvent = null;
        public CardContainerTab()
        {
            AutoScroll = false;
            FlowDirection = FlowDirection.BottomUp;
            WrapContents = true;
        }

        #region PROPIEDADES

        private Control m_controlSelected = null;

        private Control m_controlSelectedLast = null;
        
        private Rectangle m_rectangleSelected = Rectangle.Empty;

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_rectangleSelected == Rectangle.Empty || m_controlSelected == null) return;
            Rectangle rectangle = Rectangle.Round(m_rectangleSelected);

            if (HorizontalScroll.Visible)
                rectangle.Y -= SystemInformation.HorizontalScrollBarHeight;

            e.Graphics.FillRectangle(ControlTools.BrushSelected, rectangle);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            if (e.Control != m_controlNoEvent)
                e.Control.MouseDown += new MouseEventHandler(Control_MouseDown);
            e.Control.SizeChanged += new EventHandler(Control_SizeChanged);
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            m_controlSelected = sender as Control;

            // A left click on the card that is already selected changes nothing and raises no
            // event.
            if (m_controlSelectedLast == m_controlSelected) return;
            RefreshSelection();

            OnTabPageSelectChanged(m_controlSelected);
        }

        private void Control_SizeChanged(object sender, EventArgs e)
        {
            MyInvalidate();
        }

        private void RefreshSelection()
        {
            m_controlSelectedLast = m_controlSelected;

            MyInvalidate();
        }

        public void SelectFirst()
        {
            m_controlSelected = null;
            if (Controls.Count == 0)
                return;

            // Select already raises TabPageSelectChanged, so a non-empty panel reports the first
            // card twice. An empty panel clears the selection without raising the event.
            Select(Controls[0]);

            OnTabPageSelectChanged(m_controlSelected);
        }

        public void Select(Control control)
        {
            m_controlSelected = control;
                
            RefreshSelection();

            OnTabPageSelectChanged(m_controlSelected);
        }

        public void Clear(bool freeze = true)
        {
            m_controlSelected = null;

            if (freeze) SuspendLayout();

            Controls.Clear();

            if (freeze)
            {
                Invalidate();
                ResumeLayout();
            }
        }

        public void Add(Control control, bool withoutEvent = false)
        {
            if (withoutEvent) m_controlNoEvent = control;

            Controls.Add(control);
        }

        public void AddRange(Control[] controls)
        {
            Controls.AddRange(controls);
        }

        public void Remove(Control control)
        {
            // Disposing the control removes it from Controls, and the card before it is then
            // selected. With A, B and C, removing B gives index 0 and selects A, while removing A
            // gives -1 and calls Select(null).
            int index = Controls.IndexOf(control) - 1;
            control.Dispose();

            if (index == Controls.Count)
                index--;

            if (index >= 0)
                Select(Controls[index]);
            else
                Select(null);
        }

        /// <summary>
        /// The bar spans the selected card's X and width on the panel's last 3 rows: a card at X
        /// 120 that is 80 wide, in a 60-high panel, gives (120, 57, 80, 3). With no selection the
        /// old rectangle stays, but OnPaint skips drawing it.
        /// </summary>
        public void MyInvalidate()
        {
            if (m_controlSelected != null)
            {
                int x = m_controlSelected.Location.X;
                int y = Height - 3;
                int width = m_controlSelected.Width;
                int height = 3;
                m_rectangleSelected = new Rectangle(x, y, width, height);
            }
            
            Invalidate();
        }
    }
}
