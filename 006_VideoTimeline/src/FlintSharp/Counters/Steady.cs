using System;

using VideoTimeline.FlintSharp.Emitters;

namespace VideoTimeline.FlintSharp.Counters
{
    /// <summary>
    /// Creates particles continuously at a rate per second, fixed or random between the two values
    /// (a new rate is drawn on every update).
    /// </summary>
    public class Steady : ICounter
    {
        private float m_rateMin;
        private float m_rateMax;
        private float m_pending;

        public Steady(float rate)
            : this(rate, rate)
        {
        }

        public Steady(float rateMin, float rateMax)
        {
            m_rateMin = rateMin;
            m_rateMax = rateMax;
        }

        public bool Complete
        {
            get { return false; }
        }

        public int StartEmitter(Emitter emitter)
        {
            m_pending = 0;
            return 0;
        }

        public int UpdateEmitter(Emitter emitter, float elapsedTime)
        {
            // Fractions are carried to the next update, so 50 a second at 30 frames a second gives
            // 1 or 2 particles a frame and 50 in a second.
            m_pending += Utils.RandomFloat(m_rateMin, m_rateMax) * elapsedTime;
            int count = (int)m_pending;
            m_pending -= count;
            return count;
        }
    }
}
