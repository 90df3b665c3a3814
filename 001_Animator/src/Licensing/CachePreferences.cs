namespace Licensing
{
    /// <summary>
    /// The video tools the program runs. On Windows these were ffmpeg.exe beside the program and
    /// Cache\CacheCompression.exe, which encodes inserted videos into the editor's cached video
    /// format; here both are Debian's ffmpeg, found on the PATH.
    /// </summary>
    internal static class CachePreferences
    {
        internal const string FFMPEG = "ffmpeg";

        /// <summary>
        /// CacheCompression.exe's "encode {0} {1}" done by ffmpeg: the cached video format is an
        /// AVI stream.
        /// </summary>
        internal const string COMPRESSION_ARGUMENTS = "-y -v error -i \"{0}\" -f avi -q:v 3 -an \"{1}\"";
    }
}
