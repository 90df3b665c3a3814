/*
 * Recursive-descent parser for one line of coordinate input that writes its result into the static
 * ParsedData: a number or angle, an "a,b" pair, an "@" relative entry with "," or "<" between its
 * values, parenthesised point lists split into parts by ";", or a string. Tokens come from Scanner
 * through Get, with t as the lookahead and token as the one just consumed. All state is static, so
 * calls to Parse must not overlap, and each call resets the error counters before reading. Syntax
 * errors are numbered by token kind and reported through ErrorMessage.
 */
using System;

namespace Lorbefen.MediaGis.Core.ScriptParser
{
	public class Parser
	{
		private const int maxT = 11;
		private const bool T = true;
		private const bool x = false;
		private const int minErrDist = 2;

		private static Token token;		// last recognized token
		private static Token t;		// lookahead token
		/// <summary>
		/// Number of tokens consumed since the last error; an error is reported only after at least
		/// minErrDist tokens have passed, which suppresses cascades.
		/// </summary>
		private static int errDist = minErrDist;

		public static ErrorMsg ErrorMessage;
		public static DataSource DataSource;
		public static ParsedData ParsedData;

		/// <summary>
		/// Row 0 marks EOF (kind 0); row 1 marks the kinds that can start an entry in ProcessOne:
		/// number, string, angle, "@" and "(".
		/// </summary>
		private static bool[,] set = 
		{
			{T,x,x,x, x,x,x,x, x,x,x,x, x},
			{x,x,T,T, T,x,T,x, x,T,x,x, x}
		};

		static void Error (int n)
		{
			if (errDist >= minErrDist)
				Errors.SynErr(n, t.line, t.col);
			errDist = 0;
		}
		
		public static void SemErr (string msg) 
		{
			if (errDist >= minErrDist)
				Errors.SemErr(token.line, token.col, msg);
			errDist = 0; 
		}

		static void Get () 
		{
			while (true) 
			{
				token = t;

				// Kinds above maxT are skipped: t is restored and the loop scans again, so token
				// keeps the last real token.
				t = Scanner.Scan();
				if (t.kind <= maxT) 
				{ 
					++errDist; 
					break; 
				}

				t = token;
			}
		}

		static void Expect (int n) 
		{
			if (t.kind == n) 
				Get(); 
			else 
				Error(n);
		}
		
		static bool StartOf (int s) 
		{
			return set[s,t.kind];
		}
		
		static void ExpectWeak (int n, int follow) 
		{
			if (t.kind == n)
				Get();
			else 
			{
				Error(n);
				while (!StartOf(follow))
					Get();
			}
		}
		
		static bool WeakSeparator (int n, int syFol, int repFol) 
		{
			bool[] s = new bool[12];
			if (t.kind == n) 
			{
				Get();
				return true;
			} 
			else if (StartOf(repFol)) 
			{
				return false;
			} 
			else 
			{
				for (int i=0; i <= maxT; i++) 
				{
					s[i] = set[syFol,i] || set[repFol,i] || set[0,i];
				}
				Error(n);
				while (!s[t.kind]) 
					Get();

				return StartOf(syFol);
			}
		}
		
		static void GNScript() 
		{
			ProcessOne();
			while (StartOf(1)) 
			{
				ProcessOne();
			}
		}

