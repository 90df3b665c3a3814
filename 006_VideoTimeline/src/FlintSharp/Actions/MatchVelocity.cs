/*
 * Aligns particle velocities with their neighbours. Each update scans every particle of the
 * emitter, so a frame costs steps in proportion to the square of the particle count.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Steers each particle's velocity towards the average velocity of the particles within
    /// MaxDistance, changing it by at most Acceleration per second.
    /// </summary>
    public class MatchVelocity : ParticleAction
    {
        private float m_maxDistance;
        private float m_acceleration;

        public MatchVelocity(float maxDistance, float acceleration)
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
                // The particle itself and dead particles are left out of the average.
                if (other == particle || other.IsDead)
                    continue;
                float dx = other.X - particle.X;
                float dy = other.Y - particle.Y;
                // Neighbours exactly at MaxDistance are counted.
                if (dx * dx + dy * dy <= maxSq)
                {
                    sumX += other.VelocityX;
                    sumY += other.VelocityY;
                    count++;
                }
            }
            // Without neighbours the velocity stays as it is.
            if (count == 0)
                return;
            // The difference is treated as a vector, so the limit applies to its length rather
            // than to each axis separately.
            float diffX = sumX / count - particle.VelocityX;
            float diffY = sumY / count - particle.VelocityY;
            float length = (float)Math.Sqrt(diffX * diffX + diffY * diffY);
            float change = m_acceleration * elapsedTime;
            // When the velocity already matches the average, nothing changes, and the division
            // below never sees a zero length.
            if (length == 0)
                return;
            // The vector is shortened to length change and keeps its direction. For example, with
            // diff (3, 4), length 5 and change 2, it is scaled by 0.4 to (1.2, 1.6).
            if (length > change)
            {
                diffX *= change / length;
                diffY *= change / length;
            }
            particle.VelocityX += diffX;
            particle.VelocityY += diffY;
        }
    }
}
