namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// CLR type of a filter property value, stored as one byte ahead of the value.
    /// </summary>
    public enum FilterPropertyType
    {
        Byte,
        Short,
        Integer,
        Long,
        Double,
        Color
    }
}
