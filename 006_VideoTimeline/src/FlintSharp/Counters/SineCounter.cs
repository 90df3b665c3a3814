using System;

using VideoTimeline.FlintSharp.Emitters;

namespace VideoTimeline.FlintSharp.Counters
{
    /// <summary>
    /// Creates particles at a rate per second that swings along a sine wave between RateMin and
    /// RateMax once every Period seconds, starting at RateMin.
    /// </summary>
    public class SineCounter : ICounter
    {
        private float m_period;
        private float m_rateMax;
        private float m_rateMin;
        private double m_time;
        private double m_pending;

        public SineCounter(float period, float rateMax, float rateMin)
        {
            m_period = period;
            m_rateMax = rateMax;
            m_rateMin = rateMin;
        }

        public bool Complete
        {
            get { return false; }
        }

        public int StartEmitter(Emitter emitter)
        {
            m_time = 0;
            m_pending = 0;
            return 0;
        }

        public int UpdateEmitter(Emitter emitter, float elapsedTime)
        {
            // The number due is the integral of the rate over the step.
            double start = m_time;
            m_time += elapsedTime;
            m_pending += Integral(m_time) - Integral(start);
            int count = (int)m_pending;
            m_pending -= count;
            return Math.Max(0, count);
        }

        private double Integral(double t)
        {
            // rate(t) = mid - amp * cos(2 pi t / period)
            double mid = (m_rateMax + m_rateMin) * 0.5;
            double amp = (m_rateMax - m_rateMin) * 0.5;
            if (m_period <= 0)
                return m_rateMax * t;
            double w = 2 * Math.PI / m_period;
            return mid * t - amp * Math.Sin(w * t) / w;
        }
    }
}
