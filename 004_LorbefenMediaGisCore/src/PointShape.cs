/*
 * A single-point shape with its own colour: it draws as a small circle whose pixel size follows
 * the device DPI and global preferences, stores its colour after the base shape data, and answers
 * relationship queries by testing its one point against the other shape's point, polyline or
 * polygon.
 */
using System.IO;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
    public class PointShape : BaseShape
    {
        private Color _color = Color.Black;

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public PointShape() : this(PointReal.Empty, Color.Black)
        {
        }

        public PointShape(PointReal p, Color clr) : base(1, false)  
        {
            Color = clr;
            Points.Add(p);
            Bounds = new RectReal(p, p);
        }

        public PointShape(PointReal p) : this(p, Color.Black)
        {
        }

        public override void Draw(Grapher grapher, 
                                ref Bitmap bitmap, 
                                Graphics graphics, 
                                RectReal clipArea, 
                                Region region, 
                                ShapeDrawMode drawMode)
        {
            // The point is transformed and culled against the clip area before conversion to
            // pixels, so off-screen points draw nothing.
            PointReal p1 = Globals.TransformPoint2D(Points[0], TransformMatrix);
            if (!Globals.IsPointInBox2D(p1, clipArea))
                return;

            Point p = grapher.RealToPoint(p1);
        
            // Example: DpiY 96, PointWidth 48 and PointSize 3 give 96/48 + 3 = 5 pixels; the sum
            // is truncated to int.
            int size = (int)(graphics.DpiY/Globals.Preferences.PointWidth + Globals.Preferences.PointSize);

            // Draw modes other than the three below leave the pen transparent.
            Color color = System.Drawing.Color.Transparent;
            if (drawMode == Core.ShapeDrawMode.Normal)
                color = this.Color;
            else if (drawMode == Core.ShapeDrawMode.RubberPen)
                color = Globals.Preferences.RubberColor;
            else if (drawMode == Core.ShapeDrawMode.Selection)
                color = Globals.Preferences.SelectionPenColor;

            using (Pen pen = new Pen(color, 1))
            {
                // Centres the circle on the point; for odd sizes integer division shifts it half a
                // pixel up and left.
                graphics.DrawEllipse(pen, (p.X - size / 2), (p.Y - size / 2), size, size);
            }
        }

        public override void LoadFromStream(BinaryReader r)
        {
            base.LoadFromStream(r);
            _color = Globals.ReadColor(r);
            // Runs after the colour is read, matching SaveToStream's order, then freezes the point
            // list and recomputes bounds from the loaded point.
            Points.CanGrow = false;
            UpdateBounds(null);
        }

        public override void SaveToStream(BinaryWriter w)
        {
            base.SaveToStream(w);            
            Globals.WriteColor(_color, w);
        }

        // Relationship Routines

        public override bool FullyContains(BaseShape shape)
        {
            return false;
        }

        public override bool Contains(BaseShape shape)
        {
            return false;
        }

        public override bool Intersects(BaseShape shape)
        {
            if (shape.Points.Count == 0)
                return false;
            // One-point shapes compare by fuzzy equality; longer shapes are tested as a polyline
            // with zero tolerance, true only when the point lies on a segment.
            if (shape.Points.Count == 1)
                return (shape.Points[0].IsFuzzEqualTo(this.Points[0]));

            double t = 0;
            return (shape.DrawPoints.PointOnPolyLine2D(this.Points[0], ref t, 0, TransformMatrix) == Globals.PICKED_SEGMENT);
        }

        public override bool ContainsCentroid(BaseShape shape)
        {
            PointReal C = new PointReal();
            shape.Centroid(out C.X, out C.Y);
            return Points[0].IsFuzzEqualTo(C);
        }

        public override bool Outside(BaseShape shape)
        {
            // A one-point shape always counts as outside, even when it coincides with this point;
            // open shapes count as outside too, while closed ones do so when the point is outside
            // or on the boundary.
            if (shape.Points.Count == 1)
                return true;

            if (shape.IsClosed())
            {
                double t = 0;
                int r = shape.DrawPoints.PointInPolygon2D(this.Points[0], out t, 0, TransformMatrix);
                return (r == Globals.PICKED_NONE || r == Globals.PICKED_SEGMENT);
            }

            return true;
        }

        public override bool FullyOutside(BaseShape shape)
        {
            if (shape.Points.Count == 0)
                return true;
            // Uses exact inequality here, unlike the fuzzy test in Intersects.
            if (shape.Points.Count == 1)
                return (shape.Points[0] != Points[0]);

            double t = 0;
            if (shape.IsClosed())
            {
                // Only a strictly outside result counts; a point on the boundary is not fully
                // outside.
                return (shape.DrawPoints.PointInPolygon2D(this.Points[0], out t, 0, TransformMatrix) == Globals.PICKED_NONE);
            }

            return (shape.DrawPoints.PointOnPolyLine2D(this.Points[0], ref t, 0, TransformMatrix) == Globals.PICKED_NONE);
        }
    }
}
