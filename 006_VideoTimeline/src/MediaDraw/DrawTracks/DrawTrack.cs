using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.EventsDef;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// One row of the per-shape event timeline: event EventIndex of the shape Oid of Layer
    /// (Events is the shape's whole list, shared by its rows). A shape without events has one
    /// row with EventIndex -1.
    /// </summary>
    public class DrawTrack
    {
        public Layer Layer { get; set; }
        public int Oid { get; set; }
        public List<EventBase> Events { get; set; }
        public int EventIndex { get; set; }
        public int TrackIndex { get; set; }

        /// <summary>
        /// The last row of a shape, which carries the shape's label and separators.
        /// </summary>
        public bool IsBorder { get; set; }

        public string Name
        {
            get { return Layer != null ? Layer.Name : string.Empty; }
        }

        /// <summary>
        /// The event of this row, or null for a shape without events.
        /// </summary>
        public EventBase Event
        {
            get { return Events != null && EventIndex >= 0 && EventIndex < Events.Count ? Events[EventIndex] : null; }
        }

        /// <summary>
        /// The clip of the row's event in the control's coordinates, or null without an event.
        /// </summary>
        public DrawBaseTrackItem GetDrawTrackItem(DrawTrackControl control)
        {
            EventBase ev = Event;
            if (ev == null)
                return null;
            double ymin, ymax;
            control.GetDrawTrackItemYPos(TrackIndex, out ymin, out ymax);
            return new DrawBaseTrackItem(new RectReal(ev.Delay, ymin, ev.Delay + ev.Duration, ymax), ev.Caption);
        }

        /// <summary>
        /// Takes the event's delay and duration back from a moved or stretched clip.
        /// </summary>
        public void UpdateTrackItem(DrawBaseTrackItem item)
        {
            EventBase ev = Event;
            if (ev == null)
                return;
            RectReal r = Globals.ReorderRect2D(item.Bounds);
            ev.Delay = System.Math.Max(0, r.Xmin);
            ev.Duration = System.Math.Max(0, r.Xmax - r.Xmin);
        }
    }
}
