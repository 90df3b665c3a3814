using System;
using System.IO;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Rectangle divided into equal rows and columns; the cell lines are drawn with the shape's
    /// pen over the filled box and turn with its rotation.
    /// </summary>
    public class TableShape : RectangleShape
    {
        private int _Rows = 2;
        private int _Columns = 2;

        public TableShape() : this(PointReal.Empty, PointReal.Empty)
        {
        }

        public TableShape(PointReal p1, PointReal p2) : base(p1, p2)
        {
        }

        public int Rows
        {
            get { return _Rows; }
            set { _Rows = Math.Max(1, value); }
        }

        public int Columns
        {
            get { return _Columns; }
            set { _Columns = Math.Max(1, value); }
        }

        public override void LoadFromStream(BinaryReader r)
        {
            base.LoadFromStream(r);
            // Read order must match SaveToStream: rows, then columns, after the rectangle data.
            _Rows = Math.Max(1, r.ReadInt32());
            _Columns = Math.Max(1, r.ReadInt32());
        }

        public override void SaveToStream(BinaryWriter w)
        {
            base.SaveToStream(w);
            w.Write(_Rows);
            w.Write(_Columns);
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
            if (PenStyle.Style == LineStyle.None || DrawPoints.Count < 4 || (_Rows < 2 && _Columns < 2))
                return;

            // Corners in drawing order: Emin, (Xmax,Ymin), Emax, (Xmin,Ymax), already rotated.
            PointReal[] c = new PointReal[4];
            for (int i = 0; i < 4; i++)
                c[i] = (TransformMatrix == null) ? DrawPoints[i] : Globals.TransformPoint2D(DrawPoints[i], TransformMatrix);

            Pen pen = PenStyle.CustomPen ?? PenStyle.CreatePen(grapher.GetPixelsForPen(PenStyle.Thickness));
            try
            {
                // Row lines join the left and right edges, column lines the bottom and top edges.
                for (int i = 1; i < _Rows; i++)
                {
                    double t = (double)i / _Rows;
                    graphics.DrawLine(pen, grapher.RealToPoint(Lerp(c[0], c[3], t)), grapher.RealToPoint(Lerp(c[1], c[2], t)));
                }
                for (int i = 1; i < _Columns; i++)
                {
                    double t = (double)i / _Columns;
                    graphics.DrawLine(pen, grapher.RealToPoint(Lerp(c[0], c[1], t)), grapher.RealToPoint(Lerp(c[3], c[2], t)));
                }
            }
            finally
            {
                if (pen != PenStyle.CustomPen)
                    pen.Dispose();
            }
        }

        private static PointReal Lerp(PointReal a, PointReal b, double t)
        {
            return new PointReal(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t);
        }
    }
}
