using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZenbeVel.Tools
{
    /// <summary>
    /// Makes cursors from images.
    /// </summary>
    public static class CursorIcon
    {
        /// <summary>
        /// Cursor showing the image, with its hot spot at (xHotSpot, yHotSpot). The image is written
        /// as a 32-bit .cur file in memory and read back by Cursor, which works on every platform.
        /// </summary>
        public static Cursor Get(Bitmap image, int xHotSpot, int yHotSpot)
        {
            int w = image.Width, h = image.Height, maskStride = (w + 31) / 32 * 4;
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            // Header and the one directory entry (the image data starts at byte 22)
            writer.Write((short)0); writer.Write((short)2); writer.Write((short)1);
            writer.Write((byte)w); writer.Write((byte)h); writer.Write((short)0);
            writer.Write((short)xHotSpot); writer.Write((short)yHotSpot);
            writer.Write(40 + (w * 4 + maskStride) * h); writer.Write(22);
            // BITMAPINFOHEADER; the height counts the colour rows and the mask rows
            writer.Write(40); writer.Write(w); writer.Write(h * 2); writer.Write((short)1); writer.Write((short)32);
            writer.Write(0); writer.Write((w * 4 + maskStride) * h); writer.Write(0L); writer.Write(0L);
            // Colour rows, then the AND mask (1 = transparent), both bottom-up
            for (int y = h - 1; y >= 0; y--)
                for (int x = 0; x < w; x++)
                    writer.Write(image.GetPixel(x, y).ToArgb());
            for (int y = h - 1; y >= 0; y--)
            {
                var row = new byte[maskStride];
                for (int x = 0; x < w; x++)
                    if (image.GetPixel(x, y).A < 128)
                        row[x / 8] |= (byte)(0x80 >> (x % 8));
                writer.Write(row);
            }
            stream.Position = 0;
            return new Cursor(stream);
        }
    }
}
