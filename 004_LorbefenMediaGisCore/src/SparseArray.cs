using System;
using System.Collections;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Values stored under scattered integer keys (record oids). A key never set reads as null.
	/// Enumerating gives DictionaryEntry items, key and value.
	/// </summary>
	public class SparseArray : IEnumerable
	{
		private Hashtable _items;

		public SparseArray(int capacity)
		{
			_items = new Hashtable(capacity);
		}

		public object this[int index]
		{
			get { return _items[index]; }
			set { _items[index] = value; }
		}

		public IEnumerator GetEnumerator()
		{
			return _items.GetEnumerator();
		}
	}
}
