/*
 * Pairs an action with a zone and an InvertZone flag, defaulting to a MoveInfo action in a
 * rectangle zone.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the ZonedAction action: another action applied only inside (or outside) a zone.
  /// </summary>
  public class ZonedActionInfo : ActionInfo
  {
    public ZonedActionInfo()
    {
      Action = new MoveInfo();
      Zone = new RectangleZoneInfo();
    }

    public override string Id { get; set; }

    public ActionInfo Action { get; set; }

    public ZoneInfo Zone { get; set; }

    public bool InvertZone { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      // The nested action and zone are read inline through InfoStream, between the Id and the
      // flag, and replace the defaults set in the constructor. The order must match SaveToStream.
      Id = InfoStream.ReadString(reader);
      Action = InfoStream.ReadAction(reader);
      Zone = InfoStream.ReadZone(reader);
      InvertZone = reader.ReadBoolean();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WriteAction(writer, Action);
      InfoStream.WriteZone(writer, Zone);
      writer.Write(InvertZone);
    }
  }
}
