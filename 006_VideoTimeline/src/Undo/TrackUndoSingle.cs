/*
 * Keeps a single group of undo records in a binary file whose first four bytes hold an offset,
 * followed by records of action byte, name flag, optional track name, item id and, for transforms,
 * a saved copy of the item. BeginUndo opens the file at the stored offset, clears redo and resets
 * the record count. AddUndo then appends records, and EndUndo writes the end position into the
 * header and closes the file. Undo reads the same records back from that offset and reverses each
 * one on the matching track, logging it to redo first. Close writes the start offset back into the
 * header when MustReset is set.
 */
#region Using directives

using System;
using System.IO;
using System.Web;

using System.Collections.Generic;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using Lorbefen.MediaGis.WinForms;

#endregion

namespace VideoTimeline.Undo
{
    public class TrackUndoSingle : IDisposable
    {
        private TrackControl _TracksControl;

        int _Count; // number of logged actions
        /// <summary>
        /// Set by BeginUndo and read only by GetVerb to choose the menu text.
        /// </summary>
        UndoAction _GlobalUndoAction;
        /// <summary>
        /// Start of this group's records in the undo file: read from the header in the constructor,
        /// used by BeginUndo and Undo as the seek point, and written back by Close.
        /// </summary>
        int _LastOffset;

        // stream to read or write the undo informations
        Stream _Stream;
        /// <summary>
        /// The reader and writer share _Stream, so a seek for one moves the other.
        /// </summary>
        BinaryReader _Reader;
        BinaryWriter _Writer;

