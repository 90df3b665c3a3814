/*
 * Fades a particle's alpha in step with its energy. It goes linearly from the start alpha at
 * energy 1 to the end alpha at energy 0. Each update writes the result into the top byte of the
 * packed colour.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions {
  public class Fade : ParticleAction {
    /// <summary>
    /// The start alpha is stored as its difference from the end alpha, so Update needs one
    /// multiply-add and StartAlpha is derived from the two fields.
    /// </summary>
    private float m_diffAlpha, m_endAlpha;

    public Fade() {
      m_diffAlpha = 1.0f;
      m_endAlpha = 0.0f;
      Priority = -5;
    }

    /// <summary>
    /// With a single argument the fade runs from startAlpha down to 0.
    /// </summary>
    public Fade(float startAlpha) {
      m_diffAlpha = startAlpha;
      m_endAlpha = 0.0f;
      Priority = -5;
    }

    public Fade(float startAlpha, float endAlpha) {
      m_diffAlpha = startAlpha - endAlpha;
      m_endAlpha = endAlpha;
      Priority = -5;
    }

    public float StartAlpha {
      get { return m_endAlpha + m_diffAlpha; }
      set {
        m_diffAlpha = value - m_endAlpha;
      }
    }

    public float EndAlpha {
      get { return m_endAlpha; }
      set {
        // The difference is recomputed from the old start alpha, so changing the end keeps
        // StartAlpha unchanged.
        m_diffAlpha = m_endAlpha + m_diffAlpha - value;
        m_endAlpha = value;
      }
    }

    public override void Update(Emitter emitter, Particle particle, float elapsedTime) {
      float alpha = (m_endAlpha + m_diffAlpha * particle.Energy);
      // The low 24 colour bits are kept and the top byte is replaced. For example, start 1, end 0
      // and energy 0.5 give alpha 0.5, and Math.Round(127.5) = 128, so the top byte is 0x80.
      particle.Color = (particle.Color & 0xFFFFFF) | ((uint)Math.Round(alpha * 255) << 24);
    }
  }
}
