namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Settings that a custom-particles event writes to and reads from its stream. Id is the caption
  /// the user gave it.
  /// </summary>
  public interface IPersistInfo
  {
    string Id { get; set; }

    void LoadFromStream(System.IO.BinaryReader reader);

    void SaveToStream(System.IO.BinaryWriter writer);
  }
}
