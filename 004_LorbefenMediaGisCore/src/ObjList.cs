using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Entries orphaned by a delete from the R-tree, kept with the tree level they came from until
	/// they are inserted again. They are fetched in the order they were added.
	/// </summary>
	public class ObjList
	{
		private struct Orphan
		{
			public int Child;
			public RectReal R;
			public int Level;
		}

		private Queue<Orphan> _Items = new Queue<Orphan>();

		public bool IsEmpty()
		{
			return _Items.Count == 0;
		}

		public void Insertl(int child, RectReal r, int level)
		{
			Orphan o;
			o.Child = child;
			o.R = r;
			o.Level = level;
			_Items.Enqueue(o);
		}

		/// <summary>
		/// Takes the oldest entry out of the list; throws InvalidOperationException when it is empty.
		/// </summary>
		public void FetchORL(out int child, out RectReal r, out int level)
		{
			Orphan o = _Items.Dequeue();
			child = o.Child;
			r = o.R;
			level = o.Level;
		}
	}
}
