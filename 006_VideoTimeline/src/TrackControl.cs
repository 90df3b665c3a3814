using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using VideoTimeline.CommanderCore;
using VideoTimeline.Engine;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using VideoTimeline.Undo;

namespace VideoTimeline
{
    /// <summary>
    /// The timeline editor: shows the tracks of a TracksSource as horizontal bands (time in
    /// milliseconds to the right, track 0 at the top) with their items, the selection and the
    /// rubber-band feedback of the running action. Its mouse, key and paint events drive a
    /// TrackCommander.
    /// </summary>
    [ToolboxItem(true)]
    public class TrackControl : Control
    {
        #region Fields

        ImageGrapher _Grapher;
        TracksSource _TracksSource;
        TracksSelection _Selection;
        TrackUndoPool _Undo;
        TrackRedoPool _Redo;
        List<IRubberDraw> _RubberList = new List<IRubberDraw>();
        double _GridSnapSepX = 1000;
        double _GridSnapSepY;
        Point _GuideSnapAperture = new Point(6, 6);
        bool _SnapToGrid;
        bool _SnapToGuides = true;
        bool _StackedSelect = true;
        bool _HideVertexNumber = true;
        bool _ShowFullViewCursor;
        PointReal _FullViewCursorPos;
        Color _TrackColor1 = Color.FromArgb(245, 245, 245);
        Color _TrackColor2 = Color.FromArgb(232, 232, 232);
        Color _TrackSeparatorColor = Color.Silver;
        int _TrackPixelHeight = 30;
        Size _LastSize;
        int _UpdateCount;
        bool _Painting;
        SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;

        #endregion

        public TrackControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            _Grapher = new ImageGrapher(96, 96);
            _Grapher.PreserveAspectRatio = false;
            TracksSource = new TracksSource();
            _Selection = new TracksSelection(this);
            _Undo = new TrackUndoPool(this);
            _Redo = new TrackRedoPool(this);
            ShowTime(TimeSpan.Zero, TimeSpan.FromSeconds(60));
        }

        #region Properties

