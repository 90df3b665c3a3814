/*
 * Expression node for a fixed set of math functions over its parameters. Every AsFloat or
 * AsInteger read first runs CheckParameters and then dispatches on the operator. Operators a
 * getter has no case for fall through to the Function base implementation. ExpressionType reports
 * Integer for Trunc and Round and Float for all other operators.
 */
using System;

namespace Lorbefen.MediaGis.Core.Expressions
{
  public class MathExpression : Function
  {
    /// <summary>
    /// Fixed at construction; it selects both the validation rule and the computation.
    /// </summary>
    private MathFunction Operator;

    /// <summary>
    /// Unary functions need exactly one argument, and Power needs two. Argument types with an enum
    /// value of at least 1 are accepted as numeric. Pi needs no arguments. Any other operator fails
    /// here, so it raises GisError before its case is reached.
    /// </summary>
    private void CheckParameters()
    {
      bool valid = true;
      switch (this.Operator)
      {
        case MathFunction.Trunc:
        case MathFunction.Round:
        case MathFunction.Abs:
        case MathFunction.ArcTan:
        case MathFunction.Cos:
        case MathFunction.Exp:
        case MathFunction.Frac:
        case MathFunction.Int:
        case MathFunction.Ln:
        case MathFunction.Sin:
        case MathFunction.Sqr:
        case MathFunction.Sqrt:
          valid = this.ParameterCount == 1 && this.Param(0).ExpressionType >= ExpressionType.Float;
          break;
        case MathFunction.Power:
          valid = this.ParameterCount == 2 && this.Param(0).ExpressionType >= ExpressionType.Float && this.Param(1).ExpressionType >= ExpressionType.Float;
          break;
        case MathFunction.Pi:
          valid = this.ParameterCount == 0;
          break;
        default:
          valid = false;
          break;
      }
      if (!valid) Globals.GisError(String.Format(StringManager.Strings.Expression_InvalidParams, this.Operator));
    }

    public override double AsFloat
    {
      get
      {
        // Validation runs on every read, not once at construction.
        CheckParameters();
        switch (this.Operator)
        {
          case MathFunction.Abs:
            return Math.Abs(this.Param(0).AsFloat);
          case MathFunction.ArcTan:
            return Math.Atan(this.Param(0).AsFloat);
          case MathFunction.Cos:
            return Math.Cos(this.Param(0).AsFloat);
          case MathFunction.Exp:
            return Math.Exp(this.Param(0).AsFloat);
          case MathFunction.Frac:
            // The int cast truncates toward zero, so 3.75 gives 0.75 and -3.75 gives -0.75.
            return (this.Param(0).AsFloat - ((int)this.Param(0).AsFloat));
          case MathFunction.Int:
            // Truncates toward zero and returns the result as a double: -2.7 gives -2.
            return ((int)this.Param(0).AsFloat);
          case MathFunction.Ln:
            return Math.Log(this.Param(0).AsFloat);
          case MathFunction.Pi:
            return Math.PI;
          case MathFunction.Sin:
            return Math.Sin(this.Param(0).AsFloat);
          case MathFunction.Sqr:
            // The argument is evaluated once and squared: 3 gives 9, and -3 also gives 9.
            double v = this.Param(0).AsFloat;
            return (v * v);
          case MathFunction.Sqrt:
            return Math.Sqrt(this.Param(0).AsFloat);
          case MathFunction.Power:
            // Computed with Math.Pow, so a negative base with an integral exponent works: Power(-2, 2) = 4.
            // Power(2, 3) = 8.
            return Math.Pow(this.Param(0).AsFloat, this.Param(1).AsFloat);

        }
        // Trunc and Round end up here, since this getter has no case for them.
        return base.AsFloat;
      }
    }

    public override int AsInteger
    {
      get
      {
        CheckParameters();
        switch (this.Operator)
        {
          case MathFunction.Abs:
            return Math.Abs(this.Param(0).AsInteger);
          case MathFunction.Trunc:
            // Truncates toward zero: -2.7 gives -2 and 2.7 gives 2.
            return (int)this.Param(0).AsFloat;
          case MathFunction.Round:
            // Math.Round without a mode rounds halves to the even neighbour, so 2.5 gives 2 and
            // 3.5 gives 4.
            return (int)Math.Round(this.Param(0).AsFloat);
        }
        return base.AsInteger;
      }
    }

    public override ExpressionType ExpressionType
    {
      get
      {
        switch (this.Operator)
        {
          case MathFunction.Trunc:
          case MathFunction.Round:
            return ExpressionType.Integer;
          default:
            return ExpressionType.Float;
        }
      }
    }

    public MathExpression(ParameterCollection aParameters, MathFunction aOperator)
      : base(aParameters)
    {
      this.Operator = aOperator;
    }
  }
}
