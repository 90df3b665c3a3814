/*
 * Holds a vector, its vector type and a buffer width as a function expression whose type is
 * boolean and which is true when the vector has elements.
 */
namespace Lorbefen.MediaGis.Core.Expressions
{
	public class VectorExpr: Function
	{
		public VectorType VectorType;
		public double BufferWidth;
		public Vector Vector;

		public override bool AsBoolean 
		{
			get {return Vector.Count > 0;}
		}

		public VectorExpr(ParameterCollection Parameters, Vector vector, VectorType vectorType, double bufferWidth
			):base(Parameters)
		{
			// Allocates its own Vector sized to the source count, then fills it from the passed
			// vector.
			Vector = new Vector(vector.Count);
			Vector.CopyFrom(vector);
			VectorType = vectorType;
			BufferWidth = bufferWidth;
		}

		public override ExpressionType ExpressionType
		{
			get {return ExpressionType.Boolean;}
		}

	}
}
