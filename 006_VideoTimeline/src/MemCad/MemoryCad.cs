/*
 * Keeps a whole map in memory: a MapData header for map-wide settings, plus a dictionary of
 * MemoryLayer objects keyed by layer name, each holding shapes keyed by oid and R-tree pages keyed
 * by page id. The DataSource overrides send every layer operation (enumeration, shape add, update,
 * delete and recall, R-tree page storage, draw-order changes) to those dictionaries, while the
 * Layer objects in Layers carry the live settings. UpdateDataTables copies Layer and data-source
 * properties into the headers, and DoOpen copies them back out. For that reason SaveToStream calls
 * UpdateDataTables before writing, and LoadFromStream calls DoOpen after reading. Enumeration
 * state lives in a MemoryCadEnumeratorData, and a null enumData argument falls back to the single
 * shared _EnumData instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using System.IO;

namespace VideoTimeline.MemCad
{
    /// <summary>
    /// MemoryCad is an implementation of a DataSource using a memory stream.
    /// </summary>
    public class MemoryCad : DataSource
    {
        /// <summary>
        /// Builds the component container, then replaces the stores with an empty MapData and an
        /// empty layer dictionary. Through UpdateDataTables, Init also copies the base class's
        /// current view settings into the fresh header.
        /// </summary>
        public MemoryCad()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Registering with the container first means that disposing the container also disposes
        /// this data source. Setup then goes on as in the parameterless constructor.
        /// </summary>
        public MemoryCad(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Replaces both stores with new empty objects, which discards any loaded data without
        /// raising close events; New calls it after Close for that reason. No MemoryLayer exists
        /// yet, so the UpdateDataTables call fills only the map-level header, and its per-layer
        /// loop updates nothing.
        /// </summary>
        public void Init()
        {
            _MapData = new MapData();
            _MemoryLayers = new Dictionary<string, MemoryLayer>();
            UpdateDataTables();
        }

        /// <summary>
        /// Map-level header (bounds, current and aerial-view layer names, last view, coordinate
        /// settings, background colour, grid) that SaveToStream writes and DoOpen reads back into
        /// properties.
        /// </summary>
        private MapData _MapData;
        public MapData MapData
        {
            get { return _MapData; }
        }

        /// <summary>
        /// Keyed by layer name. AddLayer, DeleteLayer, UpdateDataTables and GetMemoryLayerFor all
        /// look entries up by Layer.Name, so a Layer whose current name has no key here is not
        /// linked to any stored data.
        /// </summary>
        private Dictionary<string, MemoryLayer> _MemoryLayers;
        /// <summary>
        /// Returns the live dictionary itself, so callers that add or remove entries change what
        /// SaveToStream writes and what DoOpen turns into layers.
        /// </summary>
        public Dictionary<string, MemoryLayer> MemoryLayers
        {
            get { return _MemoryLayers; }
        }


		#region Properties

        private string _ClippingShape;
        /// <summary>
        /// A plain stored string; SaveToStream does not write it, and LoadFromStream does not set
        /// it.
        /// </summary>
        public string ClippingShape
        {
            get { return _ClippingShape; }
            set { _ClippingShape = value; }
        }
        
		#endregion

		#region Methods

        /// <summary>
        /// Reads the layout that SaveToStream writes: an Int16 marker, the map data, an Int32 layer
        /// count, then for each layer a flag byte, an optional name string and the layer body. The
        /// marker is consumed so that MapData starts reading at the right offset.
        /// </summary>
        public void LoadFromStream(BinaryReader reader)
        {
            // load all in dataTables
            short temp = reader.ReadInt16();

            _MapData.LoadFromStream(reader);

            // Clearing first makes a load replace the stored layers rather than merge with them. A
            // duplicate key in the stream makes Dictionary.Add throw ArgumentException partway
            // through the loop.
            _MemoryLayers.Clear();
            int numLayers = reader.ReadInt32();
            for (int i = 0; i < numLayers; i++)
            {
                // A zero flag byte stands for a layer saved with a null or empty key. Every such
                // layer comes back under String.Empty, so a second one collides on Add.
                string key = reader.ReadByte() != 0 ? reader.ReadString() : String.Empty;
                MemoryLayer memLayer = new MemoryLayer();
                memLayer.LoadFromStream(reader);
                _MemoryLayers.Add(key, memLayer);
            }
            //update variables and create data Layers
            IsOpened = false;
            // IsOpened is cleared just before this call so that DoOpen skips Close(), which would
            // otherwise wipe the _MapData and _MemoryLayers that were just loaded.
            DoOpen();
        }

        /// <summary>
        /// Writes the map data and each MemoryLayer in the order LoadFromStream reads them. The
        /// headers are refreshed from the live Layer objects first so the stream reflects current
        /// settings.
        /// </summary>
        public void SaveToStream(BinaryWriter writer)
        {
            // must update all data tables before database is saved

            UpdateDataTables();

            // The count written is the number of dictionary entries, which is exactly how many
            // entries the loop below writes and LoadFromStream reads. It can differ from the
            // header's NumLayers, which is taken from Layers.Count.
            int numLayers = _MemoryLayers.Count;
            // Marker value 100 matches the Version that UpdateDataTables puts in the headers;
            // LoadFromStream reads it without comparing it to anything.
            short temp = 100;
            writer.Write(temp);

            _MapData.SaveToStream(writer);

            writer.Write(numLayers);
            foreach (KeyValuePair<string, MemoryLayer> pair in _MemoryLayers)
            {
                string memLayerKey = pair.Key; // same as Layer.Name
                // The flag byte lets null or empty keys be saved at all, since
                // BinaryWriter.Write(string) throws ArgumentNullException on null. Both are
                // restored as String.Empty.
                byte hasName = String.IsNullOrEmpty(memLayerKey) ? (byte)0 : (byte)1;
                writer.Write(hasName);
                if (hasName != 0)
                {
                    writer.Write(memLayerKey);
                }
                MemoryLayer memLayer = pair.Value;
                memLayer.SaveToStream(writer);
            }
        }

        /// <summary>
        /// Rebuilds the live objects from the stored data in this order: close if open, raise
        /// OnBeforeOpen, clear the old collections, copy the header into properties, create a Layer
        /// for each MemoryLayer, choose the last view, reset every view, announce the current
        /// layer, and finally mark the source open. Layers are built from the dictionary's entries,
        /// not from the header's NumLayers.
        /// </summary>
        public void DoOpen()
        {
            if (this.IsOpened)
            {
                Close();
            }
            OnBeforeOpen();
            //clear layer and others
            Layers.Clear();
            ProjectionParams.Clear();
            HorizontalGuides.Clear();
            VerticalGuides.Clear();
            // read all data tables and creates layers
            // create Memory Layers
            // must update all data tables after database is opened
            int numLayers = _MapData.Header.NumLayers;

            // Header corners are stored as four separate doubles in the same order that
            // UpdateDataTables writes them from Bounds, so the rectangle round-trips unchanged.
            Bounds = new RectReal(_MapData.Header.Xmin, _MapData.Header.Ymin, _MapData.Header.Xmax, _MapData.Header.Ymax);
            CurrentLayerName = _MapData.Header.CurrentLayerName;
            AerialViewLayerName = _MapData.Header.AerialViewLayerName;
            LastView = new RectReal(_MapData.Header.LastViewXmin, _MapData.Header.LastViewYmin, _MapData.Header.LastViewXmax, _MapData.Header.LastViewYmax);
            CoordSystem = _MapData.Header.CoordSystem;
            CoordUnits = _MapData.Header.CoordUnits;
            // BackgroundColor holds the integer produced by Color.ToArgb in UpdateDataTables;
            // FromArgb restores the same colour, alpha included.
            MapControlColor = Color.FromArgb(_MapData.Header.BackgroundColor);
            GridSeparation = new PointReal(_MapData.Header.GridSeparationX, _MapData.Header.GridSeparationY);
            GridOffset = new PointReal(_MapData.Header.GridOffsetX, _MapData.Header.GridOffsetY);
            GridSnap = new PointReal(_MapData.Header.GridSnapX, _MapData.Header.GridSnapY);
            // The layer name is taken from MemoryLayer.Header.Name, not from the dictionary key.
            // The two match when the entry came from AddLayer or was refreshed by
            // UpdateDataTables. Layers are created in the dictionary's enumeration order.
            foreach (MemoryLayer memLayer in _MemoryLayers.Values)
            {
                string name = memLayer.Header.Name;
                Layer layer = new Layer(Layers, name);

                layer.Bounds = new RectReal(memLayer.Header.Xmin, memLayer.Header.Ymin, memLayer.Header.Xmax, memLayer.Header.Ymax);
                layer.Visible = memLayer.Header.Visible;
                layer.Selectable = memLayer.Header.Selectable;
                layer.Editable = memLayer.Header.Editable;
                layer.RenderMode = memLayer.Header.RenderMode;
                layer.CoordSystem = memLayer.Header.CoordSystem;
                layer.CoordUnits = memLayer.Header.CoordUnits;
                layer.Tolerance = memLayer.Header.Tolerance;
                layer.UniqueShapeIndex = memLayer.Header.ShapeIndex;
                layer.OverrideSymbolHeight = memLayer.Header.SymbolHeight;

                layer.ZoomRange.Enabled = memLayer.Header.ZoomRange_Enabled;
                layer.ZoomRange.RangeMin = memLayer.Header.ZoomRange_RangeMin;
                layer.ZoomRange.RangeMax = memLayer.Header.ZoomRange_RangeMax;

                // The root page id must name a page in this MemoryLayer's RTreePages, because
                // RTreePageRead throws ArgumentException for an unknown oid.
                layer.RTree.RootOid = memLayer.Header.RootOid;
                layer.RTree.Depth = memLayer.Header.Depth;
                layer.RTree.BucketSize = memLayer.Header.BucketSize;
                layer.RTree.LowerBound = memLayer.Header.LowerBound;

                // Every layer gets exactly one user column, Events, holding a byte array. This is
                // the only column name that the row get and set methods and LayerAddShape accept.
                layer.Columns.Clear();
                DBColumn dbColumn = layer.Columns.Add("Events", typeof(Byte[]));
                dbColumn.Caption = "Events";

                layer.IsOpened = true;
            }
            // A saved view that is invalid or still the default rectangle is replaced by the whole
            // map extent, so views zoom to real data rather than to an empty area.
            if (LastView.IsInvalid() || LastView == RectReal.Default)
            {
                LastView = Bounds;
            }

            // Views are reset against the new data. Selections and history referring to the
            // previous layers are cleared, and zooming to LastView happens only when
            // AutoSetLastView is set.
            foreach (GraphicMaster view in GraphicMasters)
            {
                view.BackColor = MapControlColor;
                view.Selection.Clear();
                if (AutoSetLastView)
                {
                    view.Grapher.SetViewTo(LastView);
                }
                view.Grapher.ViewsHistory.Clear();
            }
            // Raised only after all layers exist, so a handler can resolve CurrentLayerName to a
            // Layer.
            OnCurrentLayerChange(CurrentLayerName);
            IsOpened = true;
        }

        /// <summary>
        /// Returns silently when FileName is empty or names no existing file. Otherwise it rebuilds
        /// the layers from the in-memory _MapData and _MemoryLayers through DoOpen; it does not
        /// read the file's contents here.
        /// </summary>
        public override void Open()
        {
            if (String.IsNullOrEmpty(FileName) || !File.Exists(FileName))
            {
                return;
            }
            DoOpen();
        }

        /// <summary>
        /// Starts an empty map: close, raise OnBeforeOpen, set coordinate defaults and clear
        /// FileName, reset the views, apply SetDefaults, recreate the empty stores, then mark the
        /// source open and notify.
        /// </summary>
        public void New()
        {
            Close();
            OnBeforeOpen();
            //initialize view defaults
            CoordSystem = CoordSystem.Graph;
            CoordUnits = CoordUnits.m;
            FileName = String.Empty;
            //can't initialize zoom area with 0,0,0,0
            foreach (GraphicMaster view in GraphicMasters)
            {
                view.Selection.Clear();
                view.ZoomWindow(Bounds);
                view.Grapher.ViewsHistory.Clear();
            }

            // SetDefaults runs before Init so that Init's UpdateDataTables writes the defaulted
            // properties into the brand-new header.
            SetDefaults();
            //create base map cad files
            //create layers
            Init();
            IsOpened = true;

            OnCurrentLayerChange(CurrentLayerName);
            RepaintGraphicMasters();
        }

        /// <summary>
        /// Returns silently when the source is not open or fileName is empty, whereas Save() throws
        /// in the same situations. FileName is stored before delegating, so Save() finds it set.
        /// </summary>
        public void Save(String fileName)
        {
            if (!IsOpened || String.IsNullOrEmpty(fileName))
            {
                return;
            }
            FileName = fileName;
            Save();
        }

        /// <summary>
        /// Pushes live state into the stored headers: first the map-wide properties, then each
        /// Layer's settings into the MemoryLayer stored under its name. A Layer with no entry under
        /// its name is skipped without error. SaveToStream, Init and AddLayer depend on this to
        /// keep the headers current.
        /// </summary>
        public void UpdateDataTables()
        {
            _MapData.Header.Version = 100;
            _MapData.Header.NumLayers = Layers.Count;
            _MapData.Header.Xmin = Bounds.Xmin;
            _MapData.Header.Ymin = Bounds.Ymin;
            _MapData.Header.Xmax = Bounds.Xmax;
            _MapData.Header.Ymax = Bounds.Ymax;
            _MapData.Header.CurrentLayerName = CurrentLayerName;
            _MapData.Header.AerialViewLayerName = AerialViewLayerName;
            _MapData.Header.LastViewXmin = LastView.Xmin;
            _MapData.Header.LastViewYmin = LastView.Ymin;
            _MapData.Header.LastViewXmax = LastView.Xmax;
            _MapData.Header.LastViewYmax = LastView.Ymax;
            _MapData.Header.CoordSystem = CoordSystem;
            _MapData.Header.CoordUnits = CoordUnits;
            _MapData.Header.BackgroundColor = MapControlColor.ToArgb();
            _MapData.Header.GridSeparationX = GridSeparation.X;
            _MapData.Header.GridSeparationY = GridSeparation.Y;
            _MapData.Header.GridOffsetX = GridOffset.X;
            _MapData.Header.GridOffsetY = GridOffset.Y;
            _MapData.Header.GridSnapX = GridSnap.X;
            _MapData.Header.GridSnapY = GridSnap.Y;

            // update all MemLayer
            for (int i = 0; i < Layers.Count; i++)
            {
                Layer layer = Layers[i];
                RectReal bounds = layer.Bounds;
                MemoryLayer memLayer = null;
                if (_MemoryLayers.TryGetValue(layer.Name, out memLayer))
                {
                    // Same field set as WriteHeader; a new header field needs adding in both
                    // places and read back in DoOpen.
                    memLayer.Header.Version = 100;
                    memLayer.Header.Name = layer.Name;
                    memLayer.Header.RecordCount = layer.GetRowCount();
                    memLayer.Header.Xmin = bounds.Xmin;
                    memLayer.Header.Ymin = bounds.Ymin;
                    memLayer.Header.Xmax = bounds.Xmax;
                    memLayer.Header.Ymax = bounds.Ymax;
                    memLayer.Header.Visible = layer.Visible;
                    memLayer.Header.Selectable = layer.Selectable;
                    memLayer.Header.Editable = layer.Editable;
                    memLayer.Header.RenderMode = layer.RenderMode;
                    memLayer.Header.CoordSystem = layer.CoordSystem;
                    memLayer.Header.CoordUnits = layer.CoordUnits;
                    memLayer.Header.Tolerance = layer.Tolerance;
                    memLayer.Header.ShapeIndex = layer.UniqueShapeIndex;
                    memLayer.Header.SymbolHeight = layer.OverrideSymbolHeight;
                    memLayer.Header.ZoomRange_Enabled = layer.ZoomRange.Enabled;
                    memLayer.Header.ZoomRange_RangeMin = layer.ZoomRange.RangeMin;
                    memLayer.Header.ZoomRange_RangeMax = layer.ZoomRange.RangeMax;

                    // The R-tree root, depth and page parameters are stored with the layer so that
                    // DoOpen can point the tree back at the saved pages.
                    memLayer.Header.RootOid = layer.RTree.RootOid;
                    memLayer.Header.Depth = layer.RTree.Depth;
                    memLayer.Header.BucketSize = layer.RTree.BucketSize;
                    memLayer.Header.LowerBound = layer.RTree.LowerBound;
                }
            }
        }

        /// <summary>
        /// When open with a FileName set, it only refreshes the headers; writing bytes out is left
        /// to SaveToStream with a caller-supplied writer. When not open, or without a FileName, it
        /// throws ArgumentNullException.
        /// </summary>
        public override void Save()
        {
            // must update all data tables before save
            // raise exception if FileName hasn't been defined
            if (!IsOpened || String.IsNullOrEmpty(FileName))
            {
                throw new ArgumentNullException("FileName not yet defined !");
            }
            UpdateDataTables();
        }

        /// <summary>
        /// Close current data set, if any
        /// </summary>
        public override void Close()
        {
            // When the source is not open, nothing happens and no OnBeforeClose is raised, so
            // calling Close twice or before opening is harmless.
            if (!IsOpened)
            {
                return;
            }

            OnBeforeClose();

            Layers.Clear();

            VerticalGuides.Clear();
            HorizontalGuides.Clear();

            // The stored data is cleared as well, so a later DoOpen without LoadFromStream finds
            // no layers to create.
            _MapData.Clear();
            _MemoryLayers.Clear();
            IsOpened = false;
        }

        /// <summary>
        /// Add a new layer to the data set.
        /// </summary>
        /// <param name="name">The name of the new layer to add. Must not already exist in the map file.</param>
        /// <returns>Index of the added layer in the dataset, -1 if not added</returns>
        public int AddLayer(string name)
        {
            return AddLayer(name, null);
        }

        /// <summary>
        /// Add a new layer to the data set.
        /// </summary>
        /// <param name="name">The name of the new layer to add. Must not already exist in the map file.</param>
        /// <param name="columns">Definition of the layer user columns</param>
        /// For non DB sources a null value is accepted
        /// <returns>Index of the added layer in the dataset, -1 if not added</returns>
        public int AddLayer(string name, DBColumnCollection columns)
        {
            // On a read-only source, -1 is returned with nothing changed.
            if (ReadOnly)
            {
                return -1;
            }

            MemoryLayer memLayer = new MemoryLayer();
            memLayer.Header.Name = name;
            // Dictionary.Add throws ArgumentException for a name that already exists, before any
            // Layer is created, so a duplicate name leaves the layers as they were.
            _MemoryLayers.Add(name, memLayer);

            Layer layer = new Layer(Layers, name);

            // Runs after the Layer exists so that its default settings are copied into the new
            // MemoryLayer header. WriteHeader repeats this below for the R-tree fields set
            // afterwards.
            UpdateDataTables();

            if (columns != null)
            {
                layer.Columns.CopyFrom(columns);
            }

            //insert main page for this layer
            RTreePage page = new RTreePage();
            // Parent -1 and zero entries make an empty root leaf, and Depth 0 matches a tree whose
            // root is a leaf. LayerZap and LayerRebuildTree build the same root.
            page.Parent = -1;
            page.FullEntries = 0;
            page.IsLeaf = true;

            // The page id chosen by MemoryLayer.AddRTreePage becomes the tree's root, so later
            // RTreePageRead calls for the root find this page.
            int result = memLayer.AddRTreePage(page);
            layer.RTree.RootOid = result;
            layer.RTree.Depth = 0;
            layer.RTree.BucketSize = RTree.BUCKET_SIZE;
            layer.RTree.LowerBound = RTree.LOWER_BOUND;
            // Copies the new root and tree parameters into the header so it is current even if
            // UpdateDataTables is not called again before saving.
            WriteHeader(layer);
            layer.IsOpened = true;

            return layer.Index;
        }

        /// <summary>
        /// A name with no matching Layer is ignored. Otherwise selections in every view drop the
        /// layer while it is still in the collection, its stored data is removed, and only then is
        /// it taken out of Layers by index.
        /// </summary>
        public void DeleteLayer(string name)
        {
            Layer layer = Layers[name];
            if (layer == null)
            {
                return;
            }

            //remove layer from other elements
            for (int i = 0; i < GraphicMasters.Count; ++i)
            {
                GraphicMasters[i].Selection.DeleteLayer(layer);
            }

            //remove the memory cad base data
            MemoryLayer memLayer = null;
            // An absent entry is simply skipped, so a Layer that had no stored data can still be
            // deleted.
            if (_MemoryLayers.TryGetValue(name, out memLayer))
            {
                _MemoryLayers.Remove(name);
            }

            //remove layer from map
            Layers.RemoveAt(layer.Index);
        }

        /// <summary>
        /// Returns null when no MemoryLayer is stored under the layer's name. The methods below use
        /// the result directly, so they require a layer created by AddLayer or DoOpen.
        /// </summary>
        private MemoryLayer GetMemoryLayerFor(Layer layer)
        {
            MemoryLayer memLayer = null;
            if (!_MemoryLayers.TryGetValue(layer.Name, out memLayer))
            {
                return null;
            }
            return memLayer;
        }

        /// <summary>
        /// Update datatables with information from name layer
        /// </summary>
        private void WriteHeader(Layer layer)
        {
            // Same copy as the per-layer part of UpdateDataTables, applied to a single layer.
            // AddLayer uses it after setting the R-tree fields.
            MemoryLayer memLayer = GetMemoryLayerFor(layer);

            memLayer.Header.Name = layer.Name;
            memLayer.Header.Version = 100;
            memLayer.Header.RecordCount = layer.GetRowCount();
            memLayer.Header.Xmin = layer.Bounds.Xmin;
            memLayer.Header.Ymin = layer.Bounds.Ymin;
            memLayer.Header.Xmax = layer.Bounds.Xmax;
            memLayer.Header.Ymax = layer.Bounds.Ymax;
            memLayer.Header.Visible = layer.Visible;
            memLayer.Header.Selectable = layer.Selectable;
            memLayer.Header.Editable = layer.Editable;
            memLayer.Header.RenderMode = layer.RenderMode;
            memLayer.Header.CoordSystem = layer.CoordSystem;
            memLayer.Header.CoordUnits = layer.CoordUnits;
            memLayer.Header.Tolerance = layer.Tolerance;
            memLayer.Header.ShapeIndex = layer.UniqueShapeIndex;
            memLayer.Header.SymbolHeight = layer.OverrideSymbolHeight;
            memLayer.Header.ZoomRange_Enabled = layer.ZoomRange.Enabled;
            memLayer.Header.ZoomRange_RangeMin = layer.ZoomRange.RangeMin;
            memLayer.Header.ZoomRange_RangeMax = layer.ZoomRange.RangeMax;

            memLayer.Header.RootOid = layer.RTree.RootOid;
            memLayer.Header.Depth = layer.RTree.Depth;
            memLayer.Header.BucketSize = layer.RTree.BucketSize;
            memLayer.Header.LowerBound = layer.RTree.LowerBound;
        }

        public override void RTreeWriteHeader(Layer layer)
        {
            // Copies only the four tree settings and leaves the rest of the header as it was last
            // written.
            MemoryLayer memLayer = GetMemoryLayerFor(layer);

            memLayer.Header.RootOid = layer.RTree.RootOid;
            memLayer.Header.Depth = layer.RTree.Depth;
            memLayer.Header.BucketSize = layer.RTree.BucketSize;
            memLayer.Header.LowerBound = layer.RTree.LowerBound;
        }

        public override RTreePage RTreePageRead(Layer layer, int oid)
        {
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            RTreePage result = null;
            // An oid that is not among the stored pages throws ArgumentException rather than
            // returning null.
            if (!memLayer.RTreePages.TryGetValue(oid, out result))
            {
                throw new ArgumentException("RTreePageRead - not found !");
            }
            return result;
        }

        public override void RTreePageUpdate(Layer layer, int oid, RTreePage page)
        {
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            // The indexer both replaces an existing page and adds one under a new oid.
            memLayer.RTreePages[oid] = page;
        }

        public override int RTreePageInsert(Layer layer, RTreePage page)
        {
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            // Page ids are assigned by MemoryLayer.AddRTreePage; the returned id is what the tree
            // stores for later reads.
            return memLayer.AddRTreePage(page);
        }

        public override void RTreePageDelete(Layer layer, int oid)
        {
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            // Removing an absent oid does nothing.
            memLayer.RTreePages.Remove(oid);
        }

        /// <summary>
        /// Filter the result by OID
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="ol"></param>
        /// <param name="enumData"></param>
        public override void LayerSetFilter(Layer layer, List<int> ol, EnumeratorData enumData)
        {
            // Keeps the caller's list object itself, so later changes to that list change what is
            // enumerated. CurrentIndex -1 with EofCrack untouched means LayerFirst must run before
            // any row is read.
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);      
            data.Ol = ol;
            data.Filtered = true;
            data.CurrentIndex = -1;
        }

        public override void LayerSetFilter(Layer layer, int oid, EnumeratorData enumData)
        {
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);      
            // A single oid is wrapped in a new one-element list and then filtered exactly like the
            // list overload.
            List<int> oids = new List<int>();
            oids.Add(oid);
            data.Ol = oids;
            data.Filtered = true;
            data.CurrentIndex = -1;
        }

        public override void LayerSetEngineSQLFilter(Layer layer, EnumeratorData enumData, String sql, params object[] parameters)
        {
            // Always throws, because no SQL engine is available for this source.
            throw new System.NotImplementedException("Could not implement an sql expression in this type of data source");
        }

        /// <summary>
        /// Filter the enumerator to match the objects that intersect with the specified rectangle.
        /// </summary>
        /// <param name="visualArea">The rectangle to use as a filter</param>
        /// <param name="useMinDrawLimit">Avoid small objects drawing</param>
        /// <param name="enumData"></param>
        public override void LayerSetGraphicFilter(Layer layer, RectReal visualArea, bool useMinDrawLimit, EnumeratorData enumData)
        {
            // Cancels any earlier filter, which empties the list and sets EOF, reuses or creates
            // the list, fills it with the oids found by RTree.Search and marks the state filtered.
            // EofCrack is left as the cancel set it, and LayerFirst resets it.
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);

            if (data.Filtered)
            {
                LayerCancelFilter(layer, enumData);
            }

            if (data.Ol == null)
            {
                data.Ol = new List<int>();
            }
            else
            {
                data.Ol.Clear();
            }

            layer.RTree.Search(visualArea, data.Ol, useMinDrawLimit);
            data.Filtered = true;
        }

        /// <summary>
        /// When Contains_rect(visualArea, extent) holds for the tree's root extent, the method
        /// returns with the filter cancelled. LayerFirst then takes its unfiltered branch and lists
        /// every stored shape instead of searching the tree.
        /// </summary>
        public override void LayerSetGraphicFilter(Layer layer, RectReal visualArea, EnumeratorData enumData)
        {
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);

            if (data.Filtered)
            {
                LayerCancelFilter(layer, enumData);
            }

            RectReal extent = layer.RTree.RootExtent();
            if (RTree.Contains_rect(visualArea, extent))
            {
                return;
            }

            if (data.Ol == null)
            {
                data.Ol = new List<int>();
            }
            else
            {
                data.Ol.Clear();
            }

            layer.RTree.Search(visualArea, data.Ol);
            // An empty search result marks EOF at once here, unlike the overload above.
            data.EofCrack = (data.Ol.Count == 0);
            data.Filtered = true;
        }

        /// <summary>
        /// A filtered state moves to index 0, or marks EOF when the list is empty, leaving
        /// CurrentIndex as it was. An unfiltered state lists every key in Shapes, soft-deleted ones
        /// included, and then marks the state filtered so that LayerNext walks that list.
        /// </summary>
        public override void LayerFirst(Layer layer, EnumeratorData enumData)
        {
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);

            if (data.Filtered)
            {
                if (data.Ol.Count > 0)
                {
                    data.CurrentIndex = 0;
                    data.EofCrack = false;
                    return;
                }
                data.EofCrack = true;
            }
            else
            {
                MemoryLayer memLayer = GetMemoryLayerFor(layer);
                if (data.Ol == null)
                {
                    data.Ol = new List<int>();
                }
                else
                {
                    data.Ol.Clear();
                }
                //fill with all shape ids
                foreach (int shapeId in memLayer.Shapes.Keys)
                {
                    data.Ol.Add(shapeId);
                }
                data.EofCrack = (data.Ol.Count == 0);
                data.CurrentIndex = (data.Ol.Count > 0 ? 0 : -1);
                data.Filtered = true;
            }
        }

        public override Boolean LayerEof(Layer layer, EnumeratorData enumData)
        {
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            // Only reports the flag; LayerFirst, LayerNext, LayerCancelFilter and the graphic
            // filters are what set it.
            return data.EofCrack;
        }

        /// <summary>
        /// Advances within the list until the last element, then sets EOF and leaves CurrentIndex
        /// on the last item. For example, with three oids at index 2, maxIndex is 2, the test fails
        /// and EofCrack becomes true. In an unfiltered state it does nothing.
        /// </summary>
        public override void LayerNext(Layer layer, EnumeratorData enumData)
        {
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            if (data.EofCrack)
            {
                return;
            }
            if (data.Filtered)
            {
                int maxIndex = data.Ol.Count - 1;
                if (data.CurrentIndex < maxIndex)
                {
                    data.CurrentIndex++;
                    return;
                }
                data.EofCrack = true;
            }
        }
        /// <summary>
        /// Cancel a previous filter
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="enumData"></param>
        public override void LayerCancelFilter(Layer layer, EnumeratorData enumData)
        {
            // The list is cleared in place, so a list that a caller handed to LayerSetFilter is
            // emptied too. EOF stays set until LayerFirst runs again.
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            if (data.Ol != null)
            {
                data.Ol.Clear();
            }
            data.Filtered = false;
            data.EofCrack = true;
        }

        /// <summary>
        /// Get the shape index of the shape for a record
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="oid"></param>
        /// <returns></returns>
        public override int LayerGetShapeIndex(Layer layer, int oid)
        {
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = null;
            // An unknown oid gives -1. Soft-deleted shapes still report their index.
            if (!memLayer.Shapes.TryGetValue(oid, out memShape))
            {
                return -1;
            }
            return memShape.ShapeIndex;
        }

        public override int LayerAddShape(Layer layer, BaseShape shape, DBColumnCollection dataColumns)
        {
            // Shapes failing ContainsValidInfo are rejected with -1 before any event is raised.
            if (!shape.ContainsValidInfo())
            {
                return -1;
            }
            // Only a positive UniqueShapeIndex restricts shape kinds. On a mismatch the error is
            // reported through OnGeneralError, and the shape is still added afterwards.
            if (layer.UniqueShapeIndex > 0 && shape.ShapeIndex != layer.UniqueShapeIndex)
            {
                Globals.Preferences.OnGeneralError(new System.ArgumentException("Shape kind is not accepted"), false); // < 0 (0) is accepted
            }

            if (shape is PolygonShape)
            {
                Globals.NormalizePolygon(shape);
            }

            // Starts as true and means the insert goes ahead; a handler sets it false to veto, and
            // then -1 is returned.
            bool cancel = true;
            OnBeforeInsertShape(layer, shape, ref cancel);
            if (!cancel)
            {
                return -1;
            }
            int shapeIndex = shape.ShapeIndex;
            RectReal bounds = shape.Bounds;
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = new MemoryShape();
            memShape.ShapeIndex = shapeIndex;
            memShape.Deleted = false;
            memShape.Xmin = bounds.Xmin;
            memShape.Ymin = bounds.Ymin;
            memShape.Xmax = bounds.Xmax;
            memShape.Ymax = bounds.Ymax;
            memShape.NumPoints = shape.Points.Count;
            memShape.NumParts = shape.Points.Parts.Count;
            // The geometry is serialized into a memory stream and copied into a byte array, which
            // LoadShape reads back later. The seek back to the start is needed because the writer
            // leaves the position at the end.
            using (Stream ms = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(ms);
                shape.SaveToStream(writer);
                ms.Seek(0, SeekOrigin.Begin);
                BinaryReader reader = new BinaryReader(ms);
                memShape.Geometry = reader.ReadBytes((int)ms.Length);
            }
            // Events is stored only when exactly one column is passed and its name equals Events,
            // ignoring case. In every other case the new shape's Events stays unset.
            if (dataColumns != null &&
                dataColumns.Count == 1 &&
                String.Compare(dataColumns[0].ColumnName, "Events", true) == 0)
            {
                memShape.Events = dataColumns[0].Value as Byte[];
            }
            // The oid assigned by MemoryLayer.AddShape is written back to the shape so the caller
            // sees its new record id.
            int result = memLayer.AddShape(memShape);
            shape.Oid = result;

            // Shapes with index 0 are not put in the tree, so spatial filters never return them,
            // although their bounds still feed the layer and map extents below.
            if (shapeIndex > 0)
            {
                layer.RTree.Insert(bounds, result);
            }

            // The layer extent and then the data source's Bounds are merged with the new shape's
            // rectangle before OnAfterInsertShape is raised, so handlers see the updated extents.
            RectReal layerBounds = layer.Bounds;
            Globals.MaxBound(ref layerBounds.Emax, bounds.Emax);
            Globals.MinBound(ref layerBounds.Emin, bounds.Emin);
            layer.Bounds = layerBounds;

            RectReal dataBounds = this.Bounds;
            Globals.MaxBound(ref dataBounds.Emax, bounds.Emax);
            Globals.MinBound(ref dataBounds.Emin, bounds.Emin);
            this.Bounds = dataBounds;

            OnAfterInsertShape(layer, result);
            return result;
        }

        /// <summary>
        /// Delete all records from a layer. 
        /// </summary>
        /// <param name="layer"></param>
        public override void LayerZap(Layer layer)
        {
            // Does nothing when the source is not open. Layer.Bounds, the data source's Bounds,
            // BucketSize and LowerBound all keep their earlier values.
            if (!IsOpened)
            {
                return;
            }

            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            // Emptying Shapes while oid numbering lives inside MemoryLayer.AddShape. The new root
            // is a leaf, as in AddLayer and LayerRebuildTree.
            memLayer.Shapes.Clear();
            memLayer.RTreePages.Clear();
            RTreePage page = new RTreePage();
            page.Parent = -1;
            page.FullEntries = 0;
            page.IsLeaf = true;
            int pageId = memLayer.AddRTreePage(page);
            layer.RTree.RootOid = pageId; //Leaves it with no data
            layer.RTree.Depth = 0;
        }

        /// <summary>
        /// Copy the values of all non-spatial fields of source layer to destination layer.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="sourceOid"></param>
        /// <param name="destOid"></param>
        public override void LayerCopyDBColumnsValues(Layer layer, int sourceOid, int destOid)
        {
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape sourceShape = null;
            // A missing source or destination oid ends the call with nothing changed. Events is
            // the only user column these layers hold, so it is the only value copied.
            if (!memLayer.Shapes.TryGetValue(sourceOid, out sourceShape))
            {
                return;
            }
            MemoryShape destShape = null;
            if (!memLayer.Shapes.TryGetValue(destOid, out destShape))
            {
                return;
            }
            // The destination takes the source's Events array; the source keeps its own.
            destShape.Events = sourceShape.Events;
        }

        /// <summary>
        /// Like every current-row accessor below, this reads Shapes[Ol[CurrentIndex]], so
        /// LayerFirst must have set a valid index. With CurrentIndex at -1 or an empty list, the
        /// List indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public override int LayerCurrentRowGetNumPoints(Layer layer, EnumeratorData enumData)
        {
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = memLayer.Shapes[data.Ol[data.CurrentIndex]];
            return memShape.NumPoints;
        }

        public override object LayerCurrentRowGetColumnValue(Layer layer, string columnName, EnumeratorData enumData)
        {
            // Any column other than Events, compared ignoring case, yields null without reading
            // the row.
            if (String.Compare(columnName, "Events", true) != 0)
            {
                return null;
            }
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = memLayer.Shapes[data.Ol[data.CurrentIndex]];
            return memShape.Events;
        }

        /// <summary>
        /// Set a column (non-spatial field) value.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <param name="enumData"></param>
        public override void LayerCurrentRowSetColumnValue(Layer layer, string columnName, object value, EnumeratorData enumData)
        {
            // Other column names are ignored. A value that is not a byte array is stored as null
            // because of the as cast.
            if (String.Compare(columnName, "Events", true) != 0)
            {
                return;
            }
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = memLayer.Shapes[data.Ol[data.CurrentIndex]];
            memShape.Events = value as Byte[];
        }

        public override int LayerGetCurrentRowOid(Layer layer, EnumeratorData enumData)
        {
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = memLayer.Shapes[data.Ol[data.CurrentIndex]];
            // Returns the stored ID rather than the dictionary key. The two are equal while
            // DoSendShape keeps swapping IDs together with the dictionary slots.
            return memShape.ID;
        }

        public override int LayerGetRowCount(Layer layer)
        {
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            // Counts every stored shape, soft-deleted ones included, until LayerPack removes them.
            return memLayer.Shapes.Count;
        }

        //id means oid in this problem
        private int DoSendShape(Layer layer, int oid, bool justOne, bool sendBack, bool forced)
        {
            // Reorders shapes that overlap the given one. The shape's own bounds are searched in
            // the tree, the shape's position in the result is found, and its contents are swapped
            // with neighbouring entries one step at a time. For example, with ol = [7,3,9] and oid
            // 3 brought to front, the single swap exchanges slots 3 and 9, so the moved geometry
            // now lives under oid 9, which is returned. The result is the oid the moved shape ends
            // up under, or -1.
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = null; // oid ~ (id)
            if (!memLayer.Shapes.TryGetValue(oid, out memShape))
            {
                return -1;
            }
            // A soft-deleted shape cannot be moved; it is not in the tree, so it would not be
            // found in the search anyway.
            if (memShape.Deleted)
            {
                return -1;
            }

            List<int> ol = new List<int>();
            RectReal visualArea = new RectReal(memShape.Xmin, memShape.Ymin, memShape.Xmax, memShape.Ymax);
            layer.RTree.Search(visualArea, ol);

            // Without forcing, at least one other shape must overlap this one, or nothing is done
            // and -1 is returned.
            if (!forced && ol.Count < 2)
            {
                return -1;
            }
            // nextShapeId holds the position of oid within ol. It is -1 when the search did not
            // return the oid, for example for index-0 shapes, which stay out of the tree.
            int nextShapeId = ol.IndexOf(oid);
            if (nextShapeId < 0)
            {
                return -1;
            }
            int stopPos = 0;

            // A one-step move sets stopPos to the start position so the loop runs exactly once,
            // and returns -1 when the shape is already first (send back) or last (forward). A full
            // move runs until the last swap involves position 0 or the final position.
            if (justOne)
            {
                if (sendBack)
                {
                    if (nextShapeId == 0)
                    {
                        return -1;
                    }
                    stopPos = nextShapeId;
                }
                else
                {
                    if (nextShapeId == (ol.Count - 1))
                    {
                        return -1;
                    }
                    stopPos = nextShapeId;
                }
            }
            else
            {
                if (sendBack)
                {
                    stopPos = 1;
                }
                else
                {
                    stopPos = ol.Count - 2;
                }
            }

            // Each pass swaps the entry at pos with its neighbour at onePosition and moves pos the
            // same way, carrying the shape along. With a single-element ol and forcing, the loop
            // condition already fails, so oid itself is returned.
            for (int pos = nextShapeId; sendBack ? (pos >= stopPos) : (pos <= stopPos); )
            {
                MemoryShape actual = null;
                // If a slot is missing, the method returns -1 at once, after any swaps already
                // made and without reaching RebuildTree.
                if (!memLayer.Shapes.TryGetValue(ol[pos], out actual))
                {
                    return -1;
                }
                int onePosition = sendBack ? pos - 1 : pos + 1;
                MemoryShape target = null;
                if (!memLayer.Shapes.TryGetValue(ol[onePosition], out target))
                {
                    return -1;
                }

                RectReal actualBounds = new RectReal(actual.Xmin, actual.Ymin, actual.Xmax, actual.Ymax);
                RectReal targetBounds = new RectReal(target.Xmin, target.Ymin, target.Xmax, target.Ymax);

                //swap id's
                MemoryShape actual_2 = memLayer.Shapes[ol[pos]];
                MemoryShape target_2 = memLayer.Shapes[ol[onePosition]];
                
                int auxId = actual_2.ID;
                int auxId_2 = target_2.ID;
                actual_2.ID = auxId_2;
                target_2.ID = auxId;

                memLayer.Shapes[ol[pos]] = target_2;
                memLayer.Shapes[ol[onePosition]] = actual_2;

                // Each key now holds the other shape's rectangle, so its tree entry is moved from
                // the old bounds to the new ones.
                layer.RTree.Update(actualBounds, ol[pos], targetBounds);
                layer.RTree.Update(targetBounds, ol[onePosition], actualBounds);

                if (sendBack)
                {
                    --pos;
                }
                else
                {
                    pos++;
                }
            }
            // The tree is rebuilt after all swaps, from the non-deleted shapes above index 0 and
            // their IDs.
            layer.RebuildTree();

            // get result oid
            int resultOid;
            // A full move returns the first or last oid of ol, where the shape finished. A
            // one-step move returns the neighbour's oid, which is now the moved shape's key.
            if (!justOne)
            {
                resultOid = ol[sendBack ? 0 : ol.Count - 1];
            }
            else
            {
                resultOid = ol[sendBack ? (nextShapeId - 1) : (nextShapeId + 1)];
            }
            return resultOid;
        }

        /// <summary>
        /// Bring a shape to the front of the layer (rendered last). This shape will appear in front of the other shapes in the CAD file.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="oid"></param>
        /// <returns>The oid of the old last shape</returns>
        public override int LayerBringShapeToFront(Layer layer, int oid)
        {
            // Forced, so it proceeds even with no overlapping shape; in that case no swap happens
            // and oid itself is returned.
            return DoSendShape(layer, oid, false, false, true);
        }


        /// <summary>
        /// Send a shape to the back of the layer (rendered first). This shape will appear behind the other shapes in the CAD file.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="oid"></param>
        /// <returns>The oid of the old first shape</returns>
        public override int LayerSendShapeToBack(Layer layer, int oid)
        {
            // Forced like LayerBringShapeToFront, walking down to position 0 of the overlap list.
            return DoSendShape(layer, oid, false, true, true);
        }

        /// <summary>
        /// Move a shape up one level in the layer (rendered later).
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="oid"></param>
        /// <returns>The oid of the shape it was swapped with</returns>
        public override int LayerMoveShapeForward(Layer layer, int oid)
        {
            // Not forced, so -1 comes back when nothing overlaps or the shape is already last in
            // the overlap list.
            return DoSendShape(layer, oid, true, false, false);
        }

        /// <summary>
        /// Move a shape down one level in the layer (rendered earlier).
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="oid"></param>
        /// <returns>The oid of the shape it was swapped with</returns>
        public override int LayerMoveShapeBackwards(Layer layer, int oid)
        {
            // Not forced, so -1 comes back when nothing overlaps or the shape is already first in
            // the overlap list.
            return DoSendShape(layer, oid, true, true, false);
        }

        private BaseShape LoadShape(int shapeIndex, int numPoints, Byte[] buffer)
        {
            // At least one point is requested, so a stored NumPoints of 0 still creates a shape.
            // When CreateShape returns null, null is returned without reading the buffer.
            BaseShape shape = Globals.CreateShape(shapeIndex, Math.Max(1, numPoints));
            if (shape != null)
            {
                // obtain this shape from memLayer
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
                {
                    System.IO.BinaryReader reader = new System.IO.BinaryReader(ms);
                    shape.LoadFromStream(reader);
                }
            }
            return shape;
        }

        /// <summary>
        /// Load a shape from the layer. 
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="oid"></param>
        /// <returns>Returns a BaseShape</returns>
        /// <seealso cref="Lorbefen.MediaGis.Core.BaseShape"/>
        public override BaseShape LayerLoadShape(Layer layer, int oid)
        {
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = null;
            // An unknown oid throws ArgumentException; soft-deleted shapes still load.
            if (!memLayer.Shapes.TryGetValue(oid, out memShape))
            {
                throw new ArgumentException("Invalid record oid");
            }
            return LoadShape(memShape.ShapeIndex, memShape.NumPoints, memShape.Geometry);
        }

        public override RectReal LayerGetShapeBounds(Layer layer, int oid)
        {
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = null;
            if (!memLayer.Shapes.TryGetValue(oid, out memShape))
            {
                throw new ArgumentException("Invalid record oid");
            }
            // Returns the stored rectangle without recomputing it. For index-0 shapes,
            // LayerUpdateBounds stores RectReal.Invalid.
            return new RectReal(memShape.Xmin, memShape.Ymin, memShape.Xmax, memShape.Ymax);
        }

        /// <summary>
        /// Delete a shape. 
        /// This method will soft-delete the record; it is physically removed by LayerPack.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="oid"></param>
        /// <returns>Returns true if the shape is deleted</returns>
        public override bool LayerDeleteShape(Layer layer, int oid)
        {
            // The event runs before the oid is looked up, so handlers can see oids that do not
            // exist. Afterwards an unknown oid throws, a shape already deleted gives false, and
            // otherwise the shape is flagged and removed from the tree but kept in Shapes until
            // LayerPack.
            bool cancel = true;
            OnBeforeDeleteShape(layer, oid, ref cancel);
            if (!cancel)
            {
                return false;
            }
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = null;
            if (!memLayer.Shapes.TryGetValue(oid, out memShape))
            {
                throw new ArgumentException("Invalid record oid");
            }
            if (memShape.Deleted)
            {
                return false;
            }
            memShape.Deleted = true;
            RectReal bounds = new RectReal(memShape.Xmin, memShape.Ymin, memShape.Xmax, memShape.Ymax);
            int shapeIndex = memShape.ShapeIndex;
            if (shapeIndex > 0)
            {
                layer.RTree.Delete(bounds, oid);
            }
            // The layer extent is taken from the tree's root extent. Shapes outside the tree, such
            // as index-0 ones, stop counting toward it.
            layer.Bounds = layer.RTree.RootExtent();
            UpdateBoundsWithRtree();
            // Notify
            OnAfterDeleteShape(layer, oid);
            return true;
        }

        /// <summary>
        /// Computes the extent of all shapes contained in a layer.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="grapher"></param>
        /// <returns></returns>
        public override RectReal LayerUpdateBounds(Layer layer, Grapher grapher)
        {
            // Recomputes every live shape's rectangle from its geometry using the given grapher,
            // stores it back on the shape and merges it into an extent that starts as
            // RectReal.Invalid. Only the stored rectangles change; tree entries keep the
            // rectangles they were inserted with.
            RectReal bounds = RectReal.Invalid;
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            int maximum = memLayer.Shapes.Count;
            if (maximum > 0)
            {
                // Progress is shown only when there are shapes, and the finally block ends it even
                // if loading a shape throws.
                StartProgress(String.Format("Updating extension for {0}", layer.Name), 1, (int)maximum);
            }
            try
            {
                int count = 0;
                foreach (MemoryShape memShape in memLayer.Shapes.Values)
                {
                    UpdateProgress(count);
                    if (!memShape.Deleted)
                    {
                        BaseShape activeShape = LoadShape(memShape.ShapeIndex, memShape.NumPoints, memShape.Geometry);

                        activeShape.UpdateBounds(grapher);
                        RectReal shapeBounds = activeShape.Bounds;
                        // Index-0 shapes get RectReal.Invalid as their stored bounds, so they
                        // contribute nothing to the extent.
                        if (activeShape.ShapeIndex == 0)
                        {
                            shapeBounds = RectReal.Invalid;
                        }
                        memShape.Xmin = shapeBounds.Xmin;
                        memShape.Ymin = shapeBounds.Ymin;
                        memShape.Xmax = shapeBounds.Xmax;
                        memShape.Ymax = shapeBounds.Ymax;
                        Globals.MaxBound(ref bounds.Emax, shapeBounds.Emax);
                        Globals.MinBound(ref bounds.Emin, shapeBounds.Emin);

                        // Counts only live shapes, so the reported progress can stay below the
                        // maximum, which includes soft-deleted entries.
                        count++;
                    }
                }
            }
            finally
            {
                if (maximum > 0)
                {
                    EndProgress();
                }
            }
            layer.Bounds = bounds;
            return bounds;
        }

        public override RectReal LayerQuickUpdateBounds(Layer layer, Grapher grapher)
        {
            // Does the same full recomputation as LayerUpdateBounds.
            return LayerUpdateBounds(layer, grapher);
        }


        /// <summary>
        /// Rebuild a layer's R-Tree.
        /// </summary>
        /// <param name="layer"></param>
        public override void LayerRebuildTree(Layer layer)
        {
            // Does nothing when the source is not open. BucketSize and LowerBound keep their
            // current values; only the pages, root and depth are reset before reinserting.
            if (!IsOpened)
            {
                return;
            }
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            memLayer.RTreePages.Clear();
            RTreePage page = new RTreePage();
            page.Parent = -1;
            page.FullEntries = 0;
            page.IsLeaf = true;
            int pageID = memLayer.AddRTreePage(page);
            layer.RTree.RootOid = pageID; //Leaves it with no data
            layer.RTree.Depth = 0;

            RectReal rect;
            // Tree entries are keyed by each shape's ID, which DoSendShape keeps equal to its
            // dictionary key. Index-0 shapes stay out, as in LayerAddShape.
            foreach (MemoryShape memShape in memLayer.Shapes.Values)
            {
                if (!memShape.Deleted && memShape.ShapeIndex > 0)
                {
                    rect = new RectReal(memShape.Xmin, memShape.Ymin, memShape.Xmax, memShape.Ymax);
                    layer.RTree.Insert(rect, memShape.ID);
                }
            }
        }

        /// <summary>
        /// Re-enable a soft-deleted record.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="oid"></param>
        /// <returns>Returns true if the shape is recalled; otherwise, false</returns>
        /// <remarks>
        /// Only soft deleted records of an editable layer can be recalled.
        /// </remarks>
        public override bool LayerRecall(Layer layer, int oid)
        {
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = null;
            // Returns false when the layer is not editable, the oid is unknown, or the shape is
            // not soft-deleted.
            if (!layer.Editable || !memLayer.Shapes.TryGetValue(oid, out memShape) || !memShape.Deleted)
            {
                return false;
            }
            memShape.Deleted = false;
            RectReal bounds = new RectReal(memShape.Xmin, memShape.Ymin, memShape.Xmax, memShape.Ymax);
            // Any nonzero index goes back into the tree here, while LayerAddShape inserts only
            // positive indexes.
            if (memShape.ShapeIndex != 0)
            {
                layer.RTree.Insert(bounds, oid);
            }

            // Layer and map extents are taken from the tree again, matching LayerDeleteShape.
            layer.Bounds = layer.RTree.RootExtent();
            UpdateBoundsWithRtree();
            return true;
        }

        // Shape related Methods

        /// <summary>
        /// Get the shape index of current record.
        /// </summary>
        /// <returns>Returns the shape index</returns>
        /// <seealso cref="Lorbefen.MediaGis.Core.Globals.Shapes"/>
        public override int LayerCurrentRowGetShapeIndex(Layer layer, EnumeratorData enumData)
        {
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            // Reads the current row, so it needs a valid CurrentIndex as described at
            // LayerCurrentRowGetNumPoints.
            MemoryShape memShape = memLayer.Shapes[data.Ol[data.CurrentIndex]];
            return memShape.ShapeIndex;
        }

        public override RectReal LayerCurrentRowGetBounds(Layer layer, EnumeratorData enumData)
        {
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = memLayer.Shapes[data.Ol[data.CurrentIndex]];
            // Stored rectangle of the current row, not recomputed from its geometry.
            return new RectReal(memShape.Xmin, memShape.Ymin, memShape.Xmax, memShape.Ymax);
        }

        public override Boolean LayerCurrentRowGetIsDeleted(Layer layer, EnumeratorData enumData)
        {
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = memLayer.Shapes[data.Ol[data.CurrentIndex]];
            // Lets callers of an unfiltered enumeration skip soft-deleted shapes, which LayerFirst
            // includes.
            return memShape.Deleted;
        }

        public override BaseShape LayerCurrentRowLoadShape(Layer layer, EnumeratorData enumData)
        {
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = memLayer.Shapes[data.Ol[data.CurrentIndex]];
            // Deserializes the current row's geometry into a new shape through LoadShape.
            return LoadShape(memShape.ShapeIndex, memShape.NumPoints, memShape.Geometry);
        }

        public override void LayerCurrentRowUpdateShape(Layer layer, BaseShape shape, EnumeratorData enumData)
        {
            // Unlike LayerUpdateShape, it makes no validity, shape-kind or editability check. It
            // passes layer.Columns and enumData so Events is read through the current enumeration.
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = memLayer.Shapes[data.Ol[data.CurrentIndex]];
            InternalUpdateShape(layer, memShape, shape, layer.Columns, enumData);
        }

        //id means oid in this problem
        public override void LayerUpdateShape(Layer layer, int oid, BaseShape shape, DBColumnCollection columns)
        {
            // An invalid shape is ignored. A kind mismatch is reported and the update still goes
            // on. A non-editable layer or unknown oid ends the call silently.
            if (!shape.ContainsValidInfo())
            {
                return;
            }
            // Here any nonzero UniqueShapeIndex restricts the kind, while LayerAddShape checks
            // only positive values.
            if (layer.UniqueShapeIndex != 0 && shape.ShapeIndex != layer.UniqueShapeIndex)
            {
                Globals.Preferences.OnGeneralError(new System.ArgumentException("Shape kind is not accepted"), false); // < 0 (0) is accepted
            }
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = null;
            bool recExists = memLayer.Shapes.TryGetValue(oid, out memShape);

            if (!layer.Editable || !recExists)
            {
                return;
            }

            InternalUpdateShape(layer, memShape, shape, columns, null);
        }

        private void InternalUpdateShape(Layer layer, MemoryShape memshape, BaseShape shape, DBColumnCollection columns, EnumeratorData enumData)
        {
            // The tree entry and the change event use the stored ID, which equals the dictionary
            // key as maintained by DoSendShape.
            int recordId = memshape.ID;
            int shapeIndex = shape.ShapeIndex;

            if (shape is PolygonShape)
            {
                Globals.NormalizePolygon(shape);
            }

            // The old rectangle is captured before the fields are overwritten, because
            // RTree.Update needs it to find the existing entry.
            RectReal oldBounds = new RectReal(memshape.Xmin, memshape.Ymin, memshape.Xmax, memshape.Ymax);

            RectReal bounds = shape.Bounds;

            memshape.ShapeIndex = shapeIndex;
            // Updating also clears the soft-delete flag on the stored shape.
            memshape.Deleted = false;
            memshape.Xmin = bounds.Xmin;
            memshape.Ymin = bounds.Ymin;
            memshape.Xmax = bounds.Xmax;
            memshape.Ymax = bounds.Ymax;
            memshape.NumPoints = shape.Points.Count;
            memshape.NumParts = shape.Points.Parts.Count;
            using (Stream ms = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(ms);
                shape.SaveToStream(writer);
                ms.Seek(0, SeekOrigin.Begin);
                BinaryReader reader = new BinaryReader(ms);
                memshape.Geometry = reader.ReadBytes((int)ms.Length);
            }
            // update all column user
            if (columns != null)
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    if (String.Compare(columns[i].ColumnName, "Events", true) == 0)
                    {
                        // Events is read through GetValue(enumData), so with null enumData the
                        // column supplies whatever value it holds outside an enumeration.
                        memshape.Events = columns[i].GetValue(enumData) as Byte[];
                    }
                }
            }
            // The tree and extents change only for a nonzero index and a moved rectangle; a pure
            // geometry edit with identical bounds leaves the tree untouched.
            if (shape.ShapeIndex != 0 && oldBounds != bounds)
            {
                layer.RTree.Update(oldBounds, recordId, bounds);
                layer.Bounds = layer.RTree.RootExtent();
                UpdateBoundsWithRtree();
            }
            OnShapeChanged(layer, recordId);
        }

        /// <summary>
        /// Reads the current row's stored bytes into the shape the caller supplies, without
        /// checking that its kind matches the stored ShapeIndex.
        /// </summary>
        public override void LayerCurrentRowLoadShape(Layer layer, BaseShape shape, EnumeratorData enumData)
        {
            MemoryCadEnumeratorData data = (enumData == null ? _EnumData : (MemoryCadEnumeratorData)enumData);
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = memLayer.Shapes[data.Ol[data.CurrentIndex]];
            Byte[] buffer = memShape.Geometry;
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
            {
                System.IO.BinaryReader reader = new System.IO.BinaryReader(ms);
                shape.LoadFromStream(reader);
            }
        }

        public override bool LayerGetIsDeleted(Layer layer, int oid)
        {
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            MemoryShape memShape = null;
            // An unknown oid is reported as not deleted rather than raising an error.
            if (!memLayer.Shapes.TryGetValue(oid, out memShape))
            {
                return false;
            }
            return memShape.Deleted;
        }

        public override RectReal LayerGetBoundsForRecords(Layer layer, List<int> list)
        {
            // A null or empty list returns RectReal.Invalid.
            RectReal result = RectReal.Invalid;
            if (list == null || list.Count == 0)
            {
                return result;
            }
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            for (int i = 0; i < list.Count; ++i)
            {
                int oid = list[i];
                RectReal itemBounds;
                // When views exist, each shape is reloaded and its bounds recomputed with the
                // first view's grapher. Without views the stored rectangle is used, and unknown
                // oids are skipped.
                if (layer.Layers.DataSource.GraphicMasters.Count > 0)
                {
                    BaseShape activeShape = layer.LoadShape(oid);
                    activeShape.UpdateBounds(layer.Layers.DataSource.GraphicMasters[0].Grapher);
                    itemBounds = activeShape.Bounds;
                }
                else
                {
                    MemoryShape memShape = null;
                    if (!memLayer.Shapes.TryGetValue(oid, out memShape))
                    {
                        continue;
                    }
                    itemBounds = new RectReal(memShape.Xmin, memShape.Ymin, memShape.Xmax, memShape.Ymax);
                }

                //special case: PlaceShape, under zoom
                if (layer.UniqueShapeIndex != 0)
                {
                    if (Globals.GetShapeType(layer.UniqueShapeIndex).IsAssignableFrom(typeof(PlaceShape)))
                    {
                        if (layer.OverrideSymbolHeight > 0f)
                        {
                            if (GraphicMasters.Count > 0)
                            {
                                Double height = GraphicMasters[0].Grapher.PointsToRealY(layer.OverrideSymbolHeight) / 2.0;
                                PointReal center = itemBounds.Center;
                                itemBounds = new RectReal(center.X - height, center.Y - height, center.X + height, center.Y + height);
                            }
                        }
                    }
                }

                Globals.MaxBound(ref result.Emax, itemBounds.Emax);
                Globals.MinBound(ref result.Emin, itemBounds.Emin);
            }
            return result;
        }

        public override void LayerPack(Layer layer)
        {
            //physical delete - method Pack
            MemoryLayer memLayer = GetMemoryLayerFor(layer);
            // Ids are collected first because removing entries while enumerating Shapes.Values
            // makes the enumerator throw InvalidOperationException.
            List<int> shapeIDsToRemove = new List<int>();
            foreach (MemoryShape memShape in memLayer.Shapes.Values)
            {
                if (memShape.Deleted)
                {
                    shapeIDsToRemove.Add(memShape.ID);
                }
            }
            foreach (int shapeId in shapeIDsToRemove)
            {
                // Removes by ID, which matches the key as DoSendShape maintains it. Deleted shapes
                // already left the tree in LayerDeleteShape.
                memLayer.Shapes.Remove(shapeId);
            }
        }

        public override void LayerCurrentRowSaveDBColumnsChanges(Layer layer, EnumeratorData enumData)
        {
            // changes are already update, becauz memLayer contains columndata by column,
            // shapedata is a class reference type.
        }

        /// <summary>
        /// Nothing is written per layer; stored data leaves memory only through SaveToStream.
        /// </summary>
        public override void LayerSave(Layer layer)
        {
        }

        public override EnumeratorData LayerGetEnumeratorData(Layer layer)
        {
            // Each call returns independent cursor state, separate from the shared _EnumData, so
            // nested or parallel enumerations do not disturb each other.
            return new MemoryCadEnumeratorData();
        }


		#endregion

		#region IDisposable

        /// <summary>
        /// Standard pattern: the components container is disposed only on an explicit dispose, then
        /// the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared cursor used whenever a caller passes null enumData. Every such caller moves the
        /// same position, so overlapping enumerations need their own state from
        /// LayerGetEnumeratorData.
        /// </summary>
        private MemoryCadEnumeratorData _EnumData = new MemoryCadEnumeratorData();
        private IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

		#endregion

	} // MC

} // End Namespace
