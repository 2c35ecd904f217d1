// A stand-in for the outside MetroFramework library: MetroFlowLayoutPanelScroll, a panel holding a scrolling
// MetroFlowLayoutPanel (ScrollablePanel) that the callers fill.
using System.ComponentModel;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroFlowLayoutPanelScroll : MetroPanel
    {
        private readonly MetroFlowLayoutPanel m_panel = new MetroFlowLayoutPanel { Name = "ScrollablePanel", Dock = DockStyle.Fill, AutoScroll = true };

        public MetroFlowLayoutPanelScroll() { Controls.Add(m_panel); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MetroFlowLayoutPanel ScrollablePanel { get { return m_panel; } }

        [DefaultValue(FlowDirection.LeftToRight)]
        public FlowDirection FlowDirection { get { return m_panel.FlowDirection; } set { m_panel.FlowDirection = value; } }

        [DefaultValue(false)] public bool FillControl { get { return m_panel.FillControl; } set { m_panel.FillControl = value; } }

        [DefaultValue(false)] public bool FillControlSquare { get { return m_panel.FillControlSquare; } set { m_panel.FillControlSquare = value; } }

        /// <summary>Kept for the callers (all of them leave it off).</summary>
        [DefaultValue(false)] public bool InvalidateScrolling { get; set; }

        /// <summary>Lays the content out again, so that the scroll bar fits it.</summary>
        public void CheckScrollBar() { m_panel.PerformLayout(); }
    }
}
