/*
 * Holds the start and end intensity of the ColorRotateInit initializer, with the same layout as
 * ColorRotateInfo: Id then two floats.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the ColorRotateInit initializer: random starting hue.
  /// </summary>
  public class ColorRotateInitInfo : InitializerInfo
  {
    public ColorRotateInitInfo()
    {
      // Defaults run downward, from 255 to 64, the reverse direction of ColorRotateInfo.
      IntensityStart = 255f;
      IntensityEnd = 64f;
    }

    public override string Id { get; set; }

    public float IntensityStart { get; set; }

    public float IntensityEnd { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      // IntensityStart is read before IntensityEnd, as SaveToStream writes them.
      Id = InfoStream.ReadString(reader);
      IntensityStart = reader.ReadSingle();
      IntensityEnd = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(IntensityStart);
      writer.Write(IntensityEnd);
    }
  }
}
