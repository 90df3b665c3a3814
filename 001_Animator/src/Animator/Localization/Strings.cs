/*
 * Fixed English captions for the image track item dialogs and for the start and duration fields of
 * a media track item, kept as compile-time constants so callers embed the literals.
 */
namespace Animator.Localization
{
    /// <summary>
    /// Captions of the media track item dialogs.
    /// </summary>
    internal static class Strings
    {
        internal const string ImageTrackItems_AddImage = "Add image";
        internal const string ImageTrackItems_SelectImage = "Select image";
        internal const string ImageTrackItems_Stretched = "Stretched";
        internal const string ImageTrackItems_FittedToWindow = "Fitted to window";
        internal const string MediaTrackItemDefaultVM_Start = "Start (ms)";
        internal const string MediaTrackItemDefaultVM_End = "Duration (ms)";
    }
}
