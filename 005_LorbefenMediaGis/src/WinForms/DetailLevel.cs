namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Margins, in pixels, passed as the first argument of Selection.GetBounds and
	/// Selection.GetExactBounds.
	/// </summary>
	public static class DetailLevel
	{
		/// <summary>
		/// The bounds grown by the room the selection handles take on screen.
		/// </summary>
		public const int AllBounds = 4;

		/// <summary>
		/// The bounds of the shapes alone.
		/// </summary>
		public const int NormalBounds = 0;
	}
}
