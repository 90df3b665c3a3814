/*
 * Builds and places text labels for the shapes of a layer, taking the label text from a stored
 * expression evaluated against each record. Prepare parses the expression into an ExpressionSolver
 * and must run first. CreateLabelShape then returns one positioned TextShape per shape, or null
 * when there is nothing to show, and UnPrepare finishes the pass and drops the solver. For opened
 * shapes with a Smart position the label runs along the line; when LinkMultiSegments is set,
 * CreateLabelShape only queues those records, and UnPrepare joins them with touching neighbours
 * that carry the same text and draws the result directly. Settings round-trip through SaveToStream
 * and LoadFromStream.
 */
namespace Lorbefen.MediaGis.Core
{
    using Lorbefen.MediaGis.Core.Expressions;
    using Lorbefen.MediaGis.StringManager;
    using System;
    using System.Drawing;
    using System.IO;

    public class LabelCreator
    {
        /// <summary>
        /// Created by Prepare and cleared by UnPrepare; while it is null, CreateLabelShape returns
        /// null.
        /// </summary>
        private ExpressionSolver _Solver;
        /// <summary>
        /// When true, line labels are oriented so the line runs from lower to higher X; when false,
        /// the other way.
        /// </summary>
        private bool _IsLeftRight = true;
        private FontStyle _FontStyle = new FontStyle();
        private Unit _FontHeight = new Unit(12.0, UnitType.Points);
        private string _LabelExpression;
        private string _IgnoreLabel;
        private TextPosition _TextPosition;
        private bool _LinkMultiSegments;
        /// <summary>
        /// Oids of line records that CreateLabelShape defers for joining in UnPrepare; a repeated
        /// oid is skipped there.
        /// </summary>
        private IntegerList _ShowList = new IntegerList();
        /// <summary>
        /// Gap between line and label as a fraction of text height; for example, 0.1 puts SmartTop
        /// labels 1.1 text heights away and SmartBottom labels 0.1 text heights away.
        /// </summary>
        private double _TextSeparation = 0.1;
        /// <summary>
        /// Largest gap, in drawn point coordinates, allowed between the end of a chain and the
        /// start of the next segment for UnPrepare to join them.
        /// </summary>
        private double _ToleranceForJoining = 0.00001;

        /// <summary>
        /// Starts from the default font style in the global preferences; the other settings keep
        /// their field initial values.
        /// </summary>
        public LabelCreator()
        {
            this.FontStyle.CopyFrom(Globals.Preferences.DefFontStyle);
        }

