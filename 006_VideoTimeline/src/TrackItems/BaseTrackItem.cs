/*
 * Provides the common base for timeline clips: a two-point shape whose X values are milliseconds
 * and whose Y spans from minus the given height up to zero. Start, end and duration are derived
 * from the two X values, and setting the start or the duration rewrites both points. Draw paints
 * the box that derived clips draw over, and DrawLeftArrow marks clips that begin left of the
 * visible area. The frame-rendering hooks do nothing until a derived class overrides them, and the
 * stream methods append a version and the repeat flag after the base shape data.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using Lorbefen.MediaGis.Core;
using VideoTimeline.TracksCore;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// A timed clip on a track: a two-point rectangle whose X extent is the time range in
    /// milliseconds (Points[0].X = start, Points[1].X = end).
    /// </summary>
    public abstract class BaseTrackItem : TrackItem
    {
        #region Fields -------------------------------------------------------------------------------

        PenStyle _PenStyle = new PenStyle();
        bool _Repeatable;

        #endregion

        #region Construction/Destruction -------------------------------------------------------------

        public BaseTrackItem(TimeSpan start, TimeSpan end, double height)
            : base(2, true)
        {
            // Both points are added inside one BeginUpdate/EndUpdate pair; CanGrow is then turned
            // off so the shape stays at two points, and the bounds are computed from them.
            Points.BeginUpdate();
            Points.Add(new PointReal(start.TotalMilliseconds, -height));
            Points.Add(new PointReal(end.TotalMilliseconds, 0));
            Points.EndUpdate();
            Points.CanGrow = false;
            UpdateBounds();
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

        public TimeSpan TrackStart
        {
            // Min and Max make start and end independent of point order, so a pair stored
            // end-first still reads as a forward range.
            get { return TimeSpan.FromMilliseconds(Math.Min(Points[0].X, Points[1].X)); }
            set
            {
                // Moving keeps the length: with start 1000 ms and end 3000 ms, setting 5000 ms
                // gives points at 5000 and 7000, and the start always goes to Points[0].
                TimeSpan duration = Duration;
                Points.BeginUpdate();
                Points[0] = new PointReal(value.TotalMilliseconds, Points[0].Y);
                Points[1] = new PointReal((value + duration).TotalMilliseconds, Points[1].Y);
                Points.EndUpdate();
            }
        }

        public TimeSpan TrackEnd
        {
            get { return TimeSpan.FromMilliseconds(Math.Max(Points[0].X, Points[1].X)); }
        }

        /// <summary>
        /// Setting it keeps the start and moves the end.
        /// </summary>
        public TimeSpan Duration
        {
            get { return TrackEnd - TrackStart; }
            set
            {
                // The start stays fixed: with start 1000 ms, a duration of 500 ms sets Points[1].X
                // to 1500, while -500 ms puts it at 500, which the getters read as start 500 and
                // duration 500.
                TimeSpan start = TrackStart;
                Points.BeginUpdate();
                Points[0] = new PointReal(start.TotalMilliseconds, Points[0].Y);
                Points[1] = new PointReal((start + value).TotalMilliseconds, Points[1].Y);
                Points.EndUpdate();
            }
        }

        public bool Repeatable
        {
            get { return _Repeatable; }
            set { _Repeatable = value; }
        }

        #endregion

        #region Methods ------------------------------------------------------------------------------

        public override bool IsClosed()
        {
            return true;
        }

        /// <summary>
        /// The frame image of the item at a time relative to its start; null when it has none.
        /// </summary>
        public virtual Image GetImageAtSampleTime(TimeSpan tsrel, out bool dispose)
        {
            // dispose tells the caller whether it must dispose the returned image; the base
            // returns no image and false.
            dispose = false;
            return null;
        }

        /// <summary>
        /// Paints the item's contribution to the frame at absolute time tsabs into bitmap.
        /// </summary>
        public virtual void BlendImageAtSampleTime(TracksSource source, Track track, int trackno, Grapher grapher, Graphics graphics, TimeSpan tsabs, BaseTrackItem overlap, bool forceFull, ref Bitmap bitmap)
        {
        }

        /// <summary>
        /// Paints the clip box with the item's styles; disabled items are hatched by a lighter fill.
        /// </summary>
        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            if (!IsVisibleInRect(clipArea))
                return;
            Rectangle rect = grapher.RealToRect(Globals.ClipBoxToArea(Bounds, clipArea));
            // A box that maps to zero or negative pixel width or height is not painted.
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            using (Brush brush = BrushStyle.CreateBrush())
            {
                if (brush != null)
                    graphics.FillRectangle(brush, rect);
            }
            if (!Enabled)
            {
                using (Brush brush = new SolidBrush(Color.FromArgb(128, Color.White)))
                    graphics.FillRectangle(brush, rect);
            }
            using (Pen pen = PenStyle.CreatePen(1))
            {
                if (pen != null)
                    graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
        }

        /// <summary>
        /// Marks with an arrow that the item starts before the visible area.
        /// </summary>
        public void DrawLeftArrow(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            RectReal part = Globals.ClipBoxToArea(Bounds, clipArea);
            // When the clipped box keeps the clip's own left edge, the start is visible and no
            // arrow is drawn.
            if (part.Xmin == Bounds.Xmin)
                return;
            // The vertical extent is reset to the whole clip, so the arrow square is as tall as
            // the clip rather than only its clipped part.
            part.Ymin = Bounds.Ymin;
            part.Ymax = Bounds.Ymax;
            Rectangle rect = grapher.RealToRect(part);
            // The arrow square is rect.Height wide, narrowed to the clip's visible width and inset
            // by 2 px on every side; the image is drawn at its own size from the square's top-left
            // corner.
            var arrowRect = new Rectangle(rect.Left, rect.Top, rect.Height, rect.Height);
            if (arrowRect.Width > rect.Width)
                arrowRect.Width = rect.Width;
            arrowRect.Inflate(-2, -2);
            // The image comes from a resource embedded in the assembly that holds TracksSource;
            // when it is not found, nothing is drawn.
            Stream bitmapStream = typeof(TracksSource).Assembly.GetManifestResourceStream("VideoTimeline.Resources.left_arrow.png");
            if (bitmapStream != null)
            {
                using (var bitmap = new Bitmap(bitmapStream))
                    graphics.DrawImage(bitmap, arrowRect.Left, arrowRect.Top);
                bitmapStream.Dispose();
            }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // Reads past the version short and then the repeat flag, mirroring SaveToStream;
            // derived classes read their own data after this call.
            reader.ReadInt16();
            _Repeatable = reader.ReadByte() != 0;
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            // One byte for Repeatable follows the version, and derived SaveToStream overrides
            // write their own data after this call.
            writer.Write(_Repeatable ? (byte)1 : (byte)0);
        }

        #endregion
    }
}
