using VideoTimeline.FlintSharp.Emitters;

namespace VideoTimeline.FlintSharp.Counters
{
    /// <summary>
    /// Creates no particles; for emitters whose particles are placed by the caller.
    /// </summary>
    public class ZeroCounter : ICounter
    {
        public bool Complete
        {
            get { return true; }
        }

        public int StartEmitter(Emitter emitter)
        {
            return 0;
        }

        public int UpdateEmitter(Emitter emitter, float elapsedTime)
        {
            return 0;
        }
    }
}
