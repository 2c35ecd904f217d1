// Stand-in for the outside docking library: a pane shows its contents one at a time, with a tab strip
// (documents: tabs on top; tool windows: a caption on top and tabs below when more than one).
// A hidden content stays in its pane, unseen: under Mono a form that changes parent is loaded again.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockPane : Panel
    {
        private DockContent m_active;
        private readonly HashSet<DockContent> m_hidden = new HashSet<DockContent>();
        private readonly PaneStrip m_caption;
        private readonly PaneStrip m_tabs;

        internal DockPane(DockPanel panel, DockState state)
        {
            DockPanel = panel;
            DockState = state;
            if (state != DockState.Document)
            {
                m_caption = new PaneStrip(this, true) { Dock = DockStyle.Top };
                Controls.Add(m_caption);
            }
            m_tabs = new PaneStrip(this, false) { Dock = state == DockState.Document ? DockStyle.Top : DockStyle.Bottom };
            Controls.Add(m_tabs);
        }

        internal DockPanel DockPanel { get; }
        internal DockState DockState { get; }
        internal List<DockContent> Contents { get; } = new List<DockContent>();
        /// <summary>The contents that have a tab (those not hidden).</summary>
        internal IEnumerable<DockContent> Shown { get { return Contents.Where(c => !m_hidden.Contains(c)); } }
        internal bool HasShown { get { return Contents.Count > m_hidden.Count; } }
        /// <summary>Splitter above this pane while it lies below another.</summary>
        internal Splitter Splitter { get; set; }
        /// <summary>Share of its side's height while it lies below another; 0 keeps its height in pixels.</summary>
        internal double Proportion { get; set; }

        internal DockContent ActiveContent
        {
            get { return m_active; }
            set
            {
                if (m_active == value) return;
                m_active = value;
                // The new one is shown before the others are hidden, so the pane never shows empty.
                if (value != null) value.Visible = true;
                foreach (DockContent c in Contents)
                    if (c != value) c.Visible = false;
                RefreshStrips();
            }
        }

        internal void Add(DockContent content)
        {
            content.TopLevel = false;
            content.FormBorderStyle = FormBorderStyle.None;
            content.Dock = DockStyle.Fill;
            content.Visible = false;
            Contents.Add(content);
            Controls.Add(content);
            Controls.SetChildIndex(content, 0);
            content.Pane = this;
            ActiveContent = content;
            DockPanel.Arrange(this);
        }

        internal void SetHidden(DockContent content, bool hidden)
        {
            if (hidden)
            {
                m_hidden.Add(content);
                content.Visible = false;
                if (m_active == content)
                {
                    m_active = null;
                    ActiveContent = Shown.LastOrDefault();
                }
            }
            else
            {
                m_hidden.Remove(content);
                ActiveContent = content;
            }
            RefreshStrips();
            DockPanel.Arrange(this);
        }

        internal void Remove(DockContent content)
        {
            if (!Contents.Remove(content)) return;
            m_hidden.Remove(content);
            content.Pane = null;
            // While the pane itself goes (its form is disposed), nothing is shown or moved.
            if (Disposing || IsDisposed) return;
            if (!content.IsDisposed)
                Controls.Remove(content);
            if (m_active == content)
            {
                m_active = null;
                ActiveContent = Shown.LastOrDefault();
            }
            RefreshStrips();
            DockPanel.Arrange(this);
        }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            RefreshStrips();
        }

        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            RefreshStrips();
        }

        internal void RefreshStrips()
        {
            // A tool window shows its tabs only when it holds more than one content; auto-hide ones always do.
            m_tabs.Visible = DockState == DockState.Document || DockState == DockState.DockBottomAutoHide || Shown.Count() > 1;
            m_tabs.Height = m_tabs.PreferredHeight;
            m_tabs.Invalidate();
            if (m_caption != null)
            {
                m_caption.Height = m_caption.PreferredHeight;
                m_caption.Invalidate();
            }
        }
    }
}
