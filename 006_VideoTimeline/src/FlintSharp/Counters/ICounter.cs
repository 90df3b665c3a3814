using VideoTimeline.FlintSharp.Emitters;

namespace VideoTimeline.FlintSharp.Counters
{
    /// <summary>
    /// Tells an emitter how many particles to create.
    /// </summary>
    public interface ICounter
    {
        /// <summary>
        /// Resets the counter and returns the number of particles to create when the emitter starts.
        /// </summary>
        int StartEmitter(Emitter emitter);

        /// <summary>
        /// Returns the number of particles to create after elapsedTime seconds.
        /// </summary>
        int UpdateEmitter(Emitter emitter, float elapsedTime);

        /// <summary>
        /// True when the counter will create no more particles.
        /// </summary>
        bool Complete { get; }
    }
}
