// Stand-in for the outside docking library: theme, skin and the shared colours that the panes paint with.
using System.Drawing;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>Colours shared by every dock panel: splitters between side and middle, and the close glyph.</summary>
    public static class Theme
    {
        /// <summary>Splitters lying horizontally (above and below panes).</summary>
        public static Color HorizontalColor { get; set; } = SystemColors.Control;
        /// <summary>Splitters standing vertically (beside the left and right sides).</summary>
        public static Color VerticalColor { get; set; } = SystemColors.Control;
        /// <summary>Close glyphs on tabs and captions.</summary>
        public static Color ForeColor { get; set; } = SystemColors.ControlText;
    }

    /// <summary>The plain theme: setting it on a panel gives the panel the default skin.</summary>
    public class VS2005Theme
    {
    }

    /// <summary>A fill from StartColor to EndColor (top to bottom); BackColor outlines tabs when set.</summary>
    public class DockPanelGradient
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public Color BackColor { get; set; }

        internal DockPanelGradient(Color start, Color end)
        {
            StartColor = start;
            EndColor = end;
        }
    }

    public class TabGradient : DockPanelGradient
    {
        public Color TextColor { get; set; }

        internal TabGradient(Color start, Color end, Color text) : base(start, end)
        {
            TextColor = text;
        }
    }

    /// <summary>Tab strip of auto-hide contents.</summary>
    public class AutoHideStripSkin
    {
        public DockPanelGradient DockStripGradient { get; } = new DockPanelGradient(SystemColors.ControlLight, SystemColors.ControlLight);
        public TabGradient TabGradient { get; } = new TabGradient(SystemColors.Control, SystemColors.Control, SystemColors.ControlDarkDark);
        public Font TextFont { get; set; } = SystemFonts.DefaultFont;
    }

    /// <summary>Tab strip of a pane: its background and its active and inactive tabs.</summary>
    public class DockPaneStripGradient
    {
        public DockPanelGradient DockStripGradient { get; } = new DockPanelGradient(SystemColors.Control, SystemColors.Control);
        public TabGradient ActiveTabGradient { get; } = new TabGradient(SystemColors.Window, SystemColors.Window, SystemColors.ControlText);
        public TabGradient InactiveTabGradient { get; } = new TabGradient(SystemColors.Control, SystemColors.Control, SystemColors.GrayText);
    }

    /// <summary>Tool windows also have a caption, painted as active while the pane holds the focus.</summary>
    public class DockPaneStripToolWindowGradient : DockPaneStripGradient
    {
        public TabGradient ActiveCaptionGradient { get; } = new TabGradient(SystemColors.ActiveCaption, SystemColors.GradientActiveCaption, SystemColors.ActiveCaptionText);
        public TabGradient InactiveCaptionGradient { get; } = new TabGradient(SystemColors.InactiveCaption, SystemColors.GradientInactiveCaption, SystemColors.InactiveCaptionText);
    }

    public class DockPaneStripSkin
    {
        public DockPaneStripGradient DocumentGradient { get; } = new DockPaneStripGradient();
        public DockPaneStripToolWindowGradient ToolWindowGradient { get; } = new DockPaneStripToolWindowGradient();
        public Font TextFont { get; set; } = SystemFonts.DefaultFont;
    }

    /// <summary>Colours and fonts of a panel's strips; a new skin holds the plain system colours.</summary>
    public class DockPanelSkin
    {
        public AutoHideStripSkin AutoHideStripSkin { get; } = new AutoHideStripSkin();
        public DockPaneStripSkin DockPaneStripSkin { get; } = new DockPaneStripSkin();
    }
}
