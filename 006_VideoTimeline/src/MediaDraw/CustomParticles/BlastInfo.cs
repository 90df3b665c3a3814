/*
 * Holds the Blast counter's start count bounds and range switch, persisted as Id, two floats and a
 * one-byte bool.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Blast counter: all particles at once.
  /// </summary>
  public class BlastInfo : CounterInfo
  {
    public BlastInfo()
    {
      // StartMin and StartMax share 50, and UseRange starts false, the bool default.
      StartMin = 50f;
      StartMax = 50f;
    }

    public override string Id { get; set; }

    public float StartMin { get; set; }

    public float StartMax { get; set; }

    public bool UseRange { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      StartMin = reader.ReadSingle();
      StartMax = reader.ReadSingle();
      // UseRange is last on the wire, so it is read after both floats.
      UseRange = reader.ReadBoolean();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(StartMin);
      writer.Write(StartMax);
      writer.Write(UseRange);
    }
  }
}
