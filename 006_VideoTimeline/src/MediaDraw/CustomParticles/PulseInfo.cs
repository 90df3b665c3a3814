/*
 * Stores the Pulse counter's Period and Quantity and persists them after the Id, reading them back
 * in the order they are written.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Pulse counter: bursts of particles at regular periods.
  /// </summary>
  public class PulseInfo : CounterInfo
  {
    public PulseInfo()
    {
      Period = 1f;
      // Quantity is a float like Period, so each is stored as 4 bytes. Defaults are Period 1 and
      // Quantity 10.
      Quantity = 10f;
    }

    public override string Id { get; set; }

    public float Period { get; set; }

    public float Quantity { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Period = reader.ReadSingle();
      Quantity = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Period);
      writer.Write(Quantity);
    }
  }
}
