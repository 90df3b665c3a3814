using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Particles bounce off each other as discs of the given radius. Bounce is the share of the
    /// approach speed kept (1 fully elastic, 0 they stick); heavier particles are deflected less.
    /// </summary>
    public class Collide : ParticleAction
    {
        private float m_radius;
        private float m_bounce;

        public Collide(float radius, float bounce)
        {
            m_radius = radius;
            m_bounce = bounce;
        }

        /// <summary>
        /// All pairs are checked once per update, before the particles move.
        /// </summary>
        public override void FrameUpdate(Emitter emitter, float elapsedTime)
        {
            var particles = emitter.Particles;
            float minDist = m_radius * 2;
            float minSq = minDist * minDist;
            for (int i = 0; i < particles.Count; i++)
            {
                Particle p = particles[i];
                for (int j = i + 1; j < particles.Count; j++)
                {
                    Particle q = particles[j];
                    float dx = q.X - p.X;
                    float dy = q.Y - p.Y;
                    float dSq = dx * dx + dy * dy;
                    if (dSq >= minSq || dSq == 0)
                        continue;
                    float d = (float)Math.Sqrt(dSq);
                    float nx = dx / d, ny = dy / d;
                    // Speed of approach along the line between the centres.
                    float approach = (p.VelocityX - q.VelocityX) * nx + (p.VelocityY - q.VelocityY) * ny;
                    if (approach <= 0)
                        continue;
                    float mp = Math.Max(p.Mass, 0.0001f), mq = Math.Max(q.Mass, 0.0001f);
                    float impulse = (1 + m_bounce) * approach / (mp + mq);
                    p.VelocityX -= impulse * mq * nx;
                    p.VelocityY -= impulse * mq * ny;
                    q.VelocityX += impulse * mp * nx;
                    q.VelocityY += impulse * mp * ny;
                    // Separates the pair so it does not collide again on the next update.
                    float overlap = (minDist - d) * 0.5f;
                    p.X -= nx * overlap;
                    p.Y -= ny * overlap;
                    q.X += nx * overlap;
                    q.Y += ny * overlap;
                }
            }
        }
    }
}
