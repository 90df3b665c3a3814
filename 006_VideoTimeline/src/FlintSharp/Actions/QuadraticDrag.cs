/*
 * Slows a particle with drag proportional to the square of its speed. Each update scales both
 * velocity components by the same factor, so direction is kept and only speed changes.
 */
using System;

using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions {
  public class QuadraticDrag : ParticleAction {
    private float m_drag;

    public QuadraticDrag(float drag) {
      m_drag = drag;
    }

    public float Drag {
      get { return m_drag; }
      set { m_drag = value; }
    }

    public override void Update(Emitter emitter, Particle particle, float elapsedTime) {
      float totalVel2 = particle.VelocityX * particle.VelocityX + particle.VelocityY * particle.VelocityY;

      // do nothing if there is no velocity
      if (totalVel2 == 0)
        return;

      // For example, drag 0.01, elapsedTime 0.5 and speed 100 give 1 - 0.5 = 0.5, which halves the
      // velocity. A negative factor would reverse direction, so the particle is stopped instead.
      float dragFactor = (float)(1.0 - m_drag * elapsedTime * Math.Sqrt(totalVel2));

      // handle case where total drag is higher than movement
      if (dragFactor < 0) {
        particle.VelocityX = 0;
        particle.VelocityY = 0;
        return;
      }

      particle.VelocityX *= dragFactor;
      particle.VelocityY *= dragFactor;
    }
  }
}
