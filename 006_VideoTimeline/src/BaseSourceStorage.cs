/*
 * Abstract storage base that keeps the TracksSource passed to its constructor. Derived classes
 * implement how the header is loaded and saved, how the source is opened with progress reporting,
 * and how it is saved.
 */
using Lorbefen.MediaGis.Core;

namespace VideoTimeline
{
    public abstract class BaseSourceStorage: ISourceStorage
    {
        TracksSource _TrackSource = null;

        public TracksSource TracksSource
        {
            get { return _TrackSource; }
            set { _TrackSource = value; }
        }

        public abstract object LoadSourceHeader();
        public abstract void SaveSourceHeader(object header);

        public abstract void Open(ProgressEventHandler progress);
        public abstract void Save();

        public BaseSourceStorage(TracksSource source)
        {
            _TrackSource = source;
        }
    }
}
