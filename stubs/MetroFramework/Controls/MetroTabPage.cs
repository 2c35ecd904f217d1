// A stand-in for the outside MetroFramework library: MetroTabPage, a TabPage that takes the colours of its style and theme; its scroll bars are the Windows Forms ones.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Interfaces;

namespace MetroFramework.Controls
{
    public class MetroTabPage : TabPage, IMetroControl
    {
        private MetroColorStyle m_style = MetroColorStyle.Blue;
        private MetroThemeStyle m_theme = MetroThemeStyle.Light;
        private MetroStyleManager m_styleManager;
        private bool m_vertical, m_horizontal;

        [DefaultValue(MetroColorStyle.Blue)]
        public MetroColorStyle Style { get { return m_style; } set { m_style = value; ApplyLook(); } }

        [DefaultValue(MetroThemeStyle.Light)]
        public MetroThemeStyle Theme { get { return m_theme; } set { m_theme = value; ApplyLook(); } }

        [Browsable(false), DefaultValue(null)]
        public MetroStyleManager StyleManager
        {
            get { return m_styleManager; }
            set { m_styleManager = value; if (value != null) { m_style = value.Style; m_theme = value.Theme; } ApplyLook(); }
        }

        /// <summary>Shows a scroll bar when the content is higher than the page (AutoScroll).</summary>
        [DefaultValue(false)] public bool VerticalScrollbar { get { return m_vertical; } set { m_vertical = value; AutoScroll = m_vertical || m_horizontal; } }
        /// <summary>Shows a scroll bar when the content is wider than the page (AutoScroll).</summary>
        [DefaultValue(false)] public bool HorizontalScrollbar { get { return m_horizontal; } set { m_horizontal = value; AutoScroll = m_vertical || m_horizontal; } }
        [DefaultValue(10)] public int VerticalScrollbarSize { get; set; } = 10;
        [DefaultValue(10)] public int HorizontalScrollbarSize { get; set; } = 10;
        [DefaultValue(false)] public bool VerticalScrollbarBarColor { get; set; }
        [DefaultValue(false)] public bool HorizontalScrollbarBarColor { get; set; }
        [DefaultValue(false)] public bool VerticalScrollbarHighlightOnWheel { get; set; }
        [DefaultValue(false)] public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyLook(); }

        private void ApplyLook()
        {
            MetroLook.Apply(this, LookKind.Plain, m_theme, m_style);
        }
    }
}
