/*
 * Holds the start and end intensity of the ColorRotate action and persists them as two floats
 * after the Id.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the ColorRotate action: color cycling round the color wheel.
  /// </summary>
  public class ColorRotateInfo : ActionInfo
  {
    public ColorRotateInfo()
    {
      // Defaults run upward from 0 to 255.
      IntensityStart = 0f;
      IntensityEnd = 255f;
    }

    public override string Id { get; set; }

    public float IntensityStart { get; set; }

    public float IntensityEnd { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      // Order on the wire is IntensityStart then IntensityEnd; swapping either side swaps the
      // values on load.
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
