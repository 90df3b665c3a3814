/*
 * Keeps a bounded stack of redo operations for a TrackControl, each a TrackRedoSingle built
 * between BeginRedo and EndRedo. BeginRedo trims the oldest entries, pushes a new one and makes it
 * current. AddRedo records into the current entry until EndRedo finalizes it. Redo pops and
 * replays the newest entry. A temporary file is created at construction, reset by Clear(true) and
 * deleted on Close or Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.TracksCore;
namespace VideoTimeline.Undo
{
    public class TrackRedoPool : IDisposable
    {
        TrackControl _TracksControl;

        List<TrackRedoSingle> _list = new List<TrackRedoSingle>();
        /// <summary>
        /// The operation being built; null outside BeginRedo/EndRedo, which makes AddRedo a no-op.
        /// </summary>
        TrackRedoSingle _multi;

        string _redoFileName;
        int _redoLimit;
        /// <summary>
        /// Drops entries from the front, oldest first. BeginRedo calls it before the push, so with
        /// a limit of 1000 and 1000 entries nothing is dropped and the list reaches 1001.
        /// </summary>
        void AdjustStack()
        {
            if (_list.Count == 0)
                return;
            if (_list.Count > RedoLimit)
            {
                while (_list.Count > RedoLimit)
                {
                    TrackRedoSingle o = _list[0];
                    // Evicted entries get MustReset cleared before Close, unlike entries closed by
                    // Clear.
                    o.MustReset = false;
                    o.Close();
                    _list.RemoveAt(0);
                }
            }
        }

        public TrackRedoPool(TrackControl control)
        {
            _TracksControl = control;

            // Setting the limit also calls AdjustStack, which returns at once on the empty list.
            RedoLimit = 1000;

            // initialize the temp file
            _redoFileName = Path.GetTempFileName();

            using (BinaryWriter writer = new BinaryWriter(new FileStream(_redoFileName, FileMode.Create, FileAccess.Write)))
            {
                int length = 4;     // a minimum file indicating no records
                writer.Write(length);
            }

        }
        #region IDisposable pattern
        public void Dispose()
        {
            this.Close();
        }
        #endregion

        internal void Close()
        {
            Clear(false);

            if (File.Exists(_redoFileName))
                File.Delete(_redoFileName);
        }
        #region Operations
        public void BeginRedo()
        {
            AdjustStack();

            TrackRedoSingle rs = new TrackRedoSingle(_TracksControl);
            rs.BeginRedo();
            _list.Add(rs);
            _multi = rs;
        }
        /// <summary>
        /// records a redo entry in the operation currently being built
        /// </summary>
        /// <param name="track">Track object</param>
        /// <param name="oid">Object unique key in Storage object</param>
        /// <param name="action">Transaction performed</param>
        public void AddRedo(Track track, int oid, UndoAction action)
        {
            if (_multi == null)  // nothing to record
                return;

            _multi.AddRedo(track, oid, action); // just record the redo id
        }
        public void EndRedo()
        {
            if (_multi == null)
                return;
            _multi.EndRedo();
            _multi = null;
        }
        public bool CanRedo() { return _list.Count > 0; }

        public void Clear(bool clean)
        {
            // Closes entries newest first, then empties the list; Clear(false) leaves the temp
            // file as it is.
            for (int i = _list.Count - 1; i >= 0; i--)
            {
                TrackRedoSingle ru = _list[i];
                ru.Close();
            }
            _list.Clear();
            if (clean)
            {
                // purge the temp file
                int length = 4;     // a minimum file indicating no records
                using (BinaryWriter writer = new BinaryWriter(new FileStream(_redoFileName, FileMode.Create, FileAccess.Write)))
                {
                    writer.Write(length);
                }

            }
        }
        public string GetVerb()
        {
            return _list.Count == 0 ? "Cannot Redo" : "Redo";
        }

        public void Redo()
        {
            if (_list.Count == 0)
                return;
            // Replays the newest entry and then discards it, so each entry is redone only once.
            TrackRedoSingle ot = _list[_list.Count - 1];
            ot.Redo();
            ot.Close();
            _list.RemoveAt(_list.Count - 1);
        }
        #endregion
        #region Properties
        public int RedoLimit
        {
            get { return _redoLimit; }
            set
            {
                // Values below 1 are ignored; lowering the limit evicts the oldest entries at
                // once.
                if (value < 1)
                    return;
                _redoLimit = value;
                AdjustStack();
            }
        }
        #endregion
    }
}
