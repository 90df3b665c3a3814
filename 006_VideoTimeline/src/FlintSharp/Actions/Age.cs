using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Easing;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Ages the particle: its energy falls from 1 to 0 over its lifetime along the easing curve,
    /// and it dies when its age reaches the lifetime. A particle without a lifetime keeps energy 1.
    /// </summary>
    public class Age : ParticleAction
    {
        private EaseCategory m_category;
        private EaseType m_type;

        public Age()
            : this(EaseCategory.Linear, EaseType.In)
        {
        }

        public Age(EaseCategory category, EaseType type)
        {
            m_category = category;
            m_type = type;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            if (particle.Lifetime <= 0)
                return;
            particle.Age += elapsedTime;
            if (particle.Age >= particle.Lifetime)
            {
                particle.Energy = 0;
                particle.IsDead = true;
            }
            else
                particle.Energy = (float)EaseSelector.Energy(m_category, m_type, particle.Age, particle.Lifetime);
        }
    }
}
