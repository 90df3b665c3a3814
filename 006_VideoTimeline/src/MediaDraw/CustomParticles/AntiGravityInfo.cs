/*
 * Holds the AntiGravity action's point, power, epsilon and optional area guide name, and persists
 * them in declaration order.
 */
using System.IO;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the AntiGravity action: push away from a point.
  /// </summary>
  public class AntiGravityInfo : ActionInfo
  {
    public AntiGravityInfo()
    {
      // AreaGuide gets no default, so a fresh instance saves it as a single zero byte and loads it
      // back as null.
      Point = new PointReal(0, 0);
      Power = 10f;
      Epsilon = 100f;
    }

    public override string Id { get; set; }

    public PointReal Point { get; set; }

    public float Power { get; set; }

    public float Epsilon { get; set; }

    public string AreaGuide { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      // The point takes 16 bytes, two doubles via InfoStream.ReadPoint, while Power and Epsilon
      // are 4-byte floats.
      Point = InfoStream.ReadPoint(reader);
      Power = reader.ReadSingle();
      Epsilon = reader.ReadSingle();
      AreaGuide = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WritePoint(writer, Point);
      writer.Write(Power);
      writer.Write(Epsilon);
      InfoStream.WriteString(writer, AreaGuide);
    }
  }
}
