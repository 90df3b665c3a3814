/*
 * Stores the Scale action's StartScale and EndScale and persists them after the Id, using the same
 * order on load and save.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Scale action: size change over the particle's life.
  /// </summary>
  public class ScaleInfo : ActionInfo
  {
    public ScaleInfo()
    {
      StartScale = 1f;
      // Defaults run from scale 1 to scale 10. After Id the record is two 4-byte floats.
      EndScale = 10f;
    }

    public override string Id { get; set; }

    public float StartScale { get; set; }

    public float EndScale { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      StartScale = reader.ReadSingle();
      EndScale = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(StartScale);
      writer.Write(EndScale);
    }
  }
}
