using System.IO;

namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Saved settings of one particle activity of a custom-particles event.
  /// </summary>
  public abstract class ActivityInfo : IPersistInfo
  {
    public abstract string Id { get; set; }
    public abstract void LoadFromStream(System.IO.BinaryReader reader);

    public abstract void SaveToStream(System.IO.BinaryWriter writer);

    /// <summary>
    /// Falls back to the type name when Id is null or empty.
    /// </summary>
    public override string ToString()
    {
      if (string.IsNullOrEmpty(Id))
      {
        return this.GetType().Name;
      }

      return Id;
    }
  }
}
