using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Moves the velocity towards a target; Rate is the share of the difference closed per second.
    /// </summary>
    public class TargetVelocity : ParticleAction
    {
        private float m_velocityX;
        private float m_velocityY;
        private float m_rate;

        public TargetVelocity(float velocityX, float velocityY, float rate)
        {
            m_velocityX = velocityX;
            m_velocityY = velocityY;
            m_rate = rate;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float ratio = Math.Min(1, m_rate * elapsedTime);
            particle.VelocityX += (m_velocityX - particle.VelocityX) * ratio;
            particle.VelocityY += (m_velocityY - particle.VelocityY) * ratio;
        }
    }
}
