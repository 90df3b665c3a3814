/*
 * Pairwise attraction between particles. Each particle's update changes only its own velocity, so
 * the other particle of each pair gets its pull during its own update.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Every particle pulls every other one closer than MaxDistance, with a force that grows with
    /// the other's mass and falls with the square of the distance.
    /// </summary>
    public class MutualGravity : ParticleAction
    {
        private float m_power;
        private float m_maxDistance;
        /// <summary>
        /// Lower bound for the squared distance; it caps the force for particles that are very
        /// close. The default epsilon is 1.
        /// </summary>
        private float m_epsilonSq;

        public MutualGravity(float power, float maxDistance)
            : this(power, maxDistance, 1)
        {
        }

        public MutualGravity(float power, float maxDistance, float epsilon)
        {
            m_power = power * GravityWell.GravityConstant;
            m_maxDistance = maxDistance;
            m_epsilonSq = epsilon * epsilon;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float maxSq = m_maxDistance * m_maxDistance;
            foreach (Particle other in emitter.Particles)
            {
                if (other == particle || other.IsDead)
                    continue;
                float dx = other.X - particle.X;
                float dy = other.Y - particle.Y;
                float dSq = dx * dx + dy * dy;
                // Coincident particles have no direction, and particles beyond MaxDistance exert
                // no pull.
                if (dSq == 0 || dSq > maxSq)
                    continue;
                // d is taken before the clamp, so dx/d stays a unit vector while only the
                // magnitude is capped.
                float d = (float)Math.Sqrt(dSq);
                if (dSq < m_epsilonSq)
                    dSq = m_epsilonSq;
                // The velocity change is power × elapsedTime × other.Mass / dSq. The particle's
                // own mass plays no part. For example, with power 1 (10000 after scaling),
                // elapsedTime 0.1, other mass 1 and distance 10, the change is 10000 × 0.1 / 100 =
                // 10 pixels per second.
                float factor = (m_power * elapsedTime * other.Mass) / (dSq * d);
                particle.VelocityX += dx * factor;
                particle.VelocityY += dy * factor;
            }
        }
    }
}
