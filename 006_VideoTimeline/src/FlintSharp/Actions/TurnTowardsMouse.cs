using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Will deflect a particle's direction toward the mouse position.
    /// </summary>
    public class TurnTowardsMouse : ParticleAction
    {
        private float m_power;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public TurnTowardsMouse(float power) { m_power = power; }

        /// <summary>
        /// Gets or sets the the magnitude of the turning.
        /// </summary>
        public float Power { get { return m_power; } set { m_power = value; } }

        /// <summary>
        /// Updates the particle for the time specified.
        /// </summary>
        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            // This is the negated cross product of the velocity with the particle-to-mouse vector.
            // Its sign tells which side of the heading the mouse is on, and so which way to turn.
            bool positiveCross = (particle.Y - Utils.MousePos.Y) * particle.VelocityX +
                                 (Utils.MousePos.X - particle.X) * particle.VelocityY > 0;

            float angle;
            // Each update turns by Power·elapsedTime radians whatever the remaining angle, so a
            // large step can swing past the mouse direction.
            if (positiveCross)
                angle = (float)(Math.Atan2(particle.VelocityY, particle.VelocityX) - m_power*elapsedTime);
            else
                angle = (float)(Math.Atan2(particle.VelocityY, particle.VelocityX) + m_power*elapsedTime);

            // Speed is kept and only the direction changes. A particle at rest stays at rest.
            float vel = (float)Math.Sqrt(particle.VelocityX * particle.VelocityX + particle.VelocityY * particle.VelocityY);
            particle.VelocityX = (float)(vel * Math.Cos(angle));
            particle.VelocityY = (float)(vel * Math.Sin(angle));
        }
    }
}
