using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Moves the angular velocity towards a target; Rate is the share of the difference closed per second.
    /// </summary>
    public class TargetRotateVelocity : ParticleAction
    {
        private float m_target;
        private float m_rate;

        public TargetRotateVelocity(float targetVelocity, float rate)
        {
            m_target = targetVelocity;
            m_rate = rate;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            particle.AngularVelocity += (m_target - particle.AngularVelocity) * Math.Min(1, m_rate * elapsedTime);
        }
    }
}
