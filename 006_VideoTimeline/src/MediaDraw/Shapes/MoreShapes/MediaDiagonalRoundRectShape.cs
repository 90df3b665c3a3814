/*
 * Draws a rectangle whose two diagonal pairs of corners are rounded with separate radii, with
 * optional fill, stroke, outline or glow effect, drop shadow and a caption, and saves and loads
 * these settings in a binary stream. Draw picks one of three paths: a sharp polygon when both
 * radii are zero, a rounded GDI+ path when the shape has no transform matrix and is being drawn
 * for final output, and a plain closed polygon otherwise. Every path ends by placing the text
 * shape over the drawing's points. Two extra control points let the user drag the radii, and
 * UpdateControlPoint turns a dragged position back into a radius.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

using System.Windows.Forms;

using MediaDraw.TextDesigner;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes.MoreShapes
{
    /// <summary>
    /// The fill, stroke and opacity properties below read and write the inherited BrushStyle and
    /// PenStyle directly, so a change made through them is seen by Draw and by the base class
    /// without any copy step.
    /// </summary>
    public class MediaDiagonalRoundRectShape : RectangleShape, IMediaShape
    {
        /// <summary>
        /// Radius used by the corner centres a[1] and a[3] in Draw; negative values are treated as
        /// zero when drawing.
        /// </summary>
        double _UpperLeftRadius;
        /// <summary>
        /// Radius used by the corner centres a[0] and a[2] in Draw, so each stored radius rounds
        /// one diagonal pair of corners.
        /// </summary>
        double _UpperRightRadius;

        /// <summary>
        /// Chooses which OutlineText call SetOutlineEffect makes; any value other than None sends
        /// drawing through OutlineText instead of a plain fill and stroke.
        /// </summary>
        OutlineEffect _OutlineEffect;
        /// <summary>
        /// Caption drawn over the shape; DrawText resizes and places it on every draw, so its own
        /// size and position are overwritten.
        /// </summary>
        MediaTextExShape _TextShape = new MediaTextExShape();
        /// <summary>
        /// Written to the stream only when it is neither null nor empty.
        /// </summary>
        string _Cursor = "default";
        bool _Visible = true;
        SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;

        /// <summary>
        /// Shadow settings shared by both OutlineText drawing paths; SetOpacity also changes its
        /// colour alpha.
        /// </summary>
        TextDropShadow _DropShadow = new TextDropShadow();
        /// <summary>
        /// Outline colours and thicknesses read by SetOutlineEffect.
        /// </summary>
        TextGlow _Glow = new TextGlow();

        /// <summary>
        /// Both corner points start at PointReal.Empty, so the shape has no size until its points
        /// are set.
        /// </summary>
        public MediaDiagonalRoundRectShape()
            : base(PointReal.Empty, PointReal.Empty)
        {
        }
        public MediaDiagonalRoundRectShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        {
        }

        public double UpperLeftRadius
        {
            get { return _UpperLeftRadius; }
            set { _UpperLeftRadius = value; }
        }

        public double UpperRightRadius
        {
            get { return _UpperRightRadius; }
            set { _UpperRightRadius = value; }
        }
        
        public MediaTextExShape TextShape
        {
            get { return _TextShape; }
            set { _TextShape = value; }
        }

        /// <summary>
        /// Reads fields in exactly the order SaveToStream writes them; any change to one method
        /// must be matched in the other or every later field is misread.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // The version decides whether the trailing cursor block is present; streams with
            // version 100 or lower keep the current cursor value.
            short version = reader.ReadInt16();
            this._UpperLeftRadius = reader.ReadDouble();
            this._UpperRightRadius = reader.ReadDouble();
            // Any non-zero byte counts as visible.
            this._Visible = reader.ReadByte() == 0 ? false : true;
            // Stored as one byte each, so only enum values from 0 to 255 come back unchanged.
            this._SmoothingMode = (SmoothingMode)reader.ReadByte();
            this._OutlineEffect = (OutlineEffect)reader.ReadByte();

            this._DropShadow.LoadFromStream(reader);
            this._Glow.LoadFromStream(reader);
            this._TextShape.LoadFromStream(reader);

            // SaveToStream writes 101, so streams it produces always carry the cursor flag.
            if (version > 100)
            {
                byte flag = reader.ReadByte();
                // A zero flag sets the cursor to an empty string rather than the default
                // "default".
                _Cursor = flag != 0 ? reader.ReadString() : string.Empty;
            }
        }
        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // Version 101 marks the presence of the cursor flag and string read by LoadFromStream.
            short version = 101;
            writer.Write(version);
            writer.Write(this._UpperLeftRadius);
            writer.Write(this._UpperRightRadius);
            byte flag = this._Visible ? (byte)1 : (byte)0;
            writer.Write(flag);
            writer.Write((byte)this._SmoothingMode);
            writer.Write((byte)this._OutlineEffect);

            this._DropShadow.SaveToStream(writer);
            this._Glow.SaveToStream(writer);
            this._TextShape.SaveToStream(writer);

            // Null and empty cursors both write flag 0 and no string, so each loads back as an
            // empty string.
            flag = !String.IsNullOrEmpty(this._Cursor) ? (byte)1 : (byte)0;
            writer.Write(flag);
            if (flag != 0)
            {
                writer.Write(this._Cursor);
            }
        }

        double NormalizeAngle(double angle)
        {
            double nAngle = angle;
            if (nAngle < 0) nAngle += System.Math.PI * 2;
            return nAngle;
        }
        /// <summary>
        /// Maps the current OutlineEffect onto one OutlineText call; with no brush the fill is the
        /// solid BrushStyle.Color, otherwise the given brush. None and any other unlisted value
        /// make no call at all.
        /// </summary>
        public void SetOutlineEffect(OutlineText pOutlineText, Brush pBrush)
        {
            if (pBrush == null)
            {
                if (_OutlineEffect == OutlineEffect.SingleOutline)
                {
                    pOutlineText.TextOutline(BrushStyle.Color, Glow.OutlineColor1, Glow.Thickness1);
                }
                else if (_OutlineEffect == OutlineEffect.DoubleOutline)
                {
                    pOutlineText.TextDblOutline(BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                }
                else if (_OutlineEffect == OutlineEffect.TextGlow)
                {
                    pOutlineText.TextGlow(BrushStyle.Color, Glow.OutlineColor1, Glow.Thickness1);
                }
                else if (_OutlineEffect == OutlineEffect.GradientOutline)
                {
                    // The gradient outline takes one width, the sum of both glow thicknesses; for
                    // example, thicknesses 2 and 3 give a width of 5.
                    pOutlineText.TextGradOutline(BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1 + Glow.Thickness2);
                }
                else if (_OutlineEffect == OutlineEffect.NoOutline)
                {
                    pOutlineText.TextNoOutline(BrushStyle.Color);
                }
                else if (_OutlineEffect == OutlineEffect.JustOutline)
                {
                    // Outline-only drawing takes no fill, so the brush or colour is not used here.
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                }
                else if (_OutlineEffect == OutlineEffect.DoubleTextGlow)
                {
                    pOutlineText.TextDblGlow(BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                }
            }
            else
            {
                if (_OutlineEffect == OutlineEffect.SingleOutline)
                {
                    pOutlineText.TextOutline(pBrush, Glow.OutlineColor1, Glow.Thickness1);
                }
                else if (_OutlineEffect == OutlineEffect.DoubleOutline)
                {
                    pOutlineText.TextDblOutline(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                }
                else if (_OutlineEffect == OutlineEffect.TextGlow)
                {
                    pOutlineText.TextGlow(pBrush, Glow.OutlineColor1, Glow.Thickness1);
                }
                else if (_OutlineEffect == OutlineEffect.GradientOutline)
                {
                    pOutlineText.TextGradOutline(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1 + Glow.Thickness2);
                }
                else if (_OutlineEffect == OutlineEffect.NoOutline)
                {
                    pOutlineText.TextNoOutline(pBrush);
                }
                else if (_OutlineEffect == OutlineEffect.JustOutline)
                {
                    // Same call as the no-brush branch, since this effect has no fill.
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                }
                else if (_OutlineEffect == OutlineEffect.DoubleTextGlow)
                {
                    pOutlineText.TextDblGlow(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                }
            }
        }
        /// <summary>
        /// Fits the caption to the shape's current draw points and draws it; it returns at once
        /// when the caption text is null or empty.
        /// </summary>
        protected void DrawText(Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode drawMode)
        {
            if (String.IsNullOrEmpty(TextShape.Text)) return;

            Vector pts = GetDrawPoints();

            // Width is the length of the first edge and height of the second; for draw points
            // (0,0), (100,0), (100,40), the caption becomes 100 by 40.
            TextShape.Width = Globals.Dist2D(pts[0], pts[1]);
            TextShape.Height = Globals.Dist2D(pts[1], pts[2]);
            // The fourth draw point is used as the caption's anchor, and the rotation is copied so
            // the text turns with the shape.
            TextShape.Points[0] = pts[3];
            TextShape.RotateAngle = RotateAngle;
            TextShape.AdjustSize(grapher, TextShape.Text);
            Bitmap bmp = null;
            // A null bitmap is passed by reference, so the text shape draws straight onto
            // graphics.
            TextShape.Draw(grapher, ref bmp, graphics, clipArea, null, drawMode);
        }
        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            // Applied to the caller's Graphics and left in place after drawing.
            graphics.SmoothingMode = SmoothingMode;

            // A null matrix counts as identity; only then can the rounded path be built from plain
            // point-to-pixel conversion.
            bool identityTransform = (TransformMatrix == null || TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D));
            Point translatePoint = Point.Empty;

            // Negative radii are drawn as zero, so a shape with both radii at or below zero takes
            // the sharp-corner path.
            double LUR = Math.Max(0, UpperLeftRadius);
            double URR = Math.Max(0, UpperRightRadius);

            if (LUR == 0 && URR == 0)
            {
                // Sharp corners drawn with an outline effect need an OutlineText path; every other
                // sharp-corner case is left to the base rectangle drawing.
                if (identityTransform && drawMode == ShapeDrawMode.FinalDraw && _OutlineEffect != OutlineEffect.None)
                {
                    // Each draw point is converted to pixels to form the polygon the effect is
                    // drawn along.
                    Point[] pts = new Point[DrawPoints.Count];
                    for (int i = 0; i < DrawPoints.Count; i++)
                    {
                        pts[i] = grapher.RealToPoint(DrawPoints[i]);
                    }

                    Brush brush = null;
                    if (this.BrushStyle.CustomBrush == null)
                    {
                        if (this.BrushStyle.Style == FillStyle.QuickGradient || this.BrushStyle.Style == FillStyle.Gradient)
                        {
                            // A gradient brush is sized to the shape's pixel bounds so the
                            // gradient spans the whole shape.
                            brush = this.BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                        }
                        else
                        {
                            brush = this.BrushStyle.CreateBrush();
                        }
                    }
                    else
                    {
                        brush = this.BrushStyle.CreateBrush();
                    }

                    using (GraphicsPath t = new GraphicsPath(FillMode.Winding))
                    {
                        OutlineText pOutlineText = new OutlineText();

                        pOutlineText.EnableShadow(DropShadow.Visible);
                        if (DropShadow.Visible)
                        {
                            // Clears any earlier shadow setting before one of the three shadow
                            // kinds is chosen; Extruded wins over Diffused when both are set.
                            pOutlineText.SetNullShadow();

                            if (DropShadow.Extruded)
                            {
                                pOutlineText.Extrude(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                            }
                            else if (DropShadow.Diffused)
                            {
                                pOutlineText.DiffusedShadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                            }
                            else
                            {
                                pOutlineText.Shadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                            }
                        }
                        t.AddPolygon(pts);

                        SetOutlineEffect(pOutlineText, brush);
                        pOutlineText.DrawPath(graphics, t, true); // need this for outline effect
                    }
                    // The brush is created here and disposed here, whichever branch created it.
                    if (brush != null) brush.Dispose();
                    DrawText(grapher, graphics, clipArea, drawMode);
                    return;
                }
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
                DrawText(grapher, graphics, clipArea, drawMode);
                return;
            }

            RectReal rect;
            // The radius limits are measured on the bounds after the transform matrix, if any.
            rect = identityTransform ? Bounds : Lorbefen.MediaGis.Core.Globals.TransformRect2D(Bounds, TransformMatrix);
            // Each radius is capped at one third of the shorter side; for a 90 by 60 rectangle and
            // a radius of 25, the cap is min(30, 20) = 20.
            if (LUR >= rect.Width / 3 || LUR >= rect.Height / 3)
                LUR = Math.Min(rect.Width / 3, rect.Height / 3);
            if (URR >= rect.Width / 3 || URR >= rect.Height / 3)
                URR = Math.Min(rect.Width / 3, rect.Height / 3);

            PointReal[] ptsR = new PointReal[2];
            ptsR[0] = identityTransform ? Points[0] : Lorbefen.MediaGis.Core.Globals.TransformPoint2D(Points[0], TransformMatrix);
            ptsR[1] = identityTransform ? Points[1] : Lorbefen.MediaGis.Core.Globals.TransformPoint2D(Points[1], TransformMatrix);
            // Normalizing orders the corners so Xmin is below Xmax and Ymin below Ymax whichever
            // way the points were placed.
            RectReal aR = new RectReal(ptsR[0], ptsR[1]);

            aR.Normalize();
            
            // Centres of the four corner arcs, each set in from its corner by that corner's
            // radius; corners (Xmin,Ymin) and (Xmax,Ymax) use URR and the other two use LUR.
            PointReal[] a = new PointReal[4];
            a[0] = new PointReal(aR.Xmin + URR, aR.Ymin + URR);
            a[1] = new PointReal(aR.Xmax - LUR, aR.Ymin + LUR);
            a[2] = new PointReal(aR.Xmax - URR, aR.Ymax - URR);
            a[3] = new PointReal(aR.Xmin + LUR, aR.Ymax - LUR);

            double hCenterx = 0, hCentery = 0;
            if (RotateAngle != 0)
            {
                hCenterx = (Points[0].X + Points[1].X) / 2;
                hCentery = (Points[0].Y + Points[1].Y) / 2;

                Lorbefen.MediaGis.Core.Globals.Rotate2D(RotateAngle, Lorbefen.MediaGis.Core.Globals.Point2D(hCenterx, hCentery));
            }

            if (drawMode == ShapeDrawMode.FinalDraw)
            {
                if (TransformMatrix == null || TransformMatrix.IsEqualTo(Lorbefen.MediaGis.Core.Globals.IDENTITY_MATRIX2D))
                {
                    using (GraphicsPath t = new GraphicsPath(FillMode.Winding))
                    {
                        translatePoint = new Point(0, 0);
                        // With rotation, the path is built in pixels relative to the shape's
                        // centre, and the Graphics is later moved to that centre and rotated, so
                        // the outline turns about its middle.
                        if (RotateAngle != 0)
                        {
                            // Clears whatever transform the Graphics already had, so the translate
                            // and rotate below start from identity.
                            graphics.ResetTransform();
                            translatePoint = grapher.RealToPoint(new PointReal(
                                (Points[0].X + Points[1].X) / 2,
                                (Points[0].Y + Points[1].Y) / 2));
                        }

                        // Each arc is drawn in the square of side twice the radius centred on its
                        // corner centre, converted to pixels and shifted by the same centre offset
                        // as the rest of the path.
                        RectReal rectTemp = new RectReal(a[3].X - LUR, a[3].Y - LUR, a[3].X + LUR, a[3].Y + LUR);
                        Rectangle drawRect = grapher.RealToRect(rectTemp);
                        drawRect.Offset(-translatePoint.X, -translatePoint.Y);
                        // An arc whose pixel square has no width or height is skipped;
                        // GraphicsPath joins each added segment to the end of the previous one, so
                        // the outline stays continuous.
                        if (drawRect.Width > 0 && drawRect.Height > 0)
                            t.AddArc(drawRect, 180, 90);

                        Point pt1 = grapher.RealToPoint(new PointReal(a[3].X, a[3].Y + LUR));
                        pt1.Offset(-translatePoint.X, -translatePoint.Y);
                        Point pt2 = grapher.RealToPoint(new PointReal(a[2].X - URR, a[2].Y + URR));
                        pt2.Offset(-translatePoint.X, -translatePoint.Y);
                        // The edge lines and arcs are added in one figure, in the order a[3],
                        // a[2], a[1], a[0], with arc start angles of 180, 270, 0 and 90 degrees.
                        t.AddLine(pt1, pt2);

                        rectTemp = new RectReal(a[2].X - URR, a[2].Y - URR, a[2].X + URR, a[2].Y + URR);
                        drawRect = grapher.RealToRect(rectTemp);
                        drawRect.Offset(-translatePoint.X, -translatePoint.Y);
                        if (drawRect.Width > 0 && drawRect.Height > 0)
                            t.AddArc(drawRect, 270, 90);

                        pt1 = grapher.RealToPoint(new PointReal(a[2].X + URR, a[2].Y - URR));
                        pt1.Offset(-translatePoint.X, -translatePoint.Y);
                        pt2 = grapher.RealToPoint(new PointReal(a[1].X + LUR, a[1].Y + LUR));
                        pt2.Offset(-translatePoint.X, -translatePoint.Y);
                        t.AddLine(pt1, pt2);

                        rectTemp = new RectReal(a[1].X - LUR, a[1].Y - LUR, a[1].X + LUR, a[1].Y + LUR);
                        drawRect = grapher.RealToRect(rectTemp);
                        drawRect.Offset(-translatePoint.X, -translatePoint.Y);
                        if (drawRect.Width > 0 && drawRect.Height > 0)
                            t.AddArc(drawRect, 0, 90);

                        pt1 = grapher.RealToPoint(new PointReal(a[1].X - LUR, a[1].Y - LUR));
                        pt1.Offset(-translatePoint.X, -translatePoint.Y);
                        pt2 = grapher.RealToPoint(new PointReal(a[0].X + URR, a[0].Y - URR));
                        pt2.Offset(-translatePoint.X, -translatePoint.Y);
                        t.AddLine(pt1, pt2);

                        rectTemp = new RectReal(a[0].X - URR, a[0].Y - URR, a[0].X + URR, a[0].Y + URR);
                        drawRect = grapher.RealToRect(rectTemp);
                        drawRect.Offset(-translatePoint.X, -translatePoint.Y);
                        if (drawRect.Width > 0 && drawRect.Height > 0)
                            t.AddArc(drawRect, 90, 90);

                        // Closing the figure joins the last arc back to the start of the first so
                        // the path can be filled.
                        t.CloseFigure();

                        // Custom pens and brushes belong to PenStyle and BrushStyle and must not
                        // be disposed here; the flags turn false when one of them is used.
                        bool disposePen = true;
                        bool disposeBrush = true;
                        // With an outline effect, OutlineText draws the path and the method
                        // returns early, so the normal fill and pen below are not used.
                        if (_OutlineEffect != OutlineEffect.None)
                        {
                            if (RotateAngle != 0)
                            {
                                graphics.TranslateTransform(translatePoint.X, translatePoint.Y);
                                // RotateAngle is in radians and is negated in degrees; for
                                // example, π/6 becomes a rotation of -30 degrees.
                                float nAngle = (float)(-this.RotateAngle * 180 / Math.PI);
                                graphics.RotateTransform(nAngle);
                            }

                            Brush brush = null;
                            if (this.BrushStyle.CustomBrush == null)
                            {
                                if (this.BrushStyle.Style == FillStyle.QuickGradient || this.BrushStyle.Style == FillStyle.Gradient)
                                {
                                    // The transform is set before this brush is made, and the
                                    // current transform is passed so the gradient lines up with
                                    // the rotated path.
                                    brush = this.BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds), graphics.Transform);
                                }
                                else
                                {
                                    brush = this.BrushStyle.CreateBrush();
                                }
                            }
                            else
                            {
                                brush = this.BrushStyle.CreateBrush();
                            }

                            OutlineText pOutlineText = new OutlineText();
                            pOutlineText.EnableShadow(DropShadow.Visible);
                            if (DropShadow.Visible)
                            {
                                pOutlineText.SetNullShadow();

                                if (DropShadow.Extruded)
                                {
                                    pOutlineText.Extrude(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                                }
                                else if (DropShadow.Diffused)
                                {
                                    pOutlineText.DiffusedShadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                                }
                                else
                                {
                                    pOutlineText.Shadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                                }
                            }

                            SetOutlineEffect(pOutlineText, brush);
                            pOutlineText.DrawPath(graphics, t, true); // need this for outline effect

                            if (brush != null) brush.Dispose();
                            if (RotateAngle != 0)
                            {
                                // The transform is reset before the caption is drawn, because the
                                // text shape applies its own rotation.
                                graphics.ResetTransform();
                            }
                            DrawText(grapher, graphics, clipArea, drawMode);
                            return;
                        }

                        Brush fillBrush = null;
                        if (this.BrushStyle.CustomBrush != null)
                        {
                            fillBrush = this.BrushStyle.CustomBrush;
                            disposeBrush = false;
                        }
                        else
                        {
                            if (this.BrushStyle.Style == FillStyle.QuickGradient || this.BrushStyle.Style == FillStyle.Gradient)
                            {
                                // The gradient rectangle gets the same centre offset as the path,
                                // so both are in the same coordinates before the Graphics is
                                // translated.
                                drawRect = grapher.RealToRect(Bounds);
                                drawRect.Offset(-translatePoint.X, -translatePoint.Y);
                                fillBrush = this.BrushStyle.CreateGradientBrush(drawRect);
                            }
                            else
                            {
                                fillBrush = this.BrushStyle.CreateBrush();
                            }
                        }

                        Pen p = null;
                        if (this.PenStyle.CustomPen != null)
                        {
                            disposePen = false;
                            p = PenStyle.CustomPen;
                        }
                        else
                        {
                            // The pen thickness is converted to pixels by the grapher before the
                            // pen is created.
                            float nTotalThick = grapher.GetPixelsForPen(PenStyle.Thickness);
                            p = PenStyle.CreatePen(nTotalThick);
                        }

                        if (RotateAngle != 0)
                        {
                            graphics.TranslateTransform(translatePoint.X, translatePoint.Y);
                            float nAngle = (float)(-this.RotateAngle * 180 / Math.PI);
                            graphics.RotateTransform(nAngle);
                        }

                        // Filling before stroking keeps the outline on top of the fill.
                        if (fillBrush != null) graphics.FillPath(fillBrush, t);
                        if (p != null) graphics.DrawPath(p, t);
                        // Resetting here means the caption below and later drawing on this
                        // Graphics are not rotated.
                        if (RotateAngle != 0)
                            graphics.ResetTransform();
                        if (p != null && disposePen) p.Dispose();
                        if (fillBrush != null && disposeBrush) fillBrush.Dispose();
                    }
                }
                else
                {
                    // With a non-identity transform matrix the corners are not rounded; the closed
                    // polygon of draw points is drawn with the matrix applied.
                    DrawPoints.DrawClosed(grapher, graphics, clipArea, clipArea, PenStyle, BrushStyle, TransformMatrix, drawMode);
                }
            }
            else // edit
            {
                // In edit mode the shape is drawn as the plain closed polygon, without rounded
                // corners or effects.
                DrawPoints.DrawClosed(grapher, graphics, clipArea, clipArea, PenStyle, BrushStyle, TransformMatrix, drawMode);
            }
            DrawText(grapher, graphics, clipArea, drawMode);
        }

        /// <summary>
        /// Adds two radius handles after the base control points; the code treats the base indices
        /// as 0 to 9, so these become 10 and 11.
        /// </summary>
        public override Vector GetControlPoints(Grapher grapher)
        {
            Vector v = base.GetControlPoints(grapher);
            RectReal aR;
            aR.Emin = Points[0];
            aR.Emax = Points[1];
            // Reordering makes Xmin and Ymax refer to the same sides however the two points were
            // placed.
            aR = Globals.ReorderRect2D(aR);

            // The handle sits on the Ymax edge, moved in from Xmin by the stored radius; the
            // stored value is used, not the clamped one Draw applies.
            PointReal upPoint = new PointReal(aR.Xmin + UpperLeftRadius, aR.Ymax);

            if (RotationAngle != 0)
            {
                PointReal hCenter, vCenter;

                MoveAndRotateControlPts(out hCenter, out vCenter);
                // When rotated, the handle is turned about the same centre used for the base
                // control points, so it stays on the rotated edge.
                MatrixReal matrixReal = MatrixReal.Rotate2D(RotationAngle, hCenter);

                upPoint = MatrixReal.TransformPoint2D(upPoint, matrixReal);
            }
            v.Add(upPoint);

            // The second handle sits on the same edge, moved in from Xmax by the other radius.
            upPoint = new PointReal(aR.Xmax - UpperRightRadius, aR.Ymax);

            if (RotationAngle != 0)
            {
                PointReal hCenter, vCenter;

                MoveAndRotateControlPts(out hCenter, out vCenter);
                MatrixReal matrixReal = MatrixReal.Rotate2D(RotationAngle, hCenter);

                upPoint = MatrixReal.TransformPoint2D(upPoint, matrixReal);
            }
            v.Add(upPoint);

            return v;
        }
        /// <summary>
        /// Indices above 9 are the radius handles; lower ones keep the base rectangle types.
        /// </summary>
        public override ControlPointType GetControlPointType(int index)
        {
            // radius handles
            if (index > 9) return ControlPointType.UserDefined;
            return base.GetControlPointType(index);
        }
        /// <summary>
        /// Turns a dragged radius handle into a radius value; indices 0 to 9 move the rectangle
        /// through the base class, and any index above 11 changes nothing.
        /// </summary>
        public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
        {
            if (index <= 9)
            {
                // move basic control points
                base.UpdateControlPoint(grapher, index, value);
                return;
            }

            // BeginUpdate and EndUpdate bracket the radius change.
            Points.BeginUpdate();

            if (index == 10)
            {
                Vector v = CalcPolyPoints(null);

                // The dragged position is projected onto the edge between the polygon's third and
                // fourth points, and the radius is the distance from the fourth point to that
                // foot.
                PointReal perpPoint = Globals.Perpend(value, v[2], v[3]);
                // The result is capped at one third of the edge; for an edge of 90, a foot 20 away
                // gives 20 and a foot 50 away gives 30.
                UpperLeftRadius = Math.Min(
                    Globals.Dist2D(v[3], perpPoint),
                    Globals.Dist2D(v[2], v[3]) / 3);
            }
            if (index == 11)
            {
                Vector v = CalcPolyPoints(null);

                PointReal perpPoint = Globals.Perpend(value, v[2], v[3]);
                // Same as above but measured from the third point, so this handle is measured from
                // the opposite end of the edge.
                UpperRightRadius = Math.Min(Globals.Dist2D(v[2], perpPoint),
                    Globals.Dist2D(v[2], v[3]) / 3);
            }

            Points.EndUpdate();
        }

        public string Cursor
        {
            get { return _Cursor; }
            set { _Cursor = value; }
        }
        public OutlineEffect OutlineEffect
        {
            get { return _OutlineEffect; }
            set { _OutlineEffect = value; }
        }
        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }
        /// <summary>
        /// Alias of the inherited RotationAngle, which Draw treats as radians.
        /// </summary>
        public double RotateAngle
	    {
		    get { return RotationAngle;}
		    set { RotationAngle = value;}
	    }
        public SmoothingMode SmoothingMode
        {
            get { return _SmoothingMode; }
            set { _SmoothingMode = value; }
        }
        /// <summary>
        /// Alpha mapped onto 0 to 1; the setter expects 0 to 1, since values outside it give an
        /// alpha that Color.FromArgb rejects.
        /// </summary>
        public float FillOpacity
        {
            get { return this.BrushStyle.Color.A / 255.0f; }
            set
            {
                // Math.Round rounds halves to even, so 0.5 gives 127.5, which becomes 128; only
                // the alpha changes, the colour's RGB is kept.
                this.BrushStyle.Color = Color.FromArgb((int)Math.Round(value * 255), this.BrushStyle.Color);
            }
        }
        /// <summary>
        /// Same mapping as FillOpacity, applied to the end colour of the quick gradient.
        /// </summary>
        public float FillOpacity2
        {
            get { return this.BrushStyle.QuickGradientParameters.ToColor.A / 255.0f; }
            set
            {
                this.BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(value * 255), this.BrushStyle.QuickGradientParameters.ToColor);
            }
        }
        public Color FillColor
        {
            get { return this.BrushStyle.Color; }
            set { this.BrushStyle.Color = value; }
        }
        public Color FillColor2
        {
            get { return this.BrushStyle.QuickGradientParameters.ToColor; }
            set { this.BrushStyle.QuickGradientParameters.ToColor = value; }
        }

        public FillStyle FillStyle
        {
            get { return this.BrushStyle.Style; }
            set { this.BrushStyle.Style = value; }
        }

        public Color StrokeColor
        {
            get { return this.PenStyle.Color; }
            set { this.PenStyle.Color = value; }
        }

        public float StrokeThickness
        {
            get { return this.PenStyle.Thickness; }
            set { this.PenStyle.Thickness = value; }
        }

        public LineStyle StrokeStyle
        {
            get { return this.PenStyle.Style; }
            set { this.PenStyle.Style = value; }
        }

        public float StrokeOpacity
        {
            get { return this.PenStyle.Color.A / 255.0f; }
            set
            {
                this.PenStyle.Color = Color.FromArgb((int)Math.Round(value * 255), this.PenStyle.Color);
            }
        }

        public GradientStyle FillGradientStyle
        {
            get { return this.BrushStyle.QuickGradientParameters.GradientStyle; }
            set { this.BrushStyle.QuickGradientParameters.GradientStyle = value; }
        }

        public QuickGradientLinearDirection FillLinearGradientDirection
        {
            get { return this.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection; }
            set { this.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection = value; }
        }

        public QuickGradientRadialPosition FillRadialGradientOrigin
        {
            get { return this.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition; }
            set { this.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition = value; }
        }

        public TextDropShadow DropShadow
        {
            get { return _DropShadow; }
        }
        public TextGlow Glow
        {
            get { return _Glow; }
        }

        /// <summary>
        /// Applies one alpha, from 0 to 1, to the fill colour, gradient end colour, pen colour,
        /// shadow colour and both glow colours, keeping each colour's RGB.
        /// </summary>
        public void SetOpacity(float opacity)
        {
            // pen and brush (fill and stroke)
            if (this.BrushStyle != null)
            {
                this.BrushStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255), this.BrushStyle.Color);
                this.BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(opacity * 255), this.BrushStyle.QuickGradientParameters.ToColor);
            }
            if (this.PenStyle != null)
            {
                this.PenStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255), this.PenStyle.Color);
            }
            _DropShadow.Color = Color.FromArgb((int)Math.Round(opacity * 255), _DropShadow.Color);
            _Glow.OutlineColor1 = Color.FromArgb((int)Math.Round(opacity * 255), _Glow.OutlineColor1);
            _Glow.OutlineColor2 = Color.FromArgb((int)Math.Round(opacity * 255), _Glow.OutlineColor2);
        }

        /// <summary>
        /// Measured between draw points rather than taken from the bounds, so it gives the edge
        /// length whether or not the shape is rotated.
        /// </summary>
        public double RotatedWidth
        {
            get { return Globals.Dist2D(DrawPoints[0], DrawPoints[1]); }
        }

        /// <summary>
        /// Length of the second edge, matching the caption height set in DrawText.
        /// </summary>
        public double RotatedHeight
        {
            get { return Globals.Dist2D(DrawPoints[1], DrawPoints[2]); }
        }

    }
}
