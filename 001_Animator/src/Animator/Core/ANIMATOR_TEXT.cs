namespace Animator.Core
{
    /// <summary>
    /// Licence texts shown by the about dialog.
    /// </summary>
    internal static class ANIMATOR_TEXT
    {
        internal const string AcdDemo = "Demo version";
        // {0} is the licence level: the days left of the trial.
        internal const string AcdTrial = "Trial version, {0} days left";
        internal const string AcdCommand = "Order a licence";
    }
}
