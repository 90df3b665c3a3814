using System;
using System.Drawing;

namespace VideoTimeline.FlintSharp
{
    /// <summary>
    /// Shared state of the particle engine: the frame size, the running time and the point that the
    /// mouse actions follow, plus the random source and color helpers.
    /// </summary>
    public static class Utils
    {
        private static Random m_random = new Random();

        /// <summary>
        /// Size of the frame in pixels; DeathOffScreen removes particles outside it.
        /// </summary>
        public static SizeF ScreenSize { get; set; }

        /// <summary>
        /// Time of the current frame in seconds.
        /// </summary>
        public static float RunningTime { get; set; }

        /// <summary>
        /// Point in pixels that the mouse actions turn towards or flee from.
        /// </summary>
        public static PointF MousePos { get; set; }

        public static Random Random
        {
            get { return m_random; }
        }

        /// <summary>
        /// Random integer from min to max, both included.
        /// </summary>
        public static int RandomInt(int min, int max)
        {
            if (max < min)
                return m_random.Next(max, min + 1);
            return m_random.Next(min, max + 1);
        }

        /// <summary>
        /// Random float between min and max.
        /// </summary>
        public static float RandomFloat(float min, float max)
        {
            return min + (float)m_random.NextDouble() * (max - min);
        }

        /// <summary>
        /// Mixes two ARGB colors channel by channel. Ratio 1 gives color1 and ratio 0 gives color2.
        /// </summary>
        public static uint InterpolateColors(uint color1, uint color2, float ratio)
        {
            float inv = 1 - ratio;
            uint a = (uint)Math.Round(((color1 >> 24) & 255) * ratio + ((color2 >> 24) & 255) * inv);
            uint r = (uint)Math.Round(((color1 >> 16) & 255) * ratio + ((color2 >> 16) & 255) * inv);
            uint g = (uint)Math.Round(((color1 >> 8) & 255) * ratio + ((color2 >> 8) & 255) * inv);
            uint b = (uint)Math.Round((color1 & 255) * ratio + (color2 & 255) * inv);
            return ((a & 255) << 24) | ((r & 255) << 16) | ((g & 255) << 8) | (b & 255);
        }
        /// <summary>
        /// Color of a hue (0..360 degrees) whose channels run from one intensity to the other
        /// (0..255), with the given alpha byte.
        /// </summary>
        public static uint HueToColor(float hue, float intensity1, float intensity2, uint alpha)
        {
            float low = Math.Min(intensity1, intensity2);
            float high = Math.Max(intensity1, intensity2);
            hue = ((hue % 360) + 360) % 360;
            float sector = hue / 60;
            float f = sector - (float)Math.Floor(sector);
            float up = low + (high - low) * f;
            float down = high - (high - low) * f;
            float r, g, b;
            switch ((int)sector)
            {
                case 0: r = high; g = up; b = low; break;
                case 1: r = down; g = high; b = low; break;
                case 2: r = low; g = high; b = up; break;
                case 3: r = low; g = down; b = high; break;
                case 4: r = up; g = low; b = high; break;
                default: r = high; g = low; b = down; break;
            }
            return ((alpha & 255) << 24) | ((uint)Math.Round(r) & 255) << 16 | ((uint)Math.Round(g) & 255) << 8 | ((uint)Math.Round(b) & 255);
        }
    }
}
