// A stand-in for the outside MetroFramework library: MetroFlowLayoutPanel, a FlowLayoutPanel that takes the colours of its style and theme
// and can stretch its controls across the flow (FillControl), square (FillControlSquare).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Interfaces;

namespace MetroFramework.Controls
{
    public class MetroFlowLayoutPanel : FlowLayoutPanel, IMetroControl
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
            set { m_styleManager = value; if (value != null) { m_style = value.Style; m_theme = value.Theme; } ApplyLook(); }
        }

        [DefaultValue(false)] public bool UseCustomBackColor { get; set; }

        /// <summary>Stretches each control across the flow: to the panel's height in a row, to its width in a column.</summary>
        [DefaultValue(false)] public bool FillControl { get; set; }

        /// <summary>With FillControl, makes each control as long along the flow as across it.</summary>
        [DefaultValue(false)] public bool FillControlSquare { get; set; }

        /// <summary>With FillControl, stretches the controls again whenever the panel changes size (else when they are added).</summary>
        [DefaultValue(false)] public bool ResizeControl { get; set; }

        /// <summary>Kept for the callers; the panel shows the Windows Forms scroll bars whenever AutoScroll needs them.</summary>
        [DefaultValue(false)] public bool HideScrollBar { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (FillControl) Fill(e.Control);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (FillControl && ResizeControl)
                foreach (Control control in Controls) Fill(control);
            base.OnLayout(levent);
        }

        private void Fill(Control control)
        {
            Size room = DisplayRectangle.Size;
            bool row = FlowDirection == FlowDirection.LeftToRight || FlowDirection == FlowDirection.RightToLeft;
            int across = row ? room.Height - control.Margin.Vertical : room.Width - control.Margin.Horizontal;
            if (across <= 0) return;
            int along = FillControlSquare ? across : row ? control.Width : control.Height;
            control.Size = row ? new Size(along, across) : new Size(across, along);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyLook(); }

        private void ApplyLook()
        {
            MetroLook.Apply(this, LookKind.Plain, m_theme, m_style, customBack: UseCustomBackColor);
        }
    }
}
