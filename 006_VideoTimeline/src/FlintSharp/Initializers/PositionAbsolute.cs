using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Zones;

namespace VideoTimeline.FlintSharp.Initializers
{
    /// <summary>
    /// Places each particle at a random point of the zone, in frame pixels whatever the emitter's
    /// position.
    /// </summary>
    public class PositionAbsolute : Initializer
    {
        private IZone m_zone;

        public PositionAbsolute(IZone zone)
        {
            m_zone = zone;
        }

        public override void Initialize(Emitter emitter, Particle particle)
        {
            System.Drawing.PointF location = m_zone.GetLocation();
            particle.X = location.X;
            particle.Y = location.Y;
        }
    }
}
