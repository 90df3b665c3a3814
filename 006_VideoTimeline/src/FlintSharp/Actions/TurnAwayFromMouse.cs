using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Turns each particle's heading away from Utils.MousePos by Power radians a second.
    /// </summary>
    public class TurnAwayFromMouse : ParticleAction
    {
        private float m_power;

        public TurnAwayFromMouse(float power)
        {
            m_power = power;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            TurnTowardsPoint.Turn(particle, Utils.MousePos.X, Utils.MousePos.Y, -m_power * elapsedTime);
        }
    }
}
