/*
 * Keeps each particle inside an axis-aligned rectangle by bouncing it off the edges. The rectangle
 * is stored as four edge coordinates, which can be set one at a time or together through Box. On
 * each Update, a particle whose scaled half-size crosses an edge while it moves toward that edge
 * has that velocity component negated. It is then mirrored back inside by the distance it
 * overshot.
 */
using System.Drawing;
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Actions
{
    public class BoundingBox : ParticleAction
    {
        /// <summary>
        /// Edge coordinates, compared directly with particle X and Y in Update.
        /// </summary>
        private float m_left;
        private float m_top;
        private float m_right;
        private float m_bottom;

        /// <summary>
        /// Forces particles to remain within the defined area.
        /// </summary>
        public BoundingBox(float left, float top, float right, float bottom)
        {
            m_left = left;
            m_top = top;
            m_right = right;
            m_bottom = bottom;
            Priority = -20;
        }

        /// <summary>
        /// Bounding box for particle movement
        /// </summary>
        public RectangleF Box
        {
            // Width and height are derived as right minus left and bottom minus top, so edges set
            // out of order give a negative size.
            get { return new RectangleF(m_left, m_top, m_right - m_left, m_bottom - m_top); }
            set
            {
                m_left = value.Left;
                m_right = value.Right;
                m_top = value.Top;
                m_bottom = value.Bottom;
            }
        }

        /// <summary>
        /// Left position of bounding box
        /// </summary>
        public float Left
        {
            get { return m_left; }
            set { m_left = value; }
        }

        /// <summary>
        /// Top position of bounding box
        /// </summary>
        public float Top
        {
            get { return m_top; }
            set { m_top = value; }
        }

        /// <summary>
        /// Right position of bounding box
        /// </summary>
        public float Right
        {
            get { return m_right; }
            set { m_right = value; }
        }

        /// <summary>
        /// Bottom position of bounding box
        /// </summary>
        public float Bottom
        {
            get { return m_bottom; }
            set { m_bottom = value; }
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            float halfSize = (float)(particle.Scale * 0.5);
            float halfSizeY = (float)(particle.Scale * 0.5);

            float posX;

            // The velocity test leaves alone a particle that is already outside but moving away,
            // so it is not flipped again on the next update. Example: right 100, scale 10, X 98
            // moving right gives an edge at 103, so the velocity flips and X becomes 98 + 2 * (100
            // - 103) = 92.
            if (particle.VelocityX > 0 && (posX = particle.X + halfSize) >= m_right)
            {
                particle.VelocityX = -particle.VelocityX;
                particle.X += 2 * (m_right - posX);
            } else if (particle.VelocityX < 0 && (posX = particle.X - halfSize) <= m_left)
            {
                particle.VelocityX = -particle.VelocityX;
                particle.X += 2 * (m_left - posX);
            }
            // The vertical checks reuse posX to hold the particle's bottom or top edge, and mirror
            // it against the bottom or top of the box in the same way.
            if (particle.VelocityY > 0 && (posX = particle.Y + halfSizeY) >= m_bottom)
            {
                particle.VelocityY = -particle.VelocityY;
                particle.Y += 2 * (m_bottom - posX);
            }
            else if (particle.VelocityY < 0 && (posX = particle.Y - halfSizeY) <= m_top)
            {
                particle.VelocityY = -particle.VelocityY;
                particle.Y += 2 * (m_top - posX);
            }

        }
    }
}
