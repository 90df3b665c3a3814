using System;
using System.Drawing;

namespace VideoTimeline.FlintSharp.Zones
{
    /// <summary>
    /// A disc, or a ring when the inner radius is above 0. The larger of the two radii is taken as
    /// the outer one. Points are spread evenly over the area.
    /// </summary>
    public class DiscZone : IZone
    {
        protected PointF m_center;
        protected float m_outerRadius;
        protected float m_innerRadius;

        public DiscZone(PointF center, float outerRadius)
            : this(center, outerRadius, 0)
        {
        }

        public DiscZone(PointF center, float outerRadius, float innerRadius)
        {
            m_center = center;
            m_outerRadius = Math.Max(outerRadius, innerRadius);
            m_innerRadius = Math.Min(outerRadius, innerRadius);
        }

        public virtual bool Contains(float x, float y)
        {
            float dx = x - m_center.X, dy = y - m_center.Y;
            float dSq = dx * dx + dy * dy;
            return dSq <= m_outerRadius * m_outerRadius && dSq >= m_innerRadius * m_innerRadius;
        }

        public virtual PointF GetLocation()
        {
            return Place((float)(Utils.Random.NextDouble() * Math.PI * 2));
        }

        protected PointF Place(float angle)
        {
            // The square root spreads the radius so that the outer part, which is larger, gets as
            // many points per pixel as the inner part.
            float inner = m_innerRadius * m_innerRadius, outer = m_outerRadius * m_outerRadius;
            float radius = (float)Math.Sqrt(inner + Utils.Random.NextDouble() * (outer - inner));
            return new PointF(m_center.X + radius * (float)Math.Cos(angle), m_center.Y + radius * (float)Math.Sin(angle));
        }

        public virtual float GetArea()
        {
            return Math.Max(1, (float)(Math.PI * (m_outerRadius * m_outerRadius - m_innerRadius * m_innerRadius)));
        }
    }
}
