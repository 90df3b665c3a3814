/*
 * Reads the whole stream as UTF-8 into one string and returns one token per Scan call, skipping
 * white space first. Words are looked up in a keyword dictionary built once from the letter-led
 * entries of literals and shared by all scanners. Symbols are matched against the remaining
 * entries, two characters before one. Each token records the line and column where it began, which
 * Parser uses in its error reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lorbefen.MediaGis.Core.ScriptParser;

namespace Lorbefen.MediaGis.Core.ExpressionParser
{
    /// <summary>
    /// Splits an expression into the tokens Parser reads. Token kinds follow the table in
    /// Errors.SynErr: 0 end of text, 1 ident, 2 number, 3 string ('...' or "..." with its quotes),
    /// 4 to 103 the keywords and symbols in that table's order, 104 anything else. Keywords are
    /// matched without regard to case.
    /// </summary>
    public class Scanner {
        const char EOF = '\0';
        /// <summary>
        /// maxT is the highest keyword or symbol kind; noSym, one above it, marks text that no rule
        /// matches.
        /// </summary>
        const int maxT = 103;
        const int noSym = 104;

        static readonly string[] literals = {
            "", "", "", "",
            "select", "top", "*", "from", "where", "order", "by", "and", "or", "xor",
            ">=", "<=", ">", "<", "=", "<>", "not", "between", "in", "like", "escape",
            "+", "-", "/", "div", "mod", "exp", "<<", ">>", "shape", "ltrim", "(", ")",
            "rtrim", "trim", "upper", "lower", "substring", ",", "indexof", "charindex",
            "length", "left", "right", "trunc", "round", "abs", "arctan", "cos", "sin",
            "frac", "int", "ln", "pi", "sqr", "sqrt", "power", "format", "decode", "minof",
            "maxof", "cast", "as", "if", ".shape", "true", "false", "string", "float",
            "integer", "boolean", ".", "case", "else", "end", "when", "then", "vector",
            "polyline", "polygon", "buffer", ";", "width", "spatial", "filter", "records",
            "all", "scope", "nearest", "distance", "fullycontains", "contains",
            "fullycontained", "contained", "intersects", "containscentroid", "outside",
            "fullyoutside", "desc", "asc"
        };
        /// <summary>
        /// The dictionary is filled by the first constructor call and maps lower-case keyword text
        /// to its kind.
        /// </summary>
        static Dictionary<string, int> keywords;

        string buf;         // the whole input
        int pos;            // position of ch in buf
        char ch;            // current input character
        int line, col;      // line and column of ch

        public Scanner(Stream s) {
            if (keywords == null) {
                Dictionary<string, int> k = new Dictionary<string, int>();
                for (int i = 4; i <= maxT; i++)
                    if (Char.IsLetter(literals[i][0])) k[literals[i]] = i;
                keywords = k;
            }
            buf = new StreamReader(s, Encoding.UTF8).ReadToEnd();
            // Starting at -1 lets the first NextCh load buf[0] at column 1.
            pos = -1; line = 1; col = 0;
            NextCh();
        }

        void NextCh() {
            // The line only advances when leaving a newline, so the '\n' itself counts as the last
            // column of its line.
            if (ch == '\n') { line++; col = 0; }
            pos++; col++;
            ch = pos < buf.Length ? buf[pos] : EOF;
        }

        /// <summary>
        /// Looks ahead without consuming; past the end it yields EOF, so the checks below need no
        /// bounds tests.
        /// </summary>
        char Peek(int n) {
            return pos + n < buf.Length ? buf[pos + n] : EOF;
        }

        static bool IsDigit(char c) {
            return c >= '0' && c <= '9';
        }

        bool IsLiteralAt(string lit) {
            return String.Compare(buf, pos, lit, 0, lit.Length, true) == 0;
        }

        public Token Scan() {
            while (ch != EOF && Char.IsWhiteSpace(ch)) NextCh();
            Token t = new Token();
            t.line = line; t.col = col;
            int start = pos;

            if (ch == EOF) {
                t.kind = 0; t.val = String.Empty;
                return t;
            }
            if (Char.IsLetter(ch) || ch == '_') {
                while (Char.IsLetterOrDigit(ch) || ch == '_') NextCh();
                t.val = buf.Substring(start, pos - start);
                // The word is lower-cased before lookup, so SELECT and Select both give kind 4;
                // any other word becomes an ident that keeps its spelling.
                if (!keywords.TryGetValue(t.val.ToLower(), out t.kind)) t.kind = 1;
                return t;
            }
            // A number may start with a digit or with '.' followed by a digit: .5 is a number,
            // while 1. followed by a non-digit ends at 1 and leaves '.' as its own token.
            if (IsDigit(ch) || (ch == '.' && IsDigit(Peek(1)))) {
                while (IsDigit(ch)) NextCh();
                if (ch == '.' && IsDigit(Peek(1))) {
                    NextCh();
                    while (IsDigit(ch)) NextCh();
                }
                // An exponent needs a digit after e, or a sign and then a digit; 2e ends at 2, and
                // e becomes an ident. The two NextCh calls take the e and then its sign or first
                // digit.
                if ((ch == 'e' || ch == 'E') && (IsDigit(Peek(1)) || ((Peek(1) == '+' || Peek(1) == '-') && IsDigit(Peek(2))))) {
                    NextCh(); NextCh();
                    while (IsDigit(ch)) NextCh();
                }
                t.kind = 2; t.val = buf.Substring(start, pos - start);
                return t;
            }
            if (ch == '"' || ch == '\'') {
                char quote = ch;
                // A string has no escape for its own quote; an unterminated string becomes noSym
                // holding the rest of the text, and the quotes stay in val.
                do NextCh(); while (ch != quote && ch != EOF);
                if (ch == quote) { NextCh(); t.kind = 3; }
                else t.kind = noSym;
                t.val = buf.Substring(start, pos - start);
                return t;
            }
            // ".shape" must not be the start of a longer name.
            if (ch == '.' && IsLiteralAt(".shape") && !Char.IsLetterOrDigit(Peek(6)) && Peek(6) != '_') {
                for (int i = 0; i < 6; i++) NextCh();
                t.kind = 68; t.val = buf.Substring(start, 6);
                return t;
            }
            // Two-character symbols first, then single characters.
            t.kind = noSym;
            // Trying length 2 first makes <=, >=, <>, << and >> win over their one-character
            // prefixes; the bounds check skips length 2 on the last character.
            for (int len = 2; len >= 1 && t.kind == noSym; len--) {
                if (pos + len > buf.Length) continue;
                string s = buf.Substring(pos, len);
                for (int i = 4; i <= maxT; i++) {
                    if (literals[i] == s && !Char.IsLetter(s[0])) { t.kind = i; break; }
                }
                if (t.kind != noSym)
                    for (int i = 0; i < len; i++) NextCh();
            }
            // An unknown character still consumes one character, so scanning always advances and
            // the noSym token reaches the parser.
            if (t.kind == noSym) NextCh();
            t.val = buf.Substring(start, pos - start);
            return t;
        }
    } // end Scanner
}
