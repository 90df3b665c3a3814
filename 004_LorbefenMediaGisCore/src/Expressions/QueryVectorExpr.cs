/*
 * Runs a spatial query of a layer against one shape built from a drawn vector and exposes the
 * result as a per-row Boolean. The constructor checks the three parameters and builds a polygon,
 * buffer or polyline from the vector. It then scans the primary layer, or the supplied enumerator,
 * within that shape's bounds. Each row that passes the relation test, and the optional filter, is
 * marked true in _recordList. AsBoolean later looks up the current row's oid there, so all
 * querying is done once at construction.
 */
using System;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.Core.Expressions
{
    public class QueryVectorExpr : Function
    {
        private IShapeEnumerator _enumerator;
        /// <summary>
        /// Optional extra condition, evaluated only on rows that already passed the spatial test,
        /// while the cursor is still on that row.
        /// </summary>
        private Expression _filter;
        /// <summary>
        /// Maps matched oids to true; RecordList lets QUERY_LAYER expressions use these matches as
        /// compare shapes.
        /// </summary>
        private SparseArray _recordList;
        private Layer _primaryLayer;

        public SparseArray RecordList
        {
            get { return _recordList; }
        }

        public Layer PrimaryLayer { get { return _primaryLayer; } }
        /// <summary>
        /// Uses the enumerator's oid when one was given, else the oid of the primary layer's
        /// current row; an oid with no entry counts as false.
        /// </summary>
        public override bool AsBoolean
        {
            get 
            {
                object o = null;
                if(_enumerator == null)
                    o = _recordList[_primaryLayer.CurrentRow.Oid];
                else
                    o = _recordList[_enumerator.Oid];

                if (o == null)
                    return false;
                else
                    return (bool)o;
            }
        }

        public override ExpressionType ExpressionType
        {
            get
            {
                return ExpressionType.Boolean;
            }
        }

        
        /// <summary>
        /// Passes no enumerator, so the scan uses the primary layer's own cursor.
        /// </summary>
        public QueryVectorExpr(ParameterCollection Parameters, Expression filter)
            : this(Parameters, filter, null)
        {
        }

        public QueryVectorExpr(ParameterCollection Parameters, Expression filter, IShapeEnumerator enumerator)
            :base(Parameters)
        {
            _enumerator = enumerator;
            _filter = filter;
            // A filter that is not Boolean is dropped, so matches then depend on the spatial test
            // alone.
            if (_filter !=null && _filter.ExpressionType != ExpressionType.Boolean)
                _filter = null;

            bool paramInvalid = false;
            // Accepts exactly three parameters: the primary layer as a ShapeExpr, a
            // SpatialRelationExpr, and a VectorExpr.
            if (Parameters == null || Parameters.Count != 3)
                paramInvalid = true;
            else
            {
                if (!(Parameters[0] is ShapeExpr))
                    paramInvalid = true;
                else if (!(Parameters[1] is SpatialRelationExpr))
                    paramInvalid = true;
                else if (!(Parameters[2] is VectorExpr))
                    paramInvalid = true;                
            }
            
            if (paramInvalid)
                Globals.GisError(String.Format(Strings.Expression_InvalidParams, "QUERY_VECTOR"));

            _primaryLayer = ((ShapeExpr)Param(0)).Layer;
            _recordList = new SparseArray(1);

            BaseShape thisShape;
            SpatialRelation relation = (SpatialRelation)Param(1).AsInteger;
            Vector parentVector = ((VectorExpr)Param(2)).Vector;
            BaseShape itsShape; 
            bool query;

            VectorType vType = ((VectorExpr)Param(2)).VectorType;
            double buffwidth = ((VectorExpr)Param(2)).BufferWidth;
            if (vType == VectorType.Polygon)
            {
                // A polygon ring is closed when its ends differ, so points A, B, C become A, B, C,
                // A, and the shape is sized from the count that includes the added point.
                if (!Globals.EqualPoint2D(parentVector[0], parentVector[parentVector.Count - 1]))
                    parentVector.Add(parentVector[0]);            
                thisShape = new PolygonShape(parentVector.Count);
                thisShape.Points.CopyFrom(parentVector);
            }
            else if (vType == VectorType.Buffer)
            {
                // A buffer copies the vector into a polyline and builds a buffer shape around it
                // using the VectorExpr's BufferWidth.
                BaseShape linePoly = new PolylineShape(parentVector.Count);
                linePoly.Points.CopyFrom(parentVector);
                thisShape = Globals.CreateBufferFromShape(linePoly, 50, buffwidth);
            }
            else
            {
                thisShape = new PolylineShape(parentVector.Count);
                thisShape.Points.CopyFrom(parentVector);
            }

            // Restricts the scan to rows whose bounds pass a filter built from the test shape's
            // bounds; the finally below cancels it even if a test throws.
            if (_enumerator == null)
                _primaryLayer.SetGraphicFilter(thisShape.Bounds);
            else
                _enumerator.SetGraphicFilter(thisShape.Bounds, false);
           
            try
            {       
                if (_enumerator == null)
                    _primaryLayer.First();
                else
                    _enumerator.Reset();

                // On the layer path every branch calls Next itself before continuing, while the
                // enumerator path advances only through MoveNext.
                while (_enumerator == null ? !_primaryLayer.Eof() : _enumerator.MoveNext())
                {
                    if (_enumerator == null)
                    {
                        if (_primaryLayer.CurrentRow.IsDeleted)
                        {
                            _primaryLayer.Next();
                            continue;
                        }
                    }
                    else
                    {
                        if (_enumerator.IsDeleted)
                            continue;
                    }

                    itsShape = _enumerator == null ? _primaryLayer.CurrentRow.LoadShape() : _enumerator.LoadShape();                

                    if (itsShape == null)
                    {
                        if (_enumerator == null)
                            _primaryLayer.Next();
                        continue;
                    }

                    query = false;
                    // FullyContains, Contains, Intersects, Outside and FullyOutside ask the row's
                    // shape about the vector shape; FullyContained, Contained and ContainsCentroid
                    // ask the vector shape about the row's shape. Any other relation leaves query
                    // false.
                    switch (relation)
                    {
                        case SpatialRelation.FullyContains:
                            {
                                query = itsShape.FullyContains(thisShape);
                                break;
                            }
                        case SpatialRelation.Contains:
                            {
                                query = itsShape.Contains(thisShape);
                                break;
                            }
                        case SpatialRelation.FullyContained:
                            {
                                query = thisShape.FullyContains(itsShape);
                                break;
                            }
                        case SpatialRelation.Contained:
                            {
                                query = thisShape.Contains(itsShape);
                                break;
                            }
                        case SpatialRelation.Intersects:
                            {
                                query = itsShape.Intersects(thisShape);
                                break;
                            }
                        case SpatialRelation.ContainsCentroid:
                            {
                                query = thisShape.ContainsCentroid(itsShape);
                                break;
                            }
                        case SpatialRelation.Outside:
                            {
                                query = itsShape.Outside(thisShape);
                                break;
                            }
                        case SpatialRelation.FullyOutside:
                            {
                                query = itsShape.FullyOutside(thisShape);
                                break;
                            }                           
                    }

                    int oid;
                    if (query) 
                    {
                        oid = _enumerator == null ? _primaryLayer.CurrentRow.Oid : _enumerator.Oid;
                        // Only true is written, so a row that fails the filter gets no entry and
                        // reads as false in AsBoolean.
                        if (_filter != null)
                        {
                            if (_filter.AsBoolean)
                                _recordList[oid] = true;
                        }
                        else
                            _recordList[oid] = true; 
                    }

                    if (_enumerator == null)
                        _primaryLayer.Next();
                }
            }
            finally
            {
                if (_enumerator == null)
                    _primaryLayer.CancelFilter();
                else
                    _enumerator.CancelFilter();
            }            
        }
    }
}
