/*
 * Exposes the row a layer is currently positioned on. Each property and shape method forwards to
 * the layer's DataSource with null enumerator data, where ShapeEnumerator passes its own, and the
 * indexers read and write column values through Value rather than GetValue. Which row it describes
 * follows the layer's own cursor, as in QueryScopeExpr, which calls First and Next on the layer
 * and reads CurrentRow.Oid in between.
 */
using System;

namespace Lorbefen.MediaGis.Core
{
	public class CurrentRow
	{
		Layer _Layer;

		public CurrentRow(Layer layer)
		{
			_Layer = layer;
		}

		public Layer Layer
		{
			get
			{
				return _Layer;
			}
		}

		public int Oid
		{
            get
            {
                // Null enumerator data selects the layer's own cursor; the other members pass null
                // for the same reason.
                return _Layer.Layers.DataSource.LayerGetCurrentRowOid(_Layer, null);
            }
		}

        public int ShapeIndex
        {
            get
            {
                return _Layer.Layers.DataSource.LayerCurrentRowGetShapeIndex(_Layer, null);
            }
        }

		public int NumPoints
		{
            get
            {
                return _Layer.Layers.DataSource.LayerCurrentRowGetNumPoints(_Layer, null);
            }
		}

        public RectReal Bounds
        {
            get
            {
                return _Layer.Layers.DataSource.LayerCurrentRowGetBounds(_Layer, null);
            }
        }

        public bool IsDeleted
        {
            get
            {
                return _Layer.Layers.DataSource.LayerCurrentRowGetIsDeleted(_Layer, null);
            }
        }

		public BaseShape LoadShape()
		{
            // The cast fixes the null's type so the call binds to the overload taking
            // EnumeratorData.
            return _Layer.Layers.DataSource.LayerCurrentRowLoadShape(_Layer, (EnumeratorData)null);
		}

		public void LoadShape(BaseShape shape)
		{
            _Layer.Layers.DataSource.LayerCurrentRowLoadShape(_Layer, shape, (EnumeratorData)null);
		}

        public void UpdateShape(BaseShape shape)
        {
            _Layer.Layers.DataSource.LayerCurrentRowUpdateShape(_Layer, shape, null);
        }

        public void SaveDBColumnsChanges()
        {
            _Layer.Layers.DataSource.LayerCurrentRowSaveDBColumnsChanges(_Layer, null);
        }


		public object this[string name]
		{
			get
			{
				return _Layer.Columns[name].Value;
			}
			set
			{
				_Layer.Columns[name].Value = value;
			}
		}

        public object this[int index]
        {
            get
            {
                return _Layer.Columns[index].Value;
            }
            set
            {
                _Layer.Columns[index].Value = value;
            }
        }

		public object this[DBColumn column]
		{
			get
			{
				// Membership is checked by reference, so a DBColumn from another layer throws
				// ArgumentException even if it has the same name.
				if (this._Layer.Columns.Find((DBColumn test) => object.ReferenceEquals(test, column)) == null)
					throw new ArgumentException("DBColumn does not belong to the collection");

				return column.Value;
			}
			set
			{
                if (this._Layer.Columns.Find((DBColumn test) => object.ReferenceEquals(test, column)) == null)
					throw new ArgumentException("DBColumn does not belong to the collection");

				column.Value = value;
			}

		}


	}
}
