using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// A list of strings, each with an optional attached object. An entry of the form "name=value"
	/// can be reached by its name. Names and strings are compared without regard to case. A sorted
	/// list keeps its entries in order as they are added.
	/// </summary>
	public class StringList
	{
		private List<string> _items = new List<string>();
		private List<object> _objects = new List<object>();
		private bool _sorted;

		public StringList()
		{
		}

		public StringList(bool sorted)
		{
			_sorted = sorted;
		}

		public int Count
		{
			get { return _items.Count; }
		}

		public string this[int index]
		{
			get { return _items[index]; }
		}

		public int Add(string value)
		{
			return Add(value, null);
		}

		/// <summary>
		/// Stores "name=value", or the bare name when value is empty, with obj attached.
		/// </summary>
		public int Add(string name, string value, object obj)
		{
			return Add(string.IsNullOrEmpty(value) ? name : name + "=" + value, obj);
		}

		private int Add(string s, object obj)
		{
			int index = _items.Count;
			if (_sorted)
			{
				// Inserted before the first entry that sorts after it, so equal strings keep the
				// order they were added in.
				index = 0;
				while (index < _items.Count && string.Compare(_items[index], s, true) <= 0)
					index++;
			}
			_items.Insert(index, s);
			_objects.Insert(index, obj);
			return index;
		}

		public void Clear()
		{
			_items.Clear();
			_objects.Clear();
		}

		public void RemoveAt(int index)
		{
			_items.RemoveAt(index);
			_objects.RemoveAt(index);
		}

		public void CopyFrom(StringList source)
		{
			Clear();
			_items.AddRange(source._items);
			_objects.AddRange(source._objects);
		}

		public object GetObject(int index)
		{
			return _objects[index];
		}

		/// <summary>
		/// The object attached to the entry with that name, or null when there is none.
		/// </summary>
		public object GetObject(string name)
		{
			int index = IndexOfName(name);
			return index < 0 ? null : _objects[index];
		}

		/// <summary>
		/// The text after the "=" of the named entry; empty when the name is missing or has no value.
		/// </summary>
		public string GetValue(string name)
		{
			int index = IndexOfName(name);
			if (index < 0)
				return string.Empty;
			int p = _items[index].IndexOf('=');
			return p < 0 ? string.Empty : _items[index].Substring(p + 1);
		}

		/// <summary>
		/// Replaces the value of the named entry, or adds "name=value" when the name is missing.
		/// </summary>
		public void SetValue(string name, string value)
		{
			int index = IndexOfName(name);
			if (index < 0)
				Add(name, value, null);
			else
				_items[index] = name + "=" + value;
		}

		public int IndexOf(string value)
		{
			for (int i = 0; i < _items.Count; i++)
				if (string.Compare(_items[i], value, true) == 0)
					return i;
			return -1;
		}

		/// <summary>
		/// Position of the entry whose part before "=" (the whole string when there is no "=")
		/// equals name, or -1.
		/// </summary>
		public int IndexOfName(string name)
		{
			for (int i = 0; i < _items.Count; i++)
			{
				string s = _items[i];
				int p = s.IndexOf('=');
				if (string.Compare(p < 0 ? s : s.Substring(0, p), name, true) == 0)
					return i;
			}
			return -1;
		}
	}
}
