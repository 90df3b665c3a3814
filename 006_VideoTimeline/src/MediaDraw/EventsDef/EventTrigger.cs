/*
 * Lists the twelve triggers an event can fire on: page shown, plus mouse actions.
 */
namespace VideoTimeline.MediaDraw.EventsDef {
    public enum EventTrigger {
        PageShown,
        OnClick,
        OnDblClick,
        OnMouseDown,
        OnMouseUp,
        OnMouseMove,
        OnMouseOver,
        OnMouseOut,
        OnRightMouseDown,
        OnRightMouseUp,
        OnRightClick,
        OnRightDblClick,
    }
}
