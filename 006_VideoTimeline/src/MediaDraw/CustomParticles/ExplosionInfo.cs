/*
 * Holds the Explosion action's centre, strength, depth, epsilon, expansion rate and optional area
 * guide name, persisted in declaration order.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Explosion action: a shock wave pushing particles out from a point.
  /// </summary>
  public class ExplosionInfo : ActionInfo
  {
    public ExplosionInfo()
    {
      // The centre is stored as separate float X and Y, 4 bytes each, not as a PointReal of
      // doubles like GravityWellInfo.
      X = 0f;
      Y = 0f;
      Power = 5f;
      Depth = 10f;
      Epsilon = 1f;
      ExpansionRate = 300f;
    }

    public override string Id { get; set; }

    public float X { get; set; }

    public float Y { get; set; }

    public float Power { get; set; }

    public float Depth { get; set; }

    public float Epsilon { get; set; }

    public float ExpansionRate { get; set; }

    public string AreaGuide { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      // Six floats follow the Id, X, Y, Power, Depth, Epsilon, ExpansionRate, 24 bytes in all,
      // then the flagged AreaGuide; inserting a field anywhere shifts every later one.
      X = reader.ReadSingle();
      Y = reader.ReadSingle();
      Power = reader.ReadSingle();
      Depth = reader.ReadSingle();
      Epsilon = reader.ReadSingle();
      ExpansionRate = reader.ReadSingle();
      AreaGuide = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(X);
      writer.Write(Y);
      writer.Write(Power);
      writer.Write(Depth);
      writer.Write(Epsilon);
      writer.Write(ExpansionRate);
      InfoStream.WriteString(writer, AreaGuide);
    }
  }
}
