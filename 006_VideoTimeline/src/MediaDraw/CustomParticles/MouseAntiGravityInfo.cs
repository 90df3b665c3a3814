using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the MouseAntiGravity action: push away from the followed point.
  /// </summary>
  public class MouseAntiGravityInfo : ActionInfo
  {
    public MouseAntiGravityInfo()
    {
      Power = 10f;
    }

    public override string Id { get; set; }

    public float Power { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Power = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Power);
    }
  }
}
