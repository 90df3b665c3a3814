/*
 * Models a closed polygon whose edges may be straight, circular arcs or cubic Bezier curves. Arcs
 * are kept as start indexes into Points, and curves as BezierPoint entries that hold a start index
 * and two handles; UpdateBounds expands both into a cached draw vector, which GetDrawPoints
 * returns in place of the raw vertices. AddArcStart, AddCurve and AdjustBezierControlPoint edit
 * these lists, so that marking an index as one kind removes the other kind there, and turning a
 * handle can turn the handle of a tangent neighbour. Streaming writes the base shape followed by
 * an optional arc/curve block, and loading rebuilds the bounds from it.
 */
using System;
using System.Drawing;
using System.IO;

namespace Lorbefen.MediaGis.Core
{
    public class PolygonShape : ClosedShape
    {
        /// <summary>
        /// Null means the polygon is drawn straight from Points; when arcs or curves exist,
        /// UpdateBounds fills this with the interpolated outline, and Draw drops it for printers so
        /// it is rebuilt there.
        /// </summary>
        private Vector _DrawVector = null;
        /// <summary>
        /// Each entry is the position of the first of three consecutive points that define an arc;
        /// AddArcStart re-sorts after every change because UpdateBounds consumes the entries front
        /// to back.
        /// </summary>
        private IntegerList _ArcsStartIndex = new IntegerList();
        /// <summary>
        /// One entry per curved edge: Index names the edge's start point, the edge ends at Index +
        /// 1, and ControlPoints[0] and [1] are the handles attached to the start and end
        /// respectively.
        /// </summary>
        private BezierPointList _BezierList = new BezierPointList();
        public PolygonShape(int NumPts) :
            base(NumPts, true)
        {
        }
        public PolygonShape(PointReal[] Pts) :
            base(Pts, true)
        {
        }
        /// <summary>
        /// The vertex capacity comes from the vector's count before its points are copied in; the
        /// arc and curve lists start empty.
        /// </summary>
        public PolygonShape(Vector v) :
            base(v.Count, true)
        {
            Points.CopyFrom(v);
        }
        /// <summary>
        /// Takes the source's DrawPoints rather than its raw vertices, so any curves the source had
        /// already expanded arrive here as ordinary vertices with no arc or curve entries.
        /// </summary>
        public PolygonShape(BaseShape p) :
            base(p.DrawPoints.Count, true)
        {
            Points.CopyFrom(p.DrawPoints);
        }
        public IntegerList ArcsStartIndex
        {
            get { return _ArcsStartIndex; }
        }

        public BezierPointList BezierList
        {
            get { return _BezierList; }
        }

        protected override Vector GetDrawPoints()
        {
            // Curved outlines are served from the cache; without it, the raw vertices are the
            // outline.
            if (_DrawVector != null)
                return _DrawVector;

            return Points;
        }

        /// <summary>  
        /// Reads the object from the stream.
        /// </summary> 
        /// <param name="r">The BinaryReader to use to read from the file. </param> 
        public override void LoadFromStream(BinaryReader r)
        {
            base.LoadFromStream(r);
            //Recreate the Arc and Bezier list when available
            ArcsStartIndex.Clear();
            // Both lists are cleared first so a reused instance doesn't mix old entries with the
            // ones being loaded.
            BezierList.Clear();
            bool HasArcsBeziers;
            int i, n, count;
            // The layout mirrors SaveToStream: a flag, then, only when the flag is set, an arc
            // count with that many ints, followed by a curve count with that many BezierPoint
            // records.
            HasArcsBeziers = r.ReadBoolean();
            if (HasArcsBeziers)
            {
                count = r.ReadInt32();
                if (count > 0)
                {
                    for (i = 1; i <= count; i++)
                    {
                        n = r.ReadInt32();
                        ArcsStartIndex.Add(n);
                    }
                }
                // This second count is read whenever the flag was set, even if the arc count was
                // zero, because the writer always emits both counts.
                count = r.ReadInt32();

                if (count > 0)
                {
                    for (i = 1; i <= count; i++)
                    {
                        BezierPoint point = new BezierPoint();
                        point.LoadFromStream(r);
                        BezierList.Add(point);
                    }
                }
            }

            // Rebuilds the draw vector and Bounds from the freshly loaded vertices and curve data,
            // with no grapher available at this point.
            UpdateBounds((Grapher)null);
        }
        /// <summary> 
        /// Writes the object to the stream.
        /// </summary>
        /// <param name="w">The BinaryWriter to use to write the data </param>        
        public override void SaveToStream(BinaryWriter w)
        {
            base.SaveToStream(w);
            bool HasArcsBeziers;
            int i, n, count;
            // The optional block is written only when either list has entries; a plain polygon
            // ends with a single false.
            HasArcsBeziers = (ContainsArcs() || ContainsBeziers());
            w.Write(HasArcsBeziers);
            if (HasArcsBeziers)
            {
                count = ArcsStartIndex.Count;
                // Counts are written even when zero so the reader's fixed layout still lines up.
                w.Write(count);
                if (count > 0)
                {
                    for (i = 0; i < ArcsStartIndex.Count; i++)
                    {
                        n = ArcsStartIndex[i];
                        w.Write(n);
                    }
                }
                count = BezierList.Count;
                w.Write(count);
                if (count > 0)
                {
                    for (i = 0; i < BezierList.Count; i++)
                    {
                        BezierPoint point = BezierList[i];
                        point.SaveToStream(w);
                    }
                }
            }
        }

