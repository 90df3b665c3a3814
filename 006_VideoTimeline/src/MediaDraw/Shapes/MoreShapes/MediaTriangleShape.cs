/*
 * A triangle drawn inside a rectangle shape: corners 0 and 1 form its base, and the apex slides
 * along the opposite edge between corners 2 and 3, placed by CenterDelta. Draw and
 * GetControlPoints find the apex by walking the rectangle's draw points, and UpdateControlPoint
 * inverts that by projecting a dragged point onto the same edge. Drawing takes an outline-text
 * path with shadows when an outline effect is set, no transform applies and the draw mode is
 * normal; otherwise it takes the plain closed-polygon path. Both paths finish by drawing the
 * shape's text.
 */
using Lorbefen.MediaGis.Core;
using System;
using System.Drawing.Drawing2D;
using System.IO;
using System.Drawing;
using MediaDraw.TextDesigner;

namespace VideoTimeline.MediaDraw.Shapes.MoreShapes
{
    public class MediaTriangleShape : MediaBaseRectShape
    {
        /// <summary>
        /// Fraction of edge 3–2 between corner 3 and the apex; it is clamped to 0..1 wherever it is
        /// used, and 0.5 puts the apex at the middle of the edge.
        /// </summary>
        private double _CenterDelta = 0.5;

        public MediaTriangleShape()
        : base(PointReal.Empty, PointReal.Empty)
        {
        }

        public MediaTriangleShape(PointReal p1, PointReal p2)
        : base(p1, p2)
        {
        }

        public double CenterDelta
        {
            get { return _CenterDelta; }
            set { _CenterDelta = value; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // The version is read and ignored; the delta follows the base data directly.
            reader.ReadInt16(); // Version
            _CenterDelta = reader.ReadDouble();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short Version = 100;
            writer.Write(Version);
            writer.Write(_CenterDelta);
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            graphics.SmoothingMode = SmoothingMode;
            bool identityMatrix = TransformMatrix == null ||
                                    TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D);
            Vector drawPoints = GetDrawPoints();

            // The apex is found by travelling from corner 0 past corners 1 and 2, then (1 − delta)
            // of edge 2–3. With that edge 100 long and delta 0.25, travel stops 75 past corner 2,
            // which is 25 from corner 3.
            double Dist1_2 = Globals.Dist2D(drawPoints[3], drawPoints[2]);
            double Dist1_2_Delta = Dist1_2 * Math.Min(1.0, Math.Max(0.0, _CenterDelta));
            PointReal pt;
            int seg, ptOn;

            if (!drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) +
                                            Globals.Dist2D(drawPoints[1], drawPoints[2]) +
                                            Dist1_2 - Dist1_2_Delta,
                                            out pt, out seg, out ptOn))
            {
                // If the travel fails, neither the triangle nor its text is drawn.
                return;
            }
            // The closed triangle runs corner 0, corner 1, the apex, and back to corner 0.
            Vector translatedPoints = new Vector(4);

