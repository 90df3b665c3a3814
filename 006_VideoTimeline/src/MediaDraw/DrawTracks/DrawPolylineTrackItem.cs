/*
 * An open polyline track item. Its constructors pass a point count, a point array, a vector or
 * another item's DrawPoints to the open-track base with the flag true. The overrides handle
 * control-point editing, validity and bounds.
 */
using System;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;
using Lorbefen.MediaGis.WinForms;


namespace VideoTimeline.MediaDraw.DrawTracks
{
    public class DrawPolylineTrackItem : DrawOpenedTrackItem
    {

        /// <summary>
        /// The default polyline starts with two points.
        /// </summary>
        public DrawPolylineTrackItem()
            : this(2)
        {
        }

        public DrawPolylineTrackItem(int  numpts)
            : base(numpts,true)
        {
        }



        public DrawPolylineTrackItem(PointReal[] pts)
            : base(pts,true)
        {
        }

        public DrawPolylineTrackItem(Vector vector)
            : base(vector,true)
        {
        }

        public DrawPolylineTrackItem(DrawTrackItem p)
            : base(p.DrawPoints,true)
        {
        }


        /// <summary>
        /// Bounds are recomputed after loading so they reflect the points just read.
        /// </summary>
        public override void LoadFromStream(System.IO.BinaryReader r)
        {
            base.LoadFromStream(r);
            UpdateBounds();
        }



        public override ControlPointType GetControlPointType(int index)
        {
            // Indexes up to Points.Count + 1 are answered by the base class, and higher ones
            // report Unknown.
            if (index <= Points.Count + 1) return base.GetControlPointType(index);
            return ControlPointType.Unknown;
        }

        public override void UpdateControlPoint(int Index, ControlPointType pttype, PointReal Value)
        {

            // EndUpdate sits in finally so the batch is closed even if an assignment throws.
            Points.BeginUpdate();

            try
            {

                switch (pttype)
                {
                    case ControlPointType.Move:
                        this.Points[Index] = Value;
                        break;
                    // A shape drag translates every point by the offset from the position returned
                    // by MoveControlPoint to Value, moving the whole polyline rigidly.
                    case ControlPointType.Shape:

                        PointReal ptoldcenter;
                        MoveControlPoint(out ptoldcenter);

                        MatrixReal matdrag = MatrixReal.Translate2D(Value.X - ptoldcenter.X, Value.Y - ptoldcenter.Y);

                        for (int cpt = 0; cpt < Points.Count; cpt++)
                        {
                            this.Points[cpt] = MatrixReal.TransformPoint2D(this.Points[cpt], matdrag);
                        }

                        break;

                }
            }
            finally
            {
                Points.EndUpdate();
            }

            


        }

        /// <summary>
        /// A polyline needs at least two points to form a segment.
        /// </summary>
        public override bool ContainsValidInfo()
        {
            return Points.Count > 1;
        }



        public override void UpdateBounds()
        {
            if (Points == null) return;

            // Without a transform the bounds are the DrawPoints bounds; otherwise that box is
            // mapped through TransformMatrix.
            this.Bounds = this.TransformMatrix == null 
                ? this.DrawPoints.Bounds 
                : MatrixReal.TransformBoundingBox2D(this.DrawPoints.Bounds, this.TransformMatrix);
        }



    }
}
