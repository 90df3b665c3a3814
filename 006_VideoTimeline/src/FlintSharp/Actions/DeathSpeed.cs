using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Kills particles faster than Limit, or slower than it when IsMinimum is set.
    /// </summary>
    public class DeathSpeed : ParticleAction
    {
        private float m_limit;
        private bool m_isMinimum;

        public DeathSpeed(float limit, bool isMinimum)
        {
            m_limit = limit;
            m_isMinimum = isMinimum;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float speedSq = particle.VelocityX * particle.VelocityX + particle.VelocityY * particle.VelocityY;
            float limitSq = m_limit * m_limit;
            if (m_isMinimum ? speedSq < limitSq : speedSq > limitSq)
                particle.IsDead = true;
        }
    }
}
