/*
 * Stores a rectangle zone with its AreaGuide string and persists them as Id, Rectangle, AreaGuide,
 * loading them in the same order.
 */
using System.IO;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the RectangleZone: a rectangle.
  /// </summary>
  public class RectangleZoneInfo : ZoneInfo
  {
    public RectangleZoneInfo()
    {
      // A new zone starts with an all-zero rectangle and a null AreaGuide. JetInfo uses a new
      // instance of this class as its default zone.
      Rectangle = new RectReal(0, 0, 0, 0);
    }

    public override string Id { get; set; }

    public RectReal Rectangle { get; set; }

    public string AreaGuide { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Rectangle = InfoStream.ReadRect(reader);
      AreaGuide = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WriteRect(writer, Rectangle);
      InfoStream.WriteString(writer, AreaGuide);
    }
  }
}
