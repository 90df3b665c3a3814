using System.Drawing;

namespace Lorbefen.MediaGis.Core.Expressions
{
	/// <summary>
	/// Expression function that builds a color value.
	/// </summary>
	/// <remarks> 
	/// This expression is used with the Classification Mechanism; It create an 
	/// "ARGB" value from 3 given numeric expression.
	/// </remarks>
	public class ArgbExpr : Function
	{
		public ArgbExpr(ParameterCollection Parameters) : base(Parameters)
		{
		}
		
		//  Always return an Integer Representing the ARGB Value
		public override int AsInteger
		{
			get
			{
				// The three parameters become the red, green and blue components of an opaque
				// color. Color.FromArgb throws if any of them is outside 0 to 255.
				return Color.FromArgb(Param(0).AsInteger, Param(1).AsInteger, Param(2).AsInteger).ToArgb();
			}
		}
		// ExpressionType for this function is integer
		public override ExpressionType ExpressionType
		{
			get
			{
				return ExpressionType.Integer;
			}
		}
	}
}
