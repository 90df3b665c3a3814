/*
 * Holds the DiscSectorZone's centre, ring radii, angle limits and optional area guide name, and
 * persists them in declaration order.
 */
using System.IO;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the DiscSectorZone: part of a disc between two angles in degrees.
  /// </summary>
  public class DiscSectorZoneInfo : ZoneInfo
  {
    public DiscSectorZoneInfo()
    {
      // Inner radius 0 and a 0 to 360 degree sweep make the default a full disc of radius 50 at
      // the origin.
      Center = new PointReal(0, 0);
      InnerRadius = 0f;
      OuterRadius = 50f;
      MinAngle = 0f;
      MaxAngle = 360f;
    }

    public override string Id { get; set; }

    public PointReal Center { get; set; }

    public float InnerRadius { get; set; }

    public float OuterRadius { get; set; }

    public float MinAngle { get; set; }

    public float MaxAngle { get; set; }

    public string AreaGuide { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      // Layout after the Id: centre as two doubles (16 bytes), four floats in the order
      // InnerRadius, OuterRadius, MinAngle, MaxAngle, then the flagged AreaGuide string.
      Center = InfoStream.ReadPoint(reader);
      InnerRadius = reader.ReadSingle();
      OuterRadius = reader.ReadSingle();
      MinAngle = reader.ReadSingle();
      MaxAngle = reader.ReadSingle();
      AreaGuide = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WritePoint(writer, Center);
      writer.Write(InnerRadius);
      writer.Write(OuterRadius);
      writer.Write(MinAngle);
      writer.Write(MaxAngle);
      InfoStream.WriteString(writer, AreaGuide);
    }
  }
}
