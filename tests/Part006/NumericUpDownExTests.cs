/*
 * Checks that NumericUpDownEx writes its unit after the formatted value, and that typed text
 * carrying the unit is still read as a number.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.Part006
{
    public class NumericUpDownExTests
    {
        [Fact]
        public void TheUnitIsShownAfterTheValueAndLeftOutWhenTypedTextIsRead()
        {
            var box = new NumericUpDownEx { Maximum = 100, DecimalPlaces = 1, Unit = "sec" };
            box.Value = 5;
            Assert.Equal("5.0 sec", box.Text);

            box.Text = "12.5 sec";
            // ValidateEditText is UpDownBase's non-public step that parses typed text into Value;
            // it is called through reflection, as losing focus would call it, and "12.5 sec" gives
            // 12.5.
            typeof(UpDownBase).GetMethod("ValidateEditText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, null);
            Assert.Equal(12.5M, box.Value);
            Assert.Equal("12.5 sec", box.Text);
        }
    }
}
