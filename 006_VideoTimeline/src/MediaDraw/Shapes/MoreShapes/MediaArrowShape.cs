/*
 * Draws a block arrow inside the rectangle of its base shape, shaped by two persisted ratios. Draw
 * walks set distances along the outline from GetDrawPoints to find the arrow's corners. It then
 * draws the polygon either through an outline path with an optional shadow, or through the
 * vector's own closed drawing, and adds text either way. GetControlPoints appends one handle for
 * each ratio after the base handles, and UpdateControlPoint turns a drag of those handles back
 * into the ratios.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using MediaDraw.TextDesigner;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.Shapes.MoreShapes
{
    public class MediaArrowShape : MediaBaseRectShape
    {
        /// <summary>
        /// Share of the outline's second and fourth edges taken by the head, measured from the tip
        /// side; Draw clamps it to 0..1.
        /// </summary>
        double _ArrowDelta = 0.2;
        /// <summary>
        /// Half the shaft thickness as a share of the outline's last edge.
        /// </summary>
        double _ArrowSemiHeightDelta = 0.25;

        public MediaArrowShape() :
            base(PointReal.Empty, PointReal.Empty)
        {
        }

        public MediaArrowShape(PointReal p1, PointReal p2) :
            base(p1, p2)
        {
        }

        public double ArrowDelta
        {
            get
            {
                return _ArrowDelta;
            }
            set
            {
                _ArrowDelta = value;
            }
        }

        public double ArrowSemiHeightDelta
        {
            get
            {
                return _ArrowSemiHeightDelta;
            }
            set
            {
                _ArrowSemiHeightDelta = value;
            }
        }

        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);

            // No field depends on the version, but it is read to keep the stream aligned.
            int version = reader.ReadInt16();
            _ArrowDelta = reader.ReadDouble();
            _ArrowSemiHeightDelta = reader.ReadDouble();
        }

        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);

            short version = 100;
            writer.Write(version);

            writer.Write(_ArrowDelta);
            writer.Write(_ArrowSemiHeightDelta);
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            graphics.SmoothingMode = SmoothingMode;

            // The outline-effect path below draws plain screen points without TransformMatrix, so
            // it is used only when there is no transform or the transform is the identity.
            bool testing = TransformMatrix == null || TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D);

            // points
            Vector v = GetDrawPoints();
            PointReal p1;
            // The head starts d of the way along from the tip side, e.g. edges of 100 and d 0.2
            // put p1 80 along the first edge and p2 20 along the third, so the head is 20 long.
            double d = Math.Min(1, Math.Max(0, _ArrowDelta));
            int seg1, seg2;
            // If any walk along the outline fails, Draw returns before drawing the shape or its
            // text.
            if (!v.TravelDistance(Globals.Dist2D(v[0], v[1]) * (1 - d), out p1, out seg1, out seg2))
                return;

            PointReal pc;
            // pc, the arrow tip, is the midpoint of the second edge.
            if (!v.TravelDistance(Globals.Dist2D(v[0], v[1]) + Globals.Dist2D(v[1], v[2]) / 2.0, out pc, out seg1, out seg2))
                return;

            PointReal p2;
            if (!v.TravelDistance(Globals.Dist2D(v[0], v[1]) + Globals.Dist2D(v[1], v[2]) + Globals.Dist2D(v[2], v[3]) * d, out p2, out seg1, out seg2))
                return;

            PointReal p3;
            double h = Globals.Dist2D(v[3], v[4]);
            // Half shaft width, e.g. a side of 40 and a ratio of 0.25 give 10, so the shaft is 20
            // wide and centered on the last edge.
            double dh = h * _ArrowSemiHeightDelta;
            if (!v.TravelDistance(Globals.Dist2D(v[0], v[1]) + Globals.Dist2D(v[1], v[2]) + Globals.Dist2D(v[2], v[3]) + h / 2.0 - dh, out p3, out seg1, out seg2))
                return;

            PointReal p5;
            if (!v.TravelDistance(Globals.Dist2D(v[0], v[1]) + Globals.Dist2D(v[1], v[2]) / 2.0 + dh, out p5, out seg1, out seg2))
                return;

            // px is p2 projected onto the shaft line p3–p5, the corner where head and shaft meet
            // on that side.
            PointReal px = Globals.Perpend(p2, p3, p5);

            PointReal p4;
            if (!v.TravelDistance(Globals.Dist2D(v[0], v[1]) + Globals.Dist2D(v[1], v[2]) + Globals.Dist2D(v[2], v[3]) + h / 2.0 + dh, out p4, out seg1, out seg2))
                return;

            PointReal p6;
            if (!v.TravelDistance(Globals.Dist2D(v[0], v[1]) + (h / 2.0 - dh), out p6, out seg1, out seg2))
                return;

            // py is the matching corner on the other side, p1 projected onto the line p4–p6.
            PointReal py = Globals.Perpend(p1, p4, p6);

            OutlineText outline;

            if (testing && drawMode == ShapeDrawMode.Normal && OutlineEffect != OutlineEffect.None)
            {
                using (GraphicsPath gp = new GraphicsPath(FillMode.Winding))
                {
                    Point[] pts = new Point[]{
                        grapher.RealToPoint(p1),
                        grapher.RealToPoint(pc),
                        grapher.RealToPoint(p2),
                        grapher.RealToPoint(px),
                        grapher.RealToPoint(p3),
                        grapher.RealToPoint(p4),
                        grapher.RealToPoint(py),
                        grapher.RealToPoint(p1),
                    };

                    // Gradient fills are sized to the shape's screen bounds; other styles use the
                    // plain brush.
                    Brush brush = null;
                    if (BrushStyle.CustomBrush == null
                        && (BrushStyle.Style == FillStyle.QuickGradient
                            || BrushStyle.Style == FillStyle.Gradient))
                        brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                    else
                        brush = BrushStyle.CreateBrush();

                    outline = new OutlineText();
                    outline.EnableShadow(DropShadow.Visible);
                    if (DropShadow.Visible)
                    {
                        outline.SetNullShadow();
                        if (DropShadow.Extruded)
                            outline.Extrude(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                        else if (DropShadow.Diffused)
                            outline.DiffusedShadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                        else
                            outline.Shadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                    }
                    gp.AddPolygon(pts);
                    SetOutlineEffect(outline, brush);
                    outline.DrawPath(graphics, gp, true);
                    if (brush != null)
                        brush.Dispose();
                }


                // Text is drawn on top, then the method returns so the polygon is not drawn a
                // second time.
                DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);

                return;
            }

            Brush brush2 = null;
            if (BrushStyle.CustomBrush == null
                && (BrushStyle.Style == FillStyle.QuickGradient
                    || BrushStyle.Style == FillStyle.Gradient))
            {
                // The gradient is set as CustomBrush only for the DrawClosed calls, then disposed
                // and cleared below so later draws rebuild it.
                brush2 = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                BrushStyle.CustomBrush = brush2;
            }

            Vector vert2 = new Vector(4);
            vert2.AddRange(new PointReal[] { p1, pc, p2, px, p3, p4, py, p1 });
            // Always drawn in Normal mode first; a different mode is drawn again as a second pass
            // over it.
            vert2.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, ShapeDrawMode.Normal);
            if (drawMode != ShapeDrawMode.Normal)
                vert2.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, drawMode);

            if (brush2 != null)
            {
                brush2.Dispose();
                BrushStyle.CustomBrush = null;
            }

            DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);
        }

        public override Vector GetControlPoints(Grapher grapher)
        {
            Vector v = base.GetControlPoints(grapher);

            // The first handle sits where p2 would, a clamped ArrowDelta of the way along the
            // third edge.
            Vector vert = GetDrawPoints();
            double dbase = Globals.Dist2D(vert[2], vert[3]);
            double dname1 = dbase * Math.Min(1, Math.Max(0, _ArrowDelta));
            PointReal px;
            int seg1, seg2;
            if (vert.TravelDistance(Globals.Dist2D(vert[0], vert[1]) + Globals.Dist2D(vert[1], vert[2]) + dname1, out px, out seg1, out seg2))
                v.Add(px);

            double dsemheight = Globals.Dist2D(vert[3], vert[4]);
            // The second handle sits where p3 would, below the middle of the last edge; the ratio
            // is clamped to 0..1 here.
            double dname2 = dsemheight * Math.Min(1, Math.Max(0, _ArrowSemiHeightDelta));
            if (vert.TravelDistance(Globals.Dist2D(vert[0], vert[1]) + Globals.Dist2D(vert[1], vert[2]) + Globals.Dist2D(vert[2], vert[3]) + Globals.Dist2D(vert[3], vert[4]) / 2.0 - dname2, out px, out seg1, out seg2))
                v.Add(px);

            return v;
        }

        public override ControlPointType GetControlPointType(int index)
        {
            // Indices 10 and 11 are the two handles appended by GetControlPoints; lower indices
            // belong to the base shape.
            if (index <= 9)
                return base.GetControlPointType(index);

            return ControlPointType.ExtraPoint;
        }

        public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
        {
            if (index <= 9)
                base.UpdateControlPoint(grapher, index, value);
            else
            {
                Points.BeginUpdate();

                if (index == 10)// _ArrowDelta point
                {
                    Vector vert = GetDrawPoints();
                    // The drag is projected onto the third edge, and the distance from its start
                    // to that point over the edge length gives the ratio, e.g. 30 on an edge of
                    // 100 gives 0.3.
                    PointReal qv = Globals.Perpend(value, vert[2], vert[3]);
                    double dbase = Globals.Dist2D(vert[3], vert[2]);
                    double dname1 = Globals.Dist2D(vert[2], qv);
                    _ArrowDelta = Math.Max(0, Math.Min(1, dname1 / dbase));
                }
                else if (index == 11)// _ArrowSemiHeightDelta point
                {
                    Vector vert = GetDrawPoints();
                    PointReal qv = Globals.Perpend(value, vert[3], vert[4]);
                    PointReal mp = new PointReal((vert[3].X + vert[4].X) / 2.0, (vert[3].Y + vert[4].Y) / 2.0);
                    double h = Globals.Dist2D(vert[3], vert[4]);
                    // The distance is unsigned, so a drag the same distance either side of the
                    // midpoint gives the same ratio, e.g. 8 on a side of 40 gives 0.2.
                    double dname2 = Globals.Dist2D(mp, qv);
                    // Distance from the edge midpoint over the whole edge. The bounds keep the
                    // shaft from vanishing or filling the whole head.
                    _ArrowSemiHeightDelta = Math.Max(0.01, Math.Min(0.49, dname2 / h));
                }

                Points.EndUpdate();
            }
        }
    }
}
