using System.Text;
using System.Web.UI;
using Lorbefen.MediaGis.Core;
using System.Web;

namespace VideoTimeline
{
    /// <summary>
    /// An utility class that contains some Web related functions
    /// </summary>
    public class WebUtils
    {
        /// <summary>
        /// Escapes a string so it can be used inside a JavaScript string literal.
        /// </summary>
        /// <param name="s">The string to be escaped.</param>
        /// <returns>The escaped string.</returns>
        /// <remarks>
        /// This documentation is for JavaScript escaping.
        /// </remarks>
        public static string EncodeJsString(string s)
        {
            return EncodeJsString(s, false);
        }

        /// <summary>
        /// Escapes a string so it can be used inside a JavaScript string literal.
        /// </summary>
        /// <param name="s">The value to be converted to escaped unicode.</param>
        /// <param name="all">True to escape every char as unicode, False to escape only special chars.</param>
        /// <returns>The escaped string.</returns>
        /// <remarks>
        /// This documentation is for JavaScript escaping.
        /// </remarks>
        public static string EncodeJsString(string s, bool all)
        {
            // Characters are escaped one at a time, so the output is never shorter than the input;
            // a null string throws here when the loop starts.
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                switch (c)
                {
                    // Quote and backslash must be escaped first, or the literal would end early or
                    // the next character would be read as an escape.
                    case '\"':
                        sb.Append("\\\"");
                        break;
                    case '\\':
                        sb.Append("\\\\");
                        break;
                    case '\b':
                        sb.Append("\\b");
                        break;
                    case '\f':
                        sb.Append("\\f");
                        break;
                    case '\n':
                        sb.Append("\\n");
                        break;
                    case '\r':
                        sb.Append("\\r");
                        break;
                    case '\t':
                        sb.Append("\\t");
                        break;
                    default:
                        int i = (int)c;
                        if (i < 32 || i > 127)
                        {
                            sb.AppendFormat("\\u{0:X04}", i);
                        }
                        else if (all)
                        {
                            sb.AppendFormat("\\u{0:X04}", i);
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
