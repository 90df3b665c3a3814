/*
 * Evaluates a node that joins two sub-expressions with one operator. The constructor takes the
 * common type of the two operands, and the node's result type comes from the operator together
 * with that type. Each As* getter then switches on the result type. It either computes the result
 * from the operands read in that type, or converts from the getter that fits the result type.
 * Operands are evaluated again on every read, because no result is cached.
 */
using System;

namespace Lorbefen.MediaGis.Core.Expressions
{
	/// <summary>
	/// BinaryOp - class for binary operations with expressions
	/// </summary>
	public class BinaryOp : Expression
	{
		private Expression Operand1;
		private Expression Operand2;
		private Operator   Operator;
		/// <summary>
		/// Fixed at construction from both operands' types; the result type is recomputed from it
		/// on each read.
		/// </summary>
		private ExpressionType OperandType;
		/// <summary>
		/// Evaluate as string
		/// </summary>
		public override string AsString
		{
			get
			{
				// For a String result, only Plus has a meaning, as concatenation; numeric and
				// boolean results are turned into text through their own getter.
				switch( ExpressionType ) {
				case ExpressionType.String:
					switch( this.Operator ) {
					case Operator.Plus:
						return Operand1.AsString + Operand2.AsString;
					default:
						InternalError(10);
						return "";
					}

				case ExpressionType.Float:
					return AsFloat.ToString();

				case ExpressionType.Integer:
					return AsInteger.ToString();

				case ExpressionType.Boolean:
					return AsBoolean.ToString();
				default:
					return "";
				}
			}
		}
		/// <summary>
		/// Evaluate as float
		/// </summary>
		public override double AsFloat
		{
			get
			{
				switch( ExpressionType ) {
				case ExpressionType.Float:
					switch( Operator ) {
					case Operator.Plus:
						return Operand1.AsFloat + Operand2.AsFloat;
					case Operator.Minus:
						return Operand1.AsFloat - Operand2.AsFloat;
					case Operator.Mult:
						return Operand1.AsFloat * Operand2.AsFloat;
					case Operator.Divide:
						// This is floating division, so a zero divisor gives an infinity or NaN
						// rather than an error.
						return Operand1.AsFloat / Operand2.AsFloat;
					case Operator.Exp:
						// Power is computed with Math.Pow, so a negative base with a whole exponent
						// gives the real power, and zero to the power zero gives 1.
						return Math.Pow(Operand1.AsFloat, Operand2.AsFloat);
					default:
						InternalError(11);
						return 0.0;
					}

				case ExpressionType.Integer:
					// Integer results are computed in integer arithmetic first and then widened,
					// so 7 Div 2 gives 3.0, not 3.5.
					return (double) AsInteger;

				case ExpressionType.Boolean:
						if( this.AsBoolean ) {
							return 1;
						} else {
							return 0;
						}
				default:
					return 0.0;
				}
			}
		}
		/// <summary>
		/// Evaluate as Integer
		/// </summary>
		public override int AsInteger
		{
			get
			{
				switch( this.ExpressionType ) {
				case ExpressionType.Integer:
					switch( Operator ) {
					case Operator.Plus:
						return  Operand1.AsInteger + Operand2.AsInteger;
					case Operator.Minus:
						return Operand1.AsInteger - Operand2.AsInteger;
					case Operator.Mult:
						return Operand1.AsInteger * Operand2.AsInteger;
					case Operator.Div:
						// Integer division truncates toward zero, and a zero divisor throws
						// DivideByZeroException.
						return Operand1.AsInteger / Operand2.AsInteger;
					case Operator.Mod:
						// The sign follows the dividend: -7 Mod 3 gives -1.
						return Operand1.AsInteger % Operand2.AsInteger;
					case Operator.Shl:
						// C# uses only the low five bits of the shift count for int, so 1 Shl 33
						// gives 2.
						return Operand1.AsInteger << Operand2.AsInteger;
					case Operator.Shr:
						// This is an arithmetic shift that keeps the sign: -8 Shr 1 gives -4.
						return Operand1.AsInteger >> Operand2.AsInteger;
					case Operator.And:
						return Operand1.AsInteger & Operand2.AsInteger;
					case Operator.Or:
						return Operand1.AsInteger | Operand2.AsInteger;
					case Operator.Xor:
						return Operand1.AsInteger ^ Operand2.AsInteger;
					default:
						InternalError(12);
						return 0;
					}

				case ExpressionType.Boolean:
					if( this.AsBoolean ) {
						return 1;
					} else {
						return 0;
					}
				default:
					return 0;
				}
			}
		}
		/// <summary>
		/// Evaluate as boolean
		/// </summary>
		public override bool AsBoolean
		{
			get
			{
				// Works from the operator alone. And and Or short-circuit, so the second operand
				// is not evaluated when the first decides the result, while Xor always reads both.
				switch( Operator ) {
				case Operator.And:
					return Operand1.AsBoolean && Operand2.AsBoolean;
				case Operator.Or:
					return Operand1.AsBoolean || Operand2.AsBoolean;
				case Operator.Xor:
					return Operand1.AsBoolean ^ Operand2.AsBoolean;
				default:
					InternalError(13);
					return false;
				}
			}
		}
		/// <summary>
		/// ExpressionType form property ExpressionType
		/// </summary>
		public override ExpressionType ExpressionType
		{
			get { return ResultType(Operator, OperandType); }
		}
		/// <summary>
		/// Constructor with 2 operands 
		/// </summary>
		public BinaryOp(Operator aOperator, Expression aOperand1, Expression aOperand2)
		{
			Operator = aOperator;
			Operand1 = aOperand1;
			Operand2 = aOperand2;
			OperandType = CommonType(Operand1.ExpressionType,Operand2.ExpressionType);
			// The operator is tested as a bit flag against the set of supported binary operators,
			// and a value sharing none of those bits is reported through GisError.
			if ( ( Operator & (Operator.Exp | Operator.Mult | Operator.Divide | Operator.Div | Operator.Mod |
				Operator.And | Operator.Shl | Operator.Shr | Operator.Plus | Operator.Minus | Operator.Or | Operator.Xor) ) == 0) {
				Globals.GisError(String.Format(StringManager.Strings.Expression_NotSimpleBinary,Operator));
			}
		}

	} // end class BinaryOp
} // end namespace Lorbefen.MediaGis.Core.Expressions
