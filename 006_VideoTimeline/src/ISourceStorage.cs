using Lorbefen.MediaGis.Core;

namespace VideoTimeline
{
    /// <summary>
    /// Opens and saves a TracksSource.
    /// </summary>
    public interface ISourceStorage
    {
        TracksSource TracksSource { get; set; }
        object LoadSourceHeader();
        void SaveSourceHeader(object header);
        void Open(ProgressEventHandler progress);
        void Save();
    }
}
