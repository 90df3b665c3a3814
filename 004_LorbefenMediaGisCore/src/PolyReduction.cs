/*
 * Reduces a polyline with the Douglas-Peucker method. Simplify first marks every point as kept.
 * SimplifySection then recursively clears the interior points that lie within the tolerance of the
 * segment joining two kept points, measuring with DistancePointLine. The surviving points are
 * copied into a new list in their original order. PolyReductionParams only holds an enabled flag,
 * a Pixeles value and a minimum point count, with their defaults.
 */
using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
    internal class ResFinder
    {
        public ResFinder()
        {
        }
    }

    /// <summary>
    /// Summary description for PolyReductionParams.
    /// </summary>
    public class PolyReductionParams
    {
        /// <summary>
        /// Defaults are disabled, 5 for Pixeles and 10 for MinPoints.
        /// </summary>
        private bool fEnabled = false;

        private float fPixeles = 5;
        private int fMinPoints = 10;

        public bool Enabled
        {
            get { return fEnabled; }
            set { fEnabled = value; }
        }

  	    public float Pixeles
        {
            get { return fPixeles; }
            set { fPixeles = value; }
        }

        public int MinPoints
        {
            get { return fMinPoints; }
            set { fMinPoints = value; }
        }
    }

    /// <summary>
    /// Simplifies a line using the Douglas-Peucker algorithm.
    /// This is a very fast simplification, which is non-destructive
    /// to extreme points of the line (as opposed to some other line
    /// simplification methods, e.g. decimation).
    /// Current implementation is recursive.
    /// </summary>
    public class DouglasPeuckerLineSimplifier
    {
        /// <summary>
        /// Builds a simplifier over pts, applies the tolerance and runs it. The input list is only
        /// read; the result is a new list.
        /// </summary>
        public static List<PointReal> Simplify(List<PointReal> pts, double distanceTolerance)
        {
            DouglasPeuckerLineSimplifier dp = new DouglasPeuckerLineSimplifier(pts);
            dp.DistanceTolerance = distanceTolerance;
            return dp.Simplify();
        }

        private List<PointReal> fPts;
        
        /// <summary>
        /// One flag per input point, rebuilt by each Simplify call. SimplifySection only ever
        /// clears flags, and only for indices strictly between its bounds, so the first and last
        /// points stay kept.
        /// </summary>
        private bool[] fUsePt; 
        private double fDistanceTolerance;

        public DouglasPeuckerLineSimplifier(List<PointReal> pts)
        {
            fPts = pts;
        }

        public double DistanceTolerance
        {
            get 
            { 
                return fDistanceTolerance; 
            }
            set 
            {
                fDistanceTolerance = value;
            }

        }

        public List<PointReal> Simplify()
        {
            fUsePt = new bool[fPts.Count];
            for (int i = 0; i < fPts.Count; i++)
            {
                fUsePt[i] = true;
            }
            SimplifySection(0, fPts.Count - 1);
            List<PointReal> rs = new List<PointReal>(fPts.Count);
            for (int i = 0; i < fPts.Count; i++ )
            {
                if (fUsePt[i]) rs.Add(fPts[i]);
            }
            return rs;
        }

        private void SimplifySection(int i, int j)
        {
            // Adjacent indices leave no interior point to test.
            if ((i + 1) == j)
            {
                return;
            }
            PointReal A = fPts[i];
            PointReal B = fPts[j];
            // find the most distant point
            double maxDistance = -1.0;
            int maxIndex = i;
            for (int k = i + 1; k < j; k++)
            {
                double distance = DistancePointLine(fPts[k], A, B);
                if(distance > maxDistance) 
                {
						maxDistance = distance;
                        maxIndex = k;
                }
            }
            // Example with tolerance 0.5 over (0,0),(1,0.1),(2,0): the middle point is 0.1 from
            // the chord, so it is dropped and two points remain.
            if (maxDistance <= fDistanceTolerance)
            {
                for (int k = i + 1; k < j; k++)
                {
                    fUsePt[k] = false;
                }
            }
            else
            {
                // maxIndex ends both halves, so it is never cleared and is kept.
                SimplifySection(i, maxIndex);
                SimplifySection(maxIndex, j);
            }

        }
        
        /// <summary>
        /// Distance from p to the segment AB, not to the infinite line through A and B.
        /// </summary>
        public static double DistancePointLine(PointReal p, PointReal A, PointReal B)
        {
            // A coinciding with B would make the denominators below zero.
            if (A.IsEqualTo(B))
            {
                return Globals.Dist2D(p, A);
            }
            // r is where p projects along AB: 0 at A and 1 at B. Values outside that range clamp
            // to the nearer endpoint.
            double r = ((p.X - A.X) * (B.X - A.X) + (p.Y - A.Y) * (B.Y - A.Y)) / ((B.X - A.X) * (B.X - A.X) + (B.Y - A.Y) * (B.Y - A.Y));
            if (r <= 0.0)
            {
                return Globals.Dist2D(p, A);
            }
            if (r >= 1.0)
            {
                return Globals.Dist2D(p, B);
            }
            else
            {
                // Example with A(0,0), B(4,0) and p(2,3): r = 8/16 = 0.5, s = -12/16 = -0.75, and
                // |s|*4 = 3.
                double s = ((A.Y - p.Y) * (B.X - A.X) - (A.X - p.X) * (B.Y - A.Y)) / ((B.X - A.X) * (B.X - A.X) + (B.Y - A.Y) * (B.Y - A.Y));
                return Math.Abs(s) * Math.Sqrt((B.X - A.X) * (B.X - A.X) + (B.Y - A.Y) * (B.Y - A.Y));
            }
        }
    }
}
