/*
 * Connects the TimelineRuler base to a DrawTrackControl. The ruler takes its grapher and frame
 * rate from that control, repaints it on request, and follows its grapher's Change event.
 */
using System.ComponentModel;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// The time ruler above a DrawTrackControl; the frame rate is the control's.
    /// </summary>
    [ToolboxItem(true)]
    public class DrawTimelineRuler : TimelineRuler
    {
        DrawTrackControl _DrawTrackControl;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DrawTrackControl TrackControl
        {
            get { return _DrawTrackControl; }
            // The Change subscription moves from the old control's grapher to the new one, so a
            // replaced control no longer triggers this ruler. The ruler repaints in either case.
            set
            {
                if (_DrawTrackControl != null)
                    _DrawTrackControl.Grapher.Change -= Grapher_Change;
                _DrawTrackControl = value;
                if (_DrawTrackControl != null)
                    _DrawTrackControl.Grapher.Change += Grapher_Change;
                Invalidate();
            }
        }

        protected override Grapher GetGrapher()
        {
            // With no control, the base gets a null grapher here and a frame rate of 0 below.
            return _DrawTrackControl == null ? null : _DrawTrackControl.Grapher;
        }

        protected override double GetFrameRate()
        {
            return _DrawTrackControl == null ? 0 : _DrawTrackControl.FrameRate;
        }

        protected override void RepaintTrackControl()
        {
            if (_DrawTrackControl != null)
                _DrawTrackControl.Invalidate();
        }
    }
}
