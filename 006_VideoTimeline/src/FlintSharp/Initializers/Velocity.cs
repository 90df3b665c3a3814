using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Zones;

namespace VideoTimeline.FlintSharp.Initializers
{
    /// <summary>
    /// Gives each particle a velocity (pixels per second) taken as a random point of the zone,
    /// turned with the emitter's rotation.
    /// </summary>
    public class Velocity : Initializer
    {
        private IZone m_zone;

        public Velocity(IZone zone)
        {
            m_zone = zone;
        }

        public override void Initialize(Emitter emitter, Particle particle)
        {
            System.Drawing.PointF velocity = m_zone.GetLocation();
            if (emitter.Rotation == 0)
            {
                particle.VelocityX = velocity.X;
                particle.VelocityY = velocity.Y;
            }
            else
            {
                float sin = (float)Math.Sin(emitter.Rotation);
                float cos = (float)Math.Cos(emitter.Rotation);
                particle.VelocityX = cos * velocity.X - sin * velocity.Y;
                particle.VelocityY = cos * velocity.Y + sin * velocity.X;
            }
        }
    }
}