        /// <summary>
        /// Returns the label TextShape for one record, reusing textShape when one is passed in, or
        /// null when nothing is shown. Opened shapes with more than one point and a Smart position
        /// are labelled along the line, and every other shape gets a label placed against its
        /// extent by CreateText.
        /// </summary>
        public BaseShape CreateLabelShape(BaseShape textShape, Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clipRect)
        {
            if ((this._Solver == null) || (this._Solver.Expression == null))
            {
                return null;
            }
            if (((shape is OpenedShape) && (shape.Points.Count > 1)) && ((((this._TextPosition == Lorbefen.MediaGis.Core.TextPosition.Smart) || (this._TextPosition == Lorbefen.MediaGis.Core.TextPosition.SmartTop)) || (this._TextPosition == Lorbefen.MediaGis.Core.TextPosition.SmartCenter)) || (this._TextPosition == Lorbefen.MediaGis.Core.TextPosition.SmartBottom)))
            {
                float fontHeight;
                string text;
                // Linked lines are only recorded here and UnPrepare joins and draws them, so no
                // shape is returned.
                if (this._LinkMultiSegments)
                {
                    this._ShowList.Add(oid);
                    return null;
                }
                // Go positions the layer on this record so the expression evaluates against it,
                // and CancelFilter is called right after the read, before any early return.
                layer.Go(oid);
                text = this._Solver.Expression.AsString;
                layer.CancelFilter();
                // Blank or whitespace-only text gives no label.
                if (text.Trim().Length == 0)
                {
                    return null;
                }
                // The configured font height is converted to a real size and then to points for
                // the current grapher.
                fontHeight = grapher.RealToPointsY(grapher.GetRealSize(this._FontHeight));
                Vector points = null;
                // Only the part of the line inside clipRect is used, so the label lands on the
                // visible part; a shape lying fully inside is simply copied.
                if (shape.Bounds.IsFullInsideBounds(clipRect))
                {
                    points = shape.DrawPoints.Clone();
                }
                else
                {
                    points = new Vector(shape.DrawPoints.Count);
                    shape.DrawPoints.ClipLiangBarsky(clipRect, points);
                    if (points.Count < 1)
                    {
                        return null;
                    }
                }
                // Part boundaries are discarded so the points are treated as one continuous
                // polyline.
                points.Parts.Clear();
                if (points.Count < 2)
                {
                    return null;
                }
                // Only the X of the two ends is compared; a line whose ends share the same X
                // counts as left to right.
                bool leftToRight = (points[points.Count - 1].X - points[0].X) >= 0.0;
                if (this._IsLeftRight)
                {
                    if (!leftToRight)
                    {
                        points.RevertDirection();
                    }
                }
                else if (leftToRight)
                {
                    points.RevertDirection();
                }
                // A passed-in shape is cast to TextShape and updated in place between BeginUpdate
                // and EndUpdate.
                if (textShape == null)
                {
                    textShape = new TextShape(points[0], text, fontHeight, 0.0);
                }
                else
                {
                    textShape.BeginUpdate();
                    ((TextShape) textShape).BasePoint = points[0];
                    ((TextShape) textShape).Text = text;
                    ((TextShape) textShape).FontHeightInPoints = fontHeight;
                    ((TextShape) textShape).Angle = 0.0;
                    textShape.EndUpdate();
                }
                textShape.FontStyle.CopyFrom(this.FontStyle);
                // Bounds must be updated with the font style applied before Width is read, because
                // the width is that of the measured text.
                textShape.UpdateBounds(grapher);
                double width = ((TextShape) textShape).Width;
                // Distance along the line at which the text starts so that it is centred on the
                // whole polyline; for example, perimeter 100 and width 30 give 35. A text at least
                // as long as the line gives 0 and no label.
                double distance = Math.Max(0.0, (points.Perimeter() / 2.0) - (width / 2.0));
                PointReal labelPoint = PointReal.Invalid;
                int iFrom = 0;
                int iTo = 0;
                if (distance <= 0.0)
                {
                    return null;
                }
                // TravelDistance finds the point at that distance and the indices iFrom and iTo of
                // the segment containing it; if it fails, no label is made.
                if (points.TravelDistance(distance, out labelPoint, out iFrom, out iTo) == false)
                {
                    return null;
                }
                // distance now holds the length of that one segment. If the text fits on it, the
                // text is centred there instead: a segment of 40 and a width of 30 put the start 5
                // units from points[iFrom] along the segment's angle.
                distance = Globals.Dist2D(points[iFrom], points[iTo]);
                if (distance > width)
                {
                    double segmentAngle = Globals.Angle2D(points[iFrom], points[iTo]);
                    distance = (distance - width) / 2.0;
                    labelPoint = new PointReal(points[iFrom].X + (distance * Math.Cos(segmentAngle)), points[iFrom].Y + (distance * Math.Sin(segmentAngle)));
                }
                else
                {
                    // Otherwise the text starts at the segment's first point, but only if the
                    // straight distance from there to the line's end is at least the text width.
                    if (Globals.Dist2D(points[iFrom], points[points.Count - 1]) < width)
                    {
                        return null;
                    }
                    labelPoint = points[iFrom];
                }
                textShape.BeginUpdate();
                double textAngle = 0.0;
                // SmartTop, SmartCenter and SmartBottom follow the segment's angle; plain Smart
                // stays horizontal, or turned by π when IsLeftRight is false.
                if (this._TextPosition != Lorbefen.MediaGis.Core.TextPosition.Smart)
                {
                    textAngle = Globals.Angle2D(points[iFrom], points[iTo]);
                }
                else if (this._IsLeftRight)
                {
                    textAngle = 0.0;
                }
                else
                {
                    textAngle = Math.PI;
                }
                ((TextShape) textShape).Angle = textAngle;
                PointReal basePoint = labelPoint;
                PointReal offset = new PointReal(0.0, 0.0);
                double offsetLength = ((TextShape) textShape).TextHeight();
                double angle = 0.0;
                // offsetLength is derived from the text height. With height 10 and separation 0.1
                // it becomes 11 for Smart and SmartTop, 5 for SmartCenter and 1 for SmartBottom.
                // The offset point lies that far along the text direction, and angle holds the
                // positive or negative quarter turn used in the transform below.
                switch (this._TextPosition)
                {
                    case Lorbefen.MediaGis.Core.TextPosition.Smart:
                    case Lorbefen.MediaGis.Core.TextPosition.SmartTop:
                        offsetLength *= 1.0 + this._TextSeparation;
                        offset = Globals.Point2D(basePoint.X + (offsetLength * Math.Cos(textAngle)), basePoint.Y + (offsetLength * Math.Sin(textAngle)));
                        angle = Math.PI / 2;
                        break;

                    case Lorbefen.MediaGis.Core.TextPosition.SmartCenter:
                        offsetLength /= 2.0;
                        offset = Globals.Point2D(basePoint.X + (offsetLength * Math.Cos(textAngle)), basePoint.Y + (offsetLength * Math.Sin(textAngle)));
                        angle = Math.PI / 2;
                        break;

                    case Lorbefen.MediaGis.Core.TextPosition.SmartBottom:
                        offsetLength *= this._TextSeparation;
                        offset = Globals.Point2D(basePoint.X + (offsetLength * Math.Cos(textAngle)), basePoint.Y + (offsetLength * Math.Sin(textAngle)));
                        angle = -Math.PI / 2;
                        break;
                }
                // Globals.TransformPoint2D combines the offset point with a rotation built from
                // angle and labelPoint to give the final base point; with angle 0 the label point
                // is used unchanged.
                if (angle != 0.0)
                {
                    basePoint = Globals.TransformPoint2D(offset, Globals.Rotate2D(angle, labelPoint));
                }
                labelPoint = basePoint;
                ((TextShape) textShape).BasePoint = labelPoint;
                textShape.EndUpdate(grapher);
            }
            else
            {
                // Shapes that are not lines, and positions that are not Smart, are evaluated the
                // same way. Here only a null or empty string is rejected, so whitespace-only text
                // still produces a label.
                layer.Go(oid);
                string labelText = this._Solver.Expression.AsString;
                layer.CancelFilter();
                if (string.IsNullOrEmpty(labelText))
                {
                    return null;
                }
                float fontHeightInPoints = grapher.RealToPointsY(grapher.GetRealSize(this._FontHeight));
                PointReal emin;
                PointReal emax;
                // For place symbols with an override height, the extent is a square of that height
                // in points, converted to real units and centred on the centroid; if 10 points
                // converts to 4 real units, the square spans ±2 around the centre.
                if ((shape is PlaceShape) && (layer.OverrideSymbolHeight > 0f))
                {
                    double centerX;
                    double centerY;
                    shape.Centroid(out centerX, out centerY);
                    double halfSize = grapher.PointsToRealY(layer.OverrideSymbolHeight) / 2.0;
                    emin = new PointReal(centerX - halfSize, centerY - halfSize);
                    emax = new PointReal(centerX + halfSize, centerY + halfSize);
                }
                else
                {
                    emin = shape.Bounds.Emin;
                    emax = shape.Bounds.Emax;
                }
                textShape = CreateText(textShape, labelText, this._TextPosition, emin, emax, this.FontStyle, fontHeightInPoints, grapher, graphics);
            }
            return textShape;
        }

