// Stand-in for Microsoft.Ajax.Utilities: how the minified code is laid out.
namespace Microsoft.Ajax.Utilities
{
    public enum OutputMode
    {
        SingleLine,
        MultipleLines
    }
}
