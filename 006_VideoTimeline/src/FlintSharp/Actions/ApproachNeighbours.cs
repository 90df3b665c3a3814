using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Accelerates each particle towards the average position of the particles within MaxDistance.
    /// </summary>
    public class ApproachNeighbours : ParticleAction
    {
        private float m_maxDistance;
        private float m_acceleration;

        public ApproachNeighbours(float maxDistance, float acceleration)
        {
            m_maxDistance = maxDistance;
            m_acceleration = acceleration;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float maxSq = m_maxDistance * m_maxDistance;
            float sumX = 0, sumY = 0;
            int count = 0;
            foreach (Particle other in emitter.Particles)
            {
                if (other == particle || other.IsDead)
                    continue;
                float dx = other.X - particle.X;
                float dy = other.Y - particle.Y;
                if (dx * dx + dy * dy <= maxSq)
                {
                    sumX += dx;
                    sumY += dy;
                    count++;
                }
            }
            float length = (float)Math.Sqrt(sumX * sumX + sumY * sumY);
            if (count == 0 || length == 0)
                return;
            float factor = m_acceleration * elapsedTime / length;
            particle.VelocityX += sumX * factor;
            particle.VelocityY += sumY * factor;
        }
    }
}
