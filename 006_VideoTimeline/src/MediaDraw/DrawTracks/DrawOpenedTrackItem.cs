/*
 * Base for open polylines on the event timeline. It keeps its own pen style and draws the points
 * as an open line through DrawPoints. It offers each point as a handle, plus one extra handle at
 * the centroid for moving the whole line. Hit testing first defers to the base item and then tests
 * the polyline; persistence appends the pen style after the base data.
 */
using System.Drawing;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.TracksCore;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// An open line of the event timeline (guides and feedback lines). Its handles are the
    /// points plus a move handle at the centroid.
    /// </summary>
    public abstract class DrawOpenedTrackItem : DrawTrackItem
    {
        PenStyle _PenStyle = new PenStyle();

        public DrawOpenedTrackItem(int numpts, bool canGrow)
            : base(numpts, canGrow)
        {
        }

        /// <summary>
        /// The base is built growable so AddPoints can add every point. The caller's canGrow is
        /// applied only after the points are in.
        /// </summary>
        public DrawOpenedTrackItem(PointReal[] points, bool canGrow)
            : base(points.Length, true)
        {
            Points.BeginUpdate();
            Points.AddPoints(points);
            Points.EndUpdate();
            Points.CanGrow = canGrow;
        }

        /// <summary>
        /// Same order as the constructor above, but copying from a Vector.
        /// </summary>
        public DrawOpenedTrackItem(Vector vector, bool canGrow)
            : base(vector.Count, true)
        {
            Points.CopyFrom(vector);
            Points.CanGrow = canGrow;
        }

        protected override PenStyle GetPenStyle()
        {
            return _PenStyle;
        }

        protected override void SetPenStyle(PenStyle value)
        {
            _PenStyle = value;
        }

        /// <summary>
        /// Resets to the preferences' default pen each time Initialize runs.
        /// </summary>
        public override void Initialize()
        {
            PenStyle.CopyFrom(TimelineGlobals.Preferences.Default.PenStyle);
        }

        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            DrawPoints.DrawOpened(grapher, graphics, clipArea, Bounds, PenStyle, TransformMatrix, mode);
        }

        public override Vector GetControlPoints()
        {
            // Capacity is Points.Count + 1: every point, then the centroid last. With 3 points the
            // move handle is index 3, which GetControlPointType reports as Shape.
            Vector v = new Vector(Points.Count + 1);
            v.CopyFrom(Points);
            PointReal movePt;
            MoveControlPoint(out movePt);
            v.Add(movePt);
            return v;
        }

        /// <summary>
        /// Points are Move handles (dragged alone), the extra handle is Shape (drags the line).
        /// </summary>
        public override ControlPointType GetControlPointType(int index)
        {
            if (index >= 0 && index < Points.Count)
                return ControlPointType.Move;
            return index == Points.Count ? ControlPointType.Shape : ControlPointType.Hidden;
        }

        protected void MoveControlPoint(out PointReal movePt)
        {
            Centroid(out movePt);
        }

        public override int PointCode(PointReal point, double aperture, ref double distance, bool selectPickingInside, bool useDrawPoints)
        {
            int pointCode = base.PointCode(point, aperture, ref distance, selectPickingInside, useDrawPoints);
            // Base codes of -2 and above are returned unchanged. Only lower codes fall through to
            // testing the point against the polyline within aperture, using DrawPoints or Points
            // as requested.
            if (pointCode >= -2)
                return pointCode;
            Vector v = useDrawPoints ? DrawPoints : Points;
            return v.PointOnPolyLine2D(point, ref distance, aperture, TransformMatrix);
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            // Base data first, then the pen style. SaveToStream writes in the same order, and
            // saved streams depend on it.
            base.LoadFromStream(reader);
            PenStyle.LoadFromStream(reader);
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            PenStyle.SaveToStream(writer);
        }
    }
}
