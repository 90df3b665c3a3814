/*
 * Integrates position from velocity, one step per update.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Moves particles by their velocity.
    /// </summary>
    public class Move : ParticleAction
    {
        public Move()
        {
            // Priority −10 places it below the default of 0 that ParticleAction gives.
            Priority = -10;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            // Position changes by velocity × time. For example, VelocityX 30 over 0.5 s moves the
            // particle 15 pixels.
            particle.X += particle.VelocityX * elapsedTime;
            particle.Y += particle.VelocityY * elapsedTime;
        }
    }
}