        /// <summary>
        /// Positions text relative to the box given by pt1 and pt2 and returns the shape, or null
        /// for a position it has no case for. The corners are ordered by X only, so topLeft.Y may
        /// be either the smaller or the larger Y; the height uses the absolute Y difference.
        /// </summary>
        public static BaseShape CreateText(BaseShape textShape, string text, TextPosition textPos, PointReal pt1, PointReal pt2, FontStyle fontStyle, float fontHeightInPoints, Grapher grapher, Graphics graphics)
        {
            PointReal topLeft;
            PointReal bottomRight;
            if (pt1.X < pt2.X)
            {
                topLeft = pt1;
                bottomRight = pt2;
            }
            else
            {
                topLeft = pt2;
                bottomRight = pt1;
            }
            PointReal basePoint = new PointReal();
            double centerX = (topLeft.X + bottomRight.X) / 2.0;
            double centerY = (topLeft.Y + bottomRight.Y) / 2.0;
            double shapeHeight = Math.Abs(bottomRight.Y - topLeft.Y);
            if (textShape == null)
            {
                textShape = new TextShape(topLeft, text, fontHeightInPoints, 0.0);
            }
            else
            {
                textShape.BeginUpdate();
                ((TextShape) textShape).BasePoint = topLeft;
                ((TextShape) textShape).Text = text;
                ((TextShape) textShape).FontHeightInPoints = fontHeightInPoints;
                ((TextShape) textShape).Angle = 0.0;
                textShape.EndUpdate();
            }
            // Bounds are refreshed with the final font before the text width and height are read.
            textShape.FontStyle.CopyFrom(fontStyle);
            textShape.UpdateBounds(grapher);
            double textWidth, textHeight;
            textWidth = textShape.Bounds.Width;
            textHeight = textShape.Bounds.Height;
            // Example for a box from (0,0) to (10,4) and a text 6 wide and 2 high: the centre is
            // (5,2). Center gives (2,3); UpperLeft gives X = 0 − 6.6 = −6.6 and Y = 2 + 2 + 2.2 =
            // 6.2; CenterRight gives (10,3). The 1.1 factors leave an extra tenth as a gap.
            switch (textPos)
            {
                case Lorbefen.MediaGis.Core.TextPosition.Center:
                case Lorbefen.MediaGis.Core.TextPosition.Smart:
                case Lorbefen.MediaGis.Core.TextPosition.SmartCenter:
                    basePoint.X = centerX - (textWidth / 2.0);
                    basePoint.Y = centerY + (textHeight / 2.0);
                    break;

                case Lorbefen.MediaGis.Core.TextPosition.CenterUp:
                case Lorbefen.MediaGis.Core.TextPosition.SmartTop:
                    basePoint.X = centerX - (textWidth / 2.0);
                    basePoint.Y = (centerY + (shapeHeight / 2.0)) + (textHeight * 1.1);
                    break;

                case Lorbefen.MediaGis.Core.TextPosition.CenterDown:
                case Lorbefen.MediaGis.Core.TextPosition.SmartBottom:
                    basePoint.X = centerX - (textWidth / 2.0);
                    basePoint.Y = centerY - ((shapeHeight / 2.0) * 1.1);
                    break;

                case Lorbefen.MediaGis.Core.TextPosition.CenterLeft:
                    basePoint.X = topLeft.X - (textWidth * 1.1);
                    basePoint.Y = centerY + (textHeight / 2.0);
                    break;

                case Lorbefen.MediaGis.Core.TextPosition.CenterRight:
                    basePoint.X = bottomRight.X;
                    basePoint.Y = centerY + (textHeight / 2.0);
                    break;

                case Lorbefen.MediaGis.Core.TextPosition.UpperLeft:
                    basePoint.X = topLeft.X - (textWidth * 1.1);
                    basePoint.Y = (centerY + (shapeHeight / 2.0)) + (textHeight * 1.1);
                    break;

                case Lorbefen.MediaGis.Core.TextPosition.UpperRight:
                    basePoint.X = bottomRight.X;
                    basePoint.Y = (centerY + (shapeHeight / 2.0)) + (textHeight * 1.1);
                    break;

                case Lorbefen.MediaGis.Core.TextPosition.LowerLeft:
                    basePoint.X = topLeft.X - (textWidth * 1.1);
                    basePoint.Y = centerY - ((shapeHeight / 2.0) * 1.1);
                    break;

                case Lorbefen.MediaGis.Core.TextPosition.LowerRight:
                    basePoint.X = bottomRight.X;
                    basePoint.Y = centerY - ((shapeHeight / 2.0) * 1.1);
                    break;

                // Positions without a case return null, even though a passed-in textShape has
                // already been rewritten above.
                default:
                    return null;
            }
            // The base point is written straight into Points[0], and the bounds are then
            // recomputed for it.
            textShape.Points[0] = basePoint;
            textShape.UpdateBounds(grapher);
            return textShape;
        }

