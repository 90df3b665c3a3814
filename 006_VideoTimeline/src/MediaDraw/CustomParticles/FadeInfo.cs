/*
 * Holds the Fade action's start and end alpha and persists them as two floats after the Id.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Fade action: alpha change over the particle's life.
  /// </summary>
  public class FadeInfo : ActionInfo
  {
    public FadeInfo()
    {
      // Defaults go from 1 down to 0.
      StartAlpha = 1f;
      EndAlpha = 0f;
    }

    public override string Id { get; set; }

    public float StartAlpha { get; set; }

    public float EndAlpha { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      // StartAlpha is read before EndAlpha, as SaveToStream writes them.
      Id = InfoStream.ReadString(reader);
      StartAlpha = reader.ReadSingle();
      EndAlpha = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(StartAlpha);
      writer.Write(EndAlpha);
    }
  }
}
