using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Turns particles by their angular velocity (radians per second).
    /// </summary>
    public class Rotate : ParticleAction
    {
        public Rotate()
        {
            Priority = -10;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            particle.Rotation += particle.AngularVelocity * elapsedTime;
        }
    }
}
