/*
 * Wraps a fixed 32-bit integer as an Expression of type Integer. The stored value is returned as
 * is by AsInteger, and the string and float accessors convert that same field on every read, so
 * all views stay consistent with the constructor argument.
 */
using System;

namespace Lorbefen.MediaGis.Core.Expressions
{
    public class IntegerLiteral : Expression
    {
        #region|----- private int _AsInteger; -----|
        private Int32 _AsInteger;
        #endregion

        #region|----- AsString -----|
        public override string AsString
        {
            get
            {
                // Produces decimal text; for example, -42 becomes "-42".
                return Convert.ToString(_AsInteger);
            }
        }
        #endregion
        #region|----- AsFloat -----|
        public override double AsFloat
        {
            get
            {
                // Every Int32 fits exactly in a double's 53-bit mantissa, so this conversion never
                // loses precision.
                return Convert.ToDouble(_AsInteger);
            }
        }
        #endregion
        #region|----- AsInteger -----|
        public override Int32 AsInteger
        {
            get
            {
                return _AsInteger;
            }
        }
        #endregion
        #region|----- ExpressionType -----|
        public override ExpressionType ExpressionType
        {
            get
            {
                return ExpressionType.Integer;
            }
        }
        #endregion

        #region|----- IntegerLiteral(aAsInteger:Integer) -----|
        public IntegerLiteral(Int32 aAsInteger)
        {
            _AsInteger = aAsInteger;
        }
        #endregion
    }
}
