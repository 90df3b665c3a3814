namespace Licensing
{
    /// <summary>
    /// Escapes text for the backtick-separated records read by KeyValueUsageTracker.SplitEntries:
    /// a backtick becomes "~`" (which the reader does not split on) and a tilde becomes "~-", so an
    /// escaped value never ends in a bare tilde.
    /// </summary>
    internal static class NameEscaper
    {
        internal const string Separator = "`";

        internal static bool IsNullOrEmpty(string value)
        {
            return (value == null) || (value.Length == 0);
        }

        internal static string Escape(string value)
        {
            if (IsNullOrEmpty(value)) { return value; }
            return value.Replace("~", "~-").Replace("`", "~`");
        }

        internal static string Unescape(string value)
        {
            if (IsNullOrEmpty(value)) { return value; }
            return value.Replace("~`", "`").Replace("~-", "~");
        }
    }
}
