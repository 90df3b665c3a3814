/*
 * Stores a list of zones and persists them as the Id, a 4-byte count, then each zone through
 * InfoStream. Loading rebuilds the list in the stored order.
 */
using System.Collections.Generic;
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the MultiZone: several zones together.
  /// </summary>
  public class MultiZoneInfo : ZoneInfo
  {
    public MultiZoneInfo()
    {
    }

    public override string Id { get; set; }

    public List<ZoneInfo> Zones { get; } = new List<ZoneInfo>();

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      // Clearing first makes a load replace the list's contents rather than append to them. A
      // stored count of 0 leaves the list empty.
      Zones.Clear();
      int count = reader.ReadInt32();
      for (int i = 0; i < count; i++)
      {
        Zones.Add(InfoStream.ReadZone(reader));
      }
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(Zones.Count);
      foreach (ZoneInfo zone in Zones)
      {
        InfoStream.WriteZone(writer, zone);
      }
    }
  }
}
