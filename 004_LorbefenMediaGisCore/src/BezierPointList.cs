using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
	public class BezierPointList : List<BezierPoint>
	{
		/// <summary>
		/// Position of the curve that starts at node index, or -1 when that edge is straight.
		/// </summary>
		public int IndexOfSegment(int index)
		{
			for (int i = 0; i < this.Count; i++)
				if (this[i].Index == index)
					return i;
			return -1;
		}
	}
}