        [Browsable(false)]
        public ImageGrapher Grapher
        {
            get { return _Grapher; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TracksSource TracksSource
        {
            get { return _TracksSource; }
            set
            {
                if (_TracksSource != null)
                    _TracksSource.TracksCountChanged -= TracksSource_TracksCountChanged;
                _TracksSource = value;
                if (_TracksSource != null)
                {
                    _TracksSource.TracksCountChanged += TracksSource_TracksCountChanged;
                    _GridSnapSepY = _TracksSource.TrackHeight;
                }
            }
        }

        [Browsable(false)]
        public TracksSelection Selection
        {
            get { return _Selection; }
        }

        [Browsable(false)]
        public TrackUndoPool Undo
        {
            get { return _Undo; }
        }

        [Browsable(false)]
        public TrackRedoPool Redo
        {
            get { return _Redo; }
        }

        /// <summary>
        /// Grid step in time (ms) and in Y (one track by default).
        /// </summary>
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

        /// <summary>
        /// How near (pixels) a point must come to an item's edge to snap to it.
        /// </summary>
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

        /// <summary>
        /// Repeated clicks on overlapping items pick them in turn.
        /// </summary>
        public bool StackedSelect
        {
            get { return _StackedSelect; }
            set { _StackedSelect = value; }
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
        /// Screen height of one track.
        /// </summary>
        public int TrackPixelHeight
        {
            get { return _TrackPixelHeight; }
            set { _TrackPixelHeight = value; }
        }

        public Color TrackColor1
        {
            get { return _TrackColor1; }
            set { _TrackColor1 = value; }
        }

        public Color TrackColor2
        {
            get { return _TrackColor2; }
            set { _TrackColor2 = value; }
        }

        public Color TrackSeparatorColor
        {
            get { return _TrackSeparatorColor; }
            set { _TrackSeparatorColor = value; }
        }

        #endregion

        #region Events

        public event PaintEventHandler AfterPaint;
        public event EventHandler SelectionChanged;
        public event TrackItemEventHandler TrackItemDblClick;

        public bool OnIsSelectionChanged()
        {
            return SelectionChanged != null;
        }

        public void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        public void OnTrackitemDblClick(Track track, int oid)
        {
            if (TrackItemDblClick != null)
                TrackItemDblClick(this, new TrackItemEventArgs(track, oid));
        }

        void TracksSource_TracksCountChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        #endregion

        #region View

        /// <summary>
        /// Shows the time range from..to over the whole width, the first track at the top and
        /// each track TrackPixelHeight pixels high.
        /// </summary>
        public void ShowTime(TimeSpan from, TimeSpan to)
        {
            int pixels = ClientSize.Height > 0 ? ClientSize.Height : _TrackPixelHeight * Math.Max(1, _TracksSource.DefaultTrackCount);
            double height = pixels * _TracksSource.TrackHeight / _TrackPixelHeight;
            _Grapher.SetViewPort(new Size(Math.Max(1, ClientSize.Width), pixels));
            _Grapher.SetWindow(from.TotalMilliseconds, to.TotalMilliseconds, -height, 0);
            _LastSize = ClientSize;
        }

        /// <summary>
        /// Moves the view by a distance in timeline units; it never goes left of time 0 or above
        /// the first track.
        /// </summary>
        public void Panning(double deltaX, double deltaY)
        {
            RectReal w = _Grapher.CurrentParams.VisualWindow;
            double dx = Math.Max(-w.Xmin, deltaX);
            double dy = Math.Min(-w.Ymax, deltaY);
            _Grapher.SetWindow(w.Xmin + dx, w.Xmax + dx, w.Ymin + dy, w.Ymax + dy);
            Invalidate();
        }

        /// <summary>
        /// Keeps the scale: a wider control shows more time, a taller one more tracks.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            RectReal w = _Grapher.CurrentParams.VisualWindow;
            if (_LastSize.Width > 0 && _LastSize.Height > 0 && ClientSize.Width > 0 && ClientSize.Height > 0)
            {
                double xmax = w.Xmin + (w.Xmax - w.Xmin) * ClientSize.Width / _LastSize.Width;
                double ymin = w.Ymax - (w.Ymax - w.Ymin) * ClientSize.Height / _LastSize.Height;
                _Grapher.SetViewPort(ClientSize);
                _Grapher.SetWindow(w.Xmin, xmax, ymin, w.Ymax);
                _LastSize = ClientSize;
            }
            else if (ClientSize.Width > 0 && ClientSize.Height > 0)
                ShowTime(TimeSpan.FromMilliseconds(Math.Max(0, w.Xmin)), TimeSpan.FromMilliseconds(Math.Max(1000, w.Xmax)));
            base.OnResize(e);
        }

        /// <summary>
        /// The band of track over the visible time (or the used time, when longer).
        /// </summary>
        public BackgroundTrack GetBackgroundTrack(Track track)
        {
            int index = track.Index;
            double h = _TracksSource.TrackHeight;
            RectReal w = _Grapher.CurrentParams.VisualWindow;
            double xmax = Math.Max(w.Xmax, _TracksSource.TotalTime.TotalMilliseconds);
            return new BackgroundTrack(new RectReal(0, -(index + 1) * h, xmax, -index * h));
        }

        public bool FindTrackItem(double x, double y, int aperture, string trackName, out Track track, out int oid, out int pointCode, List<TrackOidPair> stacked, FindOptions options)
        {
            return Utils.FindTrackItem(this, x, y, aperture, trackName, out track, out oid, out pointCode, stacked, options);
        }

        /// <summary>
        /// The item when exactly one is selected, else null.
        /// </summary>
        public TrackItem GetCurrentOneSelectedTrackItem(out Track track, out int oid)
        {
            track = null;
            oid = -1;
            if (_Selection.SelectedCount != 1)
                return null;
            foreach (KeyValuePair<Track, List<int>> pair in _Selection)
            {
                if (pair.Value.Count == 1)
                {
                    track = pair.Key;
                    oid = pair.Value[0];
                }
            }
            return track == null ? null : track.LoadTrackItem(oid);
        }

        #endregion

        #region Repaint and rubber list

        /// <summary>
        /// The image the tracks are rendered into, the size of the client area.
        /// </summary>
        [Browsable(false)]
        public Bitmap BackBuffer
        {
            get { return _Grapher.GetImage(ClientSize); }
        }

        public SmoothingMode SmoothingMode
        {
            get { return _SmoothingMode; }
            set { _SmoothingMode = value; }
        }

        /// <summary>
        /// While an update is held, paints reuse the back buffer as it is.
        /// </summary>
        [Browsable(false)]
        public bool IsUpdating
        {
            get { return _UpdateCount > 0; }
        }

        public void BeginUpdate()
        {
            _UpdateCount++;
        }

        public void EndUpdate()
        {
            if (_UpdateCount > 0 && --_UpdateCount == 0)
                Invalidate();
        }

        /// <summary>
        /// Drops every held update without repainting.
        /// </summary>
        public void CancelUpdate()
        {
            _UpdateCount = 0;
        }

        public void Repaint()
        {
            Invalidate();
        }

        /// <summary>
        /// A request made while a paint is running (the running action's Paint handler asks for
        /// one to keep its rubber feedback shown) is dropped: that paint already shows the
        /// current state, and queuing another would repaint without end.
        /// </summary>
        public new void Invalidate()
        {
            if (!_Painting)
                base.Invalidate();
        }

        public void RepaintRect(RectReal rect)
        {
            if (rect.IsInvalid())
                Invalidate();
            else
                Invalidate(InflateScreen(rect));
        }

        public void RefreshRect(RectReal rect)
        {
            RepaintRect(rect);
            Update();
        }

        Rectangle InflateScreen(RectReal rect)
        {
            Rectangle r = _Grapher.RealToRect(Globals.ReorderRect2D(rect));
            r.Inflate(TimelineGlobals.Preferences.ControlPointsWidth + 2, TimelineGlobals.Preferences.ControlPointsWidth + 2);
            return r;
        }

        public void Add2RubberList(IRubberDraw item)
        {
            _RubberList.Add(item);
        }

        public void Add2RubberList(TrackItem item, bool showDisabledControlPoints, bool showControlPoints, bool showTransformPoints)
        {
            _RubberList.Add(new Engine.RubberItem(item, showDisabledControlPoints, showControlPoints, showTransformPoints));
        }

        public void Add2RubberList(List<TrackItem> items)
        {
            foreach (TrackItem item in items)
                Add2RubberList(item);
        }

        public void Add2RubberList(TrackItem item)
        {
            Add2RubberList(item, false, false, false);
        }

        public void ClearRubberList()
        {
            _RubberList.Clear();
        }

        public void InvalidateIfRubberList()
        {
            if (_RubberList.Count > 0)
                Invalidate();
        }

        /// <summary>
        /// Repaints now to show the rubber list, which is used up by the paint.
        /// </summary>
        public void RefreshIfRubberList()
        {
            if (_RubberList.Count > 0)
                Refresh();
        }

        #endregion

        #region Painting

        /// <summary>
        /// Renders the tracks into the back buffer (unless an update is held), copies it to the
        /// screen, then runs the action's Paint handlers, draws the rubber list (once) and raises
        /// AfterPaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            RectReal visual = _Grapher.CurrentParams.VisualWindow;
            Bitmap buffer = BackBuffer;
            if (!IsUpdating)
            {
                using (Graphics bufferGraphics = Graphics.FromImage(buffer))
                {
                    bufferGraphics.SmoothingMode = _SmoothingMode;
                    bufferGraphics.Clear(BackColor);
                    PaintTracks(_Grapher, bufferGraphics, visual, _Selection);
                }
            }
            graphics.DrawImageUnscaled(buffer, 0, 0);
            graphics.SmoothingMode = _SmoothingMode;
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
            _RubberList.Clear();
            if (AfterPaint != null)
                AfterPaint(this, e);
            if (_ShowFullViewCursor)
            {
                Point p = _Grapher.RealToPoint(_FullViewCursorPos);
                using (Pen pen = new Pen(TimelineGlobals.Preferences.RubberCrossFrameColor))
                {
                    graphics.DrawLine(pen, p.X, 0, p.X, ClientSize.Height);
                    graphics.DrawLine(pen, 0, p.Y, ClientSize.Width, p.Y);
                }
            }
        }

        /// <summary>
        /// Paints the track bands and the items of the visible tracks that lie in area, marking
        /// the items of selection.
        /// </summary>
        public void PaintTracks(Grapher grapher, Graphics graphics, RectReal area, TracksSelection selection)
        {
            if (_TracksSource == null)
                return;
            using (SolidBrush brush1 = new SolidBrush(_TrackColor1))
            using (SolidBrush brush2 = new SolidBrush(_TrackColor2))
            using (Pen separator = new Pen(_TrackSeparatorColor))
            {
                for (int i = 0; i < _TracksSource.Tracks.Count; i++)
                {
                    Rectangle band = grapher.RealToRect(Globals.ReorderRect2D(GetBackgroundTrack(_TracksSource.Tracks[i]).Bounds));
                    band.X = 0;
                    band.Width = ClientSize.Width;
                    graphics.FillRectangle(i % 2 == 0 ? brush1 : brush2, band);
                    graphics.DrawLine(separator, 0, band.Bottom, ClientSize.Width, band.Bottom);
                }
            }
            foreach (Track track in _TracksSource.Tracks)
            {
                if (!track.Visible || !track.IsOpened)
                    continue;
                using (TrackItemStorageEnumerator enumerator = track.GetTrackItemStorageEnumerator(area, false))
                {
                    foreach (TrackItemStorage storage in enumerator)
                    {
                        if (storage.IsDeleted)
                            continue;
                        TrackItem item = storage.LoadTrackItem();
                        if (item == null)
                            continue;
                        item.Draw(track, grapher, graphics, area, ShapeDrawMode.Normal);
                        if (selection != null && selection.IsSelected(track, storage.Oid))
                            DrawSelected(grapher, graphics, item);
                    }
                }
            }
        }

        void DrawSelected(Grapher grapher, Graphics graphics, TrackItem item)
        {
            Rectangle r = grapher.RealToRect(Globals.ReorderRect2D(item.Bounds));
            using (Pen pen = new Pen(TimelineGlobals.Preferences.RubberColor, TimelineGlobals.Preferences.SelectionPenWidth))
                graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Redo.Dispose();
                _Undo.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
