/*
 * Keeps an ordered list of tracks owned by one TracksSource, with name lookup that ignores case
 * and methods that reorder tracks in place. Each reordering method moves items by index and then
 * calls the source's OnTracksCountChanged, so the source given to the constructor has to be set
 * before any reorder runs. Failure is mostly reported through return values (-1, 0 or null) rather
 * than exceptions.
 */
using System;
using System.Collections.Generic;

namespace VideoTimeline.TracksCore
    {
    public class Tracks : List<Track>
        {
        TracksSource _TracksSource;
        public Tracks(TracksSource trackSource)
            {
            this._TracksSource = trackSource;
            }
        public TracksSource TracksSource
            {
            get { return this._TracksSource; }
            set { this._TracksSource = value; }
            }
        public Track this[string name]
            {
            get
                {
                return TrackByName(name);
                }
            }

        /// <summary>
        /// Linear scan that ignores case, so 'Music' matches 'MUSIC'. When names repeat the first
        /// match wins, and -1 means no match.
        /// </summary>
        public int IndexOf(string name)
            {
            for (int i = 0; i < Count; i++)
                {
                if (String.Compare(this[i].Name, name, true) == 0)
                    return i;
                }
            return -1;
            }
        /// <summary>
        /// Returns null when no track has the name; the string indexer above goes through here.
        /// </summary>
        public Track TrackByName(string name)
            {
            int index = IndexOf(name);
            if (index >= 0)
                return this[index];
            return null;
            }

        /// <summary>
        /// Rotates the track at index to the last slot and slides every later track down one, so
        /// [A,B,C] with index 0 becomes [B,C,A] and returns 2. An index that is already last, or
        /// out of range, changes nothing and returns 0.
        /// </summary>
        public int BringToTop(int index)
            {
            if (index < 0 || index >= Count - 1)
            {
                return 0;
            }
            Track temp = this[index];
            for (int i = index; i < this.Count -1; i++)
                {
                this[i] = this[i + 1];
                }
            this[this.Count - 1] = temp;

            _TracksSource.OnTracksCountChanged();
            return Count - 1;
            }
        /// <summary>
        /// Swaps two tracks with no range check here, so an invalid index throws from the list
        /// indexer.
        /// </summary>
        public void Exchange(int index1, int index2)
            {
            Track temp = this[index1];
            this[index1] = this[index2];
            this[index2] = temp;

            _TracksSource.OnTracksCountChanged();
            }
        /// <summary>
        /// Moves one track so that it ends at toIndex; equal or out-of-range indexes leave the list
        /// as it is.
        /// </summary>
        public void ChangePosition(int  fromIndex, int toIndex)
            {
            if (fromIndex == toIndex || fromIndex < 0 || fromIndex > this.Count - 1 || toIndex < 0 || toIndex > this.Count - 1)
                return;
            Track temp = this[fromIndex];
            // Moving later: the copy is inserted past the target first, and removing the original
            // then shifts it back onto toIndex. For [A,B,C,D] from 0 to 2, the insert gives
            // [A,B,C,A,D] and the removal gives [B,C,A,D].
            if (toIndex > fromIndex)
                {
                Insert(toIndex + 1, temp);
                RemoveAt(fromIndex);
                }
            else
                {
                // Moving earlier: removing first does not move toIndex, so [A,B,C,D] from 3 to 1
                // becomes [A,D,B,C].
                RemoveAt(fromIndex);
                Insert(toIndex, temp);
                }
            _TracksSource.OnTracksCountChanged();
            }
        /// <summary>
        /// Swaps with the track at the lower index and returns the new index; index 0 or past the
        /// end returns -1. Exchange already notifies, so the source is notified twice.
        /// </summary>
        public int TrackUp(int index)
        {
            if (index <= 0 || index > Count - 1)
            {
                return -1;
            }
            int index2 = index - 1;
            Exchange(index, index2);
            _TracksSource.OnTracksCountChanged();
            return index2;
         }
        /// <summary>
        /// Mirror of TrackUp: the last track or an invalid index returns -1.
        /// </summary>
        public int TrackDown(int index)
        {
            if (index < 0 || index >= Count - 1)
            {
                return -1;
            }
            int index2 = index + 1;
            Exchange(index, index2);
            _TracksSource.OnTracksCountChanged();
            return index2;
        }
        /// <summary>
        /// Populate a list with all tracks.This list is not linked with this tracks list.
        /// </summary>
        public void PopulateList(List<Track> list)
            {
            // The target is cleared first, so it ends up holding exactly this list's tracks in
            // order.
            list.Clear();
            Track track;
            for (int i = 0; i < Count; i++)
                {
                track = this[i];
                list.Add(track);
                }
            _TracksSource.OnTracksCountChanged();
            }

        /// <summary>
        /// Moves the track at index to slot 0 and slides earlier tracks up one, so [A,B,C] with
        /// index 2 becomes [C,A,B]. The result is always 0, also when the list is empty or the
        /// index is negative and nothing moves.
        /// </summary>
        public int SendToBack(int index)
            {
            if (Count == 0 || index < 0) 
                return 0;
            Track temp = this[index];
            for (int i = index; i > 0; i--)
                {
                this[i] = this[i - 1];
                }
            this[0] = temp;
            _TracksSource.OnTracksCountChanged();
            return 0;
            }
        }
    }
