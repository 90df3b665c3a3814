/*
 * Wraps another action and forwards calls to it. Frame updates always reach the wrapped action;
 * particle updates reach it only for particles that pass the zone test.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Zones;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Applies another action only to the particles inside the zone (outside it when invertZone
    /// is set).
    /// </summary>
    public class ZonedAction : ParticleAction
    {
        private ParticleAction m_action;
        private IZone m_zone;
        private bool m_invertZone;

        /// <summary>
        /// The wrapped action's priority is copied only here, so a later change to it is not
        /// reflected.
        /// </summary>
        public ZonedAction(ParticleAction action, IZone zone, bool invertZone)
        {
            m_action = action;
            m_zone = zone;
            m_invertZone = invertZone;
            if (action != null)
                Priority = action.Priority;
        }

        /// <summary>
        /// The frame update is forwarded whatever the zone, so the wrapped action's per-frame work
        /// still runs.
        /// </summary>
        public override void FrameUpdate(Emitter emitter, float elapsedTime)
        {
            if (m_action != null)
                m_action.FrameUpdate(emitter, elapsedTime);
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            // A missing action or zone turns the wrapper into a no-op.
            if (m_action == null || m_zone == null)
                return;
            // The action runs for a particle inside with no inversion, or outside with inversion.
            if (m_zone.Contains(particle.X, particle.Y) != m_invertZone)
                m_action.Update(emitter, particle, elapsedTime);
        }
    }
}
