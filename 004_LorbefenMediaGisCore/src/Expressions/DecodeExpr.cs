/*
 * Implements a decode function over a parameter list of even length: parameter 0 is the value to
 * test, then come match/result pairs, and the last parameter is the default. Each typed getter
 * walks the pairs in order, compares parameter 0 with each match using parameter 0's own
 * expression type, and returns the result of the first matching pair read in the getter's type;
 * when nothing matches it returns the default. The reported expression type is taken from
 * parameter 2, the first result.
 */
using System;

namespace Lorbefen.MediaGis.Core.Expressions
{
	/// <summary>
	/// Expression function that maps a value to a result through value/result pairs, with a default.
	/// </summary>
	public class DecodeExpr : Function
	{
		/// <summary>
		/// The count must be even because value plus default plus whole pairs gives 2 + 2k; for
		/// example 6 parameters mean a value, two pairs and a default. A null list or an odd count
		/// is reported through Globals.GisError with the wrong-arguments message.
		/// </summary>
		public DecodeExpr(ParameterCollection Parameters) : base(Parameters)
		{
			if (Parameters == null || Parameters.Count % 2 != 0)
				Globals.GisError(string.Format(StringManager.Strings.Expression_WrongArgs));
		}

		//  Return the decoded value as a String
		public override string AsString
		{
            get
            {
                int i = 1;
                bool found = false;
                String result = string.Empty;
             
                // Match parameters sit at odd indexes and the loop stops before the last index, so
                // the default is never compared. With 6 parameters, i takes 1 and 3, comparing
                // Param(0) with Param(1) and Param(3), and the default is Param(5).
                for (; i < this.ParameterCount - 1; i += 2)
                {
                    // The comparison type comes from Param(0) alone, and each match is read in
                    // that type. Any type other than these four leaves found false for every pair,
                    // so the default is returned.
                    switch (Param(0).ExpressionType)
                    {
                        case ExpressionType.String:
                            // String == compares ordinally and is case-sensitive.
                            if (Param(0).AsString == Param(i).AsString)
                                found = true;
                            break;
                        case ExpressionType.Float:
                            // Floats are compared for exact equality, with no tolerance.
                            if (Param(0).AsFloat == Param(i).AsFloat)
                                found = true;
                            break;
                        case ExpressionType.Integer:
                            if (Param(0).AsInteger == Param(i).AsInteger)
                                found = true;
                            break;
                        case ExpressionType.Boolean:
                            if (Param(0).AsBoolean == Param(i).AsBoolean)
                                found = true;
                            break;
                    }

                    // The first matching pair wins; a later pair with the same match value is
                    // never reached.
                    if (found)
                    {
                        // Only the chosen result is evaluated; the other result parameters are not
                        // read.
                        result = Param(i + 1).AsString;
                        break;
                    }
                }

                if (found)
                    return result;
               
                //  We dont have any matching value; hence give the default value
                return Param(this.ParameterCount - 1).AsString;
               
            }

		}

        //  Return the decoded value as a Float
        public override double AsFloat
        {
            get
            {
                double result = 0.0;
                bool found = false;

                // Same pair walk as AsString; only the conversion of the chosen result or default
                // differs.
                for (int i = 1; i < this.ParameterCount - 1; i += 2)
                {
                    switch (Param(0).ExpressionType)
                    {
                        case ExpressionType.String:
                            if (Param(0).AsString == Param(i).AsString)
                                found = true;
                            break;
                        case ExpressionType.Float:
                            if (Param(0).AsFloat == Param(i).AsFloat)
                                found = true;
                            break;
                        case ExpressionType.Integer:
                            if (Param(0).AsInteger == Param(i).AsInteger)
                                found = true;
                            break;
                        case ExpressionType.Boolean:
                            if (Param(0).AsBoolean == Param(i).AsBoolean)
                                found = true;
                            break;
                    }

                    if (found)
                    {
                        result = Param(i + 1).AsFloat;
                        break;
                    }
                }

                if (found)
                    return result;

                //  We dont have any matching value; hence give the default value
                return Param(this.ParameterCount - 1).AsFloat;
            }

        }

        //  Return the decoded value as an Integer
        public override int AsInteger
        {
            get
            {
                int result = 0;
                bool found = false;

                // Same pair walk again, converting the chosen result to an integer.
                for (int i = 1; i < this.ParameterCount - 1; i += 2)
                {
                    switch (Param(0).ExpressionType)
                    {
                        case ExpressionType.String:
                            if (Param(0).AsString == Param(i).AsString)
                                found = true;
                            break;
                        case ExpressionType.Float:
                            if (Param(0).AsFloat == Param(i).AsFloat)
                                found = true;
                            break;
                        case ExpressionType.Integer:
                            if (Param(0).AsInteger == Param(i).AsInteger)
                                found = true;
                            break;
                        case ExpressionType.Boolean:
                            if (Param(0).AsBoolean == Param(i).AsBoolean)
                                found = true;
                            break;
                    }

                    if (found)
                    {
                        result = Param(i + 1).AsInteger;
                        break;
                    }
                }

                if (found)
                    return result;

                //  We dont have any matching value; hence give the default value
                return Param(this.ParameterCount - 1).AsInteger;
            }

        }

        //  Return the decoded value as a Boolean
        public override bool AsBoolean
        {
            get
            {
                bool result = false;
                bool found = false;

                // Same pair walk, converting the chosen result to a boolean.
                for (int i = 1; i < this.ParameterCount - 1; i += 2)
                {
                    switch (Param(0).ExpressionType)
                    {
                        case ExpressionType.String:
                            if (Param(0).AsString == Param(i).AsString)
                                found = true;
                            break;
                        case ExpressionType.Float:
                            if (Param(0).AsFloat == Param(i).AsFloat)
                                found = true;
                            break;
                        case ExpressionType.Integer:
                            if (Param(0).AsInteger == Param(i).AsInteger)
                                found = true;
                            break;
                        case ExpressionType.Boolean:
                            if (Param(0).AsBoolean == Param(i).AsBoolean)
                                found = true;
                            break;
                    }

                    if (found)
                    {
                        result = Param(i + 1).AsBoolean;
                        break;
                    }
                }

                if (found)
                    return result;

                //  We dont have any matching value; hence give the default value
                return Param(this.ParameterCount - 1).AsBoolean;
            }

        }

		// Override ExpressionType; 
		public override ExpressionType ExpressionType
		{
			get
			{
				// Param(2) is the result of the first pair, so callers see that pair's type even
				// when another result or the default has a different type; whichever parameter is
				// chosen is then converted by the typed getter the caller uses.
				return Param(2).ExpressionType;
			}
		}
	}
}