        /// <summary>
        /// The control points to use when displaying editing glyphs. This control point
        /// list also includes the bezier control handles if the shape contains beziers.
        /// </summary>
        public override Vector GetControlPoints(Grapher grapher)
        {
            // Handles are appended after the base control points, two per curve in list order.
            // UpdateControlPoint assumes they begin at Points.Count + 2, so handle c of curve k
            // sits at Points.Count + 2 + 2k + c.
            Vector v = base.GetControlPoints(grapher);

            if (ContainsBeziers())
            {
                for (int i = 0; i < BezierList.Count; i++)
                    for (int j = 0; j <= 1; j++)
                        v.Add(BezierList[i].ControlPoints[j]);
            }

            return v;
        }

        public override ControlPointType GetControlPointType(int index)
        {
            // Indexes up to Points.Count + 1 belong to the base shape; anything beyond is treated
            // as a Bezier handle.
            if (index <= Points.Count + 1)
                return base.GetControlPointType(index);

            return ControlPointType.Bezier;
        }


        public override void UpdateControlPoint(Grapher grapher, int index, PointReal Value)
        {
            // The finally block guarantees EndUpdate runs even if an edit throws, so the update
            // bracket is always closed.
            Points.BeginUpdate();
            try
            {
                bool bFirst;
                MatrixReal mtx;
                PointReal midPoint, rotPoint;
                double currentAngle, newAngle, totalAngle;
                int i, j, bezierIndex;
                BezierPoint curBezierPoint;

                switch (GetControlPointType(index))
                {
                    case ControlPointType.Node:
                        if (ContainsBeziers())
                        {
                            // The offset is measured before Points[index] changes, so the handles
                            // attached to this node move with it by the same distance.
                            mtx = Globals.Translate2D(Value.X - Points[index].X, Value.Y - Points[index].Y);
                            for (i = 0; i < BezierList.Count; i++)
                            {
                                // A node can be the start of one curve and the end of another; the
                                // first test moves that curve's handle 0 and the second moves
                                // handle 1 of the curve ending here.
                                if (index == BezierList[i].Index) // start pt of curve matches index
                                {
                                    curBezierPoint = BezierList[i];
                                    curBezierPoint.ControlPoints[0] = Globals.TransformPoint2D(curBezierPoint.ControlPoints[0], mtx);
                                    BezierList[i] = curBezierPoint;
                                }
                                if (index == BezierList[i].Index + 1) // end pt of curve matches index
                                {
                                    curBezierPoint = BezierList[i];
                                    curBezierPoint.ControlPoints[1] = Globals.TransformPoint2D(curBezierPoint.ControlPoints[1], mtx);
                                    BezierList[i] = curBezierPoint;
                                }
                            }
                        }
                        if (index == 0)
                        {
                            // When the first and last vertices coincide, the ring is stored
                            // closed, so both copies move together; the check must come before
                            // either one changes.
                            bFirst = Globals.EqualPoint2D(Points[0], Points[Points.Count - 1]);
                            Points[0] = Value;
                            if (bFirst)
                                Points[Points.Count - 1] = Value;
                        }
                        else if (index == Points.Count - 1)
                        {
                            bFirst = Globals.EqualPoint2D(Points[0], Points[Points.Count - 1]);
                            Points[Points.Count - 1] = Value;
                            if (bFirst)
                                Points[0] = Value;
                        }
                        else if (index > 0 && index < Points.Count - 1) //if not first or last node, don't worry about closed 
                            Points[index] = Value;
                        break;
                    case ControlPointType.Move:
                        // The whole shape, handles included, is shifted so the move glyph lands on
                        // Value; for example, a midpoint at (10,10) dragged to (13,14) shifts
                        // everything by (3,4).
                        MoveAndRotateControlPts(out midPoint, out rotPoint);
                        mtx = Globals.Translate2D(Value.X - midPoint.X, Value.Y - midPoint.Y);
                        for (i = 0; i < Points.Count; i++)
                            Points[i] = Globals.TransformPoint2D(Points[i], mtx);
                        if (ContainsBeziers())
                        {
                            for (i = 0; i < BezierList.Count; i++)
                            {
                                curBezierPoint = BezierList[i];
                                for (j = 0; j <= 1; j++)
                                    curBezierPoint.ControlPoints[j] = Globals.TransformPoint2D(curBezierPoint.ControlPoints[j], mtx);
                                BezierList[i] = curBezierPoint;
                            }
                        }
                        break;
                    case ControlPointType.Rotate:
                        MoveAndRotateControlPts(out midPoint, out rotPoint);
                        // The rotation is the change in direction of the dragged point as seen
                        // from the midpoint; for example, a glyph moved from 0 to π/2 rotates
                        // every vertex and handle a quarter turn about the midpoint.
                        currentAngle = Globals.Angle2D(rotPoint, midPoint);
                        newAngle = Globals.Angle2D(Value, midPoint);
                        totalAngle = newAngle - currentAngle;
                        mtx = Globals.Rotate2D(totalAngle, midPoint);
                        for (i = 0; i < Points.Count; i++)
                            Points[i] = Globals.TransformPoint2D(Points[i], mtx);
                        if (ContainsBeziers())
                        {
                            for (i = 0; i < BezierList.Count; i++)
                            {
                                curBezierPoint = BezierList[i];
                                for (j = 0; j <= 1; j++)
                                    curBezierPoint.ControlPoints[j] = Globals.TransformPoint2D(curBezierPoint.ControlPoints[j], mtx);
                                BezierList[i] = curBezierPoint;
                            }
                        }
                        break;
                    case ControlPointType.Bezier:
                        if (ContainsBeziers())
                        {
                            if (index > Points.Count + 1)
                            {
                                // Maps a glyph index to a curve and a handle; with 5 vertices,
                                // index 9 gives (9 − 7) / 2 = 1 and (9 − 7) % 2 = 0, which is
                                // handle 0 of curve 1.
                                bezierIndex = (index - (Points.Count + 2)) / 2;
                                int controlIndex = (index - (Points.Count + 2)) % 2;
                                AdjustBezierControlPoint(bezierIndex, controlIndex, Value);
                            }
                        }
                        break;
                }
            }
            finally
            {
                Points.EndUpdate();
            }
        }
        #region Routines

