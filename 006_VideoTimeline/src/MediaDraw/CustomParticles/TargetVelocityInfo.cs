/*
 * Holds a target velocity as separate X and Y floats plus a rate, defaulting to zero velocity and
 * a rate of 0.5.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the TargetVelocity action: change towards a velocity.
  /// </summary>
  public class TargetVelocityInfo : ActionInfo
  {
    public TargetVelocityInfo()
    {
      VelocityX = 0f;
      VelocityY = 0f;
      Rate = 0.5f;
    }

    public override string Id { get; set; }

    public float VelocityX { get; set; }

    public float VelocityY { get; set; }

    public float Rate { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      // The stream holds Id, X, Y, Rate. Loading must keep the order SaveToStream uses, or X, Y
      // and Rate are read into the wrong fields.
      Id = InfoStream.ReadString(reader);
      VelocityX = reader.ReadSingle();
      VelocityY = reader.ReadSingle();
      Rate = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(VelocityX);
      writer.Write(VelocityY);
      writer.Write(Rate);
    }
  }
}
