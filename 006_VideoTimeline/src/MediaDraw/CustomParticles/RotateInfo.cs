using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Rotate action: turning by angular velocity.
  /// </summary>
  public class RotateInfo : ActionInfo
  {
    public RotateInfo()
    {
    }

    public override string Id { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
    }
  }
}
