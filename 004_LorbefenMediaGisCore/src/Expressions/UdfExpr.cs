/*
 * Evaluates a call to a function the parser did not know by passing its name and arguments to the
 * data source's OnUdfSolve each time a value is requested, then converting the returned text to
 * the requested type. The object passed along is the enumerator's Oid when an enumerator was
 * given, else the layer's current row, else 0.
 */
using System;

namespace Lorbefen.MediaGis.Core.Expressions
{
	// happens when expression encounters an undefined identifier function during parsing an expression. If
	// the identifier is referring to UDF (User defined function) this class deals with it at runtime to provide
	// the evaluated result.

	public class UdfExpr : Function
	{
		private Layer _layer;
		private DataSource _dataSource;
		private string _identifier;
		private ExpressionType _dataType;

		/// <summary>
		/// May be null, in which case the layer's current row decides which object the function is
		/// evaluated for.
		/// </summary>
		private IShapeEnumerator _enumerator;

		public UdfExpr(ParameterCollection parameters, DataSource dataSource, Layer layer, string identifier, ExpressionType dataType)
			: this(parameters, dataSource, layer, identifier, dataType, null)
		{
		}

		public UdfExpr(ParameterCollection parameters, DataSource dataSource, Layer layer, string identifier, ExpressionType dataType, IShapeEnumerator enumerator)
			: base(parameters)
		{
			_layer = layer;
			_dataSource = dataSource;
			_identifier = identifier;
			_dataType = dataType;

			_enumerator = enumerator;
		}

		public override string AsString
		{
			get
			{
				// Returned unchanged when there is no data source; the other getters start from
				// "0" or "false" so their conversions still succeed in that case.
				string result = string.Empty;
				int oid = (_enumerator == null)? ((_layer != null)? _layer.CurrentRow.Oid : 0) : _enumerator.Oid;
				if (_dataSource != null)
					_dataSource.OnUdfSolve(_identifier, Parameters, _layer, oid, ref result, _enumerator);

				return result;
			}
		}

		public override double AsFloat
		{
			get
			{
				string result = "0";
				int oid = (_enumerator == null)? ((_layer != null)? _layer.CurrentRow.Oid : 0) : _enumerator.Oid;
				if (_dataSource != null)
					_dataSource.OnUdfSolve(_identifier, Parameters, _layer, oid, ref result, _enumerator);

				return Convert.ToDouble(result);
			}
		}

		public override int AsInteger
		{
			get
			{
				string result = "0";
				int oid = (_enumerator == null)? ((_layer != null)? _layer.CurrentRow.Oid : 0) : _enumerator.Oid;
				if (_dataSource != null)
					_dataSource.OnUdfSolve(_identifier, Parameters, _layer, oid, ref result, _enumerator);

				return Convert.ToInt32(result);
			}
		}

		public override bool AsBoolean
		{
			get
			{
				string result = "false";
				int oid = (_enumerator == null)? ((_layer != null)? _layer.CurrentRow.Oid : 0) : _enumerator.Oid;
				if (_dataSource != null)
					_dataSource.OnUdfSolve(_identifier, Parameters, _layer, oid, ref result, _enumerator);

				return Convert.ToBoolean(result);
			}
		}

		/// <summary>
		/// Reports the type given at construction, not one inferred from the handler's result.
		/// </summary>
		public override ExpressionType ExpressionType
		{
			get	{ return _dataType;	}
		}
	}
}
