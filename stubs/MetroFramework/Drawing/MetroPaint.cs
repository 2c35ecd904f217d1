// A stand-in for the outside MetroFramework library: the colours of each style and theme.
using System.Drawing;

namespace MetroFramework.Drawing
{
    public static class MetroPaint
    {
        /// <summary>The colour of MetroColorStyle.Custom, set by MetroStyleManager.StyleColor.</summary>
        internal static Color CustomColor = Color.FromArgb(0, 174, 219);

        public static Color GetStyleColor(MetroColorStyle style)
        {
            switch (style)
            {
                case MetroColorStyle.Black: return Color.FromArgb(0, 0, 0);
                case MetroColorStyle.White: return Color.FromArgb(255, 255, 255);
                case MetroColorStyle.Silver: return Color.FromArgb(85, 85, 85);
                case MetroColorStyle.Green: return Color.FromArgb(0, 177, 89);
                case MetroColorStyle.Lime: return Color.FromArgb(142, 188, 0);
                case MetroColorStyle.Teal: return Color.FromArgb(0, 170, 173);
                case MetroColorStyle.Orange: return Color.FromArgb(243, 119, 53);
                case MetroColorStyle.Brown: return Color.FromArgb(165, 81, 0);
                case MetroColorStyle.Pink: return Color.FromArgb(231, 113, 189);
                case MetroColorStyle.Magenta: return Color.FromArgb(255, 0, 148);
                case MetroColorStyle.Purple: return Color.FromArgb(124, 65, 153);
                case MetroColorStyle.Red: return Color.FromArgb(209, 17, 65);
                case MetroColorStyle.Yellow: return Color.FromArgb(255, 196, 37);
                case MetroColorStyle.Custom: return CustomColor;
                default: return Color.FromArgb(0, 174, 219);
            }
        }

        private static bool IsDark(MetroThemeStyle theme) { return theme == MetroThemeStyle.Dark; }

        public static class BackColor
        {
            public static Color Form(MetroThemeStyle theme)
            {
                if (IsDark(theme)) return Color.FromArgb(17, 17, 17);
                return theme == MetroThemeStyle.Silver ? Color.FromArgb(236, 236, 236) : Color.FromArgb(255, 255, 255);
            }

            public static class Button
            {
                public static Color Normal(MetroThemeStyle theme)
                {
                    if (IsDark(theme)) return Color.FromArgb(34, 34, 34);
                    return theme == MetroThemeStyle.Silver ? Color.FromArgb(220, 220, 220) : Color.FromArgb(238, 238, 238);
                }
            }

            public static class Control
            {
                public static Color Normal(MetroThemeStyle theme) { return Form(theme); }
            }

            public static class Grid
            {
                public static Color Normal(MetroThemeStyle theme)
                {
                    if (IsDark(theme)) return Color.FromArgb(34, 34, 34);
                    return theme == MetroThemeStyle.Silver ? Color.FromArgb(245, 245, 245) : Color.FromArgb(255, 255, 255);
                }
            }
        }

        public static class BorderColor
        {
            public static class Button
            {
                public static Color Normal(MetroThemeStyle theme)
                {
                    return IsDark(theme) ? Color.FromArgb(68, 68, 68) : Color.FromArgb(204, 204, 204);
                }
            }
        }

        public static class ForeColor
        {
            public static class Label
            {
                public static Color Normal(MetroThemeStyle theme)
                {
                    return IsDark(theme) ? Color.FromArgb(170, 170, 170) : Color.FromArgb(0, 0, 0);
                }

                public static Color Disabled(MetroThemeStyle theme)
                {
                    return IsDark(theme) ? Color.FromArgb(81, 81, 81) : Color.FromArgb(136, 136, 136);
                }
            }

            public static class Tile
            {
                /// <summary>Text on a tile filled with the style colour: dark on the light styles, white otherwise.</summary>
                public static Color Normal(MetroThemeStyle theme, MetroColorStyle style)
                {
                    Color back = GetStyleColor(style);
                    return back.GetBrightness() > 0.8f ? Color.FromArgb(17, 17, 17) : Color.FromArgb(255, 255, 255);
                }
            }
        }
    }
}
