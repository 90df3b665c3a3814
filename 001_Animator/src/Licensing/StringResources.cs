namespace Licensing
{
    /// <summary>
    /// Stand-in for the product's hidden string table, which is not part of the sources. Every id
    /// yields the placeholder "S" + id + "|*" and nothing else: no table, no per-id text.
    /// </summary>
    internal static class StringResources
    {
        internal static string GetString(int id)
        {
            return "S" + id + "|*";
        }
    }
}
