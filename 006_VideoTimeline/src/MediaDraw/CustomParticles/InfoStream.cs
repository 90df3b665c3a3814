/*
 * Gives the particle settings classes one shared wire format for the values they use. Strings that
 * may be null go out as a presence byte followed, when present, by the BinaryWriter
 * length-prefixed string; points as two doubles, x before y; rectangles as two points. Nested
 * zones and actions add a presence byte and an id byte before the object's own SaveToStream data,
 * and on load CreateZone or CreateAction turns that id back into a new object whose LoadFromStream
 * consumes the rest. Each Read method must consume exactly the bytes its Write counterpart
 * produced, or every following field is misaligned.
 */
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.EventsDef;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Reads and writes the values the particle settings share: strings that may be null, points,
  /// rectangles, and zones and actions nested in other settings (an id byte before their own data).
  /// </summary>
  public static class InfoStream
  {
    public static string ReadString(BinaryReader reader)
    {
      // A null string costs one zero byte; an empty string writes 1 plus a zero-length string and
      // reads back as empty, so null and empty stay distinct.
      return reader.ReadByte() != 0 ? reader.ReadString() : null;
    }

    public static void WriteString(BinaryWriter writer, string value)
    {
      // The presence flag goes first, so ReadString knows whether a string follows.
      writer.Write(value != null ? (byte)1 : (byte)0);
      if (value != null)
      {
        writer.Write(value);
      }
    }

    public static PointReal ReadPoint(BinaryReader reader)
    {
      // x is read into a local so the first double is taken as X, matching WritePoint.
      double x = reader.ReadDouble();
      return new PointReal(x, reader.ReadDouble());
    }

    public static void WritePoint(BinaryWriter writer, PointReal point)
    {
      writer.Write(point.X);
      writer.Write(point.Y);
    }

    public static RectReal ReadRect(BinaryReader reader)
    {
      // Emin is read first; the whole rectangle is 32 bytes.
      PointReal emin = ReadPoint(reader);
      return new RectReal(emin, ReadPoint(reader));
    }

    public static void WriteRect(BinaryWriter writer, RectReal rect)
    {
      WritePoint(writer, rect.Emin);
      WritePoint(writer, rect.Emax);
    }

    public static ZoneInfo ReadZone(BinaryReader reader)
    {
      // A 0 flag means no zone was written and nothing else follows.
      if (reader.ReadByte() == 0)
      {
        return null;
      }

      // Any id without its own case in CreateZone yields a PointZoneInfo, which then reads its own
      // layout from the following bytes.
      ZoneInfo zone = CreateZone((ZoneId)reader.ReadByte());
      zone.LoadFromStream(reader);
      return zone;
    }

    public static void WriteZone(BinaryWriter writer, ZoneInfo zone)
    {
      writer.Write(zone != null ? (byte)1 : (byte)0);
      if (zone != null)
      {
        // The id from CustomParticleUtils.GetZoneId must map back through CreateZone to this same
        // type, or loading reads the bytes with another class's layout.
        writer.Write((byte)CustomParticleUtils.GetZoneId(zone));
        zone.SaveToStream(writer);
      }
    }

    public static ActionInfo ReadAction(BinaryReader reader)
    {
      // Flag 0 means a null action with no further bytes.
      if (reader.ReadByte() == 0)
      {
        return null;
      }

      // Byte 2, for example, is ActionId.AntiGravity, giving an AntiGravityInfo that then reads
      // its own fields.
      ActionInfo action = CreateAction((ActionId)reader.ReadByte());
      action.LoadFromStream(reader);
      return action;
    }

    public static void WriteAction(BinaryWriter writer, ActionInfo action)
    {
      writer.Write(action != null ? (byte)1 : (byte)0);
      if (action != null)
      {
        // GetActionId's byte has to round-trip through CreateAction to the same class; all 43
        // ActionId values, 0 to 42, fit in a byte.
        writer.Write((byte)CustomParticleUtils.GetActionId(action));
        action.SaveToStream(writer);
      }
    }

    public static ZoneInfo CreateZone(ZoneId id)
    {
      // Each call builds a fresh zone with its constructor defaults; ReadZone then overwrites them
      // from the stream.
      switch (id)
      {
        case ZoneId.Line: return new LineZoneInfo();
        case ZoneId.Rectangle: return new RectangleZoneInfo();
        case ZoneId.LinearRectangle: return new LinearRectangleZoneInfo();
        case ZoneId.Disc: return new DiscZoneInfo();
        case ZoneId.DiscSector: return new DiscSectorZoneInfo();
        case ZoneId.MultiZone: return new MultiZoneInfo();
        default: return new PointZoneInfo();
      }
    }

    /// <summary>
    /// The settings object of an action kind; the mouse kinds are the animation-path settings, as in
    /// CustomParticleUtils.GetActionId.
    /// </summary>
    public static ActionInfo CreateAction(ActionId id)
    {
      // Every ActionId member except Accelerate has its own case; Accelerate, value 0, comes
      // through the default branch together with any byte outside the enum.
      switch (id)
      {
        case ActionId.Age: return new AgeInfo();
        case ActionId.AntiGravity: return new AntiGravityInfo();
        case ActionId.ApproachNeighbours: return new ApproachNeighboursInfo();
        case ActionId.BoundingBox: return new BoundingBoxInfo();
        case ActionId.Collide: return new CollideInfo();
        case ActionId.ColorChange: return new ColorChangeInfo();
        case ActionId.ColorRotate: return new ColorRotateInfo();
        case ActionId.DeathOffScreen: return new DeathOffScreenInfo();
        case ActionId.DeathSpeed: return new DeathSpeedInfo();
        case ActionId.DeathZone: return new DeathZoneInfo();
        case ActionId.Explosion: return new ExplosionInfo();
        case ActionId.Fade: return new FadeInfo();
        case ActionId.Friction: return new FrictionInfo();
        case ActionId.GravityWell: return new GravityWellInfo();
        case ActionId.Jet: return new JetInfo();
        case ActionId.LinearDrag: return new LinearDragInfo();
        case ActionId.MatchRotateVelocity: return new MatchRotateVelocityInfo();
        case ActionId.MatchVelocity: return new MatchVelocityInfo();
        case ActionId.MinimumDistance: return new MinimumDistanceInfo();
        case ActionId.MouseAntiGravity: return new MouseAntiGravityInfo();
        case ActionId.MouseGravity: return new MouseGravityInfo();
        case ActionId.Move: return new MoveInfo();
        case ActionId.MutualGravity: return new MutualGravityInfo();
        case ActionId.QuadraticDrag: return new QuadraticDragInfo();
        case ActionId.RandomDrift: return new RandomDriftInfo();
        case ActionId.Rotate: return new RotateInfo();
        case ActionId.RotateToDirection: return new RotateToDirectionInfo();
        case ActionId.RotationalFriction: return new RotationalFrictionInfo();
        case ActionId.RotationalLinearDrag: return new RotationalLinearDragInfo();
        case ActionId.RotationalQuadraticDrag: return new RotationalQuadraticDragInfo();
        case ActionId.Scale: return new ScaleInfo();
        case ActionId.SpeedLimit: return new SpeedLimitInfo();
        case ActionId.TargetColor: return new TargetColorInfo();
        case ActionId.TargetRotateVelocity: return new TargetRotateVelocityInfo();
        case ActionId.TargetScale: return new TargetScaleInfo();
        case ActionId.TargetVelocity: return new TargetVelocityInfo();
        case ActionId.TurnAwayFromMouse: return new TurnAwayFromAnimationPathInfo();
        case ActionId.TurnTowardsMouse: return new TurnTowardsAnimationPathInfo();
        case ActionId.TurnTowardsPoint: return new TurnTowardsPointInfo();
        case ActionId.TweenPosition: return new TweenPositionInfo();
        case ActionId.TweenToZone: return new TweenToZoneInfo();
        case ActionId.ZonedAction: return new ZonedActionInfo();
        default: return new AccelerateInfo();
      }
    }
  }
}
