/*
 * Evaluates a spatial query of one layer against shapes taken from a second source and exposes the
 * result as a per-row Boolean. The constructor checks the parameters and picks a source kind from
 * them. For every compare shape it loads, it calls DoQuery, which scans the primary layer, or the
 * supplied enumerator, inside that shape's bounds and marks each matching row's oid in _oidList.
 * Marks are only ever set to true, so the result is the union over all compare shapes. AsBoolean
 * is read afterwards, once per row, by looking up the current row's oid, so all querying is done
 * at construction.
 */
using System;
using System.Collections;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.Core.Expressions
{
    public class QueryLayerExpr: Function
    {
        /// <summary>
        /// When not null, this replaces the primary layer's own cursor for filtering, for scanning
        /// and for reading the current oid in AsBoolean.
        /// </summary>
        private IShapeEnumerator _enumerator;
        /// <summary>
        /// Maps a primary-layer oid to true for rows that matched; AsBoolean treats an oid whose
        /// entry is null as not matched.
        /// </summary>
        private SparseArray _oidList;
        private Layer _primaryLayer;

        /// <summary>
        /// Lets another QUERY_LAYER expression use these matches as its compare source, reading the
        /// entries as oid keys with Boolean values.
        /// </summary>
        public SparseArray RecordList
        {
            get { return _oidList; }
        }

        public Layer PrimaryLayer { get { return _primaryLayer; } }
        public override bool AsBoolean
        {
            get 
            {                
                // Reads the oid of the row the caller is on, from the enumerator if one was given,
                // else from the primary layer's current row; an oid with no entry yields false.
                object o = _oidList[_enumerator == null ? _primaryLayer.CurrentRow.Oid : _enumerator.Oid];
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
        /// Scans only rows whose bounds pass the graphic filter built from testShape's bounds, then
        /// runs the exact relation test on each; the filter is cancelled in finally even when a
        /// test throws, so the layer or enumerator is not left filtered.
        /// </summary>
        private void DoQuery(BaseShape testShape, SpatialRelation relation)
        {
            if (_enumerator == null)
            {
                _primaryLayer.SetGraphicFilter(testShape.Bounds);
                _primaryLayer.First();
            }
            else
            {
                _enumerator.SetGraphicFilter(testShape.Bounds, false);
                _enumerator.Reset();
            }
            
            try
            {    
                BaseShape thisShape;
                // The layer path advances by calling Next itself on every branch before
                // continuing, while the enumerator path advances only through MoveNext; a branch
                // that skipped Next would keep testing the same row.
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

                    // Rows without a shape are skipped and never marked.
                    thisShape = _enumerator == null ? _primaryLayer.CurrentRow.LoadShape() : _enumerator.LoadShape();
                    if (thisShape == null)
                    {
                        if (_enumerator == null)
                            _primaryLayer.Next();
                        continue;
                    }
                    
                    bool query = false;
                    // FullyContains, Contains, Intersects, Outside and FullyOutside ask the row's
                    // shape about testShape; FullyContained, Contained and ContainsCentroid ask
                    // testShape about the row's shape. Any other relation leaves query false, so
                    // nothing is marked.
                    switch (relation)
                    {
                        case SpatialRelation.FullyContains:
                        {
                            query = thisShape.FullyContains(testShape);
                            break;
                        }
                        case SpatialRelation.Contains:
                        {
                            query = thisShape.Contains(testShape);
                            break;
                        }
                        case SpatialRelation.FullyContained:
                        {
                            query = testShape.FullyContains(thisShape);
                            break;
                        }
                        case SpatialRelation.Contained:
                        {
                            query = testShape.Contains(thisShape);
                            break;
                        }
                        case SpatialRelation.Intersects:
                        {
                            query = thisShape.Intersects(testShape);
                            break;
                        }
                        case SpatialRelation.ContainsCentroid:
                        {
                            query = testShape.ContainsCentroid(thisShape);
                            break;
                        }
                        case SpatialRelation.Outside:
                        {
                            query = thisShape.Outside(testShape);
                            break;
                        }
                        case SpatialRelation.FullyOutside:
                        {
                            query = thisShape.FullyOutside(testShape);
                            break;
                        }

                    }

                    int oid;
                    if (query) 
                    {
                        oid = _enumerator == null ? _primaryLayer.CurrentRow.Oid : _enumerator.Oid;
                        // Only true is ever written, so a row matched by an earlier compare shape
                        // stays matched when later compare shapes do not match it.
                        _oidList[oid] = true;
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

        /// <summary>
        /// Expects the primary layer as a ShapeExpr, a spatial relation, and a compare source: a
        /// ShapeExpr, a QueryVectorExpr, QueryLayerExpr or QueryScopeExpr, or integer record ids
        /// that follow a ShapeExpr.
        /// </summary>
        public QueryLayerExpr(ParameterCollection Parameters, IShapeEnumerator enumerator)
            : base(Parameters)
        {
            _enumerator = enumerator;
            queryLayerKind kind;
            int i;
            BaseShape compareShape;
            SpatialRelation relation;
            Layer secondLayer;
            bool paramInvalid = false;
            
            if (Parameters != null)
            {
                if (Parameters.Count != 3 || !(Parameters[0] is ShapeExpr) || !(Parameters[1] is SpatialRelationExpr) ||
                    (Parameters.ExpressionType(2) != ExpressionType.Integer && !(Parameters[2] is ShapeExpr) &&
                     !(Parameters[2] is QueryVectorExpr) && !(Parameters[2] is QueryLayerExpr) &&
                     !(Parameters[2] is QueryScopeExpr)))
                {
                    // When the three-parameter form does not match and more than three parameters
                    // are given, only the parameters from index 3 onward are checked, and each of
                    // them must be an Integer.
                    if (Parameters.Count > 3)
                    {
                        for (i = 3; i < Parameters.Count; i++)
                        {
                            if (Parameters.ExpressionType(i) != ExpressionType.Integer)
                            {
                                paramInvalid = true;
                                break;
                            }
                        }
                    }
                    else
                        paramInvalid = true;
                }
            }
            else
                paramInvalid = true;
            
            if (paramInvalid)
                Globals.GisError(String.Format(Strings.Expression_InvalidParams, "QUERY_LAYER"));
            
            kind = queryLayerKind.FixedRecords;
            secondLayer = null;
            // Four parameters with a Boolean third and an Integer fourth select ComplexExpression,
            // whose third parameter is then read as a QueryLayerExpr; any other longer list is
            // treated as a layer followed by record ids.
            if (Parameters.Count > 3)
            {
                if (Parameters.Count == 4 && Parameters.ExpressionType(2) == ExpressionType.Boolean &&
                    Parameters.ExpressionType(3) == ExpressionType.Integer)
                    kind = queryLayerKind.ComplexExpression;
                else
                    kind = queryLayerKind.FixedRecords;
            }
            else if (Parameters.Count == 3)
            {
                // With exactly three parameters the kind follows the type of the third parameter;
                // an Integer there passes the check above but matches none of these tests, so it
                // reports ErrThirdParam.
                if (Param(2) is ShapeExpr)
                    kind = queryLayerKind.AllRecords;
                else if (Param(2) is QueryVectorExpr)
                    kind = queryLayerKind.QueryVector;
                else if (Param(2) is QueryScopeExpr)
                    kind = queryLayerKind.QueryScope;
                else if (Param(2) is QueryLayerExpr)
                    kind = queryLayerKind.QueryLayer;
                else
                    Globals.GisError(Strings.Expression_ErrThirdParam);
            }

            _primaryLayer = ((ShapeExpr)Param(0)).Layer;
            _oidList = new SparseArray(1);

            relation = (SpatialRelation)Param(1).AsInteger;

            switch (kind)
            {
                // Example: parameters (A, relation, B, 5, 9) load B's records 5 and 9 and run one
                // scan of A for each loaded shape; an id that loads no shape is skipped.
                case queryLayerKind.FixedRecords:
                    secondLayer = ((ShapeExpr)Param(2)).Layer;
                    for (i = 3; i < ParameterCount; i++)
                    {
                        compareShape = secondLayer.LoadShape(Param(i).AsInteger);
                        if (compareShape == null)
                            continue;
                        DoQuery(compareShape, relation);
                    }
                    break;
                case queryLayerKind.AllRecords:
                    secondLayer = ((ShapeExpr)Param(2)).Layer;
                    secondLayer.First();
                    while (!secondLayer.Eof())
                    {
                        // The continue statements still pass through finally, so Next runs for
                        // deleted rows and for rows without a shape, and the loop always advances.
                        try
                        {
                            if (secondLayer.CurrentRow.IsDeleted) // Ignore deleted rows.
                                continue;
                            
                            compareShape = secondLayer.CurrentRow.LoadShape();
                            if (compareShape == null)
                                continue;

                            DoQuery(compareShape, relation);
                        }
                        finally
                        {
                            secondLayer.Next();
                        }
                    }
                    break;
                case queryLayerKind.QueryVector:
                case queryLayerKind.QueryScope:
                case queryLayerKind.QueryLayer:
                case queryLayerKind.ComplexExpression:
                    {
                        SparseArray idList;

                        if (kind == queryLayerKind.QueryVector)
                        {
                            secondLayer = ((QueryVectorExpr)Param(2)).PrimaryLayer;
                            idList = ((QueryVectorExpr)Param(2)).RecordList;
                        }
                        else if (kind == queryLayerKind.QueryScope)
                        {
                            secondLayer = ((QueryScopeExpr)Param(2)).PrimaryLayer;
                            idList = ((QueryScopeExpr)Param(2)).RecordList;
                        }
                        else if (kind == queryLayerKind.QueryLayer || kind == queryLayerKind.ComplexExpression)
                        {
                            // ComplexExpression shares this branch with QueryLayer and reuses the
                            // matches of the nested QUERY_LAYER expression.
                            secondLayer = ((QueryLayerExpr)Param(2))._primaryLayer;
                            idList = ((QueryLayerExpr)Param(2)).RecordList;
                        }
                        else
                            break;

                        // Each entry is a DictionaryEntry with an oid of secondLayer as its key
                        // and a Boolean as its value; only entries set to true supply a compare
                        // shape, loaded by that oid, and oids that load nothing are skipped.
                        System.Collections.IEnumerator e = idList.GetEnumerator();
                        e.Reset();
                        while (e.MoveNext())
                        {
                            object o = e.Current;
                            System.Collections.DictionaryEntry d = (System.Collections.DictionaryEntry)o;
                            if ((bool)d.Value)
                            {
                                compareShape = secondLayer.LoadShape((int)((System.Collections.DictionaryEntry)o).Key);
                                if (compareShape == null)
                                    continue;
                                DoQuery(compareShape, relation);
                            }
                        }
                        break;
                    }
            }
        }
    }
}
