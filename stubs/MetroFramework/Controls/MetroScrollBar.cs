// A stand-in for the outside MetroFramework library: MetroScrollBar, a control holding a horizontal or
// vertical Windows Forms scroll bar as its Orientation says.
using System.ComponentModel;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public enum MetroScrollOrientation { Horizontal, Vertical }

    /// <summary>
    /// Unlike the library's self-painted MetroScrollBar, this stub wraps a docked Windows Forms bar
    /// and has no Value or Scroll event.
    /// </summary>
    public class MetroScrollBar : Control
    {
        private ScrollBar m_bar = new VScrollBar { Dock = DockStyle.Fill };
        private MetroScrollOrientation m_orientation = MetroScrollOrientation.Vertical;

        public MetroScrollBar()
        {
            Controls.Add(m_bar);
        }

        [DefaultValue(MetroScrollOrientation.Vertical)]
        public MetroScrollOrientation Orientation
        {
            get { return m_orientation; }
            set
            {
                if (value == m_orientation) return;
                m_orientation = value;
                ScrollBar bar = value == MetroScrollOrientation.Vertical ? (ScrollBar)new VScrollBar() : new HScrollBar();
                bar.Dock = DockStyle.Fill;
                bar.Minimum = m_bar.Minimum; bar.Maximum = m_bar.Maximum;
                bar.LargeChange = m_bar.LargeChange;
                Controls.Remove(m_bar);
                m_bar.Dispose();
                m_bar = bar;
                Controls.Add(m_bar);
            }
        }

        public int Minimum { get { return m_bar.Minimum; } set { m_bar.Minimum = value; } }
        public int Maximum { get { return m_bar.Maximum; } set { m_bar.Maximum = value; } }
        public int LargeChange { get { return m_bar.LargeChange; } set { m_bar.LargeChange = value; } }
        [DefaultValue(10)] public int MouseWheelBarPartitions { get; set; } = 10;
        [DefaultValue(10)] public int ScrollbarSize { get; set; } = 10;
        [DefaultValue(false)] public bool UseBarColor { get; set; }
        [DefaultValue(false)] public bool UseSelectable { get; set; }
    }
}
