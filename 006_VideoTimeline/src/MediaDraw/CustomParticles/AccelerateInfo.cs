/*
 * Holds the Accelerate action's x and y acceleration and saves them after the Id, reading them
 * back in the same order.
 */
using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings of the Accelerate action: constant acceleration in pixels per second squared.
  /// </summary>
  public class AccelerateInfo : ActionInfo
  {
    public AccelerateInfo()
    {
      AccelerationX = 0f;
      AccelerationY = 50f;
    }

    public override string Id { get; set; }

    public float AccelerationX { get; set; }

    public float AccelerationY { get; set; }

    public override void LoadFromStream(BinaryReader reader)
    {
      // Layout is a flagged Id string then two 4-byte floats, X before Y; it must stay in step
      // with SaveToStream.
      Id = InfoStream.ReadString(reader);
      AccelerationX = reader.ReadSingle();
      AccelerationY = reader.ReadSingle();
    }

    public override void SaveToStream(BinaryWriter writer)
    {
      InfoStream.WriteString(writer, Id);
      writer.Write(AccelerationX);
      writer.Write(AccelerationY);
    }
  }
}
