using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Initializers
{
    /// <summary>
    /// Gives each particle a random hue with channels between the two intensities (0..255); the
    /// alpha is kept.
    /// </summary>
    public class ColorRotateInit : Initializer
    {
        private float m_intensityStart;
        private float m_intensityEnd;

        public ColorRotateInit(float intensityStart, float intensityEnd)
        {
            m_intensityStart = intensityStart;
            m_intensityEnd = intensityEnd;
        }

        public override void Initialize(Emitter emitter, Particle particle)
        {
            particle.Color = Utils.HueToColor(Utils.RandomFloat(0, 360), m_intensityStart, m_intensityEnd, particle.Color >> 24);
        }
    }
}
