/*
 * Applies quadratic drag to angular velocity. The loss in spin is drag × time × velocity², with no
 * mass term.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Slows the spin in proportion to the square of its speed.
    /// </summary>
    public class RotationalQuadraticDrag : ParticleAction
    {
        private float m_drag;

        public RotationalQuadraticDrag(float drag)
        {
            m_drag = drag;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            // For example, with angular velocity 2, drag 0.5 and elapsedTime 0.1, scale = 1 − 0.1
            // = 0.9, so the spin becomes 1.8.
            float scale = 1 - m_drag * elapsedTime * Math.Abs(particle.AngularVelocity);
            // A scale below zero means the drag would overshoot, so the spin stops instead of
            // reversing.
            particle.AngularVelocity = scale < 0 ? 0 : particle.AngularVelocity * scale;
        }
    }
}
