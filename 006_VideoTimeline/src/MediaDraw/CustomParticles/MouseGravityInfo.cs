/*
 * Stores the MouseGravity action's Power and Epsilon and persists them after the Id.
 * LoadFromStream mirrors SaveToStream field for field.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the MouseGravity action: pull towards the followed point.
  /// </summary>
  public class MouseGravityInfo : ActionInfo
  {
    public MouseGravityInfo()
    {
      Power = 10f;
      // Defaults are Power 10 and Epsilon 100. After Id the record is two 4-byte floats.
      Epsilon = 100f;
    }

    public override string Id { get; set; }

    public float Power { get; set; }

    public float Epsilon { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Power = reader.ReadSingle();
      Epsilon = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Power);
      writer.Write(Epsilon);
    }
  }
}
