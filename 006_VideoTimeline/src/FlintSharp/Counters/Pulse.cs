/*
 * Counts particles in bursts. StartEmitter sets a countdown of one period and returns the first
 * burst. Each UpdateEmitter then subtracts the elapsed time and adds one burst for every period
 * that ran out. The quantity is truncated to a whole number.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;

namespace VideoTimeline.FlintSharp.Counters
{
    /// <summary>
    /// Creates Quantity particles at once every Period seconds, the first burst when the emitter
    /// starts.
    /// </summary>
    public class Pulse : ICounter
    {
        private float m_period;
        private float m_quantity;
        private float m_timeToNext;

        public Pulse(float period, float quantity)
        {
            m_period = period;
            m_quantity = quantity;
        }

        public bool Complete
        {
            get { return false; }
        }

        public int StartEmitter(Emitter emitter)
        {
            m_timeToNext = m_period;
            return (int)m_quantity;
        }

        public int UpdateEmitter(Emitter emitter, float elapsedTime)
        {
            // With a zero or negative period the loop would never exit, so only the starting burst
            // is made.
            if (m_period <= 0)
                return 0;
            int count = 0;
            m_timeToNext -= elapsedTime;
            // Example: with period 0.5 and quantity 10, a 1.2 s step from a fresh start leaves
            // -0.7. That gives two bursts (20), and 0.3 s is left to the next one.
            while (m_timeToNext <= 0)
            {
                count += (int)m_quantity;
                m_timeToNext += m_period;
            }
            return count;
        }
    }
}
