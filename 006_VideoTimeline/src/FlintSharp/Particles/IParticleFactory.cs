namespace VideoTimeline.FlintSharp.Particles
{
    /// <summary>
    /// Makes and takes back the particles of an emitter.
    /// </summary>
    public interface IParticleFactory
    {
        Particle CreateParticle();

        void DisposeParticle(Particle particle);
    }
}
