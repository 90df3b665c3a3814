using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Operates like an enumerator but not quite.
	/// NOTE: The other IEnumerator interfaces (.NET) can only be "forward-only",
	/// here -since it uses one DataReader- is forward only anyway.
	/// </summary>
	public class ShapeEnumerator : IShapeEnumerator
	{
		/// <summary>
		/// All cursor and filter state lives in _EnumData. This enumerator's position is therefore
		/// separate from the layer's current row, which CurrentRow reads with null enumerator data.
		/// </summary>
		Layer _Layer;
		EnumeratorData _EnumData;
		int _Position;
 
		/// <summary>
		/// Datasource asociated with layer
		/// </summary>
		public DataSource DataSource
		{
			get
			{
				return _Layer.Layers.DataSource;
			}
		}

		/// <summary>
		/// Layer to enumerate.
		/// </summary>
		public ShapeEnumerator(Layer layer)
		{
			_Layer = layer;
			_Position = -1;
			// Enumerator data is obtained once, and every filter and move call below is tied to
			// it.
			_EnumData = _Layer.Layers.DataSource.LayerGetEnumeratorData(_Layer);
		}

		/// <summary>
		/// Sets filter to apply.
		/// </summary>
		/// <param name="expression">Filter commands separated by ',' </param>
		/// <example>Example: SetFilter("QUERY_LAYER(nField1=22),QUERY_LAYER(cField2=abc)") returns records that pass both queries.</example>
		public void SetFilter(string expression)
		{
			// The layer turns the query text into a list of Oids, and from there this works like
			// SetFilter(List<int>).
			List<int> ol = _Layer.GetRecordsForQuery(expression);
			DataSource.LayerSetFilter(_Layer, ol, _EnumData);
		}

		/// <summary>
		/// Sets filter to apply for database source
		/// </summary>
		/// <param name="sql">Filter for database source</param>
		/// <param name="parameters">Parameters values</param>
		public void SetEngineSQLFilter(string sql, params object[] parameters)
		{
			DataSource.LayerSetEngineSQLFilter(_Layer, _EnumData, sql, parameters);
		}

		/// <summary>
		/// Sets the graphic filter available only for classes representation source
		/// </summary>
		/// <param name="visualArea">Graphic area to apply for filter</param>
		/// <param name="useMinDrawLimit">Indicates whether to use min draw limit</param>
		public void SetGraphicFilter(RectReal visualArea, bool useMinDrawLimit)
		{
			DataSource.LayerSetGraphicFilter(_Layer, visualArea, _EnumData);
		}

		/// <summary>
		/// Sets filter to apply, a collection of object ids(Oids).
		/// </summary>
		/// <param name="ol">Object List containing Oids to be retrieved.</param>
		public void SetFilter(System.Collections.Generic.List<int> ol)
		{
			DataSource.LayerSetFilter(_Layer, ol, _EnumData);
		}

		/// <summary>
		/// Sets filter to apply, a single Oid.
		/// </summary>
		/// <param name="oid">Oid to set filter.</param>
		public void SetFilter(int oid)
		{
			DataSource.LayerSetFilter(_Layer, oid, _EnumData);
		}

		/// <summary>
		/// Sets enumerator in unvalid state.
		/// NOTE: Enumerator must be calling MoveNext to retrieve next object.
		/// </summary>
		public void Reset()
		{
			// Position -1 makes the next MoveNext call LayerFirst instead of LayerNext. A new
			// instance also starts at -1, so the first MoveNext starts the walk at the first row.
			_Position = -1;
		}

		/// <summary>
		/// Moves enumerator to next position if posible.
		/// Filter is aplied if needed.
		/// </summary>
		/// <returns>False if has reached the end.</returns>
		public bool MoveNext()
		{
			if (_Position < 0)
			{
				DataSource.LayerFirst(_Layer, _EnumData);
			}
			else
			{
				DataSource.LayerNext(_Layer, _EnumData);
			}

			bool res = !DataSource.LayerEof(_Layer, _EnumData);
			if (res)
			{
				// Position counts successful moves. After Reset the first row found is 0, and at
				// the end Position stays at the last row reached.
				_Position++;
			}

			return res;
		}

		/// <summary>
		/// Cancels filter.
		/// </summary>
		public void CancelFilter()
		{
			DataSource.LayerCancelFilter(_Layer, _EnumData);
		}

		/// <summary>
		/// Array position.
		/// </summary>
		public int Position
		{
			get
			{
				return _Position;
			}
		}

		/// <summary>
		/// Layer enumerated.
		/// </summary>
		public Layer Layer
		{
			get
			{
				return _Layer;
			}
		}

		/// <summary>
		/// Current object id(Oid).
		/// </summary>
		public int Oid
		{
			get
			{
				return DataSource.LayerGetCurrentRowOid(_Layer, _EnumData);
			}
		}

		/// <summary>
		/// Index into .dat file to load shape.
		/// </summary>
		public int ShapeIndex
		{
			get
			{
				return DataSource.LayerCurrentRowGetShapeIndex(_Layer, _EnumData);
			}
		}

		/// <summary>
		/// Number of points used to represent shape.
		/// </summary>
		public int NumPoints
		{
			get
			{
				return DataSource.LayerCurrentRowGetNumPoints(_Layer, _EnumData);
			}
		}

		/// <summary>
		/// Physical limits of shape.
		/// </summary>
		public RectReal Bounds
		{
			get
			{
                return DataSource.LayerCurrentRowGetBounds(_Layer, _EnumData);
			}
		}

		/// <summary>
		/// Indicates whether current object has been deleted
		/// </summary>
		public bool IsDeleted
		{
			get
			{
				return DataSource.LayerCurrentRowGetIsDeleted(_Layer, _EnumData);
			}
		}

		/// <summary>
		/// Loads shape.
		/// </summary>
		/// <returns>Shape load.</returns>
		public BaseShape LoadShape()
		{
			return DataSource.LayerCurrentRowLoadShape(_Layer, _EnumData);
		}

		/// <summary>
		/// Saves shape changes in memory.
		/// </summary>
		/// <param name="shape">Shape to save.</param>
		public void UpdateShape(BaseShape shape)
		{
			DataSource.LayerCurrentRowUpdateShape(_Layer, shape, _EnumData);
		}

		/// <summary>
		/// Loads shape in the give instance.
		/// </summary>
		/// <param name="shape">Shape to load.</param>
		public void LoadShape(BaseShape shape)
		{
			DataSource.LayerCurrentRowLoadShape(_Layer, shape, _EnumData);
		}

		/// <summary>
		/// Saves dbcolumns changes in memory.
		/// </summary>
		public void SaveDBColumnsChanges()
		{
			DataSource.LayerCurrentRowSaveDBColumnsChanges(_Layer, _EnumData);
		}

		/// <summary>
		/// Gets DBColumn with a given name and sets its value in column's current position.
		/// </summary>
		/// <param name="columnName">Name of column.</param>
		/// <returns>Current value within the column.</returns>
		public object this[string columnName]
		{
			get
			{
				// The value is read through _EnumData, so it belongs to this enumerator's row, not
				// to the layer's current row.
				return _Layer.Columns[columnName].GetValue(_EnumData);
			}
			set
			{
				_Layer.Columns[columnName].SetValue(value, _EnumData);
			}
		}

		/// <summary>
		/// Retrieves DBColumn by position and sets its value in column's current position.
		/// </summary>
		/// <param name="index">Zero based index of column.</param>
		/// <returns>Current value within the column.</returns>
		public object this[int index]
		{
			get
			{
				return _Layer.Columns[index].GetValue(_EnumData);
			}
			set
			{
				_Layer.Columns[index].SetValue(value, _EnumData);
			}
		}

		/// <summary>
		/// Sets its value in specific DBColumn current position.
		/// </summary>
		/// <param name="column">A reference of DBColumn column.</param>
		/// <returns>Current value within the column.</returns>
		public object this[DBColumn column]
		{
			get
			{
                // The column must be the very instance held by this layer. An equal column from
                // elsewhere throws ArgumentException.
                if (this._Layer.Columns.Find((DBColumn test) => object.ReferenceEquals(test, column)) == null)
					throw new ArgumentException("DBColumn does not belong to the collection");

				return column.GetValue(_EnumData);
			}
			set
			{
				if (this._Layer.Columns.Find((DBColumn test) => object.ReferenceEquals(test, column)) == null)
					throw new ArgumentException("DBColumn does not belong to the collection");

                column.SetValue(value, _EnumData);
			}
		}

		public EnumeratorData EnumData
		{
			get
			{
				return _EnumData;
			}
		}
	}
}
