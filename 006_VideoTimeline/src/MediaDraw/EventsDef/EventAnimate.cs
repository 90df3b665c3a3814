/*
 * Moves a layer shape along the points of another named shape while the event runs. BeforeStart
 * loads the animated shape by Oid and looks up the path shape by AnimationPath on its first call
 * only. It then copies the path's points, reversed if Reverse is set, and adjusts either those
 * points or the shape according to AnimationType. Finally it sums the path length. Update maps the
 * position to a distance along that polyline, finds the segment that contains it, and translates
 * the shape by the offset from the previous point, rotating it to the segment direction when
 * FollowPathAngle is set. AfterFinish clears the point list, so Update does nothing until
 * BeforeStart runs again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.StringManager;
using System.IO;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
  public class EventAnimate : EventBase
  {
    private AnimationType _AnimationType;
    private string _AnimationPath;
    private bool _AutoShowObject;
    private bool _FollowPathAngle;
    private bool _Reverse;
    private BaseShape _Path;
    private double _PathLen;
    private bool _Setup;
    /// <summary>
    /// Working copy of the path points, rebuilt on every BeforeStart; while it is empty, Update
    /// returns at once.
    /// </summary>
    private List<PointReal> _MyPath = new List<PointReal>();
    /// <summary>
    /// Last position reached; Update moves the shape by its offset from here, so this must start at
    /// the point where the shape's center sits.
    /// </summary>
    private PointReal _LastPoint = PointReal.Empty;
    /// <summary>
    /// Stored and round-tripped through SaveToStream and LoadFromStream, with defaults 0.3 and 0.6.
    /// </summary>
    private double _t1 = 0.3;
    private double _t2 = 0.6;

    public EventAnimate(Layer layer, int oid) : 
        base(layer, oid)
    {
      EasingFunction = EasingFunction.EaseInSine;
    }

    protected override string GetDescription()
    {
      return "Animate Shape";
    }

    /// <summary>
    /// Matches the path shape name, ignoring case.
    /// </summary>
    public override bool HasReference(string reference)
    {
      return String.Compare(_AnimationPath, reference, true) == 0;
    }

    public AnimationType AnimationType
    {
      get { return _AnimationType; }
      set { _AnimationType = value; }
    }

    public string AnimationPath
    {
      get { return _AnimationPath; }
      set { _AnimationPath = value; }
    }

    public bool AutoShowObject
    {
      get { return _AutoShowObject; }
      set { _AutoShowObject = value; }
    }

    public bool FollowPathAngle
    {
      get { return _FollowPathAngle; }
      set { _FollowPathAngle = value; }
    }

    public bool Reverse
    {
      get { return _Reverse; }
      set { _Reverse = value; }
    }

    public double t1
    {
      get { return _t1; }
      set { _t1 = value; }
    }

    public double t2
    {
      get { return _t2; }
      set { _t2 = value; }
    }

    /// <summary>
    /// Reads fields in exactly the order SaveToStream writes them, after the base class data;
    /// reading the version value advances the stream past it.
    /// </summary>
    public override void LoadFromStream(BinaryReader reader)
    {
      base.LoadFromStream(reader);

      short version = reader.ReadInt16();
      _AnimationType = (AnimationType)reader.ReadByte();

      // A flag byte comes before the string, so a missing path is stored as one zero byte and
      // loads as an empty string.
      _AnimationPath = reader.ReadByte() != 0 ? reader.ReadString() : String.Empty;
      _AutoShowObject = reader.ReadByte() != 0;
      _FollowPathAngle = reader.ReadByte() != 0;
      _Reverse = reader.ReadByte() != 0;
      _t1 = reader.ReadDouble();
      _t2 = reader.ReadDouble();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      base.SaveToStream(writer);

      short version = 100;
      writer.Write(version);
      writer.Write((byte)_AnimationType);
      byte hasAnimationPath = !String.IsNullOrEmpty(_AnimationPath) ? (byte)1 : (byte)0;
      writer.Write(hasAnimationPath);
      if (hasAnimationPath != 0)
      {
        writer.Write(_AnimationPath);
      }
      writer.Write(_AutoShowObject ? (byte)1 : (byte)0);
      writer.Write(_FollowPathAngle ? (byte)1 : (byte)0);
      writer.Write(_Reverse ? (byte)1 : (byte)0);
      writer.Write(_t1);
      writer.Write(_t2);
    }

    public override void BeforeStart()
    {
      BaseShape basePath = Layer.LoadShape(Oid);

      int i, pathInd;
      Layer toLayer;
      double tangent, dist;
      double cx, cy;
      MatrixReal matrix;
      RectReal rc;

      // The shape check and path lookup run only on the first call; later calls reuse _Path, while
      // basePath is reloaded every time.
      if (!_Setup)
      {
        _Setup = true;

        if (basePath == null)
        {
          throw new ArgumentException(
            String.Format("Shape not found {0}.{1}", Layer.Name, Oid));
        }

        _Path = Layer.Layers.DataSource.FindShapeByName(_AnimationPath, out toLayer,
            out pathInd);

        if (_Path == null)
        {
          throw new ArgumentException("Animation path not found", _AnimationPath);
        }
      }

      _MyPath.Clear();
      _PathLen = 0.0;
      _LastPoint = PointReal.Empty;

      IMediaShape mediaShape = basePath as IMediaShape;

      if (_AutoShowObject)
      {
        mediaShape.Visible = true;
        mediaShape.SetOpacity(1);

        Layer.UpdateShape(Oid, basePath);
      }

      // With Reverse set, point 0 of the copy is the path's last point, so the shape travels the
      // path backwards.
      int count = _Path.Points.Count;

      for (i = 0; i < count; i++)
      {
        pathInd = (_Reverse == false) ? i : (count - i - 1);
        _MyPath.Add(new PointReal(_Path.Points[pathInd].X, _Path.Points[pathInd].Y));
      }
      
      rc = basePath.Bounds;
      cx = rc.Center.X;
      cy = basePath.Bounds.Center.Y;

      switch (_AnimationType)
      {
        // Normal keeps the path as drawn and shifts the shape so that later relative moves keep
        // its bounds center on the path.
        case AnimationType.Normal:
          //
          // Move the shape's center onto the first path point
          //
          tangent = _MyPath[0].X - cx;
          dist = _MyPath[0].Y - cy;
          matrix = Globals.Translate2D(tangent, dist);
          basePath.MatrixTransform(matrix);
          basePath.ApplyTransform(Grapher);
          Layer.UpdateShape(Oid, basePath);
          break;

        //
        // Use the object as first path point
        // 

        case AnimationType.UseObjectAsFirstAnimatePoint:
          // Prepending the center adds a first segment that starts where the shape already is, so
          // no initial move is needed.
          _MyPath.Insert(0, new PointReal(cx, cy));
          break;

        // Shifts the whole path so its last point lands on the shape's current center, then moves
        // the shape to the shifted start, so the shape ends where it began. For example, with
        // center (50,50) and path (0,0)-(10,0), the offset is (40,50) and the path becomes
        // (40,50)-(50,50).
        case AnimationType.FlyToObjectPosition:
          tangent = cx - _MyPath[_MyPath.Count-1].X;
          dist = cy - _MyPath[_MyPath.Count-1].Y;
          matrix = Globals.Translate2D(tangent, dist);

          for (i = 0; i < _MyPath.Count; i++)
          {
            _MyPath[i] = Globals.TransformPoint2D(_MyPath[i], matrix);
          }
          //
          // Move the shape's center onto the first path point
          //
          tangent = _MyPath[0].X - cx;
          dist = _MyPath[0].Y - cy;
          matrix = Globals.Translate2D(tangent, dist);
          basePath.MatrixTransform(matrix);
          basePath.ApplyTransform(Grapher);
          Layer.UpdateShape(Oid, basePath);
          break;

        // Shifts the path so its first point is the shape's center; the shape itself does not
        // move.
        case AnimationType.FlyFromObjectPosition:
          tangent = cx - _MyPath[0].X;
          dist = cy - _MyPath[0].Y;
          matrix = Globals.Translate2D(tangent, dist);

          for (i = 0; i < _MyPath.Count; i++)
          {
            _MyPath[i] = Globals.TransformPoint2D(_MyPath[i], matrix);
          }
          break;

        default:
          break;
      }

      _PathLen = 0.0;

      // Total length is the sum of the segment lengths; for example, (0,0),(3,4),(3,10) gives 5 +
      // 6 = 11.
      for (i = 1; i < _MyPath.Count; i++)
      {
        dist = Globals.Dist2D(_MyPath[i - 1], _MyPath[i]);
        _PathLen += dist;
      }

      // Sets the baseline for relative moves at the start point, where the shape's center now is
      // in each of the four handled types.
      _LastPoint = new PointReal(_MyPath[0].X, _MyPath[0].Y);

      base.BeforeStart();
    }

    public override void Update(TimeSpan ts,double position, Graphics graphics)
    {
      if (_MyPath.Count == 0)
      {
        return;
      }

      double t = position;

      // Distance travelled along the path: position 0 gives the start point and position 1 gives
      // the full length.
      double dtp = (_PathLen * t);

      double x, y, angle, tx, len;

      int n, i;

      PointReal p1 = PointReal.Empty;
      PointReal p2 = PointReal.Empty;

      if (dtp == 0)
      {
        x = _MyPath[0].X;
        y = _MyPath[0].Y;
      }
      else
      {
        // In the segment search, tx is the length of the segments before segment i and len is
        // segment i's length; the search stops at the first segment whose end reaches dtp. For
        // example, with points (0,0),(10,0),(10,10) and position 0.75, dtp is 15; the first len is
        // 10, so i is 1, then tx becomes 10 and len 10, and 20 >= 15 stops on segment
        // (10,0)-(10,10).
        n = _MyPath.Count - 1;

        len = Globals.Dist2D(_MyPath[0], _MyPath[1]);

        tx = 0;
        i = (len >= dtp) ? 0 : 1;

        if (tx + len < dtp)
        {
          while (true)
          {
            if (i >= n)
            {
              break;
            }

            tx += len;

            len = Globals.Dist2D(_MyPath[i], _MyPath[i + 1]);

            if (tx + len >= dtp)
            {
              break;
            }

            i++;
          }
        }

        p1 = _MyPath[i];
        p2 = _MyPath[i + 1];

        x = p1.X;
        y = p1.Y;

        // Vertical and horizontal segments add the leftover distance dtp - tx straight along one
        // axis, and other segments use the segment angle. In the example, y = 0 + 15 - 10 = 5,
        // which gives (10,5).
        if (p1.X == p2.X)
        {
          if (p1.Y < p2.Y)
          {
            y = y + dtp - tx;
          }
          else
          {
            y = y - dtp + tx;
          }
        }
        else if (p1.Y == p2.Y)
        {
          if (p1.X < p2.X)
          {
            x = x + (dtp - tx);
          }
          else
          {
            x = x - (dtp - tx);
          }
        }
        else
        {
          angle = Globals.Angle2D(p1, p2);

          x = x + (dtp - tx) * Math.Cos(angle);
          y = y + (dtp - tx) * Math.Sin(angle);
        }
      }

      // The shape is moved by the change since the last update rather than placed at an absolute
      // spot, so frames that jump ahead still land on the path.
      double dx = x - _LastPoint.X;
      double dy = y - _LastPoint.Y;

      _LastPoint.X = x;
      _LastPoint.Y = y;

      // The shape is not reloaded or updated when the point has not changed, for example at
      // position 0 right after BeforeStart.
      if (dx != 0 || dy != 0)
      {
        BaseShape baseShape = Layer.LoadShape(Oid);

        IMediaShape mediaShape = baseShape as IMediaShape;

        MatrixReal matrix = Globals.Translate2D(dx, dy);
        baseShape.MatrixTransform(matrix);
        baseShape.ApplyTransform(Grapher);

        if (_FollowPathAngle)
        {
          // Rotates by the difference between the segment direction and the shape's reported
          // RotateAngle, around the bounds center after the translation.
          angle = Globals.Angle2D(p1, p2) - mediaShape.RotateAngle;

          // rotate around center point
          PointReal cp = baseShape.Bounds.Center;
          matrix = Globals.Rotate2D(angle, cp);
          baseShape.MatrixTransform(matrix);
          baseShape.ApplyTransform(Grapher);
        }

        Layer.UpdateShape(Oid, baseShape);
      }

      base.Update(ts, position, graphics);
    }

    public override void AfterFinish()
    {
      // Clearing the list makes Update return early until BeforeStart rebuilds the path.
      _MyPath.Clear();
      base.AfterFinish();
    }
  }
}
