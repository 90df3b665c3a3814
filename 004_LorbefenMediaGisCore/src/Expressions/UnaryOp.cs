/*
 * Applies a prefix plus, minus or not to a single operand expression, answering each typed
 * accessor by reading the operand and transforming its value. The operand's type is captured once
 * in the constructor and drives both the reported result type and how Not is applied to integers.
 */
using Lorbefen.MediaGis.StringManager; 

namespace Lorbefen.MediaGis.Core.Expressions
{
	public class UnaryOp : Expression
    {
		#region private members
    	private Expression _operand;
    	private ExpressionType _operandType;
    	private Operator _operator;
		#endregion

		public override double AsFloat
    	{
        	get
        	{
            	switch (_operator)
            	{
                  	case Operator.Plus :
                    	return _operand.AsFloat;
                  	case Operator.Minus :
                    	return -(_operand.AsFloat);
                	default :
                    	return base.AsFloat;
            	}
        	}
    	}
    
    	public override int AsInteger
    	{
        	get
        	{
            	switch (_operator)
            	{
                	case Operator.Plus :
                   		return _operand.AsInteger;
                	case Operator.Minus :
                    	return -(_operand.AsInteger);
                	case Operator.Not :
                    	// Not on an integer is a bitwise complement, e.g. 5 gives -6; on a boolean
                    	// it yields 1 when the operand is false and 0 when it is true, going
                    	// through AsBoolean.
                    	switch (_operandType)
                    	{
                        	case ExpressionType.Integer :
                            	return ~(_operand.AsInteger);
                        	case ExpressionType.Boolean :
                            	if (AsBoolean)
                                	return 1;
                            	else
                                	return 0;
                        	default :
                            	InternalError(6);
                            	return 0;
                    	}
                	default :
                    	return base.AsInteger;
            	}
        	}
    	}
    
    	public override bool AsBoolean
    	{
        	get
        	{
            	switch (_operator)
            	{
                	case Operator.Not :
                    	return !_operand.AsBoolean;
                	default :
                    	return base.AsBoolean;
            	}
        	}
    	}
    
    	public override ExpressionType ExpressionType
    	{
        	get
        	{
          		return ResultType(_operator, _operandType);
        	}
    	}

        public UnaryOp(Operator aOperator, Expression aOperand)
		{
			_operator = aOperator;
			_operand = aOperand;
			// Cached here, so a later change in the operand's type is not seen by ExpressionType
			// or by the Not branch.
			_operandType = _operand.ExpressionType;
			// Operator is treated as a flag set; any value sharing no bit with Not, Plus or Minus
			// is reported as not unary.
			if ((_operator & (Operator.Not | Operator.Plus | Operator.Minus)) == 0)
				Globals.GisError(string.Format(Strings.BinaryOp_NotUnary, _operator));
		}
	}
}
