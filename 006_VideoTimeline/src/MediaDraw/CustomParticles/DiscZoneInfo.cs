/*
 * Holds the DiscZone's centre, inner and outer radius and optional area guide name, and persists
 * them in declaration order.
 */
using System.IO;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the DiscZone: a disc or ring.
  /// </summary>
  public class DiscZoneInfo : ZoneInfo
  {
    public DiscZoneInfo()
    {
      // Inner radius 0 gives a solid disc of radius 50; a positive inner radius turns it into a
      // ring.
      Center = new PointReal(0, 0);
      InnerRadius = 0f;
      OuterRadius = 50f;
    }

    public override string Id { get; set; }

    public PointReal Center { get; set; }

    public float InnerRadius { get; set; }

    public float OuterRadius { get; set; }

    public string AreaGuide { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      // Centre, radii and AreaGuide follow the Id in this order, the same as DiscSectorZoneInfo
      // without the two angles.
      Center = InfoStream.ReadPoint(reader);
      InnerRadius = reader.ReadSingle();
      OuterRadius = reader.ReadSingle();
      AreaGuide = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WritePoint(writer, Center);
      writer.Write(InnerRadius);
      writer.Write(OuterRadius);
      InfoStream.WriteString(writer, AreaGuide);
    }
  }
}
