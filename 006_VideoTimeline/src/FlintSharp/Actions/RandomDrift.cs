using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Changes the velocity at random, by up to DriftX and DriftY pixels a second per second in
    /// either direction.
    /// </summary>
    public class RandomDrift : ParticleAction
    {
        private float m_driftX;
        private float m_driftY;

        public RandomDrift(float driftX, float driftY)
        {
            m_driftX = driftX * 2;
            m_driftY = driftY * 2;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            particle.VelocityX += ((float)Utils.Random.NextDouble() - 0.5f) * m_driftX * elapsedTime;
            particle.VelocityY += ((float)Utils.Random.NextDouble() - 0.5f) * m_driftY * elapsedTime;
        }
    }
}
