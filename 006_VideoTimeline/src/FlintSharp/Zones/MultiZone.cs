/*
 * Combines any number of zones into one. A point is contained if any member contains it, and the
 * area is the sum of the member areas. GetLocation picks a member with probability proportional to
 * its area and then asks that member for a point. A zone added twice counts twice.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace VideoTimeline.FlintSharp.Zones
{
    /// <summary>
    /// Several zones taken together; a random point falls in each zone in proportion to its area.
    /// </summary>
    public class MultiZone : IZone
    {
        private List<IZone> m_zones = new List<IZone>();

        public MultiZone()
        {
        }

        public void AddZone(IZone zone)
        {
            m_zones.Add(zone);
        }

        public bool Contains(float x, float y)
        {
            foreach (IZone zone in m_zones)
                if (zone.Contains(x, y))
                    return true;
            return false;
        }

        public PointF GetLocation()
        {
            // With no zones, the result is the origin (PointF.Empty).
            if (m_zones.Count == 0)
                return PointF.Empty;
            // Draws a value in [0, total area) and subtracts member areas until it reaches zero or
            // below; with areas 10 and 30 and a draw of 25, the second zone is chosen.
            float pick = (float)Utils.Random.NextDouble() * GetArea();
            foreach (IZone zone in m_zones)
            {
                pick -= zone.GetArea();
                if (pick <= 0)
                    return zone.GetLocation();
            }
            // Fallback for when float rounding leaves pick just above zero after the last member.
            return m_zones[m_zones.Count - 1].GetLocation();
        }

        public float GetArea()
        {
            float area = 0;
            foreach (IZone zone in m_zones)
                area += zone.GetArea();
            return area;
        }
    }
}
