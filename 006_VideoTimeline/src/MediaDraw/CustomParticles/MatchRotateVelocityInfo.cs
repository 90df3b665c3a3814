/*
 * Stores the MatchRotateVelocity action's Acceleration and MaxDistance and persists them after the
 * Id, reading them back in the same order they are written.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the MatchRotateVelocity action: matching the spin of the neighbours.
  /// </summary>
  public class MatchRotateVelocityInfo : ActionInfo
  {
    public MatchRotateVelocityInfo()
    {
      // New instances start with Acceleration 1 and MaxDistance 100. After Id the stored record is
      // two 4-byte floats, 8 bytes in all.
      Acceleration = 1f;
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
