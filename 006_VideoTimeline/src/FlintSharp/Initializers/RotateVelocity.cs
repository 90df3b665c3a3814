using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Initializers
{
    /// <summary>
    /// Gives each particle an angular velocity (radians per second), fixed or random between the
    /// two values.
    /// </summary>
    public class RotateVelocity : Initializer
    {
        private float m_min;
        private float m_max;

        public RotateVelocity(float angularVelocity)
            : this(angularVelocity, angularVelocity)
        {
        }

        public RotateVelocity(float minAngularVelocity, float maxAngularVelocity)
        {
            m_min = minAngularVelocity;
            m_max = maxAngularVelocity;
        }

        public override void Initialize(Emitter emitter, Particle particle)
        {
            particle.AngularVelocity = Utils.RandomFloat(m_min, m_max);
        }
    }
}
