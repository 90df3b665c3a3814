using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Move action: movement by velocity.
  /// </summary>
  public class MoveInfo : ActionInfo
  {
    public MoveInfo()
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
