using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the QuadraticDrag action: slowing in proportion to the square of the speed.
  /// </summary>
  public class QuadraticDragInfo : ActionInfo
  {
    public QuadraticDragInfo()
    {
      Drag = 0.01f;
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
