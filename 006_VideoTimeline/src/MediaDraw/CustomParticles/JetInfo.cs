/*
 * Holds the Jet action's settings and round-trips them through a binary stream. LoadFromStream
 * reads the fields in exactly the order SaveToStream writes them, so the two methods must change
 * together or every later value is misread.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Jet action: acceleration inside (or outside) a zone.
  /// </summary>
  public class JetInfo : ActionInfo
  {
    public JetInfo()
    {
      // A new instance has the vector (0, -50). The zone has an all-zero rectangle until it is set
      // or loaded, and loading replaces it with whatever zone the stream holds.
      X = 0f;
      Y = -50f;
      Zone = new RectangleZoneInfo();
    }

    public override string Id { get; set; }

    public float X { get; set; }

    public float Y { get; set; }

    public ZoneInfo Zone { get; set; }

    public bool InvertZone { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      X = reader.ReadSingle();
      Y = reader.ReadSingle();
      Zone = InfoStream.ReadZone(reader);
      InvertZone = reader.ReadBoolean();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(X);
      writer.Write(Y);
      InfoStream.WriteZone(writer, Zone);
      writer.Write(InvertZone);
    }
  }
}
