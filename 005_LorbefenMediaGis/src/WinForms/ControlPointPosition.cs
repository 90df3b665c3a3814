namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Position of a sizer handle around the selection bounds. The values are the sizer handle
	/// indexes, clockwise from the top-left corner.
	/// </summary>
	public enum ControlPointPosition
	{
		TopLeft,
		TopCenter,
		TopRight,
		MiddleRight,
		BottomRight,
		BottomCenter,
		BottomLeft,
		MiddleLeft
	}
}
