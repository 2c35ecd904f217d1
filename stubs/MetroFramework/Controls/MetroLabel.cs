// A stand-in for the outside MetroFramework library: MetroLabel, a Label in the Metro fonts that takes the colours of its style and theme.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Interfaces;

namespace MetroFramework.Controls
{
    public class MetroLabel : Label, IMetroControl
    {
        private MetroColorStyle m_style = MetroColorStyle.Blue;
        private MetroThemeStyle m_theme = MetroThemeStyle.Light;
        private MetroStyleManager m_styleManager;

        [DefaultValue(MetroColorStyle.Blue)]
        public MetroColorStyle Style { get { return m_style; } set { m_style = value; ApplyLook(); } }

        [DefaultValue(MetroThemeStyle.Light)]
        public MetroThemeStyle Theme { get { return m_theme; } set { m_theme = value; ApplyLook(); } }

        [Browsable(false), DefaultValue(null)]
        public MetroStyleManager StyleManager
        {
            get { return m_styleManager; }
            // Copies the manager's style and theme once, so later changes on the manager do not
            // reach the label; MetroFramework's controls read them from their manager while their
            // own value is Default.
            set { m_styleManager = value; if (value != null) { m_style = value.Style; m_theme = value.Theme; } ApplyLook(); }
        }

        [DefaultValue(false)] public bool UseStyleColors { get; set; }

        public MetroLabel() { UpdateFont(); }

        private MetroLabelSize m_fontSize = MetroLabelSize.Medium;
        private MetroLabelWeight m_fontWeight = MetroLabelWeight.Light;

        [DefaultValue(MetroLabelSize.Medium)]
        public MetroLabelSize FontSize { get { return m_fontSize; } set { m_fontSize = value; UpdateFont(); } }

        [DefaultValue(MetroLabelWeight.Light)]
        public MetroLabelWeight FontWeight { get { return m_fontWeight; } set { m_fontWeight = value; UpdateFont(); } }

        private float m_fontSizeCustom;

        /// <summary>The font size in pixels when FontSize is Custom.</summary>
        [DefaultValue(0f)]
        public float FontSizeCustom { get { return m_fontSizeCustom; } set { m_fontSizeCustom = value; UpdateFont(); } }

        private void UpdateFont() { Font = MetroFonts.Label(m_fontSize, m_fontWeight, m_fontSize == MetroLabelSize.Custom ? m_fontSizeCustom : 0f); }

        /// <summary>Lets the text break into lines within the label's width (the label grows downwards).</summary>
        [DefaultValue(false)] public bool WrapToLine { get; set; }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            int room = Parent == null ? 0 : Parent.ClientSize.Width - Left - Margin.Right;
            if (WrapToLine && AutoSize && room > 0 && size.Width > room)
                return base.GetPreferredSize(new Size(room, 0));
            return size;
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyLook(); }

        private void ApplyLook()
        {
            MetroLook.Apply(this, LookKind.Plain, m_theme, m_style, styleColors: UseStyleColors);
        }
    }
}
