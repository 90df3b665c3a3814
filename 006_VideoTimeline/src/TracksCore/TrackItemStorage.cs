using Lorbefen.MediaGis.Core;
using VideoTimeline.TrackItems;

namespace VideoTimeline.TracksCore
{
    /// <summary>
    /// One stored item of a track as an enumerator hands it out: the record's header is read
    /// without building the item; LoadTrackItem builds it, UpdateTrackItem writes it back.
    /// </summary>
    public class TrackItemStorage
    {
        Track _Track;
        TrackItemRecord _Record;

        public TrackItemStorage(Track track, TrackItemRecord record)
        {
            _Track = track;
            _Record = record;
        }

        public int Oid
        {
            get { return _Record.Oid; }
        }

        public bool IsDeleted
        {
            get { return _Record.Deleted; }
        }

        public RectReal Bounds
        {
            get { return _Record.Bounds; }
        }

        public int TrackItemID
        {
            get { return _Record.TrackItemID; }
        }

        public TrackItem LoadTrackItem()
        {
            return _Record.LoadTrackItem();
        }

        public void LoadTrackItem(TrackItem item)
        {
            _Record.LoadTrackItem(item);
        }

        public void UpdateTrackItem(TrackItem item)
        {
            _Track.UpdateTrackItem(_Record.Oid, item);
            _Record = _Track.Storage.LoadTrackItemStorageObject(_Record.Oid) as TrackItemRecord;
        }
    }
}
