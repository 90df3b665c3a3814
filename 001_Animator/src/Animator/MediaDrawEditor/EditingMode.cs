/*
 * Holds the editor's two modes, Drawing and ShapesLibrary. Drawing is first, so it is the default
 * value.
 */
namespace Animator.MediaDrawEditor
{
    public enum EditingMode
    {
        Drawing, ShapesLibrary,
    }
}
