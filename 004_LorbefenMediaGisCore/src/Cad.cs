/*
 * Keeps a whole vector drawing in one ADO.NET DataSet and serves it through the DataSource
 * overrides. The DataSet holds a one-row Header table for drawing-wide settings and a Layers table
 * with one row per layer. Each layer also gets a "{name}.Layer" table of shape rows keyed by an
 * auto-increment Oid, a "{name}.Fields" table describing its user columns, and an R-tree page
 * table. Open reads the DataSet from XML with its inline schema, and DoOpen copies the header and
 * layer rows into the drawing's properties and Layer objects; Save runs UpdateDataTables to copy
 * them back, then writes XML with the schema. Shape edits write straight to the DataRows and keep
 * each layer's R-tree and bounds in step, while deletion only flags a row until LayerPack removes
 * it. Record enumeration walks either the rows in table order or a list of oids set by a filter,
 * with the cursor kept in a CadEnumeratorData that falls back to a shared instance when the caller
 * passes null.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using StringManager = Lorbefen.MediaGis.StringManager.Strings;

namespace Lorbefen.MediaGis.Core
{
	/// <category>Data Source</category>
	/// <summary>
	/// Implements a data source based in an in-memory CAD file
	/// which can be saved to a disk file with the same format with the xml extension.
	/// </summary>
	public class Cad : DataSource
	{
		/// <summary>
		/// The single in-memory store for the whole drawing; every table lookup in this class goes
		/// through it by table name.
		/// </summary>
		private DataSet _Storage;

		/// <summary>
		/// Cursor used by every enumeration method when the caller passes a null EnumeratorData, so
		/// all such callers share one position and one filter.
		/// </summary>
		private CadEnumeratorData _enumData = new CadEnumeratorData();

		#region Constructors/Destructors
		/// <summary>
		/// Both constructors run InitializeComponent before Initialize, so the component container
		/// exists before the blank DataSet is built.
		/// </summary>
		public Cad()
		{
			InitializeComponent();
			Initialize();
		}
		public Cad(System.ComponentModel.IContainer container)
		{
			// Registering with the container lets the container dispose this component together
			// with its other members.
			container.Add(this);
			InitializeComponent();
			Initialize();
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gives direct access to the backing DataSet; replacing it is the way to load a drawing
		/// from a DataSet built elsewhere instead of from a file.
		/// </summary>
		public DataSet Storage
		{
			get
			{
				return _Storage;
			}
			set
			{
				// The previous DataSet is disposed before the swap, so a caller must not keep
				// using the old instance after assigning a new one.
				if (_Storage != null)
				{
					_Storage.Dispose();
				}
				_Storage = value;
				if (_Storage != null)
				{
					// A non-null DataSet is loaded at once through DoOpen, so it must already
					// carry the Header, Layers and per-layer tables in the layout Initialize and
					// AddLayer create.
					DoOpen();
				}
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Builds an empty DataSet named "Cad" with only the Header and Layers tables; per-layer
		/// tables are added later by AddLayer or come from a file.
		/// </summary>
		private void Initialize()
		{
			_Storage = new DataSet("Cad");
			{
				DataTable dt = new DataTable("Header");
				DataColumn dc = new DataColumn("Version", typeof(Int16));
				dt.Columns.Add(dc);
				dc = new DataColumn("NumLayers", typeof(Int16));
				dt.Columns.Add(dc);
				dc = new DataColumn("Xmin", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("Ymin", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("Xmax", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("Ymax", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("CurrentLayerName", typeof(string));
				dt.Columns.Add(dc);
				dc = new DataColumn("AerialViewLayerName", typeof(string));
				dt.Columns.Add(dc);
				dc = new DataColumn("LastView.Xmin", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("LastView.Ymin", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("LastView.Xmax", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("LastView.Ymax", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("CoordSystem", typeof(byte));
				dt.Columns.Add(dc);
				dc = new DataColumn("CoordUnits", typeof(byte));
				dt.Columns.Add(dc);
				dc = new DataColumn("MapControlColor", typeof(Int32));
				dt.Columns.Add(dc);
				dc = new DataColumn("GridSeparation.X", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("GridSeparation.Y", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("GridOffset.X", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("GridOffset.Y", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("GridSnap.X", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("GridSnap.Y", typeof(double));
				dt.Columns.Add(dc);
				// The Header table always gets exactly one row, because UpdateDataTables writes to
				// Rows[0] and DoOpen refuses any header whose row count is not 1.
				DataRow dr = dt.NewRow();
				dt.Rows.Add(dr);
				_Storage.Tables.Add(dt);
			}
			{
				// Layers starts with no rows; AddLayer appends one row per layer, and that row's
				// position is stored in Layer.HeaderOid.
				DataTable dt = new DataTable("Layers");
				DataColumn dc = new DataColumn("Name", typeof(string));
				dt.Columns.Add(dc);
				dc = new DataColumn("Version", typeof(Int16));
				dt.Columns.Add(dc);
				dc = new DataColumn("RecordCount", typeof(Int32));
				dt.Columns.Add(dc);
				dc = new DataColumn("Xmin", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("Ymin", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("Xmax", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("Ymax", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("Visible", typeof(bool));
				dt.Columns.Add(dc);
				dc = new DataColumn("Selectable", typeof(bool));
				dt.Columns.Add(dc);
				dc = new DataColumn("Editable", typeof(bool));
				dt.Columns.Add(dc);
				dc = new DataColumn("RenderMode", typeof(byte));
				dt.Columns.Add(dc);
				dc = new DataColumn("CoordSystem", typeof(byte));
				dt.Columns.Add(dc);
				dc = new DataColumn("CoordUnits", typeof(byte));
				dt.Columns.Add(dc);
				dc = new DataColumn("Tolerance", typeof(float));
				dt.Columns.Add(dc);
				dc = new DataColumn("ShapeIndex", typeof(int));
				dt.Columns.Add(dc);
				dc = new DataColumn("SymbolHeight", typeof(float));
				dt.Columns.Add(dc);
				dc = new DataColumn("VisibilityRange.Enabled", typeof(bool));
				dt.Columns.Add(dc);
				dc = new DataColumn("VisibilityRange.RangeMin", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("VisibilityRange.RangeMax", typeof(double));
				dt.Columns.Add(dc);
				dc = new DataColumn("RootOid", typeof(Int32));
				dt.Columns.Add(dc);
				dc = new DataColumn("Depth", typeof(Int32));
				dt.Columns.Add(dc);
				dc = new DataColumn("BucketSize", typeof(Int32));
				dt.Columns.Add(dc);
				dc = new DataColumn("LowerBound", typeof(Int32));
				dt.Columns.Add(dc);
				_Storage.Tables.Add(dt);
			}
			// Fills the new header row from the current property values, so Bounds,
			// CurrentLayerName and the others must already hold the values wanted for a blank
			// drawing.
			UpdateDataTables();
		}

		/// <summary>
		/// Rebuilds the in-memory model from _Storage: it clears layers, projection parameters and
		/// guides, then loads the header, then one Layer per Layers row. Open and the Storage
		/// setter both end here.
		/// </summary>
		private void DoOpen()
		{
			OnBeforeOpen();
			Layers.Clear();
			ProjectionParams.Clear();
			HorizontalGuides.Clear();
			VerticalGuides.Clear();
			{
				DataTable dt = _Storage.Tables["Header"];
				// A missing header or one without exactly one row stops loading after the
				// collections were already cleared, and IsOpened is then not set.
				if (dt == null || dt.Rows.Count != 1)
				{
					return;
				}
				DataRow dr = dt.Rows[0];
				// The Version and NumLayers values are converted but not kept; each conversion
				// still throws if the stored value cannot become an Int16.
				Convert.ToInt16((dr["Version"]));
				Convert.ToInt16((dr["NumLayers"]));
				Bounds = new RectReal(Convert.ToDouble(dr["Xmin"]), Convert.ToDouble(dr["Ymin"]), Convert.ToDouble(dr["Xmax"]), Convert.ToDouble(dr["Ymax"]));
				CurrentLayerName = Convert.ToString(dr["CurrentLayerName"]);
				AerialViewLayerName = Convert.ToString(dr["AerialViewLayerName"]);
				LastView = new RectReal(Convert.ToDouble(dr["LastView.Xmin"]), Convert.ToDouble(dr["LastView.Ymin"]), Convert.ToDouble(dr["LastView.Xmax"]), Convert.ToDouble(dr["LastView.Ymax"]));
				CoordSystem = (CoordSystem)Convert.ToByte(dr["CoordSystem"]);
				CoordUnits = (CoordUnits)Convert.ToByte(dr["CoordUnits"]);
				// The colour is stored as a packed ARGB Int32 by UpdateDataTables and unpacked
				// here with Color.FromArgb.
				MapControlColor = Color.FromArgb(Convert.ToInt32(dr["MapControlColor"]));
				GridSeparation = new PointReal(Convert.ToDouble(dr["GridSeparation.X"]), Convert.ToDouble(dr["GridSeparation.Y"]));
				GridOffset = new PointReal(Convert.ToDouble(dr["GridOffset.X"]), Convert.ToDouble(dr["GridOffset.Y"]));
				GridSnap = new PointReal(Convert.ToDouble(dr["GridSnap.X"]), Convert.ToDouble(dr["GridSnap.Y"]));
			}
			DataTable LayersDt = _Storage.Tables["Layers"];
			for (int i = 0; i < LayersDt.Rows.Count; i++)
			{
				DataRow dr = LayersDt.Rows[i];
				string newName = Convert.ToString(dr["Name"]);
				Layer L = new Layer(Layers, newName);
				Convert.ToInt16(dr["Version"]);
				L.Bounds = new RectReal(Convert.ToDouble(dr["Xmin"]), Convert.ToDouble(dr["Ymin"]), Convert.ToDouble(dr["Xmax"]), Convert.ToDouble(dr["Ymax"]));
				L.Visible = Convert.ToBoolean(dr["Visible"]);
				L.Selectable = Convert.ToBoolean(dr["Selectable"]);
				L.Editable = Convert.ToBoolean(dr["Editable"]);
				L.RenderMode = (RenderMode)Convert.ToByte(dr["RenderMode"]);
				L.CoordSystem = (CoordSystem)Convert.ToByte(dr["CoordSystem"]);
				L.CoordUnits = (CoordUnits)Convert.ToByte(dr["CoordUnits"]);
				L.Tolerance = Convert.ToSingle(dr["Tolerance"]);
				L.UniqueShapeIndex = Convert.ToInt32(dr["ShapeIndex"]);
				L.OverrideSymbolHeight = Convert.ToSingle(dr["SymbolHeight"]);
				L.ZoomRange.Enabled = Convert.ToBoolean(dr["VisibilityRange.Enabled"]);
				L.ZoomRange.RangeMin = Convert.ToDouble(dr["VisibilityRange.RangeMin"]);
				L.ZoomRange.RangeMax = Convert.ToDouble(dr["VisibilityRange.RangeMax"]);
				L.RTree.RootOid = Convert.ToInt32(dr["RootOid"]);
				L.RTree.Depth = Convert.ToInt32(dr["Depth"]);
				L.RTree.BucketSize = Convert.ToInt32(dr["BucketSize"]);
				L.RTree.LowerBound = Convert.ToInt32(dr["LowerBound"]);
				// Each layer row needs a matching "{name}.Fields" table; its rows rebuild the
				// layer's column list in stored order.
				DataTable DbDt = _Storage.Tables[string.Format("{0}.Fields", newName)];
				L.Columns.Clear();
				for (int j = 0; j < DbDt.Rows.Count; j++)
				{
					DataRow DbCol = DbDt.Rows[j];
					// The stored type name is resolved with Type.GetType with throwOnError and
					// ignoreCase both true, so a type name that cannot be found stops loading with
					// an exception.
					DBColumn col = L.Columns.Add(Convert.ToString(DbCol["ColumnName"]), Type.GetType(Convert.ToString(DbCol["DataType"]), true, true), Convert.ToInt32(DbCol["MaxLength"]));
					col.Caption = Convert.ToString(DbCol["Caption"]);
				}
				L.IsOpened = true;
				// HeaderOid is the row's position in the Layers table, which WriteHeader and
				// RTreeWriteHeader later use to find the row again.
				L.HeaderOid = i;
			}
			// A saved view that is invalid or still the default falls back to the drawing's full
			// bounds, so every view is set to some real extent.
			if (LastView.IsInvalid() || LastView == RectReal.Default)
			{
				LastView = Bounds;
			}
			for (int i = 0; i < GraphicMasters.Count; i++)
			{
				GraphicMaster gm = GraphicMasters[i];
				gm.BackColor = MapControlColor;
				gm.Selection.Clear();
				// Each view's history is cleared whether or not AutoSetLastView moves the view, so
				// no view can navigate back into the previous drawing.
				if (AutoSetLastView)
				{
					gm.Grapher.SetViewTo(LastView);
				}
				gm.Grapher.ViewsHistory.Clear();
			}
			// The current-layer notification goes out before IsOpened becomes true.
			OnCurrentLayerChange(CurrentLayerName);
			IsOpened = true;
		}
		/// <exclude/>
		public override void Open()
		{
			// A missing or empty file name returns quietly and leaves any drawing that is already
			// open untouched.
			if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
			{
				return;
			}
			if (IsOpened)
			{
				Close();
			}
			// A drawing never opened still holds Initialize's blank tables, which reading would add to.
			_Storage.Tables.Clear();
			// DTDs are rejected and no XmlResolver is set, so the reader resolves no external
			// resources while reading the file.
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			using (XmlReader reader = XmlReader.Create(FileName, settings))
			{
				// ReadSchema uses the inline schema that Save writes with WriteSchema, so column
				// types such as Byte[] for Geometry and Int16 for Version come back as they were
				// saved.
				_Storage.ReadXml(reader, XmlReadMode.ReadSchema);
			}
			DoOpen();
		}
		/// <summary>
		/// Starts an empty drawing. SetDefaults runs before Initialize because Initialize ends with
		/// UpdateDataTables, which copies the current property values into the new header row.
		/// </summary>
		public void New()
		{
			// Close has already emptied _Storage, so Initialize can add the Header and Layers
			// tables again without clashing with old ones.
			Close();
			OnBeforeOpen();
			CoordSystem = CoordSystem.Cartesian;
			CoordUnits = CoordUnits.m;
			FileName = string.Empty;
			for (int i = 0; i < GraphicMasters.Count; i++)
			{
				GraphicMaster gm = GraphicMasters[i];
				gm.Selection.Clear();
				gm.ZoomWindow(Bounds);
				gm.Grapher.ViewsHistory.Clear();
			}
			SetDefaults();
			Initialize();
			IsOpened = true;
			OnCurrentLayerChange(CurrentLayerName);
			RepaintGraphicMasters();
		}
		/// <summary>
		/// Unlike the parameterless Save, this overload returns quietly when nothing is open or the
		/// name is empty, and it then leaves FileName unchanged.
		/// </summary>
		public void Save(string fileName)
		{
			if (!IsOpened || string.IsNullOrEmpty(fileName))
			{
				return;
			}
			FileName = fileName;
			Save();
		}
		/// <summary>
		/// Copies the in-memory state back into the Header row and rebuilds every Layers row and
		/// every "{name}.Fields" table from the Layer objects. It needs the one-row Header table
		/// that Initialize creates.
		/// </summary>
		public void UpdateDataTables()
		{
			{
				DataTable dt = _Storage.Tables["Header"];
				DataRow dr = dt.Rows[0];
				dr["Version"] = 100;
				dr["NumLayers"] = Layers.Count;
				dr["Xmin"] = Bounds.Xmin;
				dr["Ymin"] = Bounds.Ymin;
				dr["Xmax"] = Bounds.Xmax;
				dr["Ymax"] = Bounds.Ymax;
				dr["CurrentLayerName"] = CurrentLayerName;
				dr["AerialViewLayerName"] = AerialViewLayerName;
				dr["LastView.Xmin"] = LastView.Xmin;
				dr["LastView.Ymin"] = LastView.Ymin;
				dr["LastView.Xmax"] = LastView.Xmax;
				dr["LastView.Ymax"] = LastView.Ymax;
				dr["CoordSystem"] = (Byte)CoordSystem;
				dr["CoordUnits"] = (Byte)CoordUnits;
				dr["MapControlColor"] = MapControlColor.ToArgb();
				dr["GridSeparation.X"] = GridSeparation.X;
				dr["GridSeparation.Y"] = GridSeparation.Y;
				dr["GridOffset.X"] = GridOffset.X;
				dr["GridOffset.Y"] = GridOffset.Y;
				dr["GridSnap.X"] = GridSnap.X;
				dr["GridSnap.Y"] = GridSnap.Y;
			}
			DataTable LayersDt = _Storage.Tables["Layers"];
			// The Layers table is emptied and refilled in collection order, so a layer's row
			// position can change; HeaderOid is updated below to match.
			LayersDt.Rows.Clear();
			for (int i = 0; i < Layers.Count; i++)
			{
				Layer L = Layers[i];
				RectReal R = L.Bounds;
				DataRow dr;
				dr = LayersDt.NewRow();
				dr["Version"] = 100;
				dr["Name"] = L.Name;
				dr["RecordCount"] = L.GetRowCount();
				dr["Xmin"] = R.Xmin;
				dr["Ymin"] = R.Ymin;
				dr["Xmax"] = R.Xmax;
				dr["Ymax"] = R.Ymax;
				dr["Visible"] = L.Visible;
				dr["Selectable"] = L.Selectable;
				dr["Editable"] = L.Editable;
				dr["RenderMode"] = (Byte)L.RenderMode;
				dr["CoordSystem"] = (Byte)L.CoordSystem;
				dr["CoordUnits"] = (Byte)L.CoordUnits;
				dr["Tolerance"] = L.Tolerance;
				dr["ShapeIndex"] = L.UniqueShapeIndex;
				dr["SymbolHeight"] = L.OverrideSymbolHeight;
				dr["VisibilityRange.Enabled"] = L.ZoomRange.Enabled;
				dr["VisibilityRange.RangeMin"] = L.ZoomRange.RangeMin;
				dr["VisibilityRange.RangeMax"] = L.ZoomRange.RangeMax;
				dr["RootOid"] = L.RTree.RootOid;
				dr["Depth"] = L.RTree.Depth;
				dr["BucketSize"] = L.RTree.BucketSize;
				dr["LowerBound"] = L.RTree.LowerBound;
				LayersDt.Rows.Add(dr);
				// Each layer must already have its "{name}.Fields" table, created by AddLayer or
				// read from a file; only its rows are replaced.
				DataTable DbDt = _Storage.Tables[string.Format("{0}.Fields", L.Name)];
				DbDt.Rows.Clear();
				for (int j = 0; j < L.Columns.Count; j++)
				{
					dr = DbDt.NewRow();
					DBColumn dbc = L.Columns[j];
					dr["ColumnName"] = dbc.ColumnName;
					dr["DataType"] = dbc.DataType.FullName;
					dr["MaxLength"] = dbc.Size;
					dr["Caption"] = dbc.Caption;
					DbDt.Rows.Add(dr);
				}
				// The row just added is the last one, so its position is Count - 1; for the third
				// layer that is 2.
				L.HeaderOid = (LayersDt.Rows.Count - 1);
			}
		}
		/// <exclude/>
		public override void Save()
		{
			if (!IsOpened || string.IsNullOrEmpty(FileName))
			{
				throw new ArgumentNullException("FileName not yet defined !");
			}
			UpdateDataTables();
			// WriteSchema embeds the table schema so Open can read it back with ReadSchema and
			// keep the column types.
			_Storage.WriteXml(FileName, XmlWriteMode.WriteSchema);
		}
		/// <summary>
		/// Removes every table, Header and Layers included, so after Close the DataSet is empty
		/// until Open reads a file or New runs Initialize again.
		/// </summary>
		public override void Close()
		{
			if (!IsOpened)
			{
				return;
			}
			// Listeners are told before the layers and tables are cleared, while the drawing's
			// data is still readable.
			OnBeforeClose();
			Layers.Clear();
			VerticalGuides.Clear();
			HorizontalGuides.Clear();
			_Storage.Tables.Clear();
			IsOpened = false;
		}
		/// <summary>
		/// Adds a layer with only the system columns.
		/// </summary>
		public int AddLayer(string name)
		{
			return AddLayer(name, null);
		}
		/// <summary>
		/// Creates the three per-layer tables, an empty R-tree root page and a Layers row for a new
		/// layer. Returns the new layer's Index, or -1 when the data source is ReadOnly.
		/// </summary>
		public int AddLayer(string name, DBColumnCollection columns)
		{
			if (ReadOnly)
			{
				return -1;
			}
			DataRow dr;
			Layer layer = new Layer(Layers, name);
			DataTable dt = new DataTable(String.Format("{0}.Layer", name));
			DataColumn dc = new DataColumn("Oid", typeof(Int32));
			// Oid starts at 1 and steps by 1, so the first shape added to a new layer gets oid 1;
			// the value is assigned when the row is added to the table.
			dc.AutoIncrement = true;
			dc.AutoIncrementSeed = 1;
			dc.AutoIncrementStep = 1;
			dt.Columns.Add(dc);
			dc = new DataColumn("ShapeIndex", typeof(Int32));
			dt.Columns.Add(dc);
			dc = new DataColumn("IsShapeDeleted", typeof(Boolean));
			dt.Columns.Add(dc);
			dc = new DataColumn("Xmin", typeof(Double));
			dt.Columns.Add(dc);
			dc = new DataColumn("Ymin", typeof(Double));
			dt.Columns.Add(dc);
			dc = new DataColumn("Xmax", typeof(Double));
			dt.Columns.Add(dc);
			dc = new DataColumn("Ymax", typeof(Double));
			dt.Columns.Add(dc);
			dc = new DataColumn("NumPoints", typeof(Int32));
			dt.Columns.Add(dc);
			dc = new DataColumn("NumParts", typeof(Int32));
			dt.Columns.Add(dc);
			dc = new DataColumn("Geometry", typeof(Byte[]));
			dt.Columns.Add(dc);
			// User columns are added after the system columns, each with its caller-supplied type
			// and caption, and the layer's own column list is copied from the same collection.
			if (columns != null)
			{
				foreach (DBColumn col in columns)
				{
					dc = new DataColumn(col.ColumnName, col.DataType);
					dc.Caption = col.Caption;
					dt.Columns.Add(dc);
				}
				layer.Columns.CopyFrom(columns);
			}
			// The Oid primary key is what lets Rows.Find look up shapes by oid throughout this
			// class.
			dt.PrimaryKey = new DataColumn[]{dt.Columns["Oid"]};
			_Storage.Tables.Add(dt);
			{
				DataTable DbDt = new DataTable(string.Format("{0}.Fields", name));
				dc = new DataColumn("ColumnName", typeof(string));
				DbDt.Columns.Add(dc);
				dc = new DataColumn("DataType", typeof(string));
				DbDt.Columns.Add(dc);
				dc = new DataColumn("MaxLength", typeof(int));
				DbDt.Columns.Add(dc);
				dc = new DataColumn("Caption", typeof(string));
				DbDt.Columns.Add(dc);
				if (columns != null)
				{
					foreach (DBColumn col in columns)
					{
						dr = DbDt.NewRow();
						dr["ColumnName"] = col.ColumnName;
						// The type is saved by its full name so DoOpen can turn it back into a
						// Type with Type.GetType.
						dr["DataType"] = col.DataType.FullName;
						dr["MaxLength"] = col.Size;
						dr["Caption"] = col.Caption;
						DbDt.Rows.Add(dr);
					}
				}
				_Storage.Tables.Add(DbDt);
			}
			{
				// Each R-tree page is one row holding Parent, FullEntries, IsLeaf and, for each of
				// BUCKET_SIZE entries, a rectangle plus a child oid in five columns named
				// "Entry{i}.*".
				DataTable rdt = new DataTable(string.Format("{0}.RTRee", name));
				dc = new DataColumn("Oid", typeof(Int32));
				dc.AutoIncrement = true;
				dc.AutoIncrementSeed = 1;
				dc.AutoIncrementStep = 1;
				rdt.Columns.Add(dc);
				dc = new DataColumn("Parent", typeof(Int32));
				rdt.Columns.Add(dc);
				dc = new DataColumn("FullEntries", typeof(Int32));
				rdt.Columns.Add(dc);
				dc = new DataColumn("IsLeaf", typeof(Boolean));
				rdt.Columns.Add(dc);
				for (int i = 0; i < RTree.BUCKET_SIZE; i++)
				{
					dc = new DataColumn(String.Format("Entry{0}.Xmin", i), typeof(Double));
					rdt.Columns.Add(dc);
					dc = new DataColumn(String.Format("Entry{0}.Ymin", i), typeof(Double));
					rdt.Columns.Add(dc);
					dc = new DataColumn(String.Format("Entry{0}.Xmax", i), typeof(Double));
					rdt.Columns.Add(dc);
					dc = new DataColumn(String.Format("Entry{0}.Ymax", i), typeof(Double));
					rdt.Columns.Add(dc);
					dc = new DataColumn(String.Format("Entry{0}.Child", i), typeof(Int32));
					rdt.Columns.Add(dc);
				}
				rdt.PrimaryKey = new DataColumn[] { rdt.Columns["Oid"] };
				_Storage.Tables.Add(rdt);
				dr = rdt.NewRow();
				// The root starts as an empty leaf with no parent (-1) and every entry zeroed, the
				// same page that LayerZap and LayerRebuildTree create.
				dr.BeginEdit();
				dr["Parent"] = -1;
				dr["FullEntries"] = 0;
				dr["IsLeaf"] = true;
				for (int i = 0; i < RTree.BUCKET_SIZE; i++)
				{
					dr[String.Format("Entry{0}.Xmin", i)] = 0.0;
					dr[String.Format("Entry{0}.Ymin", i)] = 0.0;
					dr[String.Format("Entry{0}.Xmax", i)] = 0.0;
					dr[String.Format("Entry{0}.Ymax", i)] = 0.0;
					dr[String.Format("Entry{0}.Child", i)] = 0;
				}
				dr.EndEdit();
				rdt.Rows.Add(dr);
				// The page's Oid exists only after the row has been added, so it is read back here
				// to become the tree's root reference.
				int root_oid = Convert.ToInt32(dr["Oid"]);
				layer.RTree.RootOid = root_oid;
				layer.RTree.Depth = 0;
				layer.RTree.BucketSize = RTree.BUCKET_SIZE;
				layer.RTree.LowerBound = RTree.LOWER_BOUND;
			}
			{
				DataTable ldt = _Storage.Tables["Layers"];
				// An empty row is appended first so HeaderOid can point at it; WriteHeader then
				// fills it in from the layer.
				dr = ldt.NewRow();
				ldt.Rows.Add(dr);
				layer.HeaderOid = (ldt.Rows.Count - 1);
				WriteHeader(layer);
			}
			layer.IsOpened = true;
			return layer.Index;
		}
		/// <summary>
		/// Removes a layer's tables, its Layers row and its Layer object. A name with no matching
		/// layer is ignored.
		/// </summary>
		public void DeleteLayer(string name)
		{
			Layer layer = this.Layers[name];
			if (layer == null)
			{
				return;
			}
			// Selections are cleared of this layer first, while its tables and Layer object still
			// exist.
			for (int i = 0; i < GraphicMasters.Count; i++)
			{
				GraphicMaster g = GraphicMasters[i];
				g.Selection.DeleteLayer(layer);
			}
			_Storage.Tables.Remove(String.Format("{0}.Layer", name));
			_Storage.Tables.Remove(String.Format("{0}.Fields", name));
			_Storage.Tables.Remove(String.Format("{0}.RTRee", name));
			DataTable ldt = _Storage.Tables["Layers"];
			for (int i = 0; i < ldt.Rows.Count; i++)
			{
				// The name comparison ignores case, and only the first matching row is removed.
				if (string.Compare(Convert.ToString(ldt.Rows[i]["Name"]), name, true) == 0)
				{
					ldt.Rows.RemoveAt(i);
					break;
				}
			}
			Layers.RemoveAt(layer.Index);
		}
		/// <summary>
		/// Writes every header field of one layer into its Layers row, located by HeaderOid, so
		/// HeaderOid must match that row's current position.
		/// </summary>
		private void WriteHeader(Layer layer)
		{
			DataTable layers_dt = _Storage.Tables["Layers"];
			DataRow dr = layers_dt.Rows[layer.HeaderOid];
			dr.BeginEdit();
			dr["Name"] = layer.Name;
			dr["Version"] = 100;
			dr["RecordCount"] = layer.GetRowCount();
			dr["Xmin"] = layer.Bounds.Xmin;
			dr["Ymin"] = layer.Bounds.Ymin;
			dr["Xmax"] = layer.Bounds.Xmax;
			dr["Ymax"] = layer.Bounds.Ymax;
			dr["Visible"] = layer.Visible;
			dr["Selectable"] = layer.Selectable;
			dr["Editable"] = layer.Editable;
			dr["RenderMode"] = (Byte)layer.RenderMode;
			dr["CoordSystem"] = (Byte)layer.CoordSystem;
			dr["CoordUnits"] = (Byte)layer.CoordUnits;
			dr["Tolerance"] = layer.Tolerance;
			dr["ShapeIndex"] = layer.UniqueShapeIndex;
			dr["SymbolHeight"] = layer.OverrideSymbolHeight;
			dr["VisibilityRange.Enabled"] = layer.ZoomRange.Enabled;
			dr["VisibilityRange.RangeMin"] = layer.ZoomRange.RangeMin;
			dr["VisibilityRange.RangeMax"] = layer.ZoomRange.RangeMax;
			dr["RootOid"] = layer.RTree.RootOid;
			dr["Depth"] = layer.RTree.Depth;
			dr["BucketSize"] = layer.RTree.BucketSize;
			dr["LowerBound"] = layer.RTree.LowerBound;
			dr.EndEdit();
			// AcceptChanges commits every pending change in the Layers table, not only this row's.
			layers_dt.AcceptChanges();
		}
		/// <summary>
		/// Updates only the four R-tree fields of the layer's header row, leaving its other fields
		/// as they are.
		/// </summary>
		public override void RTreeWriteHeader(Layer layer)
		{
			DataTable layers_dt = _Storage.Tables["Layers"];
			DataRow dr = layers_dt.Rows[layer.HeaderOid];
			dr.BeginEdit();
			dr["RootOid"] = layer.RTree.RootOid;
			dr["Depth"] = layer.RTree.Depth;
			dr["BucketSize"] = layer.RTree.BucketSize;
			dr["LowerBound"] = layer.RTree.LowerBound;
			dr.EndEdit();
			layers_dt.AcceptChanges();
		}
		/// <summary>
		/// Loads one R-tree page by its Oid and throws ArgumentException if no such page row
		/// exists.
		/// </summary>
		public override RTreePage RTreePageRead(Layer layer, int oid)
		{
			RTreePage page = new RTreePage();
			DataTable rtree_dt = _Storage.Tables[string.Format("{0}.RTree", layer.Name)];
			DataRow dr = rtree_dt.Rows.Find(oid);
			if (dr == null)
			{
				throw new System.ArgumentException("RTreePageRead - not found !");
			}
			page.Parent = Convert.ToInt32(dr["Parent"]);
			page.FullEntries = Convert.ToInt32(dr["FullEntries"]);
			page.IsLeaf = Convert.ToBoolean(dr["IsLeaf"]);
			// Only the first FullEntries entries are read; the remaining entries of the returned
			// page keep whatever RTreePage sets them to.
			for (int i = 0; i < page.FullEntries; i++)
			{
				page.Entries[i].R = new RectReal(Convert.ToDouble(dr[String.Format("Entry{0}.Xmin", i)]),
					Convert.ToDouble(dr[String.Format("Entry{0}.Ymin", i)]),
					Convert.ToDouble(dr[String.Format("Entry{0}.Xmax", i)]),
					Convert.ToDouble(dr[String.Format("Entry{0}.Ymax", i)]));
				page.Entries[i].Child = Convert.ToInt32(dr[String.Format("Entry{0}.Child", i)]);
			}
			return page;
		}
		/// <summary>
		/// Overwrites a page's header fields and its first FullEntries entries; entry columns past
		/// that count keep their earlier values.
		/// </summary>
		public override void RTreePageUpdate(Layer layer, int oid, RTreePage page)
		{
			DataTable rtree_dt = _Storage.Tables[string.Format("{0}.RTree", layer.Name)];
			DataRow dr = rtree_dt.Rows.Find(oid);
			if (dr == null)
			{
				throw new System.ArgumentException("RTreePageUpdate - not found !");
			}
			dr.BeginEdit();
			dr["Parent"] = page.Parent;
			dr["FullEntries"] = page.FullEntries;
			dr["IsLeaf"] = page.IsLeaf;
			for (int i = 0; i < page.FullEntries; i++)
			{
				dr[String.Format("Entry{0}.Xmin", i)] = page.Entries[i].R.Xmin;
				dr[String.Format("Entry{0}.Ymin", i)] = page.Entries[i].R.Ymin;
				dr[String.Format("Entry{0}.Xmax", i)] = page.Entries[i].R.Xmax;
				dr[String.Format("Entry{0}.Ymax", i)] = page.Entries[i].R.Ymax;
				dr[String.Format("Entry{0}.Child", i)] = page.Entries[i].Child;
			}
			dr.EndEdit();
		}
		/// <summary>
		/// Adds a page as a new row and returns the auto-incremented Oid it receives; entry columns
		/// past FullEntries stay unset (DBNull).
		/// </summary>
		public override int RTreePageInsert(Layer layer, RTreePage page)
		{
			DataTable rtree_dt = _Storage.Tables[string.Format("{0}.RTree", layer.Name)];
			DataRow dr = rtree_dt.NewRow();
			dr.BeginEdit();
			dr["Parent"] = page.Parent;
			dr["FullEntries"] = page.FullEntries;
			dr["IsLeaf"] = page.IsLeaf;
			for (int i = 0; i < page.FullEntries; i++)
			{
				dr[String.Format("Entry{0}.Xmin", i)] = page.Entries[i].R.Xmin;
				dr[String.Format("Entry{0}.Ymin", i)] = page.Entries[i].R.Ymin;
				dr[String.Format("Entry{0}.Xmax", i)] = page.Entries[i].R.Xmax;
				dr[String.Format("Entry{0}.Ymax", i)] = page.Entries[i].R.Ymax;
				dr[String.Format("Entry{0}.Child", i)] = page.Entries[i].Child;
			}
			dr.EndEdit();
			rtree_dt.Rows.Add(dr);
			// Oid is filled in by Rows.Add, so this read must come after the row is added.
			return Convert.ToInt32(dr["Oid"]);
		}
		public override void RTreePageDelete(Layer layer, int oid)
		{
			DataTable rtree_dt = _Storage.Tables[string.Format("{0}.RTree", layer.Name)];
			DataRow dr = rtree_dt.Rows.Find(oid);
			if (dr == null)
			{
				throw new System.ArgumentException("RTreePageDelete - not found !");
			}
			rtree_dt.Rows.Remove(dr);
		}
		/// <summary>
		/// The list is stored by reference, not copied, so a later LayerCancelFilter or graphic
		/// filter on this cursor also clears the caller's list.
		/// </summary>
		public override void LayerSetFilter(Layer layer, List<int> ol, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			enumD.Ol = ol;
			enumD.Filtered = true;
			// CurrentIndex is -1 until LayerFirst is called.
			enumD.CurrentIndex = -1;
		}
		/// <summary>
		/// Filters the enumeration down to the single record with this oid.
		/// </summary>
		public override void LayerSetFilter(Layer layer, int oid, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			List<int> s = new List<int>();
			s.Add(oid);
			enumD.Ol = s;
			enumD.Filtered = true;
			enumD.CurrentIndex = -1;
		}
		/// <summary>
		/// This data source has no SQL engine, so an SQL filter always throws.
		/// </summary>
		public override void LayerSetEngineSQLFilter(Layer layer, EnumeratorData enumData, string sql, params object[] parameters)
		{
			throw new NotImplementedException("Could not implement an sql expression in this type of data source");
		}
		/// <summary>
		/// Fills the cursor's oid list with an R-tree search of the visible area, reusing the
		/// existing list when there is one. Unlike the three-argument overload, it always filters
		/// and does not set EofCrack itself.
		/// </summary>
		public override void LayerSetGraphicFilter(Layer layer, RectReal visualArea, bool useMinDrawLimit, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			if (enumD.Filtered)
			{
				// The null enumData is passed on unchanged, so LayerCancelFilter resolves to the
				// same cursor chosen here.
				LayerCancelFilter(layer, enumData);
			}
			if (enumD.Ol == null)
			{
				enumD.Ol = new List<int>();
			}
			else
			{
				enumD.Ol.Clear();
			}
			layer.RTree.Search(visualArea, enumD.Ol, useMinDrawLimit);
			enumD.Filtered = true;   
		}
		/// <summary>
		/// Sets a filter for a visible area, but when that area contains the whole tree extent the
		/// filter is left off, so enumeration then walks every row in table order.
		/// </summary>
		public override void LayerSetGraphicFilter(Layer layer, RectReal visualArea, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			if (enumD.Filtered)
			{
				LayerCancelFilter(layer, enumData);
			}
			RectReal rect = layer.RTree.RootExtent();
			if (RTree.Contains_rect(visualArea, rect))
			{
				return;
			}
			if (enumD.Ol == null)
			{
				enumD.Ol = new List<int>();
			}
			else
			{
				enumD.Ol.Clear();
			}
			layer.RTree.Search(visualArea, enumD.Ol);
			// An area that hits nothing sets EofCrack right away, so LayerEof is true even before
			// LayerFirst is called.
			enumD.EofCrack = (enumD.Ol.Count == 0);
			enumD.Filtered = true;
		}
		/// <summary>
		/// Moves to the first record. With a filter, CurrentIndex indexes the oid list; without
		/// one, it is a row position in the layer table. An empty source only sets EofCrack.
		/// </summary>
		public override void LayerFirst(Layer layer, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			if (enumD.Filtered)
			{
				if (enumD.Ol.Count > 0)
				{
					enumD.CurrentIndex = 0;
					enumD.EofCrack = false;
				}
				else
				{
					enumD.EofCrack = true;
				}
			}
			else
			{
				DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
				if (dt.Rows.Count > 0)
				{
					enumD.CurrentIndex = 0;
					enumD.EofCrack = false;
				}
				else
				{
					enumD.EofCrack = true;
				}
			}
		}
		public override bool LayerEof(Layer layer, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			return enumD.EofCrack;
		}
		/// <summary>
		/// Advances the cursor, or sets EofCrack at the last item. For example, with three filtered
		/// oids and CurrentIndex 2, max is 2, so the cursor is at the end and EofCrack becomes
		/// true.
		/// </summary>
		public override void LayerNext(Layer layer, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			if (enumD.EofCrack)
			{
				return;
			}
			if (enumD.Filtered)
			{
				int max = enumD.Ol.Count - 1;
				if (enumD.CurrentIndex < max)
				{
					enumD.CurrentIndex++;
				}
				else
				{
					enumD.EofCrack = true;
				}
			}
			else
			{
				DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
				if (enumD.CurrentIndex < dt.Rows.Count - 1)
				{
					enumD.CurrentIndex++;
				}
				else
				{
					enumD.EofCrack = true;
				}
			}
		}
		/// <summary>
		/// Drops the filter and marks the cursor as at its end, so a fresh LayerFirst is needed
		/// before reading records again.
		/// </summary>
		public override void LayerCancelFilter(Layer layer, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			if (enumD.Ol != null)
			{
				enumD.Ol.Clear();
			}
			enumD.Filtered = false;
			enumD.EofCrack = true;
		}
		/// <summary>
		/// Returns the stored shape kind for an oid and throws if no row has that oid.
		/// </summary>
		public override int LayerGetShapeIndex(Layer layer, int oid)
		{
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = dt.Rows.Find(oid);
			if (dr == null)
			{
				throw new System.ArgumentException(string.Format("Shape {0} not found !", oid));
			}
			return Convert.ToInt32(dr["ShapeIndex"]);
		}
		/// <summary>
		/// Appends a shape row to the layer and returns its new oid, or -1 when the shape carries
		/// no valid info or a BeforeInsertShape handler sets doIt to false.
		/// </summary>
		public override int LayerAddShape(Layer layer, BaseShape shape, DBColumnCollection dataColumns)
		{
			if (!shape.ContainsValidInfo())
			{
				return -1;
			}
			// A shape kind that differs from the layer's fixed kind is reported through
			// OnGeneralError, and then the insert still goes on.
			if (layer.UniqueShapeIndex > 0 && shape.ShapeIndex != layer.UniqueShapeIndex)
			{
				Globals.Preferences.OnGeneralError(new System.ArgumentException("Shape kind is not accepted"), false);
			}
			if (shape is PolygonShape)
			{
				Globals.NormalizePolygon(shape);
			}
			bool doIt = true;
			// Handlers run after polygon normalization, so they see the shape as it will be
			// stored.
			OnBeforeInsertShape(layer, shape, ref doIt);
			if (!doIt)
			{
				return -1;
			}
			int shapeIndex = shape.ShapeIndex;
			RectReal R = shape.Bounds;
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = dt.NewRow();
			dr.BeginEdit();
			dr["ShapeIndex"] = shapeIndex;
			dr["IsShapeDeleted"] = false;
			dr["Xmin"] = R.Xmin;
			dr["Ymin"] = R.Ymin;
			dr["Xmax"] = R.Xmax;
			dr["Ymax"] = R.Ymax;
			dr["NumPoints"] = shape.Points.Count;
			dr["NumParts"] = shape.Points.Parts.Count;
			// The shape writes its own binary form into a memory stream, which is then read back
			// from the start into the byte array kept in the Geometry column.
			using (Stream s = new MemoryStream())
			{
				BinaryWriter w = new BinaryWriter(s);
				shape.SaveToStream(w);
				s.Seek(0, SeekOrigin.Begin);
				BinaryReader r = new BinaryReader(s);
				dr["Geometry"] = r.ReadBytes((int)s.Length);
			}
			if (dataColumns != null)
			{
				for (int i = 0; i < dataColumns.Count; i++)
				{
					// Values are matched to table columns by name, so each name must be a column
					// of this layer's table.
					dr[dataColumns[i].ColumnName] = dataColumns[i].Value;
				}
			}
			dr.EndEdit();
			dt.Rows.Add(dr);
			dt.AcceptChanges();
			int oid = Convert.ToInt32(dr["Oid"]);
			shape.Oid = oid;
			// Shapes with ShapeIndex 0 are stored but not put in the R-tree; LayerUpdateBounds and
			// LayerRebuildTree also give such rows no extent.
			if (shapeIndex > 0)
			{
				layer.RTree.Insert(R, oid);
			}
			{
				// The shape's rectangle is merged into the layer's bounds and then into the
				// drawing's bounds, each copied out, changed and assigned back.
				RectReal bounds = layer.Bounds;
				Globals.MaxBound(ref bounds.Emax, R.Emax);
				Globals.MinBound(ref bounds.Emin, R.Emin);
				layer.Bounds = bounds;
				bounds = Bounds;
				Globals.MaxBound(ref bounds.Emax, R.Emax);
				Globals.MinBound(ref bounds.Emin, R.Emin);
				Bounds = bounds;
			}
			OnAfterInsertShape(layer, oid);
			return oid;
		}
		/// <summary>
		/// Deletes every shape row and replaces the R-tree with one empty root leaf, leaving the
		/// layer's structure and user columns in place; does nothing when the drawing is closed.
		/// </summary>
		public override void LayerZap(Layer layer)
		{
			if (!IsOpened)
			{
				return;
			}
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			dt.Rows.Clear();
			dt = _Storage.Tables[String.Format("{0}.RTree", layer.Name)];
			dt.Rows.Clear();
			DataRow dr = dt.NewRow();
			dr.BeginEdit();
			dr["Parent"] = -1;
			dr["FullEntries"] = 0;
			dr["IsLeaf"] = true;
			for (int i = 0; i < RTree.BUCKET_SIZE; i++)
			{
				dr[String.Format("Entry{0}.Xmin", i)] = 0.0;
				dr[String.Format("Entry{0}.Ymin", i)] = 0.0;
				dr[String.Format("Entry{0}.Xmax", i)] = 0.0;
				dr[String.Format("Entry{0}.Ymax", i)] = 0.0;
				dr[String.Format("Entry{0}.Child", i)] = 0;
			}
			dr.EndEdit();
			dt.Rows.Add(dr);
			int oid = Convert.ToInt32(dr["Oid"]);
			layer.RTree.RootOid = oid;
			layer.RTree.Depth = 0;
		}
		/// <summary>
		/// Copies user column values from one shape row to another, skipping every column
		/// Layer.IsSystemColumn reports, so geometry, bounds and Oid stay with each row. Does
		/// nothing when either oid is unknown.
		/// </summary>
		public override void LayerCopyDBColumnsValues(Layer layer, int sourceOid, int destOid)
		{
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow sdr = dt.Rows.Find(sourceOid);
			DataRow ddr = dt.Rows.Find(destOid);
			if (sdr == null || ddr == null)
			{
				return;
			}
			ddr.BeginEdit();
			for (int i = 0; i < dt.Columns.Count; i++)
			{
				if (Layer.IsSystemColumn(dt.Columns[i].ColumnName))
				{
					continue;
				}
				ddr[i] = sdr[i];
			}
			ddr.EndEdit();
			dt.AcceptChanges();
		}
		/// <summary>
		/// Every current-row method resolves the row the same way: when filtered, the oid at
		/// CurrentIndex in the list is found by primary key; otherwise CurrentIndex is used as a
		/// row position.
		/// </summary>
		public override int LayerCurrentRowGetNumPoints(Layer layer, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = enumD.Filtered ? dt.Rows.Find(enumD.Ol[enumD.CurrentIndex]) : dt.Rows[enumD.CurrentIndex];
			return Convert.ToInt32(dr["NumPoints"]);
		}
		/// <summary>
		/// Returns the raw cell value, which can be DBNull for a column that was never set.
		/// </summary>
		public override object LayerCurrentRowGetColumnValue(Layer layer, string columnName, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = enumD.Filtered ? dt.Rows.Find(enumD.Ol[enumD.CurrentIndex]) : dt.Rows[enumD.CurrentIndex];
			return dr[columnName];
		}
		/// <summary>
		/// The value is written to the row at once; nothing further is needed to keep it in memory.
		/// </summary>
		public override void LayerCurrentRowSetColumnValue(Layer layer, string columnName, object value, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = enumD.Filtered ? dt.Rows.Find(enumD.Ol[enumD.CurrentIndex]) : dt.Rows[enumD.CurrentIndex];
			dr[columnName] = value;
		}
		public override int LayerGetCurrentRowOid(Layer layer, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = enumD.Filtered ? dt.Rows.Find(enumD.Ol[enumD.CurrentIndex]) : dt.Rows[enumD.CurrentIndex];
			return Convert.ToInt32(dr["Oid"]);
		}
		/// <summary>
		/// The count includes rows flagged as deleted, since they stay in the table until
		/// LayerPack.
		/// </summary>
		public override int LayerGetRowCount(Layer layer)
		{
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			return dt.Rows.Count;
		}
		/// <summary>
		/// Changes stacking order among the shapes whose R-tree entries overlap this shape's
		/// rectangle, in the order Search returns them. Rows keep their oids while all other column
		/// values move between them, and the R-tree entries are updated to match. Returns the oid
		/// that now holds the moved shape, or -1 when no move happens.
		/// </summary>
		private int DoSendShape(Layer layer, int oid, bool justOne, bool sendBack, bool forced)
		{
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = dt.Rows.Find(oid);
			if (Convert.ToBoolean(dr["IsShapeDeleted"]))
			{
				return -1;
			}
			List<int> shapes = new List<int>();
			RectReal rect = new RectReal(Convert.ToDouble(dr["Xmin"]),
				Convert.ToDouble(dr["Ymin"]),
				Convert.ToDouble(dr["Xmax"]),
				Convert.ToDouble(dr["Ymax"]));
			layer.RTree.Search(rect, shapes);
			// The single-step moves (forced false) need at least one other overlapping shape
			// besides this one.
			if ((!forced) && shapes.Count < 2)
			{
				return -1;
			}
			int i = shapes.IndexOf(oid);
			if (i < 0)
			{
				return -1;
			}
			// last is the final j that gets swapped. For example, with shapes [5,8,12,20] and oid
			// 8 (i = 1), bring-to-front uses last = 2: 8 swaps with 12, then 12 with 20, and 20 is
			// returned. Move-forward uses last = i, so one swap and 12 is returned.
			int last = 0;
			if (justOne)
			{
				if (sendBack)
				{
					// A shape already first cannot move back a step, just as one already last
					// cannot move forward.
					if (i == 0)
					{
						return -1;
					}
					last = i;
				}
				else
				{
					if (i == (shapes.Count - 1))
					{
						return -1;
					}
					last = i;
				}
			}
			else
			{
				if (sendBack)
				{
					last = 1;
				}
				else
				{
					last = shapes.Count - 2;
				}
			}
			for (int j = i; sendBack ? (j >= last) : (j <= last); )
			{
				DataRow dr1 = dt.Rows.Find(shapes[j]);
				int k = sendBack ? (j - 1) : (j + 1);
				DataRow dr2 = dt.Rows.Find(shapes[k]);
				RectReal r1 = new RectReal(Convert.ToDouble(dr1["Xmin"]),
					Convert.ToDouble(dr1["Ymin"]),
					Convert.ToDouble(dr1["Xmax"]),
					Convert.ToDouble(dr1["Ymax"]));
				RectReal r2 = new RectReal(Convert.ToDouble(dr2["Xmin"]),
					Convert.ToDouble(dr2["Ymin"]),
					Convert.ToDouble(dr2["Xmax"]),
					Convert.ToDouble(dr2["Ymax"]));
				for (int h = 0; h < dt.Columns.Count; h++)
				{
					DataColumn dc = dt.Columns[h];
					// Every column except Oid is swapped, so bounds, geometry, deletion flag and
					// user values all move with the shape.
					if (string.Compare(dc.ColumnName, "Oid", true) == 0)
					{
						continue;
					}
					object value = dr1[dc];
					dr1[dc] = dr2[dc];
					dr2[dc] = value;
				}
				// After the swap, row j holds the rectangle r2 and row k holds r1, so each oid's
				// tree entry is moved to the rectangle now in its row.
				layer.RTree.Update(r1, shapes[j], r2);
				layer.RTree.Update(r2, shapes[k], r1);
				if (sendBack)
				{
					j--;
				}
				else
				{
					j++;
				}
			}
			return justOne ? (sendBack ? shapes[i - 1] : shapes[i + 1]) : shapes[sendBack ? 0 : shapes.Count - 1];
		}
		/// <summary>
		/// Forced moves skip the overlap-count check and go all the way to the end of the list.
		/// </summary>
		public override int LayerBringShapeToFront(Layer layer, int oid)
		{
			return DoSendShape(layer, oid, false, false, true);
		}
		public override int LayerSendShapeToBack(Layer layer, int oid)
		{
			return DoSendShape(layer, oid, false, true, true);
		}
		/// <summary>
		/// Single-step moves return -1 unless another shape overlaps this one.
		/// </summary>
		public override int LayerMoveShapeForward(Layer layer, int oid)
		{
			return DoSendShape(layer, oid, true, false, false);
		}
		public override int LayerMoveShapeBackwards(Layer layer, int oid)
		{
			return DoSendShape(layer, oid, true, true, false);
		}
		/// <summary>
		/// Builds an empty shape of the stored kind and fills it from the geometry bytes. It passes
		/// at least 1 as the point count even when the row stores 0, and returns null without
		/// reading when CreateShape returns null.
		/// </summary>
		private BaseShape LoadShape(int shapeIndex, int numPoints, Byte[] buffer)
		{
			BaseShape shape = Globals.CreateShape(shapeIndex, Math.Max(1, numPoints));
			if (shape != null)
			{
				using (System.IO.MemoryStream s = new System.IO.MemoryStream(buffer))
				{
					BinaryReader r = new BinaryReader(s);
					shape.LoadFromStream(r);
				}
			}
			return shape;
		}
		/// <summary>
		/// Returns null when the layer has no shape table, but throws for an oid that is not in the
		/// table.
		/// </summary>
		public override BaseShape LayerLoadShape(Layer layer, int oid)
		{
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			if (dt == null)
			{
				return null;
			}
			DataRow dr = dt.Rows.Find(oid);
			if (dr == null)
			{
				throw new ArgumentException("Invalid record oid");
			}
			return LoadShape(Convert.ToInt32(dr["ShapeIndex"]), Convert.ToInt32(dr["NumPoints"]), (Byte[])dr["Geometry"]);
		}
		public override RectReal LayerGetShapeBounds(Layer layer, int oid)
		{
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = dt.Rows.Find(oid);
			if (dr == null)
			{
				throw new ArgumentException("Invalid record oid");
			}
			return new RectReal(Convert.ToDouble(dr["Xmin"]),
				Convert.ToDouble(dr["Ymin"]),
				Convert.ToDouble(dr["Xmax"]),
				Convert.ToDouble(dr["Ymax"]));
		}
		/// <summary>
		/// Flags the row as deleted rather than removing it, so LayerRecall can undo it and
		/// LayerPack removes it later. Returns false if a handler vetoes the delete or the row is
		/// already flagged.
		/// </summary>
		public override bool LayerDeleteShape(Layer layer, int oid)
		{
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = dt.Rows.Find(oid);
			if (dr == null)
			{
				throw new ArgumentException("Invalid record oid");
			}
			bool doIt = true;
			OnBeforeDeleteShape(layer, oid, ref doIt);
			if (!doIt)
			{
				return false;
			}
			if (Convert.ToBoolean(dr["IsShapeDeleted"]))
			{
				return false;
			}
			dr["IsShapeDeleted"] = true;
			dt.AcceptChanges();
			RectReal R = new RectReal(Convert.ToDouble(dr["Xmin"]),
				Convert.ToDouble(dr["Ymin"]),
				Convert.ToDouble(dr["Xmax"]),
				Convert.ToDouble(dr["Ymax"]));
			int shapeIndex = Convert.ToInt32(dr["ShapeIndex"]);
			if (shapeIndex > 0)
			{
				// Only shapes that were put in the tree (ShapeIndex above 0) are taken out of it.
				layer.RTree.Delete(R, oid);
			}
			// Layer bounds are taken from the tree's root extent after the removal, and then the
			// drawing bounds are updated from the trees.
			layer.Bounds = layer.RTree.RootExtent();
			UpdateBoundsWithRtree();
			OnAfterDeleteShape(layer, oid);
			return true;
		}
		/// <summary>
		/// Recomputes every live row's stored rectangle by loading its shape and letting it measure
		/// itself against the given grapher, then returns and stores the union as the layer's
		/// bounds.
		/// </summary>
		public override RectReal LayerUpdateBounds(Layer layer, Grapher grapher)
		{
			RectReal bounds = RectReal.Invalid;
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			int max = dt.Rows.Count;
			if (max > 0)
			{
				// Progress is started only when there are rows, and the finally block ends it
				// under the same condition, so an exception cannot leave the progress display
				// running.
				StartProgress(string.Format(StringManager.Strings.Layer_UpdatingExtension, layer.Name), 1, max);
			}
			try
			{
				for (int i = 0; i < max; i++)
				{
					UpdateProgress(i);
					DataRow dr = dt.Rows[i];
					if (Convert.ToBoolean(dr["IsShapeDeleted"]))
					{
						continue;
					}
					BaseShape shape = LoadShape(Convert.ToInt32(dr["ShapeIndex"]), Convert.ToInt32(dr["NumPoints"]), (Byte[])dr["Geometry"]);
					shape.UpdateBounds(grapher);
					RectReal rect = shape.Bounds;
					// A shape of kind 0 gets RectReal.Invalid as its stored rectangle, so it adds
					// no extent.
					if (shape.ShapeIndex == 0)
					{
						rect = RectReal.Invalid;
					}
					dr.BeginEdit();
					dr["Xmin"] = rect.Xmin;
					dr["Ymin"] = rect.Ymin;
					dr["Xmax"] = rect.Xmax;
					dr["Ymax"] = rect.Ymax;
					dr.EndEdit();
					Globals.MaxBound(ref bounds.Emax, rect.Emax);
					Globals.MinBound(ref bounds.Emin, rect.Emin);
				}
			}
			finally
			{
				if (max > 0)
				{
					EndProgress();
				}
			}
			layer.Bounds = bounds;
			return bounds;
		}
		/// <summary>
		/// This data source has no cheaper path, so the quick form does the full scan.
		/// </summary>
		public override RectReal LayerQuickUpdateBounds(Layer layer, Grapher grapher)
		{
			return LayerUpdateBounds(layer, grapher);
		}
		/// <summary>
		/// Throws away every R-tree page and re-inserts each live row with a non-zero shape kind,
		/// using the rectangle stored in the row.
		/// </summary>
		public override void LayerRebuildTree(Layer layer)
		{
			if (!IsOpened)
			{
				return;
			}
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataTable rtree_dt = _Storage.Tables[String.Format("{0}.RTree", layer.Name)];
			rtree_dt.Rows.Clear();
			DataRow dr = rtree_dt.NewRow();
			dr.BeginEdit();
			dr["Parent"] = -1;
			dr["FullEntries"] = 0;
			dr["IsLeaf"] = true;
			for (int i = 0; i < RTree.BUCKET_SIZE; i++)
			{
				dr[String.Format("Entry{0}.Xmin", i)] = 0.0;
				dr[String.Format("Entry{0}.Ymin", i)] = 0.0;
				dr[String.Format("Entry{0}.Xmax", i)] = 0.0;
				dr[String.Format("Entry{0}.Ymax", i)] = 0.0;
				dr[String.Format("Entry{0}.Child", i)] = 0;
			}
			dr.EndEdit();
			rtree_dt.Rows.Add(dr);
			int oid = Convert.ToInt32(dr["Oid"]);
			layer.RTree.RootOid = oid;
			layer.RTree.Depth = 0;
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				dr = dt.Rows[i];
				if (Convert.ToBoolean(dr["IsShapeDeleted"]))
				{
					continue;
				}
				if (Convert.ToInt32(dr["ShapeIndex"]) == 0)
				{
					continue;
				}
				RectReal rect = new RectReal(Convert.ToDouble(dr["Xmin"]),
					Convert.ToDouble(dr["Ymin"]),
					Convert.ToDouble(dr["Xmax"]),
					Convert.ToDouble(dr["Ymax"]));
				// Rows are inserted in table order, so the new tree is built from the rectangles
				// as they are stored now.
				layer.RTree.Insert(rect, Convert.ToInt32(dr["Oid"]));
			}
		}
		/// <exclude/>
		public override bool LayerRecall(Layer layer, int oid)
		{
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = dt.Rows.Find(oid);
			if (!layer.Editable || dr == null)
			{
				return false;
			}
			if (!Convert.ToBoolean(dr["IsShapeDeleted"]))
			{
				return false;
			}
			dr.BeginEdit();
			dr["IsShapeDeleted"] = false;
			RectReal rect = new RectReal(Convert.ToDouble(dr["Xmin"]),
				Convert.ToDouble(dr["Ymin"]),
				Convert.ToDouble(dr["Xmax"]),
				Convert.ToDouble(dr["Ymax"]));
			int shapeIndex = Convert.ToInt32(dr["ShapeIndex"]);
			if (shapeIndex > 0)
			{
				layer.RTree.Insert(rect, oid);
			}
			dr.EndEdit();
			layer.Bounds = layer.RTree.RootExtent();
			UpdateBoundsWithRtree();
			return true;
		}
		public override int LayerCurrentRowGetShapeIndex(Layer layer, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = enumD.Filtered ? dt.Rows.Find(enumD.Ol[enumD.CurrentIndex]) : dt.Rows[enumD.CurrentIndex];
			return Convert.ToInt32(dr["ShapeIndex"]);
		}
		public override RectReal LayerCurrentRowGetBounds(Layer layer, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = enumD.Filtered ? dt.Rows.Find(enumD.Ol[enumD.CurrentIndex]) : dt.Rows[enumD.CurrentIndex];
			return new RectReal(Convert.ToDouble(dr["Xmin"]),
				Convert.ToDouble(dr["Ymin"]),
				Convert.ToDouble(dr["Xmax"]),
				Convert.ToDouble(dr["Ymax"]));
		}
		public override bool LayerCurrentRowGetIsDeleted(Layer layer, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = enumD.Filtered ? dt.Rows.Find(enumD.Ol[enumD.CurrentIndex]) : dt.Rows[enumD.CurrentIndex];
			return Convert.ToBoolean(dr["IsShapeDeleted"]);
		}
		public override BaseShape LayerCurrentRowLoadShape(Layer layer, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = enumD.Filtered ? dt.Rows.Find(enumD.Ol[enumD.CurrentIndex]) : dt.Rows[enumD.CurrentIndex];
			return LoadShape(Convert.ToInt32(dr["ShapeIndex"]), Convert.ToInt32(dr["NumPoints"]), (Byte[])dr["Geometry"]);
		}
		/// <exclude/>
		public override void LayerCurrentRowUpdateShape(Layer layer, BaseShape shape, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = enumD.Filtered ? dt.Rows.Find(enumD.Ol[enumD.CurrentIndex]) : dt.Rows[enumD.CurrentIndex];
			InternalUpdateShape(layer, dr, shape, layer.Columns, enumData);
		}
		/// <summary>
		/// Updates a shape by oid. An invalid shape, a non-editable layer or an unknown oid returns
		/// without any change.
		/// </summary>
		public override void LayerUpdateShape(Layer layer, int oid, BaseShape shape, DBColumnCollection columns)
		{
			if (!shape.ContainsValidInfo())
			{
				return;
			}
			if (layer.UniqueShapeIndex != 0 && shape.ShapeIndex != layer.UniqueShapeIndex)
			{
				Globals.Preferences.OnGeneralError(new System.ArgumentException("Shape kind is not accepted"), false);
			}
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = dt.Rows.Find(oid);
			if (!layer.Editable || dr == null)
			{
				return;
			}
			// A null enumData here means each column supplies its value through GetValue(null).
			InternalUpdateShape(layer, dr, shape, columns, null);
		}
		/// <summary>
		/// Writes new geometry and attribute values into a row, then moves the shape's R-tree entry
		/// only when the shape kind is non-zero and its rectangle changed.
		/// </summary>
		private void InternalUpdateShape(Layer layer, DataRow dr, BaseShape shape, DBColumnCollection columns, EnumeratorData enumData)
		{
			int oid = Convert.ToInt32(dr["Oid"]);
			int shapeIndex = shape.ShapeIndex;
			if (shape is PolygonShape)
			{
				Globals.NormalizePolygon(shape);
			}
			// The old rectangle is read from the row before it is overwritten, because the R-tree
			// entry must be found by its old rectangle.
			RectReal before = new RectReal(Convert.ToDouble(dr["Xmin"]),
				Convert.ToDouble(dr["Ymin"]),
				Convert.ToDouble(dr["Xmax"]),
				Convert.ToDouble(dr["Ymax"]));
			RectReal after = shape.Bounds;
			dr.BeginEdit();
			dr["ShapeIndex"] = shapeIndex;
			dr["IsShapeDeleted"] = false;
			dr["Xmin"] = after.Xmin;
			dr["ymin"] = after.Ymin;
			dr["Xmax"] = after.Xmax;
			dr["Ymax"] = after.Ymax;
			dr["NumPoints"] = shape.Points.Count;
			dr["NumParts"] = shape.Points.Parts.Count;
			using (System.IO.Stream s = new System.IO.MemoryStream())
			{
				BinaryWriter w = new BinaryWriter(s);
				shape.SaveToStream(w);
				s.Seek(0, SeekOrigin.Begin);
				BinaryReader r = new BinaryReader(s);
				dr["Geometry"] = r.ReadBytes((int)s.Length);
			}
			dr.EndEdit();
			if (columns != null)
			{
				for (int i = 0; i < columns.Count; i++)
				{
					// Attribute values are set after EndEdit, so they are not part of the edit
					// that wrote the geometry.
					dr[columns[i].ColumnName] = columns[i].GetValue(enumData);
				}
			}
			if (shape.ShapeIndex != 0 && before != after)
			{
				layer.RTree.Update(before, oid, after);
				layer.Bounds = layer.RTree.RootExtent();
				UpdateBoundsWithRtree();
			}
			OnShapeChanged(layer, oid);
		}

		/// <summary>
		/// Fills a shape the caller already created from the current row's geometry, without
		/// creating a new shape.
		/// </summary>
		public override void LayerCurrentRowLoadShape(Layer layer, BaseShape shape, EnumeratorData enumData)
		{
			CadEnumeratorData enumD = enumData != null ? enumData as CadEnumeratorData : _enumData;
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = enumD.Filtered ? dt.Rows.Find(enumD.Ol[enumD.CurrentIndex]) : dt.Rows[enumD.CurrentIndex];
			Byte[] Buffer = (Byte[])dr["Geometry"];
			using (MemoryStream s = new MemoryStream(Buffer))
			{
				BinaryReader r = new BinaryReader(s);
				shape.LoadFromStream(r);
			}
		}
		/// <summary>
		/// An unknown oid counts as not deleted.
		/// </summary>
		public override bool LayerGetIsDeleted(Layer layer, int oid)
		{
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			DataRow dr = dt.Rows.Find(oid);
			if (dr == null)
			{
				return false;
			}
			return Convert.ToBoolean(dr["IsShapeDeleted"]);
		}
		/// <summary>
		/// Returns the union of the given records' rectangles, or RectReal.Invalid for a null or
		/// empty list.
		/// </summary>
		public override RectReal LayerGetBoundsForRecords(Layer layer, List<int> list)
		{
			RectReal bounds = RectReal.Invalid;
			if (list == null || list.Count == 0)
			{
				return bounds;
			}
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			for (int i = 0; i < list.Count; i++)
			{
				int oid = list[i];
				RectReal R = RectReal.Invalid;
				// When any view exists, each shape is reloaded and measured against the first
				// view's grapher; otherwise the stored rectangle is used, and unknown oids are
				// skipped.
				if (layer.Layers.DataSource.GraphicMasters.Count > 0)
				{
					BaseShape shape = layer.LoadShape(oid);
					shape.UpdateBounds(layer.Layers.DataSource.GraphicMasters[0].Grapher);
					R = shape.Bounds;
				}
				else
				{
					DataRow dr = dt.Rows.Find(oid);
					if (dr == null)
					{
						continue;
					}
					R = new RectReal(Convert.ToDouble(dr["Xmin"]),
						Convert.ToDouble(dr["Ymin"]),
						Convert.ToDouble(dr["Xmax"]),
						Convert.ToDouble(dr["Ymax"]));
				}
				if (layer.UniqueShapeIndex != 0 &&
					Globals.GetShapeType(layer.UniqueShapeIndex).IsAssignableFrom(typeof(PlaceShape)) &&
					layer.OverrideSymbolHeight > 0 &&
					GraphicMasters.Count > 0)
				{
					// For place layers with a symbol height, the rectangle becomes a square of
					// that height around the shape's center. For example, if 10 points converts to
					// 4.0 real units, h is 2, and center (100,50) gives (98,48,102,52).
					float h = (float)GraphicMasters[0].Grapher.PointsToRealY(layer.OverrideSymbolHeight) / 2;
					PointReal c = R.Center;
					R = new RectReal(c.X - h, c.Y - h, c.X + h, c.Y + h);
				}
				Globals.MaxBound(ref bounds.Emax, R.Emax);
				Globals.MinBound(ref bounds.Emin, R.Emin);
			}
			return bounds;
		}
		/// <exclude/>
		public override void LayerPack(Layer layer)
		{
			// Rows are walked from the end so RemoveAt does not shift the rows still to be
			// checked. Oids are kept, but row positions used by unfiltered cursors change.
			DataTable dt = _Storage.Tables[String.Format("{0}.Layer", layer.Name)];
			for (int i = dt.Rows.Count - 1; i >= 0; i--)
			{
				DataRow dr = dt.Rows[i];
				if (Convert.ToBoolean(dr["IsShapeDeleted"]))
				{
					dt.Rows.RemoveAt(i);
				}
			}
		}
		/// <summary>
		/// Column values are written straight to the rows, so nothing is pending here.
		/// </summary>
		public override void LayerCurrentRowSaveDBColumnsChanges(Layer layer, EnumeratorData enumData)
		{
		}
		/// <summary>
		/// Layer data lives only in the DataSet, so nothing is written per layer; Save writes the
		/// whole drawing.
		/// </summary>
		public override void LayerSave(Layer layer)
		{
		}
		/// <summary>
		/// Each caller gets its own cursor, so independent enumerations do not share the fallback
		/// _enumData.
		/// </summary>
		public override EnumeratorData LayerGetEnumeratorData(Layer layer)
		{
			return new CadEnumeratorData();
		}

		#endregion

		#region Dispose
		/// <exclude/>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here; _Storage is left for the base Dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Designer container; it is created by InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}

}
