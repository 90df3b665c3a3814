using System;
using System.IO;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// This class represents a geographical point with an icon from the symbol library
    /// </summary>
    public class PlaceShape : BaseShape
    {
        string _text;
        SymbolStyle _symbolStyle;

        /// <summary>
        /// Text with placemark
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// Initializes a new instance of the PlaceShape class.
        /// </summary>
        public PlaceShape()
            : this(PointReal.Empty, 0)
        {
        }

        /// <summary>
        /// Initializes a new instance of PlaceShape class with the specified point and symbol style index.
        /// </summary>
        /// <param name="p"> Point Reference</param>
        /// <param name="Index"> Index of symbol style</param>
        public PlaceShape(PointReal p, short Index)
            : base(1,false)
        {
            // The symbol style is created lazily by GetSymbolStyle, so Index can be set here
            // before any style was assigned.
            SymbolStyle.Index = Index;
            Points.Add(p);
        }

        /// <summary>
        /// Initializes a new instance of PlaceShape class with the specified point.
        /// </summary>
        /// <param name="p"> Point Reference</param>
        public PlaceShape(PointReal p)
            : this(p, Globals.Preferences.DefSymbolStyle.Index)
        {
        }

        /// <summary>
        /// Gets or sets the symbol style used to draw
        /// </summary>
        /// <returns>current symbol style</returns>
        protected override SymbolStyle GetSymbolStyle()
        {
            if (_symbolStyle == null)
                _symbolStyle = new SymbolStyle();
            return _symbolStyle;
        }

        /// <summary>
        /// Sets the symbol style used to draw
        /// </summary>
        /// <param name="value"> SymbolStyle object</param>
        protected override void SetSymbolStyle(SymbolStyle value)
        {
            _symbolStyle = value;
        }

        /// <summary>
        /// Initializes this object with defaults
        /// </summary>
        public override void Initialize()
        {
            SymbolStyle.CopyFrom(Globals.Preferences.DefSymbolStyle);
        }

        public override bool ContainsValidInfo()
        {
            return Points.Count == 1;
        }

        /// <summary>
        /// Loads this object from the specified binary reader.
        /// </summary>
        /// <param name="r">Binary reader.</param>
        public override void LoadFromStream(BinaryReader r)
        {
            base.LoadFromStream(r);

            SymbolStyle.LoadFromStream(r);
            // A zero flag byte means no text was written, and the text loads as null. An empty
            // string is saved with a zero flag too, so it comes back as null.
            _text = r.ReadByte() != 0 ? r.ReadString() : null;

            // After loading, the point list is fixed at the single placemark point.
            Points.CanGrow = false;
            // Bounds are not stored in the stream, so they are rebuilt from the loaded point and
            // symbol style.
            UpdateBounds(null);
        }

        /// <summary>
        /// Saves this object to the specified binary writer.
        /// </summary>
        /// <param name="w">Binary writer.</param>
        public override void SaveToStream(BinaryWriter w)
        {
            base.SaveToStream(w);

            SymbolStyle.SaveToStream(w);
            // Null and empty text both write the zero flag. That keeps the stream to one flag byte
            // when there is no text to store.
            byte b = (_text != null && _text.Length > 0) ? (byte)1 : (byte)0;
            w.Write(b);
            if (b != 0)
                w.Write(_text);
        }

        RectReal CalcBoundingBox()
        {
            PointReal p = Points[0];
            // The box is centred on the point with side equal to the symbol height. For example, a
            // height of 10 at (100, 50) gives a box from (95, 45) to (105, 55).
            double r = SymbolStyle.Height / 2;
            return Globals.Rect2D(p.X - r, p.Y - r, p.X + r, p.Y + r);
        }

        void MoveAndRotateControlPts(out PointReal movePt, out PointReal rotatePt)
        {
            RectReal rect = CalcBoundingBox();
            // A valid global rotate point overrides the box centre as the move handle, so every
            // shape shares the same pivot.
            if (!Globals.Preferences.GRotatePoint.IsInvalid())
                movePt = Globals.Preferences.GRotatePoint;
            else
            {
                movePt.X = (rect.Emin.X + rect.Emax.X) / 2;
                movePt.Y = (rect.Emin.Y + rect.Emax.Y) / 2;
            }
            rotatePt.Y = movePt.Y;
            // The rotate handle sits two thirds of the way from the move point to the right edge.
            // With the centre at x = 100 and the right edge at 105, d is 10/3 and the handle is at
            // about 103.33.
            double d = (Math.Max(rect.Emin.X, rect.Emax.X) - movePt.X) * 2 / 3;
            rotatePt.X = movePt.X + d;
        }

        /// <summary>
        /// Gets control points used to move/resize/rotate the shape.
        /// </summary>
        /// <param name="grapher">Grapher object to calculate the rotation pivot point.</param>
        /// <returns>Vector of PointReal values</returns>
        public override Vector GetControlPoints(Grapher grapher)
        {
            PointReal movePt, rotatePt;
            // The handles are, in order: bottom-left corner (0), top-left corner (1, resize), move
            // point (2) and rotate point (3). GetControlPointType depends on this order.
            Vector v = new Vector(4);
            RectReal rect = CalcBoundingBox();
            PointReal p = Points[0];
            v.Add(rect.Emin);
            v.Add(rect.Emin.X, rect.Emax.Y);
            MoveAndRotateControlPts(out movePt, out rotatePt);
            v.Add(movePt);
            v.Add(rotatePt);
            return v;
        }

        /// <summary>
        /// Returns the type of control point (vertex, move-handle, rotate-handle) for the specified control point index.
        /// </summary>
        /// <param name="index">Zero-based control point index</param>
        /// <returns>The type of control point</returns>
        public override ControlPointType GetControlPointType(int index)
        {
            ControlPointType t = ControlPointType.Node;
            if (index == 2)	// move point
                t = ControlPointType.Move;
            else if (index == 3)	// rotate point
                t = ControlPointType.Rotate;
            return t;
        }

        /// <summary>
        /// Updates the value of the specified control point.
        /// </summary>
        /// <param name="grapher">Grapher reference.</param>
        /// <param name="index">Control point index.</param>
        /// <param name="value">The new value.</param>
        public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
        {
            Points.BeginUpdate();
            try
            {
                Vector v = GetControlPoints(grapher); // Calculate the control points
                switch (index)
                {
                    // Dragging the top-left corner keeps the bottom-left corner fixed. The new
                    // height is the distance to the drag point, and the point is re-centred half a
                    // height up and right. For example, corner (0,0) dragged to (0,8) gives height
                    // 8 and point (4,4).
                    case 1:
                        {
                            SymbolStyle.Height = Globals.Dist2D(v[0], value);
                            double delta = SymbolStyle.Height / 2;
                            Points[0] = Globals.Point2D(v[0].X + delta, v[0].Y + delta);
                        }
                        break;
                    case 2:
                        {
                            // Moving sets the point directly. Index 3 (rotate) and index 0 change
                            // nothing here.
                            Points[0] = value;
                        }
                        break;
                }
            }
            finally
            {
                Points.EndUpdate();
            }
        }

        /// <summary>
        /// Applies the transformation matrix to the object's data points and resets the object's transformation matrix.
        /// </summary>
        /// <param name="grapher">Grapher reference.</param>
        public override void ApplyTransform(Grapher grapher)
        {
            PointReal[] p = new PointReal[2];   // left point and right point
            MatrixReal m;
            double h = 0.0;

            BeginUpdate();
            try
            {
                p[0] = Points[0];
                h = SymbolStyle.Height;
                // A second point half a height to the right is transformed along with the anchor,
                // so scale and rotation show up in the distance between the two.
                p[1] = Globals.Point2D(p[0].X + h / 2, p[0].Y);
                if (HasTransform())
                {
                    m = TransformMatrix;
                    for (int i = 0; i <= 1; i++)
                        p[i] = Globals.TransformPoint2D(p[i], m);
                }
                // The anchor and the height taken from the transformed points are written back
                // before the matrix is reset.
                if (HasTransform())
                    h = Globals.Dist2D(p[0], p[1]) * 2;
                Points[0] = p[0];
                SymbolStyle.Height = h;
                TransformMatrix = Globals.IDENTITY_MATRIX2D;
            }
            finally
            {
                EndUpdate(grapher);
            }
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            double h = SymbolStyle.Height / 2;
            // A zero height draws nothing. This also keeps the scale factor below from dividing a
            // zero height.
            if (h == 0)
                return;
            // Get the symbol to draw
            short symbolIndex = (SymbolStyle.Index > Globals.Symbols.Count - 1) ? (short)0 : SymbolStyle.Index;
            // An out-of-range style index falls back to symbol 0, so Globals.Symbols must hold at
            // least one symbol here.
            Symbol symbol = Globals.Symbols[symbolIndex];
            if (symbol.Shapes.Count == 0)
                return;
            BaseShape dummy = null;
            string oldText = null;
            // change the text of this Place with the one specified in the string member
            if (_text != null && _text.Length > 0)
            {
                // The placemark text temporarily replaces the text of the first TextShape in the
                // shared library symbol. Every return after this point must restore it, or other
                // placemarks using the same symbol would show this text.
                for (int i = 0; i < symbol.Count; i++)
                {
                    BaseShape o = symbol[i];
                    if (o is TextShape)
                    {
                        dummy = o;
                        oldText = ((TextShape)o).Text;
                        ((TextShape)o).Text = _text;
                        break;
                    }
                }
            }

            PointReal insPt;
            if (HasTransform())
            {
                // Adjust the symbol height depending of the transformation matrix applied
                PointReal[] p = new PointReal[2];   // left and right points
                p[0] = Points[0];
                p[1] = Globals.Point2D(p[0].X + h, p[0].Y);
                MatrixReal m = TransformMatrix;
                for (int i = 0; i <= 1; i++)
                    p[i] = Globals.TransformPoint2D(p[i], m);
                // The drawn half-size becomes the transformed length of the half-height offset. A
                // matrix that scales by 2 turns h = 5 into 10.
                h = Globals.Dist2D(p[0], p[1]);
                insPt = p[0];
            }
            else
                insPt = Points[0];

            PointReal insertionPoint = symbol.InsertionPoint;
            double dx = -insertionPoint.X + insPt.X;
            double dy = -insertionPoint.Y + insPt.Y;

            // The symbol's larger extent is scaled to SymbolStyle.Height. A 20-unit-wide symbol
            // with height 10 gets factor 0.5. The transformed height, twice h, is used here.
            double maxSize = Math.Max(symbol.Bounds.Emax.X - symbol.Bounds.Emin.X, symbol.Bounds.Emax.Y - symbol.Bounds.Emin.Y);
            double factor = (h * 2) / maxSize;

            MatrixReal m2 = Globals.BuildTransformationMatrix(factor, factor, 0, dx, dy, insertionPoint);

            RectReal r = Globals.Rect2D(insPt.X - h, insPt.Y - h, insPt.X + h, insPt.Y + h);
            if (!Globals.IsRectVisible(r, clipArea))
            {
                // The shared symbol's text is restored on the early exit when the shape is off
                // screen.
                if (dummy != null)
                    ((TextShape)dummy).Text = oldText;
                return;
            }

            symbol.Draw(grapher, graphics, clipArea, m2, ShapeDrawMode.Normal);

            // if the odject is selected, draw its bounding box.
            if (drawMode == ShapeDrawMode.Selection && !grapher.IsPrinter)
            {
                Rectangle rect = grapher.RealToRect(r);
                using (Pen pen = new Pen(Globals.Preferences.SelectionPenColor, (float)Globals.Preferences.SelectionPenWidth))
                {
                    using (SolidBrush brush = new SolidBrush(Globals.Preferences.SelectionBrushColor))
                    {
                        graphics.DrawRectangle(pen, rect);
                        graphics.FillRectangle(brush, rect);
                    }
                }
            }

            // restore the old text
            if (dummy != null)
            {
                ((TextShape)dummy).Text = oldText;
            }
        }

        /// <summary>
        /// Computes the distance of the given point to the specified shape and returns where the point is located.
        /// </summary>
        /// <param name="point">Query point.</param>
        /// <param name="aperture">A tolerance distance. If a point is within the aperture of another point it is considered to be coincident with that point.</param>
        /// <param name="distance">Distance between the specified point and the shape.</param>
        /// <param name="selectPickingInside">this parameter is used only for the closed shapes. If this parameter is true, a point picked inside a closed shape is considered to be on the shape. otherwise it is considered to be inside the shape.</param>
        /// <param name="useDrawPoints">True to use the draw points in the point calculations</param>
        /// <returns>The position code of the point (equal, outside, inside).</returns>
        public override int PointCode(PointReal point, double aperture, ref double distance, bool selectPickingInside, bool useDrawPoints)
        {
            // -3 means outside and -2 inside. Only the bounding box is tested, so aperture is
            // ignored and distance changes only on a hit.
            int ret = -3;   // outside
            if (Globals.IsPointInBox2D(point, Bounds))
            {
                distance = 0;
                ret = -2;   // inside
            }
            return ret;
        }

        /// <summary>
        /// Updates the shape's bounding box.
        /// </summary>
        /// <param name="grapher">Grapher object</param>
        public override void UpdateBounds(Grapher grapher)
        {
            // With no point or no symbols loaded, Bounds are left unchanged.
            if (Points.Count == 0 || Globals.Symbols.Count ==0)
                return;

            // compute the bounding box of the symbol based on its size
            double h = SymbolStyle.Height;
            double halfHeight = h / 2;  // half the symbol's height

            // Get the symbol being used to display this point
            // Get the symbol to draw
            short symbolIndex = (SymbolStyle.Index > Globals.Symbols.Count - 1) ? (short)0 : SymbolStyle.Index;
            Symbol symbol = Globals.Symbols[symbolIndex];

            if (symbol.InsertionPoint.IsInvalid() == false) // if the insertion pt is invalid then bounds is what we calculated for halfheight
            {
                // Symbol-space offsets are scaled per axis by height over the symbol's width and
                // height, so a non-square symbol stretches differently in x and y.
                double ratioX = h / symbol.Bounds.Width;
                double ratioY = h / symbol.Bounds.Height;

                // next, compute the center of the symbol bounding box
                double deltaX = (symbol.Centroid.X - symbol.InsertionPoint.X) * ratioX;
                double deltaY = (symbol.Centroid.Y - symbol.InsertionPoint.Y) * ratioY;

                PointReal refPoint = new PointReal(Points[0].X + deltaX, Points[0].Y + deltaY);

                // at this point we have the world coordinates for the center of the symbol.
                // now we calculate the half-size box for the symbol and then
                // factor in any points which might be outside of the symbol

                // calc a half height box the symbol
                Bounds = Globals.Rect2D(refPoint.X - halfHeight, refPoint.Y - halfHeight, refPoint.X + halfHeight, refPoint.Y + halfHeight);

                PointReal min = Bounds.Emin;
                PointReal max = Bounds.Emax;

                // The box is widened to include the anchor point itself, so the placemark stays
                // pickable at its point.
                Globals.MaxBound(ref max, Points[0]);
                Globals.MinBound(ref min, Points[0]);

                Bounds = new RectReal(min, max);
            }
            else
                Bounds = Globals.Rect2D(Points[0].X - halfHeight, Points[0].Y - halfHeight, Points[0].X + halfHeight, Points[0].Y + halfHeight);

            // now apply any transformation on the overall bounding box
            MatrixReal m = TransformMatrix;
            if (m != null)
                Bounds = Globals.TransformBoundingBox2D(Bounds, m);
        }

        /// <summary>
        /// Returns true if the specified shape is entirely within this shape
        /// </summary>
        /// <param name="shape">Shape to check</param>
        /// <returns>Returns True if the shape is fully surrounded by this shape. Otherwise returns false.</returns>
        public override bool FullyContains(BaseShape shape)
        {
            // A placemark has exactly one point, so this returns false. The rectangle branch is
            // reached only if more points were added.
            if (Points.Count == 1) // place
                return false;
            else if (Points.Count > 1) // polyline or area
            {
                // create a rectangle based on the bounds of this shape
                BaseShape dummy = new RectangleShape(Bounds.Emin, Bounds.Emax);
                return dummy.FullyContains(shape);
            }
            else
                return false;
        }

        /// <summary>
        /// Returns true if the specified shape intersects this shape
        /// </summary>
        /// <param name="shape">Shape to check.</param>
        /// <returns>Returns True if the shape intersects this shape. Otherwise returns false.</returns>
        public override bool Contains(BaseShape shape)
        {
            // A single-point placemark never contains another shape.
            if (Points.Count == 1) // place
                return false;
            else if (Points.Count > 1) // polyline or area
            {
                // create a rectangle based on the bounds of this shape
                BaseShape dummy = new RectangleShape(Bounds.Emin, Bounds.Emax);
                return dummy.Contains(shape);
            }
            else
                return false;
        }

        /// <summary>
        /// Chequea si este objeto intersecta al shape que se le pasa.
        /// - Para Places: 
        ///     - Si el shape a insertar es un place, devuelve el resultado del ==
        ///     - Si el shape a insertar es un polyline o un area, devuelve el resultado del PointOnPolyline
        /// - Para Areas o Polylines
        ///     - Usa un rectangulo que tiene el mismo Bounding Box
        /// </summary>
        /// <param name="shape">Shape a chequear</param>
        /// <returns></returns>
        public override bool Intersects(BaseShape shape)
        {
            if (Points.Count == 1)
            {
                if (shape.Points.Count == 0)
                    return false;
                else if (shape.Points.Count == 1)
                    return shape.Points[0].IsFuzzEqualTo(Points[0]);
                else
                {
                    double distance = 0;
                    // -1 from PointOnPolyLine2D means the point lies on the line.
                    return (shape.DrawPoints.PointOnPolyLine2D(Points[0], ref distance, 0, TransformMatrix) == Globals.PICKED_SEGMENT);
                }
            }
            else if (Points.Count > 1)
            {
                BaseShape dummyShape = new RectangleShape(Bounds.Emin, Bounds.Emax);
                return dummyShape.IntersectShape(shape);
            }
            else
                return false;
        }

        /// <summary>
        /// Chequea contra el Centroide de un shape.
        /// Si el Shape es un Place, chequea el centroide con el punto del Place.
        /// Si el Shape no es un Place, crea un rectangulo con su bounding box y chequea el centroide.
        /// </summary>
        /// <param name="shape">Shape a chequear</param>
        /// <returns></returns>
        public override bool ContainsCentroid(BaseShape shape)
        {
            PointReal centroid;
            shape.Centroid(out centroid.X, out centroid.Y);
            if (Points.Count == 1) // place
                return (centroid.IsFuzzEqualTo(Points[0]));
            else if (Points.Count > 1) // polyline or area
            {
                //create a rectangle
                BaseShape dummy2 = new RectangleShape(Bounds.Emin, Bounds.Emax);
                return dummy2.Bounds.IsPointInside(centroid);
            }
            else
                return false;
        }

        /// <summary>
        /// Returns true if the argument shape shape is partially outside this shape
        /// </summary>
        /// <param name="shape">Shape to check.</param>
        /// <returns>Returns True if the shape is partially outside of this shape. Otherwise returns false.</returns>
        public override bool Outside(BaseShape shape)
        {
            if (Points.Count == 1) // place
            {
                if (shape.Points.Count == 0)
                    return true;
                else if (shape.Points.Count == 1)
                    return true; 
                else
                {
                    double distance = 0;
                    if (shape.IsClosed())
                    {
                        int pointCode = shape.DrawPoints.PointInPolygon2D(Points[0], out distance, 0, TransformMatrix);
                        // The placemark's point lies outside the closed shape (-3) or on its
                        // boundary (-1).
                        return (pointCode == Globals.PICKED_NONE || pointCode == Globals.PICKED_SEGMENT);
                    }
                    else
                        return true;
                }
            }
            else if (Points.Count > 1) // polyline or area
            {
                //create a rectangle with the same bounding box
                BaseShape dummyShape = new RectangleShape(Bounds.Emin, Bounds.Emax);
                return dummyShape.Outside(shape);
            }
            else
                return false;
        }

        /// <summary>
        /// Returns true if the specified shape shape is fully outside this shape
        /// </summary>
        /// <param name="shape">Shape to check.</param>
        /// <returns>Returns True if the shape is fully outside of this shape. Otherwise returns false.</returns>
        public override bool FullyOutside(BaseShape shape)
        {
            if (Points.Count == 1) // place
            {
                if (shape.Points.Count == 0)
                    return true;
                else if (shape.Points.Count == 1)
                    return (shape.Points[0] != Points[0]);
                else
                {
                    double distance = 0;
                    if (shape.IsClosed())
                        return (shape.DrawPoints.PointInPolygon2D(Points[0], out distance, 0, TransformMatrix) == Globals.PICKED_NONE);
                    else
                        return (shape.DrawPoints.PointOnPolyLine2D(Points[0], ref distance, 0, TransformMatrix) == Globals.PICKED_NONE);
                }
            }
            else if (Points.Count > 1) // polyline or area
            {
                // create a rectangle with the same bounding box
                BaseShape dummyShape = new RectangleShape(Bounds.Emin, Bounds.Emax);
                return dummyShape.FullyOutside(shape);
            }
            else
                return false;
        }
    }
}
