/*
 * Stores the rectangle, walk direction, start corner, step sizes and AreaGuide for this zone and
 * persists them. LoadFromStream reads the fields in the same order SaveToStream writes them, and
 * each of the two enums is stored as a single byte.
 */
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.FlintSharp.Zones;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the LinearRectangleZone: a rectangle walked point by point.
  /// </summary>
  public class LinearRectangleZoneInfo : ZoneInfo
  {
    public LinearRectangleZoneInfo()
    {
      Rectangle = new RectReal(0, 0, 0, 0);
      Direction = ZoneDirection.Horizontal;
      StartPosition = ZonePosition.TopLeft;
      HorizontalStep = 1f;
      VerticalStep = 1f;
    }

    public override string Id { get; set; }

    public RectReal Rectangle { get; set; }

    public ZoneDirection Direction { get; set; }

    public ZonePosition StartPosition { get; set; }

    public float HorizontalStep { get; set; }

    public float VerticalStep { get; set; }

    public string AreaGuide { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Rectangle = InfoStream.ReadRect(reader);
      // The byte is cast straight to the enum with no range check. A stored value that names no
      // member still loads, as that bare number.
      Direction = (ZoneDirection)reader.ReadByte();
      StartPosition = (ZonePosition)reader.ReadByte();
      HorizontalStep = reader.ReadSingle();
      VerticalStep = reader.ReadSingle();
      AreaGuide = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WriteRect(writer, Rectangle);
      // Casting to byte keeps only the low 8 bits, so enum members must stay within 0–255 to
      // survive the round trip unchanged.
      writer.Write((byte)Direction);
      writer.Write((byte)StartPosition);
      writer.Write(HorizontalStep);
      writer.Write(VerticalStep);
      InfoStream.WriteString(writer, AreaGuide);
    }
  }
}
