using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// The attribute columns of a layer, or a free list of column definitions when built without
	/// a layer. Names are matched without regard to case.
	/// </summary>
	public class DBColumnCollection : List<DBColumn>
	{
		private Layer _Layer;

		public DBColumnCollection()
		{
		}

		public DBColumnCollection(Layer layer)
		{
			_Layer = layer;
		}

		/// <summary>
		/// The column with that name, or null.
		/// </summary>
		public DBColumn this[string columnName]
		{
			get
			{
				return Find((DBColumn c) => string.Compare(c.ColumnName, columnName, true) == 0);
			}
		}

		public DBColumn Add(string columnName, Type dataType, int size)
		{
			DBColumn column = new DBColumn(_Layer, columnName, dataType, size);
			Add(column);
			return column;
		}

		public DBColumn Add(string columnName, Type dataType)
		{
			return Add(columnName, dataType, 0);
		}

		/// <summary>
		/// Replaces the list with new columns of the same names, types, sizes and captions, owned by
		/// this collection's layer. Values are not copied.
		/// </summary>
		public void CopyFrom(DBColumnCollection source)
		{
			Clear();
			foreach (DBColumn c in source)
				Add(c.ColumnName, c.DataType, c.Size).Caption = c.Caption;
		}
	}
}
