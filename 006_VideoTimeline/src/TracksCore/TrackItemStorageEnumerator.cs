/*
 * Wraps a storage cursor so a caller can foreach over TrackItemStorage objects tied to the track.
 * Each GetEnumerator call resets the one shared cursor and walks it again. After Dispose the
 * cursor is dropped and enumeration yields nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VideoTimeline.TracksCore
{
    /// <summary>
    /// Walks the records of a track storage cursor as TrackItemStorage objects (for foreach inside
    /// a using block).
    /// </summary>
    public class TrackItemStorageEnumerator : IEnumerable<TrackItemStorage>, IDisposable
    {
        Track _Track;
        ITrackItemStorageEnumerator _Cursor;

        public TrackItemStorageEnumerator(Track track, ITrackItemStorageEnumerator cursor)
        {
            _Track = track;
            _Cursor = cursor;
        }

        public IEnumerator<TrackItemStorage> GetEnumerator()
        {
            if (_Cursor == null)
                yield break;
            // The reset lets the same object be enumerated more than once.
            _Cursor.Reset();
            while (_Cursor.MoveNext())
            {
                TrackItemRecord record = _Cursor.Current as TrackItemRecord;
                // Objects that are not TrackItemRecord are skipped.
                if (record != null)
                    yield return new TrackItemStorage(_Track, record);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            _Cursor = null;
        }
    }
}
