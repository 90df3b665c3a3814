using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the TurnAwayFromAnimationPath action: turning away from a point that follows an animation path.
  /// </summary>
  public class TurnAwayFromAnimationPathInfo : ActionInfo
  {
    public TurnAwayFromAnimationPathInfo()
    {
      Power = 1f;
    }

    public override string Id { get; set; }

    public string AnimationPath { get; set; }

    public float Power { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      AnimationPath = InfoStream.ReadString(reader);
      Power = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WriteString(writer, AnimationPath);
      writer.Write(Power);
    }
  }
}
