/*
 * Holds a target scale and a rate (defaults 1 and 0.5) and streams them after the Id, reading them
 * in the same order they are written.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the TargetScale action: change towards a scale.
  /// </summary>
  public class TargetScaleInfo : ActionInfo
  {
    public TargetScaleInfo()
    {
      Scale = 1f;
      Rate = 0.5f;
    }

    public override string Id { get; set; }

    public float Scale { get; set; }

    public float Rate { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Scale = reader.ReadSingle();
      Rate = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Scale);
      writer.Write(Rate);
    }
  }
}
