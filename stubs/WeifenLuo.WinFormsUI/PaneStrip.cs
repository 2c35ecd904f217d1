// Stand-in for the outside docking library: the painted caption and tab strip of a pane.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace WeifenLuo.WinFormsUI
{
    /// <summary>
    /// Paints one pane's strip, either a caption with the active content's text or a row of tabs
    /// for the pane's shown contents, and turns left clicks on it into activating or closing a
    /// content. Tab rectangles are recomputed from text widths on each paint and click, so drawing
    /// and hit-testing agree. Colours and fonts come from the dock panel's skin, chosen by whether
    /// the pane holds documents, auto-hide or tool-window contents.
    /// </summary>
    internal class PaneStrip : Control
    {
        private const int Glyph = 14;
        private readonly DockPane m_pane;
        private readonly bool m_caption;
        private readonly List<KeyValuePair<DockContent, Rectangle>> m_tabRects = new List<KeyValuePair<DockContent, Rectangle>>();

        public PaneStrip(DockPane pane, bool caption)
        {
            m_pane = pane;
            m_caption = caption;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        private DockPanelSkin Skin { get { return m_pane.DockPanel.Skin; } }
        private bool IsDocument { get { return m_pane.DockState == DockState.Document; } }
        private bool IsAutoHide { get { return m_pane.DockState == DockState.DockBottomAutoHide; } }
        private Font StripFont { get { return IsAutoHide && !m_caption ? Skin.AutoHideStripSkin.TextFont : Skin.DockPaneStripSkin.TextFont; } }
        internal int PreferredHeight { get { return StripFont.Height + 8; } }

        private static bool Closable(DockContent content)
        {
            return content.CloseButton && content.CloseButtonVisible;
        }

        /// <summary>Close glyph of the whole strip: the caption's, or the documents' strip end when ShowDocumentCloseButton.</summary>
        private Rectangle StripClose
        {
            get
            {
                DockContent active = m_pane.ActiveContent;
                bool show = m_caption ? active != null && Closable(active)
                    : IsDocument && m_pane.DockPanel.ShowDocumentCloseButton && active != null && active.CloseButton;
                return show ? new Rectangle(Width - Glyph - 4, (Height - Glyph) / 2, Glyph, Glyph) : Rectangle.Empty;
            }
        }

        /// <summary>Document tabs carry their own close glyph; tool windows close from their caption.</summary>
        private bool TabGlyph(DockContent content)
        {
            return IsDocument && Closable(content);
        }

        private Rectangle TabClose(Rectangle tab)
        {
            return new Rectangle(tab.Right - Glyph - 3, tab.Top + (tab.Height - Glyph) / 2, Glyph, Glyph);
        }

        private bool ShowsIcon(DockContent content)
        {
            return IsDocument && m_pane.DockPanel.ShowDocumentIcon && content.Icon != null;
        }

        /// <summary>
        /// Tabs run left to right with no overflow handling, so in this stub tabs beyond the
        /// strip's width are simply cut off, unlike the library's document strip, which offers a
        /// window list for tabs that do not fit.
        /// </summary>
        private void LayoutTabs()
        {
            m_tabRects.Clear();
            int x = 2;
            foreach (DockContent content in m_pane.Shown)
            {
                int width = TextRenderer.MeasureText(content.TabText, StripFont).Width + 12;
                if (ShowsIcon(content)) width += 20;
                if (TabGlyph(content)) width += Glyph + 4;
                m_tabRects.Add(new KeyValuePair<DockContent, Rectangle>(content, new Rectangle(x, 2, width, Height - 2)));
                x += width + 2;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (m_caption)
            {
                DockPaneStripToolWindowGradient skin = Skin.DockPaneStripSkin.ToolWindowGradient;
                TabGradient gradient = m_pane.ContainsFocus ? skin.ActiveCaptionGradient : skin.InactiveCaptionGradient;
                Fill(g, ClientRectangle, gradient);
                if (m_pane.ActiveContent != null)
                    DrawText(g, m_pane.ActiveContent.Text, new Rectangle(4, 0, Width - Glyph - 12, Height), gradient.TextColor);
            }
            else
            {
                DockPanelGradient strip;
                TabGradient active, inactive;
                if (IsAutoHide)
                {
                    strip = Skin.AutoHideStripSkin.DockStripGradient;
                    active = inactive = Skin.AutoHideStripSkin.TabGradient;
                }
                else
                {
                    DockPaneStripGradient skin = IsDocument ? Skin.DockPaneStripSkin.DocumentGradient : Skin.DockPaneStripSkin.ToolWindowGradient;
                    strip = skin.DockStripGradient;
                    active = skin.ActiveTabGradient;
                    inactive = skin.InactiveTabGradient;
                }
                Fill(g, ClientRectangle, strip);
                LayoutTabs();
                foreach (KeyValuePair<DockContent, Rectangle> tab in m_tabRects)
                {
                    TabGradient gradient = tab.Key == m_pane.ActiveContent ? active : inactive;
                    Rectangle r = tab.Value;
                    Fill(g, r, gradient);
                    if (!gradient.BackColor.IsEmpty)
                        using (Pen pen = new Pen(gradient.BackColor))
                            g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                    int x = r.X + 6;
                    if (ShowsIcon(tab.Key))
                    {
                        g.DrawIcon(tab.Key.Icon, new Rectangle(x, r.Y + (r.Height - 16) / 2, 16, 16));
                        x += 20;
                    }
                    DrawText(g, tab.Key.TabText, new Rectangle(x, r.Y, r.Right - x, r.Height), gradient.TextColor);
                    if (TabGlyph(tab.Key))
                        DrawGlyph(g, TabClose(r));
                }
            }
            if (!StripClose.IsEmpty)
                DrawGlyph(g, StripClose);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            if (StripClose.Contains(e.Location))
            {
                m_pane.ActiveContent.CloseFromTab();
                return;
            }
            if (m_caption)
            {
                if (m_pane.ActiveContent != null) m_pane.ActiveContent.Activate();
                return;
            }
            LayoutTabs();
            foreach (KeyValuePair<DockContent, Rectangle> tab in m_tabRects)
            {
                if (!tab.Value.Contains(e.Location)) continue;
                if (TabGlyph(tab.Key) && TabClose(tab.Value).Contains(e.Location))
                    tab.Key.CloseFromTab();
                else
                    tab.Key.Activate();
                return;
            }
        }

        private static void Fill(Graphics g, Rectangle r, DockPanelGradient gradient)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (Brush brush = gradient.StartColor == gradient.EndColor ? (Brush)new SolidBrush(gradient.StartColor)
                : new LinearGradientBrush(r, gradient.StartColor, gradient.EndColor, LinearGradientMode.Vertical))
                g.FillRectangle(brush, r);
        }

        private void DrawText(Graphics g, string text, Rectangle r, Color color)
        {
            TextRenderer.DrawText(g, text, StripFont, r, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private static void DrawGlyph(Graphics g, Rectangle r)
        {
            using (Pen pen = new Pen(Docking.Theme.ForeColor, 2))
            {
                g.DrawLine(pen, r.Left + 3, r.Top + 3, r.Right - 4, r.Bottom - 4);
                g.DrawLine(pen, r.Right - 4, r.Top + 3, r.Left + 3, r.Bottom - 4);
            }
        }
    }
}
