/*
 * Draws a rectangle-based shape as a double-headed arrow. Draw walks the shape's draw points by
 * path length to find the head and shaft corners, then fills the ten-corner polygon they form,
 * through an OutlineText path when an outline effect applies or through the vector's own closed
 * drawing otherwise. Two ratios set the geometry: ArrowDelta, how far each head reaches in from
 * its end, and ArrowSemiHeightDelta, half the shaft thickness as a share of the edge height.
 * GetControlPoints adds one handle per ratio after the base handles, and UpdateControlPoint turns
 * a drag of either handle back into its ratio. Both ratios are saved after the base data, behind a
 * version short.
 */
namespace VideoTimeline.MediaDraw.Shapes.MoreShapes
{
    using Lorbefen.MediaGis.Core;
    using global::MediaDraw.TextDesigner;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Text;
    using System.IO;
    using System.Drawing.Drawing2D;

    public class MediaDoubleArrowShape : MediaBaseRectShape
    {
        /// <summary>
        /// Default share of edge length taken by each head; Draw clamps it to 0..1 and dragging
        /// handle 10 keeps it in 0..0.5.
        /// </summary>
        private double _ArrowDelta = 0.2;
        /// <summary>
        /// Default shaft half-thickness as a share of edge 3-4; dragging handle 11 keeps it in
        /// 0.01..0.49, while Draw uses the stored value as it is.
        /// </summary>
        private double _ArrowSemiHeightDelta = 0.25;

        public MediaDoubleArrowShape()
            : base(PointReal.Empty, PointReal.Empty)
        {
        }

        public MediaDoubleArrowShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        {
        }

        public double ArrowDelta
        {
            get { return _ArrowDelta; }
            set { _ArrowDelta = value; }
        }

        public double ArrowSemiHeightDelta
        {
            get { return _ArrowSemiHeightDelta; }
            set { _ArrowSemiHeightDelta = value; }
        }

        #region Override methods BaseShape

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // Version read and discarded; the two doubles follow in the same order SaveToStream
            // writes them.
            reader.ReadInt16();// Version
            _ArrowDelta = reader.ReadDouble();
            _ArrowSemiHeightDelta = reader.ReadDouble();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            const Int16 shapeObjectVersion = 100;
            writer.Write(shapeObjectVersion);
            writer.Write(_ArrowDelta);
            writer.Write(_ArrowSemiHeightDelta);
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            graphics.SmoothingMode = this.SmoothingMode;