        /// <summary>
        /// Reads fields in the exact order SaveToStream writes them: a flag byte, then the
        /// expression only when the flag is nonzero, then font style, font height, link flag,
        /// left-right flag, text separation and joining tolerance. TextPosition and IgnoreLabel are
        /// not part of this format.
        /// </summary>
        public void LoadFromStream(BinaryReader reader)
        {
            byte value = reader.ReadByte();
            this._LabelExpression = (value != 0) ? reader.ReadString() : null;
            this._FontStyle.LoadFromStream(reader);
            this._FontHeight.LoadFromStream(reader);
            value = reader.ReadByte();
            this._LinkMultiSegments = value != 0;
            value = reader.ReadByte();
            this._IsLeftRight = value != 0;
            this._TextSeparation = reader.ReadDouble();
            this._ToleranceForJoining = reader.ReadDouble();
        }

        /// <summary>
        /// Must run before CreateLabelShape and be matched by UnPrepare. Any old solver is dropped.
        /// Returns false when there is no expression or when parsing throws, in which case the
        /// exception goes to the preferences' general error handler. Returns true once the
        /// expression is parsed against layer and enumerator.
        /// </summary>
        public bool Prepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea, IShapeEnumerator enumerator)
        {
            if (this._Solver != null)
            {
                this._Solver = null;
            }
            if (string.IsNullOrEmpty(this._LabelExpression))
            {
                return false;
            }
            // Cleared before parsing so that no oids from an earlier pass stay queued.
            this._ShowList.Clear();
            this._Solver = new ExpressionSolver(layer, enumerator);
            try
            {
                this._Solver.ParseExpression(this._LabelExpression);
            }
            catch (Exception ex)
            {
                Globals.Preferences.OnGeneralError(ex, true);
                return false;
            }
            return true;
        }

