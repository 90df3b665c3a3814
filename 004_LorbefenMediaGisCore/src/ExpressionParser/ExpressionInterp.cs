/*
 * Collects diagnostics from expression parsing: it turns numeric syntax codes into messages and
 * writes each diagnostic to one text stream with a line and column prefix. Errors and warnings
 * share the stream and the format, but only errors raise count, so a caller can check count after
 * parsing to tell whether anything failed. Several Errors instances keep separate counts and may
 * write to separate streams. FatalError is an exception type that carries nothing but a message.
 */
using System;
using Lorbefen.MediaGis.Core.ExpressionParser;
using System.IO;
using System.Windows.Forms;

namespace Lorbefen.MediaGis.Core.ExpressionParser
{
    public class Errors {
        /// <summary>
        /// Raised by SynErr and by both SemErr overloads, and never by Warning; nothing here resets
        /// it, so one instance keeps counting across every call made on it.
        /// </summary>
        public int count = 0;                        // number of errors detected
        /// <summary>
        /// Defaults to the console; any TextWriter can be assigned before reporting starts, and
        /// every method of this class writes to whatever writer is assigned at the time of the
        /// call.
        /// </summary>
        public System.IO.TextWriter errorStream = Console.Out;   // error messages go to this stream
        public string errMsgFormat = "-- line {0} col {1}: {2}"; // 0=line, 1=column, 2=text

