using System;
using System.Text;

namespace Lorbefen.MediaGis.Core.ScriptParser
{
	/// <summary>
	/// Splits a typed command into tokens for Parser: 0 end, 1 ident, 2 number (with sign),
	/// 3 "string", 4 angle (a number with d ' " marks, an r suffix or a N/E/S/W suffix, as
	/// Globals.DMSToRad reads it), 5 ",", 6 "@", 7 "&lt;", 8 ";", 9 "(", 10 ")", 11 anything else.
	/// </summary>
	public class Scanner
	{
		const int maxT = 11;
		const char EOF = '\0';
		const string angleMarks = "dD'\"";
		const string angleSuffix = "rRnNeEsSwW";

		static string buf;			// text being scanned
		static int pos;				// position of ch in buf
		static char ch;				// current input character
		static int line, col;		// line and column of ch

		public static void Init(string text)
		{
			buf = text == null ? string.Empty : text;
			pos = -1;
			ch = EOF;
			line = 1;
			col = 0;
			NextCh();
		}

		static void NextCh()
		{
			if (ch == '\n')
			{
				line++;
				col = 0;
			}
			pos++;
			col++;
			ch = pos < buf.Length ? buf[pos] : EOF;
		}

		static bool IsDigit(char c)
		{
			return c >= '0' && c <= '9';
		}

		public static Token Scan()
		{
			while (ch != EOF && Char.IsWhiteSpace(ch))
				NextCh();

			Token t = new Token();
			t.line = line;
			t.col = col;
			StringBuilder sb = new StringBuilder();

			if (ch == EOF)
				t.kind = 0;
			else if (IsDigit(ch) || ((ch == '-' || ch == '+' || ch == '.') && pos + 1 < buf.Length && (IsDigit(buf[pos + 1]) || buf[pos + 1] == '.')))
			{
				sb.Append(ch);
				NextCh();
				while (IsDigit(ch) || ch == '.')
				{
					sb.Append(ch);
					NextCh();
				}
				t.kind = 2;
				// Marks turn the number into an angle; further digits may follow each mark.
				while (angleMarks.IndexOf(ch) >= 0 && ch != EOF)
				{
					t.kind = 4;
					sb.Append(ch);
					NextCh();
					while (IsDigit(ch) || ch == '.')
					{
						sb.Append(ch);
						NextCh();
					}
				}
				if (angleSuffix.IndexOf(ch) >= 0 && ch != EOF && (pos + 1 >= buf.Length || !Char.IsLetterOrDigit(buf[pos + 1])))
				{
					t.kind = 4;
					sb.Append(ch);
					NextCh();
				}
			}
			else if (Char.IsLetter(ch) || ch == '_')
			{
				while (Char.IsLetterOrDigit(ch) || ch == '_')
				{
					sb.Append(ch);
					NextCh();
				}
				t.kind = 1;
			}
			else if (ch == '"')
			{
				do
				{
					sb.Append(ch);
					NextCh();
				} while (ch != '"' && ch != EOF);
				if (ch == '"')
				{
					sb.Append(ch);
					NextCh();
					t.kind = 3;
				}
				else
					t.kind = maxT;
			}
			else
			{
				sb.Append(ch);
				switch (ch)
				{
					case ',': t.kind = 5; break;
					case '@': t.kind = 6; break;
					case '<': t.kind = 7; break;
					case ';': t.kind = 8; break;
					case '(': t.kind = 9; break;
					case ')': t.kind = 10; break;
					default: t.kind = maxT; break;
				}
				NextCh();
			}
			t.val = sb.ToString();
			return t;
		}
	}
}