        /// <summary>
        /// Checks to see that the geometry is complete with valid information.
        /// </summary>
        /// <returns>A Boolean value that indicates whether the geometry is complete with valid information.</returns>
        public override bool ContainsValidInfo()
        {
            // A polygon needs at least three vertices to enclose an area.
            return Points.Count > 2;
        }

        /// <summary>
        /// Updates the bounding box used for drawing the object based on its exterior coordinates.
        /// </summary>
        public override void UpdateBounds(Grapher grapher)
        {
            if (Points == null)
                return;

            int i, count, index, dIndex, dLimit;
            BaseShape seg;
            bool containsArcs = ContainsArcs();
            bool containsBeziers = ContainsBeziers();

            // With no curves, or with more than one part, the shape falls back to straight edges,
            // and the arc and curve lists are discarded outright.
            if ((!containsArcs && !containsBeziers) || Points.Parts.Count > 1)
            {
                if (_DrawVector != null)
                    _DrawVector = null;

                ArcsStartIndex.Clear();
                BezierList.Clear();
            }
            else
            {
                // A non-positive sampling preference is replaced with 50 in the global preferences
                // themselves, not just for this call.
                if (Globals.Preferences.SegmentCurvePoints <= 0)
                    Globals.Preferences.SegmentCurvePoints = 50;

                bool isArc, isBezier;
                int estimateCount = 0;
                if (_DrawVector == null)
                {
                    // The capacity is only a guess: each vertex, plus ArcSegs points per arc and
                    // SegmentCurvePoints per curve.
                    if (containsArcs) estimateCount = ArcsStartIndex.Count * Globals.Preferences.ArcSegs;
                    if (containsBeziers) estimateCount += BezierList.Count * Globals.Preferences.SegmentCurvePoints;
                    _DrawVector = new Vector(Points.Count + estimateCount); //rough estimate
                }
                else
                    _DrawVector.Clear();

                // Despite the inline notes, dIndex advances through BezierList and dLimit through
                // ArcsStartIndex; each pointer moves only when its entry is used, so both lists
                // must be in ascending order.
                index = 0; //index into this
                dIndex = 0; //index into drawvector
                dLimit = 0; //curve point limit for drawvector

                while (index < Points.Count)
                {
                    isArc = false; isBezier = false;
                    // If an index appears in both lists, the arc wins.
                    if (containsArcs && dLimit < ArcsStartIndex.Count && index == ArcsStartIndex[dLimit])
                        isArc = true;
                    else if (containsBeziers && dIndex < BezierList.Count && index == BezierList[dIndex].Index)
                        isBezier = true;

                    if (isArc)
                    {
                        // An arc needs index + 2 within Points; an arc start too close to the end
                        // is emitted as a plain vertex.
                        if (dLimit < ArcsStartIndex.Count && index == ArcsStartIndex[dLimit] && index < Points.Count - 2)
                        {
                            //passed index has curve index - add points of curve
                            //Create the curve segment from control points. 
                            //One 'segment' of an arc includes the three points needed to define it, and the 
                            //following point becomes the first in the next segment.  So to describe a circle
                            //with four quadrants would take 9 total points.  Arc segment indices reference
                            //the first of each set of three in the Points array.
                            //The draw segments get the arc point subdivisions interpolated.
                            //Does not include last point, since that will be first point of next segment
                            index = ArcsStartIndex[dLimit];
                            // The arc is built through the three stored points, and its own draw
                            // points are copied into the outline.
                            seg = new ArcShape(Points[index], Points[index + 1], Points[index + 2]);
                            seg.UpdateBounds(grapher);
                            for (i = 0; i < seg.DrawPoints.Count; i++)
                                _DrawVector.Add(seg.DrawPoints[i]);
                            // Advances two points, since the third point of this arc starts the
                            // next segment.
                            index += 2;
                            // For example, with 5 vertices and ArcsStartIndex {0}, the arc
                            // consumes 0–2, the loop resumes at 2, and vertices 2, 3 and 4 then
                            // follow as straight vertices.
                            dLimit++;
                        }
                        else // not enough space left for arc, add as linear point
                        {
                            _DrawVector.Add(Points[index]);
                            index++;
                        }
                    }
                    else if (isBezier)
                    {
                        // A curve needs its end vertex at index + 1; otherwise the start is
                        // emitted as a plain vertex.
                        if (dIndex < BezierList.Count && index == BezierList[dIndex].Index && index < Points.Count - 1)
                        {
                            //Create the curve segment from the two control points and the regular points
                            index = BezierList[dIndex].Index;//index to next two points
                            // Globals.Bezier receives the draw vector along with the edge's
                            // endpoints and both handles to produce the curve's points.
                            Globals.Bezier(_DrawVector, Points[index],
                                        BezierList[dIndex].ControlPoints[0],
                                        BezierList[dIndex].ControlPoints[1],
                                        Points[index + 1]);
                            index++; // skipping last point in this segment, since it's first in next 

                            dIndex++;
                        }
                        else // not enough space left for bezier, add as linear point
                        {
                            _DrawVector.Add(Points[index]);
                            index++;
                        }
                    }
                    else
                    {
                        _DrawVector.Add(Points[index]);
                        index++;
                    }
                }
            }
            // Bounds come from the expanded outline, so curves that bulge past the vertices are
            // included; when a TransformMatrix is set, the box is mapped through it.
            Bounds = (TransformMatrix == null ? DrawPoints.Bounds : Globals.TransformBoundingBox2D(DrawPoints.Bounds, TransformMatrix));

        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            if (grapher.IsPrinter)
            {
                // Printers get a fresh outline built with their own grapher, not the cached one.
                if (_DrawVector != null)
                    _DrawVector = null;

                UpdateBounds(grapher);
            }
            base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
            // While editing, each curve also shows two handle lines: from its start vertex to
            // handle 0, and from its end vertex to handle 1.
            if (drawMode == ShapeDrawMode.RubberPen && ContainsBeziers() && Points.Count > 1)
            {
                BaseShape bezierControlLines = new PolylineShape(BezierList.Count * 2);
                for (int i = 0; i < BezierList.Count; i++)
                {
                    int index = BezierList[i].Index;
                    if ((index >= 0) && (index < Points.Count - 1))
                    {
                        for (int j = 0; j <= 1; j++)
                        {
                            // Recording the current point count as a part start makes each
                            // two-point handle line a separate segment rather than one connected
                            // polyline.
                            bezierControlLines.Points.Parts.Add(bezierControlLines.Points.Count);
                            bezierControlLines.Points.Add(Points[index + j]);
                            bezierControlLines.Points.Add(BezierList[i].ControlPoints[j]);
                        }
                    }
                }
                bezierControlLines.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
            }
        }
        public override void ApplyTransform(Grapher grapher)
        {
            // Handles are not stored in Points, so they are transformed here with TransformMatrix
            // before base.ApplyTransform runs.
            if (ContainsBeziers())
            {
                BezierPoint curBezierPoint;
                int i, j;
                for (i = 0; i < BezierList.Count; i++)
                {
                    curBezierPoint = BezierList[i];
                    for (j = 0; j <= 1; j++)
                        curBezierPoint.ControlPoints[j] = Globals.TransformPoint2D(curBezierPoint.ControlPoints[j], TransformMatrix);
                    BezierList[i] = curBezierPoint;
                }
            }
            base.ApplyTransform(grapher);
        }

