/*
 * Lets the user build a map shape point by point from mouse clicks, with snapping, optional
 * orthogonal and square constraints, and an aspect-ratio lock for images. Init hooks the handlers.
 * While the cursor moves, SetCurrentPoint keeps the point at _CurrentIndex under the cursor and
 * DrawShapeRubberToAll redraws it on the rubber list. A click commits that point in AddPoint.
 * Shapes whose point list cannot grow are completed there once their last slot is filled; growable
 * shapes wait for Return in the key handler. A completed shape goes to the tracking callback or
 * ActionAddNewShape, and then the action either ends or restarts for another shape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
  [ToolboxItem(false)]
  public class AddShapeAction : Action
  {
    /// <summary>
    /// Index of the point that follows the cursor; the points before it are committed, so it also
    /// counts committed points.
    /// </summary>
    private int _CurrentIndex;
    /// <summary>
    /// Set only through ImageSize; when true, the second point is forced to keep the image's
    /// height-to-width ratio.
    /// </summary>
    private bool _IsImage;

    // Indicates if Add should call DrawRubberShape
    private bool _DrawImmediately;

    // Shape to Add
    private BaseShape _Shape;

    // Image dims in pixels
    private Size _ImgDims;

    /// <summary>
    /// Mouse arguments from the last call that supplied them, reused when paint or backspace redraw
    /// without mouse input.
    /// </summary>
    private MouseEventArgs2D lme;

    private IContainer components;

    public AddShapeAction()
    {
      InitializeComponent();
      Init();
    }

    /// <summary>
    /// Adding to the container first makes the container dispose this action along with its own
    /// components.
    /// </summary>
    public AddShapeAction(IContainer container)
    {
      container.Add(this);

      InitializeComponent();

      Init();
    }

    /// <summary>
    /// Called by both constructors, so each instance subscribes its handlers exactly once.
    /// </summary>
    private void Init()
    {
      // Rubber shape is drawn inside the Actions event handlers
      MouseDrawElements = MouseDrawElements.Control;
      CanDoOsnap = true;
      CanDoAccuDraw = true;
      MouseDown += AddShapeAction_MouseDown;
      MouseMove += AddShapeAction_MouseMove;
      KeyPress += AddShapeAction_KeyPress;
      Paint += AddShapeAction_Paint;
      Initialize += AddShapeAction_Initialize;
      Finalized += AddShapeAction_Finalize;
      ActionDoCommand += AddShapeAction_ActionDoCommand;
    }

    /// The shape we're adding
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public BaseShape Shape
    {
      get
      {
        return _Shape;
      }
      set
      {
        _Shape = value;
        // A null shape leaves _DrawImmediately and Globals.GlobalTempShape as they were.
        if (_Shape == null)
          return;

        // These two shapes will be drawn immediately
        _DrawImmediately = _Shape is PlaceShape || _Shape is BlockShape;
        Globals.GlobalTempShape = _Shape;
      }
    }

    // Image Width, Height
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Size ImageSize
    {
      get { return _ImgDims; }
      set
      {
        _ImgDims = value;
        // Both sides must be non-zero, so Size(0, 300) turns the ratio lock off.
        _IsImage = (_ImgDims.Width != 0 && _ImgDims.Height != 0);
      }
    }

    /// <summary>
    /// Only the index is reset, not the points, so any leftover points are overwritten by the next
    /// SetCurrentPoint.
    /// </summary>
    private void AddShapeAction_Initialize(object sender, EventArgs e)
    {
      Cursor = GlobalResources.crDrawCross;
      _CurrentIndex = 0;
      ExpectedDataType = InputType.Point;
      SetAddActionCaption();
    }

    private void AddShapeAction_Finalize(object sender, EventArgs e)
    {
      Globals.GlobalTempShape = null;
    }

    /// <summary>
    /// With a null viewer, the shape and any extra elements from OnDrawingShape go to every
    /// viewer's rubber list; otherwise they go only to the given viewer. Paint passes invalidate
    /// false, because invalidating during a paint would request another one.
    /// </summary>
    private void DrawShapeRubberToAll(bool invalidate, Core.MouseEventArgs2D e, BaseMapControl mapViewer)
    {
      if (e == null)
        e = lme; // retains last point during AccuDraw driven data input
      else
        lme = e;

      // Stays null unless OnDrawingShape fills it through the ref parameter.
      ShapeList slist = null;
      if (mapViewer == null)
      { // all viewers
        Commander.Add2RubberListAll(_Shape, false, false, false);
        // The following call is where the elements (leads) are added/refreshed
        if (e != null)
        {
          Commander.OnDrawingShape(this, e, _Shape, _CurrentIndex, ref slist);
          if (slist != null)
            Commander.Add2RubberListAll(slist, false, false, false);
        }
        if (invalidate)
          Commander.InvalidateAll();
      }
      else
      {
        mapViewer.GraphicMaster.Add2RubberList(_Shape, false, false, false);
        if (e != null)
        {
          Commander.OnDrawingShape(this, e, _Shape, _CurrentIndex, ref slist);
          if (slist != null)
            mapViewer.GraphicMaster.Add2RubberList(slist, false, false, false);
        }
        if (invalidate)
          mapViewer.Invalidate();
      }
    }

    /// Conditionaly adjust this points current position so that it draws
    /// orthogonal to last point
    private void SetCurrentPoint(PointReal point, bool orto)
    {
      // The orthogonal adjustment applies only to polylines and polygons once a previous vertex
      // exists to align with.
      if (orto && _CurrentIndex > 0)
        if (_Shape is PolylineShape || _Shape is PolygonShape)
          point = Globals.ChangeToOrtogonal(_Shape.Points[_CurrentIndex - 1], point);

      // Example: SplineSegs 40 at index 5 gives 40/5 = 8, which is below 10, so SplineSegs becomes
      // 5*10+100 = 150.
      if (_Shape is SplineShape && _CurrentIndex > 0)
        if (Globals.Preferences.SplineSegs / _CurrentIndex < 10) // 10 is arbitrary designed, just to have an unambiguous curve esstential for precise selection
          Globals.Preferences.SplineSegs = _CurrentIndex * 10 + 100;

      // Grows the list so the index is valid; for example, index 2 with Count 2 calls SetCount(3).
      if (_CurrentIndex > _Shape.Points.Count - 1)
        _Shape.Points.SetCount(_CurrentIndex + 1);
      _Shape.Points[_CurrentIndex] = point;

      // Fixed-count shapes already have slots past the index; collapsing them onto the cursor
      // point keeps old vertices out of the rubber shape.
      for (int i = _CurrentIndex + 1; i < _Shape.Points.Count; i++)
        _Shape.Points[i] = point;

      // Example: a 200x100 image, P0=(0,0) and cursor (50,-80) give deltaX 50 and deltaY 25,
      // negated because the cursor is below, so P1=(50,-25).
      if (_IsImage && (_CurrentIndex == 1))
      {// Adjust dimensions acccording to original image ratio
        double deltaX = _Shape.Points[1].X - _Shape.Points[0].X;
        double deltaY = Math.Abs(deltaX) * ((double)_ImgDims.Height / _ImgDims.Width);
        if (_Shape.Points[1].Y < _Shape.Points[0].Y)
          deltaY = -deltaY;
        _Shape.Points[1] = new PointReal(_Shape.Points[0].X + deltaX, _Shape.Points[0].Y + deltaY);
      }
    }

    private void SetAddActionCaption()
    {
      if (_CurrentIndex == 0)
        Caption = Strings.AddShapeAction_FirstPoint;
      else if (_CurrentIndex > 0)
        Caption = Strings.AddShapeAction_NextPoint;
      else
        Caption = string.Empty;
    }

    private void AddShapeAction_MouseDown(object sender, MouseEventArgs2D e)
    {
      // Any click without the left button acts like Return and tries to finish the shape.
      if ((e.Button & MouseButtons.Left) == 0) // Need left button
      {
        AddShapeAction_KeyPress(null, new KeyPressEventArgs(Convert.ToChar(Keys.Return)));
        return;
      }

      // The snapped point is used, not the raw location in e, so clicks land on the same point the
      // rubber shape showed.
      AddPoint(AdjustPointIfShiftKey(Commander.GetSnappedPoint()));
    }

    /// AddShape on MouseMove
    private void AddShapeAction_MouseMove(object sender, MouseEventArgs2D e)
    {
      PointReal currPoint = AdjustPointIfShiftKey(Commander.GetSnappedPoint());
      SetCurrentPoint(currPoint, Commander.UseOrto);
      DrawShapeRubberToAll(true, e, null);

      // The status line shows values only once a previous committed point exists to measure from.
      if (_CurrentIndex > 0)
      {
        PointReal lastPoint = _Shape.Points[_CurrentIndex - 1];
        PointReal cp = _Shape.Points[_CurrentIndex];

        // The deltas are absolute, so the status shows distances without direction.
        double delX = Math.Abs(cp.X - lastPoint.X);
        double delY = Math.Abs(cp.Y - lastPoint.Y);

        double angle, area, perim;

        if (delX == 0 && delY == 0)
        {
          angle = perim = area = 0;
        }
        else
        {
          // Angle, area and perimeter are reported only from index 3 on, and stay zero for a
          // colinear arc.
          if (_CurrentIndex > 2)
          {
            if (!(_Shape is ArcShape) || !((ArcShape)_Shape).IsColinear())
            {
              angle = Globals.Angle2D(lastPoint, cp) * (180.0 / Math.PI);
              area = _Shape.Area;
              perim = _Shape.Perimeter;
            }
            else
            {
              angle = perim = area = 0;
            }
          }
          else
          {
            angle = perim = area = 0;
          }
        }

        _ = Globals.Preferences.NumDecimals;

        // The format arguments are the angle in degrees, delX, delY, area and perimeter, in that
        // order.
        Commander.StatusMessage = string.Format(Strings.AddShapeAction_Info, angle, delX, delY, area, perim);
      }
      else
        Commander.StatusMessage = string.Empty;
    }

    /// Return terminates AddShape on KeyPress
    private void AddShapeAction_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == Convert.ToChar(Keys.Return))
      {// Done
        // Return acts only for growable point lists; fixed-count shapes are completed in AddPoint.
        if (_Shape.Points.CanGrow)
        {
          // Either branch needs _CurrentIndex of at least 2, that is, two committed points,
          // whether or not the shape is closed.
          if ((_Shape.IsClosed() && _CurrentIndex < 2) ||
                  (!_Shape.IsClosed() && _CurrentIndex < 2))
          {
            Globals.GisError(Strings.AddShapeAction_NeedMorePoints);
            return;
          }

          // Drops the cursor-following point so only committed points are handed over.
          _Shape.Points.RemoveAt(_CurrentIndex);
          // A tracked shape goes to the callback, which sets finished through ref; otherwise the
          // shape is added directly.
          if (OnIsTrackedShape())
          {// adjustment not to draw twice last element.
            bool finished = false;
            OnTrackedShape(ActionID, _Shape, ref finished);
            Commander.RefreshAll();
            if (finished)
              Finished = true;
          }
          else
            ActionAddNewShape(_Shape);

          // if Stay: Clear points
          if (Finished)
            _Shape = null;
          else
          {
            // Staying active keeps the same shape object but restarts it with an empty point list.
            _CurrentIndex = 0;
            _Shape.Points.SetCount(0);
          }

          e.Handled = true;
        }
      }
      else if (e.KeyChar == Convert.ToChar(Keys.Escape))
      {// user cancel
        // Escape drops the shape, even with points already placed.
        _Shape = null;
        Finished = true;  // Always finished
      }
      else if (e.KeyChar == Convert.ToChar(Keys.Back))
      {
        // Backspace is ignored at the first point and for rectangles.
        if (_CurrentIndex == 0 || _Shape is RectangleShape)
          return;

        _CurrentIndex--;
        // Example: at index 3, the index drops to 2 and the count to 2, and SetCurrentPoint then
        // puts the trailing point back at index 2 under the cursor.
        _Shape.Points.SetCount(_CurrentIndex);
        LastClicked = _Shape.Points.Count == 0 ? PointReal.Invalid : _Shape.Points[_CurrentIndex - 1];
        SetCurrentPoint(Commander.CurrentPoint, Commander.UseOrto);
        DrawShapeRubberToAll(true, null, null);
        // AccuDraw falls back to the previous segment; with one committed point, both of its ends
        // are that point.
        if (_Shape is PolylineShape || _Shape is PolygonShape || _Shape is ArcShape || _Shape is SplineShape)
          if (_CurrentIndex == 1)
            Commander.AccuDraw.UpdatePosition(_Shape.Points[0], _Shape.Points[0], false);
          else if (_CurrentIndex > 0)
            Commander.AccuDraw.UpdatePosition(_Shape.Points[_CurrentIndex - 2], _Shape.Points[_CurrentIndex - 1], false);
      }
    }

    private void AddShapeAction_ActionDoCommand(object sender, ActionDoCommandEventArgs e)
    {
      // Typed input that does not parse is ignored and the event stays unhandled.
      ParsedData p = Commander.ParseUserCommand(e.Command);
      if (p == null)
        return;
      if (p.Command == InputType.Point || p.Command == InputType.Coords)
        e.Handled = AddParsedPoints(p, false);
    }

    private void AddShapeAction_Paint(object sender, PaintEventArgs e)
    {
      // Draws whenever a shape is set, and only on the control being painted.
      if (((_DrawImmediately) && (_Shape != null)) || (_Shape != null))
        DrawShapeRubberToAll(false, null, sender as BaseMapControl);
    }

    private PointReal AdjustPointIfShiftKey(PointReal currPoint)
    {
      // Holding Shift on the second point of a fixed-count shape makes the box square. Example:
      // last (0,0) and cursor (30,-10) give d=30 and the point (30,-30).
      if (!_Shape.Points.CanGrow && _CurrentIndex == 1 && (Control.ModifierKeys & Keys.Shift) != 0)
      {
        PointReal last = _Shape.Points[_CurrentIndex - 1];
        double dx = currPoint.X - last.X;
        double dy = currPoint.Y - last.Y;
        double d = Math.Abs(dx) > Math.Abs(dy) ? Math.Abs(dx) : Math.Abs(dy);
        double ndx = (dx >= 0) ? d : -d;
        double ndy = (dy >= 0) ? d : -d;
        currPoint = new PointReal(last.X + ndx, last.Y + ndy);
      }
      return currPoint;
    }

    private void AddPoint(PointReal currPoint)
    {
      _ = Commander.FocusedMapControl;
      SetCurrentPoint(currPoint, Commander.UseOrto);

      // Box-like shapes anchor AccuDraw at the new point; the others start from the previous
      // vertex.
      if (_CurrentIndex == 0)
      {
        Commander.AccuDraw.UpdatePosition(currPoint, currPoint, false);
      }
      else if (_CurrentIndex > 0)
        if (_Shape is ImageShape || _Shape is EllipseShape || _Shape is RectangleShape || _Shape is TableShape)
          Commander.AccuDraw.UpdatePosition(currPoint, currPoint, false);
        else
          Commander.AccuDraw.UpdatePosition(_Shape.Points[_CurrentIndex - 1], currPoint, false);

      // A fixed-count shape is complete when its last slot is filled; for a two-point shape, that
      // is the click at index 1 with Count 2.
      if (!_Shape.Points.CanGrow && _CurrentIndex >= _Shape.Points.Count - 1)
      {
        BaseShape shape = _Shape;
        // The preferred arc style is applied just before the arc is handed over.
        if (shape is ArcShape)
          ((ArcShape)shape).ArcStyle = Globals.Preferences.ArcStyle;
        if (OnIsTrackedShape())
        {
          bool finished = false;
          OnTrackedShape(ActionID, shape, ref finished);
          Commander.InvalidateAll();
          if (finished)
            Finished = true;
        }
        else
          ActionAddNewShape(_Shape);

        // if Stay: Clear points
        if (Finished)
          _Shape = null;
        else
          _CurrentIndex = 0;
      }
      else
      {
        // Advancing the index leaves the clicked point committed; from now on the moving cursor
        // sets the next slot.
        _CurrentIndex++;
        // Holding Alt copies the text of the point list to the clipboard on each click.
        if ((Control.ModifierKeys & Keys.Alt) != 0)
          Clipboard.SetDataObject((_Shape.Points).ToString(), true);
        SetAddActionCaption();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new Container();
    }
  }
}
