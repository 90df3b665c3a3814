/*
 * Serves as the base for track items drawn as open polylines rather than closed shapes. Each item
 * keeps its own pen style: Initialize copies it from the default preferences, and the stream
 * methods write and read it after the base item's data, so save and load must keep the same order.
 * Drawing goes through DrawPoints.DrawOpened, and DrawLeftArrow adds an arrow image when the
 * item's left end is clipped out of view. Overlap tests against other items use polyline crossings
 * or point-in-polygon checks, and the control points are the vertices plus one centroid handle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.TracksCore;

namespace VideoTimeline.TrackItems
{
    public abstract class OpenedTrackItem : TrackItem
    {
        #region Fields -------------------------------------------------------------------------------

        /// <summary>
        /// Per-item pen, replaced whole by SetPenStyle and filled in place by Initialize and
        /// LoadFromStream.
        /// </summary>
        PenStyle _PenStyle = new PenStyle();

        #endregion

        #region Construction/Destruction -------------------------------------------------------------

        public OpenedTrackItem(int numpts, bool cangrow)
            : base(numpts, cangrow)
        { }

        /// <summary>
        /// The base is built with exactly the array's length and with growth on, so AddPoints can
        /// fill it; the caller's canGrow is applied only afterwards. An array with bounds 0..4
        /// gives a capacity of 5.
        /// </summary>
        public OpenedTrackItem(PointReal[] points, bool canGrow)
            : base(points.GetUpperBound(0) - points.GetLowerBound(0) + 1, true)
        {
            Points.BeginUpdate();
            Points.AddPoints(points);
            Points.EndUpdate();
            Points.CanGrow = canGrow;
        }

        /// <summary>
        /// Growth stays on during CopyFrom and is set to the requested value only once the points
        /// are in.
        /// </summary>
        public OpenedTrackItem(Vector vector, bool canGrow)
            : base(vector.Count, true)
        {
            Points.CopyFrom(vector);
            Points.CanGrow = canGrow;
        }

        #endregion

        #region Properties ---------------------------------------------------------------------------

        protected override PenStyle GetPenStyle()
        {
            return _PenStyle;
        }

        protected override void SetPenStyle(PenStyle value)
        {
            _PenStyle = value;
        }

        /// <summary>
        /// First vertex, or null when there are no points.
        /// </summary>
        public PointReal? From
        {
            get
            {
                if (Points.Count > 0)
                    return Points[0];

                return null;
            }
        }

        /// <summary>
        /// Needs at least two points, so a single-point item has a From but a null To.
        /// </summary>
        public PointReal? To
        {
            get
            {
                if (Points.Count > 1)
                    return Points[Points.Count - 1];
                
                return null;
            }
        }

        #endregion
        
        #region Methods ------------------------------------------------------------------------------
        
        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            DrawPoints.DrawOpened(grapher, graphics, clipArea, Bounds, PenStyle, TransformMatrix, mode);
        }

        public void DrawLeftArrow(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            // Clips the bounds only horizontally and keeps the full vertical extent, so the arrow
            // box takes the item's full pixel height.
            RectReal part = Globals.ClipBoxToArea(Bounds, clipArea);
            part.Ymin = Bounds.Ymin;
            part.Ymax = Bounds.Ymax;

            Rectangle rect = grapher.RealToRect(part);
            // Makes a square box as tall as the item at the visible left edge, narrows it if the
            // visible part is narrower, then shrinks it by 2 pixels on each side. A 100x20 rect
            // gives a 16x16 box at (left+2, top+2).
            var arrowRect = new Rectangle(rect.Left, rect.Top, rect.Height, rect.Height);
            if (arrowRect.Width > rect.Width)
                arrowRect.Width = rect.Width;
            arrowRect.Inflate(-2, -2);

            // Draws the arrow only when clipping moved the left edge, that is, when part of the
            // item lies left of the visible area.
            if (part.Xmin != Bounds.Xmin)
            {
                Assembly assembly = typeof(TracksSource).Assembly;
                // Looks the image up in the assembly holding TracksSource; if the resource is
                // missing, nothing is drawn.
                Stream bitmapStream = assembly.GetManifestResourceStream("VideoTimeline.Resources.left_arrow.png");
                if (bitmapStream != null)
                {
                    using (var bitmap = new Bitmap(bitmapStream))
                    {
                        graphics.DrawImage(bitmap, arrowRect.Left, arrowRect.Top);
                        bitmapStream.Close();
                        bitmapStream.Dispose();
                    }
                }
            }
        }

        public override bool FullyContains(TrackItem item)
        {
            return false;
        }

        public override bool Contains(TrackItem item)
        {
            return false;
        }

        public override bool Intersects(TrackItem item)
        {
            return IntersectShape(item);
        }

        public override bool ContainsCentroid(TrackItem item)
        {
            double distance = 0;
            // Tests this item's first vertex against its own polyline with zero aperture; only a
            // result of exactly -1 gives true.
            return DrawPoints.PointOnPolyLine2D(Points[0], ref distance, 0, TransformMatrix) == -1;
        }

        public override bool Outside(TrackItem item)
        {
            return IntersectShape(item) || FullyOutside(item);
        }

        public override bool FullyOutside(TrackItem item)
        {
            // When item is open, the test is whether any segments of the two polylines cross.
            if (!item.IsClosed())
            {
                // Single-part pairs compare the draw vectors directly; multi-part items are split
                // into per-part vectors and every pair is checked, stopping at the first crossing.
                if (Points.Parts.Count < 2 && item.Points.Parts.Count < 2)
                    return !Globals.VectIntersect(DrawPoints, item.DrawPoints, null, false, false);

                List<Vector> lines = TimelineGlobals.GetListOfVectors(this);
                List<Vector> loops = TimelineGlobals.GetListOfVectors(item);
                for (int i = 0; i < lines.Count; i++)
                    for (int j = 0; j < loops.Count; j++)
                        if (Globals.VectIntersect(lines[i], loops[j], null, false, false))
                            return false;

                return true;
            }

            double distance;
            // When item is closed, any vertex of this polyline for which PointInPolygon2D returns
            // -2 or more, with the touch limit as tolerance, makes the result false.
            if (Points.Parts.Count < 2 && item.Points.Parts.Count < 2)
            {
                for (int i = 0; i < DrawPoints.Count; i++)
                    if (item.DrawPoints.PointInPolygon2D(DrawPoints[i], out distance, TimelineGlobals.Preferences.TouchLimit, MatrixReal.IDENTITY_MATRIX2D) >= -2)
                        return false;

                return true;
            }

            // Repeats the vertex test for every vertex of every part of this item against every
            // part of item.
            List<Vector> line = TimelineGlobals.GetListOfVectors(this);
            List<Vector> loop = TimelineGlobals.GetListOfVectors(item);
            for (int i = 0; i < line.Count; i++)
            {
                Vector v = line[i];
                for (int j = 0; j < v.Count; j++)
                    for (int k = 0; k < loop.Count; k++)
                        if (loop[k].PointInPolygon2D(v[j], out distance, TimelineGlobals.Preferences.TouchLimit, MatrixReal.IDENTITY_MATRIX2D) >= -2)
                            return false;
            }

            return true;
        }

        public override Vector GetControlPoints()
        {
            // Leaves room for the extra handle after the vertices. With three vertices the result
            // holds four points, the centroid at index 3.
            var v = new Vector(Points.Count + 2);
            v.CopyFrom(Points);

            PointReal movePt;
            MoveControlPoint(out movePt);

            v.Add(movePt);
            return v;
        }

        public override ControlPointType GetControlPointType(int index)
        {
            // Indices match GetControlPoints: vertices are squares, index Count is the centroid
            // cross, and every other index is hidden.
            ControlPointType cpType = ControlPointType.Hidden;
            if (index >= 0 && index < Points.Count)
                cpType = ControlPointType.Square;
            else
                if (index == Points.Count)
                    cpType = ControlPointType.Cross;

            return cpType;
        }

        public override void Initialize()
        {
            PenStyle.CopyFrom(TimelineGlobals.Preferences.Default.PenStyle);
        } //Initialize()

        protected void MoveControlPoint(out PointReal movePt)
        {
            Centroid(out movePt);
        }

        public override int PointCode(PointReal point, double aperture, ref double distance, bool selectPickingInside, bool useDrawPoints)
        {
            // The base hit test wins when it returns -2 or more; otherwise the polyline itself is
            // tested on DrawPoints or Points, with aperture as tolerance.
            int pointCode = base.PointCode(point, aperture, ref distance, selectPickingInside, useDrawPoints);
            if (pointCode >= -2)
                return pointCode;

            Vector v = useDrawPoints ? DrawPoints : Points;
            return v.PointOnPolyLine2D(point, ref distance, aperture, TransformMatrix);
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // Reads the pen style after the base data, in the order SaveToStream writes it.
            PenStyle.LoadFromStream(reader);
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            PenStyle.SaveToStream(writer);
        }
        #endregion
    }
}
