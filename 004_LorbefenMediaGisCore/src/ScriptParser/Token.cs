namespace Lorbefen.MediaGis.Core.ScriptParser
{
	/// <summary>
	/// One token read by a scanner: its kind number, its text and where it starts (line and
	/// column count from 1).
	/// </summary>
	public class Token
	{
		public int kind;	// token kind
		public int line;	// token line (starting at 1)
		public int col;		// token column (starting at 1)
		public string val;	// token value
	}
}
