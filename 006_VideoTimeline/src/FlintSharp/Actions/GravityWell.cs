using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Pulls particles towards a point with a force that falls with the square of the distance.
    /// Epsilon is the distance below which the force stops growing, so a particle passing through
    /// the centre is not flung away.
    /// </summary>
    public class GravityWell : ParticleAction
    {
        /// <summary>
        /// Scales Power so that values from 1 to 100 give visible pulls at pixel distances.
        /// </summary>
        public const float GravityConstant = 10000;

        private float m_power;
        private float m_x;
        private float m_y;
        private float m_epsilonSq;

        public GravityWell(float power, float x, float y)
            : this(power, x, y, 100)
        {
        }

        public GravityWell(float power, float x, float y, float epsilon)
        {
            m_power = power * GravityConstant;
            m_x = x;
            m_y = y;
            m_epsilonSq = epsilon * epsilon;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            Pull(particle, CentreX, CentreY, m_power, m_epsilonSq, elapsedTime);
        }

        /// <summary>
        /// The point pulled to; the mouse actions follow Utils.MousePos.
        /// </summary>
        protected virtual float CentreX { get { return m_x; } }

        protected virtual float CentreY { get { return m_y; } }

        internal static void Pull(Particle particle, float x, float y, float power, float epsilonSq, float elapsedTime)
        {
            float dx = x - particle.X;
            float dy = y - particle.Y;
            float dSq = dx * dx + dy * dy;
            if (dSq == 0)
                return;
            float d = (float)Math.Sqrt(dSq);
            if (dSq < epsilonSq)
                dSq = epsilonSq;
            float factor = (power * elapsedTime) / (dSq * d * Math.Max(particle.Mass, 0.0001f));
            particle.VelocityX += dx * factor;
            particle.VelocityY += dy * factor;
        }
    }
}
