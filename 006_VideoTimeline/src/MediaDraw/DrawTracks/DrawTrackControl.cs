/*
 * Lays out a list of DrawTrack rows on a time axis and paints them through an ImageGrapher, which
 * maps a real-valued visual window to the control's pixels. Each row is a band of TrackHeight
 * stacked downward, and BestFitView and Panning move the window and also invalidate any attached
 * ruler. A paint draws the row bands and separators, then each row's item and selection frame,
 * then the Paint handlers, then the queued rubber items, AfterPaint, an optional cross cursor and
 * the border. Callers queue rubber items between paints, and each paint draws and then empties
 * that queue. The _Painting flag, set only while Paint handlers run, makes Invalidate a no-op so
 * those handlers cannot queue another paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using VideoTimeline.CommanderCore;
using VideoTimeline.Engine;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// The per-shape event timeline of the animation editor: one row per shape event (Source),
    /// time in milliseconds to the right, row 0 at the top (rows go down into negative Y). Its
    /// mouse, key and paint events drive a DrawTrackCommander.
    /// </summary>
    [ToolboxItem(true)]
    public class DrawTrackControl : Control
    {
        #region Fields

        /// <summary>
        /// Converts between timeline coordinates and pixels; OnResize keeps its viewport equal to
        /// ClientSize, and every view change goes through its Window call.
        /// </summary>
        ImageGrapher _Grapher;
        List<DrawTrack> _Source = new List<DrawTrack>();
        DrawTracksSelection _Selection;
        /// <summary>
        /// Overlay items for the next paint only: OnPaint draws them after the Paint handlers, so
        /// they sit on top, and then clears the list.
        /// </summary>
        List<IRubberDraw> _RubberList = new List<IRubberDraw>();
        DrawTimelineRuler _DrawTimelineRuler;
        /// <summary>
        /// Height of one row in timeline Y units; GetDrawTrackItemYPos and BestFitView turn row
        /// indexes into Y with it.
        /// </summary>
        double _TrackHeight = 50;
        double _FrameRate;
        int _TotalFrames;
        TimeSpan _TotalTime;
        double _GridSnapSepX = 100;
        double _GridSnapSepY;
        Point _GuideSnapAperture = new Point(6, 6);
        bool _SnapToGrid;
        bool _SnapToGuides = true;
        bool _HideVertexNumber = true;
        bool _ShowFullViewCursor;
        PointReal _FullViewCursorPos;
        Color _BackColor2 = Color.Empty;
        Color _TrackSeparatorColor = Color.Black;
        Color _TrackSeparatorShadowColor = Color.DimGray;
        Color _TrackShapeSeparatorColor = Color.Orange;
        BorderStyle _BorderStyle = BorderStyle.None;
        /// <summary>
        /// True only while base.OnPaint raises Paint; the Invalidate override reads it.
        /// </summary>
        bool _Painting;

        #endregion

        public DrawTrackControl()
        {
            // AllPaintingInWmPaint together with the empty OnPaintBackground leaves the background
            // to the Clear call in OnPaint; ResizeRedraw repaints the whole client area on every
            // resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            _Grapher = new ImageGrapher(96, 96);
            _Grapher.PreserveAspectRatio = false;
            // The selection is given this control, so it is tied to this instance's rows.
            _Selection = new DrawTracksSelection(this);
        }

        #region Properties

        [Browsable(false)]
        public ImageGrapher Grapher
        {
            get { return _Grapher; }
        }

        /// <summary>
        /// The rows, in TrackIndex order.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<DrawTrack> Source
        {
            get { return _Source; }
        }

        [Browsable(false)]
        public DrawTracksSelection Selection
        {
            get { return _Selection; }
        }

        /// <summary>
        /// The ruler repainted with this control when the view moves.
        /// </summary>
        public DrawTimelineRuler DrawTimelineRuler
        {
            get { return _DrawTimelineRuler; }
            set { _DrawTimelineRuler = value; }
        }

        public double TrackHeight
        {
            get { return _TrackHeight; }
            set { _TrackHeight = value; }
        }

        public double FrameRate
        {
            get { return _FrameRate; }
            set { _FrameRate = value; }
        }

        public int TotalFrames
        {
            get { return _TotalFrames; }
            set { _TotalFrames = value; }
        }

        public TimeSpan TotalTime
        {
            get { return _TotalTime; }
            set { _TotalTime = value; }
        }

        public double GridSnapSepX
        {
            get { return _GridSnapSepX; }
            set { _GridSnapSepX = value; }
        }

        public double GridSnapSepY
        {
            get { return _GridSnapSepY; }
            set { _GridSnapSepY = value; }
        }

        public Point GuideSnapAperture
        {
            get { return _GuideSnapAperture; }
            set { _GuideSnapAperture = value; }
        }

        public bool SnapToGrid
        {
            get { return _SnapToGrid; }
            set { _SnapToGrid = value; }
        }

        public bool SnapToGuides
        {
            get { return _SnapToGuides; }
            set { _SnapToGuides = value; }
        }

        public bool HideVertexNumber
        {
            get { return _HideVertexNumber; }
            set { _HideVertexNumber = value; }
        }

        [Browsable(false)]
        public bool ShowFullViewCursor
        {
            get { return _ShowFullViewCursor; }
            set { _ShowFullViewCursor = value; }
        }

        [Browsable(false)]
        public PointReal FullViewCursorPos
        {
            get { return _FullViewCursorPos; }
            set { _FullViewCursorPos = value; }
        }

        /// <summary>
        /// The colour of every second row; Empty paints all rows in BackColor.
        /// </summary>
        public Color BackColor2
        {
            get { return _BackColor2; }
            set { _BackColor2 = value; }
        }

        public Color TrackSeparatorColor
        {
            get { return _TrackSeparatorColor; }
            set { _TrackSeparatorColor = value; }
        }

        public Color TrackSeparatorShadowColor
        {
            get { return _TrackSeparatorShadowColor; }
            set { _TrackSeparatorShadowColor = value; }
        }

        public Color TrackShapeSeparatorColor
        {
            get { return _TrackShapeSeparatorColor; }
            set { _TrackShapeSeparatorColor = value; }
        }

        public BorderStyle BorderStyle
        {
            get { return _BorderStyle; }
            set { _BorderStyle = value; Invalidate(); }
        }

        /// <summary>
        /// The union of the clips of all rows, RectReal.Invalid without events.
        /// </summary>
        [Browsable(false)]
        public RectReal SourceBounds
        {
            get
            {
                // Starts invalid so the first item's clip is taken as is; each later clip only
                // widens the min and max sides.
                RectReal bounds = RectReal.Invalid;
                foreach (DrawTrack track in _Source)
                {
                    DrawBaseTrackItem item = track.GetDrawTrackItem(this);
                    if (item == null)
                        continue;
                    // Example: clips (0, -50)-(1000, 0) and (500, -100)-(2000, -50) give the union
                    // (0, -100)-(2000, 0); rows without an item add nothing.
                    RectReal b = Globals.ReorderRect2D(item.Bounds);
                    bounds = bounds.IsInvalid() ? b : new RectReal(Math.Min(bounds.Xmin, b.Xmin), Math.Min(bounds.Ymin, b.Ymin), Math.Max(bounds.Xmax, b.Xmax), Math.Max(bounds.Ymax, b.Ymax));
                }
                return bounds;
            }
        }

        #endregion

        #region Events

        public event PaintEventHandler AfterPaint;
        public event EventHandler SelectionChanged;
        public event DrawTrackItemEventHandler TrackItemDblClick;
        public event DrawTrackItemChangingEventHandler TrackItemChanging;
        public event DrawTrackItemChangingEventHandler TrackItemChanged;

        /// <summary>
        /// Reports whether any handler is attached, so a caller can skip work whose only use would
        /// be raising SelectionChanged.
        /// </summary>
        public bool OnIsSelectionChanged()
        {
            return SelectionChanged != null;
        }

        public void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        public void OnTrackitemDblClick(DrawTrack track, int oid)
        {
            if (TrackItemDblClick != null)
                TrackItemDblClick(this, new DrawTrackItemEventArgs(track));
        }

        public void OnTrackItemChanging(DrawTrack track, RectReal newBounds)
        {
            if (TrackItemChanging != null)
                TrackItemChanging(this, new DrawTrackItemChangingEventArgs(track, newBounds));
        }

        /// <summary>
        /// Uses the same argument type as TrackItemChanging, so a handler can read the final bounds
        /// in the same way.
        /// </summary>
        public void OnTrackItemChanged(DrawTrack track, RectReal newBounds)
        {
            if (TrackItemChanged != null)
                TrackItemChanged(this, new DrawTrackItemChangingEventArgs(track, newBounds));
        }

        #endregion

        #region View and rows

        /// <summary>
        /// Row trackIndex spans Y from -(index+1)*TrackHeight (ymin) to -index*TrackHeight (ymax).
        /// </summary>
        public void GetDrawTrackItemYPos(int trackIndex, out double ymin, out double ymax)
        {
            // Example: with TrackHeight 50, row 2 gets ymax = -100 and ymin = -150, so row 0 spans
            // 0 down to -50.
            ymax = -trackIndex * _TrackHeight;
            ymin = ymax - _TrackHeight;
        }

        public BackgroundTrack GetBackgroundTrack(DrawTrack track)
        {
            double ymin, ymax;
            GetDrawTrackItemYPos(track.TrackIndex, out ymin, out ymax);
            RectReal w = _Grapher.CurrentParams.VisualWindow;
            // The band starts at time 0 and reaches the later of the window's right edge and
            // TotalTime, so row colours fill the visible width even past the end.
            return new BackgroundTrack(new RectReal(0, ymin, Math.Max(w.Xmax, _TotalTime.TotalMilliseconds), ymax));
        }

        /// <summary>
        /// Shows time xmin at the left edge and row firstRow at the top, keeping the scale; a
        /// negative value keeps that side as it is.
        /// </summary>
        public void BestFitView(double xmin, int firstRow)
        {
            RectReal w = _Grapher.CurrentParams.VisualWindow;
            // The current width and height are kept, so only the position changes and the zoom
            // stays the same.
            double width = w.Xmax - w.Xmin, height = w.Ymax - w.Ymin;
            double left = xmin >= 0 ? xmin : w.Xmin;
            // Example: firstRow 3 with TrackHeight 50 gives top = -150, and the window then spans
            // Y from -150 minus its height up to -150.
            double top = firstRow >= 0 ? -firstRow * _TrackHeight : w.Ymax;
            _Grapher.Window(left, left + width, top - height, top);
            Invalidate();
            if (_DrawTimelineRuler != null)
                _DrawTimelineRuler.Invalidate();
        }

        /// <summary>
        /// Moves the view by a distance in timeline units, never left of 0 or above row 0.
        /// </summary>
        public void Panning(double deltaX, double deltaY)
        {
            RectReal w = _Grapher.CurrentParams.VisualWindow;
            // Clamps so the new left edge is at least 0: with Xmin 30 and deltaX -100, dx becomes
            // -30 and the view stops at time 0.
            double dx = Math.Max(-w.Xmin, deltaX);
            // The same clamp for Y: Ymax + dy never exceeds 0, so the view cannot scroll above row
            // 0.
            double dy = Math.Min(-w.Ymax, deltaY);
            _Grapher.Window(w.Xmin + dx, w.Xmax + dx, w.Ymin + dy, w.Ymax + dy);
            Invalidate();
            if (_DrawTimelineRuler != null)
                _DrawTimelineRuler.Invalidate();
        }

        public bool FindTrackItem(double x, double y, int aperture, string trackName, out DrawTrack track, out int oid, out int pointCode, List<DrawTrackOidPair> stacked, FindOptions options)
        {
            // Hit testing is done by Utils.DrawFindTrackItem against this control's rows and view.
            return Utils.DrawFindTrackItem(this, x, y, aperture, trackName, out track, out oid, out pointCode, stacked, options);
        }

        protected override void OnResize(EventArgs e)
        {
            // The viewport is updated before base.OnResize raises Resize, so handlers already see
            // the new pixel mapping.
            _Grapher.SetViewPort(ClientSize);
            base.OnResize(e);
        }

        #endregion

        #region Repaint and rubber list

        public void Repaint()
        {
            Invalidate();
        }

        /// <summary>
        /// A request made while a paint is running (from the action's Paint handler) is dropped:
        /// that paint already shows the current state, and queuing another would repaint without
        /// end.
        /// </summary>
        public new void Invalidate()
        {
            if (!_Painting)
                base.Invalidate();
        }

        public void RepaintRect(RectReal rect)
        {
            // An invalid rectangle stands for an unknown area, so the whole control is repainted.
            if (rect.IsInvalid())
                Invalidate();
            else
            {
                // The timeline rectangle is mapped to pixels and grown by the control-point width
                // plus 2 on each side, so marks drawn around the item's edges are repainted as
                // well.
                Rectangle r = _Grapher.RealToRect(Globals.ReorderRect2D(rect));
                r.Inflate(TimelineGlobals.Preferences.ControlPointsWidth + 2, TimelineGlobals.Preferences.ControlPointsWidth + 2);
                Invalidate(r);
            }
        }

        public void RefreshRect(RectReal rect)
        {
            RepaintRect(rect);
            // Update paints the invalidated area right away instead of waiting for the next paint
            // message.
            Update();
        }

        public void Add2RubberList(IRubberDraw item)
        {
            // The item is drawn once, on the next paint, and then dropped; to keep showing it, a
            // caller must add it again before every paint.
            _RubberList.Add(item);
        }

        public void Add2RubberList(TrackItem item, bool showDisabledControlPoints, bool showControlPoints, bool showTransformPoints)
        {
            _RubberList.Add(new Engine.RubberItem(item, showDisabledControlPoints, showControlPoints, showTransformPoints));
        }

        public void Add2RubberList(TrackItem item)
        {
            // Adds the item with disabled, control and transform point markers all turned off.
            Add2RubberList(item, false, false, false);
        }

        public void ClearRubberList()
        {
            _RubberList.Clear();
        }

        public void InvalidateIfRubberList()
        {
            // Repaints only when an overlay is queued; with an empty list, a paint would add
            // nothing new.
            if (_RubberList.Count > 0)
                Invalidate();
        }

        public void RefreshIfRubberList()
        {
            // Refresh invalidates and paints at once, so the queued overlay shows before this call
            // returns.
            if (_RubberList.Count > 0)
                Refresh();
        }

        #endregion

        #region Painting

        /// <summary>
        /// Rows (alternating BackColor and BackColor2, separators under each, the shape separator
        /// under a shape's last row), the event clips with the selection marked, then the action's
        /// Paint handlers, the rubber list (drawn once) and AfterPaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // The whole area is cleared here because OnPaintBackground paints nothing.
            graphics.Clear(BackColor);
            RectReal visual = _Grapher.CurrentParams.VisualWindow;
            using (Pen separator = new Pen(_TrackSeparatorColor))
            using (Pen shadow = new Pen(_TrackSeparatorShadowColor))
            using (Pen shapeSeparator = new Pen(_TrackShapeSeparatorColor))
            {
                foreach (DrawTrack track in _Source)
                {
                    Rectangle band = _Grapher.RealToRect(Globals.ReorderRect2D(GetBackgroundTrack(track).Bounds));
                    // Odd rows get BackColor2 across the full client width; even rows keep
                    // BackColor, and so do all rows when BackColor2 is Empty.
                    if (track.TrackIndex % 2 == 1 && _BackColor2 != Color.Empty)
                        using (SolidBrush brush = new SolidBrush(_BackColor2))
                            graphics.FillRectangle(brush, 0, band.Top, ClientSize.Width, band.Height);
                    // The separator sits on the band's bottom edge, in the shape separator colour
                    // when the row's IsBorder is set.
                    graphics.DrawLine(track.IsBorder ? shapeSeparator : separator, 0, band.Bottom, ClientSize.Width, band.Bottom);
                    // A one-pixel shadow line directly under the separator.
                    graphics.DrawLine(shadow, 0, band.Bottom + 1, ClientSize.Width, band.Bottom + 1);
                    DrawBaseTrackItem item = track.GetDrawTrackItem(this);
                    // Rows without an item still get their band and separators, but no clip or
                    // selection frame.
                    if (item == null)
                        continue;
                    item.Draw(null, _Grapher, graphics, visual, ShapeDrawMode.Normal);
                    if (_Selection.IsSelected(track))
                    {
                        Rectangle r = _Grapher.RealToRect(Globals.ReorderRect2D(item.Bounds));
                        using (Pen pen = new Pen(TimelineGlobals.Preferences.RubberColor, TimelineGlobals.Preferences.SelectionPenWidth))
                            graphics.DrawRectangle(pen, r.X, r.Y + 1, r.Width - 1, r.Height - 3);
                    }
                }
            }
            // The flag is set around base.OnPaint, which raises Paint, so Invalidate calls from
            // handlers are dropped; finally clears it even if a handler throws, otherwise no later
            // Invalidate would ever work.
            _Painting = true;
            try
            {
                base.OnPaint(e);
            }
            finally
            {
                _Painting = false;
            }
            foreach (IRubberDraw rubber in _RubberList)
                rubber.RubberDraw(_Grapher, graphics, visual);
            // Emptied after drawing, so each queued overlay appears in exactly one paint.
            _RubberList.Clear();
            if (AfterPaint != null)
                AfterPaint(this, e);
            if (_ShowFullViewCursor)
            {
                // The cursor position is in timeline units and is mapped to pixels, then drawn as
                // a full-height and full-width cross.
                Point p = _Grapher.RealToPoint(_FullViewCursorPos);
                using (Pen pen = new Pen(TimelineGlobals.Preferences.RubberCrossFrameColor))
                {
                    graphics.DrawLine(pen, p.X, 0, p.X, ClientSize.Height);
                    graphics.DrawLine(pen, 0, p.Y, ClientSize.Width, p.Y);
                }
            }
            // The border is drawn last, so nothing painted earlier covers it.
            if (_BorderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(graphics, ClientRectangle, ForeColor, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Left empty so that nothing is painted before OnPaint, which clears the area with
        /// BackColor itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        #endregion
    }
}
