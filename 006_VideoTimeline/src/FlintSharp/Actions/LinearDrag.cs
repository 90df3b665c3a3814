using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Slows particles in proportion to their speed: Drag is the share of speed lost per second.
    /// </summary>
    public class LinearDrag : ParticleAction
    {
        private float m_drag;

        public LinearDrag(float drag)
        {
            m_drag = drag;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float scale = 1 - m_drag * elapsedTime / Math.Max(particle.Mass, 0.0001f);
            if (scale < 0)
                scale = 0;
            particle.VelocityX *= scale;
            particle.VelocityY *= scale;
        }
    }
}
