/*
 * Text constant built from a quoted token; the constructor drops the first and last characters, so
 * the token "abc" with its quotes stores abc.
 */
using System;

namespace Lorbefen.MediaGis.Core.Expressions
{
  public class StringLiteral : Expression
  {
    private string _AsString;

    public override string AsString
    {
      get { return _AsString; }
    }

    public override ExpressionType ExpressionType
    {
      get { return ExpressionType.String; }
    }

    public StringLiteral(string aAsString)
    {
      _AsString = aAsString.Substring(1, aAsString.Length - 2);
    }
  }
}
