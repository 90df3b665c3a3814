using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the LinearDrag action: slowing in proportion to speed.
  /// </summary>
  public class LinearDragInfo : ActionInfo
  {
    public LinearDragInfo()
    {
      Drag = 0.5f;
    }

    public override string Id { get; set; }

    public float Drag { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Drag = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Drag);
    }
  }
}
