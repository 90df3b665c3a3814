/*
 * Holds the Friction action's single strength value and persists it after the Id.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Friction action: constant slowing down.
  /// </summary>
  public class FrictionInfo : ActionInfo
  {
    public FrictionInfo()
    {
      FrictionValue = 10f;
    }

    public override string Id { get; set; }

    public float FrictionValue { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      // The record after the Id is one 4-byte float, so the reader must consume exactly that
      // before the next item.
      Id = InfoStream.ReadString(reader);
      FrictionValue = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(FrictionValue);
    }
  }
}
