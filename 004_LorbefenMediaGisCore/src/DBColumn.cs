using System;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// One attribute column of a layer. A column that belongs to a layer reads and writes the
	/// record the cursor stands on; a column built on its own (a column definition passed to
	/// AddLayer or AddShape) just holds the value set on it.
	/// </summary>
	public class DBColumn
	{
		private Layer _Layer;
		private string _ColumnName;
		private Type _DataType;
		private int _Size;
		private string _Caption;
		private object _Value;

		public DBColumn(Layer layer, string columnName, Type dataType, int size)
		{
			_Layer = layer;
			_ColumnName = columnName;
			_DataType = dataType;
			_Size = size;
			_Caption = columnName;
		}

		public string ColumnName
		{
			get { return _ColumnName; }
			set { _ColumnName = value; }
		}

		public Type DataType
		{
			get { return _DataType; }
			set { _DataType = value; }
		}

		/// <summary>
		/// Maximum length of the column data; 0 when the type has no limit.
		/// </summary>
		public int Size
		{
			get { return _Size; }
			set { _Size = value; }
		}

		public string Caption
		{
			get { return _Caption; }
			set { _Caption = value; }
		}

		/// <summary>
		/// Value at the layer's own current row (the one moved by First, Next and Go).
		/// </summary>
		public object Value
		{
			get { return GetValue(null); }
			set { SetValue(value, null); }
		}

		/// <summary>
		/// Value at the row of the given enumerator data; null data means the layer's current row.
		/// A database null comes back as null.
		/// </summary>
		public object GetValue(EnumeratorData enumData)
		{
			if (_Layer == null)
				return _Value;
			object value = _Layer.Layers.DataSource.LayerCurrentRowGetColumnValue(_Layer, _ColumnName, enumData);
			return value == DBNull.Value ? null : value;
		}

		public void SetValue(object value, EnumeratorData enumData)
		{
			if (_Layer == null)
				_Value = value;
			else
				_Layer.Layers.DataSource.LayerCurrentRowSetColumnValue(_Layer, _ColumnName, value ?? DBNull.Value, enumData);
		}
	}
}
