/*
 * Precomputes which rows of a layer meet a Boolean condition. The constructor rewinds the layer's
 * own cursor or a supplied IShapeEnumerator, visits each non-deleted row, evaluates the second
 * parameter there and stores true under the row's Oid. AsBoolean looks up the Oid of the same
 * cursor source, so it answers for whatever row that cursor is on.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

using Lorbefen.MediaGis.Core.Expressions;

using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.Core.Expressions
{
	public class QueryScopeExpr : Function
	{
		IShapeEnumerator _enumerator;
		SparseArray _recordList;
		Layer _primaryLayer;

		public SparseArray RecordList
		{
			get
			{
				return _recordList;
			}
		}

		public Layer PrimaryLayer
		{
			get
			{
				return _primaryLayer;
			}
		}

		public override bool AsBoolean
		{
			get
			{
				// Unset Oids read back null and count as false: if Oids 3 and 7 matched, Oid 7
				// gives true and Oid 5 false.
				int oid = (_enumerator == null) ? PrimaryLayer.CurrentRow.Oid : _enumerator.Oid;
				object o = this.RecordList[oid];
				if (o == null)
				{
					return false;
				}
				return (bool)o;
			}
		}

		public override ExpressionType ExpressionType
		{
			get
			{
				return Lorbefen.MediaGis.Core.Expressions.ExpressionType.Boolean;
			}
		}
        /// <summary>
        /// A function to evaluating Query Scope expression. This is an internal construct for SVG Export.
        /// </summary>
        /// <param name="Parameters"></param>
        /// <param name="enumerator"></param>
		public QueryScopeExpr(ParameterCollection Parameters, IShapeEnumerator enumerator)
			: base(Parameters)
		{
			if ((Parameters == null)
				|| (Parameters.Count != 2)
				|| !(Parameters[0] is ShapeExpr)
				|| (Parameters.ExpressionType(1) != Lorbefen.MediaGis.Core.Expressions.ExpressionType.Boolean))
			{
                Globals.GisError(string.Format(StringManager.Strings.Expression_InvalidParams, "QUERY_LAYER"));
			}

			_enumerator = enumerator;
			_primaryLayer = ((ShapeExpr)Param(0)).Layer;
			_recordList = new SparseArray(1);

			if (_enumerator == null)
			{
				PrimaryLayer.First();
			}
			else
			{
				_enumerator.Reset();
			}

			// MoveNext advances the enumerator inside this test; the layer cursor moves only
			// through the explicit Next calls.
			while ((_enumerator == null) ? !PrimaryLayer.Eof() : _enumerator.MoveNext())
			{
				if (_enumerator == null)
				{
					if (PrimaryLayer.CurrentRow.IsDeleted)
					{
						// Without this Next the loop would stay on the deleted row forever.
						PrimaryLayer.Next();
						continue;
					}
				}
				else if (_enumerator.IsDeleted)
				{
					continue;
				}
				if (Param(1).AsBoolean)
				{
                    int key;
                    if (_enumerator == null)
                        key = _primaryLayer.CurrentRow.Oid;
                    else
                        key = _enumerator.Oid;
					_recordList[key] = true;
				}
				if (_enumerator == null)
				{
					PrimaryLayer.Next();
				}
			}
		}
	}
}
