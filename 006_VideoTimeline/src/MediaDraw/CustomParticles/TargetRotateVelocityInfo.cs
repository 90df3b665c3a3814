/*
 * Holds a target angular velocity and a rate, both floats that default to 0 and 0.5, and streams
 * them after the Id.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the TargetRotateVelocity action: change towards an angular velocity.
  /// </summary>
  public class TargetRotateVelocityInfo : ActionInfo
  {
    public TargetRotateVelocityInfo()
    {
      TargetVelocity = 0f;
      Rate = 0.5f;
    }

    public override string Id { get; set; }

    public float TargetVelocity { get; set; }

    public float Rate { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      // Reads Id, TargetVelocity, Rate in the order SaveToStream writes them; reordering either
      // method breaks data saved earlier.
      Id = InfoStream.ReadString(reader);
      TargetVelocity = reader.ReadSingle();
      Rate = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(TargetVelocity);
      writer.Write(Rate);
    }
  }
}
