/*
 * Stores the MinimumDistance action's Minimum and Acceleration and persists them after the Id,
 * reading them back in the order they are written.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the MinimumDistance action: keeping a minimum distance from the neighbours.
  /// </summary>
  public class MinimumDistanceInfo : ActionInfo
  {
    public MinimumDistanceInfo()
    {
      Minimum = 10f;
      Acceleration = 100f;
    }

    public override string Id { get; set; }

    public float Minimum { get; set; }

    public float Acceleration { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      // Minimum precedes Acceleration in the record. Swapping the order in only one method would
      // exchange the two values on load.
      Minimum = reader.ReadSingle();
      Acceleration = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Minimum);
      writer.Write(Acceleration);
    }
  }
}
