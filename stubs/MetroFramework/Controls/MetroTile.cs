// A stand-in for the outside MetroFramework library: MetroTile, a button filled with the style colour that shows
// its text in the lower left corner and, with UseTileImage, its TileImage where TileImageAlign says.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTile : MetroButton
    {
        private MetroTileTextSize m_tileTextFontSize = MetroTileTextSize.Medium;
        private Image m_tileImage;
        private bool m_useTileImage;

        public MetroTile()
        {
            TextAlign = ContentAlignment.BottomLeft;
            ImageAlign = ContentAlignment.TopLeft;
            UpdateTileFont();
        }

        internal override LookKind Kind { get { return LookKind.Tile; } }

        internal override bool Bordered { get { return false; } }

        /// <summary>The control that gets the focus when the tile is clicked; kept for the callers.</summary>
        [DefaultValue(null)] public Control ActiveControl { get; set; }

        /// <summary>Kept for the callers; the text takes the size of TileTextFontSize.</summary>
        [DefaultValue(false)] public bool FontAutoSize { get; set; }

        [DefaultValue(MetroTileTextSize.Medium)]
        public MetroTileTextSize TileTextFontSize { get { return m_tileTextFontSize; } set { m_tileTextFontSize = value; UpdateTileFont(); } }

        [DefaultValue(null)]
        public Image TileImage { get { return m_tileImage; } set { m_tileImage = value; UpdateImage(); } }

        [DefaultValue(ContentAlignment.TopLeft)]
        public ContentAlignment TileImageAlign { get { return ImageAlign; } set { ImageAlign = value; } }

        [DefaultValue(false)]
        public bool UseTileImage { get { return m_useTileImage; } set { m_useTileImage = value; UpdateImage(); } }

        private void UpdateImage() { Image = m_useTileImage ? m_tileImage : null; }

        private void UpdateTileFont() { Font = MetroFonts.Tile(m_tileTextFontSize); }
    }
}
