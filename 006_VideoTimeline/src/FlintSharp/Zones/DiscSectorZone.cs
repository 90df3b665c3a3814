/*
 * Narrows a disc or ring to the slice between two angles: the constructor normalizes the range,
 * Contains adds an angle test to the base radius test, and GetLocation and GetArea reuse the
 * base's even spread and area, scaled by the slice's share.
 */
using System;
using System.Drawing;

namespace VideoTimeline.FlintSharp.Zones
{
    /// <summary>
    /// The part of a disc (or ring) between two angles in radians, measured from the x axis
    /// towards the y axis (downwards on screen).
    /// </summary>
    public class DiscSectorZone : DiscZone
    {
        private float m_minAngle;
        private float m_maxAngle;

        public DiscSectorZone(PointF center, float outerRadius, float innerRadius, float minAngle, float maxAngle)
            : base(center, outerRadius, innerRadius)
        {
            m_minAngle = minAngle;
            m_maxAngle = maxAngle;
            // Wraps the end angle forward so it never lies below the start; e.g. min 5, max 1
            // gives max about 7.28, a slice of about 2.28 radians.
            while (m_maxAngle < m_minAngle)
                m_maxAngle += (float)(Math.PI * 2);
            if (m_maxAngle - m_minAngle > Math.PI * 2)
                m_maxAngle = m_minAngle + (float)(Math.PI * 2);
        }

        public override bool Contains(float x, float y)
        {
            if (!base.Contains(x, y))
                return false;
            double angle = Math.Atan2(y - m_center.Y, x - m_center.X);
            // Brings the Atan2 result (-π..π) into min..min + 2π so one comparison with the end
            // angle decides.
            while (angle < m_minAngle)
                angle += Math.PI * 2;
            while (angle > m_minAngle + Math.PI * 2)
                angle -= Math.PI * 2;
            return angle <= m_maxAngle;
        }

        public override PointF GetLocation()
        {
            return Place(Utils.RandomFloat(m_minAngle, m_maxAngle));
        }

        public override float GetArea()
        {
            return Math.Max(1, (float)(base.GetArea() * (m_maxAngle - m_minAngle) / (Math.PI * 2)));
        }
    }
}
