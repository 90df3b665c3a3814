using System;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// A child page of an R-tree node with its distance from the query point; lists of branches
	/// sort by ascending Min.
	/// </summary>
	public class Branch : IComparable
	{
		public double Min;
		public int Oid;

		public int CompareTo(object obj)
		{
			Branch b = obj as Branch;
			if (b == null)
				throw new ArgumentException("Object is not Branch");
			return Min.CompareTo(b.Min);
		}
	}
}
