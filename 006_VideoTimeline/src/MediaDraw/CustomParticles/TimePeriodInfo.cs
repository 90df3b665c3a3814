/*
 * Holds how many particles a counter spreads over a duration and the easing it uses, defaulting to
 * 50 over 1 with linear In easing. The two floats and two enums are streamed after the Id.
 */
using System.IO;
using VideoTimeline.FlintSharp.Easing;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the TimePeriod counter: a number of particles spread over a duration.
  /// </summary>
  public class TimePeriodInfo : CounterInfo
  {
    public TimePeriodInfo()
    {
      NumParticles = 50f;
      Duration = 1f;
      EaseCategory = EaseCategory.Linear;
      EaseType = EaseType.In;
    }

    public override string Id { get; set; }

    public float NumParticles { get; set; }

    public float Duration { get; set; }

    public EaseCategory EaseCategory { get; set; }

    public EaseType EaseType { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      NumParticles = reader.ReadSingle();
      Duration = reader.ReadSingle();
      // Each enum is stored as a single byte. Its members therefore need values from 0 to 255 and
      // must keep their numbers, so that saved files load as the same members.
      EaseCategory = (EaseCategory)reader.ReadByte();
      EaseType = (EaseType)reader.ReadByte();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(NumParticles);
      writer.Write(Duration);
      writer.Write((byte)EaseCategory);
      writer.Write((byte)EaseType);
    }
  }
}
