/*
 * Stores the RotationAbsolute initializer's angle bounds and UseRange flag and persists them after
 * the Id in one fixed order.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the RotationAbsolute initializer: starting rotation in degrees.
  /// </summary>
  public class RotationAbsoluteInfo : InitializerInfo
  {
    public RotationAbsoluteInfo()
    {
      MinAngle = 0f;
      MaxAngle = 0f;
    }

    public override string Id { get; set; }

    public float MinAngle { get; set; }

    public float MaxAngle { get; set; }

    public bool UseRange { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      MinAngle = reader.ReadSingle();
      MaxAngle = reader.ReadSingle();
      // The record ends with a 1-byte bool after two 4-byte floats, making 9 bytes after Id. This
      // layout matches RotationInfo byte for byte.
      UseRange = reader.ReadBoolean();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(MinAngle);
      writer.Write(MaxAngle);
      writer.Write(UseRange);
    }
  }
}
