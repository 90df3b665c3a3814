using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the RotationalQuadraticDrag action: slowing of the spin in proportion to the square of its speed.
  /// </summary>
  public class RotationalQuadraticDragInfo : ActionInfo
  {
    public RotationalQuadraticDragInfo()
    {
      Drag = 0.1f;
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
