/*
 * Aligns the spin of nearby particles. Each update scans every particle of the emitter, so one
 * frame costs a number of steps that grows with the square of the particle count.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Steers each particle's angular velocity towards the average of the particles within
    /// MaxDistance, changing it by at most Acceleration per second.
    /// </summary>
    public class MatchRotateVelocity : ParticleAction
    {
        private float m_maxDistance;
        private float m_acceleration;

        public MatchRotateVelocity(float maxDistance, float acceleration)
        {
            m_maxDistance = maxDistance;
            m_acceleration = acceleration;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            // Squared distances are compared so no square root is needed for each neighbour.
            float maxSq = m_maxDistance * m_maxDistance;
            float sum = 0;
            int count = 0;
            foreach (Particle other in emitter.Particles)
            {
                // The particle itself and dead particles do not count towards the average.
                if (other == particle || other.IsDead)
                    continue;
                float dx = other.X - particle.X;
                float dy = other.Y - particle.Y;
                // The test is inclusive, so a neighbour at exactly MaxDistance is counted.
                if (dx * dx + dy * dy <= maxSq)
                {
                    sum += other.AngularVelocity;
                    count++;
                }
            }
            // With no neighbours there is no average to steer towards.
            if (count == 0)
                return;
            float diff = sum / count - particle.AngularVelocity;
            float change = m_acceleration * elapsedTime;
            // The step is limited to ±change. For example, with an average of 2, own velocity 0.5,
            // acceleration 1 and elapsedTime 0.5, diff = 1.5 but change = 0.5, so the angular
            // velocity becomes 1.0.
            if (Math.Abs(diff) > change)
                diff = Math.Sign(diff) * change;
            particle.AngularVelocity += diff;
        }
    }
}
