using System;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// One slot of an R-tree page: the bounding rectangle and, in a leaf, the object oid or, in an
	/// inner page, the oid of the child page.
	/// </summary>
	public struct RTreeEntry
	{
		public RectReal R;
		public int Child;
	}
}
