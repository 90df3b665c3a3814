using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the RotateEmitter activity: the emitter turns at a constant angular velocity.
  /// </summary>
  public class RotateEmitterInfo : ActivityInfo
  {
    public RotateEmitterInfo()
    {
      AngularVelocity = 0f;
    }

    public override string Id { get; set; }

    public float AngularVelocity { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      AngularVelocity = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(AngularVelocity);
    }
  }
}
