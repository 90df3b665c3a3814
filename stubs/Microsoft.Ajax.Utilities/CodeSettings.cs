// Stand-in for Microsoft.Ajax.Utilities: the minifier settings the HTML5 export sets, handed on to NUglify.
namespace Microsoft.Ajax.Utilities
{
    public class CodeSettings
    {
        public bool CollapseToLiteral { get; set; } = true;

        /// <summary>Kept for the callers; NUglify has no such step.</summary>
        public bool CombineDuplicateLiterals { get; set; }

        public OutputMode OutputMode { get; set; } = OutputMode.SingleLine;

        public bool RemoveUnneededCode { get; set; } = true;

        public bool StripDebugStatements { get; set; } = true;

        public bool MinifyCode { get; set; } = true;

        internal NUglify.JavaScript.CodeSettings ToUglify()
        {
            return new NUglify.JavaScript.CodeSettings
            {
                CollapseToLiteral = CollapseToLiteral,
                OutputMode = OutputMode == OutputMode.SingleLine ? NUglify.OutputMode.SingleLine : NUglify.OutputMode.MultipleLines,
                RemoveUnneededCode = RemoveUnneededCode,
                StripDebugStatements = StripDebugStatements,
                MinifyCode = MinifyCode
            };
        }
    }
}
