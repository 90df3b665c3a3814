/*
 * Draws a six-point star as the union of two triangles built from the shape's rectangle points,
 * then draws the shape's text on top. Drawing takes one of two paths: an outline-effect path that
 * renders through OutlineText with an optional shadow, or the plain path that fills and strokes
 * the polygon through DrawClosed. One extra control point, appended after the base class points,
 * carries CenterDelta: GetControlPoints places the point from the value, and UpdateControlPoint
 * writes the value back from a drag. CenterDelta is saved after the base data in a versioned
 * block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using MediaDraw.TextDesigner;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.Shapes.MoreShapes
{
    public class MediaSixPointStarShape : MediaBaseRectShape
    {
        #region Data Members
        /// <summary>
        /// Holds the fraction that places the custom control point between the centre and the
        /// midpoint of edge 2-3. UpdateControlPoint clamps it to 0 through 1, but the setter does
        /// not.
        /// </summary>
        double _CenterDelta = .5;
        #endregion//Data Members

        #region Constructor
        public MediaSixPointStarShape()
            : base(PointReal.Empty, PointReal.Empty) { }
        public MediaSixPointStarShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        {
        }

        #endregion //Constructor

        #region Properties
        public double CenterDelta
        {
            get { return _CenterDelta; }
            set { _CenterDelta = value; }
        }
        #endregion // Properties
        /// <summary>
        /// Reads the base data, a version short and then CenterDelta, in the same order that
        /// SaveToStream writes them.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            short version = reader.ReadInt16();
            _CenterDelta = reader.ReadDouble();
        }
        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            writer.Write(_CenterDelta);
        }
        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea,
            Region region, ShapeDrawMode drawMode)
        {
            graphics.SmoothingMode = SmoothingMode;
            // This flag is true when there is no transform or the transform equals identity. Only
            // then can the OutlineText path run, and that path does not apply TransformMatrix.
            bool isRotated = TransformMatrix == null || TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D);
            Vector drawPoints = GetDrawPoints();
            // The first triangle uses the midpoint of edge 2-3, the point halfway between the
            // midpoint of edge 1-2 and point 1, and the point halfway between the midpoint of 3-4
            // and point 0. Its first vertex is repeated to close it, which gives the four entries.
            Vector drawPoints2 = new Vector(4);
            drawPoints2.Add(new PointReal((drawPoints[2].X + drawPoints[3].X) / 2, (drawPoints[2].Y + drawPoints[3].Y) / 2));
            PointReal startPoint = new PointReal((drawPoints[1].X + drawPoints[2].X) / 2, (drawPoints[1].Y + drawPoints[2].Y) / 2);
            drawPoints2.Add(new PointReal((startPoint.X + drawPoints[1].X) / 2, (startPoint.Y + drawPoints[1].Y) / 2));
            startPoint = new PointReal((drawPoints[3].X + drawPoints[4].X) / 2, (drawPoints[3].Y + drawPoints[4].Y) / 2);
            drawPoints2.Add(new PointReal((startPoint.X + drawPoints[0].X) / 2, (startPoint.Y + drawPoints[0].Y) / 2));
            drawPoints2.Add(drawPoints2[0]);

            // The second triangle mirrors the first: a point on edge 1-2 nearer point 2, the
            // midpoint of edge 0-1, and the point halfway between the midpoint of 3-4 and point 3.
            // It is also closed by repeating its first vertex.
            Vector drawPoints3 = new Vector(4);
            startPoint = new PointReal((drawPoints[1].X + drawPoints[2].X) / 2,   (drawPoints[1].Y + drawPoints[2].Y) / 2);
            drawPoints3.Add(new PointReal((startPoint.X + drawPoints[2].X) / 2, (startPoint.Y + drawPoints[2].Y) / 2));
            drawPoints3.Add(new PointReal((drawPoints[0].X + drawPoints[1].X) / 2, (drawPoints[0].Y + drawPoints[1].Y) / 2));
            startPoint = new PointReal((drawPoints[3].X + drawPoints[4].X) / 2, (drawPoints[3].Y + drawPoints[4].Y) / 2);
            drawPoints3.Add(new PointReal((startPoint.X + drawPoints[3].X) / 2, (startPoint.Y + drawPoints[3].Y) / 2));
            drawPoints3.Add(drawPoints3[0]);

            PolygonShape poly1 = new PolygonShape(drawPoints2);
            PolygonShape poly2 = new PolygonShape(drawPoints3);
            ShapeList ipoly1 = new ShapeList();
            ShapeList ipoly2 = new ShapeList();
            ShapeList opoly = new ShapeList();
            ipoly1.Add(poly1);
            ipoly2.Add(poly2);
            // The union of the two overlapping triangles gives the star outline. If clipping
            // yields nothing, neither the star nor its text is drawn, and only the first result
            // polygon is ever used.
            ClipPolygon.PolygonClip(PolygonClipOperation.Union, ipoly1, ipoly2, opoly, null);
            if (opoly.Count == 0)
                return;
            Vector resultPoints = opoly[0].Points;

            // This branch runs only for a ShapeOnly draw with an outline effect chosen; every
            // other case falls through to DrawClosed.
            if (isRotated && drawMode == ShapeDrawMode.ShapeOnly && OutlineEffect != OutlineEffect.None)
            {
                GraphicsPath gp = new GraphicsPath(FillMode.Winding);
                try
                {
                    List<Point> intPoints = new List<Point>();
                    foreach (PointReal p in resultPoints)
                        intPoints.Add(grapher.RealToPoint(p));
                    Point[] points = intPoints.ToArray();
                    Brush brush;
                    brush = null;
                    // A gradient fill needs a target rectangle, so its brush is sized to Bounds in
                    // device coordinates. All other styles come from CreateBrush.
                    if (this.BrushStyle.CustomBrush == null &&
                        (this.BrushStyle.Style == FillStyle.QuickGradient || this.BrushStyle.Style == FillStyle.Gradient))
                        brush = this.BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                    else
                        brush = this.BrushStyle.CreateBrush();
                    OutlineText outlineText = new OutlineText();
                    outlineText.EnableShadow(DropShadow.Visible);
                    // An extruded shadow takes precedence over a diffused one, and a diffused
                    // shadow takes precedence over a plain one.
                    if (DropShadow.Visible)
                    {
                        outlineText.SetNullShadow();
                        if (DropShadow.Extruded)
                            outlineText.Extrude(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                        else
                 if (DropShadow.Diffused)
                            outlineText.DiffusedShadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                        else
                            outlineText.Shadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                    }

                    gp.AddPolygon(points);
                    SetOutlineEffect(outlineText, brush);
                    outlineText.DrawPath(graphics, gp, true);
                    if (brush != null)
                        brush.Dispose();

                }
                finally
                {
                    // The path is released even if drawing throws, but the brush is disposed only
                    // when drawing completes.
                    if (gp != null)
                        gp.Dispose();
                }
                this.DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);
                return;
            }
            Brush newBrush;
            newBrush = null;
            // DrawClosed takes its brush from BrushStyle, so a gradient brush sized to Bounds is
            // lent through CustomBrush for the draw. It is removed again afterwards, which leaves
            // CustomBrush null for the next draw.
            if (this.BrushStyle.CustomBrush == null &&
                (this.BrushStyle.Style == FillStyle.QuickGradient || this.BrushStyle.Style == FillStyle.Gradient))
            {
                newBrush = this.BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                this.BrushStyle.CustomBrush = newBrush;
            }
            // The shape is always filled and stroked first. A second pass with the requested mode
            // follows only when that mode is not ShapeOnly.
            resultPoints.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle,
                TransformMatrix, ShapeDrawMode.ShapeOnly);
            if (drawMode != ShapeDrawMode.ShapeOnly)
                resultPoints.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle,
                    TransformMatrix, drawMode);
            if (newBrush != null)
            {
                newBrush.Dispose();
                this.BrushStyle.CustomBrush = null;
            }
            this.DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);
        }
        /// <summary>
        /// Adds one point on the line from the centre of gravity toward the midpoint of edge 2-3,
        /// at CenterDelta times half the length of edge 1-2. For edge 1-2 of length 100 and
        /// CenterDelta 0.5, the point sits 25 units from the centre.
        /// </summary>
        public override Vector GetControlPoints(Grapher grapher)
        {
            Vector basePoints = base.GetControlPoints(grapher);
            Vector drawPoints = this.GetDrawPoints();
            PointReal cg;
            Globals.FindCG(drawPoints, out cg, Globals.Preferences.CentroidAsCG);
            double len0 = Globals.Dist2D(drawPoints[0], drawPoints[1]) / 2.0;
            double len1 = Globals.Dist2D(drawPoints[1], drawPoints[2]) / 2.0;
            double dif1 = _CenterDelta * len1;
            double ratio = len0 / len1;
            PointReal midPointT = new PointReal((drawPoints[2].X + drawPoints[3].X) / 2, (drawPoints[2].Y + drawPoints[3].Y) / 2);
            double angle = Globals.Angle2D(cg, midPointT);
            PointReal controlPoint = new PointReal(cg.X + Math.Cos(angle) * dif1, cg.Y + Math.Sin(angle) * dif1);
            basePoints.Add(controlPoint);
            return basePoints;
        }
        /// <summary>
        /// Indices up to 9 belong to the base class; any higher index is reported as the custom
        /// star control.
        /// </summary>
        public override ControlPointType GetControlPointType(int index)
        {
            if (index <= 9)
                return base.GetControlPointType(index);
            return ControlPointType.CustomControl;
        }
        public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
        {
            if (index <= 9)
                base.UpdateControlPoint(grapher, index, value);
            else
            {
                Points.BeginUpdate();
                // Only index 10, the point appended by GetControlPoints, changes state. Other
                // indices above 9 just open and close the update.
                if (index == 10)
                {
                    Vector drawPoints = this.GetDrawPoints();
                    PointReal cg;
                    Globals.FindCG(drawPoints, out cg, Globals.Preferences.CentroidAsCG);
                    double len0 = Globals.Dist2D(drawPoints[0], drawPoints[1]) / 2.0;
                    double len1 = Globals.Dist2D(drawPoints[1], drawPoints[2]) / 2.0;
                    double dif1 = _CenterDelta * len1;
                    double ratio = len0 / len1;
                    PointReal midPointT = new PointReal((drawPoints[2].X + drawPoints[3].X) / 2, (drawPoints[2].Y + drawPoints[3].Y) / 2);
                    double angle = Globals.Angle2D(cg, midPointT);
                    // The dragged point is projected onto the line from the centre to the
                    // midpoint, and the ratio of its distance from the centre to the full
                    // centre-to-midpoint distance becomes CenterDelta. With a 40-unit line and a
                    // projection 30 units out, the value becomes 0.75, and projections past the
                    // midpoint clamp to 1. Because d1 is a distance, dragging past the centre the
                    // other way also gives a positive value.
                    PointReal p = Globals.Perpend(value, cg, midPointT);
                    double d1 = Globals.Dist2D(cg, p); // this is the distance to the perpendicular line                
                    double d2 = Globals.Dist2D(cg, midPointT);
                    _CenterDelta = Math.Max(0, Math.Min(1, d1 / d2));
                }
                Points.EndUpdate();
            }
        }
    }
}
