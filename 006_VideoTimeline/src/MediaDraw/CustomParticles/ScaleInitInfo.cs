/*
 * Stores the ScaleInit initializer's MinScale and MaxScale and persists them after the Id, reading
 * them back in the order they are written.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the ScaleInit initializer: random starting scale.
  /// </summary>
  public class ScaleInitInfo : InitializerInfo
  {
    public ScaleInitInfo()
    {
      MinScale = 1f;
      // Both bounds default to 1, so a new instance yields a scale of exactly 1. Unlike the
      // Lifetime, Rotation, RotationAbsolute and RotateVelocity initializers, this one has no
      // UseRange flag.
      MaxScale = 1f;
    }

    public override string Id { get; set; }

    public float MinScale { get; set; }

    public float MaxScale { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      MinScale = reader.ReadSingle();
      MaxScale = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(MinScale);
      writer.Write(MaxScale);
    }
  }
}
