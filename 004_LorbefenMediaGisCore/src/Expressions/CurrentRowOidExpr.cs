using System;

namespace Lorbefen.MediaGis.Core.Expressions
{
	/// <summary>
	/// Expression function that returns the Oid of the current row.
	/// </summary>
	public class CurrentRowOidExpr : Function
	{
		IShapeEnumerator _enumerator;
		Layer _layer;

		// Integer Overloading, this is important since this value needs to be passed to the Drawshape
		public override int AsInteger
		{
			get
			{
				// When an enumerator is given, its Oid takes precedence. Otherwise the layer's
				// current row supplies the Oid, so the layer must not be null in that case.
				if (_enumerator != null)
					return _enumerator.Oid;

				return _layer.CurrentRow.Oid; // Takes the Oid from the data item
			}
		}

		// ExpressionType Override, return Integer as Default
		public override ExpressionType ExpressionType
		{
			get
			{
				return ExpressionType.Integer;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Parameters"></param>
		public CurrentRowOidExpr(ParameterCollection Parameters, Layer layer) : this(Parameters, layer, null)
		{
		}

		/// <summary>
		/// Constructor for Enumerator Version
		/// </summary>
		/// <param name="Parameters"></param>
		public CurrentRowOidExpr(ParameterCollection Parameters, Layer layer, IShapeEnumerator enumerator) : base(Parameters)
		{
			_layer = layer;
			_enumerator = enumerator;
		}
	}
}
