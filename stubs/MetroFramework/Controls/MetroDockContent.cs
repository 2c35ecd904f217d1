// A stand-in for the outside MetroFramework library: MetroDockContent, the styled dock window of the customised
// library, on the docking stand-in's DockContent.
using System.ComponentModel;
using MetroFramework.Components;
using MetroFramework.Forms;
using MetroFramework.Interfaces;
using WeifenLuo.WinFormsUI.Docking;

namespace MetroFramework.Controls
{
    public class MetroDockContent : DockContent, IMetroControl
    {
        private MetroStyleManager m_styleManager;

        [DefaultValue(MetroColorStyle.Blue)] public MetroColorStyle Style { get; set; } = MetroColorStyle.Blue;
        [DefaultValue(MetroThemeStyle.Light)] public MetroThemeStyle Theme { get; set; } = MetroThemeStyle.Light;

        [Browsable(false), DefaultValue(null)]
        public MetroStyleManager StyleManager
        {
            get { return m_styleManager; }
            set
            {
                m_styleManager = value;
                if (value == null) return;
                Style = value.Style;
                Theme = value.Theme;
            }
        }

        [DefaultValue(MetroFormBorderStyle.None)] public MetroFormBorderStyle BorderStyle { get; set; }
        [DefaultValue(false)] public bool HorizontalScrollbar { get { return HScroll; } set { AutoScroll |= value; } }
        [DefaultValue(false)] public bool VerticalScrollbar { get { return VScroll; } set { AutoScroll |= value; } }
        public int VerticalScrollbarSize { get { return System.Windows.Forms.SystemInformation.VerticalScrollBarWidth; } }
    }
}
