using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Initializers
{
    /// <summary>
    /// Gives each particle a random ARGB color between the two colors.
    /// </summary>
    public class ColorInit : Initializer
    {
        private uint m_min;
        private uint m_max;

        public ColorInit(uint minColor, uint maxColor)
        {
            m_min = minColor;
            m_max = maxColor;
        }

        public override void Initialize(Emitter emitter, Particle particle)
        {
            particle.Color = Utils.InterpolateColors(m_min, m_max, (float)Utils.Random.NextDouble());
        }
    }
}
