/*
 * Keeps a last-in-first-out stack of redo batches for one map control. Each batch is a RedoSingle
 * opened by BeginRedo, filled by AddRedo and closed by EndRedo. Redo replays and discards the
 * newest batch, and the RedoLimit trim discards the oldest. A temporary file is created holding a
 * single integer in the constructor, rewritten the same way by Clear(true), and deleted by Close
 * or Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms
{
    public class RedoPool : IDisposable
    {
        private List<RedoSingle> _list = new List<RedoSingle>();
        private BaseMapControl _mapViewer;
        /// <summary>
        /// The batch still being recorded. It is null outside a BeginRedo/EndRedo pair, which makes
        /// AddRedo and EndRedo do nothing.
        /// </summary>
        private RedoSingle _multi;
        private string _redoFileName;
        private int _redoLimit;

        /// <summary>
        /// Once the count passes RedoLimit, the oldest entries are dropped until the count is back
        /// at the limit. E.g. limit 1000 and 1001 entries leaves 1000.
        /// </summary>
        private void AdjustStack()
        {
            if (_list.Count == 0) return;

            if (_list.Count > RedoLimit)
            {
                while (_list.Count > RedoLimit)
                {
                    // Dropped entries have MustReset cleared before Close, unlike the entries that
                    // Clear closes.
                    RedoSingle multi = (RedoSingle)_list[0];
                    multi.MustReset = false;
                    multi.Close();
                    _list.RemoveAt(0);
                }
            }
        }

        public RedoPool(BaseMapControl mapViewer)
        {
            _mapViewer = mapViewer;
            // Set before the file is created; the trim does nothing yet because the list is empty.
            RedoLimit = 1000;

            _redoFileName = Path.GetTempFileName();
            BinaryWriter writer = new BinaryWriter(new FileStream(_redoFileName, FileMode.Create, FileAccess.Write));
            try
            {
                int i = 4;
                writer.Write(i);
            }
            finally
            {
                writer.Close();
            }
        }


        #region IDisposable Members

        public void Dispose()
        {
            Close();
        }

        #endregion

        internal void Close()
        {
            Clear(false);
            if (File.Exists(_redoFileName))
                File.Delete(_redoFileName);
        }

        public void BeginRedo()
        {
            // The trim runs before the new batch is added, so the count can reach RedoLimit + 1.
            // For example, with limit 1000 and 1000 entries, this call adds a 1001st entry, which
            // is trimmed at the next BeginRedo or limit change.
            AdjustStack();
            RedoSingle redo = new RedoSingle(_mapViewer);
            redo.BeginRedo();
            // The batch is pushed at once, so CanRedo is already true while it is still being
            // recorded.
            _list.Add(redo);
            _multi = redo;
        }

        public void AddRedo(Layer layer, int oid, UndoAction action)
        {
            if (_multi == null) return;
            _multi.AddRedo(layer, oid, action);
        }

        public void EndRedo()
        {
            if (_multi == null) return;
            _multi.EndRedo();
            _multi = null;
        }


        public bool CanRedo()
        {
            return _list.Count > 0;
        }

        public void Clear(bool clean)
        {
            // Entries are closed newest first before the list is emptied.
            for (int i = _list.Count - 1; i >= 0; i--)
                _list[i].Close();
            _list.Clear();
            if (clean)
            {
                BinaryWriter writer = new BinaryWriter(new FileStream(_redoFileName, FileMode.Create, FileAccess.Write));
                try
                {
                    int i = 4;
                    writer.Write(i);
                }
                finally
                {
                    writer.Close();
                }
            }
        }

        public string GetVerb()
        {
            return _list.Count > 0 ? Lorbefen.MediaGis.StringManager.Strings.Undo_Redo : Lorbefen.MediaGis.StringManager.Strings.Undo_CantRedo;
        }

        public void Redo()
        {
            if (_list.Count == 0) return;
            // Takes the newest batch, replays it, then closes and removes it.
            RedoSingle multi = (RedoSingle)_list[_list.Count - 1];
            multi.Redo();
            multi.Close();
            _list.RemoveAt(_list.Count - 1);
        }

        public int RedoLimit
        {
            get
            {
                return _redoLimit;
            }
            set
            {
                // Values below 1 are ignored; a valid value trims the stack immediately.
                if (value < 1) return;
                _redoLimit = value;
                AdjustStack();
            }
        }
    }
}
