/*
 * Draws a rectangle with optionally rounded corners, an optional outline, glow or shadow effect,
 * and a text block laid over it, and saves and loads its settings in a binary stream. Draw picks
 * one route by corner radius, transform and draw mode: a plain polygon, a rounded path built from
 * four arcs and three lines, or the transformed closed polygon from DrawPoints. On a route where
 * OutlineEffect is not NoOutline, the fill goes through OutlineText and SetOutlineEffect instead
 * of an ordinary fill and stroke. Every route ends with DrawText, which fits the text shape to the
 * current draw points before drawing it. The IMediaShape properties pass straight through to the
 * inherited BrushStyle and PenStyle, and an extra control point lets the user drag the corner
 * radius.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using Lorbefen.MediaGis.Core;
using System.Windows.Forms;
using MediaDraw.TextDesigner;

namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// Rounded-rectangle shape that adds a radius, text, shadow and glow effects and a persisted
    /// cursor name to the inherited two-point rectangle.
    /// </summary>
    public class MediaRoundRectangleShape : RectangleShape, IMediaShape
    {
        #region Implementation

        /// <summary>
        /// Corner radius in the same units as Points. A value of zero or less draws square corners.
        /// Draw limits it to a third of the bounds without changing the stored value.
        /// </summary>
        double _Radius;
        /// <summary>
        /// Picks the OutlineText call made in SetOutlineEffect. Any value other than NoOutline
        /// sends Draw down the OutlineText route instead of a plain fill and stroke.
        /// </summary>
        OutlineEffect _OutlineEffect;
        /// <summary>
        /// Text drawn on top of the shape. Its width, height, anchor and rotation are overwritten
        /// from the shape's draw points on every DrawText call.
        /// </summary>
        MediaTextExShape _TextShape = new MediaTextExShape();
        /// <summary>
        /// Saved only when non-empty. A stream that stores no cursor loads it back as string.Empty,
        /// not as this initial value.
        /// </summary>
        string _Cursor = "default";
        bool _Visible = true;
        /// <summary>
        /// Applied to the Graphics at the start of each Draw and stored as a single byte.
        /// </summary>
        SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;
        /// <summary>
        /// Shadow settings, read on each effect draw. The field is never reassigned, so DropShadow
        /// never returns null.
        /// </summary>
        TextDropShadow _DropShadow = new TextDropShadow();
        /// <summary>
        /// Supplies the outline colours and thicknesses used by SetOutlineEffect. SetOpacity
        /// changes the alpha of both colours.
        /// </summary>
        TextGlow _Glow = new TextGlow();

        #endregion

        /// <summary>
        /// Both corners start at PointReal.Empty, so the shape has no size until points are set.
        /// </summary>
        public MediaRoundRectangleShape()
            : base(PointReal.Empty, PointReal.Empty)
        {
        }

        public MediaRoundRectangleShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        {
        }

        public double Radius
        {
            get { return _Radius; }
            set { _Radius = value; }
        }

        public MediaTextExShape TextShape
        {
            get { return _TextShape; }
            set { _TextShape = value; }
        }

        /// <summary>
        /// Reads fields in exactly the order SaveToStream writes them, after the base class data.
        /// Reordering either method breaks existing streams.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            short version = reader.ReadInt16();
            _Radius = reader.ReadDouble();
            // Any nonzero byte counts as visible.
            _Visible = !(reader.ReadByte() == 0);
            // Each enum is stored as one byte and cast straight back, so the byte must match an
            // enum value written by SaveToStream.
            _SmoothingMode = (SmoothingMode)reader.ReadByte();
            _OutlineEffect = (OutlineEffect)reader.ReadByte();
            _DropShadow.LoadFromStream(reader);
            _Glow.LoadFromStream(reader);
            _TextShape.LoadFromStream(reader);
            // Only streams written with a version above 100 carry the cursor fields. For older
            // streams _Cursor keeps its current value.
            if (version > 100)
            {
                // A zero flag byte means no string follows, and the cursor becomes empty.
                _Cursor = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            }
        }

        /// <summary>
        /// Writes base data, then a version number, then the fields in the order LoadFromStream
        /// expects. Version 101 tells the loader that the cursor flag follows the text shape.
        /// </summary>
        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 101;
            writer.Write(version);
            writer.Write(_Radius);
            byte byteValue = (_Visible ? (byte)1 : (byte)0);
            writer.Write(byteValue);
            byteValue = (byte)_SmoothingMode;
            writer.Write(byteValue);
            byteValue = (byte)_OutlineEffect;
            writer.Write(byteValue);
            _DropShadow.SaveToStream(writer);
            _Glow.SaveToStream(writer);
            _TextShape.SaveToStream(writer);
            // A null or empty cursor writes only the zero flag. A non-empty one writes flag 1
            // followed by the length-prefixed string.
            byteValue = (!String.IsNullOrEmpty(_Cursor) ? (byte)1 : (byte)0);
            writer.Write(byteValue);
            if (byteValue != 0)
            {
                writer.Write(_Cursor);
            }
        }

        /// <summary>
        /// Sets up pOutlineText for the current _OutlineEffect. The fill is pBrush when given,
        /// otherwise the solid FillColor. Glow supplies the outline colours and thicknesses. A
        /// value matching none of the branches leaves pOutlineText unchanged.
        /// </summary>
        public void SetOutlineEffect(OutlineText pOutlineText, Brush pBrush)
        {
            if (pBrush == null)
            {
                // Solid-colour branch, used when the caller has no brush.
                if (_OutlineEffect == OutlineEffect.SingleOutline)
                {
                    pOutlineText.TextOutline(((IMediaShape)this).FillColor, Glow.OutlineColor1, Glow.Thickness1);
                }
                else if (_OutlineEffect == OutlineEffect.DoubleOutline)
                {
                    pOutlineText.TextDblOutline(((IMediaShape)this).FillColor, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                }
                else if (_OutlineEffect == OutlineEffect.TextGlow)
                {
                    pOutlineText.TextGlow(((IMediaShape)this).FillColor, Glow.OutlineColor1, Glow.Thickness1);
                }
                else if (_OutlineEffect == OutlineEffect.GradientOutline)
                {
                    // The gradient outline gets one width: the sum of both thicknesses. For
                    // example, 2 and 3 give 5.
                    pOutlineText.TextGradOutline(((IMediaShape)this).FillColor, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1 + Glow.Thickness2);
                }
                else if (_OutlineEffect == OutlineEffect.NoOutline)
                {
                    pOutlineText.TextNoOutline(((IMediaShape)this).FillColor);
                }
                else if (_OutlineEffect == OutlineEffect.JustOutline)
                {
                    // JustOutline passes no fill, so pBrush and FillColor play no part here.
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                }
                else if (_OutlineEffect == OutlineEffect.DoubleTextGlow)
                {
                    pOutlineText.TextDblGlow(((IMediaShape)this).FillColor, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                }
            }
            else
            {
                // Same mapping as the branch above, with the caller's brush in place of FillColor.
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
                    // As in the solid branch, the brush is unused for JustOutline.
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                }
                else if (_OutlineEffect == OutlineEffect.DoubleTextGlow)
                {
                    pOutlineText.TextDblGlow(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                }
            }
        }

        /// <summary>
        /// Lays the text over the shape. Does nothing if the text is null or empty. Width is the
        /// distance between draw points 0 and 1, height the distance between points 1 and 2, and
        /// the anchor is point 3. For example, points (0,0), (100,0), (100,40) and (0,40) give a
        /// 100 by 40 box anchored at (0,40).
        /// </summary>
        protected void DrawText(Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode drawMode)
        {
            if (String.IsNullOrEmpty(TextShape.Text))
            {
                return;
            }
            Vector pVec = GetDrawPoints();
            TextShape.Width = Globals.Dist2D(pVec[0], pVec[1]);
            TextShape.Height = Globals.Dist2D(pVec[1], pVec[2]);
            TextShape.Points[0] = pVec[3];
            // Copies the shape's rotation so the text turns with it.
            TextShape.RotateAngle = RotateAngle;
            TextShape.AdjustSize(grapher, TextShape.Text); //MediaTextExShape

            Bitmap bitmap = null;
            // A local null bitmap is passed by ref, so anything the text shape assigns to it is
            // thrown away. No region is given.
            TextShape.Draw(grapher, ref bitmap, graphics, clipArea, null, drawMode);
        }
        /// <summary>
        /// Draws the shape, then its text. Untransformed shapes in Draw mode get the OutlineText
        /// effect or a rounded GDI+ path. Transformed shapes with a radius, and non-Draw modes,
        /// fall back to DrawPoints.DrawClosed without rounded corners.
        /// </summary>
        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            #region Anti-Aliasing
            // Set before any drawing. The Graphics keeps this mode after Draw returns.
            graphics.SmoothingMode = SmoothingMode;
            #endregion
            // True when there is no matrix or the matrix equals identity. Only identity shapes can
            // reach the effect routes.
            bool identity = TransformMatrix == null || TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D);

            #region Variable Definitions
            Point offsetPoint = Point.Empty;
            RectReal boundsReal;
            PointReal[] realPoints;
            PointReal[] drawPoints;

            double centerX = 0;
            double centerY = 0;
            Point p1;
            Point p2;
            
            // Local copy, so clamping below does not change the stored Radius.
            double radius = Radius;
            if (radius <= 0)
            {
                // Square-corner route: converts every draw point to device pixels for a polygon.
                Point[] points = new Point[DrawPoints.Count];
                for (int i = 0; i < DrawPoints.Count; i++)
                {
                    points[i] = grapher.RealToPoint(DrawPoints[i]);
                }

                // The effect route needs an untransformed shape, Draw mode and an effect other
                // than NoOutline. Everything else goes to the base rectangle draw.
                if (identity && drawMode == ShapeDrawMode.Draw && OutlineEffect != OutlineEffect.NoOutline)
                {
                    //NEW CODE TO DRAW TEXT OUTLINE                
                    Brush brush = null;
                    // With no custom brush, a gradient style gets a gradient brush sized to the
                    // shape's device bounds. Every other case, including a custom brush, goes
                    // through CreateBrush.
                    if (BrushStyle.CustomBrush == null &&
                        (BrushStyle.Style == FillStyle.QuickGradient ||
                        BrushStyle.Style == FillStyle.Gradient))
                    {
                        brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                    }
                    else
                    {
                        brush = BrushStyle.CreateBrush();
                    }

                    using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
                    {
                        OutlineText pOutlineText = new OutlineText();
                        // Shadow drawing is on only when DropShadow.Visible is true. After
                        // SetNullShadow, Extruded takes priority over Diffused, and a plain shadow
                        // is the last choice.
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
                        path.AddPolygon(points);
                        SetOutlineEffect(pOutlineText, brush);
                        // The polygon path is drawn with the effects set above.
                        pOutlineText.DrawPath(graphics, path, true);
                    }
                    // This route always creates its brush, so it disposes it here.
                    if (brush != null)
                    {
                        brush.Dispose();
                    }

                    DrawText(grapher, graphics, clipArea, drawMode);
                    return;
                }
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
                DrawText(grapher, graphics, clipArea, drawMode);
                return;
            }
            else
            {
                // Measures bounds after the transform so the radius limit matches what is drawn.
                boundsReal = identity ? Bounds : Globals.TransformRect2D(Bounds, TransformMatrix);
                // Limits the radius to a third of the shorter side. For example, 90 by 30 bounds
                // with radius 20: 20 >= 30/3, so the radius becomes min(30, 10) = 10.
                if (radius >= boundsReal.Width / 3 || radius >= boundsReal.Height / 3)
                {
                    radius = Math.Min(boundsReal.Width / 3, boundsReal.Height / 3);
                }

                realPoints = new PointReal[2];
                realPoints[0] = identity ? Points[0] : Globals.TransformPoint2D(Points[0], TransformMatrix);
                realPoints[1] = identity ? Points[1] : Globals.TransformPoint2D(Points[1], TransformMatrix);

                // Normalising orders the corners, so the same result comes out whichever corner
                // Points[0] holds.
                RectReal boundsRealPoints = new RectReal(realPoints[0], realPoints[1]);
                boundsRealPoints.Normalize();

                // The four arc centres, each inset by the radius from a corner. For example,
                // (0,0)-(100,50) with radius 10 gives (10,10), (90,10), (90,40) and (10,40).
                drawPoints = new PointReal[4];
                drawPoints[0] = new PointReal(boundsRealPoints.Xmin + radius, boundsRealPoints.Ymin + radius);
                drawPoints[1] = new PointReal(boundsRealPoints.Xmax - radius, boundsRealPoints.Ymin + radius);
                drawPoints[2] = new PointReal(boundsRealPoints.Xmax - radius, boundsRealPoints.Ymax - radius);
                drawPoints[3] = new PointReal(boundsRealPoints.Xmin + radius, boundsRealPoints.Ymax - radius);

                if (RotateAngle != 0)
                {
                    centerX = (Points[0].X + Points[1].X) / 2;
                    centerY = (Points[0].Y + Points[1].Y) / 2;
                    Globals.Rotate2D(RotateAngle, Globals.Point2D(centerX, centerY));
                }

                // Only Draw mode builds the rounded path. Other modes go to the DrawClosed
                // fallback at the end.
                if (drawMode == ShapeDrawMode.Draw)
                {
                    // Only untransformed shapes build the rounded path. A transformed shape skips
                    // to the DrawClosed fallback.
                    if (((identity) || (TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D))))
                    {
                        using (System.Drawing.Drawing2D.GraphicsPath roundRectPath = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Winding))
                        {
                            // Without rotation the path stays in plain device coordinates. With
                            // rotation, the existing Graphics transform is cleared and the path is
                            // built relative to the shape's centre in pixels. That lets it be
                            // turned about the origin and moved back later.
                            offsetPoint = new Point(0, 0);
                            if ((RotateAngle != 0))
                            {
                                graphics.ResetTransform();
                                offsetPoint = grapher.RealToPoint(new PointReal((Points[0].X + Points[1].X) / 2, (Points[0].Y + Points[1].Y) / 2));
                            }
                            // Each arc lies in a square of side twice the radius centred on an arc
                            // centre. Arcs at centres 3, 2, 1 and 0 start at 180, 270, 0 and 90
                            // degrees, each sweeping 90.
                            Lorbefen.MediaGis.Core.RectReal drawRect1 = new Lorbefen.MediaGis.Core.RectReal(drawPoints[3].X - radius, drawPoints[3].Y - radius, drawPoints[3].X + radius, drawPoints[3].Y + radius);
                            Rectangle drawRect = grapher.RealToRect(drawRect1);
                            drawRect.Offset(-offsetPoint.X, -offsetPoint.Y);
                            roundRectPath.AddArc(drawRect, 180, 90);

                            // Each straight edge runs between points one radius away from two
                            // neighbouring arc centres, joining the end of one arc to the start of
                            // the next.
                            p1 = grapher.RealToPoint(new PointReal(drawPoints[3].X, drawPoints[3].Y + radius));
                            p1.Offset(-offsetPoint.X, -offsetPoint.Y);
                            p2 = grapher.RealToPoint(new PointReal(drawPoints[2].X - radius, drawPoints[2].Y + radius));
                            p2.Offset(-offsetPoint.X, -offsetPoint.Y);
                            roundRectPath.AddLine(p1, p2);

                            drawRect1 = new Lorbefen.MediaGis.Core.RectReal(drawPoints[2].X - radius, drawPoints[2].Y - radius, drawPoints[2].X + radius, drawPoints[2].Y + radius);
                            drawRect = grapher.RealToRect(drawRect1);
                            drawRect.Offset(-offsetPoint.X, -offsetPoint.Y);
                            roundRectPath.AddArc(drawRect, 270, 90);

                            p1 = grapher.RealToPoint(new PointReal(drawPoints[2].X + radius, drawPoints[2].Y - radius));
                            p1.Offset(-offsetPoint.X, -offsetPoint.Y);
                            p2 = grapher.RealToPoint(new PointReal(drawPoints[1].X + radius, drawPoints[1].Y + radius));
                            p2.Offset(-offsetPoint.X, -offsetPoint.Y);
                            roundRectPath.AddLine(p1, p2);

                            drawRect1 = new RectReal(drawPoints[1].X - radius, drawPoints[1].Y - radius, drawPoints[1].X + radius, drawPoints[1].Y + radius);
                            drawRect = grapher.RealToRect(drawRect1);
                            drawRect.Offset(-offsetPoint.X, -offsetPoint.Y);
                            roundRectPath.AddArc(drawRect, 0, 90);

                            p1 = grapher.RealToPoint(new PointReal(drawPoints[1].X - radius, drawPoints[1].Y - radius));
                            p1.Offset(-offsetPoint.X, -offsetPoint.Y);
                            p2 = grapher.RealToPoint(new PointReal(drawPoints[0].X + radius, drawPoints[0].Y - radius));
                            p2.Offset(-offsetPoint.X, -offsetPoint.Y);
                            roundRectPath.AddLine(p1, p2);

                            drawRect1 = new RectReal(drawPoints[0].X - radius, drawPoints[0].Y - radius, drawPoints[0].X + radius, drawPoints[0].Y + radius);
                            drawRect = grapher.RealToRect(drawRect1);
                            drawRect.Offset(-offsetPoint.X, -offsetPoint.Y);
                            roundRectPath.AddArc(drawRect, 90, 90);

                            // Closing the figure adds the fourth edge, from the last arc back to
                            // the first.
                            roundRectPath.CloseFigure();

                            // Set to false when a custom brush or pen is borrowed from the style,
                            // so only objects created here are disposed.
                            bool ownsBrush = true;
                            bool ownsLine = true;
                            if (OutlineEffect != OutlineEffect.NoOutline)
                            {
                                // Moves the origin to the shape centre, then rotates by the angle
                                // converted from radians to degrees and negated. For example,
                                // RotateAngle π/2 gives -90 degrees.
                                if (RotateAngle != 0)
                                {
                                    graphics.TranslateTransform(offsetPoint.X, offsetPoint.Y);
                                    float angle = (float)(-this.RotateAngle * (180.0 / Math.PI));
                                    graphics.RotateTransform(angle);
                                }

                                //NEW CODE TO DRAW TEXT OUTLINE                
                                Brush brush = null;
                                if (BrushStyle.CustomBrush == null &&
                                    (BrushStyle.Style == FillStyle.QuickGradient ||
                                    BrushStyle.Style == FillStyle.Gradient))
                                {
                                    // The gradient brush is given the current Graphics transform,
                                    // so the gradient is built under the same rotation as the
                                    // path.
                                    brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds), graphics.Transform);
                                }
                                else
                                {
                                    brush = BrushStyle.CreateBrush();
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
                                // Draws the rounded path with the chosen fill, outline and shadow.
                                pOutlineText.DrawPath(graphics, roundRectPath, true);

                                if (brush != null)
                                {
                                    brush.Dispose();
                                }
                                // Resets to identity rather than to any transform the caller had
                                // set before Draw.
                                if (RotateAngle != 0)
                                {
                                    graphics.ResetTransform();
                                }
                                DrawText(grapher, graphics, clipArea, drawMode);
                                return;
                            }

                            // Plain fill-and-stroke route, used when no outline effect is chosen.
                            Brush b = null;
                            if (BrushStyle.CustomBrush != null)
                            {
                                b = BrushStyle.CustomBrush;
                                ownsBrush = false;
                            }
                            else if (BrushStyle.Style == FillStyle.QuickGradient ||
                                BrushStyle.Style == FillStyle.Gradient)
                            {
                                // The gradient rectangle is shifted by the same offset as the path
                                // so the gradient lines up with the shape.
                                drawRect = grapher.RealToRect(Bounds);
                                drawRect.Offset(-offsetPoint.X, -offsetPoint.Y);
                                b = BrushStyle.CreateGradientBrush(drawRect);
                            }
                            else
                            {
                                b = BrushStyle.CreateBrush();
                            }

                            Pen p = null;
                            if (PenStyle.CustomPen != null)
                            {
                                ownsLine = false;
                                p = PenStyle.CustomPen;
                            }
                            else
                            {
                                // Pen thickness is stored in shape units and converted to pixels
                                // for the current view.
                                float thickness = grapher.GetPixelsForPen(PenStyle.Thickness);
                                p = PenStyle.CreatePen(thickness);
                            }

                            if (RotateAngle != 0)
                            {
                                graphics.TranslateTransform(offsetPoint.X, offsetPoint.Y);
                                float angle = (float)(-this.RotateAngle * (180.0 / Math.PI));
                                graphics.RotateTransform(angle);
                            }

                            // Fill comes before stroke so the border is drawn on top.
                            if (b != null)
                            {
                                graphics.FillPath(b, roundRectPath);
                            }
                            if (p != null)
                            {
                                graphics.DrawPath(p, roundRectPath);
                            }
                            if (RotateAngle != 0)
                            {
                                graphics.ResetTransform();
                            }

                            // Only brushes and pens created in this method are disposed. Custom
                            // ones stay with their style.
                            if (p != null)
                            {
                                if (ownsLine)
                                {
                                    p.Dispose();
                                }
                            }
                            if (b != null)
                            {
                                if (ownsBrush)
                                {
                                    b.Dispose();
                                }
                            }
                        }

                        DrawText(grapher, graphics, clipArea, drawMode);
                        return;
                    }
                }
            }
            #endregion
            // Fallback for transformed shapes and non-Draw modes. Draws the closed DrawPoints
            // polygon through the matrix, so the corners are not rounded.
            DrawPoints.DrawClosed(grapher, graphics, clipArea, clipArea, PenStyle, BrushStyle, TransformMatrix, drawMode);
            DrawText(grapher, graphics, clipArea, drawMode);
        }

        /// <summary>
        /// Adds a radius handle after the base control points. It sits on the Ymax edge of the
        /// normalised rectangle, Radius in from Xmin, using the stored Radius rather than the
        /// limited one. With rotation, the handle is turned about the centre given by
        /// MoveAndRotateControlPts.
        /// </summary>
        public override Vector GetControlPoints(Grapher grapher)
        {
            Vector result = base.GetControlPoints(grapher);
            RectReal r;
            r.Emin = this.Points[0];
            r.Emax = this.Points[1];
            r = Globals.ReorderRect2D(r);
            PointReal p = new PointReal(r.Xmin + Radius, r.Ymax);
            if (RotationAngle != 0)
            {
                PointReal center, rotFactors;
                this.MoveAndRotateControlPts(out center, out rotFactors);

                MatrixReal rotMatrix = MatrixReal.Rotate2D(this.RotationAngle, center);
                p = MatrixReal.TransformPoint2D(p, rotMatrix);
            }
            result.Add(p);
            return result;
        }

        /// <summary>
        /// Indices 0 through 9 are handled by the base class. Any higher index is reported as
        /// Moveable.
        /// </summary>
        public override ControlPointType GetControlPointType(int index)
        {
            if (index <= 9)
            {
                return base.GetControlPointType(index);
            }
            return ControlPointType.Moveable;
        }

        /// <summary>
        /// Higher indices set the radius instead of moving a corner. The dragged point is projected
        /// onto the edge through poly points 2 and 3. The radius becomes the distance from point 3
        /// to that projection, capped at a third of the edge length. For example, a 90-long edge
        /// with a projection 40 away gives min(40, 30) = 30.
        /// </summary>
        public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
        {
            if (index <= 9)
            {
                base.UpdateControlPoint(grapher, index, value);
                return;
            }
            // BeginUpdate and EndUpdate bracket the change to the points.
            this.Points.BeginUpdate();
            Vector calcPolyPoints = this.CalcPolyPoints(null);
            PointReal pointReal = Globals.Perpend(value, calcPolyPoints[2], calcPolyPoints[3]);
            this.Radius = Math.Min(Globals.Dist2D(calcPolyPoints[3], pointReal), Globals.Dist2D(calcPolyPoints[2], calcPolyPoints[3]) / 3);
            this.Points.EndUpdate();
        }

        #region Interface Implementations

        #region IMediaShape Members

        public string Cursor
        {
            get
            {
                return _Cursor;
            }
            set
            {
                _Cursor = value;
            }
        }
        /// <summary>
        /// Setting NoOutline switches Draw from OutlineText to a plain fill and stroke on the
        /// routes that check it.
        /// </summary>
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
        /// Alias of the inherited RotationAngle, in radians, as the degree conversion in Draw
        /// shows.
        /// </summary>
        public double RotateAngle
        {
            get
            {
                return base.RotationAngle;
            }
            set
            {
                base.RotationAngle = value;
            }
        }

        public SmoothingMode SmoothingMode
        {
            get { return _SmoothingMode; }
            set { _SmoothingMode = value; }
        }

        /// <summary>
        /// Alpha of the fill colour, from 0 to 1. The setter rounds value × 255 with Math.Round's
        /// to-even rule: 0.5 gives 127.5, which rounds to 128. Values outside 0 to 1 make
        /// Color.FromArgb throw ArgumentException.
        /// </summary>
        public float FillOpacity
        {
            get
            {
                return base.BrushStyle.Color.A / 255f;
            }
            set
            {
                base.BrushStyle.Color = Color.FromArgb((int)Math.Round(value * 255), base.BrushStyle.Color);
            }
        }

        /// <summary>
        /// Same conversion as FillOpacity, applied to the quick-gradient end colour.
        /// </summary>
        public float FillOpacity2
        {
            get
            {
                return base.BrushStyle.QuickGradientParameters.ToColor.A / 255f;
            }
            set
            {
                base.BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(value * 255), base.BrushStyle.QuickGradientParameters.ToColor);
            }
        }

        /// <summary>
        /// The fill properties below read and write BrushStyle directly and keep no copy of their
        /// own.
        /// </summary>
        public Color FillColor
        {
            get
            {
                return base.BrushStyle.Color;
            }
            set
            {
                base.BrushStyle.Color = value;
            }
        }

        /// <summary>
        /// End colour of the quick gradient. The start colour is FillColor.
        /// </summary>
        public Color FillColor2
        {
            get
            {
                return base.BrushStyle.QuickGradientParameters.ToColor;
            }
            set
            {
                base.BrushStyle.QuickGradientParameters.ToColor = value;
            }
        }

        public FillStyle FillStyle
        {
            get
            {
                return base.BrushStyle.Style;
            }
            set
            {
                base.BrushStyle.Style = value;
            }
        }

        /// <summary>
        /// The stroke properties below read and write PenStyle directly. Thickness is in shape
        /// units and converted to pixels only at draw time.
        /// </summary>
        public Color StrokeColor
        {
            get
            {
                return base.PenStyle.Color;
            }
            set
            {
                base.PenStyle.Color = value;
            }
        }

        public float StrokeThickness
        {
            get
            {
                return base.PenStyle.Thickness;
            }
            set
            {
                base.PenStyle.Thickness = value;
            }
        }

        public LineStyle StrokeStyle
        {
            get
            {
                return base.PenStyle.Style;
            }
            set
            {
                base.PenStyle.Style = value;
            }
        }

        /// <summary>
        /// Alpha of the pen colour, rounded the same way as FillOpacity.
        /// </summary>
        public float StrokeOpacity
        {
            get
            {
                return base.PenStyle.Color.A / 255f;
            }
            set
            {
                base.PenStyle.Color = Color.FromArgb((int)Math.Round(value * 255), base.PenStyle.Color);
            }
        }
        /// <summary>
        /// The three gradient settings below go to BrushStyle.QuickGradientParameters, which
        /// gradient brushes are built from.
        /// </summary>
        public GradientStyle FillGradientStyle
        {
            get
            {
                return base.BrushStyle.QuickGradientParameters.GradientStyle;
            }
            set
            {
                base.BrushStyle.QuickGradientParameters.GradientStyle = value;
            }
        }

        public QuickGradientLinearDirection FillLinearGradientDirection
        {
            get
            {
                return base.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection;
            }
            set
            {
                base.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection = value;
            }
        }

        public QuickGradientRadialPosition FillRadialGradientOrigin
        {
            get
            {
                return base.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition;
            }
            set
            {
                base.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition = value;
            }
        }

        /// <summary>
        /// Read-only reference. Callers change the shadow by changing this object's properties.
        /// </summary>
        public TextDropShadow DropShadow
        {
            get { return _DropShadow; }
        }

        public TextGlow Glow
        {
            get { return _Glow; }
        }

        /// <summary>
        /// Gives one alpha, opacity × 255 rounded, to the fill, gradient end, pen, shadow and both
        /// glow colours, keeping their RGB. For example, 0.25 gives 63.75, which rounds to 64. The
        /// brush and pen colours change only when their styles are non-null.
        /// </summary>
        public void SetOpacity(float opacity)
        {
            if (base.BrushStyle != null)
            {
                base.BrushStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255), base.BrushStyle.Color);
                base.BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(opacity * 255), base.BrushStyle.QuickGradientParameters.ToColor);
            }
            if (base.PenStyle != null)
            {
                base.PenStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255), base.PenStyle.Color);
            }
            DropShadow.Color = Color.FromArgb((int)Math.Round(opacity * 255), DropShadow.Color);
            Glow.OutlineColor1 = Color.FromArgb((int)Math.Round(opacity * 255), Glow.OutlineColor1);
            Glow.OutlineColor2 = Color.FromArgb((int)Math.Round(opacity * 255), Glow.OutlineColor2);
        }

        /// <summary>
        /// Length of the edge between draw points 0 and 1, measured along the possibly rotated
        /// shape.
        /// </summary>
        public double RotatedWidth
        {
            get { return  Globals.Dist2D(DrawPoints[0], DrawPoints[1]); }
        }

        /// <summary>
        /// Length of the edge between draw points 1 and 2. These are the same two distances
        /// DrawText uses for the text height.
        /// </summary>
        public double RotatedHeight
        {
            get { return Globals.Dist2D(DrawPoints[1], DrawPoints[2]); }
        }

        #endregion

        #endregion
    }
}
