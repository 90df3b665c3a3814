using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the FollowAnimationPath activity: the emitter follows an animation path shape.
  /// </summary>
  public class FollowAnimationPathInfo : ActivityInfo
  {
    public FollowAnimationPathInfo()
    {
    }

    public override string Id { get; set; }

    public string AnimationPath { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      Id = InfoStream.ReadString(reader);
      AnimationPath = InfoStream.ReadString(reader);
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      InfoStream.WriteString(writer, AnimationPath);
    }
  }
}
