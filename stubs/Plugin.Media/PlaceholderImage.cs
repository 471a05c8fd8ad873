// Stand-in for Plugin.Media: the blank placeholder photo used when the host gives no image.
// A small white PNG made at run time (zlib stream and CRCs computed here).
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Plugin.Media
{
    public static class PlaceholderImage
    {
        public const int Width = 64;
        public const int Height = 48;

        /// <summary>A white Width x Height RGB PNG.</summary>
        public static byte[] Png()
        {
            // Each row: filter byte 0 then white RGB pixels.
            var raw = new byte[Height * (1 + Width * 3)];
            for (int row = 0; row < Height; row++)
                for (int i = 1; i <= Width * 3; i++)
                    raw[row * (1 + Width * 3) + i] = 255;

            var output = new MemoryStream();
            output.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);

            var header = new MemoryStream();
            WriteInt(header, Width);
            WriteInt(header, Height);
            header.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5); // 8 bits, RGB, deflate, no filter, no interlace
            WriteChunk(output, "IHDR", header.ToArray());
            WriteChunk(output, "IDAT", Zlib(raw));
            WriteChunk(output, "IEND", new byte[0]);
            return output.ToArray();
        }

        private static byte[] Zlib(byte[] data)
        {
            var stream = new MemoryStream();
            stream.WriteByte(0x78);
            stream.WriteByte(0x9C);
            using (var deflate = new DeflateStream(stream, CompressionLevel.Optimal, true))
                deflate.Write(data, 0, data.Length);

            uint a = 1, b = 0;
            foreach (var x in data)
            {
                a = (a + x) % 65521;
                b = (b + a) % 65521;
            }
            WriteInt(stream, (int)((b << 16) | a));
            return stream.ToArray();
        }

        private static void WriteChunk(Stream stream, string type, byte[] data)
        {
            var typeBytes = Encoding.ASCII.GetBytes(type);
            WriteInt(stream, data.Length);
            stream.Write(typeBytes, 0, 4);
            stream.Write(data, 0, data.Length);

            uint crc = 0xFFFFFFFF;
            foreach (var part in new[] { typeBytes, data })
                foreach (var x in part)
                {
                    crc ^= x;
                    for (int k = 0; k < 8; k++)
                        crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            WriteInt(stream, (int)(crc ^ 0xFFFFFFFF));
        }

        private static void WriteInt(Stream stream, int value)
        {
            stream.WriteByte((byte)(value >> 24));
            stream.WriteByte((byte)(value >> 16));
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)value);
        }
    }
}
