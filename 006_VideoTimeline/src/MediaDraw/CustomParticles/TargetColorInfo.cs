/*
 * Stores a target color as a 32-bit unsigned value plus a float rate, and streams them after the
 * Id in the order Id, Color, Rate.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the TargetColor action: change towards a color.
  /// </summary>
  public class TargetColorInfo : ActionInfo
  {
    public TargetColorInfo()
    {
      Color = 0xFFFFFFFF;
      Rate = 0.5f;
    }

    public override string Id { get; set; }

    public uint Color { get; set; }

    public float Rate { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      // ReadUInt32 pairs with Write(uint) below, so the color makes the round trip as four bytes
      // with no conversion.
      Color = reader.ReadUInt32();
      Rate = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Color);
      writer.Write(Rate);
    }
  }
}
