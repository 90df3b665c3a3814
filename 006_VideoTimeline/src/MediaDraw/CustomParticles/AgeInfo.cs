using System.IO;
using VideoTimeline.FlintSharp.Easing;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Age action: particle ageing: the energy falls along the easing curve over the lifetime.
  /// </summary>
  public class AgeInfo : ActionInfo
  {
    public AgeInfo()
    {
      EaseCategory = EaseCategory.Linear;
      EaseType = EaseType.In;
    }

    public override string Id { get; set; }

    public EaseCategory EaseCategory { get; set; }

    public EaseType EaseType { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      EaseCategory = (EaseCategory)reader.ReadByte();
      EaseType = (EaseType)reader.ReadByte();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write((byte)EaseCategory);
      writer.Write((byte)EaseType);
    }
  }
}
