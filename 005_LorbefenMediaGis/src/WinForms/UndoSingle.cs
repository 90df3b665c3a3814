/*
 * Records one undoable step as a run of records in the undo pool's temporary file, starting at the
 * offset read from the file header when the entry is created. BeginUndo opens the file at that
 * offset and AddUndo appends records, and EndUndo writes the end position into the header. Each
 * record is an action byte, a has-name flag, the layer name if any, the oid, and for Untransform
 * the shape index and serialized shape. Undo reads the records back in order, applies them to the
 * named layers and hands each one to the redo pool. Close rewinds the header to the start offset
 * unless MustReset was cleared.
 */
using System;
using System.IO;

using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms {

    public class UndoSingle : IDisposable {

        private BaseMapControl _mapViewer;
        /// <summary>
        /// Number of records written, which tells Undo how many to read back.
        /// </summary>
        private int _count = 0;
        private UndoAction _globalUndoAction;

        /// <summary>
        /// File offset where this entry's records begin; it stays 0 if the header couldn't be read
        /// at creation.
        /// </summary>
        private int _lastOffset;

        private Stream _stream = null;
        private BinaryReader _reader = null;
        private BinaryWriter _writer = null;

        /// <summary>
        /// When true, Close writes _lastOffset back to the header; the pool clears it for entries
        /// trimmed from the bottom of the stack.
        /// </summary>
        private bool _mustReset = true;
        public bool MustReset {
            get { return this._mustReset; }
            set { this._mustReset = value; }
        }

        /// <summary>
        /// Reads only the four-byte header, which marks where the previous entry ended and so
        /// becomes this entry's start.
        /// </summary>
        public UndoSingle(BaseMapControl mapViewer) {
            this._mapViewer = mapViewer;
            BinaryReader reader = this.GetUndoReader();
            if (reader == null)
                return;
            this._lastOffset = reader.ReadInt32();
            reader.Close();
        }

        private void OpenUndoStream() {
            if (File.Exists(this._mapViewer.Undo.UndoFileName)) {
                // The reader and writer share one FileStream and therefore one position.
                // FileShare.ReadWrite lets the separate header reader and writer open the file at
                // the same time.
                this._stream = new FileStream(this._mapViewer.Undo.UndoFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                this._reader = new BinaryReader(this._stream);
                this._writer = new BinaryWriter(this._stream);
            } else
                this._stream = null;
        }

        /// <summary>
        /// Does nothing when no stream is open, so it can follow any path through EndUndo or Undo.
        /// </summary>
        internal void CloseUndoStream() {
            if (this._stream == null || this._reader == null)
                return;
            this._reader.Close();
            this._writer.Close();
            this._stream.Close();
            this._stream = null;
            this._reader = null;
            this._writer = null;
        }

        private BinaryWriter GetUndoWriter() {
            return new BinaryWriter(new FileStream(this._mapViewer.Undo.UndoFileName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite));
        }

        private BinaryReader GetUndoReader() {
            try {
                return new BinaryReader(new FileStream(this._mapViewer.Undo.UndoFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            } catch (Exception exception) {
                Globals.Preferences.OnGeneralError(exception, false);
                return null;
            }
        }

        #region IDisposable Members
        public void Dispose() {
            this.Close();
        }

        /// <summary>
        /// A new FileStream starts at position 0, so this overwrites the header. For example, an
        /// entry that began at 4 and ended at 120 leaves 120 in the header; after Close the header
        /// is 4 again and the next entry overwrites from 4.
        /// </summary>
        internal void Close() {
            if (this.MustReset) {
                BinaryWriter writer = this.GetUndoWriter();
                writer.Write(this._lastOffset);
                writer.Close();
            }
        }
        #endregion

        /// <summary>
        /// Records an Undelete for every selected oid in layers that are open and editable. EndUndo
        /// runs in the finally block, so the header is updated even if a record fails.
        /// </summary>
        internal void UnDeleteFromSelection() {
            // if you change this code, please also change in Pool.BeginUndo
            this.BeginUndo(UndoAction.Undelete);
            try {
                for (int i = 0; i < this._mapViewer.Selection.Count; i++) {
                    SelectionLayer line = this._mapViewer.Selection[i];
                    Layer layer = line.Layer;
                    if (layer.IsOpened == true && layer.Editable == true) {
                        for (int j = 0; j < line.SelectedOids.Count; j++) {
                            this.AddUndo(layer, line.SelectedOids[j], UndoAction.Undelete);
                        }
                    }
                }
            } finally {
                this.EndUndo();
            }
        }

        /// <summary>
        /// Needs an open stream from BeginUndo, because the writer is null otherwise. For
        /// Untransform the current shape is loaded first; if that fails nothing is written and
        /// _count is unchanged, so the count matches the records present. A layer with an empty
        /// name is stored as a false flag with no string.
        /// </summary>
        internal void AddUndo(Layer layer, int oid, UndoAction action) {
            BaseShape shape = null;

            if (action == UndoAction.Untransform) {
                shape = layer.LoadShape(oid);
                if (shape == null)
                    return;
            }

            byte b = (byte)action;
            this._writer.Write(b);
            bool hasLayerName = layer.Name.Length > 0;
            this._writer.Write(hasLayerName);
            if (hasLayerName)
                this._writer.Write(layer.Name);
            this._writer.Write(oid);
            if (action == UndoAction.Untransform) {
                int index = shape.ShapeIndex;
                this._writer.Write(index);
                shape.SaveToStream(_writer);
            }
            this._count++;
        }

        internal void AddUnTransform(Layer layer, int oid) {
            this.BeginUndo(UndoAction.Untransform);
            try {
                this.AddUndo(layer, oid, UndoAction.Untransform);
            } finally {
                this.EndUndo();
            }
        }

        internal void UnTransformFromSelection() {
            this.BeginUndo(UndoAction.Untransform);
            try {
                for (int i = 0; i < this._mapViewer.Selection.Count; i++) {
                    SelectionLayer line = this._mapViewer.Selection[i];
                    Layer layer = line.Layer;
                    if (layer.IsOpened == true && layer.Editable == true) {
                        for (int j = 0; j < line.SelectedOids.Count; j++) {
                            this.AddUndo(layer, line.SelectedOids[j], UndoAction.Untransform);
                        }
                    }
                }
            } finally {
                this.EndUndo();
            }
        }

        /// <summary>
        /// A second BeginUndo while the stream is open is ignored and keeps the first action.
        /// Starting a new step clears the redo pool and resets its file.
        /// </summary>
        internal void BeginUndo(UndoAction action) {
            if (this._stream != null)
                return;
            this._globalUndoAction = action;
            this.OpenUndoStream();
            this._stream.Position = this._lastOffset;
            this._count = 0;
            this._mapViewer.Redo.Clear(true);
        }

        internal void EndUndo() {
            if (this._stream == null)
                return;
            // The position after the last record becomes the next entry's start: 4 plus the bytes
            // written, for the first entry.
            int tot = (int)this._stream.Position;
            this._stream.Position = 0;
            this._writer.Write(tot);
            this.CloseUndoStream();
        }

        /// <summary>
        /// Names the action recorded at BeginUndo; any other value gives the can't-undo text.
        /// </summary>
        internal string GetVerb() {
            switch (this._globalUndoAction) {
                case UndoAction.Undelete:
                    return StringManager.Strings.Undo_Erase; 
                case UndoAction.Delete:
                    return StringManager.Strings.Undo_Insert; 
                case UndoAction.Untransform:
                    return StringManager.Strings.Undo_Transform; 
                default:
                    return StringManager.Strings.Undo_CantUndo;
            }
        }

        /// <summary>
        /// Records are applied in the order they were written. Each record whose layer is found
        /// goes to the redo pool before the change is made; records for missing layers are skipped.
        /// The finally block closes the redo step and releases the file even if a record fails.
        /// </summary>
        internal void Undo() {
            if (this._count == 0)
                return;
            this.OpenUndoStream();
            this._mapViewer.Redo.BeginRedo();
            try {
                this._stream.Position = this._lastOffset;
                for (int i = 1; i <= this._count; i++) {
                    UndoAction b = (UndoAction)this._reader.ReadByte();
                    string layerName;
                    bool readLayerName = this._reader.ReadBoolean();
                    if (readLayerName) {
                        layerName = this._reader.ReadString();
                    } else {
                        layerName = string.Empty;
                    }
                    int oid = this._reader.ReadInt32();
                    BaseShape shape = null;
                    // An Untransform record's shape bytes are consumed even when the layer is
                    // missing, so the following records are read from the right position.
                    if (b == UndoAction.Untransform) {
                        int shapeIndex = this._reader.ReadInt32();
                        shape = Globals.CreateShape(shapeIndex, 1);
                        shape.LoadFromStream(this._reader);
                    }
                    Layer layer = this._mapViewer.DataSource.Layers.LayerByName(layerName);
                    if (layer != null) {
                        this._mapViewer.Redo.AddRedo(layer, oid, b);
                        switch (b) {
                            case UndoAction.Undelete:
                                layer.Recall(oid);
                                break;
                            case UndoAction.Delete:
                                layer.DeleteShape(oid);
                                break;
                            case UndoAction.Untransform:
                                layer.UpdateShape(oid, shape);
                                break;
                        }
                    }
                }
            } finally {
                this._mapViewer.Redo.EndRedo();
                this.CloseUndoStream();
            }
        }
    }
}
