/*
 * Delegate types for track item events and for entering an item.
 */
namespace VideoTimeline.CommanderCore
{
    public delegate void TrackItemEventHandler(object sender, TrackItemEventArgs e);

    public delegate void TrackItemEnterEventHandler(object sender, TrackItemEnterEventArgs e);
}