            translatedPoints.Add(drawPoints[0]);
            translatedPoints.Add(drawPoints[1]);
            translatedPoints.Add(pt);
            translatedPoints.Add(drawPoints[0]);
            Brush brush = null;
            // Any case that does not meet these conditions falls through to the DrawClosed path
            // below.
            if (identityMatrix && drawMode == ShapeDrawMode.Normal)
            {
                if (OutlineEffect != OutlineEffect.NoOutline)
                {
                    using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
                    {
                        // Points are converted to device coordinates because the GraphicsPath is
                        // drawn directly on graphics.
                        Point[] pts = {
                                    grapher.RealToPoint(translatedPoints[0]),
                                    grapher.RealToPoint(translatedPoints[1]),
                                    grapher.RealToPoint(translatedPoints[2]),
                                    grapher.RealToPoint(translatedPoints[3])
                                  };

                        brush = null;
                        // A gradient brush is sized to the shape's on-screen bounds; custom
                        // brushes and plain styles come from CreateBrush.
                        if (BrushStyle.CustomBrush == null)
                        {
                            if (BrushStyle.Style == FillStyle.QuickGradient ||
                                BrushStyle.Style == FillStyle.Gradient)
                            {
                                brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                            }
                            else
                            {
                                brush = BrushStyle.CreateBrush();
                            }
                        }
                        else
                        {
                            brush = BrushStyle.CreateBrush();
                        }

                        OutlineText text = new OutlineText();
                        text.EnableShadow(DropShadow.Visible);
                        // The shadow kinds are exclusive: extruded wins over diffused, which wins
                        // over a plain shadow, and all of them use the same colour, thickness and
                        // offset.
                        if (DropShadow.Visible)
                        {
                            text.SetNullShadow();
                            if (DropShadow.Extruded)
                            {
                                text.Extrude(DropShadow.Color,
                                            DropShadow.Thickness,
                                            new Point(DropShadow.OffsetX,
                                                        DropShadow.OffsetY));
                            }
                            else if (DropShadow.Diffused)
                            {
                                text.DiffusedShadow(DropShadow.Color,
                                            DropShadow.Thickness,
                                            new Point(DropShadow.OffsetX,
                                                        DropShadow.OffsetY));
                            }
                            else
                            {
                                text.Shadow(DropShadow.Color,
                                            DropShadow.Thickness,
                                            new Point(DropShadow.OffsetX,
                                                        DropShadow.OffsetY));
                            }
                        }
                        path.AddPolygon(pts);
                        SetOutlineEffect(text, brush);
                        text.DrawPath(graphics, path, true);
                        if (brush != null)
                            brush.Dispose();
                    }
                    // Text is drawn after the triangle so it sits on top, and the return skips the
                    // plain path.
                    DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);

                    return;
                }
            }
            brush = null;
            // On this path a gradient brush is installed as BrushStyle.CustomBrush only for the
            // duration of DrawClosed, then disposed and cleared, so the next draw builds a fresh
            // one sized to the current bounds. A custom brush set by a caller is left alone.
            if (BrushStyle.CustomBrush == null)
            {
                if (BrushStyle.Style == FillStyle.QuickGradient ||
                                BrushStyle.Style == FillStyle.Gradient)
                {
                    brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                    BrushStyle.CustomBrush = brush;
                }
            }

            // The normal pass always runs; a non-normal draw mode adds a second pass over it.
            translatedPoints.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, ShapeDrawMode.Normal);
            if (drawMode != ShapeDrawMode.Normal)
            {
                translatedPoints.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, drawMode);
            }
            if (brush != null)
            {
                brush.Dispose();
                BrushStyle.CustomBrush = null;
            }
            DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);
        }

        public override Vector GetControlPoints(Grapher grapher)
        {
            // The apex is appended after the base's control points; GetControlPointType and
            // UpdateControlPoint treat index 10 as this point. If the travel fails, no apex is
            // added.
            Vector result = base.GetControlPoints(grapher);
            Vector drawPoints = GetDrawPoints();
            double Dist1_2 = Globals.Dist2D(drawPoints[3], drawPoints[2]);
            double Dist1_2_Delta = Dist1_2 * Math.Min(1.0, Math.Max(0.0, _CenterDelta));
            PointReal pt;
            int seg, ptOn;

            if (drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) +
                                            Globals.Dist2D(drawPoints[1], drawPoints[2]) +
                                            Dist1_2 - Dist1_2_Delta,
                                            out pt, out seg, out ptOn))
            {
                result.Add(pt);
            }
            return result;
        }

        public override ControlPointType GetControlPointType(int index)
        {
            // Indices 0–9 belong to the base rectangle, and anything above them is the apex
            // handle, reported as a side point.
            if (index <= 9)
            {
                return base.GetControlPointType(index);
            }
            return ControlPointType.Side;
        }

        public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
        {
            if (index <= 9)
            {
                base.UpdateControlPoint(grapher, index, value);
                return;
            }
            // The change is bracketed by BeginUpdate/EndUpdate on Points; indices above 10 change
            // nothing.
            Points.BeginUpdate();
            if (index == 10)
            {
                Vector drawPoints = GetDrawPoints();
                // The dragged point is projected onto the line through corners 2 and 3, and its
                // distance from corner 3 over the edge length becomes the new delta. For example,
                // 50 along a 200-long edge gives 0.25, which Draw turns back into an apex 50 from
                // corner 3.
                PointReal ptPerpend = Globals.Perpend(value, drawPoints[2], drawPoints[3]);
                double Dist1_2 = Globals.Dist2D(drawPoints[3], drawPoints[2]);
                double Dist1_2_Delta = Globals.Dist2D(drawPoints[3], ptPerpend);
                _CenterDelta = Math.Max(0, Math.Min(1, Dist1_2_Delta / Dist1_2));
            }
            Points.EndUpdate();
        }
    }
}
