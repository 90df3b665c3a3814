using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Base of the actions an emitter applies to every live particle on every update. Actions run
    /// from the highest Priority to the lowest; movement is 0, so a negative priority (Fade,
    /// BoundingBox) runs after the particle has moved.
    /// </summary>
    public abstract class ParticleAction
    {
        private int m_priority = 0;

        public int Priority
        {
            get { return m_priority; }
            set { m_priority = value; }
        }

        /// <summary>
        /// Called once per emitter update before the particles are updated.
        /// </summary>
        public virtual void FrameUpdate(Emitter emitter, float elapsedTime)
        {
        }

        /// <summary>
        /// Updates the particle for the time specified.
        /// </summary>
        public virtual void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
        }
    }
}
