/*
 * Compile-time names for the style library data set, in four groups: two element names, one
 * relation name, two element fields, and six style columns. Code that reads the data must use
 * exactly these values.
 */
namespace Licensing
{
    /// <summary>
    /// Table, column and relation names of the style library data set read by GalleryBuilder.
    /// </summary>
    internal static class Resource1
    {
        internal const string StyleLibrary_XmlElement_StyleLibrary = "StyleLibrary";
        internal const string StyleLibrary_XmlElement_Groups = "Groups";
        internal const string StyleLibrary_OwnerGroup_Relation = "OwnerGroup";
        internal const string StyleLibrary_Element_Name = "Name";
        internal const string StyleLibrary_Element_StyleID = "StyleID";
        /// <summary>
        /// The six column constants from here to the end each name one style part: font, brush,
        /// pen, glow, shadow and outline.
        /// </summary>
        internal const string StyleLibrary_Font_Column = "Font";
        internal const string StyleLibrary_Brush_Column = "Brush";
        internal const string StyleLibrary_Pen_Column = "Pen";
        internal const string StyleLibrary_Glow_Column = "Glow";
        internal const string StyleLibrary_Shadow_Column = "Shadow";
        internal const string StyleLibrary_Outline_Column = "Outline";
    }
}
