namespace Animator.Properties
{
    /// <summary>
    /// The program's own resource texts (its resource table is missing; short plain values by
    /// name).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Names of the two palettes the colour mixer switches between (hue and rainbow).
        /// </summary>
        internal const string paletteH = "H";
        internal const string paletteR = "R";

        internal const string ER_BADCOMPFORMAT = "Object is not a FormatShape.";

        /// <summary>
        /// Title of the vertex editor: point {0} of {1}.
        /// </summary>
        internal const string CanvasAnimator_PolyVertexEditor_PointIndex = "Point {0} / {1}";

        /// <summary>
        /// Button editor: text of a new text shape, base name of a new button, caption with the
        /// button's name.
        /// </summary>
        internal const string ObjectText = "Text";
        internal const string BasicButtonName = "Button";
        internal const string LabelButtonEditor = "Button Editor - {0}";
    }
}
