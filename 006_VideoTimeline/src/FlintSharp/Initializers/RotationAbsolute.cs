using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Initializers
{
    /// <summary>
    /// Sets each particle's rotation (radians), fixed or random between the two values, whatever
    /// the emitter's rotation.
    /// </summary>
    public class RotationAbsolute : Initializer
    {
        private float m_min;
        private float m_max;

        public RotationAbsolute(float angle)
            : this(angle, angle)
        {
        }

        public RotationAbsolute(float minAngle, float maxAngle)
        {
            m_min = minAngle;
            m_max = maxAngle;
        }

        public override void Initialize(Emitter emitter, Particle particle)
        {
            particle.Rotation = Utils.RandomFloat(m_min, m_max);
        }
    }
}
