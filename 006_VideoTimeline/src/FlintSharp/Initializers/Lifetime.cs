using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Initializers
{
    /// <summary>
    /// Gives each particle a lifetime in seconds, fixed or random between the two values; the Age
    /// action ends it.
    /// </summary>
    public class Lifetime : Initializer
    {
        private float m_min;
        private float m_max;

        public Lifetime(float lifetime)
            : this(lifetime, lifetime)
        {
        }

        public Lifetime(float minLifetime, float maxLifetime)
        {
            m_min = minLifetime;
            m_max = maxLifetime;
        }

        public override void Initialize(Emitter emitter, Particle particle)
        {
            particle.Lifetime = Utils.RandomFloat(m_min, m_max);
        }
    }
}
