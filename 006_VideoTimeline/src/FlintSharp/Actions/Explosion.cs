using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// A shock wave spreading from a point at ExpansionRate pixels a second. Particles within Depth
    /// pixels of the wave front are pushed outwards, harder the nearer the front and the lighter
    /// the particle. Epsilon keeps the push finite at the centre.
    /// </summary>
    public class Explosion : ParticleAction
    {
        private const float PowerFactor = 100000;

        private float m_power;
        private float m_x;
        private float m_y;
        private float m_expansionRate;
        private float m_depth;
        private float m_epsilon;
        private float m_radius;
        private float m_oldRadius;

        public Explosion(float power, float x, float y, float expansionRate)
            : this(power, x, y, expansionRate, 10, 1)
        {
        }

        public Explosion(float power, float x, float y, float expansionRate, float depth, float epsilon)
        {
            m_power = power * PowerFactor;
            m_x = x;
            m_y = y;
            m_expansionRate = expansionRate;
            m_depth = Math.Max(depth, 0.0001f);
            m_epsilon = Math.Max(epsilon, 0.0001f);
        }

        /// <summary>
        /// The wave front radius.
        /// </summary>
        public float Radius { get { return m_radius; } }

        public override void FrameUpdate(Emitter emitter, float elapsedTime)
        {
            m_oldRadius = m_radius;
            m_radius += m_expansionRate * elapsedTime;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float dx = particle.X - m_x;
            float dy = particle.Y - m_y;
            float d = (float)Math.Sqrt(dx * dx + dy * dy);
            if (d == 0)
            {
                // A particle exactly at the centre is pushed in a fixed direction.
                dx = dy = 0.1f;
                d = (float)Math.Sqrt(0.02);
            }
            if (d < m_oldRadius - m_depth || d > m_radius + m_depth)
                return;
            // Strength is 1 at the front and falls to 0 at Depth pixels from it.
            float front = d < m_oldRadius ? m_oldRadius : (d > m_radius ? m_radius : d);
            float strength = 1 - Math.Abs(d - front) / m_depth;
            if (strength <= 0)
                return;
            float factor = elapsedTime * m_power * strength / (Math.Max(m_radius, m_epsilon) * Math.Max(d, m_epsilon) * Math.Max(particle.Mass, 0.0001f));
            particle.VelocityX += dx * factor;
            particle.VelocityY += dy * factor;
        }
    }
}
