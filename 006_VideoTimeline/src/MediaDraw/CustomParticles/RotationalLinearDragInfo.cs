using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the RotationalLinearDrag action: slowing of the spin in proportion to its speed.
  /// </summary>
  public class RotationalLinearDragInfo : ActionInfo
  {
    public RotationalLinearDragInfo()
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
