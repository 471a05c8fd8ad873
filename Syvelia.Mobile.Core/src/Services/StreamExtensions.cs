using System.IO;

namespace Syvelia.Mobile.Core.Services
{
    public static class StreamExtensions
    {
        /// <summary>
        /// Reads the stream from its current position to the end and returns the bytes.
        /// </summary>
        public static byte[] ToByteArray(this Stream stream)
        {
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
