/*
 * Stores the Lifetime initializer's settings and reads them back in the order they are written:
 * Id, MinLifetime, MaxLifetime, UseRange.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Lifetime initializer: lifetime in seconds.
  /// </summary>
  public class LifetimeInfo : InitializerInfo
  {
    public LifetimeInfo()
    {
      MinLifetime = 2f;
      MaxLifetime = 4f;
    }

    public override string Id { get; set; }

    public float MinLifetime { get; set; }

    public float MaxLifetime { get; set; }

    public bool UseRange { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      MinLifetime = reader.ReadSingle();
      MaxLifetime = reader.ReadSingle();
      // After Id the record holds 9 bytes: two 4-byte floats and one 1-byte bool. UseRange is
      // false on a new instance because the constructor leaves it unset.
      UseRange = reader.ReadBoolean();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(MinLifetime);
      writer.Write(MaxLifetime);
      writer.Write(UseRange);
    }
  }
}