        /// <summary>
        /// Maps code n to text: 0 is end of input, 1 to 3 are the identifier, number and string
        /// token classes, 4 to 104 name the keyword or symbol that was expected, and 105 to 117
        /// name the construct that could not be matched.
        /// </summary>
        public void SynErr (int line, int col, int n) {
            string s;
            switch (n)
            {
                case 0: s = "EOF expected"; break;
                case 1: s = "ident expected"; break;
                case 2: s = "number expected"; break;
                case 3: s = "string expected"; break;
                case 4: s = "\"select\" expected"; break;
                case 5: s = "\"top\" expected"; break;
                case 6: s = "\"*\" expected"; break;
                case 7: s = "\"from\" expected"; break;
                case 8: s = "\"where\" expected"; break;
                case 9: s = "\"order\" expected"; break;
                case 10: s = "\"by\" expected"; break;
                case 11: s = "\"and\" expected"; break;
                case 12: s = "\"or\" expected"; break;
                case 13: s = "\"xor\" expected"; break;
                case 14: s = "\">=\" expected"; break;
                case 15: s = "\"<=\" expected"; break;
                case 16: s = "\">\" expected"; break;
                case 17: s = "\"<\" expected"; break;
                case 18: s = "\"=\" expected"; break;
                case 19: s = "\"<>\" expected"; break;
                case 20: s = "\"not\" expected"; break;
                case 21: s = "\"between\" expected"; break;
                case 22: s = "\"in\" expected"; break;
                case 23: s = "\"like\" expected"; break;
                case 24: s = "\"escape\" expected"; break;
                case 25: s = "\"+\" expected"; break;
                case 26: s = "\"-\" expected"; break;
                case 27: s = "\"/\" expected"; break;
                case 28: s = "\"div\" expected"; break;
                case 29: s = "\"mod\" expected"; break;
                case 30: s = "\"exp\" expected"; break;
                case 31: s = "\"<<\" expected"; break;
                case 32: s = "\">>\" expected"; break;
                case 33: s = "\"shape\" expected"; break;
                case 34: s = "\"ltrim\" expected"; break;
                case 35: s = "\"(\" expected"; break;
                case 36: s = "\")\" expected"; break;
                case 37: s = "\"rtrim\" expected"; break;
                case 38: s = "\"trim\" expected"; break;
                case 39: s = "\"upper\" expected"; break;
                case 40: s = "\"lower\" expected"; break;
                case 41: s = "\"substring\" expected"; break;
                case 42: s = "\",\" expected"; break;
                case 43: s = "\"indexof\" expected"; break;
                case 44: s = "\"charindex\" expected"; break;
                case 45: s = "\"length\" expected"; break;
                case 46: s = "\"left\" expected"; break;
                case 47: s = "\"right\" expected"; break;
                case 48: s = "\"trunc\" expected"; break;
                case 49: s = "\"round\" expected"; break;
                case 50: s = "\"abs\" expected"; break;
                case 51: s = "\"arctan\" expected"; break;
                case 52: s = "\"cos\" expected"; break;
                case 53: s = "\"sin\" expected"; break;
                case 54: s = "\"frac\" expected"; break;
                case 55: s = "\"int\" expected"; break;
                case 56: s = "\"ln\" expected"; break;
                case 57: s = "\"pi\" expected"; break;
                case 58: s = "\"sqr\" expected"; break;
                case 59: s = "\"sqrt\" expected"; break;
                case 60: s = "\"power\" expected"; break;
                case 61: s = "\"format\" expected"; break;
                case 62: s = "\"decode\" expected"; break;
                case 63: s = "\"minof\" expected"; break;
                case 64: s = "\"maxof\" expected"; break;
                case 65: s = "\"cast\" expected"; break;
                case 66: s = "\"as\" expected"; break;
                case 67: s = "\"if\" expected"; break;
                case 68: s = "\".shape\" expected"; break;
                case 69: s = "\"true\" expected"; break;
                case 70: s = "\"false\" expected"; break;
                case 71: s = "\"string\" expected"; break;
                case 72: s = "\"float\" expected"; break;
                case 73: s = "\"integer\" expected"; break;
                case 74: s = "\"boolean\" expected"; break;
                case 75: s = "\".\" expected"; break;
                case 76: s = "\"case\" expected"; break;
                case 77: s = "\"else\" expected"; break;
                case 78: s = "\"end\" expected"; break;
                case 79: s = "\"when\" expected"; break;
                case 80: s = "\"then\" expected"; break;
                case 81: s = "\"vector\" expected"; break;
                case 82: s = "\"polyline\" expected"; break;
                case 83: s = "\"polygon\" expected"; break;
                case 84: s = "\"buffer\" expected"; break;
                case 85: s = "\";\" expected"; break;
                case 86: s = "\"width\" expected"; break;
                case 87: s = "\"spatial\" expected"; break;
                case 88: s = "\"filter\" expected"; break;
                case 89: s = "\"records\" expected"; break;
                case 90: s = "\"all\" expected"; break;
                case 91: s = "\"scope\" expected"; break;
                case 92: s = "\"nearest\" expected"; break;
                case 93: s = "\"distance\" expected"; break;
                case 94: s = "\"fullycontains\" expected"; break;
                case 95: s = "\"contains\" expected"; break;
                case 96: s = "\"fullycontained\" expected"; break;
                case 97: s = "\"contained\" expected"; break;
                case 98: s = "\"intersects\" expected"; break;
                case 99: s = "\"containscentroid\" expected"; break;
                case 100: s = "\"outside\" expected"; break;
                case 101: s = "\"fullyoutside\" expected"; break;
                case 102: s = "\"desc\" expected"; break;
                case 103: s = "\"asc\" expected"; break;
                case 104: s = "??? expected"; break;
                case 105: s = "invalid GNExpr"; break;
                case 106: s = "invalid GNExpr"; break;
                case 107: s = "invalid RelationalOp"; break;
                case 108: s = "invalid ExpressionConstant"; break;
                case 109: s = "invalid Factor"; break;
                case 110: s = "invalid Factor"; break;
                case 111: s = "invalid DefineVector"; break;
                case 112: s = "invalid GetExpressionType"; break;
                case 113: s = "invalid SpatialQuery"; break;
                case 114: s = "invalid SpatialQuery"; break;
                case 115: s = "invalid SpatialQuery"; break;
                case 116: s = "invalid SpatialQuery"; break;
                case 117: s = "invalid GetSpatialRelation"; break;

                // An unknown code still produces a message carrying the raw number, and it still
                // counts as an error.
                default: s = "error " + n; break;
            }
            // The error is written and counted rather than thrown, so the caller decides whether
            // to carry on after it.
            errorStream.WriteLine(errMsgFormat, line, col, s);
            count++;
        }

        /// <summary>
        /// Semantic error with a position, formatted and counted exactly like a syntax error.
        /// </summary>
        public void SemErr (int line, int col, string s) {
            errorStream.WriteLine(errMsgFormat, line, col, s);
            count++;
        }

        /// <summary>
        /// Overload without a position: the text is written as it is, without errMsgFormat, and
        /// still counted.
        /// </summary>
        public void SemErr (string s) {
            errorStream.WriteLine(s);
            count++;
        }

        /// <summary>
        /// Warnings use the same format but leave count unchanged, so they never make a check of
        /// count report a failure.
        /// </summary>
        public void Warning (int line, int col, string s) {
            errorStream.WriteLine(errMsgFormat, line, col, s);
        }

        public void Warning(string s) {
            errorStream.WriteLine(s);
        }
    } // Errors

    /// <summary>
    /// Nothing in Errors throws this, so raising it is left to the code that meets a state it
    /// cannot recover from.
    /// </summary>
    public class FatalError: Exception {
        public FatalError(string m): base(m) {}
    }

}
