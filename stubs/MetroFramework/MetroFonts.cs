// A stand-in for the outside MetroFramework library: the fonts of the styled controls by size and weight.
using System.Drawing;

namespace MetroFramework
{
    public static class MetroFonts
    {
        private const string Family = "Segoe UI";

        private static Font Make(float size, int weight)
        {
            FontStyle style = weight >= 2 ? FontStyle.Bold : FontStyle.Regular;
            // Where the family is missing (Mono on Linux) the system picks its default sans-serif family.
            return new Font(weight == 0 ? Family + " Light" : Family, size, style, GraphicsUnit.Pixel);
        }

        private static float SizeOf(int size, float custom)
        {
            switch (size) { case 0: return 12f; case 1: return 14f; case 2: return 18f; default: return custom; }
        }

        /// <summary>A third argument above zero sets the size (in pixels); else the size comes from MetroLabelSize.</summary>
        public static Font Label(MetroLabelSize size, MetroLabelWeight weight, float customSize)
        {
            return Make(customSize > 0 ? customSize : SizeOf((int)size, 12f), (int)weight);
        }

        internal static Font Button(MetroButtonSize size, MetroButtonWeight weight) { return Make(SizeOf((int)size, 12f), (int)weight); }
        internal static Font CheckBox(MetroCheckBoxSize size, MetroCheckBoxWeight weight) { return Make(SizeOf((int)size, 12f), (int)weight); }
        internal static Font ComboBox(MetroComboBoxSize size) { return Make(SizeOf((int)size, 12f), 1); }
        internal static Font TextBox(MetroTextBoxSize size) { return Make(SizeOf((int)size, 12f), 1); }
        internal static Font GroupBox(MetroLabelSize size) { return Make(SizeOf((int)size, 12f), 1); }
        internal static Font Tile(MetroTileTextSize size) { return Make(SizeOf((int)size, 12f), 0); }
        internal static Font Title(MetroFormSize size, float customSize) { return Make(size == MetroFormSize.Custom && customSize > 0 ? customSize : SizeOf((int)size, 12f) + 6f, 1); }

        /// <summary>The font of the given family and style, shrunk until the text fits the size (at least 1 point).</summary>
        public static Font GetCorrectFont(Graphics g, string text, Size size, Font font)
        {
            for (float em = font.Size; em > 1f; em -= 0.5f)
            {
                var candidate = new Font(font.FontFamily, em, font.Style, font.Unit);
                SizeF measured = g.MeasureString(text, candidate);
                if (measured.Width <= size.Width && measured.Height <= size.Height) return candidate;
                candidate.Dispose();
            }
            return new Font(font.FontFamily, 1f, font.Style, font.Unit);
        }
    }
}
