using VideoTimeline.FlintSharp.Emitters;

namespace VideoTimeline.FlintSharp.Activities
{
    /// <summary>
    /// Turns the emitter at a constant angular velocity (radians per second).
    /// </summary>
    public class RotateEmitter : Activity
    {
        private float m_angularVelocity;

        public RotateEmitter(float angularVelocity)
        {
            m_angularVelocity = angularVelocity;
        }

        public override void Update(Emitter emitter, float elapsedTime)
        {
            emitter.Rotation += m_angularVelocity * elapsedTime;
        }
    }
}
