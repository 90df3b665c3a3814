using System;

namespace Lorbefen.MediaGis.Core.Expressions
{
	/// <summary>
	/// Text functions. Param 0 is the text; Substring takes a zero-based start and an optional
	/// length, IndexOf the text to find (-1 when absent). Length and IndexOf are integers, the
	/// rest text.
	/// </summary>
	public class StringExpression : Function
	{
		private StringFunction Operator;

		private void CheckParameters()
		{
			bool valid;
			switch (this.Operator)
			{
				case StringFunction.Substring:
					valid = (this.ParameterCount == 2 || this.ParameterCount == 3) && this.Param(1).CanReadAs(ExpressionType.Integer) &&
						(this.ParameterCount == 2 || this.Param(2).CanReadAs(ExpressionType.Integer));
					break;
				case StringFunction.IndexOf:
					valid = this.ParameterCount == 2;
					break;
				default:
					valid = this.ParameterCount == 1;
					break;
			}
			if (!valid) Globals.GisError(String.Format(StringManager.Strings.Expression_InvalidParams, this.Operator));
		}

		public override string AsString
		{
			get
			{
				string s = this.Param(0).AsString;
				switch (this.Operator)
				{
					case StringFunction.Upper:
						return s.ToUpper();
					case StringFunction.Lower:
						return s.ToLower();
					case StringFunction.LTrim:
						return s.TrimStart();
					case StringFunction.RTrim:
						return s.TrimEnd();
					case StringFunction.Trim:
						return s.Trim();
					case StringFunction.Substring:
						// Start and length are kept inside the text, so reading past its end gives
						// what is there instead of failing.
						int start = Math.Min(Math.Max(this.Param(1).AsInteger, 0), s.Length);
						int length = s.Length - start;
						if (this.ParameterCount > 2)
							length = Math.Min(Math.Max(this.Param(2).AsInteger, 0), length);
						return s.Substring(start, length);
				}
				return base.AsString;
			}
		}

		public override int AsInteger
		{
			get
			{
				switch (this.Operator)
				{
					case StringFunction.Length:
						return this.Param(0).AsString.Length;
					case StringFunction.IndexOf:
						return this.Param(0).AsString.IndexOf(this.Param(1).AsString);
				}
				return base.AsInteger;
			}
		}

		public override ExpressionType ExpressionType
		{
			get
			{
				if (this.Operator == StringFunction.Length || this.Operator == StringFunction.IndexOf)
					return ExpressionType.Integer;
				return ExpressionType.String;
			}
		}

		public StringExpression(ParameterCollection aParameters, StringFunction aOperator)
			: base(aParameters)
		{
			this.Operator = aOperator;
			CheckParameters();
		}
	}
}
