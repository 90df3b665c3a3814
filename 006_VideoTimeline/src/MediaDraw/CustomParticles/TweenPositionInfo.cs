/*
 * Holds the start and end points of a tween, each with its own area guide string. Both points
 * default to the origin and the guides are left unset.
 */
using System.IO;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the TweenPosition action: movement from a start point to an end point over the particle's life.
  /// </summary>
  public class TweenPositionInfo : ActionInfo
  {
    public TweenPositionInfo()
    {
      Start = new PointReal(0, 0);
      End = new PointReal(0, 0);
    }

    public override string Id { get; set; }

    public PointReal Start { get; set; }

    public PointReal End { get; set; }

    public string StartAreaGuide { get; set; }

    public string EndAreaGuide { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      // Stream order is Id, Start, End, StartAreaGuide, EndAreaGuide: both points come before both
      // guides, and SaveToStream must match this order.
      Id = InfoStream.ReadString(reader);
      Start = InfoStream.ReadPoint(reader);
      End = InfoStream.ReadPoint(reader);
      StartAreaGuide = InfoStream.ReadString(reader);
      EndAreaGuide = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WritePoint(writer, Start);
      InfoStream.WritePoint(writer, End);
      InfoStream.WriteString(writer, StartAreaGuide);
      InfoStream.WriteString(writer, EndAreaGuide);
    }
  }
}
