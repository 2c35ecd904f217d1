// A stand-in for the outside MetroFramework library: MetroTreeView, a TreeView that takes the colours of its style and theme.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Interfaces;

namespace MetroFramework.Controls
{
    public class MetroTreeView : TreeView, IMetroControl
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

        [DefaultValue(false)] public bool UseSelectable { get; set; }

        /// <summary>Kept for the callers; the tree shows the Windows Forms scroll bars.</summary>
        [DefaultValue(false)] public bool ScrollBarOverride { get; set; }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyLook(); }

        /// <summary>
        /// Mono's default drawing of an owner-drawn node writes the selected node's text in the highlight text colour
        /// (white) but leaves out the highlight behind it, which .NET draws: it is drawn here first.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            if (e.Node.IsSelected && Focused)
                e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, e.Node.Bounds);
            base.OnDrawNode(e);
        }

        private void ApplyLook()
        {
            MetroLook.Apply(this, LookKind.Grid, m_theme, m_style);
        }
    }
}
