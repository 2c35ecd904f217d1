// A stand-in for the outside MetroFramework library: MetroDockContent, the styled dock window of the customised
// library, on the docking stand-in's DockContent. The library's own language tables are not part of the stand-in:
// the elements a window registers are kept, and applying them leaves the designer's texts as they are.
using System.ComponentModel;
using MetroFramework.Components;
using MetroFramework.Forms;
using MetroFramework.Interfaces;
using WeifenLuo.WinFormsUI.Docking;

namespace MetroFramework.Controls
{
    public class MetroDockContent : DockContent, IMetroControl
    {
        /// <summary>The language elements a dock window registers.</summary>
        public class LanguageElements
        {
            public object[] Items { get; private set; } = new object[0];

            public void RegistLanguageElements(object[] items)
            {
                Items = items ?? new object[0];
            }
        }

        protected readonly LanguageElements languageManager = new LanguageElements();
        private MetroStyleManager m_styleManager;

        protected void ApplyLanguage(LanguageElements elements)
        {
        }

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
