/*
 * Stores a line zone as two end points plus a PolylineGuide string and persists them. The load
 * order Id, Point1, Point2, PolylineGuide mirrors the save order exactly, so a change to one
 * method needs the same change in the other.
 */
using System.IO;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the LineZone: a straight line.
  /// </summary>
  public class LineZoneInfo : ZoneInfo
  {
    public LineZoneInfo()
    {
      // Both end points start at the origin, so a new line has zero length until it is set, and
      // PolylineGuide stays null.
      Point1 = new PointReal(0, 0);
      Point2 = new PointReal(0, 0);
    }

    public override string Id { get; set; }

    public PointReal Point1 { get; set; }

    public PointReal Point2 { get; set; }

    public string PolylineGuide { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Point1 = InfoStream.ReadPoint(reader);
      Point2 = InfoStream.ReadPoint(reader);
      PolylineGuide = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WritePoint(writer, Point1);
      InfoStream.WritePoint(writer, Point2);
      InfoStream.WriteString(writer, PolylineGuide);
    }
  }
}
