using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Slows the spin by a constant amount (radians per second squared) until it stops.
    /// </summary>
    public class RotationalFriction : ParticleAction
    {
        private float m_friction;

        public RotationalFriction(float friction)
        {
            m_friction = friction;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float speed = Math.Abs(particle.AngularVelocity);
            if (speed == 0)
                return;
            float scale = 1 - m_friction * elapsedTime / speed;
            particle.AngularVelocity = scale < 0 ? 0 : particle.AngularVelocity * scale;
        }
    }
}
