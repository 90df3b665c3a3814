using System;

namespace Lorbefen.MediaGis.Core.Expressions
{
	/// <summary>
	/// format(value, pattern): the value as text through a .NET format pattern, e.g.
	/// format(Area(shape), "0.00"). Text values are returned as they are.
	/// </summary>
	public class FormatExpr : Function
	{
		public override string AsString
		{
			get
			{
				string pattern = Param(1).AsString;
				switch (Param(0).ExpressionType)
				{
					case ExpressionType.Float:
						return Param(0).AsFloat.ToString(pattern);
					case ExpressionType.Integer:
						return Param(0).AsInteger.ToString(pattern);
					default:
						return Param(0).AsString;
				}
			}
		}

		public override ExpressionType ExpressionType
		{
			get { return ExpressionType.String; }
		}

		public FormatExpr(ParameterCollection Parameters) : base(Parameters)
		{
			if (ParameterCount != 2)
				Globals.GisError(String.Format(StringManager.Strings.Expression_InvalidParams, "FORMAT"));
		}
	}
}
