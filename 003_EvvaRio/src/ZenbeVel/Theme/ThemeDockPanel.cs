/*
 * Builds a DockPanel Suite skin from the colors of a MetroStyleManager's theme and style. Five
 * colors are derived once and then reused: the style's accent color, the tile text color drawn on
 * it, the label color for inactive text, the form background and the button background. Active
 * document tabs and all tool-window captions take the accent fill with tile text; strips and
 * inactive tabs take the form background with label text. Besides returning a new skin, the method
 * writes three of these colors into static members of the docking Theme class, so each call also
 * changes shared state.
 */
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace ZenbeVel.Theme
{
    /// <summary>
    /// Helper class for setting theme of DockPanel Suite. Based on the style manager colors.
    /// </summary>
    public class ThemeDockPanel
    {
        /// <summary>
        /// Create a skin based on <paramref name="styleManager"/>;
        /// </summary>
        public static DockPanelSkin CreateMetroSyle(MetroStyleManager styleManager)
        {

            // Only the accent depends on the style alone; the other four also depend on the theme,
            // so switching theme changes them.
            Color baseColor = MetroPaint.GetStyleColor(styleManager.Style);
            // Used wherever text sits on the accent fill: active document tabs and tool-window
            // captions.
            Color panelText = MetroPaint.ForeColor.Tile.Normal(styleManager.Theme, styleManager.Style);
            Color inactiveFore = MetroPaint.ForeColor.Label.Normal(styleManager.Theme);
            Color backGround = MetroPaint.BackColor.Form(styleManager.Theme);
            Color buttonBack = MetroPaint.BackColor.Button.Normal(styleManager.Theme);

            // Static assignments persist after the call returns, and the latest call overwrites
            // earlier values.
            WeifenLuo.WinFormsUI.Docking.Theme.HorizontalColor = buttonBack;
            WeifenLuo.WinFormsUI.Docking.Theme.VerticalColor = buttonBack;
            WeifenLuo.WinFormsUI.Docking.Theme.ForeColor = baseColor;

            // A fresh skin is built on each call and belongs to the caller.
            var skin = new DockPanelSkin();
            skin.AutoHideStripSkin.TabGradient.StartColor = backGround;
            skin.AutoHideStripSkin.TabGradient.EndColor = backGround;
            skin.AutoHideStripSkin.TabGradient.BackColor = buttonBack;
            skin.AutoHideStripSkin.TabGradient.TextColor = inactiveFore;
            skin.AutoHideStripSkin.DockStripGradient.StartColor = backGround;
            skin.AutoHideStripSkin.DockStripGradient.EndColor = backGround;
            // Size 11 is in pixels because of GraphicsUnit.Pixel, not points; each call creates
            // new Font objects held by the skin.
            skin.AutoHideStripSkin.TextFont = new Font("Segoe UI", 11, FontStyle.Regular, GraphicsUnit.Pixel);

            skin.DockPaneStripSkin.DocumentGradient.DockStripGradient.StartColor = backGround;
            skin.DockPaneStripSkin.DocumentGradient.DockStripGradient.EndColor = backGround;
            // Start and end colors are equal, so each gradient draws as a flat fill; the same
            // holds for every gradient below.
            skin.DockPaneStripSkin.DocumentGradient.ActiveTabGradient.StartColor = baseColor;
            skin.DockPaneStripSkin.DocumentGradient.ActiveTabGradient.EndColor = baseColor;
            skin.DockPaneStripSkin.DocumentGradient.ActiveTabGradient.TextColor = panelText;
            skin.DockPaneStripSkin.DocumentGradient.InactiveTabGradient.StartColor = backGround;
            skin.DockPaneStripSkin.DocumentGradient.InactiveTabGradient.EndColor = backGround;
            skin.DockPaneStripSkin.DocumentGradient.InactiveTabGradient.TextColor = inactiveFore;

            skin.DockPaneStripSkin.ToolWindowGradient.DockStripGradient.StartColor = backGround;
            skin.DockPaneStripSkin.ToolWindowGradient.DockStripGradient.EndColor = backGround;
            skin.DockPaneStripSkin.ToolWindowGradient.DockStripGradient.BackColor = buttonBack;
            // Unlike document tabs, the active tool-window tab keeps the background fill and shows
            // the accent only as its text color.
            skin.DockPaneStripSkin.ToolWindowGradient.ActiveTabGradient.StartColor = backGround;
            skin.DockPaneStripSkin.ToolWindowGradient.ActiveTabGradient.EndColor = backGround;
            skin.DockPaneStripSkin.ToolWindowGradient.ActiveTabGradient.TextColor = baseColor;
            skin.DockPaneStripSkin.ToolWindowGradient.InactiveTabGradient.StartColor = backGround;
            skin.DockPaneStripSkin.ToolWindowGradient.InactiveTabGradient.EndColor = backGround;
            skin.DockPaneStripSkin.ToolWindowGradient.InactiveTabGradient.TextColor = inactiveFore;

            // Active and inactive captions get identical colors, so a caption looks the same
            // whether or not its window has focus.
            skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient.StartColor = baseColor;
            skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient.EndColor = baseColor;
            skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient.TextColor = panelText;
            skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient.StartColor = baseColor;
            skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient.EndColor = baseColor;
            skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient.TextColor = panelText;
            // Pane strips use the same 11-pixel font as the auto-hide strip, but as a separate
            // Font instance.
            skin.DockPaneStripSkin.TextFont = new Font("Segoe UI", 11, FontStyle.Regular, GraphicsUnit.Pixel);

            return skin;
        }

    }
}
