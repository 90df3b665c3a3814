/*
 * Pairs a distance D with an Index and orders records by D, so sorting puts smaller distances
 * first.
 */
using System;


namespace Lorbefen.MediaGis.WinForms.Actions
{
    class DistRec : IComparable
    {
        public double D = 0.0;
        public int Index;

        public int CompareTo( object obj )
        {
            // Null or any non-DistRec object returns 1, so this record always ranks after it.
            if (obj is DistRec)
            {
                DistRec d = (DistRec)obj;
                return this.D.CompareTo( d.D );
            }
            else
                return 1;
        }
    }

}
