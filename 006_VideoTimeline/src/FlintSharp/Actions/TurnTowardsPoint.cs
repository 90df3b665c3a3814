using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Turns each particle's heading towards a point by Power radians a second; the speed is kept.
    /// </summary>
    public class TurnTowardsPoint : ParticleAction
    {
        private float m_x;
        private float m_y;
        private float m_power;

        public TurnTowardsPoint(float x, float y, float power)
        {
            m_x = x;
            m_y = y;
            m_power = power;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            Turn(particle, m_x, m_y, m_power * elapsedTime);
        }

        /// <summary>
        /// Turns the velocity by angle radians towards (x, y); a negative angle turns away.
        /// </summary>
        internal static void Turn(Particle particle, float x, float y, float angle)
        {
            // The sign of the cross product of the velocity with the particle-to-point vector
            // tells which side the point is on.
            float cross = particle.VelocityX * (y - particle.Y) - particle.VelocityY * (x - particle.X);
            if (cross == 0)
                return;
            double heading = Math.Atan2(particle.VelocityY, particle.VelocityX) + (cross > 0 ? angle : -angle);
            float speed = (float)Math.Sqrt(particle.VelocityX * particle.VelocityX + particle.VelocityY * particle.VelocityY);
            particle.VelocityX = (float)(speed * Math.Cos(heading));
            particle.VelocityY = (float)(speed * Math.Sin(heading));
        }
    }
}
