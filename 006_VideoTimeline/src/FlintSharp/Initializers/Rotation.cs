using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Initializers
{
    /// <summary>
    /// Turns each particle by an angle (radians), fixed or random between the two values, on top
    /// of the emitter's rotation.
    /// </summary>
    public class Rotation : Initializer
    {
        private float m_min;
        private float m_max;

        public Rotation(float angle)
            : this(angle, angle)
        {
        }

        public Rotation(float minAngle, float maxAngle)
        {
            m_min = minAngle;
            m_max = maxAngle;
        }

        public override void Initialize(Emitter emitter, Particle particle)
        {
            particle.Rotation += Utils.RandomFloat(m_min, m_max);
        }
    }
}
