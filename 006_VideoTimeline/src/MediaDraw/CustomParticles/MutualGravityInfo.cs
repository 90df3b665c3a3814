/*
 * Stores the MutualGravity action's Power and MaxDistance and persists them after the Id, with
 * load and save sharing one field order.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the MutualGravity action: particles pulling each other.
  /// </summary>
  public class MutualGravityInfo : ActionInfo
  {
    public MutualGravityInfo()
    {
      // Defaults are Power 1 and MaxDistance 100. After Id the record is 8 bytes: two 4-byte
      // floats.
      Power = 1f;
      MaxDistance = 100f;
    }

    public override string Id { get; set; }

    public float Power { get; set; }

    public float MaxDistance { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Power = reader.ReadSingle();
      MaxDistance = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Power);
      writer.Write(MaxDistance);
    }
  }
}
