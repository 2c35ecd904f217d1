// A stand-in for the outside MetroFramework library: MetroComboBoxItem, an entry of MetroComboBox with an
// image and a tag; the combo box shows its image and the tag's text.
using System.Drawing;

namespace MetroFramework.Controls
{
    public class MetroComboBoxItem
    {
        public Image Image { get; set; }
        public object Tag { get; set; }

        public override string ToString() { return Tag == null ? string.Empty : Tag.ToString(); }
    }
}
