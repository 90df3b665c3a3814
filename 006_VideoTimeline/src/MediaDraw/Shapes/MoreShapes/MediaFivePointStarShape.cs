using System;
using System.IO;
using System.Drawing;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes.MoreShapes
{
    /// <summary>
    /// Five-pointed star inscribed in the shape's (rotatable) rectangle, one tip at the top;
    /// CenterDelta is the inner radius as a fraction of the outer one.
    /// </summary>
    public class MediaFivePointStarShape : MediaBaseRectShape
    {
        /// <summary>
        /// Inner corners' distance from the centre relative to the tips; 0.38 gives the regular
        /// star.
        /// </summary>
        private double _CenterDelta = 0.38;

        public MediaFivePointStarShape()
            : base(PointReal.Empty, PointReal.Empty)
        { }

        public MediaFivePointStarShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        { }

        public double CenterDelta
        {
            get { return _CenterDelta; }
            set { _CenterDelta = value; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            //version
            reader.ReadInt16();
            _CenterDelta = reader.ReadDouble();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            //version
            short version = 100;
            writer.Write(version);
            writer.Write(_CenterDelta);
        }

        /// <summary>
        /// The ten corners are placed on the unrotated ellipse inscribed in the rectangle
        /// (u along edge 0-1, v along edge 1-2), then mapped through the rectangle's corners so
        /// rotation follows. dp[3] is the top left, dp[2] the top right corner.
        /// </summary>
        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            Vector dp = GetDrawPoints();
            Vector points = new Vector(11);
            double inner = Math.Max(0, Math.Min(1, _CenterDelta));
            for (int i = 0; i < 10; i++)
            {
                double r = (i % 2 == 0) ? 0.5 : 0.5 * inner;
                double a = Math.PI / 2 + i * Math.PI / 5;
                double u = 0.5 + r * Math.Cos(a);
                double v = 0.5 + r * Math.Sin(a);
                points.Add(new PointReal(dp[0].X + (dp[1].X - dp[0].X) * u + (dp[3].X - dp[0].X) * v,
                    dp[0].Y + (dp[1].Y - dp[0].Y) * u + (dp[3].Y - dp[0].Y) * v));
            }
            points.Add(points[0]);
            DrawPolygon(grapher, ref bitmap, graphics, clipArea, drawMode, points);
        }
    }//class
}//ns