            // The outline-effect branch below draws in untransformed device points, so it is taken
            // only when there is no transform or the transform equals the identity.
            bool bNonTransform = (TransformMatrix == null) || (TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D));
            Vector drawPoints = GetDrawPoints();
            // Each corner below comes from TravelDistance at a path length along the draw points;
            // any false result makes Draw return at once, before DrawText, so nothing at all is
            // drawn.
            double deltaDist2 = Math.Min(1.0, Math.Max(0, _ArrowDelta));
            {
                double maxdist = Globals.Dist2D(drawPoints[0], drawPoints[1]);
                double deltadist = maxdist * deltaDist2;

                int nFromPart;
                int nToPart;
                PointReal p0;
                // Worked example: edges 0-1 and 2-3 of 100, edges 1-2 and 3-4 of 60, ArrowDelta
                // 0.2 and semi ratio 0.25. Here deltadist is 20 and p0 lies 80 along edge 0-1.
                if (!drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) * (1 - deltaDist2), out p0, out nFromPart, out nToPart)) return;
                PointReal p1;
                // p1, the first tip, is the midpoint of edge 1-2: 100 + 30 = 130 in the example.
                if (!drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) + Globals.Dist2D(drawPoints[1], drawPoints[2]) / 2, out p1, out nFromPart, out nToPart)) return;
                PointReal p2;
                // p2 lies deltadist into edge 2-3: 100 + 60 + 20 = 180, that is, 20 past point 2.
                if (!drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) + Globals.Dist2D(drawPoints[1], drawPoints[2]) + deltadist, out p2, out nFromPart, out nToPart)) return;

                PointReal p3;
                double hightRectArrow = Globals.Dist2D(drawPoints[3], drawPoints[4]);
                // semiAltdelta is 60 × 0.25 = 15 in the example. p3 and p4 then mark one shaft
                // side: 15 into edge 3-4 (30 − 15) and 45 into edge 1-2 (30 + 15).
                double semiAltdelta = hightRectArrow * _ArrowSemiHeightDelta;
                if (!drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) + Globals.Dist2D(drawPoints[1], drawPoints[2]) + Globals.Dist2D(drawPoints[2], drawPoints[3]) + hightRectArrow / 2 - semiAltdelta, out p3, out nFromPart, out nToPart)) return;
                PointReal p4;
                if (!drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) + hightRectArrow / 2 + semiAltdelta, out p4, out nFromPart, out nToPart)) return;

                // p5 comes from Perpend of p2 with p3 and p4, the same call UpdateControlPoint
                // uses to project a drag onto an edge. p7, p9, p11 and p12 are found the same way.
                PointReal p5 = Globals.Perpend(p2, p3, p4);

                PointReal p13;
                // p13, 15 into edge 1-2, and p10, 45 into edge 3-4, mark the other shaft side. p13
                // sits 2 × semiAltdelta before p4 along edge 1-2.
                if (!drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) + (hightRectArrow / 2 - semiAltdelta), out p13, out nFromPart, out nToPart)) return;

                PointReal p6;
                // p6 is deltadist short of point 3 on edge 2-3 (240 in the example) and forms the
                // base of the second head. Its tip p8 is the midpoint of edge 3-4 (260 + 30 =
                // 290).
                if (!drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) + Globals.Dist2D(drawPoints[1], drawPoints[2]) + Globals.Dist2D(drawPoints[2], drawPoints[3]) - deltadist, out p6, out nFromPart, out nToPart)) return;
                PointReal p7 = Globals.Perpend(p6, p3, p4);

                PointReal p8;
                if (!drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) + Globals.Dist2D(drawPoints[1], drawPoints[2]) + Globals.Dist2D(drawPoints[2], drawPoints[3]) + hightRectArrow / 2, out p8, out nFromPart, out nToPart)) return;

                PointReal p9 = Globals.Perpend(p6, drawPoints[0], drawPoints[1]);

                PointReal p10;
                if (!drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) + Globals.Dist2D(drawPoints[1], drawPoints[2]) + Globals.Dist2D(drawPoints[2], drawPoints[3]) + (hightRectArrow / 2 + semiAltdelta), out p10, out nFromPart, out nToPart)) return;
                PointReal p11 = Globals.Perpend(p9, p13, p10);
                PointReal p12 = Globals.Perpend(p0, p13, p10);

                // The ring runs through the first head (p0, p1, p2), along one shaft side to p7,
                // through the second head (p6, p8, p9), back along the other shaft side (p11,
                // p12), and ends on p0 to close 11 points.
                Vector vertices = new Vector(11); vertices.AddPoints(new PointReal[] { p0, p1, p2, p5, p7, p6, p8, p9, p11, p12, p0 });

                // This branch builds a GDI+ path in device points, draws it with the outline
                // effect and any shadow, disposes the brush, draws the text and returns, skipping
                // DrawClosed.
                if (bNonTransform && drawMode == ShapeDrawMode.Canvas && this.OutlineEffect != OutlineEffect.None)
                {
                    using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
                    {
                        System.Collections.Generic.List<System.Drawing.Point> points = new List<Point>(); ;
                        foreach (PointReal pr in vertices)
                        {
                            points.Add(grapher.RealToPoint(pr));
                        }
                        Point[] p = points.ToArray();
                        Brush internalBrush = null;
                        // A gradient is fitted to the shape bounds converted to device space; any
                        // other style, or a custom brush, goes through CreateBrush.
                        if (this.BrushStyle.CustomBrush == null && (this.BrushStyle.Style == FillStyle.QuickGradient || this.BrushStyle.Style == FillStyle.Gradient))
                        {
                            internalBrush = this.BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                        }
                        else
                        {
                            internalBrush = this.BrushStyle.CreateBrush();
                        }

                        OutlineText outline = new OutlineText();
                        outline.EnableShadow(this.DropShadow.Visible);
                        // Extruded takes priority over Diffused; with neither set, a plain shadow
                        // is used.
                        if (this.DropShadow.Visible)
                        {
                            outline.SetNullShadow();
                            if (this.DropShadow.Extruded)
                            {
                                outline.Extrude(this.DropShadow.Color, this.DropShadow.Thickness, new Point(this.DropShadow.OffsetX, this.DropShadow.OffsetY));
                            }
                            else if (this.DropShadow.Diffused)
                            {
                                outline.DiffusedShadow(this.DropShadow.Color, this.DropShadow.Thickness, new Point(this.DropShadow.OffsetX, this.DropShadow.OffsetY));
                            }
                            else
                            {
                                outline.Shadow(this.DropShadow.Color, this.DropShadow.Thickness, new Point(this.DropShadow.OffsetX, this.DropShadow.OffsetY));
                            }
                        }

                        path.AddPolygon(p);

                        SetOutlineEffect(outline, internalBrush);
                        outline.DrawPath(graphics, path, true);

                        if (internalBrush != null)
                        {
                            internalBrush.Dispose();
                        }
                    }
                    DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);
                    return;
                }

                // A gradient brush is placed in CustomBrush for the DrawClosed calls, then
                // disposed and cleared after them, so no disposed brush stays on the style. A
                // custom brush that is already set is used as it is.
                Brush brush = null;
                if (this.BrushStyle.CustomBrush == null)
                {
                    if (this.BrushStyle.Style == FillStyle.QuickGradient || this.BrushStyle.Style == FillStyle.Gradient)
                    {
                        brush = this.BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                        this.BrushStyle.CustomBrush = brush;
                    }
                }

                // Always fills in canvas mode first; for any other mode, a second pass draws again
                // with that mode.
                vertices.DrawClosed(grapher, graphics, clipArea, Bounds, this.PenStyle, this.BrushStyle,
                    this.TransformMatrix, ShapeDrawMode.Canvas);

                if (drawMode != ShapeDrawMode.Canvas)
                {
                    vertices.DrawClosed(grapher, graphics, clipArea, Bounds, this.PenStyle, this.BrushStyle,
                        this.TransformMatrix, drawMode);
                }

                if (brush != null)
                {
                    brush.Dispose();
                    this.BrushStyle.CustomBrush = null;
                }
            }
            DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);
        }

        public override Vector GetControlPoints(Grapher grapher)
        {
            Vector controlPoints = base.GetControlPoints(grapher);
            Vector drawPoints = GetDrawPoints();
            {
                // The ArrowDelta handle sits deltadist into edge 2-3, with deltadist taken from
                // that edge's own length.
                double maxdist = Globals.Dist2D(drawPoints[2], drawPoints[3]);
                double deltadist = maxdist * Math.Min(1.0, Math.Max(0, _ArrowDelta));
                int nFromPart;
                int nToPart;
                PointReal pt;
                if (drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) + Globals.Dist2D(drawPoints[1], drawPoints[2]) + deltadist, out pt, out nFromPart, out nToPart))
                {
                    controlPoints.Add(pt);
                }
                {
                    double hightRectArrow = Globals.Dist2D(drawPoints[3], drawPoints[4]);
                    // The semi ratio is clamped to 0..1 here. The handle sits at half the height
                    // minus semiAltdelta into edge 3-4, the same spot as p3 in Draw.
                    double semiAltdelta = hightRectArrow * Math.Min(1.0, Math.Max(0, _ArrowSemiHeightDelta));
                    if (drawPoints.TravelDistance(Globals.Dist2D(drawPoints[0], drawPoints[1]) + Globals.Dist2D(drawPoints[1], drawPoints[2]) + Globals.Dist2D(drawPoints[2], drawPoints[3]) + Globals.Dist2D(drawPoints[3], drawPoints[4]) / 2 - semiAltdelta, out pt, out nFromPart, out nToPart))
                    {
                        controlPoints.Add(pt);
                    }
                }
            }

            return controlPoints;
        }

        /// <summary>
        /// Indices up to 9 are treated as base handles; anything above is one of the two handles
        /// added in GetControlPoints.
        /// </summary>
        public override ControlPointType GetControlPointType(int index)
        {
            if (index <= 9)
            {
                return base.GetControlPointType(index);
            }
            return ControlPointType.Vertex;
        }

        public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
        {
            if (index <= 9)
            {
                base.UpdateControlPoint(grapher, index, value);
            }
            else
            {
                // BeginUpdate and EndUpdate bracket the change, and the finally block runs
                // EndUpdate even if a step throws.
                this.Points.BeginUpdate();
                try
                {
                    if (index == 10)
                    {
                        Vector drawPoints = GetDrawPoints();
                        // The drag is projected onto edge 2-3, and its distance from point 2
                        // becomes the ratio: on an edge of 100, a projection 30 from point 2 gives
                        // 0.3. The distance is unsigned, and the 0.5 cap stops the two heads, each
                        // taking that share from opposite ends, from passing each other.
                        PointReal perpendicular = Globals.Perpend(value, drawPoints[2], drawPoints[3]);
                        double maxdist = Globals.Dist2D(drawPoints[3], drawPoints[2]);
                        double dist = Globals.Dist2D(drawPoints[2], perpendicular);
                        _ArrowDelta = Math.Max(0d, Math.Min(0.5d, dist / maxdist));
                    }
                    else if (index == 11)
                    {
                        Vector drawPoints = GetDrawPoints();
                        // The drag is projected onto edge 3-4 and measured from that edge's
                        // midpoint. The 0.01 floor keeps the shaft from collapsing to a line, and
                        // the 0.49 cap keeps p3 and p4 inside their edges.
                        PointReal perpendicular = Globals.Perpend(value, drawPoints[3], drawPoints[4]);
                        PointReal midline = new PointReal((drawPoints[3].X + drawPoints[4].X) / 2, (drawPoints[3].Y + drawPoints[4].Y) / 2);
                        double maxdist = Globals.Dist2D(drawPoints[3], drawPoints[4]);
                        double dist = Globals.Dist2D(midline, perpendicular);
                        // This is the distance from the edge midpoint over the edge length.
                        // Example: with a height of 60, a projection 12 from the middle gives
                        // 12/60 = 0.2.
                        _ArrowSemiHeightDelta = Math.Max(0.01d, Math.Min(0.49d, dist / maxdist));
                        
                    }
                }
                finally
                {
                    this.Points.EndUpdate();
                }
            }
        }

        #endregion
    }
}
