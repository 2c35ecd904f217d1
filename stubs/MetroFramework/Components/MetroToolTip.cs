// A stand-in for the outside MetroFramework library: MetroToolTip, a ToolTip with a style and theme that
// remembers the controls it holds a text for (the language files key the texts by those controls).
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace MetroFramework.Components
{
    public class MetroToolTip : ToolTip
    {
        private ArrayList m_controls = new ArrayList();

        [DefaultValue(MetroColorStyle.Blue)] public MetroColorStyle Style { get; set; } = MetroColorStyle.Blue;
        [DefaultValue(MetroThemeStyle.Light)] public MetroThemeStyle Theme { get; set; } = MetroThemeStyle.Light;
        [DefaultValue(null)] public MetroStyleManager StyleManager { get; set; }
        [DefaultValue(null)] public string Name { get; set; }

        /// <summary>The controls given a text by SetToolTip (designers restore the list from resources).</summary>
        public ArrayList Controls { get { return m_controls; } set { m_controls = value ?? new ArrayList(); } }

        public new void SetToolTip(Control control, string caption)
        {
            base.SetToolTip(control, caption);
            if (control != null && !m_controls.Contains(control)) m_controls.Add(control);
        }
    }
}
