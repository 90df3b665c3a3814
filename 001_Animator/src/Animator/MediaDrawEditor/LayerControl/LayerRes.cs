namespace Animator.MediaDrawEditor.LayerControl
{
    /// <summary>
    /// Texts of the layer panel (its resource table is missing; short plain values by name).
    /// </summary>
    internal static class LayerRes
    {
        internal const string Layer_New_Name_Prefix = "Layer{0}";
        internal const string Layer_Current_Title = "Layer: {0}";
        internal const string Layer_None_Title = "-";
        internal const string Layer_New_Error_NullTitle = "The layer needs a name.";
        internal const string Layer_New_Error_AlreadyExists = "A layer with this name already exists.";
        internal const string Layer_New_Error_DotAndSpace = "A layer name cannot hold dots or spaces.";
        internal const string Layer_Delete_Ask = "Delete layer {0}?";
    }
}