        public void SaveToStream(BinaryWriter writer)
        {
            // A null or whitespace-only expression is written as flag 0 with no string, so it
            // reads back as null.
            byte value = ((this._LabelExpression != null) && (this._LabelExpression.Trim().Length > 0)) ? ((byte)1) : ((byte)0);
            writer.Write(value);
            if (value != 0)
            {
                writer.Write(this._LabelExpression);
            }
            this._FontStyle.SaveToStream(writer);
            this._FontHeight.SaveToStream(writer);
            value = this._LinkMultiSegments ? ((byte)1) : ((byte)0);
            writer.Write(value);
            value = this._IsLeftRight ? ((byte)1) : ((byte)0);
            writer.Write(value);
            writer.Write(this._TextSeparation);
            writer.Write(this._ToleranceForJoining);
        }

        /// <summary>
        /// Draws the labels queued in _ShowList and ends the pass. The solver is released and the
        /// queue cleared whether or not anything was drawn. Nothing is drawn unless
        /// LinkMultiSegments is set and the queue holds at least one oid.
        /// </summary>
        public void UnPrepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea)
        {
            if (((this._Solver != null) && (this._Solver.Expression != null)) && (this._LinkMultiSegments && (this._ShowList.Count > 0)))
            {
                // One placeholder TextShape serves every chain; its text, size and position are
                // overwritten before each draw.
                BaseShape shape = new TextShape(new PointReal(0.0, 0.0), "Sample Text", 1f, 0.0);
                // list holds every oid already joined into a chain, so each segment is labelled at
                // most once and the joining loop never picks the same segment twice.
                IntegerList list = new IntegerList();
                // The solver's own enumerator is kept so it can be restored after each neighbour
                // search briefly points the solver at another one.
                IShapeEnumerator solverEnumerator = this._Solver.Enumerator;
                for (int i = 0; i < this._ShowList.Count; i++)
                {
                    int oid = this._ShowList[i];
                    if (list.IndexOfValue(oid) >= 0)
                    {
                        continue;
                    }
                    BaseShape segment = layer.LoadShape(oid);
                    if (segment == null)
                    {
                        continue;
                    }
                    layer.Go(oid);
                    string asString = this._Solver.Expression.AsString;
                    layer.CancelFilter();
                    if (asString.Trim().Length == 0)
                    {
                        continue;
                    }
                    RectReal bounds = segment.Bounds;
                    Vector points = null;
                    if (bounds.IsFullInsideBounds(clipArea))
                    {
                        points = segment.DrawPoints.Clone();
                    }
                    else
                    {
                        points = new Vector(segment.DrawPoints.Count);
                        segment.DrawPoints.ClipLiangBarsky(clipArea, points);
                        if (points.Count < 1)
                        {
                            continue;
                        }
                    }
                    points.Parts.Clear();
                    list.Add(oid);
                    int nextOid = 0;
                    // Neighbours are looked for in a box reaching grapher.DistToRealX(3f) and
                    // grapher.DistToRealY(3f) each way from a chain end.
                    double searchX = grapher.DistToRealX(3f);
                    double searchY = grapher.DistToRealY(3f);
                    // Each pass adds one touching neighbour to the chain. The loop stops when
                    // neither end has a neighbour, when the found segment is clipped away, or when
                    // it lies farther than the joining tolerance.
                    while (true)
                    {
                        int endIndex = 0;
                        bool found = false;
                        BaseShape nextShape = null;
                        // Tries the chain's last point first, then its first point; endIndex keeps
                        // the end where a match was found.
                        for (int end = 0; end < 2; end++)
                        {
                            endIndex = (end == 0) ? (points.Count - 1) : 0;
                            PointReal endPoint = points[endIndex];
                            RectReal searchRect = new RectReal(endPoint.X - searchX, endPoint.Y - searchY, endPoint.X + searchX, endPoint.Y + searchY);
                            found = false;
                            nextShape = null;
                            IShapeEnumerator enumerator = layer.GetEnumerator();
                            enumerator.SetGraphicFilter(searchRect, false);
                            try
                            {
                                enumerator.Reset();
                                while (enumerator.MoveNext())
                                {
                                    if (list.IndexOfValue(enumerator.Oid) < 0)
                                    {
                                        // The candidate's label is evaluated by pointing the
                                        // solver at the search enumerator, and the finally block
                                        // puts the original enumerator back.
                                        this._Solver.Enumerator = enumerator;
                                        string strB = this._Solver.Expression.AsString;
                                        // A candidate joins only when its text is exactly the
                                        // same, and never when that text equals IgnoreLabel
                                        // ignoring case.
                                        bool matches = strB.Equals(asString);
                                        if (matches && ((this._IgnoreLabel != null) && (string.Compare(strB, this._IgnoreLabel, true) == 0)))
                                        {
                                            matches = false;
                                        }
                                        if (matches)
                                        {
                                            nextShape = enumerator.LoadShape();
                                            RectReal nextBounds = nextShape.Bounds;
                                            // The candidate must also pass IsInsideBounds against
                                            // the clip area.
                                            if (nextBounds.IsInsideBounds(clipArea))
                                            {
                                                found = true;
                                                nextOid = enumerator.Oid;
                                                break;
                                            }
                                        }
                                    }
                                }
                                layer.CancelFilter();
                            }
                            finally
                            {
                                layer.CancelFilter();
                                this._Solver.Enumerator = solverEnumerator;
                            }
                            if (found)
                            {
                                break;
                            }
                        }
                        if (!found)
                        {
                            break;
                        }
                        Vector nextPoints = nextShape.DrawPoints.Clone();
                        if (nextPoints.Bounds.IsFullInsideBounds(clipArea) == false)
                        {
                            Vector clipped = new Vector(nextPoints.Count);
                            nextPoints.ClipLiangBarsky(clipArea, clipped);
                            if (clipped.Count < 1)
                            {
                                break;
                            }
                            nextPoints = clipped;
                        }
                        nextPoints.Parts.Clear();
                        // The next segment is reversed if needed so its end nearer the chain end
                        // comes first; for example, a distance of 0.5 from its start and 0 from
                        // its end means it is reversed.
                        double startDistance = Globals.Dist2D(nextPoints[0], points[endIndex]);
                        double endDistance = Globals.Dist2D(nextPoints[nextPoints.Count - 1], points[endIndex]);
                        if (endDistance < startDistance)
                        {
                            nextPoints.RevertDirection();
                        }
                        // After orientation the gap must be within _ToleranceForJoining, or the
                        // chain stops growing.
                        if (Globals.Dist2D(points[endIndex], nextPoints[0]) > this._ToleranceForJoining)
                        {
                            break;
                        }
                        // The new points are appended after the chain's last point. When the match
                        // was found at the start end (endIndex 0), the chain is reversed first so
                        // that end becomes its last point.
                        if (endIndex == 0)
                        {
                            points.RevertDirection();
                        }
                        points.AddVector(nextPoints);
                        list.Add(nextOid);
                    }
                    // A chain of fewer than two points cannot carry a label.
                    if (points.Count < 2)
                    {
                        continue;
                    }
                    double deltaX = points[points.Count - 1].X - points[0].X;
                    bool leftToRight = deltaX >= 0.0;
                    if (this._IsLeftRight)
                    {
                        if (!leftToRight)
                        {
                            points.RevertDirection();
                        }
                    }
                    else if (leftToRight)
                    {
                        points.RevertDirection();
                    }
                    // From here the placement repeats the steps of CreateLabelShape for the joined
                    // chain: orient by IsLeftRight, measure the text, centre it on the perimeter
                    // or on the segment found, and apply the Smart offset.
                    double fontHeight = grapher.GetRealSize(this._FontHeight);
                    shape.BeginUpdate();
                    ((TextShape) shape).BasePoint = points[0];
                    ((TextShape) shape).Text = asString;
                    ((TextShape) shape).FontHeightInPoints = grapher.RealToPointsY(fontHeight);
                    ((TextShape) shape).Angle = 0.0;
                    shape.EndUpdate();
                    shape.FontStyle.CopyFrom(this._FontStyle);
                    shape.UpdateBounds(grapher);
                    double width = ((TextShape) shape).Width;
                    // Same value as half the perimeter minus half the width. A text longer than
                    // the chain is clamped to distance 0 here instead of returning early.
                    double distance = Math.Max(0.0, (points.Perimeter() - width) / 2.0);
                    PointReal labelPoint = PointReal.Invalid;
                    int iFrom = 0;
                    int iTo = 0;
                    if (points.TravelDistance(distance, out labelPoint, out iFrom, out iTo) == false)
                    {
                        continue;
                    }
                    distance = Globals.Dist2D(points[iFrom], points[iTo]);
                    if (distance > width)
                    {
                        double segmentAngle = Globals.Angle2D(points[iFrom], points[iTo]);
                        distance = (distance - width) / 2.0;
                        labelPoint = new PointReal(points[iFrom].X + (Math.Cos(segmentAngle) * distance), points[iFrom].Y + (Math.Sin(segmentAngle) * distance));
                    }
                    else
                    {
                        // The text starts at points[iFrom] unless that point is no distance from
                        // the chain's last point.
                        if (Globals.Dist2D(points[iFrom], points[points.Count - 1]) <= 0.0)
                        {
                            continue;
                        }
                        labelPoint = points[iFrom];
                    }
                    shape.BeginUpdate();
                    double textAngle = 0.0;
                    if (this._TextPosition != Lorbefen.MediaGis.Core.TextPosition.Smart)
                    {
                        textAngle = Globals.Angle2D(points[iFrom], points[iTo]);
                    }
                    else
                    {
                        textAngle = this._IsLeftRight ? 0.0 : Math.PI;
                    }
                    ((TextShape) shape).Angle = textAngle;
                    PointReal basePoint = labelPoint;
                    PointReal offset = PointReal.Empty;
                    double offsetLength = ((TextShape) shape).TextHeight();
                    double angle = 0.0;
                    switch (this._TextPosition)
                    {
                        case Lorbefen.MediaGis.Core.TextPosition.Smart:
                        case Lorbefen.MediaGis.Core.TextPosition.SmartTop:
                            offsetLength *= 1.0 + this._TextSeparation;
                            offset = Globals.Point2D(basePoint.X + (offsetLength * Math.Cos(textAngle)), basePoint.Y + (offsetLength * Math.Sin(textAngle)));
                            angle = Math.PI / 2;
                            break;

                        case Lorbefen.MediaGis.Core.TextPosition.SmartCenter:
                            offsetLength /= 2.0;
                            offset = Globals.Point2D(basePoint.X + (offsetLength * Math.Cos(textAngle)), basePoint.Y + (offsetLength * Math.Sin(textAngle)));
                            angle = Math.PI / 2;
                            break;

                        case Lorbefen.MediaGis.Core.TextPosition.SmartBottom:
                            offsetLength *= this._TextSeparation;
                            offset = Globals.Point2D(basePoint.X + (offsetLength * Math.Cos(textAngle)), basePoint.Y + (offsetLength * Math.Sin(textAngle)));
                            angle = -Math.PI / 2;
                            break;
                    }
                    if (angle != 0.0)
                    {
                        basePoint = Globals.TransformPoint2D(offset, Globals.Rotate2D(angle, labelPoint));
                    }
                    labelPoint = basePoint;
                    ((TextShape) shape).BasePoint = labelPoint;
                    shape.EndUpdate(grapher);
                    // The label is drawn straight into graphics instead of being returned; Draw
                    // receives a null bitmap by reference.
                    Bitmap bitmap = null;
                    shape.Draw(grapher, ref bitmap, graphics, clipArea, null, ShapeDrawMode.Normal);
                }
            }
            // The solver and the queue are released on every path through UnPrepare.
            this._Solver = null;
            this._ShowList.Clear();
        }

        /// <summary>
        /// Label text that never joins segments in UnPrepare, compared ignoring case; null turns
        /// the check off.
        /// </summary>
        public string IgnoreLabel
        {
            get
            {
                return this._IgnoreLabel;
            }
            set
            {
                this._IgnoreLabel = value;
            }
        }

        public bool IsLeftRight
        {
            get
            {
                return this._IsLeftRight;
            }
            set
            {
                this._IsLeftRight = value;
            }
        }

        public string LabelExpression
        {
            get
            {
                return this._LabelExpression;
            }
            set
            {
                this._LabelExpression = value;
            }
        }

        public bool LinkMultiSegments
        {
            get
            {
                return this._LinkMultiSegments;
            }
            set
            {
                this._LinkMultiSegments = value;
            }
        }

        /// <summary>
        /// Read-only reference, so the style is changed in place, as the constructor does with
        /// CopyFrom.
        /// </summary>
        public FontStyle FontStyle
        {
            get
            {
                return this._FontStyle;
            }
        }

        public Unit FontHeight
        {
            get
            {
                return this._FontHeight;
            }
            set
            {
                this._FontHeight = value;
            }
        }

        public double TextSeparation
        {
            get
            {
                return this._TextSeparation;
            }
            set
            {
                this._TextSeparation = value;
            }
        }

        public TextPosition TextPosition
        {
            get
            {
                return this._TextPosition;
            }
            set
            {
                this._TextPosition = value;
            }
        }

        public double ToleranceForJoining
        {
            get
            {
                return this._ToleranceForJoining;
            }
            set
            {
                this._ToleranceForJoining = value;
            }
        }
    }
}
