/*
 * Drifts the emitter's position at a fixed velocity on each update.
 */
using VideoTimeline.FlintSharp.Emitters;

namespace VideoTimeline.FlintSharp.Activities
{
    /// <summary>
    /// Moves the emitter at a constant velocity (pixels per second).
    /// </summary>
    public class MoveEmitter : Activity
    {
        private float m_velocityX;
        private float m_velocityY;

        public MoveEmitter(float velocityX, float velocityY)
        {
            m_velocityX = velocityX;
            m_velocityY = velocityY;
        }

        public override void Update(Emitter emitter, float elapsedTime)
        {
            // For example, velocity (20, 0) over 0.25 s moves the emitter 5 pixels along X.
            emitter.X += m_velocityX * elapsedTime;
            emitter.Y += m_velocityY * elapsedTime;
        }
    }
}
