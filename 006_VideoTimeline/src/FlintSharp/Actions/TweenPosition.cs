using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Places the particle on the line from the start point (energy 1) to the end point (energy 0).
    /// </summary>
    public class TweenPosition : ParticleAction
    {
        private float m_diffX;
        private float m_diffY;
        private float m_endX;
        private float m_endY;

        public TweenPosition(float startX, float startY, float endX, float endY)
        {
            m_diffX = startX - endX;
            m_diffY = startY - endY;
            m_endX = endX;
            m_endY = endY;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            particle.X = m_endX + m_diffX * particle.Energy;
            particle.Y = m_endY + m_diffY * particle.Energy;
        }
    }
}
