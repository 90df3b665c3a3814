using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the RotateToDirection action: facing the direction of travel.
  /// </summary>
  public class RotateToDirectionInfo : ActionInfo
  {
    public RotateToDirectionInfo()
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
