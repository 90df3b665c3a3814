/*
 * Lists three page kinds: a normal page and top and bottom masters.
 */
namespace VideoTimeline.Pages {
    public enum PageType {
        Normal,
        TopMaster,
        BottomMaster,
    }
}
