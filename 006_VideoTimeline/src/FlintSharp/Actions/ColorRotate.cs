using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Cycles the particle's color round the color wheel, half a turn a second, with channels
    /// between the two intensities (0..255). The alpha is kept.
    /// </summary>
    public class ColorRotate : ParticleAction
    {
        private const float DegreesPerSecond = 180;

        private float m_intensityStart;
        private float m_intensityEnd;

        public ColorRotate(float intensityStart, float intensityEnd)
        {
            m_intensityStart = intensityStart;
            m_intensityEnd = intensityEnd;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            // The present color gives the hue to move on from.
            System.Drawing.Color color = System.Drawing.Color.FromArgb(unchecked((int)particle.Color));
            float hue = color.GetHue() + DegreesPerSecond * elapsedTime;
            particle.Color = Utils.HueToColor(hue, m_intensityStart, m_intensityEnd, particle.Color >> 24);
        }
    }
}
