using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Kills particles that leave Utils.ScreenSize by more than Padding pixels.
    /// </summary>
    public class DeathOffScreen : ParticleAction
    {
        private float m_padding;

        public DeathOffScreen()
            : this(0)
        {
        }

        public DeathOffScreen(float padding)
        {
            m_padding = padding;
            Priority = -20;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float half = particle.Scale * 0.5f;
            if (particle.X + half < -m_padding || particle.Y + half < -m_padding ||
                particle.X - half > Utils.ScreenSize.Width + m_padding || particle.Y - half > Utils.ScreenSize.Height + m_padding)
                particle.IsDead = true;
        }
    }
}
