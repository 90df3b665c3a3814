using System.Linq;
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Sets the particle's color on every update from its current energy rather than its age. Any
    /// energy easing therefore shapes the color change too.
    /// </summary>
    public class ColorChange : ParticleAction
    {
        private uint m_startColor;
        private uint m_endColor;

        /// <summary>
        /// Changes a particle from the from color to the to color over its lifetime.
        /// </summary>
        /// <param name="startColor">Specify starting color to target color</param>
        /// <param name="endColor">Specify target color</param>
        public ColorChange(uint startColor, uint endColor)
        {
            m_startColor = startColor;
            m_endColor = endColor;
        }

        /// <summary>
        /// Starting color
        /// </summary>
        public uint StartColor
        {
            get { return m_startColor; }
            set { m_startColor = value; }
        }

        /// <summary>
        /// Ending color
        /// </summary>
        /// <remarks>Color change will happen over a particle's life</remarks>
        public uint EndColor
        {
            get { return m_endColor; }
            set { m_endColor = value; }
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            // Colors are packed uint values. No earlier color is kept, so changing StartColor or
            // EndColor takes effect on live particles at the next update.
            particle.Color = Utils.InterpolateColors(m_startColor, m_endColor, particle.Energy);
        }


    }
}