        private bool _MustReset = true;
        public bool MustReset
        {
            get { return _MustReset; }
            set { _MustReset = value; }
        }
        /// <summary>
        /// Leaves _Stream null when the undo file does not exist; callers then see no open stream.
        /// </summary>
        private void OpenUndoStream()
        {
            if (File.Exists(_TracksControl.Undo.UndoFileName))
            {
                _Stream = new FileStream(_TracksControl.Undo.UndoFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                _Reader = new BinaryReader(_Stream);
                _Writer = new BinaryWriter(_Stream);
            }
            else _Stream = null;
        }
        /// <summary>
        /// Closing the reader and writer also closes the shared stream before _Stream.Close runs;
        /// all three fields are then nulled so BeginUndo will open the file again.
        /// </summary>
        internal void CloseUndoStream()
        {
            if (_Stream == null || _Reader == null) return;
            _Reader.Close();
            _Writer.Close();

            _Stream.Close();
            _Stream = null;

            _Reader = null;
            _Writer = null;
        }
        private BinaryWriter GetUndoWriter()
        {
            return new BinaryWriter(new FileStream(_TracksControl.Undo.UndoFileName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite));
        }
        /// <summary>
        /// Opening errors are passed to the general error handler and turned into null rather than
        /// thrown.
        /// </summary>
        private BinaryReader GetUndoReader()
        {
            try
            {
                return new BinaryReader(new FileStream(_TracksControl.Undo.UndoFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            }
            catch (Exception e)
            {
                Engine.TimelineGlobals.Preferences.OnGeneralError(e, false);
                return null;
            }
        }
        /// <summary>
        /// If the undo file cannot be opened, the reader is null and _LastOffset keeps its default
        /// of 0.
        /// </summary>
        public TrackUndoSingle(TrackControl control)
        {
            _TracksControl = control;
            BinaryReader r = GetUndoReader();
            if (r == null) return;
            _LastOffset = r.ReadInt32(); // head
            r.Close();
        }
        public void Dispose()
        {
            Close();
        }
        internal void Close()
        {
            if (MustReset)
            {
                // Overwrites only the first four bytes of the file, restoring the header to the
                // start offset of this group.
                BinaryWriter writer = GetUndoWriter();
                writer.Write(_LastOffset);
                writer.Close();
            }
        }
        // log every selected item of the open, unlocked tracks as deleted
        internal void UnDeleteFromSelection()
        {
            BeginUndo(UndoAction.Delete);
            try
            {
                Track tt;
                foreach (KeyValuePair<Track, List<int>> kvp in _TracksControl.Selection)
                {
                    tt = kvp.Key;
                    if (!tt.IsOpened || !tt.Unlocked) continue; ;

                    foreach (int oid in kvp.Value)
                        AddUndo(tt, oid, UndoAction.Delete);
                }
            }
            finally
            {
                EndUndo();
            }
        }
        // this is the master function to add an item to the undo stream
        internal void AddUndo(Track track, int oid, UndoAction action)
        {
            // we encode data about the trackitem
            TrackItem ti = null;
            // Transform records need the item's current state, so it is loaded before anything is
            // written; if it cannot be loaded, no bytes are written and _Count is unchanged, which
            // keeps the stream and the count in step.
            if (action == UndoAction.Transform)
            {
                ti = track.LoadTrackItem(oid);
                if (ti == null) return;
            }

            // action
            byte b = (byte)action;
            _Writer.Write(b);

            // track name if any
            byte n = ((string.IsNullOrEmpty(track.Name)) ? (byte)0 : (byte)1);
            // The flag is one byte of 0 or 1, which Undo reads back with ReadBoolean; the name is
            // written length-prefixed for ReadString.
            _Writer.Write(n); if (n != 0) _Writer.Write(track.Name);

            // trackitemid
            _Writer.Write(oid);

            if (action == UndoAction.Transform)
            {
                // write number of points next to the class id 
                _Writer.Write(ti.Points.Count);

                // type of track item to restore : we record it as a compiled CreateTrackItem wouldn't know which type it is
                _Writer.Write(ti.TrackItemID); // type of trackitem

                ti.SaveToStream(_Writer);
            }
            // Counts written records only, so Undo reads exactly this many.
            _Count++;
        }
        // entry point to add a single transformed item to the undo stream
        internal void AddUnTransform(Track layer, int oid)
        {
            BeginUndo(UndoAction.Transform);
            try
            {
                AddUndo(layer, oid, UndoAction.Transform);
            }
            finally
            {
                EndUndo();
            }
        }
        // log every selected item of the open, unlocked tracks as transformed
        internal void UnTransformFromSelection()
        {
            BeginUndo(UndoAction.Transform);
            try
            {
                Track tt;
                foreach (KeyValuePair<Track, List<int>> kvp in _TracksControl.Selection)
                {
                    tt = kvp.Key;
                    if (!tt.IsOpened || !tt.Unlocked) continue; ;

                    foreach (int oid in kvp.Value)
                        AddUndo(tt, oid, UndoAction.Transform);
                }
            }
            finally
            {
                EndUndo();
            }
        }
        // does nothing if the undo stream is already open
        internal void BeginUndo(UndoAction action)
        {
            // A second BeginUndo while the stream is open adds to the group under way without
            // resetting _Count or clearing redo.
            if (_Stream != null) return;

            _GlobalUndoAction = action;
            OpenUndoStream();
            // New records start at _LastOffset. For example, with _LastOffset 4, a Delete record
            // for track "A" with id 7 takes 1+1+2+4 = 8 bytes, so EndUndo stores 12 in the header.
            _Stream.Position = _LastOffset;
            _Count = 0;
            // A newly logged action makes any pending redo invalid.
            _TracksControl.Redo.Clear(true);
        }
        internal void EndUndo()
        {
            if (_Stream == null) return; // nothing to undo

            // The end of the last record, taken before seeking back to 0 to store it as the
            // header.
            int offset = (int)_Stream.Position;
            _Stream.Position = 0;
            _Writer.Write(offset);
            CloseUndoStream();
        }
        internal string GetVerb()
        {
            switch (_GlobalUndoAction)
            {
                case UndoAction.Delete:
                    return "Undo erase";
                case UndoAction.Insert:
                    return "Undo insert";
                case UndoAction.Transform:
                    return "Undo transform";
                default:
                    return "Cannot undo";
            }
        }
        // nothing to do if no action was logged
        internal void Undo()
        {
            // When the count is zero, the file is not opened and the redo stream is neither begun
            // nor ended.
            if (_Count == 0) return;

            OpenUndoStream();
            _TracksControl.Redo.BeginRedo(); // this is where the redo stream is finished to be filled

            try
            {
                _Stream.Position = _LastOffset; // position on the start of relevant informations
                for (int i = 1; i <= _Count; i++)
                {
                    UndoAction action = (UndoAction)_Reader.ReadByte();
                    bool haveName = _Reader.ReadBoolean();
                    string sourceName;
                    if (haveName)
                    {
                        sourceName = _Reader.ReadString();
                    }
                    else
                    {
                        sourceName = string.Empty;
                    }
                    int trackId = _Reader.ReadInt32();

                    TrackItem tempItem = null;
                    // A Transform record is read in full even when no track matches the name, so
                    // the next record starts where this one ends.
                    if (action == UndoAction.Transform)
                    {
                        int numPoints = _Reader.ReadInt32();
                        int type = _Reader.ReadInt32();
                        tempItem = Engine.TimelineGlobals.CreateTrackItem(type, numPoints);
                        tempItem.LoadFromStream(_Reader);
                    }
                    Track tt = _TracksControl.TracksSource.Tracks.TrackByName(sourceName);
                    if (tt != null)
                    {
                        // The redo entry is logged before the track is changed.
                        _TracksControl.Redo.AddRedo(tt, trackId, action);

                        switch (action)
                        {
                            case UndoAction.Delete:
                                {
                                    tt.Recall(trackId);
                                    break;
                                }
                            case UndoAction.Insert:
                                {
                                    tt.DeleteTrackItem(trackId);
                                    break;
                                }
                            case UndoAction.Transform:
                                {
                                    tt.UpdateTrackItem(trackId, tempItem); break;
                                }
                        }
                    }
                }
            }
            finally
            {
                // Runs even if reading fails, so the redo stream is always ended and the undo file
                // released.
                _TracksControl.Redo.EndRedo();
                CloseUndoStream();
            }
        }
    }
}
