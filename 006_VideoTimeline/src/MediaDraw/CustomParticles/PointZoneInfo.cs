/*
 * Stores a point zone with its AreaGuide string and persists them. The record is Id, Point, then
 * AreaGuide, read back in that order.
 */
using System.IO;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the PointZone: a single point.
  /// </summary>
  public class PointZoneInfo : ZoneInfo
  {
    public PointZoneInfo()
    {
      // A new zone sits at the origin, and AreaGuide stays null until it is set or loaded.
      Point = new PointReal(0, 0);
    }

    public override string Id { get; set; }

    public PointReal Point { get; set; }

    public string AreaGuide { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Point = InfoStream.ReadPoint(reader);
      AreaGuide = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WritePoint(writer, Point);
      InfoStream.WriteString(writer, AreaGuide);
    }
  }
}
