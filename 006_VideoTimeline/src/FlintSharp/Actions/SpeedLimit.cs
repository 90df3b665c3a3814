using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Keeps the speed at most Limit, or at least Limit when IsMinimum is set; the direction is kept.
    /// </summary>
    public class SpeedLimit : ParticleAction
    {
        private float m_limit;
        private bool m_isMinimum;

        public SpeedLimit(float limit, bool isMinimum)
        {
            m_limit = limit;
            m_isMinimum = isMinimum;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float speedSq = particle.VelocityX * particle.VelocityX + particle.VelocityY * particle.VelocityY;
            if (speedSq == 0 || (m_isMinimum ? speedSq >= m_limit * m_limit : speedSq <= m_limit * m_limit))
                return;
            float scale = m_limit / (float)Math.Sqrt(speedSq);
            particle.VelocityX *= scale;
            particle.VelocityY *= scale;
        }
    }
}
