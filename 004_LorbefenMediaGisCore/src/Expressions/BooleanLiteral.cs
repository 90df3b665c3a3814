/*
 * Wraps a fixed true/false value as an Expression that reports ExpressionType.Boolean and answers
 * every accessor from that one flag. The numeric views are derived from it: AsInteger maps true to
 * 1 and false to 0, and AsFloat converts that integer, so true reads as 1.0.
 */
using System;

namespace Lorbefen.MediaGis.Core.Expressions
{
    public class BooleanLiteral : Expression
    {
        #region|----- private Boolean _AsBoolean; -----|
        private Boolean _AsBoolean;
        #endregion

        #region|----- AsString -----|
        public override string AsString
        {
            get
            {
                // Boolean.ToString gives "True" or "False", capitalised, not the lowercase keyword
                // spelling.
                return _AsBoolean.ToString();
            }
        }
        #endregion
        #region|----- AsFloat -----|
        public override double AsFloat
        {
            get
            {
                // Routed through AsInteger so both numeric views always agree; false yields 0.0.
                return Convert.ToDouble(AsInteger);
            }
        }
        #endregion
        #region|----- AsInteger -----|
        public override int AsInteger
        {
            get
            {
                return _AsBoolean ? 1 : 0;
            }
        }
        #endregion
        #region|----- AsBoolean -----|
        public override bool AsBoolean
        {
            get
            {
                return _AsBoolean;
            }
        }
        #endregion
        #region|----- ExpressionType -----|
        public override ExpressionType ExpressionType
        {
            get
            {
                return ExpressionType.Boolean;
            }
        }
        #endregion

        #region|----- BooleanLiteral(aAsBoolean:Boolean) -----|
        public BooleanLiteral(Boolean aAsBoolean)
        {
            _AsBoolean = aAsBoolean;
        }
        #endregion
    }
}
