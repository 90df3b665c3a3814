/*
 * Holds the Collide action's radius and bounce factor and persists them after the Id.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Collide action: particles bouncing off each other.
  /// </summary>
  public class CollideInfo : ActionInfo
  {
    public CollideInfo()
    {
      Radius = 5d;
      Bounce = 1d;
    }

    public override string Id { get; set; }

    public double Radius { get; set; }

    public double Bounce { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      // These are 8-byte doubles, unlike the floats most other settings here use, so the record
      // after the Id is 16 bytes.
      Radius = reader.ReadDouble();
      Bounce = reader.ReadDouble();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Radius);
      writer.Write(Bounce);
    }
  }
}
