// Stand-in for Microsoft.Ajax.Utilities' Minifier: NUglify does the minifying.
namespace Microsoft.Ajax.Utilities
{
    public class Minifier
    {
        /// <summary>Minifies the script; a script NUglify cannot parse comes back unchanged.</summary>
        public string MinifyJavaScript(string source, CodeSettings codeSettings)
        {
            NUglify.UglifyResult result = NUglify.Uglify.Js(source, codeSettings.ToUglify());
            return result.HasErrors ? source : result.Code;
        }
    }
}
