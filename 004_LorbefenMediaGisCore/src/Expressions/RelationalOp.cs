/*
 * Evaluates a binary comparison between two child expressions and exposes the outcome as a Boolean
 * expression. The operator and both operands are fixed at construction. Every read of AsBoolean
 * evaluates the operands again, choosing integer, float, string or Boolean comparison from the
 * operands' common type. The numeric and string accessors all derive from AsBoolean, so they also
 * run the comparison again on each call.
 */
namespace Lorbefen.MediaGis.Core.Expressions
{
    using Lorbefen.MediaGis.StringManager;
    using System;

    public class RelationalOp : Expression
    {
        private Expression fOperand1;
        private Expression fOperand2;
        private Operator fOperator;

        /// <summary>
        /// The operator is accepted when any of its bits overlaps one of the six relational flags.
        /// Otherwise the error is reported through Globals.GisError with the operator in the
        /// message. The operands are stored without any checks.
        /// </summary>
        public RelationalOp(Operator aOperator, Expression aOperand1, Expression aOperand2)
        {
            this.fOperator = aOperator;
            this.fOperand1 = aOperand1;
            this.fOperand2 = aOperand2;
            if ((this.fOperator & (Operator.LT | Operator.GT | Operator.LTE | Operator.GTE | Operator.EQ | Operator.NEQ)) == 0)
            {
                Globals.GisError(string.Format(Strings.Expression_NotRelationalOp, this.fOperator));
            }
        }

        public override bool AsBoolean
        {
            get
            {
                // Both operands are read through the accessor for the one type that
                // Expression.CommonType picks for their two types; for example, an Integer common
                // type compares the AsInteger values.
                switch (Expression.CommonType(this.fOperand1.ExpressionType, this.fOperand2.ExpressionType))
                {
                    case Lorbefen.MediaGis.Core.Expressions.ExpressionType.Integer:
                        switch (this.fOperator)
                        {
                            case Operator.EQ:
                                return (this.fOperand1.AsInteger == this.fOperand2.AsInteger);

                            case Operator.LT:
                                return (this.fOperand1.AsInteger < this.fOperand2.AsInteger);

                            case Operator.LTE:
                                return (this.fOperand1.AsInteger <= this.fOperand2.AsInteger);

                            case Operator.GT:
                                return (this.fOperand1.AsInteger > this.fOperand2.AsInteger);

                            case Operator.GTE:
                                return (this.fOperand1.AsInteger >= this.fOperand2.AsInteger);

                            case Operator.NEQ:
                                return (this.fOperand1.AsInteger != this.fOperand2.AsInteger);
                        }
                        // Reached when the operator value matches none of the six cases, such as a
                        // combination of flags that passed the constructor check; the result is
                        // then false.
                        return false;

                    case Lorbefen.MediaGis.Core.Expressions.ExpressionType.Float:
                        switch (this.fOperator)
                        {
                            case Operator.EQ:
                                return (this.fOperand1.AsFloat == this.fOperand2.AsFloat);

                            case Operator.LT:
                                return (this.fOperand1.AsFloat < this.fOperand2.AsFloat);

                            case Operator.LTE:
                                return (this.fOperand1.AsFloat <= this.fOperand2.AsFloat);

                            case Operator.GT:
                                return (this.fOperand1.AsFloat > this.fOperand2.AsFloat);

                            case Operator.GTE:
                                return (this.fOperand1.AsFloat >= this.fOperand2.AsFloat);

                            case Operator.NEQ:
                                return (this.fOperand1.AsFloat != this.fOperand2.AsFloat);
                        }
                        return false;

                    // String.CompareTo orders strings by the current culture, so LT and GT follow
                    // culture rules rather than raw character codes. EQ holds when CompareTo
                    // returns zero.
                    case Lorbefen.MediaGis.Core.Expressions.ExpressionType.String:
                        switch (this.fOperator)
                        {
                            case Operator.EQ:
                                return (this.fOperand1.AsString.CompareTo(this.fOperand2.AsString) == 0);

                            case Operator.LT:
                                return (this.fOperand1.AsString.CompareTo(this.fOperand2.AsString) < 0);

                            case Operator.LTE:
                                return (this.fOperand1.AsString.CompareTo(this.fOperand2.AsString) <= 0);

                            case Operator.GT:
                                return (this.fOperand1.AsString.CompareTo(this.fOperand2.AsString) > 0);

                            case Operator.GTE:
                                return (this.fOperand1.AsString.CompareTo(this.fOperand2.AsString) >= 0);

                            case Operator.NEQ:
                                return (this.fOperand1.AsString.CompareTo(this.fOperand2.AsString) != 0);
                        }
                        return false;

                    // Booleans support only EQ and NEQ, and any other operator is reported as
                    // wrong for Boolean and yields false. NEQ breaks out to the inequality test
                    // after the switch.
                    case Lorbefen.MediaGis.Core.Expressions.ExpressionType.Boolean:
                        {
                            Operator fOperator = this.fOperator;
                            if (fOperator == Operator.EQ)
                            {
                                return (this.fOperand1.AsBoolean == this.fOperand2.AsBoolean);
                            }
                            if (fOperator != Operator.NEQ)
                            {
                                Globals.GisError(string.Format(Strings.Expression_WrongForBool, this.fOperator));
                                return false;
                            }
                            break;
                        }

                    // Any other common type makes the comparison false without reporting an error.
                    default:
                        return false;
                }
                return (this.fOperand1.AsBoolean != this.fOperand2.AsBoolean);
            }
        }

        /// <summary>
        /// True maps to 1.0 and false to 0.0, so a comparison can be used in arithmetic; AsInteger
        /// below does the same with 1 and 0.
        /// </summary>
        public override double AsFloat
        {
            get
            {
                if (!this.AsBoolean)
                {
                    return 0.0;
                }
                return 1.0;
            }
        }

        public override int AsInteger
        {
            get
            {
                if (!this.AsBoolean)
                {
                    return 0;
                }
                return 1;
            }
        }

        /// <summary>
        /// Boolean.ToString gives "True" or "False".
        /// </summary>
        public override string AsString
        {
            get
            {
                return this.AsBoolean.ToString();
            }
        }

        /// <summary>
        /// The result type is Boolean whatever the operand types are.
        /// </summary>
        public override Lorbefen.MediaGis.Core.Expressions.ExpressionType ExpressionType
        {
            get
            {
                return Lorbefen.MediaGis.Core.Expressions.ExpressionType.Boolean;
            }
        }
    }
}
