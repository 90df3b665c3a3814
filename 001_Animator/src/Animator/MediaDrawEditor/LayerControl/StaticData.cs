namespace Animator.MediaDrawEditor.LayerControl
{
    /// <summary>
    /// Names shared by the layer panel and the drawings it edits.
    /// </summary>
    internal static class StaticData
    {
        /// <summary>
        /// The byte-array column every drawing layer has: it holds the events of each shape (the name AnimatorTrackItem reads).
        /// </summary>
        internal const string COL_NAME_SHAPE = "Events";
    }
}
