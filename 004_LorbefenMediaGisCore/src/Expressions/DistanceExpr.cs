namespace Lorbefen.MediaGis.Core.Expressions
{
	/// <summary>
	/// Expression function that returns the distance between two points.
	/// </summary>
	public class DistanceExpr : Function
	{
		public DistanceExpr(ParameterCollection Parameters) : base(Parameters)
		{}

		//  Always return a Float Value
		public override double AsFloat
		{
			get
			{
				// The parameters are read as x1, y1, x2, y2, and the result is the distance
				// between (x1,y1) and (x2,y2).
				return Globals.Dist2D(Globals.Point2D(Param(0).AsFloat,Param(1).AsFloat),
					Globals.Point2D(Param(2).AsFloat,Param(3).AsFloat));
			}
		}
		// ExpressionType for this function is float
		public override ExpressionType ExpressionType
		{
			get
			{
				return ExpressionType.Float;
			}
		}
	}
}
