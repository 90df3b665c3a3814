namespace MapsEditor.Properties
{
    /// <summary>
    /// Prompts of the measuring tool (its resource table is missing; short plain values by name).
    /// </summary>
    internal static class Resources
    {
        internal const string STRTipChooseFirstPoint = "Choose the first point";
        internal const string STRTipChooseNextPoint = "Choose the next point";
    }
}
