using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Adds a constant acceleration (pixels per second squared) to the velocity.
    /// </summary>
    public class Accelerate : ParticleAction
    {
        private float m_x;
        private float m_y;

        public Accelerate(float accelerationX, float accelerationY)
        {
            m_x = accelerationX;
            m_y = accelerationY;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            particle.VelocityX += m_x * elapsedTime;
            particle.VelocityY += m_y * elapsedTime;
        }
    }
}
