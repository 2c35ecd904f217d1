/*
 * Checks TextBoxIP's IP and Text properties, its per-byte boxes refusing values over 255,
 * clearing, and an address with a port once WithPort is set.
 */
using Priletix.Controls;
using Xunit;

namespace Tests.Part006
{
    public class TextBoxIPTests
    {
        [Fact]
        public void TakesAndGivesBackAnAddressAndRefusesAByteOver255()
        {
            var box = new TextBoxIP { IP = "192.168.1.20" };
            Assert.Equal("192.168.1.20", box.IP);
            Assert.Equal("192.168.1.20", box.Text);

            box.Text = "10.300.0.1";
            // 300 is over 255, so the second byte is left empty and IP shows two dots together.
            Assert.Equal("10..0.1", box.IP);
            // Typed or pasted into the second box: 25 is taken, 256 is refused.
            box.Controls[1].Text = "25";
            // Refused input keeps the last accepted value, 25.
            box.Controls[1].Text = "256";
            Assert.Equal("10.25.0.1", box.IP);

            box.IP = "";
            Assert.Equal("", box.Text);

            box.WithPort = true;
            box.IP = "127.0.0.1:8080";
            Assert.Equal("127.0.0.1:8080", box.IP);
        }
    }
}
