using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Lorbefen.MediaGis.Core
{
    public abstract class BaseShape : System.ICloneable
    {
        public BaseShape(int numPoints, bool canGrow)
        {
            // Bounds starts as RectReal.Invalid and stays so until the first UpdateBounds with
            // points present.
            Bounds = RectReal.Invalid;
            if (numPoints < 0)
                numPoints = 0;
            _Points = new Vector(numPoints);
            _Points.CanGrow = canGrow;
            // Initialize runs before the change handler is attached, so point edits made by a
            // subclass during initialization do not trigger UpdateBounds.
            Initialize();
            // From here on every change to the points recomputes Bounds unless the vector is
            // inside a BeginUpdate/EndUpdate pair.
            _Points.Change = new ValueChanged(this.UpdateBounds);
        }

        int _ShapeIndex = -1;
        public int ShapeIndex
        {
            get
            {
                // The index is looked up once per instance and cached, and -1 marks it as not yet
                // resolved.
                if (_ShapeIndex < 0)
                    _ShapeIndex = Globals.GetShapeIndex(GetType());
                return (_ShapeIndex);
            }
        }

        public string ShapeName
        {
            get
            {
                return (Globals.GetShapeName(GetType()));
            }
        }

        int _Oid;
        public int Oid
        {
            get { return _Oid; }
            set { _Oid = value; }
        }

        int _Flag;
        public int Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }

        int _Tag;
        public int Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        string _CompositeOperation = "source-over";
        public string CompositeOperation
        {
            get { return _CompositeOperation; }
            set { _CompositeOperation = value; }
        }

        /// <summary>Vertices defining the shape (with parts)</summary>
        Vector _Points;
        /// <summary>Vertices defining the shape (with parts)</summary>
        public Vector Points
        {
            get { return _Points; }
            set { _Points = value; }
        }

        RectReal _Bounds;
        public RectReal Bounds
        {
            get { return _Bounds; }
            set { _Bounds = value; }
        }

        private IntegerList _SelectedVertices;
        [Browsable(false)]
        public IntegerList SelectedVertices
        {
            get { return _SelectedVertices; }
            set { _SelectedVertices = value; }
        }

        ControlPointType _ControlPointsToShow;
        /// <summary>Bitwise combination of ControlPointType values</summary>
        public ControlPointType ControlPointsToShow
        {
            get { return _ControlPointsToShow; }
            set { _ControlPointsToShow = value; }
        }

        protected virtual Vector GetDrawPoints()
        {
            return _Points;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Vector DrawPoints
        {
            get { return GetDrawPoints(); }
        }

        protected virtual SymbolStyle GetSymbolStyle()
        {
            return null;
        }

        protected virtual void SetSymbolStyle(SymbolStyle value)
        {
        }
        
        public SymbolStyle SymbolStyle
        {
            get { return(GetSymbolStyle()); }
            set { SetSymbolStyle(value); }
        }

        protected virtual PenStyle GetPenStyle()
        {
            return null;
        }

        protected virtual void SetPenStyle(PenStyle value)
        {
        }
        
        public PenStyle PenStyle
        {
            get { return(GetPenStyle()); }
            set { SetPenStyle(value); }
        }

        protected virtual BrushStyle GetBrushStyle()
        {
            return null;
        }

        protected virtual void SetBrushStyle(BrushStyle value)
        {
        }
        
        public BrushStyle BrushStyle
        {
            get { return (GetBrushStyle()); }
        }

        protected virtual FontStyle GetFontStyle()
        {
            return null;
        }

        protected virtual void SetFontStyle(FontStyle value)
        {
        }
        
        public FontStyle FontStyle
        {
            get { return (GetFontStyle()); }
            set { SetFontStyle(value); }
        }

        /// <summary>Draws shape on a bitmap</summary>
        /// <param name="grapher">The grapher</param>
        /// <param name="bitmap">The bitmap</param>
        /// <param name="graphics">The graphics object. If null the bitmap is used</param>
        /// <param name="clipArea">Clipping area</param>
        /// <param name="region">Associated region (where to stroke the shape)</param>
        /// <param name="drawMode">The draw mode</param>
        public virtual void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
        }

        MatrixReal _transformMatrix;
        /// <summary>
        /// Transformation matrix that transfroms points coordinates before drawing
        /// If transform matrix is NULL or IDENTITY matrix (3x3) then there is no transform
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public MatrixReal TransformMatrix
        {
            get { return (_transformMatrix); }
            set
            {
                // Null and the identity matrix are both stored as null, so HasTransform is false
                // for an identity transform and no transform is applied when drawing.
                if (value == null || value.IsEqualTo(Globals.IDENTITY_MATRIX2D))
                    _transformMatrix = null;
                else
                {
                    if (_transformMatrix == null)
                        _transformMatrix = new MatrixReal(false);
                    // The value is copied into a matrix owned by this shape, so later changes to
                    // the caller's matrix do not affect the shape.
                    _transformMatrix.CopyFrom(value);
                }
                // While the points are in an update, bounds are left stale, and EndUpdate
                // recomputes them.
                if (!_Points.InUpdate())
                    UpdateBounds();
            }
        }

        /// <summary>
        /// Splits a shape and collects n simple (one part) shapes into a list
        /// </summary>
        /// <param name="shapes"></param>
        public void SplitTo(ShapeList shapes)
        {
            int i, n, k;
            BaseShape shape;

            n = 0;
            // Parts holds the start index of each part. Fewer than two entries means the whole
            // vector is one part.
            int partsCount = _Points.Parts.Count;
            if (shapes == null)
                return;
            // Each piece is a full clone, so it keeps the styles and transform, and only its
            // points are replaced.
            shape = Clone() as BaseShape;
            shape.BeginUpdate();
            shape.Points.Clear();
            if (partsCount < 2)
            {
                k = 0;
                i = _Points.Count - 1;
            }
            else
            {
                k = _Points.Parts[0];
                // A part ends one before the next part's start, and the last part ends at the
                // final point. For example, with Parts {0,4} and 7 points, the pieces are 0..3 and
                // 4..6.
                i = _Points.Parts[1] - 1;
            }
            while (true)
            {
                for (int j = k; j <= i; j++)
                    shape.Points.Add(_Points[j]);
                shape.EndUpdate();
                // The list takes ownership of each new clone, and there is one clone per part.
                shapes.Add(shape);
                if (partsCount < 2)
                    break;
                if (n >= partsCount - 1)
                    break;
                shape = Clone() as BaseShape;
                shape.BeginUpdate();
                shape.Points.Clear();
                n++;
                k = _Points.Parts[n];
                if (n < partsCount - 1)
                    i = _Points.Parts[n + 1] - 1;
                else
                    i = _Points.Count - 1;
            }
        }

        /// <summary>
        /// Collects a list of simple (one part) shapes into a shape with n parts.
        /// Clears the current shape points if clearBefore parameter is true,
        /// else the new shape parts are appended to the current ones.
        /// </summary>
        /// <param name="shapes"></param>
        /// <param name="clearBefore"></param>
        public void IntegrateFrom(ShapeList shapes, bool clearBefore)
        {
            if (shapes == null)
                return;
            this.BeginUpdate();
            try
            {
                if (clearBefore)
                    _Points.Clear();
                else if (_Points.Parts.Count == 0 && _Points.Count > 0)
                    _Points.Parts.Add(0);
                for (int i = 0; i < shapes.Count; i++)
                {
                    // Each incoming shape becomes one part starting at the current count. Any
                    // parts inside the incoming shapes are not preserved.
                    _Points.Parts.Add(_Points.Count);
                    for (int j = 0; j < shapes[i].Points.Count; j++)
                        _Points.Add(shapes[i].Points[j]);
                }
                // A single part is stored as an empty Parts list, matching the one-part convention
                // used everywhere else.
                if (_Points.Parts.Count < 2)
                    _Points.Parts.Clear();
            }
            finally
            {
                this.EndUpdate();
            }
        }

        public void ResetTransform()
        {
            TransformMatrix = null;
        }

        public void TranslateTransform(double tx, double ty)
        {
            if (_transformMatrix == null)
                _transformMatrix = new MatrixReal(true);
            // Pre-multiplying makes each new operation apply after those already accumulated. For
            // example, Translate then Rotate moves the shape first and rotates it second. These
            // methods edit the matrix in place and do not refresh Bounds. The matrix starts as
            // identity when none exists.
            Globals.Matrix3x3PreMultiply(Globals.Translate2D(tx, ty), _transformMatrix);
        }

        public void RotateTransform(double angle, PointReal referencePoint)
        {
            if (_transformMatrix == null)
                _transformMatrix = new MatrixReal(true);
            // TransformMatrix returns the field just created, so the multiply always has a target.
            Globals.Matrix3x3PreMultiply(Globals.Rotate2D(angle, referencePoint), TransformMatrix);
        }

        public void ScaleTransform(double sx, double sy, PointReal referencePt)
        {
            if (_transformMatrix == null)
                _transformMatrix = new MatrixReal(true);
            Globals.Matrix3x3PreMultiply(Globals.Scale2D(sx, sy, referencePt), TransformMatrix);
        }

        public void SkewTransform(double phix, double phiy)
        {
            if (_transformMatrix == null)
                _transformMatrix = new MatrixReal(true);
            Globals.Matrix3x3PreMultiply(Globals.Skew2D(phix, phiy), TransformMatrix);
        }

        public void ReflectionTransform()
        {

        }

        public void MatrixTransform(MatrixReal m)
        {
            if (m != null)
            {
                if (_transformMatrix == null)
                    _transformMatrix = new MatrixReal(true);
                Globals.Matrix3x3PreMultiply(m, TransformMatrix);
            }
        }

        /// <summary>
        /// Apply the transformation matrix to all shape points (point coordinates are affected)
        /// </summary>
        public virtual void ApplyTransform(Grapher grapher)
        {
            // With no transform the coordinates already match what is drawn, so nothing is
            // changed.
            if (_transformMatrix == null)
                return;
            // If the caller already holds an update, the nesting is left to them, and bounds are
            // refreshed on their EndUpdate.
            bool wasInUpdate = _Points.InUpdate();
            if (!wasInUpdate)
                _Points.BeginUpdate();
            for (int i = 0; i < _Points.Count; i++)
                _Points[i] = Globals.TransformPoint2D(_Points[i], TransformMatrix);
            // The matrix is cleared after the points are transformed, so the transform is not
            // applied twice. ResetTransform skips the bounds refresh here because the vector is
            // still in update.
            this.ResetTransform();
            if (!wasInUpdate)
            {
                _Points.EndUpdate();
                this.UpdateBounds(grapher);
            }
        }

        /// <summary>
        /// For a closed shape, the perimetre of a shape, is simply the length of
        /// the closed shape. For a polyline, the perimetre is zero since a polyline
        /// has no length -- it's area is zero
        /// For a shape that has more than one part, the perimetre is the sum of
        /// the perimetres of all the individual parts comprising the shape
        /// </summary>
        public virtual double Perimeter
        {
            get
            {
                return DrawPoints.Perimeter(false);
            }
        }

        /// <summary>
        /// Returns the area of a closed polygon, zero for any other shape
        /// </summary>
        public virtual double Area
        {
            get
            {
                return Globals.Area2D(DrawPoints);
            }
        }

        public void CopyFrom(BaseShape source)
        {
            // Copying between different types is ignored silently, because a subclass stream
            // layout can only be read back by the same type.
            if (!source.GetType().Equals(this.GetType()))
                return;
            // The matrix is not part of the stream, so it is copied separately before the stream
            // round trip.
            TransformMatrix = source.TransformMatrix;
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms);
            System.IO.BinaryReader br = new System.IO.BinaryReader(ms);
            try
            {
                source.SaveToStream(bw);
                // The writer and reader share one MemoryStream, so the position must be rewound
                // before loading. Without this the reader starts at the end and fails.
                bw.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
                this.LoadFromStream(br);
                // Bounds is copied after loading because LoadFromStream may leave the points in a
                // state where the bounds are not recomputed.
                this.Bounds = source.Bounds;
            }
            finally
            {
                bw.Close();
                br.Close();
                ms.Close();
            }
        }

        public void BeforeDelete(System.Int32 recordNo)
        {
        }

        public void BeginUpdate()
        {
            _Points.BeginUpdate();
        }

        /// <summary>
        /// Compute the Centroid of a 'Closed Shape'. If the shape is not closed (lines & other shapes)
        /// then the output should be the average location of all the points in the shape.
        /// </summary>
        public virtual void Centroid(out double CX, out double CY)
        {
            PointReal pt;
            // Globals.Preferences.CentroidAsCG chooses the centroid method, so the result depends
            // on that global setting.
            Globals.FindCG(GetDrawPoints(), out pt, Globals.Preferences.CentroidAsCG);
            CX = pt.X;
            CY = pt.Y;
        }

        /// <summary>
        /// Determine if the boundaries of two shapes cross
        /// </summary>
        private bool HasCommonPoint(BaseShape shape)
        {
            int i, j;
            Vector v = DrawPoints;
            Vector s = shape.DrawPoints;
            for (i = 0; i < v.Count; i++)
                for (j = 0; j < s.Count; j++)
                    if (v[i] == s[j])
                        return true;
            return false;
        }

        /// <summary>
        /// Determine if the polygon-type shape is TOUCHING the boundaries of another shape.
        /// </summary>
        private bool HasEdgeTouched(BaseShape shape)
        {
            // Containment is measured on bounding boxes, so overlapping boxes already count as no
            // touch.
            if (shape.Contains(this) || this.Contains(shape))
                return false;
            if (!HasEdgeTouched(shape))
            {
                double tpi = 0.0;
                PointReal thisPt = new PointReal(0, 0);
                PointReal thatPt = new PointReal(0, 0);
                Globals.GetMinimumDistance2D(this.DrawPoints, shape.DrawPoints, out tpi, out thisPt, out thatPt);
                // A separation of up to 1e-6 counts as touching, which absorbs floating-point
                // error.
                return tpi <= 1.0e-6;
            }
            return false;
        }

        /// <summary>
        /// Determines if the shape's internal data appear to be valid (ie. all values filled in according
        /// to the data type (IE. a range that should be between two values is.
        /// </summary>
        public virtual bool ContainsValidInfo()
        {
            return true;
        }

        internal void DrawControlPoints(bool showDisabled, Grapher grapher, Graphics graphics, RectReal visualWindow, bool transfPts, bool hideVertexNumber, Color penColor, Color fillColor)
        {
            int i, w2, pW2;
            PointReal p;
            Point p1, p2, screenPt;
            Rectangle rect;
            bool disabled = showDisabled;
            Color penColorAux, fillColorStart, fillColorEnd, fillColorStart2, fillColorEnd2;

            penColorAux = disabled ? Globals.Preferences.ControlPointsDisabledColor : Globals.Preferences.ControlPointsPenColor;
            fillColorStart = disabled ? Globals.Preferences.ControlPointsDisabledFillColor : Globals.Preferences.ControlPointNodeStartFillColor;
            fillColorEnd = disabled ? Globals.Preferences.ControlPointsDisabledFillColor : Globals.Preferences.ControlPointNodeEndFillColor;
            fillColorStart2 = disabled ? Globals.Preferences.ControlPointsDisabledFillColor : Globals.Preferences.ControlPointRotateStartFillColor;
            fillColorEnd2 = disabled ? Globals.Preferences.ControlPointsDisabledFillColor : Globals.Preferences.ControlPointRotateEndFillColor;

            Vector controlPoints = GetControlPoints(grapher);
            // A closing vertex that repeats the first point is skipped, so the same handle is not
            // drawn twice.
            bool multiPt = (controlPoints.Count > 1 && controlPoints[0].IsFuzzEqualTo(controlPoints[controlPoints.Count - 1]));
            Font font = null;
            if (Globals.Preferences.ControlPointsShowNumber)
                font = new Font("Arial", 7f);

            Pen penAux = new Pen(penColorAux, Globals.Preferences.RubberPenWeight);
            try
            {
                bool moveOk = false;
                w2 = Globals.Preferences.ControlPointsWidth / 2;
                // Selected nodes are drawn about 20/12 larger. For example, a width of 12 gives w2
                // = 6 and pW2 = 10.
                pW2 = (int)(w2 * 20.0 / 12.0);
                p2 = new Point(0, 0);
                for (i = 0; i < controlPoints.Count; i++)
                    if (!multiPt || i != controlPoints.Count - 1)
                    {
                        p = Globals.TransformPoint2D(controlPoints[i], TransformMatrix);
                        if (Globals.IsPointInBox2D(p, visualWindow))
                        {
                            screenPt = grapher.RealToPoint(p);
                            ControlPointType controlPointType = GetControlPointType(i);
                            // Symbol centre and hot-spot handles are drawn only when transfPts is
                            // set.
                            if (((controlPointType & (ControlPointType.SymbolCenter | ControlPointType.SymbolHotSpot)) == 0) ||
                                (transfPts))
                                if (ControlPointsToShow == ControlPointType.None || (controlPointType & ControlPointsToShow) != 0)
                                {
                                    if (controlPointType == ControlPointType.Rotate)
                                        w2 = Globals.Preferences.ControlPointsWidth / 2;
                                    else if (controlPointType == ControlPointType.Node && SelectedVertices != null && SelectedVertices.IndexOfValue(i) >= 0)
                                        w2 = pW2;
                                    else
                                        w2 = Globals.Preferences.ControlPointsWidth / 2;

                                    if ((controlPointType & (ControlPointType.SymbolHotSpot | ControlPointType.Node)) != 0)
                                    {
                                        p1 = new Point(screenPt.X - w2, screenPt.Y - w2);
                                        rect = new Rectangle(p1.X, p1.Y, w2 << 1, w2 << 1);
                                        using (LinearGradientBrush brush = new LinearGradientBrush(rect, fillColorStart, fillColorEnd, LinearGradientMode.Vertical))
                                        {
                                            graphics.FillRectangle(brush, rect);
                                        }
                                    }
                                    else if (controlPointType == ControlPointType.Move)
                                    {
                                        p1 = screenPt;
                                        rect = new Rectangle(p1.X - w2 - 1, p1.Y - w2 - 1, (w2 << 1) + 2, (w2 << 1) + 2);
                                        using (LinearGradientBrush brush = new LinearGradientBrush(rect, fillColorStart, fillColorEnd, LinearGradientMode.Vertical))
                                        {
                                            graphics.FillRectangle(brush, rect);
                                        }
                                        graphics.DrawLine(penAux, new Point(p1.X - w2, p1.Y - w2), new Point(p1.X + w2, p1.Y + w2));
                                        graphics.DrawLine(penAux, new Point(p1.X - w2, p1.Y + w2), new Point(p1.X + w2, p1.Y - w2));
                                        graphics.DrawRectangle(penAux, rect);
                                        p2 = screenPt;
                                        // The Move handle position is remembered, so the next
                                        // Rotate handle is drawn with a connecting line. A Rotate
                                        // handle is drawn only after a Move handle.
                                        moveOk = true;
                                    }
                                    else  if (((controlPointType & ControlPointType.Rotate) != 0) &&
                                             (moveOk != false))
                                    {
                                        p1 = new Point(screenPt.X - w2, screenPt.Y - w2);
                                        rect = new Rectangle(p1.X, p1.Y, w2 << 1, w2 << 1);

                                        p1 = screenPt;
                                        p2 = new Point(p2.X, p2.Y);
                                        graphics.DrawLine(penAux, p2, p1);
                                        rect = new Rectangle(p1.X - (w2 + 1), p1.Y - (w2 + 1), (w2 + 1) << 1, (w2 + 1) << 1);
                                        using (LinearGradientBrush brush = new LinearGradientBrush(rect, fillColorStart2, fillColorEnd2, LinearGradientMode.Vertical))
                                        {
                                            graphics.FillEllipse(brush, rect);
                                        }
                                        graphics.DrawEllipse(penAux, rect);
                                    }
                                    else if ((controlPointType & ControlPointType.Custom) != 0)
                                    {
                                        // wc is w2 times the square root of 2, which makes the
                                        // diamond reach the corners of a square handle. For
                                        // example, w2 = 5 gives wc = 7.
                                        int wc = (int)Math.Sqrt(w2 * w2 * 2);
                                        Point p91, p92, p93, p94;
                                        // draw custom mark
                                        p91 = new Point(screenPt.X - wc, screenPt.Y);
                                        p92 = new Point(screenPt.X, screenPt.Y + wc);
                                        p93 = new Point(screenPt.X + wc, screenPt.Y);
                                        p94 = new Point(screenPt.X, screenPt.Y - wc);
                                        using (Brush brush = new SolidBrush(Color.Yellow))
                                        {
                                            graphics.FillPolygon(brush, new Point[] { p91, p92, p93, p94, p91 });
                                        }
                                        graphics.DrawPolygon(penAux, new Point[] { p91, p92, p93, p94, p91 });
                                    }
                                    if (!hideVertexNumber)
                                        if (Globals.Preferences.ControlPointsShowNumber && controlPointType == ControlPointType.Node)
                                        {
                                            if (graphics != null)
                                            {
                                                // Selected vertices carry no number label.
                                                if ((SelectedVertices == null) || (SelectedVertices.IndexOfValue(i) < 0))
                                                {
                                                    if (font == null)
                                                        font = new Font("Arial", 7f);
                                                    graphics.DrawString(Convert.ToString(i), font, Brushes.Black, screenPt.X + w2 + 1, screenPt.Y + w2 + 1);
                                                }
                                            }
                                        }
                                }
                        }
                    }
            }
            finally
            {
                // Only the pen is released in finally, so the font leaks if drawing throws.
                penAux.Dispose();
            }
            if (font != null)
                font.Dispose();
        }

        public void EndUpdate()
        {
            _Points.EndUpdate();
            // UpdateBounds has to follow EndUpdate, because while in update it returns without
            // doing anything.
            this.UpdateBounds();
        }

        public void EndUpdate(Grapher grapher)
        {
            _Points.EndUpdate();
            this.UpdateBounds(grapher);
        }

        /// <summary>Get control points for a shape</summary>
        public virtual Vector GetControlPoints(Grapher grapher)
        {
            return _Points;
        }

        /// <summary>Get control point type at 'index'</summary>
        public virtual ControlPointType GetControlPointType(int index)
        {
            return ControlPointType.Node;
        }

        /// <summary>
        /// Update control point identified by "index" to new physical location "value"
        /// This (or override) method is called during MouseMove events which are to
        /// alter the location of control points which define the shape
        /// </summary>
        public virtual void UpdateControlPoint(Grapher grapher, int index, PointReal value)
        {
            // An out-of-range high index is ignored, but a negative index is passed straight to
            // the vector.
            if (index > _Points.Count - 1)
                return;
            _Points[index] = value;
        }

        /// <summary>Checks if the shape has a transformation applied to it</summary>
        public bool HasTransform()
        {
            return (_transformMatrix != null);
        }

        /// <summary>
        /// Called from the constructor to initialize the shape.
        /// </summary>
        public virtual void Initialize()
        {
        }

        /// <summary>Determine if the (bounding box) extent a line/rect/polygon intersects another(bounding box)</summary>
        /// <example>
        /// Example:
        ///
        ///    Assume g is a BaseShape (both represent shapes, e.g. rectangles, lines etc).
        ///
        ///
        ///           IntersectShape                                   !IntersectShape
        ///  +-----------+   +--------+                       +------------------------------+
        ///  |           |   |        |                       |                              |
        ///  |  +--------+-+ |        |                       |  +-----------+   +--------+  |
        /// =|==| obj 'f' | | |  obj 'g' |                     |  |           |   |        |  |
        ///  |  |         | | |        |                       |  |           |   |        |  |
        ///  |  +--------+-+ |        |                       |  |           |   |        |  |
        ///  |           |   |        |                       |  |           |   |        |  |
        ///  +-----------+   +--------+                       |  +-----------+   +--------+  |
        ///                                                   +------------------------------+
        /// </example>
        public bool IntersectShape(BaseShape shape)
        {
            Vector vertices;

            // Point-like shapes are replaced by their bounding box as a closed five-point ring, so
            // segment intersection still works for them.
            if (CheckIsOnePoint(this))
            {
                vertices = new Vector(5);
                vertices.Add(this.Bounds.Emin);
                vertices.Add(Globals.Point2D(this.Bounds.Emax.X, this.Bounds.Emin.Y));
                vertices.Add(this.Bounds.Emax);
                vertices.Add(Globals.Point2D(this.Bounds.Emin.X, this.Bounds.Emax.Y));
                vertices.Add(this.Bounds.Emin);
            }
            else
                vertices = GetDrawPoints();
            Vector boundaries;
            if (CheckIsOnePoint(shape))
            {
                boundaries = new Vector(5);
                boundaries.Add(shape.Bounds.Emin);
                boundaries.Add(Globals.Point2D(shape.Bounds.Emax.X, shape.Bounds.Emin.Y));
                boundaries.Add(shape.Bounds.Emax);
                boundaries.Add(Globals.Point2D(shape.Bounds.Emin.X, shape.Bounds.Emax.Y));
                boundaries.Add(shape.Bounds.Emin);
            }
            else
                boundaries = shape.DrawPoints;
            return (Globals.VectIntersect(boundaries, vertices, null, true, true));
        }

        /// <summary>Is the shape defined by a closed polygon ?</summary>
        public virtual bool IsClosed()
        {
            return false;
        }

        /// <summary>
        /// Compares this shape extent to that of another shape defined in the passed argument 
        /// and returns TRUE (or FALSE) if the given spatial relation is met.
        /// </summary>
        public bool CompareTo(BaseShape shape, SpatialRelation relation)
        {
            switch (relation)
            {
                case SpatialRelation.FullyContains:
                    return this.FullyContains(shape);
                case SpatialRelation.Contains:
                    return this.Contains(shape);
                case SpatialRelation.FullyContained:
                    return shape.FullyContains(this);
                case SpatialRelation.Contained:
                    return shape.Contains(this);
                case SpatialRelation.Intersects:
                    return this.Intersects(shape);
                case SpatialRelation.ContainsCentroid:
                    return this.ContainsCentroid(shape);
                case SpatialRelation.Outside:    //opposite of intersects
                    return this.Outside(shape);
                case SpatialRelation.FullyOutside:  //opposite of contains
                    return this.FullyOutside(shape);
                default:
                    return false;
            }
        }

        /// <summary>
        /// If self.mext (i.e IN for bounding rectangle)
        /// of SHAPE (arg1) is FULLY within self.mext (i.e IN for bounding rectangle)
        /// of THIS (self ) then TRUE else FALSE
        /// </summary>
        public virtual bool FullyContains(BaseShape shape)
        {
            // These relations compare bounding boxes only, not geometry. Subclasses may override
            // them.
            return (RTree.Contains_rect(this.Bounds, shape.Bounds));
        }

        /// <summary>
        /// If self.mext (i.e IN for bounding rectangle)
        /// of SHAPE (arg1) OVERLAPS (even partially) THIS (self ) then TRUE else FALSE
        /// </summary>
        public virtual bool Contains(BaseShape shape)
        {
            return (RTree.Overlaps_rect(this.Bounds, shape.Bounds));
        }

        /// <summary>
        /// If self.mext (i.e IN for bounding rectangle)
        /// of SHAPE (arg1) Intersects self.mext (i.e IN for bounding rectangle)
        /// of THIS (self ) then TRUE else FALSE
        /// </summary>
        public virtual bool Intersects(BaseShape shape)
        {
            RectReal rIntersect = RTree.Intersect_rect(this.Bounds, shape.Bounds);
            return (rIntersect != RectReal.Invalid);
        }

        /// <summary>
        /// If self.Centroid of SHAPE (arg1) is IN self.mext (i.e IN for bounding rectangle)
        /// of THIS (self ) then TRUE else FALSE
        /// </summary>
        public virtual bool ContainsCentroid(BaseShape shape)
        {
            PointReal pt = new PointReal();
            shape.Centroid(out pt.X, out pt.Y);
            return (Globals.IsPointInBox2D(pt, this.Bounds));
        }

        /// <summary>
        /// If self.mext (i.e IN for bounding rectangle)
        /// of SHAPE (arg1) is NOT IN self.mext (i.e IN for bounding rectangle)
        /// of THIS (self ) OR SHAPE (arg1) partially overlaps THIS (self )
        /// then TRUE else FALSE
        /// </summary>
        public virtual bool Outside(BaseShape shape)
        {
            // This is true when the boxes are disjoint or when they intersect.
            return (RTree.Disjoint_rect(this.Bounds, shape.Bounds) || Intersects(shape));
        }

        /// <summary>
        /// If self.mext (i.e IN for bounding rectangle)
        /// of SHAPE (arg1) is COMPLETELY DISJOINT self.mext (i.e IN for bounding rectangle)
        /// of THIS (self ) then TRUE else FALSE
        /// </summary>
        public virtual bool FullyOutside(BaseShape shape)
        {
            return (RTree.Disjoint_rect(this.Bounds, shape.Bounds));
        }

        /// <summary>Check if this shape is contained by a given shape</summary>
        /// <param name="shape">Shape to check for containment</param>
        /// <param name="fullInside">If false checks for partial inside in which 
        /// case the shape may intersect shape argument</param>
        public bool IsInsideShape(BaseShape shape, bool fullInside)
        {
            int i, j, k, m, n, p, q, part, vj, vk, sp = 0;
            double dist = 0.0;
            const double TOL = 1.0e-8;
            Vector boundaries, vertices, seg2, vectIntT, vectT;
            bool found, all;
            bool pInsideShape = false;
            double pointDistance;

            // A single point counts as inside only if it equals another single point or lies
            // within or on a closed shape. A code below -2 means outside.
            if (_Points.Parts.Count < 2 && _Points.Count == 1)
            {
                if (shape.Points.Count == 1)
                    return _Points[0].IsFuzzEqualTo(shape.Points[0]);
                return (shape is ClosedShape && shape.Points.Count > 1 &&
                        !(shape.DrawPoints.PointInPolygon2D(_Points[0], out pointDistance, 0.0, this.TransformMatrix) < Globals.PICKED_INTERIOR));
            }

            // Multi-part shapes use the raw points because the parts indices refer to them, and
            // DrawPoints may differ.
            boundaries = this._Points.Parts.Count < 2 ? this.DrawPoints : this._Points;
            vertices = shape.Points.Parts.Count < 2 ? shape.DrawPoints : shape.Points;

            if ((this is ClosedShape) && (shape is ClosedShape) &&
                boundaries.Count > 2 && vertices.Count > 2)
            {
                n = boundaries.Parts.Count;
                part = 0;
                if (n < 2)
                {
                    j = 0;
                    k = boundaries.Count - 1;
                }
                else
                {
                    j = boundaries.Parts[0];
                    k = boundaries.Parts[1] - 1;
                }
                sp = 0;
                seg2 = new Vector(boundaries.Count);
                vectIntT = new Vector(vertices.Count);
                vectT = new Vector(2);
                vectT.Add(PointReal.Invalid);
                vectT.Add(PointReal.Invalid);
                while (true)
                {
                    seg2.Clear();
                    for (i = j; i <= k; i++)
                        seg2.Add(boundaries[i]);
                    p = vertices.Parts.Count;
                    q = 0;
                    if (p < 2)
                    {
                        vj = 0;
                        vk = vertices.Count - 1;
                    }
                    else
                    {
                        vj = vertices.Parts[0];
                        vk = vertices.Parts[1] - 1;
                    }
                    while (true)
                    {
                        vectIntT.Clear();
                        for (m = vj; m <= vk; m++)
                            vectIntT.Add(vertices[m]);
                        all = true;
                        found = false;
                        // A boundary part counts toward sp only if all its vertices are inside or
                        // on a part of the other shape and none of its edges crosses that part.
                        for (i = 0; i < seg2.Count; i++)
                        {
                            //  if seg2[i] is neither inside nor on the border then "nothing is inside"
                            if (vectIntT.VertLineMethodPointInPolygon2D(seg2[i], out pointDistance, TOL) < Globals.PICKED_INTERIOR)
                            {
                                all = false;
                                break;
                            }
                        }
                        if (all)
                        {
                            for (i = 0; i < seg2.Count - 1; i++)
                            {
                                vectT[0] = seg2[i];
                                vectT[1] = seg2[i + 1];
                                if (Globals.VectIntersect(vectIntT, vectT, null, true, false))
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                                sp++;
                        }
                        if (p < 2)
                            break;
                        q++;
                        if (q >= p)
                            break;
                        vj = vertices.Parts[q];
                        vk = q < p - 1 ? vertices.Parts[q + 1] - 1 : vertices.Count - 1;
                    }
                    if (n < 2 || part >= n - 1)
                        break;
                    part++;
                    j = boundaries.Parts[part];
                    k = part < n - 1 ? boundaries.Parts[part + 1] - 1 : boundaries.Count - 1;
                }
                if (n < 2)
                {
                    // For closed shapes only a full inside result is computed, so partial
                    // (fullInside false) always returns false here. Full inside requires every
                    // part to be enclosed. With one part that means sp == 1.
                    if (fullInside)
                        pInsideShape = (sp == 1);
                }
                else
                    if (fullInside)
                        pInsideShape = (n == sp);
            }
            else if (shape is ClosedShape)
            {
                n = boundaries.Parts.Count;
                part = 0;
                if (n < 2)
                {
                    j = 0;
                    k = boundaries.Count - 1;
                }
                else
                {
                    j = boundaries.Parts[0];
                    k = boundaries.Parts[1] - 1;
                }
                while (true)
                {
                    found = false;
                    dist = 0.0;
                    for (i = j; i <= k; i++)
                    {
                        // A PointCode of -2 or more means this vertex hits one of the shape's
                        // vertices.
                        p = shape.PointCode(boundaries[i], 0.0, ref dist, true, true);
                        if (p >= Globals.PICKED_INTERIOR)
                        {
                            found = true;
                            break;
                        }
                    }
                    all = true;
                    seg2 = new Vector(2);
                    vectIntT = new Vector(4);
                    for (i = j; i < k; i++)
                    {
                        seg2.Clear();
                        seg2.Add(boundaries[i]);
                        seg2.Add(boundaries[i + 1]);
                        p = vertices.Parts.Count;
                        q = 0;
                        if (p < 2)
                        {
                            vj = 0;
                            vk = vertices.Count - 1;
                        }
                        else
                        {
                            vj = vertices.Parts[0];
                            vk = vertices.Parts[1] - 1;
                        }
                        while (true)
                        {
                            vectIntT.Clear();
                            for (m = vj; m <= vk; m++)
                                vectIntT.Add(vertices[m]);
                            if (Globals.VectIntersect(seg2, vectIntT, null, true, true))
                            {
                                all = false;
                                break;
                            }
                            if (p < 2)
                                break;
                            q++;
                            if (q >= p)
                                break;
                            vj = vertices.Parts[q];
                            vk = q < p - 1 ? vertices.Parts[q + 1] - 1 : vertices.Count - 1;
                        }
                    }
                    if (fullInside)
                        pInsideShape = (found && all);
                    else
                        pInsideShape = (found && all) || (!all);
                    // The scan stops at the first part that qualifies.
                    if (pInsideShape || n < 2 || part >= n - 1)
                        break;
                    part++;
                    j = boundaries.Parts[part];
                    k = part < n - 1 ? boundaries.Parts[part + 1] - 1 : boundaries.Count - 1;
                }
            }
            return (pInsideShape);
        }

        /// <summary>
        /// Checks if a point is inside shape, if its a closed one or if the point is near the shape if it isn't closed
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public bool IsPointInsideMe(double X, double Y)
        {
            int nhit;
            double dist = 0.0;
            if (IsClosed())
            {
                nhit = DrawPoints.PointInPolygon2D(Globals.Point2D(X, Y), out dist, 1.0e-8, TransformMatrix);
                // For closed shapes, codes of -2 and above mean inside or on the border. Open
                // shapes instead use the touch limit around the polyline.
                return (nhit >= Globals.PICKED_INTERIOR);
            }
            else
            {
                nhit = DrawPoints.PointOnPolyLine2D(Globals.Point2D(X, Y), ref dist, Globals.Preferences.TouchLimit, Globals.IDENTITY_MATRIX2D);
                return (nhit >= Globals.PICKED_SEGMENT);
            }
        }

        /// <summary>
        /// Calculates the distance from a point to the shape defining the shape
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public double GetMinimumDistanceFrom(PointReal p)
        {
            int i;

            // A point inside a closed shape is at distance 0. Otherwise the distance is to the
            // nearest vertex, not the nearest edge.
            if (_Points.Count == 0 || (IsClosed() && IsPointInsideMe(p.X, p.Y)))
                return 0.0;
            if (_Points.Count == 1)
                return Globals.Dist2D(p, _Points[0]);
            Vector v = DrawPoints;
            double d, min = double.MaxValue;
            for (i = 0; i < v.Count; i++)
            {
                d = Globals.Dist2D(v[i], p);
                if (d < min)
                    min = d;
            }
            return (min);
        }

        /// <summary>
        /// If a shape is wholly outside of the current viewport, it is worthless to compute whether any part of the shape will
        /// contribute to the renderin. This routine returns true/false whether the shape has any part in the clip region
        /// </summary>
        public bool IsVisibleInRect(RectReal Clip)
        {
            if (this is NoneShape)
                return false;
            // Points and places use a stricter visibility test so that their labels are not
            // clipped.
            if (this is PlaceShape || this is PointShape)
                return Globals.IsRectVisibleForPlace(Bounds, Clip); /* Make sure that the PlaceName is wholly inside the clipping area */
            return Globals.IsRectVisible(Bounds, Clip);
        }

        protected void LoadBaseDataFromStream(BinaryReader reader)
        {
            // Reads the layout written by SaveBaseDataToStream in the same order: version, Oid,
            // Tag, name flag and name, points, then the composite operation only when the version
            // is above 30. Flag is never stored, so it is not restored on load.
            short shapeVersion = reader.ReadInt16();
            _Oid = reader.ReadInt32();
            _Tag = reader.ReadInt32();
            // A zero flag byte means the name was null or empty when saved, so an empty name comes
            // back as null.
            _Name = reader.ReadByte() != 0 ? reader.ReadString() : null;
            _Points.LoadFromStream(reader);
            // Streams at version 30 or below carry no composite operation, and the field then
            // keeps its current value, which is "source-over" on a new shape.
            if (shapeVersion > 30)
                _CompositeOperation = reader.ReadByte() != 0 ? reader.ReadString() : null;
        }

        public virtual void LoadFromStream(BinaryReader reader)
        {
            LoadBaseDataFromStream(reader);
        }

        protected void SaveBaseDataToStream(BinaryWriter writer)
        {
            // Version 31 makes readers expect the trailing composite operation. If the layout
            // changes again, raise this value and add a matching branch in LoadBaseDataFromStream.
            short shapeVersion = 31;
            writer.Write(shapeVersion);
            writer.Write(_Oid);
            writer.Write(Tag);                  // user Tag value
            // A flag byte is written before each optional string because
            // BinaryWriter.Write(string) throws on null.
            byte nonEmptyString = Convert.ToByte(!String.IsNullOrEmpty(Name));
            writer.Write(nonEmptyString);
            if (nonEmptyString != 0)
                writer.Write(Name);
            _Points.SaveToStream(writer);
            nonEmptyString = Convert.ToByte(!String.IsNullOrEmpty(_CompositeOperation));
            writer.Write(nonEmptyString);
            if (nonEmptyString != 0)
                writer.Write(_CompositeOperation);
        }

        public virtual void SaveToStream(BinaryWriter writer)
        {
            SaveBaseDataToStream(writer);
        }

        public void MaxMinExtents(ref double xmin, ref double ymin, ref double xmax, ref double ymax)
        {
            xmin = this.Bounds.Emin.X;
            ymin = Bounds.Emin.Y;
            xmax = Bounds.Emax.X;
            ymax = Bounds.Emax.Y;
        }

        /// <summary>
        /// Checks if a given physical coordinate lies within or close to the shape boundaries
        /// </summary>
        /// <param name="point"></param>
        /// <param name="aperture">is the user preference 'proximity to shape' setting in pixels</param>
        /// <param name="distance">Output value set to the teoretically closest line segment between the point and the shape as per handling in 'IsNearPoint2D'</param>
        /// <param name="selectPickingInside"></param>
        /// <param name="useDrawPoints"></param>
        /// <returns></returns>
        public virtual int PointCode(
            PointReal point,
            double aperture,
            ref double distance,
            bool selectPickingInside,
            bool useDrawPoints)
        {
            int i;
            int pcode = Globals.PICKED_NONE;
            // The threshold starts above the aperture, so any hit within the aperture wins. The
            // result is -3 when nothing is near. The index of the hit is also stored in the global
            // preference.
            double best = aperture + 1.0;
            Vector v = useDrawPoints ? DrawPoints : _Points;
            for (i = 0; i < v.Count; i++)
                if (Globals.IsNearPoint2D(point, Globals.TransformPoint2D(v[i], TransformMatrix), aperture, ref distance))
                    if (distance < best)
                    {
                        pcode = i;
                        best = distance;
                        Globals.Preferences.GNumPoint = i;
                    }
            return pcode;
        }

        /// <summary>Checks the orientation of curves</summary>
        public bool RotatesClockWise()
        {
            return _Points.RotatesClockWise();
        }

        public bool TravelDistance(double Distance, ref PointReal p, ref int Index1, ref int Index2)
        {
            return (DrawPoints.TravelDistance(Distance, out p, out Index1, out Index2));
        }

        public void UpdateBounds()
        {
            UpdateBounds(null);
        }

        /// <summary>Uppdate the bounds to reflect changes to the shape</summary>
        public virtual void UpdateBounds(Grapher grapher)
        {
            if (_Points == null || _Points.InUpdate())
                return;
            // With a transform, the stored bounds cover the transformed box of the raw points.
            Bounds = (TransformMatrix == null)
                     ? _Points.Bounds
                     : Globals.TransformBoundingBox2D(_Points.Bounds, TransformMatrix);
        }

        public virtual void UpdateExtensionFromControlPts(Grapher grapher)
        {
            this.UpdateBounds(grapher);
        }

        /// <summary>Checks if the shape is a single point</summary>
        internal bool CheckIsOnePoint(BaseShape shape)
        {
            return shape is PointShape || shape is PlaceShape;
        }

        public object Clone()
        {
            // At least one point of capacity is requested, so an empty shape still gets a valid
            // vector. CopyFrom then replaces the content with this shape's data, including its
            // type-specific fields.
            BaseShape shpNew = Globals.CreateShape(GetType(), Math.Max(1, _Points.Count));
            shpNew.CopyFrom(this);
            return shpNew;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
