using System;

namespace VideoTimeline
{
    public delegate void SolveExpressionEventHandler(object sender, SolveExpressionEventArgs e);

    /// <summary>
    /// A field of a template ("[name]" in a text, a field name of an image or audio item) to be
    /// replaced: the handler sets Value and Found.
    /// </summary>
    public class SolveExpressionEventArgs : EventArgs
    {
        public SolveExpressionEventArgs(string expression, string value)
        {
            Expression = expression;
            Value = value;
        }

        public string Expression { get; private set; }
        public string Value { get; set; }
        public bool Found { get; set; }
    }
}