		static void ProcessOne() 
		{
			double X = 0, Y = 0, dist = 0;
			bool isPoint = false, isPolar = false;

			bool isAngle = false;
			bool isAngle2 = false;

			// Absolute entry: one value, or two joined by ",". Angle tokens are converted through
			// DMSToRad and scaled by the fixed factor, and the IsAngle flags record which values
			// were angles.
			if (t.kind == 2 || t.kind == 4)
			{
				if (t.kind == 2)
				{
					Get();
					Y = Convert.ToDouble(token.val);
				}
				else
				{
					Get();
					Y = Globals.DMSToRad(token.val)*57.29577951308232;
					isAngle = true;
				}

				if (t.kind == 5)
				{
					Get();
					isPoint = true;

					if (t.kind == 2)
					{
						Get();
						X = Convert.ToDouble(token.val);
					}
					else if (t.kind == 4)
					{	
						Get();
						X = Globals.DMSToRad(token.val)*57.29577951308232;
						isAngle2 = true;
					}
					else	
						Error(12);
				}

				if (isPoint)
				{
					ParsedData.Command = InputType.PointValue;
					ParsedData.PointValue = Globals.Point2D(Y, X);
				}
				else
				{
					ParsedData.Command = InputType.PointValue;
					ParsedData.FloatValue = Y;
				}
				ParsedData.IsPolar = false;
				ParsedData.IsRelative = false;
				ParsedData.IsAngle = isAngle;
				ParsedData.IsAngle2 = isAngle2;
			}

			else if (t.kind == 6)
			{
				// "@" starts a relative entry: a distance, then "," for a cartesian pair or "<"
				// for a polar one, then the second value.
				Get();
				if (t.kind == 2)	
				{	
					Get();
					dist = Convert.ToDouble(token.val);
				}
				else if (t.kind == 4)	
				{	
					Get();
					dist = Globals.DMSToRad(token.val)*57.29577951308232;
					isAngle = true;
				}
				else	
					Error(13);

				if (t.kind == 5)	
				{	
					Get();
					isPolar = false;
				} 
				else if (t.kind == 7)
				{	
					Get();
					isPolar = true;
				} 
				else 
					Error(14);

				if (t.kind == 2)	
				{	
					Get();
					X = Convert.ToDouble(token.val);
				}
				else if (t.kind == 4)	
				{	
					Get();
					X = Globals.DMSToRad(token.val)*57.29577951308232;
					isAngle2 = true;
				}
				else	
					Error(15);

				ParsedData.Command = InputType.PointValue;
				ParsedData.PointValue = Globals.Point2D(dist, X);
				ParsedData.IsPolar = isPolar;
				ParsedData.IsRelative  = true;
				ParsedData.IsAngle = isAngle;
				ParsedData.IsAngle2 = isAngle2;
			}
			else if (t.kind == 9)
			{	
				PointsList(ParsedData.Vector);
				ParsedData.Command = InputType.PointList;

				// Each ";" starts a new part. Parts gets a leading 0 the first time, then the
				// current point count. Example: "(1,2),(3,4);(5,6)" gives Parts [0, 2] and three
				// points.
				while (t.kind == 8)
				{	
					Get();

					if (ParsedData.Vector.Parts.Count == 0)
						ParsedData.Vector.Parts.Add(0);

					ParsedData.Vector.Parts.Add(ParsedData.Vector.Count);
					PointsList(ParsedData.Vector);
				}
			}
			else if (t.kind == 3)	
			{	
				Get();
				ParsedData.Command = InputType.StringValue;
				ParsedData.StringValue = token.val;
			}
			else 
				Error(16);
		}

		static void PointsList(Vector vector) 
		{
			DefinePoint(vector);
			while (t.kind == 5) 
			{
				Get();
				DefinePoint(vector);
			}
		}

		static void DefinePoint(Vector vector)
		{
			double X=0, Y=0;

			Expect(9);
			// The kind is checked before Expect because Expect only advances on a match; on a
			// mismatch token still holds an older token, so X stays 0.
			bool isNum = t.kind == 2;
			Expect(2);

			if (isNum)
				X = Convert.ToDouble(token.val);

			Expect(5);
			isNum = t.kind == 2;
			Expect(2);

			if (isNum)
				Y = Convert.ToDouble(token.val);
			Expect(10);

			PointReal point = new PointReal(X, Y);
			// The data source may rewrite the point through the ref argument before it is stored.
			if (DataSource != null)
				DataSource.OnRevertPoint(ref point);

			ParsedData.Vector.Add(point);
		}

		public static void Parse()
		{
			// Starting at minErrDist lets the first error be reported.
			errDist = minErrDist;

			Errors.count = 0;
			// Routes syntax errors to SynErr below, which counts them and forwards the message.
			Errors.SynErr = new ErrorProc(SynErr);

			t = new Token();

			Get();
			GNScript();
		}

		static void SynErr(int n, int line, int col)
		{
			Errors.count++;
			string s1 = String.Format("-- line {0} col {1}: \n", line, col), s2;
			switch (n)
			{
				case 0: s2 = "EOF expected"; break;
				case 1: s2 = "ident expected"; break;
				case 2: s2 = "number expected"; break;
				case 3: s2 = "string expected"; break;
				case 4: s2 = "angle expected"; break;
				case 5: s2 = ", expected"; break;
				case 6: s2 = "@ expected"; break;
				case 7: s2 = "< expected"; break;
				case 8: s2 = "; expected"; break;
				case 9: s2 = "( expected"; break;
				case 10: s2 = ") expected"; break;
				case 11: s2 = "??? expected"; break;
				case 12: s2 = "invalid ProcessOne"; break;
				case 13: s2 = "invalid ProcessOne"; break;
				case 14: s2 = "invalid ProcessOne"; break;
				case 15: s2 = "invalid ProcessOne"; break;
				case 16: s2 = "invalid ProcessOne"; break;
				default: s2 = "error " + n; break;
			}

			s1 = s1 + s2;

			// Without an ErrorMessage handler the error is still counted, but its text is dropped.
			if (ErrorMessage != null)
				ErrorMessage(s1);
		}
	}
}
