/*
 * Spreads a fixed total of particles over a time span. StartEmitter resets the clock and the
 * tally. Each update advances the clock, asks the easing curve how many should exist by now, and
 * returns the difference from those already made. Complete turns true once the truncated total is
 * reached.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Easing;

namespace VideoTimeline.FlintSharp.Counters
{
    /// <summary>
    /// Creates NumParticles particles spread over Duration seconds; the easing curve sets how many
    /// have come out by each moment. Complete once all are made.
    /// </summary>
    public class TimePeriod : ICounter
    {
        private float m_numParticles;
        private float m_duration;
        private EaseCategory m_category;
        private EaseType m_type;
        private float m_time;
        private int m_emitted;

        public TimePeriod(float numParticles, float duration, EaseCategory category, EaseType type)
        {
            m_numParticles = numParticles;
            m_duration = duration;
            m_category = category;
            m_type = type;
        }

        public bool Complete
        {
            get { return m_emitted >= (int)m_numParticles; }
        }

        public int StartEmitter(Emitter emitter)
        {
            m_time = 0;
            m_emitted = 0;
            return 0;
        }

        public int UpdateEmitter(Emitter emitter, float elapsedTime)
        {
            if (Complete)
                return 0;
            m_time += elapsedTime;
            // From Duration on, the whole total is due, so any particles the curve left short come
            // out at the end.
            int due = m_time >= m_duration ? (int)m_numParticles
                : (int)Math.Round(EaseSelector.Ease(m_category, m_type, m_time, 0, m_numParticles, m_duration));
            // Back and Elastic curves can overshoot or dip, so the count due is clamped between
            // the tally and the total. The tally never falls and never passes NumParticles.
            due = Math.Max(m_emitted, Math.Min(due, (int)m_numParticles));
            int count = due - m_emitted;
            m_emitted = due;
            // Example: 100 particles over 2 s with Linear and steps of 0.5 s give due 25, 50, 75
            // and 100, so 25 come out each step.
            return count;
        }
    }
}
