using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Initializers
{
    /// <summary>
    /// Base of the initializers an emitter applies once to each particle it creates, from the
    /// highest Priority to the lowest.
    /// </summary>
    public abstract class Initializer
    {
        private int m_priority = 0;

        public int Priority
        {
            get { return m_priority; }
            set { m_priority = value; }
        }

        /// <summary>
        /// Sets the particle's starting values.
        /// </summary>
        public abstract void Initialize(Emitter emitter, Particle particle);
    }
}