        public bool ContainsArcs()
        {
            return (ArcsStartIndex.Count > 0);
        }

        public bool ContainsBeziers()
        {
            return (BezierList.Count > 0);
        }

        /// <summary>
        /// Mark the item in the points array with the given index as being the
        /// start of an arc.  Point.Count must be > 2 and the index must also be within the
        /// points array.
        /// Since Point.Count refers to a point count and index starts with 0, index must
        /// be &lt;= Point.Count - 3 since an arc is made up of triples of points.
        /// </summary>
        public void AddArcStart(int index)
        {
            // An arc uses index, index + 1 and index + 2; with 6 vertices, the highest valid start
            // is 3, and anything outside the range is ignored silently.
            if ((index < 0) || (index > (Points.Count - 3)))
                return;

            if (ContainsBeziers())
            {
                // A start index can't be both an arc and a curve, so any curve already there is
                // removed.
                if (BezierList.IndexOfSegment(index) >= 0)
                    BezierList.RemoveAt(BezierList.IndexOfSegment(index));
            }

            // A duplicate index leaves the list unchanged; otherwise, the index is appended and
            // the list is re-sorted for UpdateBounds.
            if (ArcsStartIndex.IndexOfValue(index) >= 0)
                ArcsStartIndex[ArcsStartIndex.IndexOfValue(index)] = index;
            else
                ArcsStartIndex.Add(index);
            ArcsStartIndex.Sort();
        }
        public bool AddCurve(int Index)
        {
            BezierPoint curvePoint = new BezierPoint();
            double angle;
            double dist;

            // A curve needs index + 1; with 6 vertices, the highest valid start is 4, and anything
            // else returns false.
            if ((Index < 0) || (Index > (Points.Count - 2)))
                return false;

            if (ContainsArcs())
            {
                if (ArcsStartIndex.IndexOfValue(Index) >= 0)
                    ArcsStartIndex.RemoveAt(ArcsStartIndex.IndexOfValue(Index));
            }
            curvePoint.Index = Index;
            PointReal temp = Points[Index];
            PointReal temp2 = Points[Index + 1];
            dist = Globals.Dist2D(Points[Index], Points[Index + 1]);
            angle = Globals.Angle2D(Points[Index], Points[Index + 1]);

            // The handles start at 1/4 and 3/4 along the straight edge; for example, (0,0)–(8,0)
            // gives (2,0) and (6,0). temp2 is computed first because temp is overwritten on the
            // next line.
            temp2 = Globals.Point2D(temp.X + dist * 0.75 * Math.Cos(angle), temp.Y + dist * 0.75 * Math.Sin(angle));
            temp = Globals.Point2D(temp.X + dist * 0.25 * Math.Cos(angle), temp.Y + dist * 0.25 * Math.Sin(angle));

            curvePoint.ControlPoints[0] = temp;
            curvePoint.ControlPoints[1] = temp2;
            curvePoint.TangentType = BezierTangentType.Tangent;
            // An existing curve at this index is replaced, not duplicated.
            if (BezierList.IndexOfSegment(Index) >= 0)
                BezierList[BezierList.IndexOfSegment(Index)] = curvePoint;
            else
                BezierList.Add(curvePoint);

            BezierList.Sort();
            angle = Math.PI * (10.0 / 180.0);
            // Turning handle 0 by −10° about the start and handle 1 by +10° about the end bends
            // the new curve off the straight line.
            curvePoint.ControlPoints[0] = Globals.TransformPoint2D(curvePoint.ControlPoints[0], Globals.Rotate2D(-angle, Points[Index]));
            curvePoint.ControlPoints[1] = Globals.TransformPoint2D(curvePoint.ControlPoints[1], Globals.Rotate2D(angle, Points[Index + 1]));
            int i;
            int j;

            // The entry is looked up again because the Sort may have moved it; applying the bend
            // through AdjustBezierControlPoint also lets tangent neighbours follow.
            j = BezierList.IndexOfSegment(Index);
            for (i = 0; i <= 1; i++)
                AdjustBezierControlPoint(j, i, curvePoint.ControlPoints[i]);

            return true;
        }

