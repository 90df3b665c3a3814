/*
 * An upright rectangle zone that returns points drawn with Utils.RandomFloat between its edges. It
 * is also the base of LinearRectangleZone, which reads its protected edge fields.
 */
using System;
using System.Drawing;

namespace VideoTimeline.FlintSharp.Zones
{
    /// <summary>
    /// An upright rectangle given by its edges.
    /// </summary>
    public class RectangleZone : IZone
    {
        protected float m_left;
        protected float m_top;
        protected float m_right;
        protected float m_bottom;

        public RectangleZone(float left, float top, float right, float bottom)
        {
            // Min and Max keep left <= right and top <= bottom whatever order the edges are passed
            // in, so (10, 0, 0, 5) becomes left 0, right 10.
            m_left = Math.Min(left, right);
            m_right = Math.Max(left, right);
            m_top = Math.Min(top, bottom);
            m_bottom = Math.Max(top, bottom);
        }

        public bool Contains(float x, float y)
        {
            // Inclusive on all four edges.
            return x >= m_left && x <= m_right && y >= m_top && y <= m_bottom;
        }

        public virtual PointF GetLocation()
        {
            return new PointF(Utils.RandomFloat(m_left, m_right), Utils.RandomFloat(m_top, m_bottom));
        }

        public float GetArea()
        {
            // The area is floored at 1, so a zero-width or zero-height rectangle still carries
            // weight in MultiZone.
            return Math.Max(1, (m_right - m_left) * (m_bottom - m_top));
        }
    }
}
