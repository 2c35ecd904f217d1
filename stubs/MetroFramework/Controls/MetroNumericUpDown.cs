// A stand-in for the outside MetroFramework library: MetroNumericUpDown, a NumericUpDown that takes the colours of its style and theme.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Interfaces;

namespace MetroFramework.Controls
{
    public class MetroNumericUpDown : NumericUpDown, IMetroControl
    {
        private MetroColorStyle m_style = MetroColorStyle.Blue;
        private MetroThemeStyle m_theme = MetroThemeStyle.Light;
        private MetroStyleManager m_styleManager;

        public MetroNumericUpDown()
        {
            // Mono docks the text box across the whole box, under the spin buttons, where right-aligned
            // digits are hidden; docked after the buttons, it ends beside them.
            Controls[1].BringToFront();
        }

        // Mono keeps ChangingText set when the text written is the one already shown, so the next
        // typed character would not count as an edit and would be dropped when the box is left.
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; ChangingText = false; }
        }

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

        [DefaultValue(false)] public bool UseSelectable { get; set; }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyLook(); }

        private void ApplyLook()
        {
            MetroLook.Apply(this, LookKind.Grid, m_theme, m_style);
        }
    }
}
