// A stand-in for the outside MetroFramework library: MetroProgressSpinner, a ProgressBar in the style colour that moves continuously (marquee) while Spinning.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Interfaces;

namespace MetroFramework.Controls
{
    /// <summary>
    /// The library's spinner paints a turning arc, but this stub is a marquee ProgressBar, so Speed
    /// only sets MarqueeAnimationSpeed: Speed 2 gives 100/2 = 50, and Spinning false gives 0, which
    /// stops the marquee.
    /// </summary>
    public class MetroProgressSpinner : ProgressBar, IMetroControl
    {
        private MetroColorStyle m_style = MetroColorStyle.Blue;
        private MetroThemeStyle m_theme = MetroThemeStyle.Light;
        private MetroStyleManager m_styleManager;

        [DefaultValue(MetroColorStyle.Blue)]
        public new MetroColorStyle Style { get { return m_style; } set { m_style = value; ApplyLook(); } }

        [DefaultValue(MetroThemeStyle.Light)]
        public MetroThemeStyle Theme { get { return m_theme; } set { m_theme = value; ApplyLook(); } }

        [Browsable(false), DefaultValue(null)]
        public MetroStyleManager StyleManager
        {
            get { return m_styleManager; }
            set { m_styleManager = value; if (value != null) { m_style = value.Style; m_theme = value.Theme; } ApplyLook(); }
        }

        [DefaultValue(false)] public bool UseCustomBackColor { get; set; }
        [DefaultValue(false)] public bool UseSelectable { get; set; }

        private bool m_spinning = true;
        private float m_speed = 1f;

        public MetroProgressSpinner() { base.Style = ProgressBarStyle.Marquee; MarqueeAnimationSpeed = 100; }

        [DefaultValue(true)]
        public bool Spinning { get { return m_spinning; } set { m_spinning = value; UpdateSpeed(); } }

        /// <summary>Higher is faster; 1 is a turn in about a second.</summary>
        [DefaultValue(1f)]
        public float Speed { get { return m_speed; } set { m_speed = value; UpdateSpeed(); } }

        private void UpdateSpeed()
        {
            MarqueeAnimationSpeed = m_spinning ? Math.Max(1, (int)(100 / Math.Max(0.1f, m_speed))) : 0;
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyLook(); }

        private void ApplyLook()
        {
            MetroLook.Apply(this, LookKind.Plain, m_theme, m_style, customBack: UseCustomBackColor);
            if (IsHandleCreated) ForeColor = Drawing.MetroPaint.GetStyleColor(m_style);
        }
    }
}
