/*
 * Lists the four display states a button can be in.
 */
namespace VideoTimeline.Pages {
    public enum CurrentButtonStatus {
        Normal,
        Over,
        Down,
        Disabled,
    }
}
