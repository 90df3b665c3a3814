/*
 * Adds a constant acceleration to the velocity of particles, chosen by whether each one is inside
 * the zone.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Zones;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Accelerates particles while they are inside the zone (outside it when invertZone is set).
    /// </summary>
    public class Jet : ParticleAction
    {
        /// <summary>
        /// Acceleration in pixels per second squared on each axis.
        /// </summary>
        private float m_x;
        private float m_y;
        private IZone m_zone;
        /// <summary>
        /// When true, the particles that get the acceleration are those outside the zone instead of
        /// those inside.
        /// </summary>
        private bool m_invertZone;

        public Jet(float accelerationX, float accelerationY, IZone zone, bool invertZone)
        {
            m_x = accelerationX;
            m_y = accelerationY;
            m_zone = zone;
            m_invertZone = invertZone;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            // Without a zone the action does nothing. Otherwise it returns when Contains equals
            // invertZone: a particle outside with no inversion, or inside with inversion.
            if (m_zone == null || m_zone.Contains(particle.X, particle.Y) == m_invertZone)
                return;
            // Velocity changes by acceleration × time. For example, an acceleration of (0, 100)
            // over 0.5 s adds 50 to VelocityY.
            particle.VelocityX += m_x * elapsedTime;
            particle.VelocityY += m_y * elapsedTime;
        }
    }
}
