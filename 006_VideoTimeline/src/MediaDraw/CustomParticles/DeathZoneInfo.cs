using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the DeathZone action: death of particles inside (or outside) a zone.
  /// </summary>
  public class DeathZoneInfo : ActionInfo
  {
    public DeathZoneInfo()
    {
      Zone = new RectangleZoneInfo();
    }

    public override string Id { get; set; }

    public ZoneInfo Zone { get; set; }

    public bool InvertZone { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Zone = InfoStream.ReadZone(reader);
      InvertZone = reader.ReadBoolean();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WriteZone(writer, Zone);
      writer.Write(InvertZone);
    }
  }
}
