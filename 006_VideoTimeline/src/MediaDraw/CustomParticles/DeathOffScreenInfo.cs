using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the DeathOffScreen action: death of particles leaving the frame.
  /// </summary>
  public class DeathOffScreenInfo : ActionInfo
  {
    public DeathOffScreenInfo()
    {
      Padding = 0d;
    }

    public override string Id { get; set; }

    public double Padding { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Padding = reader.ReadDouble();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Padding);
    }
  }
}
