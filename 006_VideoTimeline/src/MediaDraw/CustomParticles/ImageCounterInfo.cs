using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the ImageCounter counter: one particle per square piece of the event's shape.
  /// </summary>
  public class ImageCounterInfo : CounterInfo
  {
    public ImageCounterInfo()
    {
      ParticleSize = 16;
    }

    public override string Id { get; set; }

    public int ParticleSize { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      ParticleSize = reader.ReadInt32();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(ParticleSize);
    }
  }
}
