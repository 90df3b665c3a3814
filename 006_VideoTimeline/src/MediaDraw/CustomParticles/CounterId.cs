namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Kind of a particle counter; saved as a byte before its settings.
  /// </summary>
  public enum CounterId
  {
    Blast,
    ImageCounter,
    Pulse,
    SineCounter,
    Steady,
    TimePeriod,
    ZeroCounter
  }
}
