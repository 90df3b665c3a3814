/*
 * Sets each particle's mass on every update by interpolating on its energy: the start mass at
 * energy 1 and the end mass at energy 0.
 */
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    public class ChangeMass : ParticleAction
    {
        public float DiffMass { get; set; }

        public float EndMass { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ChangeMass(float startMass, float endMass)
        {
            DiffMass = startMass - endMass;
            EndMass = endMass;
        }

        /// <summary>
        /// Updates the particle for the time specified.
        /// </summary>
        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            // For example, start 4 and end 1 give DiffMass 3, so energy 0.5 yields 1 + 3 × 0.5 =
            // 2.5.
            particle.Mass = EndMass + (DiffMass * particle.Energy);
        }
    }
}
