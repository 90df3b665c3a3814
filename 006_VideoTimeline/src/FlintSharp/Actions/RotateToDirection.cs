/*
 * Sets each particle's rotation from the direction of its velocity.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Turns each moving particle to face the way it travels.
    /// </summary>
    public class RotateToDirection : ParticleAction
    {
        public RotateToDirection()
        {
            // Priority −20 is lower than the −10 of Move and Rotate.
            Priority = -20;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            // A stationary particle keeps its last rotation instead of snapping to the zero angle.
            // Atan2 returns radians from −π to π, measured from the +X axis.
            if (particle.VelocityX != 0 || particle.VelocityY != 0)
                particle.Rotation = (float)Math.Atan2(particle.VelocityY, particle.VelocityX);
        }
    }
}
