using System;

using VideoTimeline.FlintSharp.Emitters;

namespace VideoTimeline.FlintSharp.Counters
{
    /// <summary>
    /// Creates all its particles at once when the emitter starts: a fixed number or a random number
    /// between the two values.
    /// </summary>
    public class Blast : ICounter
    {
        private float m_startMin;
        private float m_startMax;
        private bool m_done;

        public Blast(float startCount)
            : this(startCount, startCount)
        {
        }

        public Blast(float startMin, float startMax)
        {
            m_startMin = startMin;
            m_startMax = startMax;
        }

        public bool Complete
        {
            get { return m_done; }
        }

        public int StartEmitter(Emitter emitter)
        {
            m_done = true;
            return (int)Math.Round(Utils.RandomFloat(m_startMin, m_startMax));
        }

        public int UpdateEmitter(Emitter emitter, float elapsedTime)
        {
            return 0;
        }
    }
}
