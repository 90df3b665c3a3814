/*
 * Base for timeline items. It keeps points in a Vector, a cached bounding box, an optional
 * transform matrix and a brush, and leaves pen storage to subclasses. Point changes call
 * UpdateBounds through the vector's change handler, except while the vector is in an update, so
 * batch edits go between BeginUpdate and EndUpdate, which recomputes the box. A transform set on
 * the item only affects how it is shown until ApplyTransform writes it into the points and clears
 * it. The stream record starts with a version, the enabled flag and the points, and Clone copies
 * an item through that record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.TracksCore;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// Geometry of an item on a track (the sibling of the map's BaseShape). X runs in milliseconds
    /// of the timeline, Y in track heights: the track at index i spans -(i+1)*h .. -i*h.
    /// </summary>
    public abstract class TrackItem : ICloneable
    {
        #region Fields -------------------------------------------------------------------------------

        Vector _Points;
        /// <summary>
        /// Starts as RectReal.Invalid and is refreshed by UpdateBounds; while a transform is set,
        /// it is the transformed box.
        /// </summary>
        RectReal _Bounds;
        IntegerList _SelectedVertices;
        MatrixReal _TransformMatrix;
        BrushStyle _BrushStyle = new BrushStyle();
        bool _Enabled = true;

        #endregion

        #region Construction/Destruction -------------------------------------------------------------

        public TrackItem(int numPoints, bool canGrow)
        {
            _Bounds = RectReal.Invalid;
            // Negative counts are treated as zero.
            if (numPoints < 0)
                numPoints = 0;
            _Points = new Vector(numPoints);
            _Points.CanGrow = canGrow;
            // Initialize runs before the change handler is attached, like BaseShape.
            Initialize();
            // From here on, each change to the points made outside an update recomputes Bounds.
            _Points.Change = new ValueChanged(this.UpdateBounds);
        }

        #endregion

        #region Properties ---------------------------------------------------------------------------

        /// <summary>
        /// The id the item is registered under in TimelineGlobals (the record type in a track).
        /// </summary>
        public int TrackItemID
        {
            get { return GetTrackItemID(); }
        }

        /// <summary>
        /// The default looks up the runtime type in TimelineGlobals; subclasses such as the
        /// subtitles item return a fixed id instead.
        /// </summary>
        protected virtual int GetTrackItemID()
        {
            return TimelineGlobals.GetTrackItemID(GetType());
        }

        public Vector Points
        {
            get { return _Points; }
            set { _Points = value; }
        }

        /// <summary>
        /// Used for drawing, for hit tests with useDrawPoints, for centroids and for intersection
        /// tests; subclasses can return a derived outline, as the rectangle does.
        /// </summary>
        protected virtual Vector GetDrawPoints()
        {
            return _Points;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Vector DrawPoints
        {
            get { return GetDrawPoints(); }
        }

        public RectReal Bounds
        {
            get { return _Bounds; }
            set { _Bounds = value; }
        }

        [Browsable(false)]
        public IntegerList SelectedVertices
        {
            get { return _SelectedVertices; }
            set { _SelectedVertices = value; }
        }

        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        /// <summary>
        /// No pen by default: PenStyle is null, and setting it does nothing unless a subclass
        /// stores one.
        /// </summary>
        protected virtual PenStyle GetPenStyle()
        {
            return null;
        }

        protected virtual void SetPenStyle(PenStyle value)
        {
        }

        public PenStyle PenStyle
        {
            get { return GetPenStyle(); }
            set { SetPenStyle(value); }
        }

        protected virtual BrushStyle GetBrushStyle()
        {
            return _BrushStyle;
        }

        protected virtual void SetBrushStyle(BrushStyle value)
        {
            _BrushStyle = value;
        }

        public BrushStyle BrushStyle
        {
            get { return GetBrushStyle(); }
            set { SetBrushStyle(value); }
        }

        /// <summary>
        /// Null and the identity matrix are both stored as null (no transform).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public MatrixReal TransformMatrix
        {
            get { return _TransformMatrix; }
            set
            {
                // Comparing with the identity keeps a no-op transform from being stored, so other
                // code only needs to test for null.
                if (value == null || value.IsEqualTo(Globals.IDENTITY_MATRIX2D))
                    _TransformMatrix = null;
                else
                {
                    // The item keeps its own matrix object and copies the value into it.
                    if (_TransformMatrix == null)
                        _TransformMatrix = new MatrixReal(false);
                    _TransformMatrix.CopyFrom(value);
                }
                // Inside a point update, the box is left for EndUpdate to refresh.
                if (!_Points.InUpdate())
                    UpdateBounds();
            }
        }

        #endregion

        #region Methods ------------------------------------------------------------------------------

        /// <summary>
        /// Called from the constructor, so an override runs after the subclass's field initializers
        /// but before the subclass constructor body.
        /// </summary>
        public virtual void Initialize()
        {
        }

        public virtual bool ContainsValidInfo()
        {
            return true;
        }

        public virtual bool IsClosed()
        {
            return false;
        }

        public virtual void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
        }

        public void BeginUpdate()
        {
            _Points.BeginUpdate();
        }

        public void EndUpdate()
        {
            _Points.EndUpdate();
            // Bounds are recomputed here as well, so the box is current after a batch edit even if
            // closing the update does not call the change handler.
            UpdateBounds();
        }

        /// <summary>
        /// Moves the points by the transform matrix and clears it.
        /// </summary>
        public virtual void ApplyTransform()
        {
            if (_TransformMatrix == null)
                return;
            // When the caller already has an update open, the points are moved, but closing the
            // update and refreshing Bounds are left to that caller.
            bool wasInUpdate = _Points.InUpdate();
            if (!wasInUpdate)
                _Points.BeginUpdate();
            // Example: a translation by (0, -h) moves every point one track height down, as the
            // video and audio item does with its audio part.
            for (int i = 0; i < _Points.Count; i++)
                _Points[i] = Globals.TransformPoint2D(_Points[i], _TransformMatrix);
            // Cleared before the box is recomputed, so Bounds then matches the moved points with
            // no transform added on top.
            _TransformMatrix = null;
            if (!wasInUpdate)
            {
                _Points.EndUpdate();
                UpdateBounds();
            }
        }

        public virtual void UpdateBounds()
        {
            if (_Points == null || _Points.InUpdate())
                return;
            // With a transform set, the box is the transformed box of the points, so hit tests use
            // the place where the item is shown.
            _Bounds = (_TransformMatrix == null)
                      ? _Points.Bounds
                      : Globals.TransformBoundingBox2D(_Points.Bounds, _TransformMatrix);
        }

        public virtual void UpdateExtensionFromControlPts()
        {
            UpdateBounds();
        }

        public virtual void Centroid(out PointReal centroid)
        {
            // Uses the draw points, so derived outlines count; the preference chooses how the
            // centre is computed.
            Globals.FindCG(GetDrawPoints(), out centroid, TimelineGlobals.Preferences.CentroidAsCG);
        }

        public virtual Vector GetControlPoints()
        {
            return _Points;
        }

        public virtual ControlPointType GetControlPointType(int index)
        {
            return ControlPointType.Node;
        }

        public virtual void UpdateControlPoint(int index, PointReal value)
        {
            // Indexes past the last point are ignored.
            if (index > _Points.Count - 1)
                return;
            _Points[index] = value;
        }

        /// <summary>
        /// Index of the point within aperture of point, or -3 when none is near.
        /// </summary>
        public virtual int PointCode(PointReal point, double aperture, ref double distance, bool selectPickingInside, bool useDrawPoints)
        {
            // -3 means no point is near; best starts above aperture, so the first near point found
            // is taken if its distance is below that.
            int pcode = -3;
            double best = aperture + 1.0;
            Vector v = useDrawPoints ? DrawPoints : _Points;
            // Points are tested where they are shown, after the transform, and a nearer point
            // replaces an earlier one.
            for (int i = 0; i < v.Count; i++)
                if (Globals.IsNearPoint2D(point, Globals.TransformPoint2D(v[i], _TransformMatrix), aperture, ref distance))
                    if (distance < best)
                    {
                        pcode = i;
                        best = distance;
                        // The chosen index is also stored in the shared preferences.
                        TimelineGlobals.Preferences.GNumPoint = i;
                    }
            return pcode;
        }

        public bool IsVisibleInRect(RectReal clip)
        {
            // Compares Bounds only, which already include any pending transform.
            return Globals.IsRectVisible(Bounds, clip);
        }

        public bool IntersectShape(TrackItem item)
        {
            return Globals.VectIntersect(item.DrawPoints, GetDrawPoints(), null, true, true);
        }

        public virtual bool FullyContains(TrackItem item)
        {
            // Both corners of the other box must lie inside this box.
            return Globals.IsPointInBox2D(item.Bounds.Emin, Bounds) && Globals.IsPointInBox2D(item.Bounds.Emax, Bounds);
        }

        public virtual bool Contains(TrackItem item)
        {
            // Containment uses the box overlap test here.
            return Intersects(item);
        }

        public virtual bool Intersects(TrackItem item)
        {
            // Boxes that only touch count as intersecting: x 0..1000 and x 1000..2000 with
            // overlapping y give true.
            return !(item.Bounds.Xmin > Bounds.Xmax || item.Bounds.Xmax < Bounds.Xmin ||
                     item.Bounds.Ymin > Bounds.Ymax || item.Bounds.Ymax < Bounds.Ymin);
        }

        public virtual bool ContainsCentroid(TrackItem item)
        {
            PointReal pt;
            item.Centroid(out pt);
            return Globals.IsPointInBox2D(pt, Bounds);
        }

        public virtual bool Outside(TrackItem item)
        {
            return FullyOutside(item) || Intersects(item);
        }

        public virtual bool FullyOutside(TrackItem item)
        {
            // True exactly when the boxes do not overlap.
            return !Intersects(item);
        }

        /// <summary>
        /// Draws the handles of the item: squares for vertices, a crossed square for the move
        /// handle, a diamond for custom handles.
        /// </summary>
        public void DrawControlPoints(bool showDisabled, Grapher grapher, Graphics graphics, RectReal visualWindow, bool transfPts, bool hideVertexNumber, Color penColor, Color fillColor)
        {
            VideoTimeline.Engine.Preferences prefs = TimelineGlobals.Preferences;
            Color penColorAux = showDisabled ? prefs.ControlPointsDisabledColor : penColor;
            Color fillStart = showDisabled ? prefs.ControlPointsDisabledFillColor : prefs.ControlPointNodeStartFillColor;
            Color fillEnd = showDisabled ? prefs.ControlPointsDisabledFillColor : prefs.ControlPointNodeEndFillColor;
            Vector controlPoints = GetControlPoints();
            // Half the handle width in pixels; the square is 2*w2 wide, so a width of 7 gives w2 =
            // 3 and a 6-pixel square.
            int w2 = prefs.ControlPointsWidth / 2;
            Font font = null;
            using (Pen pen = new Pen(penColorAux, prefs.RubberPenWeight))
            {
                for (int i = 0; i < controlPoints.Count; i++)
                {
                    ControlPointType type = GetControlPointType(i);
                    // Hidden handles are skipped, and so are handles outside the visual window
                    // below.
                    if (type == ControlPointType.Hidden)
                        continue;
                    // Handles are placed where the item is shown, after its pending transform.
                    PointReal p = Globals.TransformPoint2D(controlPoints[i], _TransformMatrix);
                    if (!Globals.IsPointInBox2D(p, visualWindow))
                        continue;
                    Point sp = grapher.RealToPoint(p);
                    Rectangle rect = new Rectangle(sp.X - w2, sp.Y - w2, w2 << 1, w2 << 1);
                    if (type == ControlPointType.Cross || type == ControlPointType.Move)
                    {
                        graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Bottom);
                        graphics.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Top);
                        graphics.DrawRectangle(pen, rect);
                    }
                    else if ((type & ControlPointType.Custom) != 0)
                    {
                        // Custom is tested as a bit, so any type that carries that flag and is not
                        // Cross or Move draws as a diamond.
                        Point[] diamond = new Point[] { new Point(sp.X - w2, sp.Y), new Point(sp.X, sp.Y + w2), new Point(sp.X + w2, sp.Y), new Point(sp.X, sp.Y - w2) };
                        using (Brush brush = new SolidBrush(fillColor))
                            graphics.FillPolygon(brush, diamond);
                        graphics.DrawPolygon(pen, diamond);
                    }
                    else
                    {
                        using (LinearGradientBrush brush = new LinearGradientBrush(rect, fillStart, fillEnd, LinearGradientMode.Vertical))
                            graphics.FillRectangle(brush, rect);
                        graphics.DrawRectangle(pen, rect);
                        // Numbers appear only on plain node handles, when the preferences allow
                        // it, the caller does not hide them and the vertex is not selected.
                        if (!hideVertexNumber && prefs.ControlPointsShowNumber && type == ControlPointType.Node && (SelectedVertices == null || SelectedVertices.IndexOfValue(i) < 0))
                        {
                            // The font is created at the first number and disposed after the loop.
                            if (font == null)
                                font = new Font("Arial", 7f);
                            graphics.DrawString(Convert.ToString(i), font, Brushes.Black, sp.X + w2 + 1, sp.Y + w2 + 1);
                        }
                    }
                }
            }
            if (font != null)
                font.Dispose();
        }

        /// <summary>
        /// Base record: version, enabled flag, points. Subclasses append their own data.
        /// </summary>
        public virtual void LoadFromStream(BinaryReader reader)
        {
            // Version of the base record, read and not checked.
            reader.ReadInt16();
            // Any non-zero byte loads as enabled.
            _Enabled = reader.ReadByte() != 0;
            _Points.LoadFromStream(reader);
            // Bounds are recomputed from the loaded points.
            UpdateBounds();
        }

        public virtual void SaveToStream(BinaryWriter writer)
        {
            short version = 100;
            writer.Write(version);
            // Must match LoadFromStream: version, enabled byte, then the points; subclasses write
            // their data after this.
            writer.Write(_Enabled ? (byte)1 : (byte)0);
            _Points.SaveToStream(writer);
        }

        /// <summary>
        /// A copy through the item's own stream layout.
        /// </summary>
        public object Clone()
        {
            // A fresh item of the same runtime type, sized with at least one point.
            TrackItem item = TimelineGlobals.CreateTrackItem(GetType(), Math.Max(1, _Points.Count));
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(ms);
                SaveToStream(writer);
                ms.Position = 0;
                // The copy gets all data that the type writes to its stream.
                item.LoadFromStream(new BinaryReader(ms));
            }
            // The transform is not part of the record, so it is set after loading.
            item.TransformMatrix = TransformMatrix;
            return item;
        }

        #endregion
    }
}
