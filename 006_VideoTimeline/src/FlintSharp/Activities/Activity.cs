using VideoTimeline.FlintSharp.Emitters;

namespace VideoTimeline.FlintSharp.Activities
{
    /// <summary>
    /// Base of the activities that act on the emitter itself on every update.
    /// </summary>
    public abstract class Activity
    {
        private int m_priority = 0;

        public int Priority
        {
            get { return m_priority; }
            set { m_priority = value; }
        }

        /// <summary>
        /// Called when the emitter starts.
        /// </summary>
        public virtual void Initialize(Emitter emitter)
        {
        }

        public abstract void Update(Emitter emitter, float elapsedTime);
    }
}
