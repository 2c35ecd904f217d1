// Stand-in for the outside docking library: a form that a DockPanel shows as a tab of one of its panes.
using System;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockContent : Form
    {
        private DockPanel m_panel;
        private DockState m_state = DockState.Unknown;
        private DockState m_lastShown = DockState.Unknown;
        private string m_tabText;
        private bool m_closed;

        public DockContent()
        {
            DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Document;
            CloseButton = true;
            CloseButtonVisible = true;
            FormClosed += delegate { m_closed = true; };
            Disposed += delegate { if (Pane != null) Pane.Remove(this); };
        }

        public DockAreas DockAreas { get; set; }
        /// <summary>State used by Show(panel, DockState.Unknown).</summary>
        public DockState ShowHint { get; set; }
        /// <summary>Closing from the tab hides the content instead of closing it.</summary>
        public bool HideOnClose { get; set; }
        /// <summary>The content may be closed from its tab ...</summary>
        public bool CloseButton { get; set; }
        /// <summary>... and its tab shows the close glyph.</summary>
        public bool CloseButtonVisible { get; set; }

        /// <summary>The pane showing this content; null while not docked or hidden.</summary>
        public DockPane Pane { get; internal set; }

        public string TabText
        {
            get { return string.IsNullOrEmpty(m_tabText) ? Text : m_tabText; }
            set { m_tabText = value; if (Pane != null) Pane.RefreshStrips(); }
        }

        public DockState DockState
        {
            get { return m_state; }
            set { if (m_panel != null) SetState(value); }
        }

        public void Show(DockPanel dockPanel, DockState dockState)
        {
            m_panel = dockPanel;
            SetState(dockState == DockState.Unknown ? ShowHint : dockState);
            Activate();
        }

        /// <summary>Shows this content in a new pane put at the given side of previousPane, taking proportion of its size.</summary>
        public void Show(DockPane previousPane, DockAlignment alignment, double proportion)
        {
            if (Pane != null)
                Pane.Remove(this);
            m_panel = previousPane.DockPanel;
            m_panel.Split(previousPane, alignment, proportion).Add(this);
            ChangeState(previousPane.DockState);
            Activate();
        }

        /// <summary>Shows a docked content again (from Hidden too) and makes it the active tab of its pane.</summary>
        public new void Show()
        {
            if (m_panel == null) { base.Show(); return; }
            if (m_state == DockState.Hidden || m_state == DockState.Unknown)
                SetState(m_lastShown != DockState.Unknown ? m_lastShown : ShowHint);
            Activate();
        }

        /// <summary>Makes this content the active tab of its pane.</summary>
        public new void Activate()
        {
            if (Pane == null) { base.Activate(); return; }
            if (m_state == DockState.Hidden) return;
            Pane.ActiveContent = this;
            Focus();
        }

        protected virtual void OnDockStateChanged(EventArgs e)
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Pane != null) Pane.RefreshStrips();
        }

        /// <summary>Closing from the tab: hides or closes as HideOnClose says; a closed content is disposed.</summary>
        internal void CloseFromTab()
        {
            if (HideOnClose) { DockState = DockState.Hidden; return; }
            m_closed = false;
            Close();
            if (m_closed && !IsDisposed)
                Dispose();
        }

        private void SetState(DockState state)
        {
            if (state == DockState.Unknown || (state == m_state && Pane != null))
                return;
            if (state == DockState.Hidden)
            {
                if (Pane != null) Pane.SetHidden(this, true);
            }
            else if (Pane != null && Pane.DockState == state)
                Pane.SetHidden(this, false);
            else
            {
                if (Pane != null) Pane.Remove(this);
                m_panel.PaneFor(state).Add(this);
            }
            ChangeState(state);
        }

        private void ChangeState(DockState state)
        {
            if (state != DockState.Hidden && state != DockState.Unknown)
                m_lastShown = state;
            if (state == m_state)
                return;
            m_state = state;
            OnDockStateChanged(EventArgs.Empty);
        }
    }
}
