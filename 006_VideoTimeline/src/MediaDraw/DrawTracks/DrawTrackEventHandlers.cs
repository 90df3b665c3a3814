/*
 * Declares the delegate types for draw-track events; each takes the sender and an event-args
 * object carrying the affected row.
 */
namespace VideoTimeline.MediaDraw.DrawTracks
{
    public delegate void DrawTrackItemEventHandler(object sender, DrawTrackItemEventArgs e);

    public delegate void DrawTrackItemEnterEventHandler(object sender, DrawTrackItemEnterEventArgs e);

    public delegate void DrawTrackItemChangingEventHandler(object sender, DrawTrackItemChangingEventArgs e);

    public delegate void DrawAfterCommandEventHandler(object sender, DrawAfterCommandEventArgs e);
}
