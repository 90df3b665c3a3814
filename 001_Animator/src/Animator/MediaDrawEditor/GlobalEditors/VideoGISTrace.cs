namespace Animator.MediaDrawEditor.GlobalEditors
{
    /// <summary>
    /// Names of the help pages the event editors open, relative to StringManager.AppHelpPath.
    /// Each page is named after its member.
    /// </summary>
    internal static class VideoGISTrace
    {
        /// <summary>
        /// The help page of the particle events' settings (composite operation, zone, particle type).
        /// </summary>
        internal const string AdmDefEventCircle = "AdmDefEventCircle.htm";
    }
}
