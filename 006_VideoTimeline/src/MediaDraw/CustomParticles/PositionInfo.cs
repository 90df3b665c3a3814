using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Position initializer: starting position in a zone, relative to the emitter.
  /// </summary>
  public class PositionInfo : InitializerInfo
  {
    public PositionInfo()
    {
      Zone = new PointZoneInfo();
    }

    public override string Id { get; set; }

    public ZoneInfo Zone { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Zone = InfoStream.ReadZone(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WriteZone(writer, Zone);
    }
  }
}
