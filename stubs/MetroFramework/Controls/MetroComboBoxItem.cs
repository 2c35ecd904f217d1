// A stand-in for the outside MetroFramework library: MetroComboBoxItem, an entry of MetroComboBox with a text,
// an optional image and a tag; the combo box shows its text.
using System.Drawing;

namespace MetroFramework.Controls
{
    public class MetroComboBoxItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }

        public override string ToString() { return Text ?? string.Empty; }
    }
}
