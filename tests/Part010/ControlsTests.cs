/*
 * Checks two GooglePolymer.Controls controls. For Slider, it checks that the value stays in range
 * when set, when dragged and when the range changes with decimal places. For ContainerFlowPanel,
 * it checks how same-size cards are placed with item margins and wrapping. DraggedSlider sends a
 * left mouse press at a given x, halfway down the slider.
 */
using System.Drawing;
using System.Windows.Forms;
using GooglePolymer.Controls;
using Xunit;

namespace Tests.Part010
{
    public class ControlsTests
    {
        class DraggedSlider : Slider
        {
            /// <summary>
            /// Only a mouse down is sent, and the asserts show that this alone moves the value.
            /// </summary>
            public void Drag(int x) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, Height / 2, 0)); }
        }

        [Fact]
        public void SliderKeepsItsValueInsideItsRange()
        {
            var slider = new DraggedSlider { Size = new Size(115, 32), Maximum = 8, Minimum = 0, Value = 3 };
            int changes = 0;
            slider.ValueChanged += (s, e) => changes++;

            // 20 is above Maximum 8, so it becomes 8. A drag left of the control gives Minimum 0,
            // and one at x 57, about the middle of 115 pixels, gives 4 of 0 to 8.
            slider.Value = 20;
            Assert.Equal(8, slider.Value);
            slider.Drag(-50);
            Assert.Equal(0, slider.Value);
            slider.Drag(57);
            Assert.Equal(4, slider.Value);

            // With one decimal place, SetMinimum(0.6M) stores Minimum as 6 and lifts Value from 4
            // to 6. SetMaximum(0.2M) then gives 2, below the minimum, so all three become 2.
            slider.DecimalPlaces = 1;
            slider.SetMinimum(0.6M);
            Assert.Equal(0.6M, slider.GetValue());
            slider.SetMaximum(0.2M);
            Assert.Equal(new[] { 2, 2, 2 }, new[] { slider.Minimum, slider.Maximum, slider.Value });
            // Five changes: 3 to 8, 8 to 0, 0 to 4, 4 to 6 and 6 to 2.
            Assert.Equal(5, changes);
        }

        [Fact]
        public void ContainerLaysOutTheCardsItIsGiven()
        {
            // As the dashboard's card panel: cards keep their size, take the item margin and wrap.
            var panel = new ContainerFlowPanel { AutoScroll = true, ItemDock = DockStyle.None, ItemMargin = new Padding(8, 8, 8, 16), Size = new Size(900, 800) };
            var cards = new Control[] { new GenericCard(), new GenericCard(), new GenericCard() };
            panel.AddRange(cards);
            panel.PerformLayout();

            Size size = cards[0].Size;
            Assert.All(cards, c => Assert.Equal(size, c.Size));
            // The first card sits at the left and top margins, 8 and 8.
            Assert.Equal(new Point(8, 8), cards[0].Location);
            // Across a row, one card's right margin of 8 and the next card's left margin of 8 add
            // 16 to the width.
            Assert.Equal(new Point(8 + size.Width + 16, 8), cards[1].Location);
            // Down a column, the bottom margin of 16 and the top margin of 8 add 24. The third
            // card starting a new row shows that only two fit across 900 pixels.
            Assert.Equal(new Point(8, 8 + size.Height + 24), cards[2].Location);
        }
    }
}
