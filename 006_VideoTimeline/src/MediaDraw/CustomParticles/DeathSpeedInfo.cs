using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the DeathSpeed action: death of particles above (or below) a speed.
  /// </summary>
  public class DeathSpeedInfo : ActionInfo
  {
    public DeathSpeedInfo()
    {
      Limit = 100f;
    }

    public override string Id { get; set; }

    public float Limit { get; set; }

    public bool IsMinimum { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Limit = reader.ReadSingle();
      IsMinimum = reader.ReadBoolean();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Limit);
      writer.Write(IsMinimum);
    }
  }
}
