using System;
using System.IO;
using System.Drawing;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes.MoreShapes
{
    /// <summary>
    /// Speech-bubble shape: the (rotatable) rectangle with a triangular tail under its bottom
    /// edge. The tail's base runs from X1Perc to X3Perc of the bottom edge and its tip sits at
    /// (X2Perc, Y2Perc), as fractions of the width and height measured from the bottom left
    /// corner (a negative Y2Perc is below the body).
    /// </summary>
    public class MediaRectCalloutShape : MediaBaseRectShape
    {
        private double _X1Perc = 0.2;
        private double _X2Perc = 0.3;
        private double _Y2Perc = -0.3;
        private double _X3Perc = 0.4;

        public MediaRectCalloutShape()
            : base(PointReal.Empty, PointReal.Empty)
        {
        }

        public MediaRectCalloutShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        {
        }

        public double X1Perc { get { return _X1Perc; } set { _X1Perc = value; } }
        public double X2Perc { get { return _X2Perc; } set { _X2Perc = value; } }
        public double Y2Perc { get { return _Y2Perc; } set { _Y2Perc = value; } }
        public double X3Perc { get { return _X3Perc; } set { _X3Perc = value; } }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            //version
            reader.ReadInt16();
            _X1Perc = reader.ReadDouble();
            _X2Perc = reader.ReadDouble();
            _Y2Perc = reader.ReadDouble();
            _X3Perc = reader.ReadDouble();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            //version
            short version = 100;
            writer.Write(version);
            writer.Write(_X1Perc);
            writer.Write(_X2Perc);
            writer.Write(_Y2Perc);
            writer.Write(_X3Perc);
        }

        /// <summary>
        /// The point at fractions (u, v) of the rectangle: u along edge 0-1 (bottom), v along
        /// edge 0-3 (left), so rotation follows.
        /// </summary>
        static PointReal At(Vector dp, double u, double v)
        {
            return new PointReal(dp[0].X + (dp[1].X - dp[0].X) * u + (dp[3].X - dp[0].X) * v,
                dp[0].Y + (dp[1].Y - dp[0].Y) * u + (dp[3].Y - dp[0].Y) * v);
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            Vector dp = GetDrawPoints();
            Vector points = new Vector(8);
            points.Add(dp[0]);
            points.Add(At(dp, _X1Perc, 0));
            points.Add(At(dp, _X2Perc, _Y2Perc));
            points.Add(At(dp, _X3Perc, 0));
            points.Add(dp[1]);
            points.Add(dp[2]);
            points.Add(dp[3]);
            points.Add(dp[0]);
            DrawPolygon(grapher, ref bitmap, graphics, clipArea, drawMode, points);
        }
    }//class
}//ns
