namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Margins, in pixels, passed to Selection.GetBounds so the drawn handles are included.
	/// </summary>
	public static class HandleType
	{
		/// <summary>
		/// The bounds grown by the room the vertex handles take on screen.
		/// </summary>
		public const int vtHandleNodes = 4;
	}
}
