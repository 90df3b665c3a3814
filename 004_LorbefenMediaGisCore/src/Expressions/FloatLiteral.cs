/*
 * Constant expression holding a double; its text form comes from Convert.ToString, which formats
 * with the current culture, so 1.5 may read 1,5.
 */
using System;

namespace Lorbefen.MediaGis.Core.Expressions
{
  public class FloatLiteral : Expression
  {
    private double _AsFloat;

    public override string AsString
    {
      get { return Convert.ToString(_AsFloat); }
    }

    public override double AsFloat
    {
      get { return _AsFloat; }
    }

    public override ExpressionType ExpressionType
    {
      get { return ExpressionType.Float; }
    }

    public FloatLiteral(double aAsFloat)
    {
      _AsFloat = aAsFloat;
    }
  }
}
