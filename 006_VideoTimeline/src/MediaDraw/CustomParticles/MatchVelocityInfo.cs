/*
 * Stores the MatchVelocity action's Acceleration and MaxDistance and persists them after the Id.
 * Load and save must keep the same field order.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the MatchVelocity action: matching the velocity of the neighbours.
  /// </summary>
  public class MatchVelocityInfo : ActionInfo
  {
    public MatchVelocityInfo()
    {
      // Acceleration defaults to 100 here, a hundred times the MatchRotateVelocity default, while
      // MaxDistance is 100 in both.
      Acceleration = 100f;
      MaxDistance = 100f;
    }

    public override string Id { get; set; }

    public float Acceleration { get; set; }

    public float MaxDistance { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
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
