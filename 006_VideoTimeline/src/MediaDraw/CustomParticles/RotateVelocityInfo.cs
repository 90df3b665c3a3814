/*
 * Stores the RotateVelocity initializer's minimum and maximum angular velocity and its UseRange
 * flag, and persists them after the Id, loading them in the order they are written.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the RotateVelocity initializer: starting angular velocity in radians per second.
  /// </summary>
  public class RotateVelocityInfo : InitializerInfo
  {
    public RotateVelocityInfo()
    {
      // Both bounds start at 0 and UseRange at false, so a new instance describes no spin. After
      // Id the record is two 4-byte floats and a 1-byte bool.
      MinAngularVelocity = 0f;
      MaxAngularVelocity = 0f;
    }

    public override string Id { get; set; }

    public float MinAngularVelocity { get; set; }

    public float MaxAngularVelocity { get; set; }

    public bool UseRange { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      MinAngularVelocity = reader.ReadSingle();
      MaxAngularVelocity = reader.ReadSingle();
      UseRange = reader.ReadBoolean();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(MinAngularVelocity);
      writer.Write(MaxAngularVelocity);
      writer.Write(UseRange);
    }
  }
}
