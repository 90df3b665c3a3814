using System;

namespace Lorbefen.MediaGis.Core.ScriptParser
{
	/// <summary>
	/// Error state of the command-line parser. SynErr is replaced by the parser with its own
	/// handler, which knows the token names; ErrorMessage receives the text of each error.
	/// </summary>
	public class Errors
	{
		public static int count = 0;					// number of errors detected
		public static ErrorProc SynErr = new ErrorProc(DefaultSynErr);
		public static ErrorMsg ErrorMessage;

		static void DefaultSynErr(int n, int line, int col)
		{
			count++;
			Report(line, col, "syntax error " + n);
		}

		public static void SemErr(int line, int col, string msg)
		{
			count++;
			Report(line, col, msg);
		}

		static void Report(int line, int col, string msg)
		{
			if (ErrorMessage != null)
				ErrorMessage(String.Format("-- line {0} col {1}: {2}", line, col, msg));
		}
	}
}
