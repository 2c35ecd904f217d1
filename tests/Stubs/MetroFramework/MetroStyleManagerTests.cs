using System.Drawing;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Drawing;
using Xunit;

namespace Tests.Stubs.MetroFramework
{
    public class MetroStyleManagerTests
    {
        [Fact]
        public void CustomStyleColourSetOnManagerIsTheColourMetroPaintGives()
        {
            // As ApplicationConfiguration.StyleManager builds it; the form pens and dock colours read it back.
            var manager = new MetroStyleManager { Style = MetroColorStyle.Custom, StyleColor = Color.FromArgb(7, 61, 127) };

            Assert.Equal(Color.FromArgb(7, 61, 127).ToArgb(), MetroPaint.GetStyleColor(manager.Style).ToArgb());
        }
    }
}
