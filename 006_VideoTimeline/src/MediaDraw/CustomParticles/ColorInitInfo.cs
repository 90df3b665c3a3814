/*
 * Holds the two bounding colors of the ColorInit initializer and persists them as Id then two
 * 32-bit unsigned values.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the ColorInit initializer: random starting color between two colors.
  /// </summary>
  public class ColorInitInfo : InitializerInfo
  {
    public ColorInitInfo()
    {
      // Both bounds start equal, so the default range holds a single color.
      MinColor = 0xFFFFFFFF;
      MaxColor = 0xFFFFFFFF;
    }

    public override string Id { get; set; }

    public uint MinColor { get; set; }

    public uint MaxColor { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      // MinColor is read first, matching the write order.
      MinColor = reader.ReadUInt32();
      MaxColor = reader.ReadUInt32();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(MinColor);
      writer.Write(MaxColor);
    }
  }
}
