using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Zones;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Kills particles inside the zone, or outside it when zoneIsSafe is set.
    /// </summary>
    public class DeathZone : ParticleAction
    {
        private IZone m_zone;
        private bool m_zoneIsSafe;

        public DeathZone(IZone zone, bool zoneIsSafe)
        {
            m_zone = zone;
            m_zoneIsSafe = zoneIsSafe;
            Priority = -20;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            if (m_zone == null)
                return;
            if (m_zone.Contains(particle.X, particle.Y) != m_zoneIsSafe)
                particle.IsDead = true;
        }
    }
}
