/*
 * Treats a segment as a zone: GetLocation picks an even point along it, Contains measures the
 * distance to the segment's nearest point, and GetArea counts its length as area.
 */
using System;
using System.Drawing;

namespace VideoTimeline.FlintSharp.Zones
{
    /// <summary>
    /// The straight line between two points; a point within half a pixel of it lies in it.
    /// </summary>
    public class LineZone : IZone
    {
        private PointF m_start;
        private PointF m_end;

        public LineZone(PointF start, PointF end)
        {
            m_start = start;
            m_end = end;
        }

        public bool Contains(float x, float y)
        {
            float dx = m_end.X - m_start.X, dy = m_end.Y - m_start.Y;
            float lengthSq = dx * dx + dy * dy;
            // Projects the point onto the line as a fraction t of the segment; clamping to 0..1
            // measures past either end to that end, and a zero-length segment falls back to its
            // start.
            float t = lengthSq == 0 ? 0 : ((x - m_start.X) * dx + (y - m_start.Y) * dy) / lengthSq;
            t = Math.Max(0, Math.Min(1, t));
            float px = m_start.X + t * dx - x, py = m_start.Y + t * dy - y;
            return px * px + py * py <= 0.25f;
        }

        public PointF GetLocation()
        {
            float t = (float)Utils.Random.NextDouble();
            return new PointF(m_start.X + t * (m_end.X - m_start.X), m_start.Y + t * (m_end.Y - m_start.Y));
        }

        public float GetArea()
        {
            float dx = m_end.X - m_start.X, dy = m_end.Y - m_start.Y;
            return Math.Max(1, (float)Math.Sqrt(dx * dx + dy * dy));
        }
    }
}
