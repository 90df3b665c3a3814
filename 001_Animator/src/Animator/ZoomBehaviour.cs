/*
 * Holds the zoom choices. None is first, so it is the default value.
 */
namespace Animator
{
    public enum ZoomBehaviour
    {
        None,
        ZoomToActualPixels,
        ZoomAll,
    }
}
