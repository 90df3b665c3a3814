using System;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// One slot of the nearest-neighbour chain built by RTree.k_NN_Search: a distance, the oid
	/// found at that distance and the next slot.
	/// </summary>
	public class NN
	{
		public double dist;
		public int oid;
		public NN next;
	}
}
