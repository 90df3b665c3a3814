namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Helper type used to locate the embedded toolbox bitmaps.
	/// </summary>
	internal class ResFinder
	{
		/// <summary>
		/// Has no members; its type only anchors the ToolboxBitmap lookups, which resolve bitmap
		/// names against the namespace and assembly of this class.
		/// </summary>
		public ResFinder()
		{
		}
	}
}
