using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Velocity initializer: starting velocity taken from a zone.
  /// </summary>
  public class VelocityInfo : InitializerInfo
  {
    public VelocityInfo()
    {
      Zone = new DiscZoneInfo();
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