        public void AllToCurve()
        {
            // Clearing first gives every edge, 0 through Points.Count − 2, a fresh default curve.
            AllToLinear();
            for (int i = 0; i < Points.Count - 1; i++)
                AddCurve(i);
        }

        public void AllToLinear()
        {
            if (ContainsBeziers()) BezierList.Clear();
            if (ContainsArcs()) ArcsStartIndex.Clear();
        }

        /// <summary>
        /// Sets handle NumControl of curve numbp to Value. If the neighbouring curve that shares
        /// the affected node is Tangent, its handle is turned by the same angle about that node,
        /// then forced onto the far side of the node along the line from the new handle, keeping
        /// its own distance.
        /// </summary>
        public void AdjustBezierControlPoint(int numbp, int NumControl, PointReal Value)
        {
            PointReal tempPointReal;
            double rotateAngle, tempAngle, tempDist;
            int startIndex, tempIndex;
            BezierPoint lastPoint = new BezierPoint();
            BezierPoint tempPoint = new BezierPoint();
            lastPoint = BezierList[numbp];
            if (NumControl == 0)
            {
                startIndex = BezierList[numbp].Index;
                // The turn is measured against the old handle, so it must be computed before the
                // handle is replaced.
                rotateAngle = (Globals.Angle2D(Points[startIndex], Value) - Globals.Angle2D(Points[startIndex], lastPoint.ControlPoints[0]));
                lastPoint.ControlPoints[0] = Value;
                // Here it is the edited curve's type that is tested, and the neighbour is the
                // curve ending at this node, whose Index is startIndex − 1.
                if (startIndex > 0 && (BezierTangentType)BezierList[numbp].TangentType == BezierTangentType.Tangent)
                {
                    tempIndex = BezierList.IndexOfSegment(startIndex - 1);
                    if (tempIndex >= 0)
                    {
                        tempPoint = BezierList[tempIndex];
                        tempPoint.ControlPoints[1] = Globals.TransformPoint2D(tempPoint.ControlPoints[1],
                                        Globals.Rotate2D(rotateAngle, Points[startIndex]));
                        tempAngle = Globals.Angle2D(lastPoint.ControlPoints[0], Points[startIndex]);
                        // Alignment is accepted within 1e-8 radians; otherwise, the handle is
                        // placed at its current distance from the node along the direction from
                        // the new handle through the node.
                        if (Math.Abs(Globals.Angle2D(lastPoint.ControlPoints[0], tempPoint.ControlPoints[1]) - tempAngle) > 1e-8)
                        {
                            tempDist = Globals.Dist2D(Points[startIndex], tempPoint.ControlPoints[1]);
                            tempPoint.ControlPoints[1] = Globals.Point2D(Points[startIndex].X + tempDist * Math.Cos(tempAngle),
                                        Points[startIndex].Y + tempDist * Math.Sin(tempAngle));
                        }
                        BezierList[tempIndex] = tempPoint;
                    }
                }
                else if (startIndex == 0)
                {
                    // At the first vertex, the curve on the last edge, Index Points.Count − 2, is
                    // treated as the neighbour, and its type, not the edited curve's, decides
                    // whether it follows.
                    tempIndex = BezierList.IndexOfSegment(Points.Count - 2);
                    if (tempIndex >= 0 && (BezierTangentType)BezierList[tempIndex].TangentType == BezierTangentType.Tangent)
                    {
                        tempPoint = BezierList[tempIndex];
                        tempPoint.ControlPoints[1] = Globals.TransformPoint2D(tempPoint.ControlPoints[1],
                                        Globals.Rotate2D(rotateAngle, Points[startIndex]));
                        tempAngle = Globals.Angle2D(lastPoint.ControlPoints[0], Points[startIndex]);
                        if (Math.Abs(Globals.Angle2D(lastPoint.ControlPoints[0], tempPoint.ControlPoints[1]) - tempAngle) > 1e-8)
                        {
                            tempDist = Globals.Dist2D(Points[startIndex], tempPoint.ControlPoints[1]);
                            tempPoint.ControlPoints[1] = Globals.Point2D(Points[startIndex].X + tempDist * Math.Cos(tempAngle),
                                        Points[startIndex].Y + tempDist * Math.Sin(tempAngle));
                        }
                        BezierList[tempIndex] = tempPoint;
                    }
                }
            }
            else
            {
                // The old handle 1 is kept so the rotation of the neighbour at the end node can be
                // measured.
                tempPointReal = lastPoint.ControlPoints[1];
                lastPoint.ControlPoints[1] = Value;
                startIndex = BezierList[numbp].Index;
                if (startIndex < Points.Count - 1)
                {
                    // The neighbour is the curve that starts at this curve's end vertex.
                    tempIndex = BezierList.IndexOfSegment(startIndex + 1);
                    if (tempIndex >= 0 && (BezierTangentType)BezierList[tempIndex].TangentType == BezierTangentType.Tangent)
                    {
                        rotateAngle = Globals.Angle2D(Points[startIndex + 1], Value) - Globals.Angle2D(Points[startIndex + 1], tempPointReal);
                        tempPoint = BezierList[tempIndex];
                        tempPoint.ControlPoints[0] = Globals.TransformPoint2D(tempPoint.ControlPoints[0],
                                        Globals.Rotate2D(rotateAngle, Points[startIndex + 1]));
                        tempAngle = Globals.Angle2D(lastPoint.ControlPoints[1], Points[startIndex + 1]);
                        if (Math.Abs(Globals.Angle2D(lastPoint.ControlPoints[1], tempPoint.ControlPoints[0]) - tempAngle) > 1e-8)
                        {
                            tempDist = Globals.Dist2D(Points[startIndex + 1], tempPoint.ControlPoints[0]);
                            tempPoint.ControlPoints[0] = Globals.Point2D(Points[startIndex + 1].X + tempDist * Math.Cos(tempAngle),
                                        Points[startIndex + 1].Y + tempDist * Math.Sin(tempAngle));
                        }
                        BezierList[tempIndex] = tempPoint;
                    }
                    else if (startIndex == Points.Count - 2)
                    {
                        tempIndex = BezierList.IndexOfSegment(0);
                        if (tempIndex >= 0 && (BezierTangentType)BezierList[tempIndex].TangentType == BezierTangentType.Tangent)
                        {
                            rotateAngle = Globals.Angle2D(Points[0], Value) - Globals.Angle2D(Points[0], tempPointReal);
                            tempPoint = BezierList[tempIndex];
                            tempPoint.ControlPoints[0] = Globals.TransformPoint2D(tempPoint.ControlPoints[0],
                                            Globals.Rotate2D(rotateAngle, Points[0]));
                            tempAngle = Globals.Angle2D(lastPoint.ControlPoints[1], Points[0]);
                            if (Math.Abs(Globals.Angle2D(lastPoint.ControlPoints[1], tempPoint.ControlPoints[0]) - tempAngle) > 1e-8)
                            {
                                tempDist = Globals.Dist2D(Points[0], tempPoint.ControlPoints[0]);
                                tempPoint.ControlPoints[0] = Globals.Point2D(Points[0].X + tempDist * Math.Cos(tempAngle), Points[0].Y + tempDist * Math.Sin(tempAngle));
                            }
                            BezierList[tempIndex] = tempPoint;
                        }
                    }
                }
            }

            // The edited entry is written back last, after any neighbour has been updated.
            BezierList[numbp] = lastPoint;

        }
        #endregion




    }
}
