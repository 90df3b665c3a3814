using System;
using System.Collections.Generic;
using System.Drawing;
using Lorbefen.MediaGis.Core.Expressions;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// One layer of a map. The layer keeps its display settings; its shapes, attribute rows and
    /// R-tree pages live in the data source, which every data call here is handed on to. The
    /// layer's own cursor (First, Next, Go, CurrentRow) is the data source's shared cursor, apart
    /// from any ShapeEnumerator.
    /// </summary>
    public class Layer
    {
        #region Attributes
        private Layers _Layers;
        private string _Name;
        private RTree _RTree;
        private DBColumnCollection _Columns;
        private CurrentRow _CurrentRow;
        private LabelRenderer _LabelRenderer;
        private Renderers _Thematics = new Renderers();
        private ZoomRange _ZoomRange = new ZoomRange();
        /// <summary>
        /// Oids of the records a scope was defined on; null when no scope is set.
        /// </summary>
        private List<int> _Scope;

        private RectReal _Bounds = RectReal.Invalid;
        private bool _IsOpened;
        private int _HeaderOid;
        private int _UniqueShapeIndex;
        private float _OverrideSymbolHeight;
        private bool _Visible = true;
        private bool _Selectable = true;
        private bool _Editable = true;
        private RenderMode _RenderMode;
        private CoordSystem _CoordSystem;
        private CoordUnits _CoordUnits;
        private float _Tolerance;
        private bool _IsOwnerDraw;
        private bool _UsePen;
        private Color _PenColor = Color.Black;
        private float _PenWeight = 1;
        private bool _UseBrush;
        private bool _SetBrushTransparent;
        private Color _BrushColor = Color.White;
        #endregion

        #region Events
        public event BeforePaintLayerEventHandler BeforePaintLayer;
        public event AfterPaintLayerEventHandler AfterPaintLayer;
        public event BeforePaintShapeEventHandler BeforePaintShape;
        public event AfterPaintShapeEventHandler AfterPaintShape;

        public void OnBeforePaintLayer(Grapher grapher, Graphics graphics, RectReal visualArea, ref bool canShow)
        {
            if (BeforePaintLayer != null)
            {
                BeforePaintLayerEventArgs e = new BeforePaintLayerEventArgs(grapher, graphics, visualArea);
                e.CanShow = canShow;
                BeforePaintLayer(this, e);
                canShow = e.CanShow;
            }
        }
        public bool OnIsBeforePaintLayer()
        {
            return BeforePaintLayer != null;
        }
        public void OnAfterPaintLayer(Grapher grapher, Graphics graphics, RectReal visualArea)
        {
            if (AfterPaintLayer != null)
                AfterPaintLayer(this, new AfterPaintLayerEventArgs(grapher, graphics, visualArea));
        }
        public bool OnIsAfterPaintLayer()
        {
            return AfterPaintLayer != null;
        }
        public void OnBeforePaintShape(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clip, ShapeDrawMode drawMode, ref bool canShow)
        {
            if (BeforePaintShape != null)
            {
                BeforePaintShapeEventArgs e = new BeforePaintShapeEventArgs(layer, oid, shape, grapher, graphics, clip, drawMode, canShow);
                BeforePaintShape(this, e);
                canShow = e.CanShow;
            }
        }
        public bool OnIsBeforePaintShape()
        {
            return BeforePaintShape != null;
        }
        public void OnAfterPaintShape(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clip, ShapeDrawMode drawMode)
        {
            if (AfterPaintShape != null)
                AfterPaintShape(this, new AfterPaintShapeEventArgs(layer, oid, shape, grapher, graphics, clip, drawMode));
        }
        public bool OnIsAfterPaintShape()
        {
            return AfterPaintShape != null;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The new layer is appended to layers, so its Index is the last position.
        /// </summary>
        public Layer(Layers layers, string name)
        {
            _Layers = layers;
            _Name = name;
            _RTree = new RTree(this);
            _Columns = new DBColumnCollection(this);
            _CurrentRow = new CurrentRow(this);
            _LabelRenderer = new LabelRenderer(this);
            _Layers.Add(this);
        }
        #endregion

        #region Properties
        public Layers Layers
        {
            get { return _Layers; }
        }
        public string Name
        {
            get { return _Name; }
        }
        public int Index
        {
            get { return _Layers.IndexOf(this); }
        }
        public RTree RTree
        {
            get { return _RTree; }
        }
        public DBColumnCollection Columns
        {
            get { return _Columns; }
        }
        public CurrentRow CurrentRow
        {
            get { return _CurrentRow; }
        }
        public LabelRenderer LabelRenderer
        {
            get { return _LabelRenderer; }
        }
        /// <summary>
        /// Thematic renderers that draw the layer's shapes in their place.
        /// </summary>
        public Renderers Thematics
        {
            get { return _Thematics; }
        }
        public ZoomRange ZoomRange
        {
            get { return _ZoomRange; }
        }
        public RectReal Bounds
        {
            get { return _Bounds; }
            set { _Bounds = value; }
        }
        public bool IsOpened
        {
            get { return _IsOpened; }
            set { _IsOpened = value; }
        }
        /// <summary>
        /// Position of the layer's record in the data source's layer header table.
        /// </summary>
        public int HeaderOid
        {
            get { return _HeaderOid; }
            set { _HeaderOid = value; }
        }
        /// <summary>
        /// Shape kind every shape of the layer must have; 0 accepts any kind.
        /// </summary>
        public int UniqueShapeIndex
        {
            get { return _UniqueShapeIndex; }
            set { _UniqueShapeIndex = value; }
        }
        /// <summary>
        /// Symbol height in points used for every place shape of the layer; 0 keeps each shape's own.
        /// </summary>
        public float OverrideSymbolHeight
        {
            get { return _OverrideSymbolHeight; }
            set { _OverrideSymbolHeight = value; }
        }
        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }
        public bool Selectable
        {
            get { return _Selectable; }
            set { _Selectable = value; }
        }
        public bool Editable
        {
            get { return _Editable; }
            set { _Editable = value; }
        }
        public RenderMode RenderMode
        {
            get { return _RenderMode; }
            set { _RenderMode = value; }
        }
        public CoordSystem CoordSystem
        {
            get { return _CoordSystem; }
            set { _CoordSystem = value; }
        }
        public CoordUnits CoordUnits
        {
            get { return _CoordUnits; }
            set { _CoordUnits = value; }
        }
        public float Tolerance
        {
            get { return _Tolerance; }
            set { _Tolerance = value; }
        }
        /// <summary>
        /// An owner-drawn layer is painted by the data source's OwnerDrawLayerPaint handlers only.
        /// </summary>
        public bool IsOwnerDraw
        {
            get { return _IsOwnerDraw; }
            set { _IsOwnerDraw = value; }
        }
        /// <summary>
        /// When set (and no thematic renderer is active) shapes are drawn with PenColor and PenWeight.
        /// </summary>
        public bool UsePen
        {
            get { return _UsePen; }
            set { _UsePen = value; }
        }
        public Color PenColor
        {
            get { return _PenColor; }
            set { _PenColor = value; }
        }
        public float PenWeight
        {
            get { return _PenWeight; }
            set { _PenWeight = value; }
        }
        /// <summary>
        /// When set (and no thematic renderer is active) shapes are filled with BrushColor, or left
        /// unfilled when SetBrushTransparent is set.
        /// </summary>
        public bool UseBrush
        {
            get { return _UseBrush; }
            set { _UseBrush = value; }
        }
        public bool SetBrushTransparent
        {
            get { return _SetBrushTransparent; }
            set { _SetBrushTransparent = value; }
        }
        public Color BrushColor
        {
            get { return _BrushColor; }
            set { _BrushColor = value; }
        }
        private DataSource DataSource
        {
            get { return _Layers.DataSource; }
        }
        #endregion

        #region Shapes
        public BaseShape LoadShape(int oid)
        {
            return DataSource.LayerLoadShape(this, oid);
        }
        /// <summary>
        /// Returns the new oid, or -1 when the data source refuses the shape.
        /// </summary>
        public int AddShape(BaseShape shape)
        {
            return DataSource.LayerAddShape(this, shape, null);
        }
        /// <summary>
        /// Adds the shape with the attribute values held by columns.
        /// </summary>
        public int AddShape(BaseShape shape, DBColumnCollection columns)
        {
            return DataSource.LayerAddShape(this, shape, columns);
        }
        public void UpdateShape(int oid, BaseShape shape)
        {
            DataSource.LayerUpdateShape(this, oid, shape, null);
        }
        public bool DeleteShape(int oid)
        {
            return DataSource.LayerDeleteShape(this, oid);
        }
        /// <summary>
        /// Brings back a deleted shape.
        /// </summary>
        public bool Recall(int oid)
        {
            return DataSource.LayerRecall(this, oid);
        }
        /// <summary>
        /// Removes every shape of the layer.
        /// </summary>
        public void Zap()
        {
            DataSource.LayerZap(this);
        }
        public void CopyDBColumnsValues(int sourceOid, int destOid)
        {
            DataSource.LayerCopyDBColumnsValues(this, sourceOid, destOid);
        }
        public int GetRowCount()
        {
            return DataSource.LayerGetRowCount(this);
        }
        /// <summary>
        /// Oids of all the shapes not deleted, in enumeration order.
        /// </summary>
        public List<int> GetAllRecords()
        {
            List<int> list = new List<int>();
            IShapeEnumerator enumerator = new ShapeEnumerator(this);
            enumerator.Reset();
            while (enumerator.MoveNext())
                if (!enumerator.IsDeleted)
                    list.Add(enumerator.Oid);
            return list;
        }
        public RectReal GetBoundsForRecords(List<int> list)
        {
            return DataSource.LayerGetBoundsForRecords(this, list);
        }
        public int BringShapeToFront(int oid)
        {
            return DataSource.LayerBringShapeToFront(this, oid);
        }
        public int SendShapeToBack(int oid)
        {
            return DataSource.LayerSendShapeToBack(this, oid);
        }
        public int MoveShapeForward(int oid)
        {
            return DataSource.LayerMoveShapeForward(this, oid);
        }
        public int MoveShapeBackwards(int oid)
        {
            return DataSource.LayerMoveShapeBackwards(this, oid);
        }
        public void UpdateBounds(Grapher grapher)
        {
            Bounds = DataSource.LayerUpdateBounds(this, grapher);
        }
        public void QuickUpdateBounds(Grapher grapher)
        {
            Bounds = DataSource.LayerQuickUpdateBounds(this, grapher);
        }
        public void RebuildTree()
        {
            DataSource.LayerRebuildTree(this);
        }
        /// <summary>
        /// True for the columns the data source keeps for itself in every layer table.
        /// </summary>
        public static bool IsSystemColumn(string columnName)
        {
            foreach (string name in new string[] { "Oid", "ShapeIndex", "IsShapeDeleted", "Xmin", "Ymin", "Xmax", "Ymax", "NumPoints", "NumParts", "Geometry" })
                if (string.Compare(name, columnName, true) == 0)
                    return true;
            return false;
        }
        /// <summary>
        /// The zoom range applies only when enabled and its max exceeds its min; it is compared
        /// with the width of the visible window in world units.
        /// </summary>
        public bool IsInZoomRange(Grapher grapher)
        {
            if (!_ZoomRange.Enabled || _ZoomRange.RangeMax <= _ZoomRange.RangeMin)
                return true;
            double w = Math.Abs(grapher.CurrentParams.VisualWindow.Xmax - grapher.CurrentParams.VisualWindow.Xmin);
            return (w >= _ZoomRange.RangeMin && w <= _ZoomRange.RangeMax);
        }
        #endregion

        #region Cursor
        /// <summary>
        /// A new enumerator; when a scope is defined it walks only the scope's records.
        /// </summary>
        public IShapeEnumerator GetEnumerator()
        {
            ShapeEnumerator enumerator = new ShapeEnumerator(this);
            // A copy is handed over, since cancelling the filter clears the list it was given.
            if (_Scope != null)
                enumerator.SetFilter(new List<int>(_Scope));
            return enumerator;
        }
        public void First()
        {
            DataSource.LayerFirst(this, null);
        }
        public void Next()
        {
            DataSource.LayerNext(this, null);
        }
        public bool Eof()
        {
            return DataSource.LayerEof(this, null);
        }
        /// <summary>
        /// Moves the layer's cursor onto the record, filtering it alone; CancelFilter ends that.
        /// </summary>
        public void Go(int oid)
        {
            DataSource.LayerSetFilter(this, oid, null);
            DataSource.LayerFirst(this, null);
        }
        public void SetGraphicFilter(RectReal visualArea)
        {
            DataSource.LayerSetGraphicFilter(this, visualArea, null);
        }
        /// <summary>
        /// Ends the filter of the layer's cursor and drops any scope.
        /// </summary>
        public void CancelFilter()
        {
            _Scope = null;
            DataSource.LayerCancelFilter(this, null);
        }
        #endregion

        #region Scope
        /// <summary>
        /// Oids of the records, not deleted, for which the boolean expression is true. A wrong
        /// expression is reported and gives an empty list.
        /// </summary>
        public List<int> GetRecordsForQuery(string expression)
        {
            List<int> list = new List<int>();
            QueryRecords(null, expression, SpatialRelation.Intersects, list);
            return list;
        }
        /// <summary>
        /// Limits the enumerators of the layer to the records for which expression is true, until
        /// CancelScope or CancelFilter. Returns false, leaving the scope as it was, when the
        /// expression is wrong.
        /// </summary>
        public bool DefineScope(string expression)
        {
            List<int> list = new List<int>();
            if (!QueryRecords(null, expression, SpatialRelation.Intersects, list))
                return false;
            _Scope = list;
            return true;
        }
        /// <summary>
        /// Limits the enumerators of the layer to the records whose shape stands in the relation to
        /// polygon and, when expression is not empty, for which it is true.
        /// </summary>
        public bool DefinePolygonScope(BaseShape polygon, string expression, SpatialRelation relation)
        {
            List<int> list = new List<int>();
            if (!QueryRecords(polygon, expression, relation, list))
                return false;
            _Scope = list;
            return true;
        }
        public void CancelScope()
        {
            _Scope = null;
        }
        private bool QueryRecords(BaseShape polygon, string expression, SpatialRelation relation, List<int> list)
        {
            IShapeEnumerator enumerator = new ShapeEnumerator(this);
            ExpressionSolver solver = null;
            if (!string.IsNullOrEmpty(expression) || polygon == null)
            {
                solver = new ExpressionSolver(this, enumerator);
                solver.ParseExpression(expression);
                if (solver.Expression == null || solver.Expression.ExpressionType != ExpressionType.Boolean)
                {
                    Globals.GisError(StringManager.Strings.Layer_WrongExpression);
                    return false;
                }
            }
            ShapeFilter filter = polygon == null ? null : new ShapeFilter(relation, polygon);
            // Relations that can only hold inside the polygon's extent walk just that extent.
            if (filter != null && RTree.GetSearchTypeFrom(relation) == SearchType.Overlaps)
                enumerator.SetGraphicFilter(polygon.Bounds, false);
            enumerator.Reset();
            try
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.IsDeleted)
                        continue;
                    if (solver != null && !solver.Expression.AsBoolean)
                        continue;
                    if (filter != null)
                    {
                        BaseShape shape = enumerator.LoadShape();
                        if (shape == null || !filter.MeetsCondition(shape))
                            continue;
                    }
                    list.Add(enumerator.Oid);
                }
            }
            finally
            {
                enumerator.CancelFilter();
            }
            return true;
        }
        #endregion
    }
}
