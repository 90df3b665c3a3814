using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the BoundingBox action: keeping particles inside an area guide shape.
  /// </summary>
  public class BoundingBoxInfo : ActionInfo
  {
    public BoundingBoxInfo()
    {
    }

    public override string Id { get; set; }

    public string AreaGuide { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      AreaGuide = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WriteString(writer, AreaGuide);
    }
  }
}
