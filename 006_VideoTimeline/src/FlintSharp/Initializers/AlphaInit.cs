using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Initializers
{
    /// <summary>
    /// Gives each particle a random alpha (0..1) between the two values; the RGB bits are kept.
    /// </summary>
    public class AlphaInit : Initializer
    {
        private float m_min;
        private float m_max;

        public AlphaInit(float minAlpha, float maxAlpha)
        {
            m_min = minAlpha;
            m_max = maxAlpha;
            // Runs after the color initializers so their alpha is replaced.
            Priority = -10;
        }

        public override void Initialize(Emitter emitter, Particle particle)
        {
            float alpha = Math.Max(0, Math.Min(1, Utils.RandomFloat(m_min, m_max)));
            particle.Color = (particle.Color & 0xFFFFFF) | ((uint)Math.Round(alpha * 255) << 24);
        }
    }
}
