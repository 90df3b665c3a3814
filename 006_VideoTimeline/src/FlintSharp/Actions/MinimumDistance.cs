/*
 * Pushes particles apart. Each particle sums unit vectors pointing away from every neighbour that
 * is too close, then accelerates along that sum at a fixed rate.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Accelerates each particle away from the particles closer than Minimum.
    /// </summary>
    public class MinimumDistance : ParticleAction
    {
        private float m_minimum;
        private float m_acceleration;

        public MinimumDistance(float minimum, float acceleration)
        {
            m_minimum = minimum;
            m_acceleration = acceleration;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float minSq = m_minimum * m_minimum;
            float moveX = 0, moveY = 0;
            foreach (Particle other in emitter.Particles)
            {
                // The particle itself and dead particles do not push.
                if (other == particle || other.IsDead)
                    continue;
                float dx = particle.X - other.X;
                float dy = particle.Y - other.Y;
                float dSq = dx * dx + dy * dy;
                // Coincident particles (dSq 0) give no direction and are skipped, which also
                // avoids dividing by zero.
                if (dSq < minSq && dSq > 0)
                {
                    float d = (float)Math.Sqrt(dSq);
                    // Only the direction of each neighbour counts; a closer neighbour pushes no
                    // harder than a farther one inside Minimum.
                    moveX += dx / d;
                    moveY += dy / d;
                }
            }
            // Normalising the sum makes the velocity change equal to acceleration × elapsedTime,
            // however many neighbours there are. Neighbours on opposite sides can cancel to zero
            // and give no push.
            float length = (float)Math.Sqrt(moveX * moveX + moveY * moveY);
            if (length == 0)
                return;
            // For example, neighbours giving (1, 0) and (0, 1) make a sum of length 1.414. With
            // acceleration 10 and elapsedTime 0.1, each component gains 0.707.
            float factor = m_acceleration * elapsedTime / length;
            particle.VelocityX += moveX * factor;
            particle.VelocityY += moveY * factor;
        }
    }
}
