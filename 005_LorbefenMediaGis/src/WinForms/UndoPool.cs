/*
 * Keeps the undo history for a map control as a stack of UndoSingle entries whose records share
 * one temporary file. The file's first four bytes hold the offset where the next entry starts
 * writing, and the pool writes 4 there on creation. Each entry reads that value when created and
 * writes its end position back at EndUndo; closing an entry with MustReset set rewinds the header
 * to that entry's start, so space is reused in stack order. Clipboard copy and paste use a binary
 * format: a shape count, then each shape's index and serialized data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms {

    public class UndoPool : IDisposable {
        private BaseMapControl _MapControl;
        /// <summary>
        /// Oldest entry first, newest last; Undo, Pop and GetVerb act on the last one.
        /// </summary>
        private List<UndoSingle> _List = new List<UndoSingle>();
        /// <summary>
        /// The entry opened by BeginUndo that AddUndo appends to; null outside a BeginUndo/EndUndo
        /// pair.
        /// </summary>
        private UndoSingle _Multi;
        private int _UndoLimit;
        private string _UndoFileName;

        public string UndoFileName {
            get { return _UndoFileName; }
        }

        public UndoPool(BaseMapControl mapViewer) {
            this._MapControl = mapViewer;
            this._UndoLimit = 1000;
            // The temporary file is then overwritten with only the header value 4, which points
            // just past the header itself.
            this._UndoFileName = Path.GetTempFileName();
            Stream stream = new FileStream(this._UndoFileName, FileMode.Create, FileAccess.Write);
            BinaryWriter writer = new BinaryWriter(stream);
            try {
                // Firts 4 bytes are the writing position for the next undo operation
                int I = 4;
                writer.Write(I);
            } finally {
                stream.Close();
                writer.Close();
            }
        }

        public void Dispose() {
            this.Close();
        }

        /// <summary>
        /// Entries are dropped without being closed, so their header resets don't run. The file is
        /// then deleted, and the pool can't be used again because the list is null.
        /// </summary>
        internal void Close() {
            this.Clear(false);
            this._List = null;
            if (File.Exists(this._UndoFileName))
                File.Delete(this._UndoFileName);
        }

        /// <summary>
        /// Removes the oldest entries beyond UndoLimit, clearing MustReset first so closing them
        /// leaves the header alone. A reset would rewind the header to that old entry's start and
        /// let the next entry overwrite newer records. This runs before each new entry is added, so
        /// right after an add the list can hold UndoLimit + 1 entries; with a limit of 1000 and
        /// 1002 entries, the first two are removed.
        /// </summary>
        private void AdjustStack() {
            if (this._List.Count == 0)
                return;
            if (this._List.Count > this.UndoLimit) {
                int excess = this._List.Count - this.UndoLimit;
                for (int i = 0; i < excess; i++) {
                    UndoSingle item = this._List[0];
                    item.MustReset = false;
                    item.Close();
                    this._List.RemoveAt(0);
                }
            }
        }

        public void UndeleteFromSelection() {
            AdjustStack();
            UndoSingle nuevoUndo = new UndoSingle(this._MapControl);
            nuevoUndo.UnDeleteFromSelection();
            this._List.Add(nuevoUndo);
        }

        /// <summary>
        /// Calls outside a BeginUndo/EndUndo pair are ignored.
        /// </summary>
        public void AddUndo(Layer layer, int oid, UndoAction action) {
            if (this._Multi == null)
                return;
            this._Multi.AddUndo(layer, oid, action);
        }

        public void UnTransform(Layer layer, int oid) {
            AdjustStack();
            UndoSingle nuevoUndo = new UndoSingle(this._MapControl);
            nuevoUndo.AddUnTransform(layer, oid);
            this._List.Add(nuevoUndo);
        }

        public void UnTransformFromSelection() {
            AdjustStack();
            UndoSingle nuevoUndo = new UndoSingle(this._MapControl);
            nuevoUndo.UnTransformFromSelection();
            this._List.Add(nuevoUndo);
        }

        /// <summary>
        /// The entry stays in _Multi until EndUndo, so several AddUndo calls form one undo step.
        /// </summary>
        public void BeginUndo(UndoAction action) {
            AdjustStack();
            UndoSingle nuevoUndo = new UndoSingle(this._MapControl);
            nuevoUndo.BeginUndo(action);
            this._List.Add(nuevoUndo);
            // Set the current UndoMulti until is closed by the corresponding EndUndo
            this._Multi = nuevoUndo;
        }

        public bool CanPaste()
        {
            System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();

            return ((iData != null) && iData.GetDataPresent("XG_CLIPBD_FORMAT_BIN"));
        }

        public bool CanUndo()
        {
            return this._List.Count > 0;
        }

        /// <summary>
        /// With clean true the header is reset to 4 so the next entry writes from the start; with
        /// false only the list is emptied and the header keeps its offset.
        /// </summary>
        public void Clear(bool clean) {
            this._List.Clear();
            if (clean) {
                Stream stream = new FileStream(this._UndoFileName, FileMode.Create, FileAccess.Write);
                BinaryWriter writer = new BinaryWriter(stream);
                try {
                    int I = 4;
                    writer.Write(I);
                } finally {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// The count is first written as 0 and overwritten at position 0 once known, so three
        /// shapes give a leading 3. Shapes that fail to load, or sit in layers that aren't open,
        /// are skipped and not counted. Passing false to SetDataObject means the data does not stay
        /// on the clipboard after the application exits.
        /// </summary>
        public void CopyToClipboardFromSelection() {

            if (this._MapControl.Selection.Count == 0)
                return;

            SelectionLayer selectedLayer;
            Layer layer;

			MemoryStream mStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(mStream);
			int tot = 0;
			writer.Write(tot);

			for (int i = 0; i < this._MapControl.Selection.Count; i++) {
                selectedLayer = this._MapControl.Selection[i];
                layer = selectedLayer.Layer;
				if (layer.IsOpened) {
					for (int j = 0; j < selectedLayer.SelectedOids.Count; j++) {
                        BaseShape shape = layer.LoadShape(selectedLayer.SelectedOids[j]);
                        if (shape != null) {
							int shapeIndex = shape.ShapeIndex;
                            writer.Write(shapeIndex);
							shape.SaveToStream(writer);
							tot++;
						}
					}
				}
			}

			writer.BaseStream.Position = 0;
			writer.Write(tot);

            System.Windows.Forms.IDataObject iData = new System.Windows.Forms.DataObject();
            iData.SetData("XG_CLIPBD_FORMAT_BIN", false, mStream);

            System.Windows.Forms.Clipboard.SetDataObject(iData, false);
        }

        public void EndUndo() {
            if (this._Multi == null)
                return;
            this._Multi.EndUndo();
            this._Multi = null;
        }

        public string GetVerb() {
            if (this._List.Count == 0)
                return StringManager.Strings.Undo_CantUndo;
            return this._List[this._List.Count - 1].GetVerb();
        }

        public void PasteFromClipboard() {
            this.PasteFromClipboardTo(null);
        }

        /// <summary>
        /// With ds null the shapes go to the map control's data source. Each record is rebuilt from
        /// its shape index, given bounds from the control's grapher and added to the target's
        /// current layer. The selection is replaced by the pasted shapes only when the target is
        /// the control's own data source.
        /// </summary>
        public void PasteFromClipboardTo(DataSource ds) {
            int oid = -1;

            if (!CanPaste())
                return;

            Layer currentLayer = ds == null ? this._MapControl.DataSource.CurrentLayer() : ds.CurrentLayer();
            if (currentLayer == null)
                return;

            Lorbefen.MediaGis.Core.Grapher grapher = this._MapControl != null ? this._MapControl.Grapher : null;

            System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();
            if (!iData.GetDataPresent("XG_CLIPBD_FORMAT_BIN")) {
                return;
            }

            MemoryStream ms = iData.GetData("XG_CLIPBD_FORMAT_BIN") as MemoryStream;

            BinaryReader reader = new BinaryReader(ms);
            if (ds == null || this._MapControl.DataSource == ds) {
                this._MapControl.Selection.Clear();
            }
            ms.Position = 0;
            int total = reader.ReadInt32();
            for (int i = 1; i <= total; i++) {
                int shapeIndex = reader.ReadInt32();
                BaseShape shape = Globals.CreateShape(shapeIndex, 1);
                shape.LoadFromStream(reader);
                shape.UpdateBounds(grapher);

                oid = currentLayer.AddShape(shape);
                if (ds == null || this._MapControl.DataSource == ds) {
                    if (oid > 0) {
                        this._MapControl.Selection.Add(currentLayer, oid);
                    }
                }
            }
        }

        /// <summary>
        /// Discards the newest entry without replaying it; its Close rewinds the header to where
        /// that entry began.
        /// </summary>
        public void Pop() {
            if (this._List.Count == 0)
                return;
            this._List[this._List.Count - 1].Close();
            this._List.RemoveAt(this._List.Count - 1);
        }

        /// <summary>
        /// The entry is replayed before its Close rewinds the header, and the selection is cleared
        /// afterwards.
        /// </summary>
        public void Undo() {
            if (this._List.Count == 0)
                return;
            UndoSingle item = this._List[this._List.Count - 1];
            item.Undo();
            item.Close();
            this._List.RemoveAt(this._List.Count - 1);

            this._MapControl.Selection.Clear();
        }

        /// <summary>
        /// Values below 1 are ignored, and a smaller limit trims the stack at once.
        /// </summary>
        public int UndoLimit {
            get { return this._UndoLimit; }
            set {
                if (value < 1)
                    return;
                this._UndoLimit = value;
                this.AdjustStack();
            }
        }
    }
}
