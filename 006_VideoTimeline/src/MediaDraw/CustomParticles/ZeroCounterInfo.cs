/*
 * Carries only an Id. The counter has no settings, so its stream holds the Id alone.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the ZeroCounter counter: no particles.
  /// </summary>
  public class ZeroCounterInfo : CounterInfo
  {
    public ZeroCounterInfo()
    {
    }

    public override string Id { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
    }
  }
}
