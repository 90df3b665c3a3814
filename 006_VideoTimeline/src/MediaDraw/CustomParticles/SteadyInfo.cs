/*
 * Holds the two float rates of a steady counter and streams them after the Id. LoadFromStream
 * reads Id, RateMin, RateMax in exactly the order SaveToStream writes them, so the two methods
 * must change together.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Steady counter: a steady rate per second.
  /// </summary>
  public class SteadyInfo : CounterInfo
  {
    public SteadyInfo()
    {
      RateMin = 50f;
      RateMax = 50f;
    }

    public override string Id { get; set; }

    public float RateMin { get; set; }

    public float RateMax { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      RateMin = reader.ReadSingle();
      RateMax = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(RateMin);
      writer.Write(RateMax);
    }
  }
}
