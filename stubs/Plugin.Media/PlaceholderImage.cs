// Stand-in for Plugin.Media: the blank placeholder photo used when the host gives no image.
// A 1x1 white PNG.
using System;

namespace Plugin.Media
{
    public static class PlaceholderImage
    {
        /// <summary>A white 1x1 RGB PNG.</summary>
        public static byte[] Png()
        {
            return Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR42mP4//8/AAX+Av4zEpUUAAAAAElFTkSuQmCC");
        }
    }
}
