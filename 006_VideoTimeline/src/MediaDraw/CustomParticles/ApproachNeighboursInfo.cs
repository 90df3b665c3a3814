/*
 * Holds the ApproachNeighbours action's acceleration and neighbour distance and persists them
 * after the Id.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the ApproachNeighbours action: steering towards the neighbours within a distance.
  /// </summary>
  public class ApproachNeighboursInfo : ActionInfo
  {
    public ApproachNeighboursInfo()
    {
      Acceleration = 100f;
      MaxDistance = 100f;
    }

    public override string Id { get; set; }

    public float Acceleration { get; set; }

    public float MaxDistance { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      // Fixed 8-byte tail after the Id: Acceleration then MaxDistance as floats, the same order
      // SaveToStream writes them.
      Id = InfoStream.ReadString(reader);
      Acceleration = reader.ReadSingle();
      MaxDistance = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Acceleration);
      writer.Write(MaxDistance);
    }
  }
}
