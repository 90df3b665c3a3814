/*
 * Applies a constant friction that lowers each particle's speed by the same amount every second,
 * divided by its mass, and keeps the direction unchanged until the particle stops.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Slows particles by a constant amount (pixels per second squared) until they stop.
    /// </summary>
    public class Friction : ParticleAction
    {
        /// <summary>
        /// Friction strength in pixels per second squared. A heavier particle loses less speed
        /// because Update divides by its mass.
        /// </summary>
        private float m_friction;

        public Friction(float friction)
        {
            m_friction = friction;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            // The speed is needed so the fixed reduction can be turned into a factor that
            // multiplies both velocity components.
            float speed = (float)Math.Sqrt(particle.VelocityX * particle.VelocityX + particle.VelocityY * particle.VelocityY);
            // A stationary particle is skipped, which also keeps the division below from dividing
            // by zero.
            if (speed == 0)
                return;
            // The speed falls by friction × elapsedTime / mass. For example, with speed 100,
            // friction 50, elapsedTime 0.1 and mass 1, scale = 1 − 5/100 = 0.95, so the new speed
            // is 95. The mass is floored at 0.0001 so that a zero mass cannot divide by zero.
            float scale = 1 - m_friction * elapsedTime / (speed * Math.Max(particle.Mass, 0.0001f));
            // When the reduction is larger than the current speed, the particle stops instead of
            // reversing direction.
            if (scale < 0)
                scale = 0;
            particle.VelocityX *= scale;
            particle.VelocityY *= scale;
        }
    }
}
