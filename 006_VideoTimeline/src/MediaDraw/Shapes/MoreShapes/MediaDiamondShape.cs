/*
 * Draws a diamond through the midpoints of the rectangle's four edges, so it turns with the
 * shape's rotation; the stream adds only a version number after the base data.
 */
using System;
using System.IO;
using System.Drawing;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes.MoreShapes
{
    /// <summary>
    /// Diamond whose four corners are the edge midpoints of the shape's (rotatable) rectangle.
    /// </summary>
    public class MediaDiamondShape : MediaBaseRectShape
    {
        public MediaDiamondShape()
            : base(PointReal.Empty, PointReal.Empty)
        { }

        public MediaDiamondShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        { }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            //version
            reader.ReadInt16();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            //version
            short version = 100;
            writer.Write(version);
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            // The loop reads dp[0] to dp[4], so the draw points must hold at least five; for i = 3
            // the fourth corner is the midpoint of dp[3] and dp[4].
            Vector dp = GetDrawPoints();
            Vector points = new Vector(5);
            for (int i = 0; i < 4; i++)
                points.Add(new PointReal((dp[i].X + dp[i + 1].X) / 2, (dp[i].Y + dp[i + 1].Y) / 2));
            // Repeating the first corner closes the ring for DrawPolygon.
            points.Add(points[0]);
            DrawPolygon(grapher, ref bitmap, graphics, clipArea, drawMode, points);
        }
    }//class
}//ns
