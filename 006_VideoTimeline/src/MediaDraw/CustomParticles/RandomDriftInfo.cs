/*
 * Stores the RandomDrift action's DriftX and DriftY and persists them after the Id in a fixed
 * order.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the RandomDrift action: random change of velocity.
  /// </summary>
  public class RandomDriftInfo : ActionInfo
  {
    public RandomDriftInfo()
    {
      DriftX = 10d;
      DriftY = 10d;
    }

    public override string Id { get; set; }

    public double DriftX { get; set; }

    public double DriftY { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      // These values are doubles, read and written as 8 bytes each, unlike the 4-byte floats of
      // the other settings. Changing the type on only one side would misalign the stream.
      DriftX = reader.ReadDouble();
      DriftY = reader.ReadDouble();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(DriftX);
      writer.Write(DriftY);
    }
  }
}
