// A stand-in for the outside MetroFramework library: MetroScrollBar, a control holding a horizontal or
// vertical Windows Forms scroll bar as its Orientation says.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public enum MetroScrollOrientation { Horizontal, Vertical }

    public class MetroScrollBar : Control
    {
        private ScrollBar m_bar = new VScrollBar { Dock = DockStyle.Fill };
        private MetroScrollOrientation m_orientation = MetroScrollOrientation.Vertical;

        public MetroScrollBar()
        {
            Controls.Add(m_bar);
            m_bar.Scroll += Bar_Scroll;
            m_bar.ValueChanged += Bar_ValueChanged;
        }

        public event ScrollEventHandler Scroll;
        public event EventHandler ValueChanged;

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
                bar.SmallChange = m_bar.SmallChange; bar.LargeChange = m_bar.LargeChange; bar.Value = m_bar.Value;
                bar.Scroll += Bar_Scroll;
                bar.ValueChanged += Bar_ValueChanged;
                Controls.Remove(m_bar);
                m_bar.Dispose();
                m_bar = bar;
                Controls.Add(m_bar);
            }
        }

        public int Minimum { get { return m_bar.Minimum; } set { m_bar.Minimum = value; } }
        public int Maximum { get { return m_bar.Maximum; } set { m_bar.Maximum = value; } }
        public int Value { get { return m_bar.Value; } set { m_bar.Value = value; } }
        public int SmallChange { get { return m_bar.SmallChange; } set { m_bar.SmallChange = value; } }
        public int LargeChange { get { return m_bar.LargeChange; } set { m_bar.LargeChange = value; } }
        [DefaultValue(10)] public int MouseWheelBarPartitions { get; set; } = 10;
        [DefaultValue(10)] public int ScrollbarSize { get; set; } = 10;
        [DefaultValue(false)] public bool UseBarColor { get; set; }
        [DefaultValue(false)] public bool UseSelectable { get; set; }

        private void Bar_Scroll(object sender, ScrollEventArgs e) { Scroll?.Invoke(this, e); }

        private void Bar_ValueChanged(object sender, EventArgs e) { ValueChanged?.Invoke(this, e); }
    }
}
