using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
	public class IntegerList : List<int>
	{
		public IntegerList()
		{
		}

		public IntegerList(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// Position of the first item equal to value, or -1 when the list does not hold it.
		/// </summary>
		public int IndexOfValue(int value)
		{
			return this.IndexOf(value);
		}

		/// <summary>
		/// Removes the first item equal to value; a value not in the list is ignored.
		/// </summary>
		public void DeleteValue(int value)
		{
			this.Remove(value);
		}
	}
}
