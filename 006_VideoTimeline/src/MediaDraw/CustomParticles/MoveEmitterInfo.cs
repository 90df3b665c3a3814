/*
 * Stores the MoveEmitter activity's velocity components and persists them after the Id, using the
 * same order for load and save.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the MoveEmitter activity: the emitter moves at a constant velocity.
  /// </summary>
  public class MoveEmitterInfo : ActivityInfo
  {
    public MoveEmitterInfo()
    {
      // A new instance has velocity (0, 0). After Id the record holds VelX then VelY, each as a
      // 4-byte float.
      VelX = 0f;
      VelY = 0f;
    }

    public override string Id { get; set; }

    public float VelX { get; set; }

    public float VelY { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      VelX = reader.ReadSingle();
      VelY = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(VelX);
      writer.Write(VelY);
    }
  }
}
