/*
 * Turns mouse and keyboard input on a track control into editing of one track item's control
 * points. The first left click picks an item, and a later click on one of its vertices or segments
 * starts a drag. The next click drops the drag and writes the item back to its track with an undo
 * record. Four flags (_IsOneSelected, _Reshaping, _IsFraming, _MovingCenterOfRot) choose which
 * branch each mouse and key handler takes, and Globals.Preferences.GRotatePoint is shared state
 * that this tool reads, moves and resets. Initialize installs a vertex context menu on the active
 * control, and Finalize puts the control's previous menu back.
 */
namespace VideoTimeline.CommanderCore
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Lorbefen.MediaGis.Core;
    using Lorbefen.MediaGis.WinForms;
    using VideoTimeline.TrackItems;
    using VideoTimeline.TracksCore;
    using VideoTimeline.Engine;
    using Lorbefen.MediaGis.WinForms.Actions;
    using Lorbefen.MediaGis.StringManager;
  public class ReshapeTrackItemAction : TrackAction
  {
    /// <summary>
    /// Id of the edited item inside _CurrentTrack; Init and a click on empty space set it to -1.
    /// </summary>
    private int _CurrentOid;
    private Track _CurrentTrack;
    /// <summary>
    /// Control point index being dragged; -1 when a segment is dragged.
    /// </summary>
    private int _CurrentIndex;
    /// <summary>
    /// True from the click that grabs a vertex or segment until the click that drops it; dragging
    /// is click, move, click, not press and release.
    /// </summary>
    private bool _Reshaping;
    private bool _IsOneSelected;
    /// <summary>
    /// Snapped target of the drag, possibly changed by AdjustAngle; DrawSelectionRubberBanding
    /// moves the grabbed point here.
    /// </summary>
    private PointReal _NewPoint;
    /// <summary>
    /// Pick tolerance in pixels, read once in Init and used by FindTrackItem and MenuAddClick.
    /// </summary>
    private int _Aperture;
    /// <summary>
    /// Items found under the cursor when the control's StackedSelect is on, so repeated clicks can
    /// cycle through overlapping items; null when StackedSelect is off.
    /// </summary>
    private System.Collections.Generic.List<TrackOidPair> _StackedSelList;
    /// <summary>
    /// Two-point rubber line whose first point is the drag anchor (the vertex, the rotation center
    /// or the segment foot) and whose second point follows the cursor.
    /// </summary>
    private PolylineTrackItem _LineTransform;
    /// <summary>
    /// Foot of the perpendicular from the grabbing click onto the picked segment; the segment is
    /// translated by _NewPoint minus this point.
    /// </summary>
    private PointReal _StartPoint;
    private bool _PickedSegment;
    private int _SegmentIdx1;
    private int _SegmentIdx2;
    /// <summary>
    /// Indices of the selected control points: toggled by the Ctrl frame, extended by Shift-click,
    /// and moved together when a Line-type vertex is dragged.
    /// </summary>
    private IntegerList _SelectedVertices;
    private bool _IsFraming;
    private RectangleTrackItem _Frame;
    /// <summary>
    /// Frame corner that the next click sets: 0 for the first corner, 1 for the opposite one.
    /// </summary>
    private int _FrameCurrentIndex;
    private TrackControl _TrackControl;
    private ContextMenu _Popup;
    /// <summary>
    /// The control's context menu before _Popup replaced it; put back by Finalize, by AdjustPopup
    /// and by UsePopup = false.
    /// </summary>
    private ContextMenu _OldContextMenu;
    /// <summary>
    /// Set from the menu; while true, mouse moves drag GRotatePoint, a left click fixes it and a
    /// key press restores _OldRotPoint.
    /// </summary>
    private bool _MovingCenterOfRot;
    private PointReal _OldRotPoint;
    private IContainer components;
    private bool _UsePopupMenu = true;

    public ReshapeTrackItemAction()
    {
      InitializeComponent();
      Init();
    }

    public ReshapeTrackItemAction(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
      Init();
    }

    /// <summary>
    /// Shared setup for both constructors: creates the working objects and hooks every input event
    /// to the handlers below.
    /// </summary>
    private void Init() 
    {
      _SelectedVertices = new IntegerList();
      _Frame = new RectangleTrackItem();
      // The shared rotate point is reset so that no rotate center from earlier carries over into
      // this tool.
      Globals.Preferences.GRotatePoint = PointReal.Invalid;

      PointReal d = new PointReal(0, 0);
      // Created with two points so that Points[0] and Points[1] can be assigned directly later on.
      _LineTransform = new PolylineTrackItem(d, d);
      this.MouseDrawElements = MouseDrawElements.MouseDownRubber | MouseDrawElements.MouseUpRubber | MouseDrawElements.OnPaint;
      _Aperture = Globals.Preferences.ApertureWidth;
      _CurrentOid = -1;
      this.MouseDown += ReshapeTrackItemAction_MouseDown;
      this.MouseMove += ReshapeTrackItemAction_MouseMove;
      this.MouseUp += ReshapeTrackItemAction_MouseUp;
      this.KeyPress += ReshapeTrackItemAction_KeyPress;
      this.KeyUp += ReshapeTrackItemAction_KeyUp;
      this.Paint += ReshapeTrackItemAction_Paint;
      this.Initialize += ReshapeTrackItemAction_Initialize;
      this.Finalized += ReshapeTrackItemAction_Finalize;
    }
   
   #region // Events -----------------------------------------------------------------
    static readonly object EditVertexEventKey = new object();
     public event EditVertexEventHandler EditVertex
    {
      add    { Events.AddHandler(EditVertexEventKey, value);    }
      remove { Events.RemoveHandler(EditVertexEventKey, value); }
    }
    protected void OnEditVertex(TrackItem trackItem,  int pp, ref bool changed)
    {
    }
    /// <summary>
    /// True when at least one EditVertex handler is subscribed; MenuEditClick does nothing without
    /// one.
    /// </summary>
    public bool OnIsEditVertex()
    {
      return (Events[EditVertexEventKey] as EditVertexEventHandler) != null;
    }
   #endregion

    #region // Actions Handlers---------------------------------------------------------
    /// <summary>
    /// The cases are tried in order: rotate-center placement, Ctrl frame selection, dropping an
    /// active drag, and finally picking a vertex, a segment or a new item.
    /// </summary>
    void ReshapeTrackItemAction_MouseDown(object sender, MouseEventArgs e)
    {
      Track track = null;
      int oid = 0;
      int pointCode = -1;
      // Only the left button acts here, so right clicks are left to the context menu.
      if ((e.Button & MouseButtons.Left) == 0) return;
      if (_MovingCenterOfRot)
      {
        // The flag is cleared before placing the point so that later mouse moves stop dragging the
        // rotate center.
        _MovingCenterOfRot = false;
        SnapType snapType;
        PointReal sp, op, snapPoint = Commander.GetSnappedPoint(out snapType, out sp, out op);
        Globals.Preferences.GRotatePoint = snapPoint;
        DrawSelectionRubberBanding(null, false);
        return;
      }

      PointReal pt;
      bool isShift = (Control.ModifierKeys & Keys.Shift) != 0;
      bool isControl = (Control.ModifierKeys & Keys.Control) != 0;
      bool isAlt = (Control.ModifierKeys & Keys.Alt) != 0;
      // Ctrl alone on an already selected item that is not being dragged starts a frame; once
      // framing has started, any left click continues it whatever the modifiers.
      if (_IsFraming || (!_Reshaping && isControl && !isShift && !isAlt && _IsOneSelected))
      {
        if (!_IsFraming)
        {
          // First corner: SetFrameCurrentPoint at index 0 puts both corners on the click, and the
          // index then moves to 1 for the second click.
          _FrameCurrentIndex = 0;
        }
        pt = Commander.CurrentPoint;
        SetFrameCurrentPoint(pt);
        if (_FrameCurrentIndex >= 1)
        {
          RectReal r = new RectReal();
          r.Emin = _Frame.Points[0];
          r.Emax = _Frame.Points[1];
          r = Globals.ReorderRect2D(r);
          TrackItem trackItem = _CurrentTrack.LoadTrackItem(_CurrentOid);
          Vector v = trackItem.GetControlPoints();
          // Each Line-type control point inside the box is toggled. Example: vertices 2 and 3 lie
          // in the box and {2} is selected, so the result is {3}.
          for (int i = 0; i < v.Count; i++)
          {
            if (trackItem.GetControlPointType(i) == ControlPointType.Line && Globals.IsPointInBox2D(v[i], r))
            {
              if (_SelectedVertices.IndexOfValue(i) < 0)
              {
                _SelectedVertices.Add(i);
              }
              else
              {
                _SelectedVertices.DeleteValue(i);
              }
            }
          }
          _IsFraming = false;
          DrawSelectionRubberBanding(null, false);
          return;
        }
        _FrameCurrentIndex += 1;
        if (_FrameCurrentIndex > 0)
        {
          this.Caption = "other corner";
        }
        _IsFraming = true;
        DrawSelectionRubberBanding(null, false);
        return;
      }

      // Get current mouse point
      PointReal currentPoint;
      SnapType snapT;
      PointReal sp1,op1;
      // The snapped point serves both as the drop position of an active drag and as the pick
      // position for a new grab.
      currentPoint = Commander.GetSnappedPoint(out snapT, out sp1, out op1);
      _NewPoint = currentPoint;

      // Second click of a drag: the Ctrl angle snap is applied, then applyTransform = true writes
      // the item to its track and records undo.
      if (_Reshaping)
      {
        AdjustAngle();
        DrawSelectionRubberBanding(null, true);
        Commander.TrackControl.Repaint();
        _Reshaping = false;
        Caption = "Select vertex to modify";
        if (_PickedSegment)
        {
          _PickedSegment = false;
        }
      }
      else
      {
        bool pointCodeSucceed = false;
        bool withIn = false;
        if (_IsOneSelected)
        {
          TrackItem trackItem = _CurrentTrack.LoadTrackItem(_CurrentOid);
          if (trackItem != null)
          {
            // Tolerance in world units: half the aperture in pixels, converted per axis, takes the
            // larger axis and is scaled by √2 so a click at a corner of the pixel square still
            // counts. Example: 4 px = 0.5 X units and 0.4 Y units gives 0.5 × 1.414 ≈ 0.707.
            int aperture = Globals.Preferences.ApertureWidth / 2; // in scanner pixel
            PointReal np = new PointReal(Commander.TrackControl.Grapher.DistToRealX(aperture), Commander.TrackControl.Grapher.DistToRealY(aperture));
            double delta = (np.X > np.Y ? np.X : np.Y); // the delta is the largest distance from control point will be 45 degrees
            delta = Math.Sqrt(2) * delta;
            double realDist=0;
            // Control points are tested first. This call also places the anchor of _LineTransform,
            // and it returns -3 when no point is close enough.
            pointCode = MyOwnPointCode(trackItem, currentPoint, delta, ref realDist, true);
            if (pointCode >= 0 && realDist <= delta)
            {
              pointCodeSucceed = true;
              withIn = true;
              _PickedSegment = false;
              track = _CurrentTrack;
              oid = _CurrentOid;
            }
            else
            {
              if (trackItem.Points.Count > 1)
              {
                // When no control point is hit, a PointCode result of -1 is treated as a segment
                // hit, and the segment's first index is read from Globals.Preferences.GNumPoint.
                pointCode = trackItem.PointCode(currentPoint, delta, ref realDist, false, false);
                if (pointCode == -1)
                {
                  _SegmentIdx1 = Globals.Preferences.GNumPoint;
                  // The second index wraps to 0 after the last point, so the closing segment can
                  // be picked as well. Example: with 5 points, index 4 pairs with 0.
                  _SegmentIdx2 = _SegmentIdx1 == trackItem.Points.Count - 1 ? 0 : _SegmentIdx1 + 1;
                  double ang = Globals.Angle2D(trackItem.Points[_SegmentIdx1], trackItem.Points[_SegmentIdx2]);
                  // Drag offsets are measured from this foot point, so the segment moves by
                  // exactly the cursor's displacement.
                  _StartPoint = Globals.Perpend(currentPoint, trackItem.Points[_SegmentIdx1], trackItem.Points[_SegmentIdx2]);
                  pointCodeSucceed = true;
                  withIn = true;
                  _PickedSegment = true;
                  _LineTransform.Points[0] = _StartPoint;
                  _LineTransform.Points[1] = _StartPoint;
                  track = _CurrentTrack;
                  oid = _CurrentOid;
                }
              }
            }
          }
        }
        // The click missed the selected item, so a fresh search runs; the vertex selection and the
        // shared rotate point are cleared first.
        if (!pointCodeSucceed)
        {
          if (_IsOneSelected)
          {
            // The stacked list is created, cleared or dropped only when an item was selected.
            if (Commander.TrackControl.StackedSelect)
            {
              if (_StackedSelList == null)
              {
                _StackedSelList = new System.Collections.Generic.List<TrackOidPair>();
              }
              else
              {
                _StackedSelList.Clear();
              }
            }
            else
            {
              if (_StackedSelList != null)
              {
                _StackedSelList.Clear();
                _StackedSelList = null;
              }
            }
          }
          Globals.Preferences.GRotatePoint = PointReal.Invalid;
          _SelectedVertices.Clear();
          withIn = Commander.TrackControl.FindTrackItem(currentPoint.X, currentPoint.Y, _Aperture, string.Empty, out track, out oid, out pointCode, _StackedSelList, FindOptions.None);
          // Cycling through overlapping items: if the current item is among the hits, the next one
          // is taken, wrapping around. Example: hits [A, B, C] with B current give C, and with C
          // current give A.
          if (withIn && _StackedSelList != null && _StackedSelList.Count > 1)
          {
            for (int i = 0; i < _StackedSelList.Count; i++)
            {
              TrackOidPair pair = _StackedSelList[i];
              if (_CurrentTrack == pair.Track && _CurrentOid == pair.Oid)
              {
                int m = i < _StackedSelList.Count - 1 ? i + 1 : 0;
                pair = _StackedSelList[m];
                track = pair.Track;
                oid = pair.Oid;
                break;
              }
            }
          }
          // Cleared so that any hit below goes through the fresh-selection branch.
          _IsOneSelected = false;
        }
        if (withIn)
        {
          if (_IsOneSelected)
          {
            _CurrentTrack = track;
            _CurrentOid = oid;
            if (pointCode >= 0)
            {
              _CurrentIndex = pointCode;
              // Shift-click only adds the vertex to the selection and returns without starting a
              // drag.
              if (isShift && !isControl && !isAlt)
              {
                if (_SelectedVertices.IndexOfValue(pointCode) < 0)
                {
                  _SelectedVertices.Add(pointCode);
                }
                return;
              }
              // A click on a vertex that is already selected keeps the whole selection so all of
              // them move together; otherwise the selection becomes that one vertex.
              if (_SelectedVertices.IndexOfValue(pointCode) < 0)
              {
                _SelectedVertices.Clear();
                _SelectedVertices.Add(pointCode);
              }
              _Reshaping = true;
              Caption = "Move to point (Hold down ALT key to change rotate origin):";
            }
            else if (_PickedSegment)
            {
              _SelectedVertices.Clear();
              _CurrentIndex = -1;
              _Reshaping = true;
              Caption = Strings.ReshapeAction_MoveTo;
            }
            else
            {
              _SelectedVertices.Clear();
              _CurrentIndex = -1;
              _Reshaping = false;
              _PickedSegment = false;
              Caption = Strings.ReshapeAction_SelVertex;
            }
            DrawSelectionRubberBanding(null, false);
          }
          else
          {
            // A fresh selection only selects the item; a further click is needed to grab one of
            // its vertices.
            _CurrentTrack = track;
            _CurrentOid = oid;
            _IsOneSelected = true;
            _SelectedVertices.Clear();
            _Reshaping = false;
            Caption = Strings.ReshapeAction_SelVertex;
            DrawSelectionRubberBanding(null, false);
          }
        }
        else
        {
          // A click on empty space drops the item and any drag.
          _IsOneSelected = false;
          _Reshaping = false;
          _CurrentTrack = null;
          _CurrentOid = -1;
        }
      }
    }
    void ReshapeTrackItemAction_MouseMove(object sender, MouseEventArgs e)
    {
      // Runs first so that the popup follows a change of the active track control.
      AdjustPopup();
      PointReal currentPoint;

      if (_MovingCenterOfRot && !_Reshaping && !_IsFraming)
      {
        SnapType type;
        PointReal sp, op;
        currentPoint = Commander.GetSnappedPoint(out type, out sp, out op);
        
        DrawSelectionRubberBanding(null, false);
        Globals.Preferences.GRotatePoint = currentPoint;
        DrawSelectionRubberBanding(null, false);
        return;
      }
      // Drag preview: the grabbed point follows the snapped cursor, and because applyTransform is
      // false nothing is saved to the track.
      if (_Reshaping)
      {
        SnapType type;
        PointReal sp, op;
        currentPoint = Commander.GetSnappedPoint(out type, out sp, out op);
        _NewPoint = currentPoint;
        AdjustAngle();
        DrawSelectionRubberBanding(null, false);
        // The rubber line ends at the raw snapped point, not at the angle-snapped _NewPoint.
        _LineTransform.Points[1] = currentPoint;
        RubberLineTransform(null);
        return;
      }

      if (_IsFraming)
      {
        currentPoint = Commander.CurrentPoint;
        SetFrameCurrentPoint(currentPoint);
        DrawSelectionRubberBanding(null, false);
      }
    }
    /// <summary>
    /// Only repaints, because a drag ends on the next MouseDown and not on button release.
    /// </summary>
    void ReshapeTrackItemAction_MouseUp(object sender, MouseEventArgs e)
    {
      Commander.TrackControl.Invalidate();
    }
    /// <summary>
    /// Any key press cancels the innermost mode: rotate-center move (with the old point restored),
    /// framing, an active drag, else the vertex selection, and with none of these it finishes the
    /// tool.
    /// </summary>
    void ReshapeTrackItemAction_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (_MovingCenterOfRot)
      {
        _MovingCenterOfRot = false;
        Globals.Preferences.GRotatePoint = _OldRotPoint;
      }
      else if (_IsFraming)
      {
        _IsFraming = false;
      }
      else if (!_Reshaping)
      {
        if (_IsOneSelected && _SelectedVertices.Count > 0)
        {
          _SelectedVertices.Clear();
          DrawSelectionRubberBanding(null, false);
          return;
        }
        this.Finished = true;
      }
      else
      {
        _Reshaping = false;
      }
      // Every path that reaches here also drops the vertex selection.
      _SelectedVertices.Clear();
      Commander.TrackControl.Invalidate();
    }
    /// <summary>
    /// Ctrl+Left/Right steps the single selected vertex to its neighbouring index; plain arrow keys
    /// nudge that vertex by one screen pixel and save it to the track at once.
    /// </summary>
    void ReshapeTrackItemAction_KeyUp(object sender, KeyEventArgs e)
    {
      int vectorIndex;
      TrackItem trackItem;
      double realDist;
      PointReal  pNew;
      TrackControl tc = Commander.TrackControl;

      if (e.Control)
      {
        if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
        {
          if (_CurrentTrack == null || _SelectedVertices.Count > 1 || tc == null) return;
          // With no vertex selected the index becomes 0 for either key; steps stop at 0 and at
          // Count - 1 without wrapping.
          vectorIndex = _SelectedVertices.Count == 1 ? _SelectedVertices[0] : -1;
          trackItem = _CurrentTrack.LoadTrackItem(_CurrentOid);
          if (e.KeyCode == Keys.Right)
          {
            if (vectorIndex < 0)
            {
              vectorIndex = 0;
            }
            else if (vectorIndex < trackItem.Points.Count - 1)
            {
              vectorIndex += 1;
            }
          }
          else if (e.KeyCode == Keys.Left)
          {
            if (vectorIndex < 0)
            {
              vectorIndex = 0;
            }
            else if (vectorIndex > 0)
            {
              vectorIndex -= 1;
            }
          }
          _SelectedVertices.Clear();
          _SelectedVertices.Add(vectorIndex);
          tc.Refresh();
          return;
        }
      }
      if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
      {
        if (tc == null || _SelectedVertices.Count != 1) return;
        // One pixel converted along X is used as the step for both axes.
        realDist = tc.Grapher.DistToRealX(1);
        vectorIndex = _SelectedVertices[0];
        trackItem = _CurrentTrack.LoadTrackItem(_CurrentOid);
        Vector v = trackItem.GetControlPoints();
        pNew = v[vectorIndex];
        // _Reshaping is put back in the finally block even if updating the item throws.
        bool oldReshaping = _Reshaping;
        try
        {
          switch (e.KeyCode)
          {
            case Keys.Down:
              pNew = new PointReal(pNew.X, pNew.Y - realDist);
              break;
            case Keys.Up:
              pNew = new PointReal(pNew.X, pNew.Y + realDist);
              break;
            case Keys.Right:
              pNew = new PointReal(pNew.X + realDist, pNew.Y);
              break;
            case Keys.Left:
              pNew = new PointReal(pNew.X - realDist, pNew.Y);
              break;
          }
          trackItem.UpdateControlPoint(vectorIndex, pNew);
          trackItem.UpdateBounds();
          _CurrentTrack.UpdateTrackItem(_CurrentOid, trackItem);
          tc.Refresh();
        }
        finally
        {
          _Reshaping = oldReshaping;
        }
      }
    }
    /// <summary>
    /// Redraws the selected item and any active drag line on each paint, onto the control that
    /// raised the event.
    /// </summary>
    void ReshapeTrackItemAction_Paint(object sender, PaintEventArgs e)
    {
      if (_IsOneSelected)
      {
        DrawSelectionRubberBanding(sender, false);
        if (_Reshaping)
        {
          RubberLineTransform(sender);
        }
      }
    }

    #endregion
   
    #region // Properties-----------------------------------------------------------------

    public bool UsePopup
    {
      get { return _UsePopupMenu; }

      // True installs _Popup on the control; false puts back the menu the control had before.
      set
      {
        // _TrackControl is only set in Initialize; before that, Initialize applies the stored value.
        if (_TrackControl != null)
        {
          _TrackControl.ContextMenu = value ? _Popup : _OldContextMenu;
        }
        _UsePopupMenu = value;
      }
    }

    #endregion

    #region // Helpers-------------------------------------------------------------------
    /// <summary>
    /// Runs on activation: clears the control's own selection, builds the popup on the first
    /// activation only, and saves the control's current menu before replacing it.
    /// </summary>
    void ReshapeTrackItemAction_Initialize(object sender, System.EventArgs e)
    {
      this.Cursor = GlobalResources.crDrawCross;
      this.Caption = Strings.ReshapeAction_Info;
      TrackControl trackControl = Commander.TrackControl;
      if (trackControl != null && trackControl.Selection.Count > 0)
      {
        trackControl.Selection.Clear();
        trackControl.Repaint();
      }
      if (_Popup == null)
      {
        _Popup = new ContextMenu();
        _Popup.Popup += this.BeforePopup;
        MenuItem item;

        item = new MenuItem(Strings.ReshapeAction_Insert);
        item.Click += this.MenuAddClick;
        _Popup.MenuItems.Add(item);

        item = new MenuItem(Strings.ReshapeAction_Delete);
        item.Click += this.MenuDeleteClick;
        _Popup.MenuItems.Add(item);

        item = new MenuItem(Strings.ReshapeAction_Edit);
        item.Click += this.MenuEditClick;
        _Popup.MenuItems.Add(item);

        item = new MenuItem("-");
        _Popup.MenuItems.Add(item);

        item = new MenuItem(Strings.ReshapeAction_MoveCenterRot);
        item.Click += this.MenuMoveCenterOfRotClick;
        _Popup.MenuItems.Add(item);
      }
      _TrackControl = trackControl;
      // The old menu is saved before _Popup is installed, so that Finalize and UsePopup can
      // restore it.
      _OldContextMenu = _TrackControl.ContextMenu;
      if (_UsePopupMenu)
      {
        _TrackControl.ContextMenu = _Popup;
      }
     }
    /// <summary>
    /// Drops the edited item, restores the control's menu and invalidates the shared rotate point.
    /// </summary>
    void ReshapeTrackItemAction_Finalize(object sender, System.EventArgs e)
    {
      _CurrentTrack = null;
      _CurrentOid = 0;
      _IsOneSelected = false;
      _Reshaping = false;
      if (_TrackControl != null)
      {
        _TrackControl.ContextMenu = _OldContextMenu;
        _TrackControl = null;
      }
      _Reshaping = false;
      Globals.Preferences.GRotatePoint = PointReal.Invalid;
    }

    public void MenuMoveCenterOfRotClick(object sender, EventArgs e)
    {
      // Ignored during a drag or a frame; the current point is saved so that a key press can
      // restore it.
      if (_Reshaping || _IsFraming) return;
      _OldRotPoint = Globals.Preferences.GRotatePoint;
      _MovingCenterOfRot = true;
    }

    /// <summary>
    /// With Ctrl held while a Rotate-type handle is dragged, the direction from the rotation center
    /// is snapped to a multiple of π/8 and the distance is kept. Example: 0.5 rad / 0.3927 ≈ 1.27,
    /// which rounds to 1 and gives 0.3927 rad (22.5°).
    /// </summary>
    void AdjustAngle()
    {
      double ang, d, da;
      TrackItem ti = _CurrentTrack.LoadTrackItem(_CurrentOid);
      if ((Control.ModifierKeys & Keys.Control) != 0 && ti.GetControlPointType(_CurrentIndex) == ControlPointType.Rotate)
      {
        da = Math.PI / 8.0;
        ang = Math.Round(Globals.Angle2D(_LineTransform.Points[0], _NewPoint) / da) * da;
        d = Globals.Dist2D(_LineTransform.Points[0], _NewPoint);
        _NewPoint = new PointReal(_LineTransform.Points[0].X + d * Math.Cos(ang), _LineTransform.Points[0].Y + d * Math.Sin(ang));
      }
    }

    /// <summary>
    /// When Commander switches to another track control, the old control gets its menu back and the
    /// new one receives _Popup.
    /// </summary>
    void AdjustPopup()
    {
      if (_TrackControl == null || Commander.TrackControl == _TrackControl) return;
      _TrackControl.ContextMenu = _OldContextMenu;
      _TrackControl = Commander.TrackControl;
      _OldContextMenu = _TrackControl.ContextMenu;
      _TrackControl.ContextMenu = _Popup;
    }
    /// <summary>
    /// Every menu entry, rotate-center move included, is enabled only while an item is selected.
    /// </summary>
    void BeforePopup(object sender, EventArgs e)
    {
      for (int i = 0; i < _Popup.MenuItems.Count; i++)
      {
        _Popup.MenuItems[i].Enabled = _IsOneSelected;
      }
    }
    /// <summary>
    /// Returns the index of the nearest control point within Aperture, tested after applying the
    /// item's TransformMatrix, or -3 if there is none; on equal distances the earlier index is
    /// kept. It also anchors _LineTransform at that point, or for a Rotate handle at the last
    /// RotCenter point.
    /// </summary>
    int MyOwnPointCode(TrackItem trackItem,PointReal Pt, double Aperture, ref double Distance, bool SelectPickingInside)
    {
      bool exclude = false;
      int Result = -3;
      // The starting bound lies just above the aperture, so any point within the aperture can win
      // the first comparison.
      double Distance0 = Math.Min(double.MaxValue, Aperture + 1);
      Vector vector = trackItem.GetControlPoints();
      for (int i = 0; i < vector.Count; i++)
      {
        if (Globals.IsNearPoint2D(Pt, Globals.TransformPoint2D(vector[i], trackItem.TransformMatrix), Aperture, ref Distance) && Distance < Distance0)
        {
          Result = i;
          Distance0 = Distance;
          exclude = false;
          if (trackItem.GetControlPointType(i) == ControlPointType.Rotate)
          {
            for (int j = vector.Count - 1; j >= 0; j--)
            {
              if (trackItem.GetControlPointType(j) == ControlPointType.RotCenter)
              {
                _LineTransform.Points[0] = vector[j];
                _LineTransform.Points[1] = vector[j];
                exclude = true;
                break;
              }
            }
          }
          if (!exclude)
          {
            _LineTransform.Points[0] = vector[i];
            _LineTransform.Points[1] = vector[i];
          }
        }
      }
      return Result;
    }
    /// <summary>
    /// Sets the current corner and copies the point into every later corner, so the first click
    /// makes a zero-size frame that grows as the mouse moves.
    /// </summary>
    void SetFrameCurrentPoint(PointReal Pt)
    {
      _Frame.Points[_FrameCurrentIndex] = Pt;
      for (int i = _FrameCurrentIndex + 1; i < _Frame.Points.Count; i++)
      {
        _Frame.Points[i] = Pt;
      }
    }

    /// <summary>
    /// Adds the drag line to the rubber list of the painting control, or of Commander's control
    /// when sender is null.
    /// </summary>
    void RubberLineTransform(object sender)
    {
      TrackControl trackControl = (sender == null) ? Commander.TrackControl : (sender as TrackControl);
      if (sender == null)
      {
        Commander.TrackControl.Add2RubberList(_LineTransform, false, false, false);
      }
      else
      {
        trackControl.Add2RubberList(_LineTransform, false, false, false);
      }
    }

     /// <summary>
     /// Draw selection rubber-banding.
     /// </summary>
    public void DrawSelectionRubberBanding(object sender, bool applyTransform)
    {
      // With sender null, drawing goes to Commander's current control; otherwise it goes to the
      // control that raised Paint.
      TrackControl trackControl = (sender == null) ? Commander.TrackControl : (sender as TrackControl);
      if (trackControl == null) return;
      if (_IsFraming)
      {
        // Frame can drawing on any thing
        if (sender == null)
        {
          Commander.TrackControl.Add2RubberList(_Frame, false, false, false);
        }
        else
        {
          trackControl.Add2RubberList(_Frame, false, false, false);
        }
      }
      TrackItem trackItem = _CurrentTrack.LoadTrackItem(_CurrentOid);
      trackItem.SelectedVertices = _SelectedVertices;
      trackItem.UpdateBounds();
      MatrixReal m;
      bool hideNumber;
      Vector vector = trackItem.GetControlPoints();
      hideNumber = trackControl.HideVertexNumber;
      // While dragging, the loaded item is changed before drawing: a picked segment is translated
      // as a whole, and otherwise the grabbed point moves to _NewPoint.
      if (_Reshaping)
      {
        if (_PickedSegment)
        {
          m = Globals.Translate2D(_NewPoint.X - _StartPoint.X, _NewPoint.Y - _StartPoint.Y);
          trackItem.Points[_SegmentIdx1] = (Globals.TransformPoint2D(trackItem.Points[_SegmentIdx1], m));
          trackItem.Points[_SegmentIdx2] = (Globals.TransformPoint2D(trackItem.Points[_SegmentIdx2], m));
        }
        else
        {
          // Dragging a Line vertex shifts every selected Line vertex by the same offset. Example:
          // the grabbed vertex (2,3) moves to (5,3), so dx = 3 and a selected vertex at (7,1) goes
          // to (10,1); other point types move alone.
          if (trackItem.GetControlPointType(_CurrentIndex) == ControlPointType.Line)
          {
            double dx = _NewPoint.X - vector[_CurrentIndex].X;
            double dy = _NewPoint.Y - vector[_CurrentIndex].Y;
            for (int i = 0; i < _SelectedVertices.Count; i++)
            {
              if (trackItem.GetControlPointType(_SelectedVertices[i]) == ControlPointType.Line)
              {
                var  pNew = new PointReal(vector[_SelectedVertices[i]].X + dx, vector[_SelectedVertices[i]].Y + dy);
                trackItem.UpdateControlPoint(_SelectedVertices[i], pNew);
              }
            }
          }
          else
          {
            trackItem.UpdateControlPoint(_CurrentIndex, _NewPoint);
          }
          if (applyTransform)
          {
            if (!Globals.Preferences.GRotatePoint.IsInvalid())
            {
              // Dropping a RotCenter point while a rotate point is set moves the shared rotate
              // point with it.
              if (trackItem.GetControlPointType(_SelectedVertices[0]) == ControlPointType.RotCenter)
              {
                Globals.Preferences.GRotatePoint = _NewPoint;
              }
            }
          }
          trackItem.SelectedVertices = _SelectedVertices;
         }
        // Vertex numbers are hidden while the drag is drawn and restored from hideNumber
        // afterwards.
        trackControl.HideVertexNumber = true;
        trackControl.TracksSource.OnTrackItemChanged(_CurrentTrack, _CurrentOid);
      }
      trackItem.UpdateExtensionFromControlPts();
      if (_MovingCenterOfRot)
      {
        trackControl.HideVertexNumber = true;
      }
      if (sender == null)
      {
        // A locked track is drawn with the lock flag, and handles are passed as shown only when no
        // drag is active.
        Commander.TrackControl.Add2RubberList(trackItem, !_CurrentTrack.Unlocked, true, !_Reshaping);
      }
      else
      {
        trackControl.Add2RubberList(trackItem, !_CurrentTrack.Unlocked, true, !_Reshaping);
      }
      if (_Reshaping)
      {
        trackControl.HideVertexNumber = hideNumber;
      }
      // Only on the dropping click and only for an unlocked track is an undo record taken and the
      // changed item stored back.
      if (applyTransform && _CurrentTrack.Unlocked)
      {
        trackControl.Undo.UnTransform(_CurrentTrack, _CurrentOid);
        trackItem.UpdateBounds();
        _CurrentTrack.UpdateTrackItem(_CurrentOid, trackItem);
        if (applyTransform && trackControl.TracksSource.OnIsTrackItemTransformed())
        {
          trackControl.TracksSource.OnTrackItemTransformed(_CurrentTrack, _CurrentOid);
        }
      }
    }
     #endregion


    #region // Menu Handlers -----------------------------------------------------------
    /// <summary>
    /// Inserts the snapped cursor point into the first pair of consecutive points whose segment
    /// lies within tolerance; the closing segment from last to first is not tested.
    /// </summary>
    public void MenuAddClick(object sender, EventArgs e)
    {
      if(_CurrentTrack == null) return;
      // insert new
      PointReal currentPoint;
      SnapType snapT;
      PointReal sp,op;
      currentPoint = Commander.GetSnappedPoint(out snapT, out sp, out op);
      TrackControl trackControl = Commander.TrackControl;
      int aperture = _Aperture/2; // in scanner pixel
      PointReal np = new PointReal(trackControl.Grapher.DistToRealX(aperture), trackControl.Grapher.DistToRealY(aperture));
      double delta = (np.X > np.Y ? np.X : np.Y);// the delta is the largest distance from control point will be 45 degrees
      delta = Math.Sqrt(2)*delta;
      Vector v = new Vector(2);
      double realDist=0;
      int i;
      TrackItem ti = _CurrentTrack.LoadTrackItem(_CurrentOid);
      try
      {
        for (i = 0; i < ti.Points.Count - 1; i++)
        {
          v[0] = ti.Points[i];
          v[1] = ti.Points[i + 1];
          realDist = 0;
          // A PointOnPolyLine2D result of -2 or more is treated as a hit.
          if (v.PointOnPolyLine2D(currentPoint, ref realDist, delta, Globals.IDENTITY_MATRIX2D) >= -2)
          {
            trackControl.Undo.UnTransform(_CurrentTrack, _CurrentOid);
            ti.Points.Insert(i + 1, currentPoint);
            ti.UpdateBounds();
            _CurrentTrack.UpdateTrackItem(_CurrentOid, ti);
            break;
          }
        }
      }
      finally
      {
        // Redrawn in finally, so the view is refreshed even when nothing was inserted or an
        // exception occurs.
        DrawSelectionRubberBanding(null, false);
      }
    }
    /// <summary>
    /// Removes the point under the cursor, using the unsnapped current point, only on an unlocked
    /// track, with an undo record taken first.
    /// </summary>
    public void MenuDeleteClick(object sender, EventArgs e)
    {
      if(_CurrentTrack == null) return;

      PointReal currentPoint = Commander.CurrentPoint;
      // delete it
      TrackItem trackItem = _CurrentTrack.LoadTrackItem(_CurrentOid);
      int aperture = Globals.Preferences.ApertureWidth/2; // in scanner pixel
      TrackControl trackControl = Commander.TrackControl;
      var np = new PointReal(trackControl.Grapher.DistToRealX(aperture), trackControl.Grapher.DistToRealY(aperture));
      double delta = (np.X > np.Y ? np.X : np.Y);// the delta is the largest distance from control point will be 45 degrees
      delta = Math.Sqrt(2)*delta;
      double realDist=0;
      int pp = trackItem.PointCode(currentPoint, delta, ref realDist, false, false);
      if (pp >= 0 && realDist <= delta && _CurrentTrack.Unlocked)
      {
        trackControl.Undo.UnTransform(_CurrentTrack, _CurrentOid);
        trackItem.Points.RemoveAt(pp);
        trackItem.UpdateBounds();
        _CurrentTrack.UpdateTrackItem(_CurrentOid, trackItem);
        DrawSelectionRubberBanding(null, false);
      }
    }
    /// <summary>
    /// Offers the vertex under the cursor to the EditVertex subscribers; the item is saved only if
    /// changed comes back true.
    /// </summary>
    public void MenuEditClick(object sender, EventArgs e)
    {
      if(_CurrentTrack == null) return;

      PointReal currentPoint = Commander.CurrentPoint;
      TrackItem trackItem = _CurrentTrack.LoadTrackItem(_CurrentOid);
      int aperture = Globals.Preferences.ApertureWidth/2; // in scanner pixel
      TrackControl trackControl = Commander.TrackControl;
      var np = new PointReal(trackControl.Grapher.DistToRealX(aperture), trackControl.Grapher.DistToRealY(aperture));
      double delta = (np.X > np.Y ? np.X : np.Y);// the delta is the largest distance from control point will be 45 degrees
      delta = Math.Sqrt(2)*delta;
      double realDist=0;
      int pp = trackItem.PointCode(currentPoint, delta, ref realDist, false, false);
      if (pp >= 0 && realDist <= delta)
      {
        bool changed = false;
        if (this.OnIsEditVertex())
        {
          OnEditVertex(trackItem, pp, ref changed);
          if (changed)
          {
            trackItem.UpdateBounds();
            _CurrentTrack.UpdateTrackItem(_CurrentOid, trackItem);
            DrawSelectionRubberBanding(null, false);
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// Releases the components container created in InitializeComponent, then the base resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new Container();
    }
  }
}
