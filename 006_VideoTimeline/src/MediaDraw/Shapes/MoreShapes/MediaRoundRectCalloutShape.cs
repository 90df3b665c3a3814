/*
 * Draws a rectangle with rounded corners joined to a triangular pointer, and lets the user reshape
 * the pointer and the corner radius with extra drag handles. Six fractions place the pointer: two
 * give the first base corner, two give the tip and two give the second base corner, all measured
 * against the edges of the shape's draw points. Draw and GetControlPoints derive the same three
 * pointer points by the same steps, and UpdateControlPoint turns a dragged handle back into those
 * fractions or the radius. SaveToStream writes the fractions and radius after the base class data,
 * and LoadFromStream reads them back in the same order.
 */
namespace VideoTimeline.MediaDraw.Shapes.MoreShapes
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Windows.Forms;
    using global::MediaDraw.TextDesigner;
    using Lorbefen.MediaGis.Core;

    /// <summary>
    /// Control points up to index 9 are left to the base rectangle; indices 10 to 13 are the
    /// pointer's first base corner, its tip, its second base corner and the radius handle, in the
    /// order GetControlPoints appends them.
    /// </summary>
    public class MediaRoundRectCalloutShape : MediaBaseRectShape
    {
        /// <summary>
        /// Corner radius in real units; Draw clamps it to zero or more and to a third of the
        /// shape's smaller side, so the stored value can exceed what is drawn.
        /// </summary>
        private double _Radius;
        /// <summary>
        /// Fraction along draw-point edge 0→1, and along edge 2→3 measured back from point 3, that
        /// places the first pointer base corner; Draw and GetControlPoints clamp it to 0..1.
        /// </summary>
        private double _X1Perc = 0.2;
        /// <summary>
        /// Fraction along edge 3→4 from point 3 that sets how far across the shape the first base
        /// corner sits; it is clamped to 0..1 when used, so 0.99 puts the corner close to point 4's
        /// end of that edge.
        /// </summary>
        private double _Y1Perc = 0.99;
        /// <summary>
        /// Tip offset: X2Perc times the length of edge 0→1 is added to the X of draw point 3, with
        /// no clamping.
        /// </summary>
        private double _X2Perc = 0.3;
        /// <summary>
        /// Y2Perc times the length of edge 1→2 is added to the Y of draw point 3; a value below -1
        /// carries the tip past the far side of the box, so the pointer sticks out. For a 100 by 50
        /// box with point 3 at (0,50), the defaults give a tip at (30,-7.5).
        /// </summary>
        private double _Y2Perc = -1.15;
        /// <summary>
        /// Same role as X1Perc and Y1Perc, for the second pointer base corner.
        /// </summary>
        private double _X3Perc = 0.4;
        private double _Y3Perc = 0.99;

        /// <summary>
        /// Both corners start as PointReal.Empty; the shape gets its real extent from the points
        /// set later.
        /// </summary>
        public MediaRoundRectCalloutShape()
            : base(PointReal.Empty, PointReal.Empty)
        {
        }

        public MediaRoundRectCalloutShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        {
        }

        public double Radius
        {
            get
            {
                return _Radius;
            }

            set
            {
                _Radius = value;
            }
        }

        public double X1Perc
        {
            get
            {
                return _X1Perc;
            }

            set
            {
                _X1Perc = value;
            }
        }

        public double Y1Perc
        {
            get
            {
                return _Y1Perc;
            }

            set
            {
                _Y1Perc = value;
            }
        }

        public double X2Perc
        {
            get
            {
                return _X2Perc;
            }

            set
            {
                _X2Perc = value;
            }
        }

        public double Y2Perc
        {
            get
            {
                return _Y2Perc;
            }

            set
            {
                _Y2Perc = value;
            }
        }

        public double X3Perc
        {
            get
            {
                return _X3Perc;
            }

            set
            {
                _X3Perc = value;
            }
        }

        public double Y3Perc
        {
            get
            {
                return _Y3Perc;
            }

            set
            {
                _Y3Perc = value;
            }
        }

        /// <summary>
        /// Reads the fields in exactly the order SaveToStream writes them, after the base class
        /// data, so the two methods must be changed together.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // Consumes the Int16 size marker that SaveToStream writes; the seven doubles that
            // follow are read whatever its value.
            int feature_size = reader.ReadInt16();
            {
                _X1Perc = reader.ReadDouble();
                _Y1Perc = reader.ReadDouble();
                _X2Perc = reader.ReadDouble();
                _Y2Perc = reader.ReadDouble();
                _X3Perc = reader.ReadDouble();
                _Y3Perc = reader.ReadDouble();
                // Radius is last in the record although it is declared first.
                _Radius = reader.ReadDouble();
            }
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // Fixed marker written ahead of the shape's own fields; LoadFromStream reads it as an
            // Int16 to stay aligned.
            short feature_size = 100;
            writer.Write(feature_size);
            writer.Write(_X1Perc);
            writer.Write(_Y1Perc);
            writer.Write(_X2Perc);
            writer.Write(_Y2Perc);
            writer.Write(_X3Perc);
            writer.Write(_Y3Perc);
            writer.Write(_Radius);
        }

        /// <summary>
        /// Builds an outline, either the plain draw-point polygon or a rounded rectangle, unions it
        /// with the pointer triangle through ClipPolygon.PolygonClip, and draws the first polygon
        /// of the union. A failed distance walk or an empty union ends the call with nothing drawn.
        /// </summary>
        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            graphics.SmoothingMode = this.SmoothingMode;
            // A null matrix counts as identity; identity is required for the outline-effect
            // branch.
            bool isIdentity = this.TransformMatrix == null || this.TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D);

            // The draw points are walked as one polyline, and indices 0 to 4 are read, so at least
            // five points are needed. TravelDistance gives the point a given distance from the
            // start of that walk and returns false when it cannot.
            Vector dPts = this.GetDrawPoints();
            double dist = Globals.Dist2D(dPts[0], dPts[1]);
            // First base corner, step one: a point on edge 0→1 at X1Perc of its length. In a 100
            // by 50 box with points (0,0),(100,0),(100,50),(0,50),(0,0) and X1Perc 0.2, p1 is
            // (20,0).
            double d = dist * Math.Min(1.0, Math.Max(0.0, _X1Perc));
            PointReal p1;

            int seg, j;
            if (!dPts.TravelDistance(d, out p1, out seg, out j))
            {
                return;
            }

            dist = Globals.Dist2D(dPts[2], dPts[3]);
            d = dist * Math.Min(1.0, Math.Max(0.0, _X1Perc));
            PointReal p2;
            // Walking edges 0→1 and 1→2 in full, then edge 2→3 less d, lands on edge 2→3 opposite
            // p1; in the example the walk is 100+50+100-20 = 230, giving p2 at (20,50).
            if (!dPts.TravelDistance(
                Globals.Dist2D(dPts[0], dPts[1]) +
                Globals.Dist2D(dPts[1], dPts[2]) +
                dist - d, out p2, out seg, out j))
            {
                return;
            }

            dist = Globals.Dist2D(dPts[3], dPts[4]);
            // p3 lies on edge 3→4 at Y1Perc of its length from point 3; with Y1Perc 0.99 the walk
            // of 250+49.5 gives (0,0.5).
            d = dist * Math.Min(1.0, Math.Max(0.0, _Y1Perc));
            PointReal p3;
            if (!dPts.TravelDistance(
                Globals.Dist2D(dPts[0], dPts[1]) +
                Globals.Dist2D(dPts[1], dPts[2]) +
                Globals.Dist2D(dPts[2], dPts[3]) + d, out p3, out seg, out j))
            {
                return;
            }

            // Globals.Perpend against the line p1–p2 carries p3's offset across to the pointer's
            // column, so p becomes (20,0.5) in the example.
            PointReal p = Globals.Perpend(p3, p1, p2);

            dist = Globals.Dist2D(dPts[0], dPts[1]);
            double lenDiff = dist * _X2Perc;
            dist = Globals.Dist2D(dPts[1], dPts[2]);
            double heightDiff = dist * _Y2Perc;
            // The tip is offset in plain X and Y from draw point 3, not along the edges, so it
            // does not follow the edge directions the base corners use.
            PointReal p5 = new PointReal(dPts[3].X + lenDiff, dPts[3].Y + heightDiff);

            dist = Globals.Dist2D(dPts[0], dPts[1]);
            // Repeats the three walks with X3Perc and Y3Perc for the second base corner, reusing
            // p1, p2 and p3, so p must already be fixed. In the example, values of 0.4 and 0.99
            // give p4 at (40,0.5).
            d = dist * Math.Min(1.0, Math.Max(0.0, _X3Perc));
            if (!dPts.TravelDistance(d, out p1, out seg, out j))
            {
                return;
            }

            dist = Globals.Dist2D(dPts[2], dPts[3]);
            d = dist * Math.Min(1.0, Math.Max(0.0, _X3Perc));
            if (!dPts.TravelDistance(
                Globals.Dist2D(dPts[0], dPts[1]) +
                Globals.Dist2D(dPts[1], dPts[2]) +
                dist - d, out p2, out seg, out j))
            {
                return;
            }

            dist = Globals.Dist2D(dPts[3], dPts[4]);
            d = dist * Math.Min(1.0, Math.Max(0.0, _Y3Perc));
            if (!dPts.TravelDistance(
                Globals.Dist2D(dPts[0], dPts[1]) +
                Globals.Dist2D(dPts[1], dPts[2]) +
                Globals.Dist2D(dPts[2], dPts[3]) + d, out p3, out seg, out j))
            {
                return;
            }

            PointReal p4 = Globals.Perpend(p3, p1, p2);

            // A transformed shape drawn in a non-default mode skips the rounded corners: the raw
            // draw-point polygon is unioned with the triangle p, p5, p4, closed back on p. No text
            // is drawn on this path.
            if (!isIdentity && drawMode != ShapeDrawMode.DEFAULT)
            {
                PolygonShape shape1 = new PolygonShape(dPts.ToArray());
                PolygonShape shape2 = new PolygonShape(new PointReal[] { p, p5, p4, p });
                ShapeList polygons1 = new ShapeList();
                ShapeList polygons2 = new ShapeList();
                ShapeList result = new ShapeList();
                polygons1.Add(shape1);
                polygons2.Add(shape2);
                // Only result[0] is drawn; any further polygons the union returns are left out.
                Lorbefen.MediaGis.Core.ClipPolygon.PolygonClip(PolygonClipOperation.Union, polygons1, polygons2, result, null);
                if (result.Count == 0)
                {
                    return;
                }

                Vector points1 = result[0].Points;
                Brush drawBrush = null;
                if (this.BrushStyle.CustomBrush == null)
                {
                    if (this.BrushStyle.Style == FillStyle.QuickGradient || this.BrushStyle.Style == FillStyle.Gradient)
                    {
                        // A gradient brush fitted to the union's screen bounds is parked in
                        // CustomBrush for the DrawClosed calls and removed afterwards, so a brush
                        // the caller set beforehand is left in place.
                        drawBrush = this.BrushStyle.CreateGradientBrush(grapher.RealToRect(points1.Bounds));
                        this.BrushStyle.CustomBrush = drawBrush;
                    }
                }

                // The default pass always runs here; a second pass in the requested mode then
                // draws the same outline again.
                points1.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, ShapeDrawMode.DEFAULT);
                if (drawMode != ShapeDrawMode.DEFAULT)
                {
                    points1.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, drawMode);
                }

                if (drawBrush != null)
                {
                    drawBrush.Dispose();
                    this.BrushStyle.CustomBrush = null;
                }

                return;
            }

            // Bounds in the space the path is built in; only its width and height feed the radius
            // clamp.
            RectReal r = isIdentity ?
                this.Bounds :
                Globals.TransformRect2D(this.Bounds, this.TransformMatrix);

            // Negative radii become zero, and a radius reaching a third of either side is cut to a
            // third of the smaller side: for a 90 by 30 box and radius 15, 15 ≥ 10, so 10 is used.
            double radius = Math.Max(0.0, this._Radius);
            if (radius >= r.Width / 3.0 || radius >= r.Height / 3.0)
            {
                radius = Math.Min(r.Width / 3.0, r.Height / 3.0);
            }

            PointReal[] pts =
            {
                isIdentity ? Points[0] : Globals.TransformPoint2D(Points[0], TransformMatrix),
                isIdentity ? Points[1] : Globals.TransformPoint2D(Points[1], TransformMatrix)
            };

            RectReal r1 = new RectReal(pts[0], pts[1]);
            r1.Normalize();

            // Arc centres sit radius in from each corner: 0 at min X and min Y, 1 at max X and min
            // Y, 2 at max X and max Y, 3 at min X and max Y.
            PointReal[] arcCenters = new PointReal[]
            {
                new PointReal(r1.Xmin + radius, r1.Ymin + radius),
                new PointReal(r1.Xmax - radius, r1.Ymin + radius),
                new PointReal(r1.Xmax - radius, r1.Ymax - radius),
                new PointReal(r1.Xmin + radius, r1.Ymax - radius)
            };

            double centerX = 0, centerY = 0;
            MatrixReal rotation = null;
            // The rotation turns about the midpoint of the two untransformed corner points and is
            // applied to each flattened path point at the end.
            if (RotateAngle != 0)
            {
                centerX = (Points[0].X + Points[1].X) / 2.0;
                centerY = (Points[0].Y + Points[1].Y) / 2.0;
                rotation = Globals.Rotate2D(RotateAngle, Globals.Point2D(centerX, centerY));
            }

            Vector vPts;
            using (GraphicsPath gp = new GraphicsPath(FillMode.Winding))
            {
                // When rotated, the graphics transform is reset and the path is built relative to
                // the screen centre of the shape, then turned about the shape's centre like the tail.
                Point center = new Point(0, 0);
                if (RotateAngle != 0)
                {
                    graphics.ResetTransform();
                    center = grapher.RealToPoint(new PointReal((Points[0].X + Points[1].X) / 2.0, (Points[0].Y + Points[1].Y) / 2));
                }

                // The path is built in screen pixels: the arc at centre 3 first, then a line, and
                // so on round centres 2, 1 and 0.
                RectReal rect = new RectReal(arcCenters[3].X - radius, arcCenters[3].Y - radius, arcCenters[3].X + radius, arcCenters[3].Y + radius);

                Rectangle rectangle = grapher.RealToRect(rect);
                rectangle.Offset(-center.X, -center.Y);
                // An arc whose pixel box has no width or height, as with radius 0, is skipped,
                // leaving only the straight lines.
                if (rectangle.Width > 0 && rectangle.Height > 0)
                {
                    gp.AddArc(rectangle, 180, 90);
                }

                Point pt1 = grapher.RealToPoint(new PointReal(arcCenters[3].X, arcCenters[3].Y + radius));
                pt1.Offset(-center.X, -center.Y);
                Point pt2 = grapher.RealToPoint(new PointReal(arcCenters[2].X - radius, arcCenters[2].Y + radius));
                pt2.Offset(-center.X, -center.Y);
                gp.AddLine(pt1, pt2);

                rect = new RectReal(arcCenters[2].X - radius, arcCenters[2].Y - radius, arcCenters[2].X + radius, arcCenters[2].Y + radius);

                rectangle = grapher.RealToRect(rect);
                rectangle.Offset(-center.X, -center.Y);
                if (rectangle.Width > 0 && rectangle.Height > 0)
                {
                    gp.AddArc(rectangle, 270, 90);
                }

                pt1 = grapher.RealToPoint(new PointReal(arcCenters[2].X + radius, arcCenters[2].Y - radius));
                pt1.Offset(-center.X, -center.Y);
                pt2 = grapher.RealToPoint(new PointReal(arcCenters[1].X + radius, arcCenters[1].Y + radius));
                pt2.Offset(-center.X, -center.Y);
                gp.AddLine(pt1, pt2);

                rect = new RectReal(arcCenters[1].X - radius, arcCenters[1].Y - radius, arcCenters[1].X + radius, arcCenters[1].Y + radius);
                rectangle = grapher.RealToRect(rect);
                rectangle.Offset(-center.X, -center.Y);
                if (rectangle.Width > 0 && rectangle.Height > 0)
                {
                    gp.AddArc(rectangle, 0, 90);
                }

                pt1 = grapher.RealToPoint(new PointReal(arcCenters[1].X - radius, arcCenters[1].Y - radius));
                pt1.Offset(-center.X, -center.Y);
                pt2 = grapher.RealToPoint(new PointReal(arcCenters[0].X + radius, arcCenters[0].Y - radius));
                pt2.Offset(-center.X, -center.Y);
                gp.AddLine(pt1, pt2);

                rect = new RectReal(arcCenters[0].X - radius, arcCenters[0].Y - radius, arcCenters[0].X + radius, arcCenters[0].Y + radius);
                rectangle = grapher.RealToRect(rect);
                rectangle.Offset(-center.X, -center.Y);
                if (rectangle.Width > 0 && rectangle.Height > 0)
                {
                    gp.AddArc(rectangle, 90, 90);
                }

                // Flatten replaces the arcs with line segments, so PathPoints yields a polygon
                // that ClipPolygon can union.
                gp.CloseFigure();
                gp.Flatten();
                PointF[] pts1 = gp.PathPoints;
                vPts = new Vector(pts1.Length);
                foreach (PointF pt in pts1)
                {
                    // Adding center back undoes the earlier offset before each pixel point is
                    // converted to real coordinates.
                    PointReal q = grapher.PointToReal(new PointF(pt.X + center.X, pt.Y + center.Y));
                    vPts.Add(rotation == null ? q : Globals.TransformPoint2D(q, rotation));
                }
            }

            PolygonShape shape1_ = new PolygonShape(vPts.ToArray());
            // Same pointer triangle as above, now joined to the rounded outline.
            PolygonShape shape2_ = new PolygonShape(new PointReal[] { p, p5, p4, p });
            ShapeList polygons1_ = new ShapeList();
            ShapeList polygons2_ = new ShapeList();
            ShapeList result_ = new ShapeList();
            polygons1_.Add(shape1_);
            polygons2_.Add(shape2_);
            Lorbefen.MediaGis.Core.ClipPolygon.PolygonClip(PolygonClipOperation.Union, polygons1_, polygons2_, result_, null);
            if (result_.Count == 0)
            {
                return;
            }

            Vector points1_ = result_[0].Points;
            // The outline-effect branch runs only for an untransformed shape in default mode with
            // an effect set; every other case falls through to the plain DrawClosed drawing below.
            if (isIdentity)
            {
                if (drawMode == ShapeDrawMode.DEFAULT)
                {
                    if (OutlineEffect != OutlineEffect.None)
                    {
                        using (GraphicsPath gp = new GraphicsPath(FillMode.Winding))
                        {
                            List<Point> xPts = new List<Point>();
                            foreach (PointReal pt in points1_)
                            {
                                xPts.Add(grapher.RealToPoint(pt));
                            }

                            Point[] realPts = xPts.ToArray();

                            Brush drawBrush = null;

                            // Unlike the other branches, this brush is passed straight to
                            // SetOutlineEffect and never stored in CustomBrush; it is disposed
                            // after drawing.
                            if (this.BrushStyle.CustomBrush == null)
                            {
                                if (this.BrushStyle.Style == FillStyle.QuickGradient || this.BrushStyle.Style == FillStyle.Gradient)
                                {
                                    drawBrush = this.BrushStyle.CreateGradientBrush(grapher.RealToRect(points1_.Bounds));
                                }
                                else
                                {
                                    drawBrush = this.BrushStyle.CreateBrush();
                                }
                            }
                            else
                            {
                                drawBrush = this.BrushStyle.CreateBrush();
                            }

                            // Shadow settings are copied from DropShadow: extruded takes priority
                            // over diffused, and a plain shadow is used when neither is set.
                            OutlineText outlineText = new OutlineText();
                            outlineText.EnableShadow(DropShadow.Visible);
                            if (DropShadow.Visible)
                            {
                                outlineText.SetNullShadow();
                                if (DropShadow.Extruded)
                                {
                                    outlineText.Extrude(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                                }
                                else if (DropShadow.Diffused)
                                {
                                    outlineText.DiffusedShadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                                }
                                else
                                {
                                    outlineText.Shadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                                }
                            }

                            // The union polygon, already converted to pixels, is the path the
                            // outline effect draws.
                            gp.AddPolygon(realPts);
                            this.SetOutlineEffect(outlineText, drawBrush);
                            outlineText.DrawPath(graphics, gp, true);
                            if (drawBrush != null)
                            {
                                drawBrush.Dispose();
                            }
                        }

                        // Text goes on after the shape so it sits on top, and the return keeps the
                        // plain drawing below from painting a second time.
                        DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);

                        return;
                    }
                }
            }

            {
                { { {
                                // Plain drawing, reached for every transform and mode combination
                                // not handled above: the same brush handling and two-pass
                                // DrawClosed as the transformed branch, plus the text.
                                Brush drawBrush = null;

                                if (this.BrushStyle.CustomBrush == null)
                                {
                                    if (this.BrushStyle.Style == FillStyle.QuickGradient || this.BrushStyle.Style == FillStyle.Gradient)
                                    {
                                        drawBrush = this.BrushStyle.CreateGradientBrush(grapher.RealToRect(points1_.Bounds));
                                        this.BrushStyle.CustomBrush = drawBrush;
                                    }
                                }

                                points1_.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, ShapeDrawMode.DEFAULT);
                                if (drawMode != ShapeDrawMode.DEFAULT)
                                {
                                    points1_.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, drawMode);
                                }

                                if (drawBrush != null)
                                {
                                    drawBrush.Dispose();
                                    this.BrushStyle.CustomBrush = null;
                                }

                                // Text is drawn last, over the filled callout.
                                DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);
                            }
                        } } }
        }

        /// <summary>
        /// Appends four handles to the base ones: the first pointer base corner, the tip, the
        /// second base corner and a radius handle. The pointer points come from the same walks Draw
        /// uses, and if any walk fails only the base handles are returned.
        /// </summary>
        public override Vector GetControlPoints(Grapher grapher)
        {
            Vector result = base.GetControlPoints(grapher);
            Vector dPts = this.GetDrawPoints();
            double dist = Globals.Dist2D(dPts[0], dPts[1]);
            double d = dist * Math.Min(1.0, Math.Max(0.0, _X1Perc));
            PointReal p1;

            int seg, j;
            if (!dPts.TravelDistance(d, out p1, out seg, out j))
            {
                return result;
            }

            dist = Globals.Dist2D(dPts[2], dPts[3]);
            d = dist * Math.Min(1.0, Math.Max(0.0, _X1Perc));
            PointReal p2;
            if (!dPts.TravelDistance(
                Globals.Dist2D(dPts[0], dPts[1]) +
                Globals.Dist2D(dPts[1], dPts[2]) +
                dist - d, out p2, out seg, out j))
            {
                return result;
            }

            dist = Globals.Dist2D(dPts[3], dPts[4]);
            d = dist * Math.Min(1.0, Math.Max(0.0, _Y1Perc));
            PointReal p3;
            if (!dPts.TravelDistance(
                Globals.Dist2D(dPts[0], dPts[1]) +
                Globals.Dist2D(dPts[1], dPts[2]) +
                Globals.Dist2D(dPts[2], dPts[3]) + d, out p3, out seg, out j))
            {
                return result;
            }

            PointReal p4 = Globals.Perpend(p3, p1, p2);

            dist = Globals.Dist2D(dPts[0], dPts[1]);
            double lenDiff = dist * _X2Perc;
            dist = Globals.Dist2D(dPts[1], dPts[2]);
            double heightDiff = dist * _Y2Perc;
            
            PointReal p5 = new PointReal(dPts[3].X + lenDiff, dPts[3].Y + heightDiff);

            dist = Globals.Dist2D(dPts[0], dPts[1]);
            d = dist * Math.Min(1.0, Math.Max(0.0, _X3Perc));
            if (!dPts.TravelDistance(d, out p1, out seg, out j))
            {
                return result;
            }

            dist = Globals.Dist2D(dPts[2], dPts[3]);
            d = dist * Math.Min(1.0, Math.Max(0.0, _X3Perc));
            if (!dPts.TravelDistance(
                Globals.Dist2D(dPts[0], dPts[1]) +
                Globals.Dist2D(dPts[1], dPts[2]) +
                dist - d, out p2, out seg, out j))
            {
                return result;
            }

            dist = Globals.Dist2D(dPts[3], dPts[4]);
            d = dist * Math.Min(1.0, Math.Max(0.0, _Y3Perc));
            if (!dPts.TravelDistance(
                Globals.Dist2D(dPts[0], dPts[1]) +
                Globals.Dist2D(dPts[1], dPts[2]) +
                Globals.Dist2D(dPts[2], dPts[3]) + d, out p3, out seg, out j))
            {
                return result;
            }

            // p4 and p6 are the base corners and p5 is the tip, appended in the order
            // UpdateControlPoint maps to indices 10, 11 and 12.
            PointReal p6 = Globals.Perpend(p3, p1, p2);

            result.Add(p4);
            result.Add(p5);
            result.Add(p6);

            RectReal r;
            r.Emin = Points[0];
            r.Emax = Points[1];
            r = Globals.ReorderRect2D(r);

            // The radius handle sits Radius in from min X along the max Y side of the reordered
            // corners, using the stored value rather than Draw's clamped one.
            PointReal pt7 = new PointReal(r.Xmin + Radius, r.Ymax);
            // When rotated, the handle is turned about the midpoint that MoveAndRotateControlPts
            // returns, so it stays on the rotated edge.
            if (RotationAngle != 0.0)
            {
                PointReal ptMid;
                PointReal ptRot1;
                MoveAndRotateControlPts(out ptMid, out ptRot1);
                MatrixReal m1 = MatrixReal.Rotate2D(RotationAngle, ptMid);
                pt7 = MatrixReal.TransformPoint2D(pt7, m1);
            }

            result.Add(pt7);

            return result;
        }

        /// <summary>
        /// Indices 0 to 9 belong to the base shape; anything higher is one of this shape's handles.
        /// </summary>
        public override ControlPointType GetControlPointType(int index)
        {
            if (index <= 9)
            {
                return base.GetControlPointType(index);
            }

            return ControlPointType.CUSTOM;
        }

        /// <summary>
        /// Turns a dragged handle back into the fractions or radius that Draw reads; indices above
        /// 13 change nothing here.
        /// </summary>
        public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
        {
            if (index <= 9)
            {
                base.UpdateControlPoint(grapher, index, value);
                return;
            }

            // Changes to the shape are bracketed by BeginUpdate and EndUpdate on Points.
            Points.BeginUpdate();

            Vector pts = GetDrawPoints();
            if (index == 10)
            {
                // Handle 10: the drag point is projected onto edge 0→1, and its distance from
                // point 0 is taken as a fraction clamped to 0..1. In the 100 by 50 box, dragging
                // to (30,10) gives X1Perc 0.3.
                PointReal ptN = Globals.Perpend(value, pts[0], pts[1]);
                double d = Math.Min(1.0, Math.Max(0.0, Globals.Dist2D(pts[0], ptN) / Globals.Dist2D(pts[0], pts[1])));
                _X1Perc = d;

                ptN = Globals.Perpend(value, pts[1], pts[2]);
                // Measured from point 2 toward point 1, matching Draw's walk from point 3 toward
                // point 4; the example gives 40/50 = 0.8, and Draw then places the corner back at
                // (30,10).
                d = Math.Min(1.0, Math.Max(0.0, Globals.Dist2D(pts[2], ptN) / Globals.Dist2D(pts[1], pts[2])));
                _Y1Perc = d;
            }
            else if (index == 11)
            {
                double angle = Globals.Angle2D(pts[0], pts[1]);
                MatrixReal matrix1 = Globals.Rotate2D(-angle, pts[3]);
                PointReal pt1 = Globals.TransformPoint2D(value, matrix1);

                // Handle 11: the tip offsets are plain X and Y differences from point 3 and are
                // not clamped, so the tip may leave the box. Dragging to (30,-7.5) in the example
                // gives 0.3 and -57.5/50 = -1.15, the defaults.
                _X2Perc = (value.X - pts[3].X) / Globals.Dist2D(pts[0], pts[1]);
                // The Y fraction divides by the length of edge 3→4 while Draw multiplies by edge
                // 1→2; in a rectangle the two lengths are equal, so the tip returns to the drag
                // point.
                _Y2Perc = (value.Y - pts[3].Y) / Globals.Dist2D(pts[3], pts[4]);
            }
            else if (index == 12)
            {
                // Handle 12: same projection as handle 10, stored in the second base corner's
                // fractions.
                PointReal ptN = Globals.Perpend(value, pts[0], pts[1]);
                double d = Math.Min(1.0, Math.Max(0.0, Globals.Dist2D(pts[0], ptN) / Globals.Dist2D(pts[0], pts[1])));
                _X3Perc = d;

                ptN = Globals.Perpend(value, pts[1], pts[2]);
                d = Math.Min(1.0, Math.Max(0.0, Globals.Dist2D(pts[2], ptN) / Globals.Dist2D(pts[1], pts[2])));
                _Y3Perc = d;
            }
            else if (index == 13)
            {
                // Handle 13: the drag point is projected onto edge 2→3 of the CalcPolyPoints
                // polygon, and its distance from point 3 becomes the radius, capped at a third of
                // that edge. For an edge 90 long, dragging 40 along gives min(40, 30) = 30.
                Vector pts1 = CalcPolyPoints(null);

                PointReal pt1 = Globals.Perpend(value, pts1[2], pts1[3]);
                Radius = Math.Min(Globals.Dist2D(pts1[3], pt1), Globals.Dist2D(pts1[2], pts1[3]) / 3);
            }

            // Closes the update opened above; base handles return before it opens.
            Points.EndUpdate();
        }
    }
}
