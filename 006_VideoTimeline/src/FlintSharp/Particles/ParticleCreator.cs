namespace VideoTimeline.FlintSharp.Particles
{
    /// <summary>
    /// Default factory: every particle is a new object; a removed one is left to the collector.
    /// </summary>
    public class ParticleCreator : IParticleFactory
    {
        public Particle CreateParticle()
        {
            return new Particle();
        }

        public void DisposeParticle(Particle particle)
        {
            // An image belongs to its caller (image pieces are disposed by the event), so only the
            // references are dropped.
            particle.Image = null;
            particle.Data = null;
        }
    }
}
