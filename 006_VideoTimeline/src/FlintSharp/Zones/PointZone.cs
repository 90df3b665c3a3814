/*
 * A zone holding one fixed point, which GetLocation always returns.
 */
using System;
using System.Drawing;

namespace VideoTimeline.FlintSharp.Zones
{
    /// <summary>
    /// A single point.
    /// </summary>
    public class PointZone : IZone
    {
        private PointF m_point;

        public PointZone(PointF point)
        {
            m_point = point;
        }

        public bool Contains(float x, float y)
        {
            // A point counts as contained within half a unit on each axis, so (10.4, 9.6) matches
            // (10, 10).
            return Math.Abs(x - m_point.X) < 0.5f && Math.Abs(y - m_point.Y) < 0.5f;
        }

        public PointF GetLocation()
        {
            return m_point;
        }

        public float GetArea()
        {
            // The area is fixed at 1, giving the point a small weight in area-weighted picks such
            // as MultiZone.
            return 1;
        }
    }
}
