using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Moves the color towards a target color; Rate is the share of the difference closed per second.
    /// </summary>
    public class TargetColor : ParticleAction
    {
        private uint m_color;
        private float m_rate;

        public TargetColor(uint color, float rate)
        {
            m_color = color;
            m_rate = rate;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float ratio = Math.Min(1, m_rate * elapsedTime);
            particle.Color = Utils.InterpolateColors(m_color, particle.Color, ratio);
        }
    }
}
