using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Change a particle's scale.
    /// </summary>
    public class Scale : ParticleAction
    {
        /// <summary>
        /// The start scale is kept as an offset from the end scale, so start = end + diff. Energy 1
        /// gives the start scale and energy 0 the end scale.
        /// </summary>
        private float m_diffScale;
        private float m_endScale;

        /// <summary>
        /// Constructor. Initialises a non-changing scale particle.
        /// </summary>
        public Scale()
        {
            // A zero difference and end scale 1 keep every particle at scale 1.
            m_diffScale = 0;
            m_endScale = 1;
            
        }

        /// <summary>
        /// Constructor, scales linearly.
        /// </summary>
        /// <param name="startScale">The scale to start at.</param>
        /// <param name="endScale">The scale to end at.</param>
        public Scale(float startScale, float endScale)
        {
            // For example, start 2 and end 0.5 give diff 1.5, so energy 0.5 gives scale 1.25. The
            // EndScale setter recomputes diff before replacing the end, so the start scale is
            // kept.
            m_diffScale = startScale - endScale;
            m_endScale = endScale;
        }

        /// <summary>
        /// Gets or sets the start scale.
        /// </summary>
        public float StartScale { get { return m_endScale + m_diffScale; } set { m_diffScale = value - m_endScale; } }

        /// <summary>
        /// Gets or sets the end scale.
        /// </summary>
        public float EndScale { get { return m_endScale; } set { m_diffScale = (m_endScale + m_diffScale) - value; m_endScale = value; } }

        /// <summary>
        /// Updates the particle for the time specified.
        /// </summary>
        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            particle.Scale = m_endScale + (m_diffScale * particle.Energy);
        }
    }
}
