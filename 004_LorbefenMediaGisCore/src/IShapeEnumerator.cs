using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// A forward-only walk over the shapes of one layer, with its own cursor and filter kept apart
	/// from the layer's current row. Reset must be called before the first MoveNext.
	/// </summary>
	public interface IShapeEnumerator
	{
		DataSource DataSource { get; }
		Layer Layer { get; }
		EnumeratorData EnumData { get; }
		int Position { get; }

		void SetFilter(string expression);
		void SetFilter(List<int> ol);
		void SetFilter(int oid);
		void SetEngineSQLFilter(string sql, params object[] parameters);
		void SetGraphicFilter(RectReal visualArea, bool useMinDrawLimit);
		void CancelFilter();

		void Reset();
		bool MoveNext();

		int Oid { get; }
		int ShapeIndex { get; }
		int NumPoints { get; }
		RectReal Bounds { get; }
		bool IsDeleted { get; }

		BaseShape LoadShape();
		void LoadShape(BaseShape shape);
		void UpdateShape(BaseShape shape);
		void SaveDBColumnsChanges();

		object this[string columnName] { get; set; }
		object this[int index] { get; set; }
		object this[DBColumn column] { get; set; }
	}
}
