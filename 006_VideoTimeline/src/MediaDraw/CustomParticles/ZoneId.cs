namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Kind of a zone; saved as a byte before its settings.
  /// </summary>
  public enum ZoneId
  {
    Point,
    Line,
    Rectangle,
    LinearRectangle,
    Disc,
    DiscSector,
    MultiZone
  }
}
