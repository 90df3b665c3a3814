/*
 * Runs a shape import into the current data source and leaves the format-specific reading to
 * subclasses through the abstract members. Execute works out which files to read and which layer
 * each one fills. For each file it calls ImportInitialize and then walks every ImportLayer flagged
 * for import with ImportFirst, ImportEof, GetNextShape and ImportNext. Each shape goes into the
 * destination layer, AddSourceDbColumn copies its attributes, and ImportFinalize closes the file.
 * The CreateLayer, ImportError, BeforeImport and AfterImport events let the host create missing
 * layers, see per-shape failures, cancel the start and react to the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms {
    /// <summary>
    /// After ImportInitialize runs, ListOfLayers must hold at least one ImportLayer, or Execute
    /// stops and returns false.
    /// </summary>
    public abstract class BaseImport : BaseImportFile {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each key is one object per event, shared by all instances; the handlers live in each
        /// instance's inherited Events list, so instances don't share subscribers.
        /// </summary>
        private static readonly object CreateLayerEventKey = new object();
        private static readonly object ImportErrorEventKey = new object();
        private static readonly object BeforeImportEventKey = new object();
        private static readonly object AfterImportEventKey = new object();
        private string[] _fileNames;
        private string[] _targetLayerNames;
        private bool _overwriteExisting;
        private List<ImportLayer> _listOfLayers = new List<ImportLayer>();
        /// <summary>
        /// Symbol height and index are read from the global default symbol style when the instance
        /// is created, so later preference changes don't reach an existing instance.
        /// </summary>
        private double _symbolHeight = Globals.Preferences.DefSymbolStyle.Height;
        private short _symbolIndex = Globals.Preferences.DefSymbolStyle.Index;
        private Graphics _graphics;

        public BaseImport() {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            this.InitializeComponent();
        }

        /// <summary>
        /// Adding the component to the container ties its disposal to the container's.
        /// </summary>
        public BaseImport(IContainer container) {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        public event CreateLayerEventHandler CreateLayer {
            add { this.Events.AddHandler(CreateLayerEventKey, value); }
            remove { this.Events.RemoveHandler(CreateLayerEventKey, value); }
        }

        /// <summary>
        /// With no CreateLayer subscriber the ref argument stays as passed, so Execute, which
        /// passes null, then throws because it still has no layer.
        /// </summary>
        private void OnCreateLayer(string layerName, DBColumnCollection fields, ref Layer layer) {
            CreateLayerEventHandler handler = (CreateLayerEventHandler)this.Events[CreateLayerEventKey];

            if (handler != null) {
                CreateLayerEventArgs e = new CreateLayerEventArgs(layerName, fields, layer);
                handler(this, e);
                layer = e.Layer; // this is the only way to get the result
            }
        }

        public event ImportErrorEventHandler ImportError {
            add { this.Events.AddHandler(ImportErrorEventKey, value); }
            remove { this.Events.RemoveHandler(ImportErrorEventKey, value); }
        }

        /// <summary>
        /// Execute reports per-shape failures here and goes on with the next shape; with no
        /// subscriber the exception is only counted.
        /// </summary>
        protected void OnImportError(Exception exception) {
            ImportErrorEventHandler handler = (ImportErrorEventHandler)this.Events[ImportErrorEventKey];
            if (handler != null) {
                ImportErrorEventArgs e = new ImportErrorEventArgs(exception);
                handler(this, e);
            }
        }

        /// <summary>
        /// Execute uses FileNames and TargetLayerNames only as a pair of equal, non-zero length;
        /// otherwise it falls back to the single FileName.
        /// </summary>
        public string[] FileNames {
            get { return this._fileNames; }
            set { this._fileNames = value; }
        }

        public string[] TargetLayerNames {
            get { return this._targetLayerNames; }
            set { this._targetLayerNames = value; }
        }

        [Description("Set to true if you want to overwrite existing layers when importing.")]
        [DefaultValue(false)]
        public bool OverwriteExisting {
            get { return this._overwriteExisting; }
            set { this._overwriteExisting = value; }
        }

        public List<ImportLayer> ListOfLayers {
            get {
                return this._listOfLayers;
            }
        }

        public double SymbolHeight {
            get { return this._symbolHeight; }
            set { this._symbolHeight = value; }
        }

        public short SymbolIndex {
            get { return this._symbolIndex; }
            set { this._symbolIndex = value; }
        }

        /// <summary>
        /// Imports each path in turn by setting FileName and calling Execute, and the finally block
        /// restores the previous FileName even if an import throws. It returns true whenever no
        /// exception escapes, whatever each Execute returned. If FileNames and TargetLayerNames
        /// form an equal-length pair, every Execute call imports that pair instead of the path just
        /// set.
        /// </summary>
        public bool ImportFiles(List<string> fileList) {
            string fileName = this.FileName;
            try {
                for (int j = 0; j < fileList.Count; j++) {
                    this.FileName = fileList[j].Trim();
                    this.Execute();
                }
            } finally {
                this.FileName = fileName;
            }
            return true;
        }

        /// <summary>
        /// Execute calls these per file in this order: ImportInitialize, then for each imported
        /// layer GetSourceDbColumns, ImportFirst, and a loop of ImportEof, GetNextShape and
        /// ImportNext. AddSourceDbColumn follows each shape that gets a positive oid, and
        /// ImportFinalize runs even on an early return or an exception.
        /// </summary>
        public abstract bool ImportInitialize();
        public abstract void ImportFinalize();
        public abstract DBColumnCollection GetSourceDbColumns(string sourceLayerName);
        public abstract void ImportFirst(string sourceLayerName);
        public abstract void AddSourceDbColumn(string sourceLayerName, int sourceOid, Layer destLayer, int destOid);
        public abstract RectReal GetSourceExtension(string sourceLayerName);
        public abstract bool ImportEof(string sourceLayerName);
        /// <summary>
        /// progress goes to the file-progress handler, and shapeOid is the source key later passed
        /// to AddSourceDbColumn; a null return is counted as an error and skipped.
        /// </summary>
        public abstract BaseShape GetNextShape(string sourceLayerName, out int progress, out int shapeOid);
        public abstract void ImportNext(string sourceLayerName);

        public Graphics Graphics {
            get {
                return this._graphics;
            }
            set {
                this._graphics = value;
            }
        }

        /// <summary>
        /// Returns false without importing when there is no data source, when neither FileName nor
        /// the FileNames/TargetLayerNames pair is set, or when a BeforeImport handler cancels;
        /// AfterImport is not raised in those cases. Past those checks, AfterImport fires from the
        /// finally block on every exit, including early false returns and exceptions.
        /// </summary>
        public bool Execute() {

            if (this.DataSource == null)
                return false;

            if (string.IsNullOrEmpty(this.FileName))
            {
                if (this._fileNames == null || this._fileNames.Length == 0
                    || this._targetLayerNames == null || this._targetLayerNames.Length == 0)
                    return false;
            }

            if(!this.OnBeforeImport())
                return false;

            Layer layer = null;
            BaseShape shape = null;
            DBColumnCollection dbc;
            int progress, oid, keyIndex;
            string sourceLayerName, destLayerName;
            Grapher grapher = null;
            Graphics graphics = null;
            try {
                string[] fileNames = null;
                string[] targetLayers = null;

                // Example: FileNames {"a.shp","b.shp"} with TargetLayerNames {"Roads","Rivers"}
                // imports into Roads and Rivers. If the target array has a different length, only
                // FileName is imported, into a layer named after the file, so "C:\data\roads.shp"
                // goes into "roads".
                if (_fileNames != null && _fileNames.Length > 0  && _targetLayerNames != null && _targetLayerNames.Length == _fileNames.Length) {
                    fileNames = _fileNames;
                    targetLayers = _targetLayerNames;
                } else {
                    fileNames = new string[1];
                    fileNames[0] = this.FileName;
                    targetLayers = new string[1];
                    targetLayers[0] = Path.GetFileNameWithoutExtension(fileNames[0]);
                }

                // Every imported shape computes its bounds with this grapher: the first graphic
                // master's, or null when there is none.
                grapher = this.DataSource.GraphicMasters.Count > 0 ? this.DataSource.GraphicMasters[0].Grapher : null;

                for (int j = 0; j < fileNames.Length; j++) {

                    string fileName = fileNames[j];
                    destLayerName = targetLayers[j];
                    Path.ChangeExtension(fileName, null);

                    // Execute never restores FileName, so afterwards it names the last file
                    // imported.
                    this.FileName = fileName;

                    if (!this.ImportInitialize())
                        return false;
                    try {

                        // Returning here still runs ImportFinalize through the finally block
                        // below.
                        if (_listOfLayers.Count == 0)
                            return false;

                        for (int i = 0; i < _listOfLayers.Count; i++) {

                            ImportLayer importLayer = _listOfLayers[i];
                            if (importLayer.Import) {

                                sourceLayerName = importLayer.SourceLayerName;
                                if (string.IsNullOrEmpty(sourceLayerName))
                                    return false;

                                // The source columns are read before the destination lookup so
                                // that a CreateLayer handler can build a new layer with the
                                // source's fields.
                                dbc = this.GetSourceDbColumns(importLayer.SourceLayerName);
                            
                                layer = this.DataSource.Layers.LayerByName(destLayerName);
                                if (layer == null) {
                                    this.OnCreateLayer(destLayerName, dbc, ref layer);
                                    if (layer == null)
                                        throw new ArgumentNullException(StringManager.Strings.Import_CannotCreate);
                                }

                                // The comparison ignores case; the destination becomes the data
                                // source's current layer before any shape is added.
                                if (string.Compare(this.DataSource.CurrentLayerName, layer.Name, true) != 0)
                                    this.DataSource.CurrentLayerName = layer.Name;

                                if (layer == null) {
                                    // si algún efecto secundario lo cambia en la función CreateLayer
                                    Globals.Preferences.OnGeneralError(new ArgumentNullException(StringManager.Strings.Import_NoCurrentLayer), false);
                                    return false;
                                }

                                this.ImportFirst(sourceLayerName);

                                // The finally block below restores the previous cursor even when
                                // the loop breaks or throws.
                                Cursor oldCursor = System.Windows.Forms.Cursor.Current;
                                Cursor.Current = Cursors.WaitCursor;
                                // Pen colors are compared against the first graphic master's back
                                // color, or black when there is none.
                                Color bkColor = (this.DataSource.GraphicMasters.Count > 0 ? this.DataSource.GraphicMasters[0].BackColor : Color.Black);
                                int numError = 0;
                                try {
                                    while (!this.ImportEof(sourceLayerName)) {
                                        try {
                                            // Exceptions from GetNextShape or the progress handler
                                            // are not caught inside the loop. They end the import
                                            // after the finally blocks advance the reader, restore
                                            // the cursor, call ImportFinalize and raise
                                            // AfterImport.
                                            shape = this.GetNextShape(sourceLayerName, out progress, out keyIndex);
                                            if (this.OnIsFileProgress()) {
                                                bool mustContinue = true;
                                                // The handler can set mustContinue to false to stop
                                                // this layer; the break still runs ImportNext, and
                                                // the next flagged layer is then imported.
                                                this.OnFileProgress(this.FileName, progress, keyIndex, numError, ref mustContinue);
                                                if (!mustContinue)
                                                    break;
                                                // Lets the UI repaint and handle input between
                                                // shapes while the import runs on the UI thread.
                                                Application.DoEvents();
                                            }
                                            try {
                                                // continue still runs the outer finally, so
                                                // ImportNext moves past the missing shape instead of
                                                // rereading it.
                                                if (shape == null) {
                                                    numError++;
                                                    continue;
                                                }
                                                // A pen whose color matches the background is
                                                // inverted per channel with XOR 255 so the shape
                                                // stays visible. For example, a black (0,0,0) pen on
                                                // black becomes white (255,255,255), with alpha set
                                                // to 255.
                                                shape.UpdateBounds(grapher);
                                                //  Change back color shapes 
                                                if (shape.PenStyle != null && shape.PenStyle.Color == bkColor)
                                                    shape.PenStyle.Color = Color.FromArgb(shape.PenStyle.Color.R ^ 255, shape.PenStyle.Color.G ^ 255, shape.PenStyle.Color.B ^ 255);
                                                // Only a positive oid counts as added, and only then
                                                // are the source attributes copied to the new
                                                // record.
                                                oid = layer.AddShape(shape);
                                                if (oid > 0)
                                                    this.AddSourceDbColumn(sourceLayerName, keyIndex, layer, oid);
                                            } catch (Exception e) {
                                                numError++;
                                                this.OnImportError(e);
                                            }
                                        } finally {
                                            // This runs on every path out of an iteration, so each
                                            // source record is advanced past exactly once.
                                            this.ImportNext(sourceLayerName);
                                        }
                                    }
                                } finally {
                                    Cursor.Current = oldCursor;
                                }
                            }
                        }
                    } finally {
                        this.ImportFinalize();
                    }
                }
                this.DataSource.UpdateBoundsWithRtree();
            } finally {
                if (graphics != null)
                    graphics.Dispose();
                this.OnAfterImport();
            }
            return true;
        }

        [Description("This event is fired before the import starts. The import can be canceled here")]
        public event Lorbefen.MediaGis.Core.ErrorEventHandler BeforeImport {
            add { this.Events.AddHandler(BeforeImportEventKey, value); }
            remove { this.Events.RemoveHandler(BeforeImportEventKey, value); }
        }

        /// <summary>
        /// A handler cancels the import by leaving CanContinue false; with no subscriber the import
        /// goes ahead.
        /// </summary>
        protected bool OnBeforeImport() {
            Lorbefen.MediaGis.Core.ErrorEventHandler handler = (Lorbefen.MediaGis.Core.ErrorEventHandler)this.Events[BeforeImportEventKey];
            if (handler != null) {
                Lorbefen.MediaGis.Core.ErrorEventArgs e = new Lorbefen.MediaGis.Core.ErrorEventArgs(String.Empty, true);
                handler(this, e);
                return e.CanContinue;
            }
            return true;
        }


        [Description("This event is fired after the import has finished.")]
        public event EventHandler AfterImport {
            add { this.Events.AddHandler(AfterImportEventKey, value); }
            remove { this.Events.RemoveHandler(AfterImportEventKey, value); }
        }

        /// <summary>
        /// Execute raises this from its finally block, so subscribers run after both successful and
        /// failed imports.
        /// </summary>
        protected void OnAfterImport() {
            EventHandler handler = (EventHandler)this.Events[AfterImportEventKey];
            if (handler != null)
                handler(this, EventArgs.Empty);
        }


    }
}
