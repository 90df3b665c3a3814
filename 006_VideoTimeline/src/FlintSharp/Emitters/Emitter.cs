using System;
using System.Collections.Generic;
using VideoTimeline.FlintSharp.Actions;
using VideoTimeline.FlintSharp.Activities;
using VideoTimeline.FlintSharp.Counters;
using VideoTimeline.FlintSharp.Initializers;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Emitters
{
    /// <summary>
    /// Creates particles as its counter says, sets them up with its initializers and on every
    /// update moves the emitter by its activities, applies its actions to every particle and
    /// removes the dead ones. Positions are in pixels, times in seconds, rotation in radians.
    /// </summary>
    public class Emitter
    {
        private List<Particle> m_particles = new List<Particle>();
        private List<ParticleAction> m_actions = new List<ParticleAction>();
        private List<Initializer> m_initializers = new List<Initializer>();
        private List<Activity> m_activities = new List<Activity>();
        private ICounter m_counter;
        private IParticleFactory m_particleFactory = new ParticleCreator();
        private bool m_running;
        private float m_time;
        private float m_startX, m_startY, m_startRotation;

        public float X { get; set; }

        public float Y { get; set; }

        public float Rotation { get; set; }

        public List<Particle> Particles
        {
            get { return m_particles; }
        }

        public ICounter Counter
        {
            get { return m_counter; }
            set { m_counter = value; }
        }

        public IParticleFactory ParticleFactory
        {
            get { return m_particleFactory; }
            set { m_particleFactory = value; }
        }

        public List<Initializer> Initializers
        {
            get { return m_initializers; }
        }

        /// <summary>
        /// Seconds simulated since Start.
        /// </summary>
        public float Time
        {
            get { return m_time; }
        }

        /// <summary>
        /// True when the emitter is not running, or its counter is done and no particle is left.
        /// </summary>
        public bool Finished
        {
            get { return !m_running || ((m_counter == null || m_counter.Complete) && m_particles.Count == 0); }
        }

        public void AddAction(ParticleAction action)
        {
            // Kept sorted from the highest priority down; equal priorities keep the order of adding.
            int i = 0;
            while (i < m_actions.Count && m_actions[i].Priority >= action.Priority)
                i++;
            m_actions.Insert(i, action);
        }

        public void AddInitializer(Initializer initializer)
        {
            int i = 0;
            while (i < m_initializers.Count && m_initializers[i].Priority >= initializer.Priority)
                i++;
            m_initializers.Insert(i, initializer);
        }

        public void AddActivity(Activity activity)
        {
            int i = 0;
            while (i < m_activities.Count && m_activities[i].Priority >= activity.Priority)
                i++;
            m_activities.Insert(i, activity);
            if (m_running)
                activity.Initialize(this);
        }

        /// <summary>
        /// Starts the emitter: the time goes back to 0 and the counter's starting particles are
        /// created. Particles already in the list (placed by the caller) are kept.
        /// </summary>
        public void Start()
        {
            m_running = true;
            m_time = 0;
            m_startX = X;
            m_startY = Y;
            m_startRotation = Rotation;
            foreach (Activity activity in m_activities)
                activity.Initialize(this);
            if (m_counter != null)
                CreateParticles(m_counter.StartEmitter(this));
        }

        /// <summary>
        /// Stops the emitter and removes its particles, counter, actions, initializers and
        /// activities, so it can be set up again.
        /// </summary>
        public void ClearAll()
        {
            KillAllParticles();
            m_actions.Clear();
            m_initializers.Clear();
            m_activities.Clear();
            m_counter = null;
            m_running = false;
            m_time = 0;
        }

        public void KillAllParticles()
        {
            foreach (Particle particle in m_particles)
                m_particleFactory.DisposeParticle(particle);
            m_particles.Clear();
        }

        /// <summary>
        /// Advances the emitter by elapsedTime seconds.
        /// </summary>
        public void OnUpdateFrame(float elapsedTime)
        {
            if (!m_running || elapsedTime < 0)
                return;
            m_time += elapsedTime;

            foreach (Activity activity in m_activities)
                activity.Update(this, elapsedTime);

            if (m_counter != null)
                CreateParticles(m_counter.UpdateEmitter(this, elapsedTime));

            if (m_actions.Count > 0 && m_particles.Count > 0)
            {
                foreach (ParticleAction action in m_actions)
                    action.FrameUpdate(this, elapsedTime);
                for (int i = 0; i < m_particles.Count; i++)
                {
                    Particle particle = m_particles[i];
                    for (int j = 0; j < m_actions.Count && !particle.IsDead; j++)
                        m_actions[j].Update(this, particle, elapsedTime);
                }
            }

            for (int i = m_particles.Count - 1; i >= 0; i--)
            {
                if (m_particles[i].IsDead)
                {
                    m_particleFactory.DisposeParticle(m_particles[i]);
                    m_particles.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Brings the emitter to the state it has time seconds after Start, stepping at frameRate
        /// updates a second. Going forward continues from the present state; going back starts
        /// again from time 0, so seeking gives the same course as playing.
        /// </summary>
        public void RunAhead(float time, float frameRate)
        {
            if (!m_running)
                return;
            if (time < m_time - 0.0001f)
                Restart();
            float step = frameRate > 0 ? 1f / frameRate : time - m_time;
            while (m_time + step <= time + 0.0001f && step > 0)
                OnUpdateFrame(step);
            if (time - m_time > 0.0001f)
                OnUpdateFrame(time - m_time);
        }

        public void RunAhead(float time, double frameRate)
        {
            RunAhead(time, (float)frameRate);
        }

        private void Restart()
        {
            KillAllParticles();
            X = m_startX;
            Y = m_startY;
            Rotation = m_startRotation;
            Start();
        }

        private void CreateParticles(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Particle particle = m_particleFactory.CreateParticle();
                // A particle is born at the emitter; the initializers then place it relative to it.
                particle.X = X;
                particle.Y = Y;
                particle.Rotation = Rotation;
                foreach (Initializer initializer in m_initializers)
                    initializer.Initialize(this, particle);
                m_particles.Add(particle);
            }
        }
    }
}
