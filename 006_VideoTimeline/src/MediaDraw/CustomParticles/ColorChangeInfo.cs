/*
 * Holds the start and end colors of the ColorChange action as packed 32-bit values and persists
 * them after the Id.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the ColorChange action: color change over the particle's life.
  /// </summary>
  public class ColorChangeInfo : ActionInfo
  {
    public ColorChangeInfo()
    {
      // The two defaults differ only in their top byte; the lower 24 bits match.
      StartColor = 0xFFFFFFFF;
      EndColor = 0x00FFFFFF;
    }

    public override string Id { get; set; }

    public uint StartColor { get; set; }

    public uint EndColor { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      // Colors go through ReadUInt32 and Write(uint), 4 bytes each, StartColor first.
      StartColor = reader.ReadUInt32();
      EndColor = reader.ReadUInt32();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(StartColor);
      writer.Write(EndColor);
    }
  }
}
