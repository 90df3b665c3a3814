/*
 * Handles the default mouse and keyboard interaction on the timeline's track control: selecting
 * items, dragging or resizing them through a rectangular sizer, rectangle (frame) selection,
 * nudging with arrow keys, editing an audio item's volume-peak handles and placing a newly added
 * item. Init hooks mouse down, move and up, key press, key up and paint. MouseDown picks a mode,
 * MouseMove updates the reference points and previews, and MouseUp commits through
 * DrawSelectionRubberBanding or Commander.SelectInFrame. All handlers share _SelectionMode,
 * _TransformType, _ReferenceStart/_ReferenceEnd and _Sizer. A drag that leaves the control starts
 * a 100 ms timer that pans the view until the pointer returns or the button is released.
 */
namespace VideoTimeline.CommanderCore
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    using Lorbefen.MediaGis.Core;
    using Lorbefen.MediaGis.WinForms;

    using VideoTimeline.Engine;
    using VideoTimeline.TrackItems;
    using VideoTimeline.TracksCore;

    using SelectionMode = Lorbefen.MediaGis.WinForms.SelectionMode;

    /// <summary>
    /// Event-driven state machine over the track control; it holds no items of its own, it reads
    /// and changes Commander.TrackControl's selection and tracks.
    /// </summary>
    public class TrackDefaultAction : TrackAction
    {
        /// <summary>
        /// Direction of the current frame-selection drag. MouseMove restyles _Frame only when this
        /// changes, so the pen and brush are not reset on every move.
        /// </summary>
        private enum GoingDirection
        {
            None,
            Right,
            Left
        }

        private GoingDirection _GoingDirection;
        /// <summary>
        /// Pick tolerance passed to Utils.FindTrackItem on mouse down; Init sets it to 4.
        /// </summary>
        private byte _Aperture;
        /// <summary>
        /// Filled by Utils.FindTrackItem with every item under the pointer when the control's
        /// StackedSelect is on, so repeated clicks can cycle through overlapping items; null while
        /// StackedSelect is off.
        /// </summary>
        private List<TrackOidPair> _StackedSelList;
        /// <summary>
        /// Current gesture: None when idle, FrameSelection while dragging a selection rectangle,
        /// RubberSelection while dragging a transform preview. Every mouse handler branches on it,
        /// and MouseUp always resets it to None.
        /// </summary>
        private SelectionMode _SelectionMode;
        /// <summary>
        /// Five-point closed polygon drawn as the selection rectangle; SetCurrentPoint rewrites its
        /// points from _UsedPts on every move.
        /// </summary>
        private TrackItem _Frame;
        /// <summary>
        /// Index in _UsedPts that the next SetCurrentPoint writes during frame selection; mouse
        /// down writes 0 and then sets it to 1, so later moves only change the far corner.
        /// </summary>
        private int _CurrentIndex;
        /// <summary>
        /// The two opposite corners of the selection rectangle, in real (timeline) coordinates.
        /// </summary>
        private PointReal[] _UsedPts;
        /// <summary>
        /// Passed to Commander.SelectInFrame on every frame selection; exposed through
        /// SelectedLayers.
        /// </summary>
        private List<string> _SelectedLayers = new List<string>();

        /// <summary>
        /// Pixel position of the last press; MouseMove compares it with the pointer to turn an
        /// armed click into a drag after more than 2 pixels.
        /// </summary>
        private Point _MouseDownPos;
        /// <summary>
        /// Real-coordinate position of the last press; becomes _ReferenceStart when a click turns
        /// into a drag, so the translation is measured from where the press happened.
        /// </summary>
        private PointReal _RealMouseDownPos;
        /// <summary>
        /// Start and current point of a transform. Translate uses end minus start as the offset,
        /// rotate turns about the start, and scale scales about the start by the ratio of
        /// distances.
        /// </summary>
        private PointReal _ReferenceStart;
        private PointReal _ReferenceEnd;
        /// <summary>
        /// Which axes a scale drag changes; the sizer's two scale grips both set X.
        /// </summary>
        private ScaleAxis _ScaleAxis;
        /// <summary>
        /// Armed by a single click on an item, by AutoStartMoving or by StartAddingTrackItem;
        /// MouseMove turns it into a translate drag once, and MouseUp clears it.
        /// </summary>
        private bool _CanMove;
        /// <summary>
        /// Rectangle around the selection (or the item being added) whose control points act as
        /// grips and whose TransformMatrix previews the pending transform. Null means
        /// UpdateSizerPos must rebuild it.
        /// </summary>
        private RectangleTrackItem _Sizer;
        private TransformType _TransformType;
        /// <summary>
        /// Distance between the scale reference points when the drag began; the scale factor is the
        /// current distance divided by this.
        /// </summary>
        private double _ReferenceLengthX;
        private double _ReferenceLengthY;

        /// <summary>
        /// True once the sizer has been added to the rubber list for the current paint; ShowSizer
        /// does nothing while it is set, and Paint clears it so the sizer is added again.
        /// </summary>
        private bool _ShowingSizer;
        /// <summary>
        /// Selection bounds captured when a drag or grip operation begins.
        /// </summary>
        private RectReal _LastBounds;
        /// <summary>
        /// Auto-scroll timer, alive only between StartAutoDrag and StopAutoDrag.
        /// </summary>
        private System.Timers.Timer _ScrollingTimer;
        private bool _AutoDrag;
        /// <summary>
        /// Last pixel position seen outside the client area; the timer pans by how far it lies
        /// beyond the edge.
        /// </summary>
        private Point _LastMousePoint;

        /// <summary>
        /// Index of the volume-peak vertex grabbed on mouse down; MouseMove handles 1, 2 and 3.
        /// </summary>
        private int _PickedPoint;
        /// <summary>
        /// Set by mouse down when a peak grip is grabbed; while true, MouseMove only edits the
        /// peaks and returns, and MouseUp clears it.
        /// </summary>
        private bool _MovingAudioPeak;

        /// <summary>
        /// Item being placed by StartAddingTrackItem; it is in no track until a translate commit
        /// adds it. While set, peak picking is skipped and the sizer is built from its bounds.
        /// </summary>
        private TrackItem _AddingTrackItem;

        /// <summary>
        /// Re-entrancy guard so a pan that is still running makes the next tick skip.
        /// </summary>
        private bool _Updating;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Both constructors run InitializeComponent before Init, so the designer container exists
        /// before handlers are attached.
        /// </summary>
        public TrackDefaultAction(): base()
        {
            InitializeComponent();

            this.Init();
        }

        /// <summary>
        /// Registers this component with the given container so it is disposed along with it.
        /// </summary>
        public TrackDefaultAction(IContainer container)
        {
            container.Add(this);

            InitializeComponent();

            this.Init();
        }

        /// <summary>
        /// Subscribes the six handlers and builds the frame polygon; each constructor calls it
        /// exactly once, since calling it again would attach every handler twice.
        /// </summary>
        private void Init()
        {
            SnapAlways = true;

            // Two entries: the frame selection's start corner and current corner.
            _UsedPts = new PointReal[2];
            _Aperture = 4;

            MouseDown += new MouseEventHandler(this.DefaultAction_MouseDown);
            MouseMove += new MouseEventHandler(this.DefaultAction_MouseMove);
            MouseUp += new MouseEventHandler(this.DefaultAction_MouseUp);
            KeyPress += new KeyPressEventHandler(this.DefaultAction_KeyPress);
            KeyUp += new KeyEventHandler(this.DefaultAction_KeyUp);
            Paint += new PaintEventHandler(this.DefaultAction_Paint);

            // Five points with the last repeating the first, so the rectangle draws closed; all
            // are empty until SetCurrentPoint fills them.
            _Frame = new PolygonTrackItem(new PointReal[] { PointReal.Empty,
                                                            PointReal.Empty,
                                                            PointReal.Empty,
                                                            PointReal.Empty,
                                                            PointReal.Empty });
            // Only thickness, dash pattern and fill style are fixed here; MouseMove sets the pen
            // colour, line style and a translucent fill depending on drag direction.
            _Frame.PenStyle.Thickness = TimelineGlobals.Preferences.RubberPenWeight;
            _Frame.PenStyle.DashStyle = DashStyle.Dash;
            _Frame.BrushStyle.Style = FillStyle.Solid;

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Has a public setter so Paint and the commit paths can clear the flag and let ShowSizer
        /// add the sizer again.
        /// </summary>
        public bool ShowingSizer
        {
            set 
            {
                _ShowingSizer = value; 
            }
            get
            {
                return _ShowingSizer;
            }
        }

        /// <summary>
        /// Returns the field itself, not a copy, so changes made by callers apply to the next frame
        /// selection.
        /// </summary>
        public List<string> SelectedLayers
        {
            get { return _SelectedLayers; }
        }

        /// <summary>
        /// While Ctrl is held during a Rotate transform, moves the point so its angle around
        /// _ReferenceStart snaps to the nearest multiple of π/8 (22.5°), keeping its distance;
        /// otherwise the point is unchanged.
        /// </summary>
        private void AdjustAngle(ref PointReal point)
        {
            if ((Control.ModifierKeys & Keys.Control) != 0 && _TransformType == TransformType.Rotate)
            {
                double angle = Math.PI / 8;
                // For example, an angle of 0.5 rad gives 0.5 / 0.3927 ≈ 1.27, which rounds to 1,
                // so the point is placed at 0.3927 rad on the same radius.
                double angle2 = Math.Round(Globals.Angle2D(_ReferenceStart, point) / angle) * angle;
                double dist2 = Globals.Dist2D(_ReferenceStart, point);
                point = new PointReal(_ReferenceStart.X + dist2 * Math.Cos(angle2),
                                    _ReferenceStart.Y + dist2 * Math.Sin(angle2));
            }
        }

        //---------------------------- TrackDefaultAction_PointCode
        private int DefaultAction_PointCode(TrackItem item,
                                                 PointReal Pt,
                                                  PointReal aperture,
                                                   ref PointReal distance,
                                                    bool SelectPickingInside)
        {
            // -3 is returned when there is no sizer or no control point lies within the aperture;
            // callers test for a result of 0 or more.
            int value = -3;

            if (_Sizer == null)
            {
                return value;
            }

            // Best distance so far starts one unit past the aperture on each axis, so the first
            // control point found within the aperture always wins the first comparison.
            PointReal retDistance = new PointReal(Math.Min(double.MaxValue, aperture.X + 1),
                                                     Math.Min(double.MaxValue, aperture.Y + 1));
            // Control points are taken in sizer space and transformed by the sizer's current
            // matrix, so the hit test matches where the handles appear during a preview.
            Vector points = _Sizer.GetControlPoints();

            for (int i = 0; i < points.Count; i++)
            {
                if (Globals.IsNearPoint2D(Pt, MatrixReal.TransformPoint2D(points[i], _Sizer.TransformMatrix), aperture, ref distance))
                {
                    // A candidate replaces the best only when it is strictly closer on both axes;
                    // on a tie the earlier index is kept.
                    if (distance.X < retDistance.X &&
                        distance.Y < retDistance.Y)
                    {
                        value = i;
                        retDistance = distance;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Draws the transform preview, which sets the sizer matrix and invalidates without
        /// touching items, and optionally adds the sizer to the rubber list.
        /// </summary>
        public void ShowRubberSelection(bool alsoShowSizer)
        {
            if (Commander.DefaultCanTransform)
            {
                DrawSelectionRubberBanding(false, true);
            }

            if (alsoShowSizer)
            {
                this.ShowSizer(true);
            }
        }

        /// <summary>
        /// With applyTransform true, commits the pending transform to the items and then bakes the
        /// sizer's matrix into its points; with false, used by Escape, only the rubber list is
        /// cleared.
        /// </summary>
        private void HideRubberSelection(bool applyTransform)
        {
            if (Commander.DefaultCanTransform)
            {
                if (applyTransform)
                {
                    DrawSelectionRubberBanding(applyTransform, true);
                }
            }

            // Checked after the commit because the commit can clear and rebuild _Sizer.
            if (applyTransform && _Sizer != null)
            {
                _Sizer.ApplyTransform();
            }

            // Runs in both cases so no preview shapes remain after the gesture ends.
            Commander.TrackControl.ClearRubberList();
        }

        /// <summary>
        /// Adds the sizer to the control's rubber list at most once per paint; does nothing when
        /// transforms are disabled, there is no sizer, or it is already shown.
        /// </summary>
        private void ShowSizer(bool updateTrackControl)
        {
            if (!Commander.DefaultCanTransform || _Sizer == null || _ShowingSizer)
            {
                return;
            }

            // Vertex numbers are hidden and the rubber fill cleared only around Add2RubberList,
            // and both are restored right after so other rubber drawing keeps the user's settings.
            bool visible = Commander.TrackControl.HideVertexNumber;
            Commander.TrackControl.HideVertexNumber = true;
            Color color = TimelineGlobals.Preferences.RubberFillColor;
            TimelineGlobals.Preferences.RubberFillColor = Color.Empty;//this is a sizer, fill cannot be shown
            Commander.TrackControl.Add2RubberList(_Sizer, false, true, true);
            TimelineGlobals.Preferences.RubberFillColor = color;
            Commander.TrackControl.HideVertexNumber = visible;

            _ShowingSizer = true;
        }

        /// <summary>
        /// Builds the matrix for the current transform from the reference points and puts it on the
        /// sizer as a preview. When applyTransform is true it then applies the matrix either to the
        /// item being added, which is inserted into a track, or to every selected item on unlocked
        /// tracks. Items whose drag crossed whole track heights are moved to another track, and the
        /// selection is rebuilt from their new oids.
        /// </summary>
        private void DrawSelectionRubberBanding(bool applyTransform, bool CheckShiftState)
        {
            TrackItem ptr = null;

            double deltaX;
            double deltaY;
            double delta;
            double scaleX;
            double scaleY;

            MatrixReal m = MatrixReal.IDENTITY_MATRIX2D;

            RectReal rect;

            TrackControl TrackCtrl = Commander.TrackControl;

            // Only a rubber drag has reference points to transform; otherwise nothing is previewed
            // or applied.
            if (_SelectionMode != SelectionMode.RubberSelection ||
                TrackCtrl == null)
            {
                return;
            }
            bool hasShift = ((Control.ModifierKeys & Keys.Shift) != 0);
            int trackIndexBegin = 0, trackIndexEnd = 0;

            if (_TransformType == TransformType.Translate)
            {
                // A missing sizer is built from the selection; an existing one has its preview
                // matrix cleared so the bounds below are untransformed.
                if (_Sizer == null)
                {
                    UpdateSizerPos();
                }
                else
                {
                    _Sizer.TransformMatrix = null;
                }
                deltaX = _ReferenceEnd.X - _ReferenceStart.X;
                deltaY = _ReferenceEnd.Y - _ReferenceStart.Y;
                // Vertical motion is handled in whole tracks. With TrackHeight 50, a start Y of
                // -120 gives index 2 and an end Y of -30 gives index 0, so delta is -100 and the
                // sizer rectangle is shifted up by two tracks.
                if (_AddingTrackItem != null || TrackCtrl.Selection.SelectedCount > 0)
                {
                    //compute the track indices
                    trackIndexBegin = (int)(Math.Abs(_ReferenceStart.Y) / TrackCtrl.TracksSource.TrackHeight);
                    trackIndexEnd = (int)(Math.Abs(_ReferenceEnd.Y) / TrackCtrl.TracksSource.TrackHeight);

                    if (_AddingTrackItem != null)
                    {
                        rect = _AddingTrackItem.Bounds;
                    }
                    else
                    {
                        rect = TrackCtrl.Selection.GetExactBounds(0, true);
                    }
                    // Always a whole multiple of TrackHeight, so the preview moves track by track
                    // and never to positions between tracks.
                    delta = (trackIndexEnd - trackIndexBegin) * TrackCtrl.TracksSource.TrackHeight;

                    rect.Ymin -= delta;
                    rect.Ymax -= delta;

                    // Rewrites the sizer to the base bounds shifted by whole tracks; BeginUpdate
                    // and EndUpdate group the two point writes.
                    _Sizer.BeginUpdate();
                    _Sizer.Points[0] = rect.Emin;
                    _Sizer.Points[1] = rect.Emax;
                    _Sizer.EndUpdate();
                }
                deltaY = 0;// we do not allow transfer to another track!
 
                // From here the matrix carries only horizontal motion plus whatever offset the
                // snap adds; vertical placement comes from the sizer points set above.
                RectReal bounds = _Sizer.Bounds; 
                // The sizer bounds are moved by the drag, and their left-top corner (Xmin, Ymax)
                // is snapped, so the leading edge of the item lands on the snap target.
                bounds = Globals.TransformBoundingBox2D(bounds, Globals.Translate2D(deltaX, deltaY));
                PointReal temp = new PointReal(bounds.Xmin, bounds.Ymax);
                SnapType type;
                PointReal p1, p2, snappedPoint;
                snappedPoint = Commander.GetSnappedPoint(temp, true, false, out type, out p1, out p2);
                // The snap correction is the difference between the snapped and unsnapped corner;
                // for example, a corner at X 10.3 snapped to 10 gives deltaXSnap -0.3.
                double deltaXSnap = snappedPoint.X - temp.X;
                double deltaYSnap = snappedPoint.Y - temp.Y;
                bounds = Globals.TransformBoundingBox2D(bounds, Globals.Translate2D(deltaXSnap, deltaYSnap));

                // The final offset is measured from the unmoved sizer bounds to the snapped
                // bounds, so it includes both the drag and the snap correction.
                deltaX = bounds.Xmin - _Sizer.Bounds.Xmin;
                deltaY = bounds.Ymax - _Sizer.Bounds.Ymax;
                m = MatrixReal.Translate2D(deltaX, deltaY);
                _Sizer.TransformMatrix = m;

                // Bounds are read back with the matrix set and clamped: a left edge below X = 0 or
                // a top above Y = 0 is pulled back by that overshoot before the matrix is rebuilt.
                rect = _Sizer.Bounds;
                
                double diff = 0;
                bool translated = false;
                if (rect.Xmin < 0)
                {
                    diff = rect.Xmin;
                    deltaX -= diff;
                    translated = true;
                }
                diff = 0;
                if (rect.Ymax > 0)
                {
                    diff = rect.Ymax;
                    deltaY -= diff;
                    translated = true;
                }
                if (translated)
                {
                    m = MatrixReal.Translate2D(deltaX, deltaY);
                    _Sizer.TransformMatrix = m;
                }
            }
            else if (_TransformType == TransformType.Rotate)
            {
                // theta1 is the angle of a horizontal line from the start toward the sizer's right
                // edge, so the rotation equals the angle the drag has turned from that horizontal.
                double theta1 = Globals.Angle2D(_ReferenceStart, new PointReal(_Sizer.Bounds.Emax.X, _ReferenceStart.Y));
                double theta2 = Globals.Angle2D(_ReferenceStart, _ReferenceEnd);
                // Rotates about _ReferenceStart, which a rotate grip sets to the sizer centroid.
                m = MatrixReal.Rotate2D(theta2 - theta1, _ReferenceStart);
                if (_Sizer != null)
                {
                    _Sizer.TransformMatrix = m;
                }
            }
            else if (_TransformType == TransformType.Scale)
            {
                // Scale factor is the current reference distance over the starting one; a zero
                // starting length gives 0. For example, a starting width of 80 dragged to 120
                // gives 1.5.
                scaleX = _ReferenceLengthX > 0.0 ? Math.Abs(_ReferenceEnd.X - _ReferenceStart.X) / _ReferenceLengthX : 0.0;
                scaleY = _ReferenceLengthY > 0.0 ? Math.Abs(_ReferenceEnd.Y - _ReferenceStart.Y) / _ReferenceLengthY : 0.0;
                // With Shift held on a two-axis scale, and only when the point is not snapped,
                // both axes take the larger factor; for example, 1.5 and 1.2 both become 1.5.
                if (_ScaleAxis == ScaleAxis.Both && !Commander.IsSnapped())
                {
                    if (hasShift)
                    {
                        delta = scaleX > scaleY ? scaleX : scaleY;
                        scaleX = delta;
                        scaleY = delta;
                    }
                }
                else if (_ScaleAxis == ScaleAxis.X)
                {
                    // A single-axis scale leaves the other axis at factor 1.
                    scaleY = 1;
                }
                else if (_ScaleAxis == ScaleAxis.Y)
                {
                    scaleX = 1;
                }
                // Scaling about _ReferenceStart keeps that point fixed; for the grips it is the
                // midpoint of the opposite edge, so that edge stays in place.
                m = MatrixReal.Scale2D(scaleX, scaleY, _ReferenceStart);
                if (_Sizer != null)
                {
                    _Sizer.TransformMatrix = m;
                }
            }

            // Preview only: items are untouched and the control just repaints.
            if (!applyTransform)
            {
                TrackCtrl.Invalidate();
                return;
            }

            //Set TrackItems transform
            bool undone = false;
            // An item being added is committed only by a translate: it gets the matrix and is
            // inserted into the track under the end point, clamped to the last track. With 3
            // tracks and trackIndexEnd 5, it goes into track 2.
            if (_AddingTrackItem != null && 
                _TransformType == TransformType.Translate)
            {
                _AddingTrackItem.TransformMatrix = m;
                _AddingTrackItem.ApplyTransform();
                _AddingTrackItem.UpdateBounds();
                _AddingTrackItem.Enabled = true;
                Track trk = TrackCtrl.TracksSource.Tracks[Math.Min(trackIndexEnd, TrackCtrl.TracksSource.Tracks.Count - 1)];
                trk.AddTrackItem(_AddingTrackItem);

                // UpdateSizerPos runs while _AddingTrackItem is still set, so the new sizer takes
                // the placed item's bounds before the field is cleared.
                _Sizer = null;
                this.ShowingSizer = false;
                UpdateSizerPos();
                _AddingTrackItem = null;
                return;
            }
            // Collects the new oids of items moved to another track, grouped by destination track,
            // to rebuild the selection afterwards.
            var trackOidMap = new Dictionary<Track, List<int>>();
            foreach (KeyValuePair<Track, List<int>> pair in TrackCtrl.Selection)
            {
                // Items on locked tracks are skipped and keep their position.
                if (pair.Key.Unlocked)
                {
                    TrackItemStorageEnumerator enumerator = pair.Key.GetTrackItemStorageEnumerator(pair.Value);
                    foreach (TrackItemStorage storage in enumerator)
                    {
                        ptr = storage.LoadTrackItem();

                        if (ptr != null)
                        {
                            // For the three transform types the shared matrix replaces the item's
                            // own; for any other type the item's existing matrix is applied.
                            if (_TransformType == TransformType.Translate ||
                                _TransformType == TransformType.Rotate ||
                                _TransformType == TransformType.Scale)
                            {
                                ptr.TransformMatrix = m;
                            }
                            // The undo snapshot is taken once, just before the first loaded item
                            // is changed, so a single undo restores the whole group.
                            if (!undone)
                            {
                                TrackCtrl.Undo.UnTransformFromSelection();
                                undone = true;
                            }
                            ptr.ApplyTransform();
                            ptr.UpdateBounds();
                            ptr.Enabled = true;
                            Track trk = pair.Key;
                            int oid = storage.Oid;
                            // A track change deletes the item and adds it to the track offset by
                            // the same number of tracks, clamped to the valid range. An item on
                            // track 1 dragged up two tracks lands on track 0, and the add returns
                            // a new oid.
                            if (trackIndexBegin != trackIndexEnd)
                            {
                                pair.Key.DeleteTrackItem(storage.Oid);
                                int trackDelta = trackIndexEnd - trackIndexBegin;
                                int newTrackIndex = Math.Min(TrackCtrl.TracksSource.Tracks.Count - 1, Math.Max(0, pair.Key.Index + trackDelta));
                                if (newTrackIndex >= 0 && newTrackIndex < TrackCtrl.TracksSource.Tracks.Count)
                                {
                                    trk = TrackCtrl.TracksSource.Tracks[newTrackIndex];
                                    oid = trk.AddTrackItem(ptr);
                                    List<int> oidList;
                                    if (!trackOidMap.TryGetValue(trk, out oidList))
                                    {
                                        oidList = new List<int>();
                                        trackOidMap.Add(trk, oidList);
                                    }
                                    oidList.Add(oid);
                                }
                            }
                            else
                            {
                                // Without a track change the item is written back in place under
                                // its existing oid.
                                storage.UpdateTrackItem(ptr);
                            }
                            // Uses the final track and oid, which differ from the originals when
                            // the item moved tracks.
                            TrackCtrl.TracksSource.OnTrackItemTransformed(trk, oid);
                        }
                    }
                }
            }
            // The old (track, oid) pairs were deleted, so the selection is replaced by the moved
            // items' new pairs and the sizer is rebuilt around them.
            if (trackOidMap.Count > 0)
            {
                TrackCtrl.Selection.BeginUpdate();
                TrackCtrl.Selection.Clear();
                foreach (KeyValuePair<Track, List<int>> pair in trackOidMap)
                {
                    TrackCtrl.Selection.Add(pair.Key, pair.Value);
                }
                TrackCtrl.Selection.EndUpdate();
                _Sizer = null;
                this.ShowingSizer = false;
                UpdateSizerPos();
            }
        }

        //---------------------------------------------------- DefaultAction_KeyPress
        private void DefaultAction_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Escape is handled; it cancels whatever gesture is in progress.
            if (e.KeyChar != Convert.ToChar(Keys.Escape))
                return;

            RectReal rect;

            TrackControl TrackCtrl = Commander.TrackControl;

            // An active drag is dropped without applying its transform.
            if (_SelectionMode == SelectionMode.RubberSelection)
            {
                this.HideRubberSelection(false);
            }

            // The sizer is discarded, and Refresh removes it from the screen.
            if (_Sizer != null)
            {
                _Sizer = null;
                Commander.TrackControl.Refresh();
            }

            _SelectionMode = SelectionMode.None;
            // Clears the selection and repaints the area it covered, when those bounds are valid.
            if (TrackCtrl.Selection.Count > 0)
            {
                rect = TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, false);
                TrackCtrl.Selection.Clear();
                if (!rect.IsInvalid())
                {
                    TrackCtrl.RepaintRect(rect);
                }
            }
            else if (_AddingTrackItem != null)
            {
                rect = _AddingTrackItem.Bounds;
                if (!rect.IsInvalid())
                {
                    TrackCtrl.RepaintRect(rect);
                }
                _AddingTrackItem = null;
                Commander.IsMouseDown = false;
            }

            TrackCtrl.Cursor = Cursors.Default;
            Commander.StatusMessage = string.Empty;
        }
 
        //---------------------------------------------------- DefaultAction_KeyUp
        private void DefaultAction_KeyUp(object sender, KeyEventArgs e)
        {
            double deltaX;
            double deltaY;
            int distanceModulator;

            PointReal refStart;
            PointReal refEnd;
            RectReal delBounds;
            RectReal addBounds;

            TrackControl TrackCtrl = Commander.TrackControl;

            // Needs a selection and transforms enabled; otherwise no key has any effect.
            if (TrackCtrl == null || TrackCtrl.Selection.Count == 0 || !Commander.DefaultCanTransform)
            {
                return;
            }
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
                e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                // One pixel per press, or ten with Ctrl, converted to real units per axis by the
                // grapher.
                distanceModulator = (e.Control) ? 10 : 1;
                deltaX = TrackCtrl.Grapher.DistToRealX(distanceModulator);
                deltaY = TrackCtrl.Grapher.DistToRealY(distanceModulator);
                // Down negates the Y offset and Left negates X, so Up and Right move toward
                // positive Y and X.
                if (e.KeyCode == Keys.Down)
                {
                    deltaX = 0;
                    deltaY = -deltaY;
                }
                else if (e.KeyCode == Keys.Up)
                {
                    deltaX = 0;
                }
                else if (e.KeyCode == Keys.Right)
                {
                    deltaY = 0;
                }
                else if (e.KeyCode == Keys.Left)
                {
                    deltaY = 0;
                    deltaX = -deltaX;
                }

                // Saved so a nudge made during another gesture does not disturb it.
                SelectionMode oldSelMode = _SelectionMode;
                _SelectionMode = SelectionMode.RubberSelection;
                TransformType oldTransType = _TransformType;
                _TransformType = TransformType.Translate;

                refStart = _ReferenceStart;
                // Start at the origin and end at the offset, so the translation equals the nudge
                // vector.
                _ReferenceStart = PointReal.Empty;
                refEnd = _ReferenceEnd;
                _ReferenceEnd = new PointReal(deltaX, deltaY);

                // Bounds before and after the move are merged so one repaint covers both the old
                // and the new positions.
                delBounds = TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, false);
                DrawSelectionRubberBanding(true, false);
                addBounds = TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, false);

                // Starts Invalid and is widened by MaxBound and MinBound to the union of both
                // rectangles.
                RectReal updateRect = RectReal.Invalid;
                Globals.MaxBound(ref updateRect.Emax, delBounds.Emax);
                Globals.MinBound(ref updateRect.Emin, delBounds.Emin);
                Globals.MaxBound(ref updateRect.Emax, addBounds.Emax);
                Globals.MinBound(ref updateRect.Emin, addBounds.Emin);

                _SelectionMode = oldSelMode;
                _TransformType = oldTransType;
                _ReferenceStart = refStart;
                _ReferenceEnd = refEnd;
                // Cleared and rebuilt so the sizer surrounds the moved selection.
                _Sizer = null;
                this.UpdateSizerPos();
                TrackCtrl.RepaintRect(updateRect);
            }
        }

        //--------------------------------------------------------- MyOwnPointCode
        private int MyOwnPointCode(PolylineTrackItem pti,
                                  PointReal Pt,
                                  PointReal Aperture,
                                  ref PointReal Distance,
                                  bool SelectPickingInside)
        {
            // Same nearest-grip search as DefaultAction_PointCode, but over a polyline's own
            // points, skipping its first and last; returns -3 when none is in reach.
            int value = -3;
            PointReal retAperture = new PointReal(Math.Min(double.MaxValue, Aperture.X + 1),
                                                     Math.Min(double.MaxValue, Aperture.Y + 1));

            // Only interior vertices can be grabbed; for a five-point peaks line that is 1, 2 and
            // 3, which are the indices MouseMove handles.
            for (int i = 1; i < pti.Points.Count - 1; i++)
            {
                if (Globals.IsNearPoint2D(Pt, Globals.TransformPoint2D(pti.Points[i], pti.TransformMatrix), Aperture, ref Distance))
                {
                    if (Distance.X < retAperture.X &&
                        Distance.Y < retAperture.Y)
                    {
                        value = i;
                        retAperture = Distance;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Starts placing a new item: cancels any gesture as Escape would, clears the selection,
        /// and lays the item out one track tall at its current horizontal range. It then enters a
        /// translate drag as if the button had been pressed 20 pixels inside the item's left edge,
        /// so the following moves drag it and MouseUp inserts it.
        /// </summary>
        public void StartAddingTrackItem(TrackItem ti)
        {
            TrackControl trackctrl = Commander.TrackControl;

            DefaultAction_KeyPress(trackctrl, new KeyPressEventArgs(Convert.ToChar(Keys.Escape)));
            trackctrl.Selection.Clear();

            _AddingTrackItem = ti;
            double xmin = _AddingTrackItem.Bounds.Xmin;
            double xmax = _AddingTrackItem.Bounds.Xmax;
            double ymax = _AddingTrackItem.Bounds.Ymax;
            // A combined item is expected to hold the video part at index 0 and the audio part at
            // index 1. With TrackHeight 50 and ymax 0, video spans -50..0 and audio -100..-50.
            if (_AddingTrackItem is VideoAudioTrackItem)
            {
                TrackItem video = ((VideoAudioTrackItem)_AddingTrackItem).TrackItems[0];
                TrackItem audio = ((VideoAudioTrackItem)_AddingTrackItem).TrackItems[1];
                video.Points.BeginUpdate();
                video.Points[0] = new PointReal(xmin, ymax - trackctrl.TracksSource.TrackHeight);
                video.Points[1] = new PointReal(xmax, ymax);
                video.Points.EndUpdate();
                video.UpdateBounds();

                audio.Points.BeginUpdate();
                audio.Points[0] = new PointReal(xmin, ymax - trackctrl.TracksSource.TrackHeight * 2);
                audio.Points[1] = new PointReal(xmax, ymax - trackctrl.TracksSource.TrackHeight);
                audio.Points.EndUpdate();
                audio.UpdateBounds();
                _AddingTrackItem.UpdateBounds();
            }
            else
            {
                _AddingTrackItem.Points.BeginUpdate();
                _AddingTrackItem.Points[0] = new PointReal(xmin, ymax - trackctrl.TracksSource.TrackHeight);
                _AddingTrackItem.Points[1] = new PointReal(xmax, ymax);
                _AddingTrackItem.Points.EndUpdate();
                _AddingTrackItem.UpdateBounds();
            }

            // Enters the rubber translate mode directly, so MouseMove skips the click-to-drag
            // threshold.
            _SelectionMode = SelectionMode.RubberSelection;
            _MovingAudioPeak = false;
            _TransformType = TransformType.Translate;
            _Sizer = null;
            ShowingSizer = false;
            UpdateSizerPos();
            trackctrl.Repaint();
            PointReal temp = PointReal.Empty;
            // The drag anchor sits on the video part when both parts are present, otherwise on the
            // item itself.
            if (_AddingTrackItem is VideoAudioTrackItem && ((VideoAudioTrackItem)_AddingTrackItem).TrackItems.Count == 2)
            {
                TrackItem video = ((VideoAudioTrackItem)_AddingTrackItem).TrackItems[0];
                temp = new PointReal(video.Bounds.Xmin + trackctrl.Grapher.DistToRealX(20), video.Bounds.Center.Y);
            }
            else
            {
                temp = new PointReal(_AddingTrackItem.Bounds.Xmin + trackctrl.Grapher.DistToRealX(20), _AddingTrackItem.Bounds.Center.Y);
            }
            Point realPoint = trackctrl.Grapher.RealToPoint(temp);
            _MouseDownPos = realPoint;
            _RealMouseDownPos = temp;
            _CanMove = true;
            _ReferenceStart = temp;
            // Marked as pressed so MouseMove treats pointer motion as a drag even though no button
            // went down.
            Commander.IsMouseDown = true;
        }

        //----------------------------------- DefaultAction_MouseDown
        private void DefaultAction_MouseDown(object sender, MouseEventArgs e)
        {
            PointReal point;
            Track pickedTrack = null;
            int oid = 0;
            int trackIndex = 0;
            bool found;
            RectReal lastSelectionBounds;
            RectReal rect;
            RectReal updateRect = RectReal.Invalid;
            int stackedSelCount = 0;

            int delta;
            PointReal aperture = PointReal.Empty;
            PointReal aperture2;

            // Only the left button starts a gesture.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Taken before anything changes it; sizer grips are hit-tested only when the sizer was
            // shown.
            bool oldShowingSizeVar = _ShowingSizer;
            TrackControl TrackCtrl = Commander.TrackControl;

            _MouseDownPos = new Point(e.X, e.Y);
            int result;
            Track staticTrack = null;
            int staticOid = 0;

            if (_SelectionMode == SelectionMode.FrameSelection)
            {
                //when this occurs the rubber crosshair should be repainted
                Commander.TrackControl.Repaint();
            }
            point = Commander.CurrentPoint;
            _RealMouseDownPos = point;

            _MovingAudioPeak = false;
            Track voTmpTrack = null;
            int viOid;
            // Peak grips are checked only when the control reports a single selected item and no
            // item is being added.
            TrackItem ti =  _AddingTrackItem != null ? null :  Commander.TrackControl.GetCurrentOneSelectedTrackItem( out voTmpTrack, out viOid);

            if (ti != null)
            {
                AudioTrackItem audio = null;
                if (ti is AudioTrackItem)
                {
                    audio = ti as AudioTrackItem;
                }
                else if (ti is VideoAudioTrackItem)
                {
                    // The audio part of a combined item is at index 1.
                    audio = ((VideoAudioTrackItem)ti).TrackItems[1] as AudioTrackItem;
                }
                if (audio != null)
                {
                    PolylineTrackItem peaks = audio.GetVolumePeaks(voTmpTrack, out double fadeInEnd, out double fadeOutStart );
                    // Half the aperture width in pixels, converted per axis and multiplied by √2
                    // so a grip lying diagonally from the pointer still counts; with ApertureWidth
                    // 10 that is about 7.07 pixels per axis.
                    int apertureMin = Globals.Preferences.ApertureWidth / 2;
                    PointReal aperture1  = new PointReal(TrackCtrl.Grapher.DistToRealX(apertureMin),
                                                        TrackCtrl.Grapher.DistToRealY(apertureMin));
                    aperture2 = aperture1;
                    aperture2 = new PointReal(Math.Sqrt(2) * aperture2.X,Math.Sqrt(2) * aperture2.Y);
                    PointReal dist = PointReal.Empty;
                    _PickedPoint = MyOwnPointCode( peaks,  point, aperture2,  ref dist,  true);

                    // Grabbing a peak suppresses every other mouse-down behaviour until the button
                    // is released.
                    if (_PickedPoint >= 0 && (dist.X <= aperture2.X && dist.Y <= aperture2.Y))//(dist <= aperture)
                    {
                        _MovingAudioPeak = true;
                        return;
                    }
                }
            }

            //user may wanted to move selected tracks
            if (_SelectionMode == SelectionMode.None)
            {
                // Sizer grips take priority over picking items underneath them.
                if (Commander.DefaultCanTransform)
                {
                    if (oldShowingSizeVar)
                    {
                        delta = TimelineGlobals.Preferences.ApertureWidth / 2;
                        aperture = new PointReal(TrackCtrl.Grapher.DistToRealX(delta), TrackCtrl.Grapher.DistToRealY(delta));
                        aperture2 = aperture;
                        aperture2 = new PointReal(Math.Sqrt(2) * aperture2.X, Math.Sqrt(2) * aperture2.Y);
                        PointReal dist = PointReal.Empty;
                        result = this.DefaultAction_PointCode(_Sizer, point, aperture2, ref dist, true);

                        // The nearest grip must also lie within the enlarged aperture on both
                        // axes.
                        if (result >= 0 && (dist.X <= aperture2.X && dist.Y <= aperture2.Y))
                        {
                            //we gathered that the user wishes to drag a sizer
                            rect = Globals.ReorderRect2D(_Sizer.Bounds);

                            // Grips of any other type fall through the switch, but the rubber
                            // preview is still shown and the method returns.
                            switch (_Sizer.GetControlPointType(result))
                            {
                                case ControlPointType.Scale:
                                    {
                                            switch (result)
                                            {
                                                // Grip 0 drags the left edge: the reference start
                                                // sits on the right edge midpoint and the end on the
                                                // left, so scaling happens about the right edge and
                                                // only along X. Grip 1 mirrors this.
                                                case 0:
                                                {
                                                    _ReferenceStart = new PointReal(rect.Emax.X, (rect.Emin.Y + rect.Emax.Y) / 2);
                                                    _ReferenceEnd = new PointReal(rect.Emin.X, (rect.Emin.Y + rect.Emax.Y) / 2);
                                                    _ScaleAxis = ScaleAxis.X;
                                                    break;
                                                }
                                                case 1:
                                                {
                                                    _ReferenceStart = new PointReal(rect.Emin.X, (rect.Emin.Y + rect.Emax.Y) / 2);
                                                    _ReferenceEnd = new PointReal(rect.Emax.X, (rect.Emin.Y + rect.Emax.Y) / 2);
                                                    _ScaleAxis = ScaleAxis.X;
                                                    break;
                                                }
                                            }
                                            // Initially the sizer width, because both reference
                                            // points share the same Y; for example, a width of 80
                                            // dragged to 120 gives a factor of 1.5.
                                            _ReferenceLengthX = Math.Abs(_ReferenceStart.X - _ReferenceEnd.X); 
                                            _ReferenceLengthY = Math.Abs(_ReferenceStart.Y - _ReferenceEnd.Y);
                                            _LastBounds = TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, false);
                                            _SelectionMode = SelectionMode.RubberSelection;
                                            _TransformType = TransformType.Scale;
                                            _CurrentIndex = 1;
                                            break;
                                    }

                                // The drag turns about the sizer centroid; the end starts equal to
                                // the start, so nothing moves until the pointer does. The recorded
                                // transform type is Translate.
                                case ControlPointType.Rotate:
                                    {
                                        //the center of the rubber will be the center of rotation
                                        _Sizer.Centroid(out _ReferenceStart);
                                        rect = Globals.ReorderRect2D(_Sizer.Bounds);
                                        _ReferenceEnd = _ReferenceStart;
                                        _LastBounds = TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, false);
                                        _SelectionMode = SelectionMode.RubberSelection;
                                        _TransformType = TransformType.Translate;
                                        break;
                                    }
                            }

                            //draw transformation rubber
                            ShowRubberSelection(true);

                            return;
                        }//to sizer handler
                    }
                }

                // With StackedSelect on, the list is reset for FindTrackItem to fill; when exactly
                // one item is selected it is remembered so clicks can cycle from it.
                if (TrackCtrl.StackedSelect)
                {
                    if (_StackedSelList == null)
                    {
                        _StackedSelList = new List<TrackOidPair>();
                    }
                    else
                    {
                        _StackedSelList.Clear();
                    }
                    stackedSelCount = TrackCtrl.Selection.SelectedCount;

                    if (stackedSelCount == 1)
                    {
                        // SelectedCount is 1 here, so this loop keeps the single selected pair.
                        foreach (KeyValuePair<Track, List<int>> pair in TrackCtrl.Selection)
                        {
                            staticTrack = pair.Key;
                            staticOid = pair.Value[0];
                        }
                    }
                }
                else if (_StackedSelList != null)
                {
                    _StackedSelList = null;
                }

                // Searches for the item under the pointer, also filling the stacked list when it
                // is not null.
                found = Utils.FindTrackItem(TrackCtrl, point.X, point.Y, _Aperture, string.Empty, out pickedTrack, out oid, out trackIndex, _StackedSelList, FindOptions.None);

                lastSelectionBounds = RectReal.Empty;
                if (TrackCtrl.Selection.Count > 0)
                {
                    lastSelectionBounds = TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, false);
                }
                // A Ctrl press on an item skips item picking and starts a frame selection, like a
                // press on empty space.
                bool hasControl = ((Control.ModifierKeys & Keys.Control) != 0);

                if (found && !hasControl)
                {
                    _CanMove = false;
                    bool imReselectingFromStacked = false;
                    // Cycling: when the current single selection is in the stacked list, the next
                    // entry is picked, wrapping to 0; with three entries and index 2 selected,
                    // index 0 is chosen.
                    if (e.Clicks == 1 && _StackedSelList != null && stackedSelCount == 1 && _StackedSelList.Count > 1)
                    {
                        for (int i = 0; i < _StackedSelList.Count; i++)
                        {
                            TrackOidPair pair = _StackedSelList[i];
                            if (ReferenceEquals(staticTrack, pair.Track) && staticOid == pair.Oid)
                            {
                                int newIndex = i < _StackedSelList.Count - 1 ? i + 1 : 0;
                                pair = _StackedSelList[newIndex];
                                pickedTrack = pair.Track;
                                oid = pair.Oid;
                                imReselectingFromStacked = true;
                                break;
                            }
                        }
                    }

                    // Shift toggles the picked item in or out of the selection without starting a
                    // drag.
                    if ((Control.ModifierKeys & Keys.Shift) != 0)
                    {
                        if (TrackCtrl.Selection.IsSelected(pickedTrack, oid))
                        {
                            updateRect = TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, false);
                            TrackCtrl.Selection.Unselect(pickedTrack, oid);
                        }
                        else
                        {
                            TrackCtrl.Selection.Add(pickedTrack, oid);
                            updateRect = TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, false);
                        }
                    }
                    else if (e.Clicks == 1 && Commander.DefaultCanTransform && !imReselectingFromStacked &&
                            TrackCtrl.Selection.IsSelected(pickedTrack, oid)) // rubber start 
                    {
                        _LastBounds = TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, false);
                        _SelectionMode = SelectionMode.RubberSelection;
                        _TransformType = TransformType.Translate;
                        _ReferenceStart = point;
                        _ReferenceEnd = point;
                        ShowRubberSelection(true);
                    }
                    else // rubber end
                    {
                        // Otherwise, with several stacked items, the sorted list is searched from
                        // the end and the entry before the hit is taken, wrapping to the last one.
                        // If the hit is not found, the last entry is taken.
                        if (!imReselectingFromStacked && e.Clicks == 1 && 
                            _StackedSelList != null && _StackedSelList.Count > 1)
                        {
                            _StackedSelList.Sort();
                            bool hitInList = false;
                            int pickedIndex = 0;
                            for (int i = _StackedSelList.Count - 1; i >= 0; i--)
                            {
                                if (ReferenceEquals(pickedTrack, _StackedSelList[i].Track))
                                {
                                    if (oid == _StackedSelList[i].Oid)
                                    {
                                        pickedIndex = i > 0 ? i - 1 : _StackedSelList.Count - 1;
                                        pickedTrack = _StackedSelList[pickedIndex].Track;
                                        oid = _StackedSelList[pickedIndex].Oid;
                                        hitInList = true;
                                        break;
                                    }
                                }
                            }
                            if(!hitInList)
                            {
                                pickedIndex = _StackedSelList.Count - 1;
                                pickedTrack = _StackedSelList[pickedIndex].Track;
                                oid = _StackedSelList[pickedIndex].Oid;
                            }
                        }
                        // Replaces the selection with the single picked item, grouped into one
                        // update.
                        TrackCtrl.Selection.BeginUpdate();
                        TrackCtrl.Selection.Clear();
                        TrackCtrl.Selection.Add(pickedTrack, oid);
                        TrackCtrl.Selection.EndUpdate();
                        // A double click selects the item and then reports it to the control.
                        if (e.Clicks > 1)
                        {
                            TrackCtrl.OnTrackitemDblClick(pickedTrack, oid);
                        }
                        updateRect = TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, false);
                        // A single click arms a move; MouseMove turns it into a drag once the
                        // pointer travels more than 2 pixels.
                        if (e.Clicks == 1)
                        {
                            _CanMove = true;
                            _ReferenceStart = point;
                        }
                    }

                    // When no drag has started, shows a status line and repaints the old and new
                    // selection areas.
                    if (_SelectionMode == SelectionMode.None)
                    {
                        if (TrackCtrl.Selection.Count == 1 && TrackCtrl.Selection.SelectedCount == 1)
                        {
                            foreach (KeyValuePair<Track, List<int>> pair in TrackCtrl.Selection)
                            {
                                Commander.StatusMessage = string.Format("Selected on Track {0}, Oid = {1}", pair.Key.Name, pair.Value[0]);
                            }
                        }
                        else
                        {
                            Commander.StatusMessage = string.Format("{0} selected track items", TrackCtrl.Selection.SelectedCount);
                        }
                        // Overlapping old and new bounds are repainted as one combined box;
                        // otherwise each rectangle is repainted separately.
                        if (lastSelectionBounds.IsEmpty() == false)
                        {
                            rect = lastSelectionBounds.IntersectRect(updateRect);
                            if (rect.IsEmpty() == false)
                            {
                                TrackCtrl.RepaintRect(Globals.BoxOutBox2D(lastSelectionBounds, updateRect));
                            }
                            else
                            {
                                TrackCtrl.RepaintRect(lastSelectionBounds);
                                TrackCtrl.RepaintRect(updateRect);
                            }
                        }
                        else
                        {
                            TrackCtrl.RepaintRect(updateRect);
                        }
                        return;
                    }
                }
                else
                {
                    // rubber selction start
                    if (lastSelectionBounds.IsEmpty() == false)
                    {
                        TrackCtrl.RepaintRect(lastSelectionBounds);
                    }

                    // Writing index 0 also copies the point into index 1, so both corners start at
                    // the press; moves then update only index 1.
                    _SelectionMode = SelectionMode.FrameSelection;
                    _CurrentIndex = 0;
                    SetCurrentPoint(TrackCtrl.Grapher, point, Commander.UseOrto);
                    _CurrentIndex = 1;
                }
            }
        }  //---------------------------  DefaultAction_MouseDown

        /// <summary>
        /// Pans the view every 100 ms while a drag is outside the control. The timer fires on a
        /// worker thread, so Panning is marshalled to the control's thread with Invoke when
        /// required, and _Updating skips ticks that arrive while a pan is still running.
        /// </summary>
        private void StartAutoDrag()
        {
            _AutoDrag = true;
            _ScrollingTimer = new System.Timers.Timer(100);
            _ScrollingTimer.Elapsed += new System.Timers.ElapsedEventHandler( (object sender, System.Timers.ElapsedEventArgs e) =>
                                                                             {
                if (_Updating)
                {
                    return;
                }
                _Updating = true;
                try
                {
                    TrackControl trackctrl = Commander.TrackControl;
                    double deltaX = 0;
                    double deltaY = 0;
                    if (_LastMousePoint.X < trackctrl.ClientRectangle.Left ||
                        _LastMousePoint.X > trackctrl.ClientRectangle.Right)
                    {
                        bool right = (_LastMousePoint.X > trackctrl.ClientRectangle.Right);
                        // X is positive past the right edge and negative past the left; a pointer
                        // 30 pixels right of the client area pans by 30 pixels' worth of time.
                        int deltaXShort = right ? _LastMousePoint.X - trackctrl.ClientRectangle.Right : _LastMousePoint.X - trackctrl.ClientRectangle.Left;
                        deltaX = trackctrl.Grapher.DistToRealX(deltaXShort);
                    }
                    if (_LastMousePoint.Y < trackctrl.ClientRectangle.Top ||
                        _LastMousePoint.Y > trackctrl.ClientRectangle.Bottom)
                    {
                        bool bottom = (_LastMousePoint.Y > trackctrl.ClientRectangle.Bottom);
                        // Y uses the opposite sign: below the bottom gives a negative offset and
                        // above the top a positive one, matching the real Y direction used
                        // elsewhere.
                        int deltaYShort = bottom ? trackctrl.ClientRectangle.Bottom - _LastMousePoint.Y : trackctrl.ClientRectangle.Top - _LastMousePoint.Y;
                        deltaY = trackctrl.Grapher.DistToRealY(deltaYShort);
                    }
                    MethodInvoker mi = new MethodInvoker(() =>
                    {
                        trackctrl.Panning(deltaX, deltaY);
                    });
                    // Invoke blocks the timer thread until the pan has run on the control's
                    // thread.
                    if (trackctrl.InvokeRequired)
                    {
                        trackctrl.Invoke(mi);
                    }
                    else
                    {
                        mi();
                    }
                }
                finally
                {
                    _Updating = false;
                }
            });
            _ScrollingTimer.Start();
        }

        /// <summary>
        /// Does nothing unless auto-drag is active; the timer is disposed and nulled so the next
        /// StartAutoDrag creates a fresh one.
        /// </summary>
        private void StopAutoDrag()
        {
            if (!_AutoDrag)
            {
                return;
            }
            _AutoDrag = false;
            if (_ScrollingTimer != null)
            {
                _ScrollingTimer.Stop();
                _ScrollingTimer.Dispose();
                _ScrollingTimer = null;
            }

        }

        /// <summary>
        /// Same edge-distance pan as the StartAutoDrag callback, but calls Panning directly on the
        /// caller's thread, with the same _Updating guard.
        /// </summary>
        private void TickEventHandler(object sender, EventArgs e)
        {
            if (_Updating)
            {
                return;
            }
            _Updating = true;
            try
            {
                TrackControl trackctrl = Commander.TrackControl;
                double deltaX = 0;
                double deltaY = 0;
                if (_LastMousePoint.X < trackctrl.ClientRectangle.Left ||
                    _LastMousePoint.X > trackctrl.ClientRectangle.Right)
                {
                    bool right = (_LastMousePoint.X > trackctrl.ClientRectangle.Right);
                    int deltaXShort = right? _LastMousePoint.X - trackctrl.ClientRectangle.Right : _LastMousePoint.X - trackctrl.ClientRectangle.Left;
                    deltaX = trackctrl.Grapher.DistToRealX(deltaXShort);
                }
                if (_LastMousePoint.Y < trackctrl.ClientRectangle.Top ||
                    _LastMousePoint.Y > trackctrl.ClientRectangle.Bottom)
                {
                    bool bottom = (_LastMousePoint.Y > trackctrl.ClientRectangle.Bottom);
                    int deltaYShort = bottom ? trackctrl.ClientRectangle.Bottom - _LastMousePoint.Y : trackctrl.ClientRectangle.Top - _LastMousePoint.Y;
                    deltaY = trackctrl.Grapher.DistToRealY(deltaYShort);
                }
                trackctrl.Panning(deltaX, deltaY);
            }
            finally
            {
                _Updating = false;
            }
        }

        /// <summary>
        /// Starts moving one item without a real press: cancels any gesture, selects the item, and
        /// arms a move from a point 20 pixels inside its left edge. Returns with an empty selection
        /// if the item cannot be loaded.
        /// </summary>
        public void AutoStartMoving(Track track, int oid)
        {
            TrackControl trackctrl = Commander.TrackControl;

            DefaultAction_KeyPress(trackctrl, new KeyPressEventArgs(Convert.ToChar(Keys.Escape)));
            trackctrl.Selection.Clear();
            trackctrl.Repaint();

            TrackItem ti = track.LoadTrackItem(oid);
            if (ti == null)
            {
                return;
            }

            PointReal temp = new PointReal(ti.Bounds.Xmin + trackctrl.Grapher.DistToRealX(20), ti.Bounds.Center.Y);
            Point realPoint = trackctrl.Grapher.RealToPoint(temp);
            _MouseDownPos = realPoint;
            _RealMouseDownPos = temp;
            trackctrl.Selection.BeginUpdate();
            trackctrl.Selection.Clear();
            trackctrl.Selection.Add(track, oid);
            trackctrl.Selection.EndUpdate();
            // Mode stays None, so the first move of more than 2 pixels from _MouseDownPos turns
            // this into a translate drag.
            _CanMove = true;
            _ReferenceStart = temp;
            Commander.IsMouseDown = true;
        }

        //--------------------------------------- DefaultAction_MouseMove
        private void DefaultAction_MouseMove(object sender, MouseEventArgs e)
        {
            PointReal point;
            PointReal aperture2;
            PointReal aperture;
            int numZero;
            PointReal distance;
            Cursor cursor;

            Color color;

            SnapType type;
            PointReal p1, p2;

            TrackControl TrackCtrl = Commander.TrackControl;

            // Starts true and is set false when the pointer is over a peak grip, so the
            // sizer-cursor code at the end does not replace the Hand cursor.
            bool isOverAudioPeak = true;
            Track voTmpTrack = null;
            int viOid;
            TrackItem ti;

            // While a peak is being dragged, only the peaks are edited, and each move writes the
            // item back to its track.
            if (_MovingAudioPeak)
            {
                ti =  Commander.TrackControl.GetCurrentOneSelectedTrackItem( out voTmpTrack, out viOid);
                if (ti != null)
                {
                    AudioTrackItem audio = null;
                    if (ti is AudioTrackItem)
                    {
                        audio = ti as AudioTrackItem;
                    } 
                    else if(ti is VideoAudioTrackItem)
                    {
                        audio = ((VideoAudioTrackItem)ti).TrackItems[1] as AudioTrackItem;
                    }
                    if (audio != null)
                    {
                        PolylineTrackItem peaks = audio.GetVolumePeaks(voTmpTrack, out double fadeInEnd, out double fadeOutStart );
 
                        point = Commander.CurrentPoint;
                        // The new X is clamped to the track's horizontal bounds.
                        double pp = Math.Min(voTmpTrack.Bounds.Xmax, Math.Max(point.X, voTmpTrack.Bounds.Xmin));
 
                        // The left foot cannot pass the right foot, and point 2 is re-centred
                        // between them; with feet at 10 and 30, dragging the left one to 14 puts
                        // point 2 at 22.
                        if (_PickedPoint == 1)
                        {
                            pp = Math.Min(pp, peaks.Points[3].X);
                            //move left bottom
                            peaks.Points[1] = new PointReal(pp, peaks.Points[2].Y);
                            peaks.Points[2] = new PointReal((pp + peaks.Points[3].X) / 2, peaks.Points[2].Y);
                        }
                        else if (_PickedPoint == 2)
                            //move middle
                        {
                            // The middle grip moves the level of points 1 to 3 together, keeping
                            // their X positions.
                            peaks.Points[2] = new PointReal(peaks.Points[2].X, point.Y);
                            peaks.Points[1] = new PointReal(peaks.Points[1].X, point.Y);
                            peaks.Points[3] = new PointReal(peaks.Points[3].X, point.Y);
                        }
                        else if (_PickedPoint == 3)
                        {
                            // The right foot cannot pass the left foot, and point 2 is re-centred
                            // between them.
                            pp = Math.Max(pp, peaks.Points[1].X);
                            //move right bottom
                            peaks.Points[3] = new PointReal(pp, peaks.Points[2].Y);
                            peaks.Points[2] = new PointReal((peaks.Points[1].X + pp) / 2, peaks.Points[2].Y);
                        }
                        // Bounds are recomputed before the peaks are stored on the audio part, and
                        // the whole item is then written back under its oid.
                        peaks.UpdateBounds();
                        audio.SetVolumePeaks(voTmpTrack, peaks);
 
                        voTmpTrack.UpdateTrackItem(viOid, ti);
                        Commander.TrackControl.Repaint();
                    }
                }

                return;
            }

            // Hover check only: shows the Hand cursor over a grabbable peak grip of the single
            // selected item.
            ti = _AddingTrackItem!= null ? null : Commander.TrackControl.GetCurrentOneSelectedTrackItem( out voTmpTrack, out viOid);
            if (ti != null)
            {
                AudioTrackItem audio = null;
                if (ti is AudioTrackItem)
                {
                    audio = ti as AudioTrackItem;
                } 
                else if(ti is VideoAudioTrackItem)
                {
                    audio = ((VideoAudioTrackItem)ti).TrackItems[1] as AudioTrackItem;
                }
                if (audio != null)
                {
                    PolylineTrackItem peaks = audio.GetVolumePeaks(voTmpTrack, out double fadeInEnd, out double fadeOutStart );
 
                    aperture = new PointReal(TrackCtrl.Grapher.DistToRealX(Globals.Preferences.ApertureWidth / 2),
                                                 TrackCtrl.Grapher.DistToRealY(Globals.Preferences.ApertureWidth / 2));
                    aperture2 = aperture;
                    aperture2 = new PointReal(Math.Sqrt(2) * aperture2.X,Math.Sqrt(2) * aperture2.Y);
                    PointReal dist = PointReal.Empty;
                    int pickedPoint = MyOwnPointCode( peaks,  Commander.CurrentPoint, aperture2,  ref dist,  true);

                    if (pickedPoint >= 0 && (dist.X <= aperture2.X && dist.Y <= aperture2.Y))//(dist <= aperture)
                    {
                        TrackCtrl.Cursor = Cursors.Hand;
                        isOverAudioPeak = false;
                    }
                }
            }

            //snap
            if (Commander.DefaultCanTransform)
            {
                // Turns an armed click into a translate drag once the pointer has moved more than
                // 2 pixels on either axis.
                if (Commander.IsMouseDown && _SelectionMode == SelectionMode.None)
                {
                    if (_CanMove)
                    {
                        if (Math.Abs(_MouseDownPos.X - e.X) > 2 ||
                            Math.Abs(_MouseDownPos.Y - e.Y) > 2)
                        {
                            if (_Sizer != null)//transformation may have been known before moving
                            {
                                _Sizer = null;
                            }

                            // The sizer is rebuilt from the current selection bounds before the
                            // drag starts.
                            _LastBounds = TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, false);
                            _SelectionMode = SelectionMode.RubberSelection;
                            _TransformType = TransformType.Translate;
                            _ReferenceStart = _RealMouseDownPos;
                            TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, true);
                            if (_Sizer == null)
                            {
                                UpdateSizerPos();
                            }
                            RectReal bounds = _Sizer.Bounds;
                            // Snapping here only decides whether to draw a guide line; the point
                            // kept is the unsnapped current point, since the commit path does its
                            // own snapping.
                            PointReal temp = new PointReal(bounds.Xmin, Commander.CurrentPoint.Y);
                            point = Commander.GetSnappedPoint(temp, true, false, out type, out p1, out p2);
                            if (type == SnapType.Guide)
                            {
                                PolylineTrackItem guidePt = new PolylineTrackItem(new PointReal[] {p1, p2});
                                guidePt.UpdateBounds();
                                Commander.TrackControl.Add2RubberList(guidePt, false, false, false);
                            }

                            point = Commander.CurrentPoint;//if point was not snapped, it will be back
                            SetCurrentPoint(TrackCtrl.Grapher, point, Commander.UseOrto);
                            // Preview without re-adding the sizer; _CanMove is cleared so this
                            // promotion happens once per press.
                            this.ShowRubberSelection(false);
                            _CanMove = false;
                            return;
                        }
                    }
                }
            }
           
            // Frame drag: updates the far corner and restyles the rectangle by direction.
            if (Commander.IsMouseDown && _SelectionMode == SelectionMode.FrameSelection)
            {
                point = Commander.CurrentPoint;

                SetCurrentPoint(TrackCtrl.Grapher, point, Commander.UseOrto);

                // Dragging right draws a solid rubber-coloured frame and dragging left or straight
                // up or down a dashed cross-frame one; each gets a fill in the same colour at
                // alpha 32.
                if (_UsedPts[1].X > _UsedPts[0].X)
                {
                    if (_GoingDirection != GoingDirection.Right)
                    {
                        _GoingDirection = GoingDirection.Right;

                        color = TimelineGlobals.Preferences.RubberColor;
                        _Frame.PenStyle.Color = color;
                        _Frame.PenStyle.Style = LineStyle.Solid;
                        _Frame.BrushStyle.Color = Color.FromArgb(32, color.R, color.G, color.B);
                    }
                }
                else
                {
                    if (_GoingDirection != GoingDirection.Left)
                    {
                        _GoingDirection = GoingDirection.Left;

                        color = TimelineGlobals.Preferences.RubberCrossFrameColor;
                        _Frame.PenStyle.Color = color;
                        _Frame.PenStyle.Style = LineStyle.UseDashStyle;
                        _Frame.BrushStyle.Color = Color.FromArgb(32, color.R, color.G, color.B);
                    }
                }

                // The frame is added to the rubber list again on every move, and Refresh repaints
                // at once.
                TrackCtrl.Add2RubberList(_Frame);
                Commander.TrackControl.Refresh();//the rubber selection is a type of crosshair cursor, it has to be repainted
                return;
            }

            // Transform drag: outside the control the last pixel position feeds auto-scroll, and
            // coming back inside stops it.
            if (Commander.IsMouseDown && _SelectionMode == SelectionMode.RubberSelection)
            {
                if (!TrackCtrl.ClientRectangle.Contains(new Point(e.X, e.Y)))
                {
                    _LastMousePoint = new Point(e.X, e.Y);
                    if (!_AutoDrag)
                    {
                        StartAutoDrag();
                    }
                }
                else if (_AutoDrag)
                {
                    StopAutoDrag();
                }

                // For a translate the snap at the sizer's left edge only draws a guide; both
                // branches store the raw current point because DrawSelectionRubberBanding snaps
                // during the preview.
                if (_TransformType == TransformType.Translate)
                {
                    PointReal temp = new PointReal(_Sizer.Bounds.Xmin, Commander.CurrentPoint.Y);
                    point = Commander.GetSnappedPoint(temp, true, false, out type, out p1, out p2);
                    if (type == SnapType.Guide || type == SnapType.Grid)
                    {
                        if (type == SnapType.Guide)
                        {
                            PolylineTrackItem guidePt = new PolylineTrackItem(new PointReal[] { p1, p2 });
                            guidePt.UpdateBounds();
                            Commander.TrackControl.Add2RubberList(guidePt, false, false, false);
                        }
                        point = Commander.CurrentPoint;//if point was not snapped, it will be back
                        SetCurrentPoint(TrackCtrl.Grapher, point, Commander.UseOrto);
                    }
                    else
                    {
                        point = Commander.CurrentPoint;
                        SetCurrentPoint(TrackCtrl.Grapher, point, Commander.UseOrto);
                    }
                }
                else
                {
                    // For other transforms the snapped point is used directly, then angle-stepped
                    // when Ctrl is held and stored as the reference end.
                    point = Commander.GetSnappedPoint(out type, out p1, out p2);
                    if (type == SnapType.Guide)
                    {
                        PolylineTrackItem guidePt = new PolylineTrackItem(new PointReal[] { p1, p2 });
                        guidePt.UpdateBounds();
                        Commander.TrackControl.Add2RubberList(guidePt, false, false, false);
                    }
                    AdjustAngle(ref point);
                    SetCurrentPoint(TrackCtrl.Grapher, point, Commander.UseOrto);
                }

                this.ShowRubberSelection(true);
                return;
            }

            // Idle hover over a shown sizer: scale grips 0 and 1 show SizeWE and rotate grips
            // SizeAll; other scale grips leave Default. A cursor change returns at once.
            if (isOverAudioPeak && Commander.DefaultCanTransform && !Commander.IsMouseDown &&
                _Sizer != null && _ShowingSizer)
            {
                int apert = TimelineGlobals.Preferences.ApertureWidth / 2;
                aperture = new PointReal(TrackCtrl.Grapher.DistToRealX(apert),
                                                 TrackCtrl.Grapher.DistToRealY(apert));
                aperture2 = aperture;
                aperture2 = new PointReal(Math.Sqrt(2) * aperture2.X,
                                              Math.Sqrt(2) * aperture2.Y);
                distance = new PointReal(0, 0);                                  
                numZero = this.DefaultAction_PointCode(_Sizer, Commander.CurrentPoint, aperture2, ref distance, true);
                // (distance <= aperture)
                if (numZero >= 0 && (distance.X <= aperture2.X && distance.Y <= aperture2.Y))
                {
                    cursor = Cursors.Default;
                    switch (_Sizer.GetControlPointType(numZero))
                    {
                        case ControlPointType.Scale:
                            switch (numZero)
                            {
                                case 0:
                                    cursor = Cursors.SizeWE;
                                    break;

                                case 1:
                                    cursor = Cursors.SizeWE;
                                    break;
                            }
                            break;

                        case ControlPointType.Rotate:
                            cursor = Cursors.SizeAll;
                            break;
                    }

                    if (TrackCtrl.Cursor != cursor)
                    {
                        TrackCtrl.Cursor = cursor;
                        return;
                    }
                }
                else
                {
                    if (TrackCtrl.Cursor != Cursors.Default && isOverAudioPeak)
                    {
                        TrackCtrl.Cursor = Cursors.Default;
                    }
                }
            }
        }  //---------------------------  DefaultAction_MouseMove

        //-------------------------------- DefaultAction_MouseUp
        private void DefaultAction_MouseUp(object sender, MouseEventArgs e)
        {
            bool found;
            bool hadSelection;

            RectReal rect;
            RectReal dirtyRect;
            RectReal curSelBounds;

            TrackControl TrackCtrl = Commander.TrackControl;

            if (TrackCtrl == null)
            {
                return;
            }
            //moving audio
            if (!_MovingAudioPeak)
                if (_SelectionMode == SelectionMode.FrameSelection)
                {
                    // The final corner is stored, then the two corners are ordered into a proper
                    // min/max rectangle before selecting.
                    Commander.TrackControl.ClearRubberList();

                    SetCurrentPoint(TrackCtrl.Grapher, Commander.CurrentPoint, Commander.UseOrto);

                    rect.Emin = _UsedPts[0];
                    rect.Emax = _UsedPts[1];

                    rect = Globals.ReorderRect2D(rect);
                    // The old selection's bounds are kept so that area can be repainted after the
                    // selection is cleared.
                    hadSelection = TrackCtrl.Selection.Count > 0;
                    curSelBounds = hadSelection ? TrackCtrl.Selection.GetBounds((int)SizeType.ApparentSize, false) : RectReal.Invalid;
                    TrackCtrl.Selection.Clear();

                    dirtyRect = RectReal.Invalid;

                    //down to top
                    GroupMode mode = GroupMode.DownToTop;
                    // Holding Alt passes false as SelectInFrame's last argument.
                    bool hasAlt = ((Control.ModifierKeys & Keys.Alt) != 0);
                    found = Commander.SelectInFrame(rect, mode, ref dirtyRect, _SelectedLayers, !hasAlt);
                    if (hadSelection)
                    {
                        TrackCtrl.RepaintRect(curSelBounds);
                    }

                    if (found)
                    {
                        TrackCtrl.RepaintRect(dirtyRect);
                    }

                    _SelectionMode = SelectionMode.None;
                }
                else if (Commander.DefaultCanTransform)
                {
                    // Applies the previewed transform to the selection, or inserts the item being
                    // added.
                    if (_SelectionMode == SelectionMode.RubberSelection)
                    {
                        Commander.TrackControl.ClearRubberList();

                        this.HideRubberSelection(true);
                        _TransformType = TransformType.None;
                        Commander.TrackControl.Repaint();
                        _SelectionMode = SelectionMode.None;
                    }
                }
            // Runs after every button release: clears the drag state, stops auto-scroll and
            // rebuilds the sizer around the selection, which may have changed.
            _MovingAudioPeak = false;    

            _CanMove = false;
            _SelectionMode = SelectionMode.None;
            StopAutoDrag();
            UpdateSizerPos();

            Commander.TrackControl.Refresh();

            TrackCtrl.Cursor = Cursors.Default;
        } //--------------------  DefaultAction_MouseUp

        //----------------------------- TrackDefaultAction_SetCurrentPoint
        private void SetCurrentPoint(Grapher Grapher, PointReal Pt, bool Orto)
        {
            if (_SelectionMode == SelectionMode.FrameSelection)
            {
                _UsedPts[_CurrentIndex] = Pt;

                // With _CurrentIndex 0 both corners get the point; with 1 the loop does not run
                // and only the far corner changes.
                for (int i = _CurrentIndex + 1; i <= 1; i++)
                {
                    _UsedPts[i] = Pt;
                }

                PointReal p1 = _UsedPts[0];
                PointReal p2 = _UsedPts[1];

                _Frame.Points[0] = p1;                  // Bottom-Left
                _Frame.Points[1] = new PointReal(p1.X, p2.Y);    // Up-Left
                _Frame.Points[2] = p2;                  // Up-Right
                _Frame.Points[3] = new PointReal(p2.X, p1.Y);    // Bottom-Right
                _Frame.Points[4] = p1;                  // close box
            }
            else if (_SelectionMode == SelectionMode.RubberSelection)
            {
                if (Orto)
                {
                    // Constrains the point relative to _ReferenceStart before it becomes the
                    // reference end.
                    Pt = Globals.ChangeToOrtogonal(_ReferenceStart, Pt);
                }

                _ReferenceEnd = Pt;
            }
        }  //----------------------- TrackDefaultAction_SetCurrentPoint

        /// <summary>
        /// Re-adds the sizer and any preview on each paint. A sizer left with no selection and no
        /// item being added is dropped instead.
        /// </summary>
        private void DefaultAction_Paint(object sender, PaintEventArgs e)
        {
            if (_ShowingSizer && Commander.TrackControl.Selection.Count == 0 && _AddingTrackItem == null)
            {
                this.ShowingSizer = false;
                _Sizer = null;
                return;
            }

            // Cleared so ShowSizer below adds the sizer again for this paint.
            this.ShowingSizer = false;

            if (_SelectionMode == SelectionMode.None)
            {
                ShowSizer(false);
            }
            else if (_SelectionMode == SelectionMode.RubberSelection)
            {
                ShowRubberSelection(false);
                ShowSizer(false);
            }
        }

        /// <summary>
        /// Creates or moves _Sizer to the exact bounds of the item being added or of the selection,
        /// then shows it. Invalid bounds leave the sizer as it is; no selection, or transforms
        /// disabled, drop it.
        /// </summary>
        public void UpdateSizerPos()
        {
            TrackControl trackCtrl = Commander.TrackControl;

            if (Commander.DefaultCanTransform)
            {
                if (trackCtrl.Selection.Count > 0 || _AddingTrackItem != null)
                {
                    RectReal r = _AddingTrackItem != null ? _AddingTrackItem.Bounds : trackCtrl.Selection.GetExactBounds(0, true);
                    if (r.IsInvalid())
                    {
                        return;
                    }
                    if (_Sizer == null)
                    {
                        // A new sizer gets no fill so the items under it stay visible.
                        _Sizer = new RectangleTrackItem(r.Emin, r.Emax);
                        _Sizer.BrushStyle.Style = FillStyle.None;
                    }
                    else
                    {
                        _Sizer.BeginUpdate();
                        _Sizer.Points[0] = r.Emin;
                        _Sizer.Points[1] = r.Emax;
                        _Sizer.EndUpdate();
                    }
                    this.ShowSizer(true);
                    return;
                }
            }

            if (_Sizer != null)
            {
                _Sizer = null;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and only when called with disposing
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
     }
}
