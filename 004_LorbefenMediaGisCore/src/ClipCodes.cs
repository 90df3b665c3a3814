using System;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Result of clipping a segment against a box: Visible when kept whole, First/Second when
	/// that end was moved onto the box, NotVisible when nothing is left.
	/// </summary>
	[Flags]
	public enum ClipCodes
	{
		Visible = 1,
		First = 2,
		Second = 4,
		NotVisible = 8
	}
}
