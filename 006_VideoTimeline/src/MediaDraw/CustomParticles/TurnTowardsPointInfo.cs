/*
 * Holds the point to turn towards, a power and an area guide string, and streams them in the order
 * Id, point, Power, AreaGuide.
 */
using System.IO;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the TurnTowardsPoint action: turning towards a point.
  /// </summary>
  public class TurnTowardsPointInfo : ActionInfo
  {
    public TurnTowardsPointInfo()
    {
      Point = new PointReal(0, 0);
      Power = 1f;
    }

    public override string Id { get; set; }

    public PointReal Point { get; set; }

    public float Power { get; set; }

    public string AreaGuide { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Point = InfoStream.ReadPoint(reader);
      Power = reader.ReadSingle();
      // AreaGuide comes last in the stream. Unlike Point and Power, it gets no default in the
      // constructor.
      AreaGuide = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WritePoint(writer, Point);
      writer.Write(Power);
      InfoStream.WriteString(writer, AreaGuide);
    }
  }
}
