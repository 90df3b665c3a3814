using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Initializers
{
    /// <summary>
    /// Gives each particle a random scale (its size in pixels) between the two values.
    /// </summary>
    public class ScaleInit : Initializer
    {
        private float m_min;
        private float m_max;

        public ScaleInit(float minScale, float maxScale)
        {
            m_min = minScale;
            m_max = maxScale;
        }

        public override void Initialize(Emitter emitter, Particle particle)
        {
            particle.Scale = Utils.RandomFloat(m_min, m_max);
        }
    }
}
