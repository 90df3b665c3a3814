/*
 * Stores the SineCounter counter's Period and its RateMin and RateMax bounds, and persists them
 * after the Id in one fixed order.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the SineCounter counter: a rate swinging along a sine wave.
  /// </summary>
  public class SineCounterInfo : CounterInfo
  {
    public SineCounterInfo()
    {
      Period = 2f;
      RateMin = 0f;
      // Defaults are Period 2 with rates from 0 to 50. After Id the record is three 4-byte floats,
      // 12 bytes in all.
      RateMax = 50f;
    }

    public override string Id { get; set; }

    public float Period { get; set; }

    public float RateMin { get; set; }

    public float RateMax { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      Period = reader.ReadSingle();
      RateMin = reader.ReadSingle();
      RateMax = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Period);
      writer.Write(RateMin);
      writer.Write(RateMax);
    }
  }
}
