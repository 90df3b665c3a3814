/*
 * Callbacks report parser errors as message text or as number, line and column.
 */
namespace Lorbefen.MediaGis.Core.ScriptParser
{
    public delegate void ErrorMsg(string errMsg);
    public delegate void ErrorProc(int n, int line, int col);
}
