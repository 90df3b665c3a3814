using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Zones;

namespace VideoTimeline.FlintSharp.Initializers
{
    /// <summary>
    /// Places each particle at a random point of the zone, taken relative to the emitter and
    /// turned with the emitter's rotation.
    /// </summary>
    public class Position : Initializer
    {
        private IZone m_zone;

        public Position(IZone zone)
        {
            m_zone = zone;
        }

        public override void Initialize(Emitter emitter, Particle particle)
        {
            System.Drawing.PointF location = m_zone.GetLocation();
            if (emitter.Rotation == 0)
            {
                particle.X += location.X;
                particle.Y += location.Y;
            }
            else
            {
                float sin = (float)Math.Sin(emitter.Rotation);
                float cos = (float)Math.Cos(emitter.Rotation);
                particle.X += cos * location.X - sin * location.Y;
                particle.Y += cos * location.Y + sin * location.X;
            }
        }
    }
}
