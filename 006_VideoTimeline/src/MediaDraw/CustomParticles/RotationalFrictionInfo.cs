/*
 * Stores the RotationalFriction action's Friction value and persists it after the Id.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the RotationalFriction action: constant slowing of the spin.
  /// </summary>
  public class RotationalFrictionInfo : ActionInfo
  {
    public RotationalFrictionInfo()
    {
      // Friction defaults to 1 and is written as a single 4-byte float following the Id.
      Friction = 1f;
    }

    public override string Id { get; set; }

    public float Friction { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Friction = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Friction);
    }
  }
}
