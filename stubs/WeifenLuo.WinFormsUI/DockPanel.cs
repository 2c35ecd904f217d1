// Stand-in for the outside docking library (WeifenLuo.WinFormsUI.Docking, the 2.x API the programs call),
// written from its callers. It docks in a plain way: documents as tabs in the middle, tool windows in panes
// at their side (left, right; auto-hide ones at the bottom, shown as docked), splitters between them.
// No floating, no dragging, no saved layouts.
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockPanel : Panel
    {
        private VS2005Theme m_theme;
        private DockPanelSkin m_skin = new DockPanelSkin();
        private DockContent m_activeAutoHide;
        private readonly PaneHost m_documents;
        private readonly Dictionary<DockStyle, PaneHost> m_sides = new Dictionary<DockStyle, PaneHost>();
        private readonly Dictionary<DockStyle, double> m_portions = new Dictionary<DockStyle, double>
        {
            { DockStyle.Left, 0.25 }, { DockStyle.Right, 0.25 }, { DockStyle.Top, 0.25 }, { DockStyle.Bottom, 0.25 }
        };
        private readonly List<Control> m_suspended = new List<Control>();

        public DockPanel()
        {
            m_documents = new PaneHost { Dock = DockStyle.Fill, Visible = false };
            Controls.Add(m_documents);
        }

        /// <summary>Setting a theme gives the panel the theme's default skin.</summary>
        public VS2005Theme Theme
        {
            get { return m_theme; }
            set { m_theme = value; Skin = new DockPanelSkin(); }
        }

        public DockPanelSkin Skin
        {
            get { return m_skin; }
            set { m_skin = value ?? new DockPanelSkin(); ApplySkin(); }
        }

        /// <summary>Size of a side: pixels when above 1, else a fraction of the panel.</summary>
        public double DockLeftPortion { get { return m_portions[DockStyle.Left]; } set { SetPortion(DockStyle.Left, value); } }
        public double DockRightPortion { get { return m_portions[DockStyle.Right]; } set { SetPortion(DockStyle.Right, value); } }
        public double DockTopPortion { get { return m_portions[DockStyle.Top]; } set { SetPortion(DockStyle.Top, value); } }
        public double DockBottomPortion { get { return m_portions[DockStyle.Bottom]; } set { SetPortion(DockStyle.Bottom, value); } }

        public DocumentStyle DocumentStyle { get; set; }
        /// <summary>Kept as set: the stand-in does not float contents.</summary>
        public Size DefaultFloatWindowSize { get; set; }
        /// <summary>Document tabs show the content's icon.</summary>
        public bool ShowDocumentIcon { get; set; }
        /// <summary>The documents' strip shows a close glyph for the active document at its end.</summary>
        public bool ShowDocumentCloseButton { get; set; }
        /// <summary>Kept as set: the panes are not mirrored.</summary>
        public bool RightToLeftLayout { get; set; }

        /// <summary>The auto-hide content shown; setting one activates it (auto-hide contents are shown docked).</summary>
        public DockContent ActiveAutoHideContent
        {
            get { return m_activeAutoHide; }
            set { m_activeAutoHide = value; if (value != null) value.Activate(); }
        }

        /// <summary>Suspends the panel's layout, and with allWindows that of all its sides and panes too.</summary>
        public void SuspendLayout(bool allWindows)
        {
            SuspendLayout();
            if (!allWindows) return;
            foreach (PaneHost host in Hosts())
            {
                host.SuspendLayout();
                m_suspended.Add(host);
                foreach (DockPane pane in host.Panes)
                {
                    pane.SuspendLayout();
                    m_suspended.Add(pane);
                }
            }
        }

        public void ResumeLayout(bool performLayout, bool allWindows)
        {
            if (allWindows)
            {
                for (int i = m_suspended.Count - 1; i >= 0; i--)
                    m_suspended[i].ResumeLayout(performLayout);
                m_suspended.Clear();
            }
            ResumeLayout(performLayout);
        }

        private IEnumerable<PaneHost> Hosts()
        {
            yield return m_documents;
            foreach (PaneHost host in m_sides.Values)
                yield return host;
        }

        private static DockStyle SideOf(DockState state)
        {
            switch (state)
            {
                case DockState.DockLeft: return DockStyle.Left;
                case DockState.DockRight: return DockStyle.Right;
                case DockState.DockBottomAutoHide: return DockStyle.Bottom;
                default: return DockStyle.Fill;
            }
        }

        /// <summary>The pane that contents shown with this state join (made when there is none).</summary>
        internal DockPane PaneFor(DockState state)
        {
            DockStyle side = SideOf(state);
            PaneHost host = side == DockStyle.Fill ? m_documents : Side(side);
            DockPane pane = host.Panes.Find(p => p.DockState == state);
            if (pane == null)
                pane = AddPane(host, new DockPane(this, state), null, 0);
            return pane;
        }

        internal DockPane Split(DockPane previous, DockAlignment alignment, double proportion)
        {
            return AddPane((PaneHost)previous.Parent, new DockPane(this, previous.DockState), previous, proportion);
        }

        private DockPane AddPane(PaneHost host, DockPane pane, DockPane previous, double proportion)
        {
            // Below the pane it splits, a new pane takes proportion of the side's height (a fraction, kept when
            // the side is resized: see PaneHost.OnLayout), or proportion pixels when above 1.
            if (proportion > 1)
                pane.Height = (int)proportion;
            else
                pane.Proportion = proportion > 0 ? proportion : 0.5;
            pane.Splitter = new Splitter { Dock = DockStyle.Bottom, BackColor = Docking.Theme.HorizontalColor, Visible = false };
            pane.Splitter.SplitterMoved += delegate
            {
                if (pane.Proportion > 0 && host.ClientSize.Height > 0)
                    pane.Proportion = pane.Height / (double)host.ClientSize.Height;
            };
            host.Controls.Add(pane.Splitter);
            host.Controls.Add(pane);
            host.Panes.Insert(previous == null ? host.Panes.Count : host.Panes.IndexOf(previous) + 1, pane);
            return pane;
        }

        /// <summary>After a pane's contents changed: drops an empty pane, lays out its side and shows or hides it.</summary>
        internal void Arrange(DockPane pane)
        {
            PaneHost host = pane.Parent as PaneHost;
            if (host == null)
                return;
            if (pane.Contents.Count == 0)
            {
                host.Panes.Remove(pane);
                host.Controls.Remove(pane.Splitter);
                host.Controls.Remove(pane);
                pane.Dispose();
            }
            host.Arrange();
            bool shown = host.Panes.Exists(p => p.HasShown);
            if (shown && !host.Shown && host != m_documents)
                host.Size = SideSize(host.Dock, host.Size);
            host.Shown = shown;
            host.Visible = shown;
            if (host.Splitter != null)
                host.Splitter.Visible = shown;
        }

        private PaneHost Side(DockStyle side)
        {
            PaneHost host;
            if (m_sides.TryGetValue(side, out host))
                return host;
            host = new PaneHost { Dock = side, Visible = false };
            host.Splitter = new Splitter { Dock = side, Visible = false };
            PaneHost moved = host;
            host.Splitter.SplitterMoved += delegate
            {
                // A drag keeps the portion's kind: pixels stay pixels, a fraction stays a fraction.
                bool wide = side != DockStyle.Bottom;
                double length = wide ? moved.Width : moved.Height;
                m_portions[side] = m_portions[side] > 1 ? length : length / (wide ? Width : Height);
            };
            m_sides[side] = host;
            Controls.Add(host);
            Controls.Add(host.Splitter);
            // Left and right take the full height, the bottom lies between them, documents fill the rest.
            int index = 0;
            Controls.SetChildIndex(m_documents, index++);
            foreach (DockStyle s in new[] { DockStyle.Bottom, DockStyle.Right, DockStyle.Left })
                if (m_sides.TryGetValue(s, out host))
                {
                    Controls.SetChildIndex(host.Splitter, index++);
                    Controls.SetChildIndex(host, index++);
                }
            ApplySkin();
            return m_sides[side];
        }

        private Size SideSize(DockStyle side, Size size)
        {
            double portion = m_portions[side];
            bool wide = side == DockStyle.Left || side == DockStyle.Right;
            int length = portion > 1 ? (int)portion : (int)(portion * (wide ? Width : Height));
            return wide ? new Size(length, size.Height) : new Size(size.Width, length);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Fractions follow the panel's size; pixel portions are set once (SetPortion, AddPane).
            foreach (KeyValuePair<DockStyle, PaneHost> side in m_sides)
                if (m_portions[side.Key] <= 1 && side.Value.Size != SideSize(side.Key, side.Value.Size))
                    side.Value.Size = SideSize(side.Key, side.Value.Size);
            base.OnLayout(levent);
        }

        private void SetPortion(DockStyle side, double value)
        {
            m_portions[side] = value;
            PaneHost host;
            if (m_sides.TryGetValue(side, out host))
                host.Size = SideSize(side, host.Size);
        }

        private void ApplySkin()
        {
            foreach (KeyValuePair<DockStyle, PaneHost> side in m_sides)
                side.Value.Splitter.BackColor = side.Key == DockStyle.Bottom ? Docking.Theme.HorizontalColor : Docking.Theme.VerticalColor;
            foreach (PaneHost host in Hosts())
                foreach (DockPane pane in host.Panes)
                {
                    if (pane.Splitter != null) pane.Splitter.BackColor = Docking.Theme.HorizontalColor;
                    pane.RefreshStrips();
                }
        }
    }

    /// <summary>Holds the panes of one side (or of the documents): the first shown fills, the others lie below it.</summary>
    internal class PaneHost : Panel
    {
        internal List<DockPane> Panes { get; } = new List<DockPane>();
        /// <summary>Splitter between this side and the documents.</summary>
        internal Splitter Splitter { get; set; }
        /// <summary>Some pane of this side has a content to show.</summary>
        internal bool Shown { get; set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            foreach (DockPane pane in Panes)
            {
                int height = (int)(ClientSize.Height * pane.Proportion);
                if (pane.Dock == DockStyle.Bottom && pane.Proportion > 0 && height > 0 && pane.Height != height)
                    pane.Height = height;
            }
            base.OnLayout(levent);
        }

        /// <summary>Docks the shown panes top to bottom, each lower one with its splitter above it; hides the others.</summary>
        internal void Arrange()
        {
            bool first = true;
            foreach (DockPane pane in Panes)
            {
                pane.Visible = pane.HasShown;
                pane.Splitter.Visible = pane.HasShown && !first;
                if (!pane.HasShown) continue;
                pane.Dock = first ? DockStyle.Fill : DockStyle.Bottom;
                first = false;
            }
            // Controls dock from the last index to the first: the fill pane goes first in the list, and each
            // splitter just before its pane, so it docks right above it.
            int index = 0;
            foreach (DockPane pane in Panes.Where(p => p.HasShown))
            {
                if (pane.Dock == DockStyle.Bottom)
                    Controls.SetChildIndex(pane.Splitter, index++);
                Controls.SetChildIndex(pane, index++);
            }
        }
    }
}
