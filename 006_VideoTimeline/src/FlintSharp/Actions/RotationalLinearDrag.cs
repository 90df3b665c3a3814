using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Slows the spin in proportion to its speed: Drag is the share lost per second.
    /// </summary>
    public class RotationalLinearDrag : ParticleAction
    {
        private float m_drag;

        public RotationalLinearDrag(float drag)
        {
            m_drag = drag;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float scale = 1 - m_drag * elapsedTime;
            particle.AngularVelocity = scale < 0 ? 0 : particle.AngularVelocity * scale;
        }
    }
}
