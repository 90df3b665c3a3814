/*
 * Holds the alpha range the AlphaInit initializer draws from and persists it as Id, MinAlpha,
 * MaxAlpha.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the AlphaInit initializer: random starting alpha (0..1).
  /// </summary>
  public class AlphaInitInfo : InitializerInfo
  {
    public AlphaInitInfo()
    {
      // Equal bounds of 1 leave no spread to draw from until the user widens the range.
      MinAlpha = 1f;
      MaxAlpha = 1f;
    }

    public override string Id { get; set; }

    public float MinAlpha { get; set; }

    public float MaxAlpha { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      // MinAlpha is read before MaxAlpha, the order SaveToStream writes them.
      Id = InfoStream.ReadString(reader);
      MinAlpha = reader.ReadSingle();
      MaxAlpha = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(MinAlpha);
      writer.Write(MaxAlpha);
    }
  }
}
