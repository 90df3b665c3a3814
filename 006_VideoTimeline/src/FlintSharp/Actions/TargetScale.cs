using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Moves the scale towards a target; Rate is the share of the difference closed per second.
    /// </summary>
    public class TargetScale : ParticleAction
    {
        private float m_scale;
        private float m_rate;

        public TargetScale(float scale, float rate)
        {
            m_scale = scale;
            m_rate = rate;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            particle.Scale += (m_scale - particle.Scale) * Math.Min(1, m_rate * elapsedTime);
        }
    }
}
