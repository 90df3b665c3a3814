namespace Animator.MediaDrawEditor.LayerControl
{
    /// <summary>
    /// Shared dialog titles (resource table missing; plain value by name).
    /// </summary>
    internal static class CommonRes
    {
        internal const string TitleConfirmation = "Confirmation";
    }
}
