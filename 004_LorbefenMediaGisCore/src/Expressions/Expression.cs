using System;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.Core.Expressions
{
	/// <summary>
	/// Base of every node of a parsed expression. A node says which type it yields through
	/// ExpressionType and overrides the accessor of that type; the other accessors convert from it.
	/// The types are ordered String, Float, Integer, Boolean, and a value can be read as any type
	/// that comes before its own (an Integer reads as Float or String, but a String only as String).
	/// </summary>
	public abstract class Expression
	{
		private bool _Descending;

		/// <summary>
		/// Set by the parser on an ORDER BY item followed by DESC.
		/// </summary>
		public bool Descending
		{
			get { return _Descending; }
			set { _Descending = value; }
		}

		public abstract ExpressionType ExpressionType
		{
			get;
		}

		public virtual string AsString
		{
			get
			{
				switch (ExpressionType)
				{
					case ExpressionType.Float:
						return AsFloat.ToString();
					case ExpressionType.Integer:
						return AsInteger.ToString();
					case ExpressionType.Boolean:
						return AsBoolean.ToString();
					default:
						InternalError(1);
						return string.Empty;
				}
			}
		}

		public virtual double AsFloat
		{
			get
			{
				switch (ExpressionType)
				{
					case ExpressionType.Integer:
						return AsInteger;
					case ExpressionType.Boolean:
						return AsBoolean ? 1 : 0;
					case ExpressionType.String:
						Globals.GisError(Strings.Expression_WrongFloat);
						return 0;
					default:
						InternalError(2);
						return 0;
				}
			}
		}

		public virtual int AsInteger
		{
			get
			{
				switch (ExpressionType)
				{
					case ExpressionType.Float:
						// A float read as integer is truncated toward zero.
						return (int)AsFloat;
					case ExpressionType.Boolean:
						return AsBoolean ? 1 : 0;
					case ExpressionType.String:
						Globals.GisError(Strings.Expression_WrongInt);
						return 0;
					default:
						InternalError(3);
						return 0;
				}
			}
		}

		public virtual bool AsBoolean
		{
			get
			{
				switch (ExpressionType)
				{
					case ExpressionType.Float:
						return AsFloat != 0;
					case ExpressionType.Integer:
						return AsInteger != 0;
					case ExpressionType.String:
						Globals.GisError(Strings.Expression_Bool);
						return false;
					default:
						InternalError(4);
						return false;
				}
			}
		}

		/// <summary>
		/// True when this value can be read as aType without loss of meaning.
		/// </summary>
		public bool CanReadAs(ExpressionType aType)
		{
			return (int)ExpressionType >= (int)aType;
		}

		/// <summary>
		/// The type both operands can be read as: the earlier of the two in the type order, so an
		/// Integer with a Float gives Float and anything with a String gives String.
		/// </summary>
		public static ExpressionType CommonType(ExpressionType aType1, ExpressionType aType2)
		{
			return (int)aType1 < (int)aType2 ? aType1 : aType2;
		}

		/// <summary>
		/// The type an operator yields on operands of the given common type; an operator that does
		/// not apply to that type is reported and yields the operand type.
		/// </summary>
		protected ExpressionType ResultType(Operator aOperator, ExpressionType aOperandType)
		{
			switch (aOperator)
			{
				case Operator.EQ:
				case Operator.NEQ:
				case Operator.LT:
				case Operator.GT:
				case Operator.LTE:
				case Operator.GTE:
					return ExpressionType.Boolean;
				case Operator.Plus:
					if (aOperandType != ExpressionType.Boolean)
						return aOperandType;
					break;
				case Operator.Minus:
				case Operator.Mult:
					if (aOperandType == ExpressionType.Float || aOperandType == ExpressionType.Integer)
						return aOperandType;
					break;
				case Operator.Divide:
				case Operator.Exp:
					if (aOperandType == ExpressionType.Float || aOperandType == ExpressionType.Integer)
						return ExpressionType.Float;
					break;
				case Operator.Div:
				case Operator.Mod:
				case Operator.Shl:
				case Operator.Shr:
					if (aOperandType == ExpressionType.Integer)
						return ExpressionType.Integer;
					break;
				case Operator.Not:
				case Operator.And:
				case Operator.Or:
				case Operator.Xor:
					// Bitwise on integers, logical on booleans.
					if (aOperandType == ExpressionType.Integer || aOperandType == ExpressionType.Boolean)
						return aOperandType;
					break;
			}
			Globals.GisError(Strings.Expression_OpIncompatible + ": " + aOperator);
			return aOperandType;
		}

		protected void InternalError(int code)
		{
			Globals.GisError(String.Format("Internal expression error {0}", code));
		}
	}
}
