/*
 * Collects the redo records of one undo step in the undo file and later replays them. The
 * constructor reads the offset stored in the file's first four bytes. BeginRedo must come before
 * AddRedo, which appends one record per undone action at that offset. EndRedo then writes the new
 * end offset into those four bytes. Close writes the original offset back unless MustReset was
 * cleared, which hides the appended records again. Redo reads _Count records from the saved offset
 * and applies each to the track found by name.
 */
using System;
using System.IO;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

namespace VideoTimeline.Undo
{
    /// <summary>
    /// One redo step of the timeline: the records of the items an undo changed, appended after
    /// the offset stored in the first four bytes of the undo file.
    /// </summary>
    public class TrackRedoSingle : IDisposable
    {
        private TrackControl _TracksControl;
        private int _Count;
        /// <summary>
        /// Where this step's redo records begin, read at construction and restored by Close.
        /// </summary>
        private int _LastOffset;
        private Stream _Stream;
        private BinaryWriter _Writer;
        private bool _MustReset;

        /// <summary>
        /// When true, Close puts the header back, hiding the redo records again.
        /// </summary>
        public bool MustReset
        {
            get { return _MustReset; }
            set { _MustReset = value; }
        }

        private BinaryWriter GetRedoWriter()
        {
            // FileShare.ReadWrite lets this writer open the file while the redo stream or a reader
            // has it open too.
            return new BinaryWriter(new FileStream(_TracksControl.Undo.UndoFileName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite));
        }

        private BinaryReader GetRedoReader()
        {
            return new BinaryReader(new FileStream(_TracksControl.Undo.UndoFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        }

        public TrackRedoSingle(TrackControl control)
        {
            _TracksControl = control;
            using (BinaryReader r = GetRedoReader())
                _LastOffset = r.ReadInt32();
            // By default the header is put back on Close.
            MustReset = true;
        }

        public void Dispose()
        {
            Close();
        }

        internal void Close()
        {
            CloseRedoStream();
            if (!MustReset)
                return;
            // The file is opened without truncating and the writer starts at position 0, so only
            // the first four bytes change.
            using (BinaryWriter w = GetRedoWriter())
                w.Write(_LastOffset);
        }

        private void CloseRedoStream()
        {
            if (_Stream == null)
                return;
            _Writer.Close();
            _Stream = null;
            _Writer = null;
        }

        internal void BeginRedo()
        {
            // A second BeginRedo while the stream is open is ignored and keeps the count.
            if (_Stream != null)
                return;
            _Stream = new FileStream(_TracksControl.Undo.UndoFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            _Writer = new BinaryWriter(_Stream);
            _Stream.Position = _LastOffset;
            _Count = 0;
        }

        /// <summary>
        /// Records the undo action about to be undone; a Transform keeps the item as it is now,
        /// before the undo puts the older one back.
        /// </summary>
        internal void AddRedo(Track track, int oid, UndoAction action)
        {
            TrackItem item = null;
            // Only a Transform stores the item. Delete and Insert need just the track name and the
            // oid.
            if (action == UndoAction.Transform)
            {
                item = track.LoadTrackItem(oid);
                // An item that can't be loaded writes nothing and leaves the count unchanged.
                if (item == null)
                    return;
            }
            _Writer.Write((byte)action);
            // A flag goes before the name, so an empty or null name is written as just false.
            bool hasName = !string.IsNullOrEmpty(track.Name);
            _Writer.Write(hasName);
            if (hasName)
                _Writer.Write(track.Name);
            _Writer.Write(oid);
            if (item != null)
            {
                _Writer.Write(item.Points.Count);
                _Writer.Write(item.TrackItemID);
                item.SaveToStream(_Writer);
            }
            _Count++;
        }

        internal void EndRedo()
        {
            // Example: with _LastOffset 100 and 40 bytes of records written, end is 140, and it
            // goes into bytes 0 to 3.
            int end = (int)_Stream.Position;
            _Stream.Position = 0;
            _Writer.Write(end);
            CloseRedoStream();
        }

        /// <summary>
        /// Replays each recorded undo as its inverse.
        /// </summary>
        internal void Redo()
        {
            if (_Count == 0)
                return;
            using (BinaryReader r = GetRedoReader())
            {
                r.BaseStream.Position = _LastOffset;
                // Reads fields in the order AddRedo wrote them: action, name flag and name, oid,
                // then for a Transform the point count, type id and item data.
                for (int i = 1; i <= _Count; i++)
                {
                    UndoAction action = (UndoAction)r.ReadByte();
                    string trackName = r.ReadBoolean() ? r.ReadString() : string.Empty;
                    int oid = r.ReadInt32();
                    TrackItem item = null;
                    if (action == UndoAction.Transform)
                    {
                        int numPoints = r.ReadInt32();
                        int type = r.ReadInt32();
                        item = Engine.TimelineGlobals.CreateTrackItem(type, numPoints);
                        item.LoadFromStream(r);
                    }
                    Track track = _TracksControl.TracksSource.Tracks.TrackByName(trackName);
                    // A record whose track is gone is skipped. Its bytes have already been read,
                    // so the next record still starts in the right place.
                    if (track == null)
                        continue;
                    switch (action)
                    {
                        // An undone deletion is redone by deleting again, an undone insertion by
                        // recalling the record, and a transform by writing back the item saved
                        // before the undo.
                        case UndoAction.Delete:
                            track.DeleteTrackItem(oid);
                            break;
                        case UndoAction.Insert:
                            track.Recall(oid);
                            break;
                        case UndoAction.Transform:
                            track.UpdateTrackItem(oid, item);
                            break;
                    }
                }
            }
        }
    }
}
