/*
 * Expression nodes that evaluate values from shapes and from conditions. TypeCast reports a target
 * type, but it reads and converts its value from its first parameter. ShapeExpr stands for the
 * shape of the current row, taken from a shape enumerator or from its layer's current row.
 * ShapeOpExpr takes a ShapeExpr as its first parameter, borrows that layer, and loads the same
 * shape to compute an area, perimeter, extent, centroid or text. CaseWhenElseExpr keeps its WHEN
 * conditions as its own parameters, with a parallel list of THEN values. It checks types on every
 * read and returns the branch for the first true condition.
 */
using Lorbefen.MediaGis.Core;
using System;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.Core.Expressions
{
	/// <summary>
	/// Summary description for TypeCast.
	/// </summary>
	public class TypeCast : Function
	{
		/// <summary>
		/// The type this cast reports as its ExpressionType. The value itself always comes from the
		/// first parameter.
		/// </summary>
		private ExpressionType Operator;

		public override string AsString
		{
			// Text is not converted: the first parameter's own string form is returned whatever
			// the target type.
			get{ return Param(0).AsString; }
		}

		public override double AsFloat
		{
			get
			{

				if (Param(0).ExpressionType == ExpressionType.String)
				{					
					return Convert.ToDouble(Param(0).AsString);
				}
				else
					return Param(0).AsFloat;
				}
		}

		public override int AsInteger
		{
			get
			{
				if (Param(0).ExpressionType == ExpressionType.String)
				{
					return Convert.ToInt32(Param(0).AsString);
				}
				else if (Param(0).ExpressionType == ExpressionType.Float)
				{
					// Convert.ToInt32 rounds a double to the nearest integer, and halves go to the
					// even one: 2.5 gives 2 and 3.5 gives 4.
					return Convert.ToInt32(Param(0).AsFloat);
				}
				else
					return Param(0).AsInteger;
			}
		}

		public override bool AsBoolean
		{
			get
			{						
				return Param(0).AsBoolean;
			}
		}

		public override ExpressionType ExpressionType
		{
			get
			{
				return Operator;
			}
		}

		public TypeCast(ParameterCollection aParameters, ExpressionType aOperator)
			:base(aParameters)
		{
			Operator = aOperator;
		}
	}


	public class ShapeOpExpr : Function
	{
		/// <summary>
		/// The layer taken from the ShapeExpr first parameter. Its current row is used when no
		/// enumerator is supplied, and its name is the LayerName result.
		/// </summary>
		private Layer _layer;
		private ShapeOperator _operator;
		/// <summary>
		/// An optional shape source. When set, it is used instead of the layer's current row in
		/// both AsString and AsFloat.
		/// </summary>
		private IShapeEnumerator _enumerator;

		public override string AsString
		{
			get
			{
				BaseShape shape;
				// Only Type, LayerName and PointsList give text here, the same three that
				// ExpressionType reports as String. Every other operator formats the number from
				// AsFloat.
				switch (_operator)
				{
					case ShapeOperator.Type:
					case ShapeOperator.LayerName:
					case ShapeOperator.PointsList:
						if (_enumerator == null)
							shape = _layer.CurrentRow.LoadShape();
						else
							shape = _enumerator.LoadShape();
						// A row without a shape gives empty text rather than an error.
						if (shape == null)
							return string.Empty;

						switch (_operator)
						{
							case ShapeOperator.Type:
								int typCode;
								// The type code is the shape's ShapeIndex, written as decimal
								// text.
								typCode = shape.ShapeIndex;
								return typCode.ToString();
							case ShapeOperator.LayerName:
								return _layer.Name;
							case ShapeOperator.PointsList:
								return shape.Points.ToString();
							default:
								return string.Empty;
						}
					case ShapeOperator.Color:
					case ShapeOperator.FillColor:
					default:
						return AsFloat.ToString();
				}
			}
		}

		/// <summary>
		/// Copies the shape's bounding corners: emin holds the minimum X and Y, emax the maximum X
		/// and Y.
		/// </summary>
		private void CalcMaxMin(BaseShape shape, out PointReal emin, out PointReal emax)
		{
			emin = shape.Bounds.Emin;
			emax = shape.Bounds.Emax;
		}

		public override double AsFloat
		{
			get
			{
				PointReal emin,
					emax,
					pt;
				BaseShape shape;
				if (_enumerator == null)
					shape = _layer.CurrentRow.LoadShape();
				else
					shape = _enumerator.LoadShape();
				// A row without a shape gives 0 for every numeric operator.
				if (shape == null)
					return 0;

				switch (_operator)
				{
					case ShapeOperator.Area:
						return shape.Area;
					case ShapeOperator.Perimeter:
						return shape.Perimeter;
					case ShapeOperator.MaxExtentX:
						CalcMaxMin(shape, out emin, out emax);
						return emax.X;
					case ShapeOperator.MaxExtentY:
						CalcMaxMin(shape, out emin, out emax);
						return emax.Y;
					case ShapeOperator.MinExtentX:
						CalcMaxMin(shape, out emin, out emax);
						return emin.X;
					case ShapeOperator.MinExtentY:
						CalcMaxMin(shape, out emin, out emax);
						return emin.Y;
					case ShapeOperator.CentroidX:
						// Centroid writes both coordinates through out arguments directly into the
						// fields of the local pt struct.
						shape.Centroid(out pt.X, out pt.Y);
						return pt.X;
					case ShapeOperator.CentroidY:
						shape.Centroid(out pt.X, out pt.Y);
						return pt.Y;
					// Color and FillColor have no numeric value here and read as 0.
					case ShapeOperator.Color:
						return 0;
					case ShapeOperator.FillColor:
						return 0;
					default:
						return 0;
				}
			}
		}

		public override int AsInteger
		{
			get
			{
				// Integer reads ignore the operator and always return 0. Numeric results are
				// available only through AsFloat.
				return 0;
			}
		}

		public override ExpressionType ExpressionType
		{
			get
			{
				// Reports String for exactly the three operators that AsString renders as text.
				// All others are Float and are read through AsFloat.
				switch (_operator)
				{
					case ShapeOperator.Type:
					case ShapeOperator.LayerName:
					case ShapeOperator.PointsList:
						return ExpressionType.String;
					case ShapeOperator.Color:
					case ShapeOperator.FillColor:
					default:
						return ExpressionType.Float;
				}
			}
		}

		public ShapeOpExpr(ParameterCollection parameters, ShapeOperator op)
			: this(parameters, op, null)
		{
		}

		public ShapeOpExpr(ParameterCollection parameters, ShapeOperator op, IShapeEnumerator enumerator)
			: base(parameters)
		{
			_operator = op;
			// The first parameter must be a ShapeExpr; any other expression makes this cast throw
			// InvalidCastException.
			Expression param = parameters[0];
			_layer = ((ShapeExpr)param).Layer;
			_enumerator = enumerator;
		}
	}


	public class ShapeExpr : Function
	{
		/// <summary>
		/// When set, supplies the shape index instead of the layer's current row.
		/// </summary>
		private IShapeEnumerator _enumerator;
		private Layer _layer;

		/// <summary>
		/// Read by ShapeOpExpr's constructor to find the layer that the shape belongs to.
		/// </summary>
		public Layer Layer
		{
			get { return _layer; }
			set { _layer = value; }
		}

		public override string AsString
		{
			get
			{
				// Renders the shape's index in parentheses; for example, index 7 gives "(7)".
				if (_enumerator != null)
					return "(" + _enumerator.ShapeIndex.ToString() + ")";
				else
					return "(" + _layer.CurrentRow.ShapeIndex.ToString() + ")";
			}
		}

		public override ExpressionType ExpressionType
		{
			get
			{
				return ExpressionType.String;
			}
		}

		public ShapeExpr(ParameterCollection Parameters, Layer layer, IShapeEnumerator enumerator)
			: base(Parameters)
		{
			_layer = layer;
			_enumerator = enumerator;
		}

		public ShapeExpr(ParameterCollection Parameters, Layer layer)
			: this(Parameters, layer, null)
		{
		}
	}

	public class CaseWhenElseExpr : Function
	{
		/// <summary>
		/// THEN values parallel to the WHEN parameters: THEN item i is returned when WHEN item i is
		/// the first true condition.
		/// </summary>
		private ParameterCollection _thenParamList;
		/// <summary>
		/// Optional ELSE branch. When it is null and no WHEN is true, a read gives the type's
		/// default: empty text, 0 or false.
		/// </summary>
		private Expression _elseExpr;

		public override string AsString
		{
			get
			{
				// Types are checked on every read, before any branch is evaluated.
				this.CheckParameters();
				// WHEN conditions are tested in order and the first true one wins. For WHEN a THEN
				// 'x' WHEN b THEN 'y', with a false and b true, the result is 'y'.
				for (int i = 0; i < this.ParameterCount; i++)
				{
					if (this.Param(i).AsBoolean)
						return _thenParamList.AsString(i);
				}
				if (_elseExpr == null)
					return string.Empty;
				else
					return _elseExpr.AsString;
			}
		}

		public override double AsFloat
		{
			get
			{
				this.CheckParameters();
				for (int i = 0; i < this.ParameterCount; i++)
				{
					if (this.Param(i).AsBoolean)
						return _thenParamList.AsFloat(i);
				}
				if (_elseExpr == null)
					return 0;
				else
					return _elseExpr.AsFloat;
			}
		}

		public override int AsInteger
		{
			get
			{
				this.CheckParameters();
				for (int i = 0; i < this.ParameterCount; i++)
				{
					if (this.Param(i).AsBoolean)
						return _thenParamList.AsInteger(i);
				}
				if (_elseExpr == null)
					return 0;
				else
					return _elseExpr.AsInteger;
			}
		}

		public override bool AsBoolean
		{
			get
			{
				this.CheckParameters();
				for (int i = 0; i < this.ParameterCount; i++)
				{
					if (this.Param(i).AsBoolean)
						return _thenParamList.AsBoolean(i);
				}
				if (_elseExpr == null)
					return false;
				else
					return _elseExpr.AsBoolean;
			}
		}

		public override ExpressionType ExpressionType
		{
			get
			{
				// The whole CASE takes the type of its first THEN value, so the THEN list must
				// hold at least one item.
				return (_thenParamList.ExpressionType(0));
			}
		}

		/// <summary>
		/// Passes an error to Globals.GisError for each WHEN that is not Boolean. It does the same
		/// for each later THEN value, and for the ELSE value, that cannot be read as the first THEN
		/// value's type.
		/// </summary>
		private void CheckParameters()
		{
			int i;
			for (i = 0; i < this.ParameterCount; i++)
			{
				if (this.Param(i).ExpressionType != ExpressionType.Boolean)
				{
					Globals.GisError(string.Format(Strings.Expression_CaseNotBool));
				}
			}
			for (i = 1; i < _thenParamList.Count; i++)
			{
				if (!_thenParamList[i].CanReadAs(_thenParamList[0].ExpressionType))
				{
					Globals.GisError(string.Format(Strings.Expression_Then));
				}
			}
			if ((_elseExpr != null) && !_elseExpr.CanReadAs(_thenParamList[0].ExpressionType))
			{
				Globals.GisError(string.Format(Strings.Expression_Then));
			}

		}

		public CaseWhenElseExpr(ParameterCollection WhenParamList, ParameterCollection thenParamList, Expression elseExpr)
			: base(WhenParamList)
		{
			_thenParamList = thenParamList;
			_elseExpr = elseExpr;
		}
	}


}
