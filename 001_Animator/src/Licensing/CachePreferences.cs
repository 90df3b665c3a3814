namespace Licensing
{
    /// <summary>
    /// Where the video cache tools live, below the program folder.
    /// </summary>
    internal static class CachePreferences
    {
        /// <summary>
        /// Folder of CacheCompression.exe, which encodes inserted videos into the editor's
        /// cached video format.
        /// </summary>
        internal const string COMPRESSED_CACHE_FOLDER_NAME = "Cache";
    }
}
