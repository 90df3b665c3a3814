/*
 * Tracks the selected object ids for one layer of a Selection and notifies the selection's
 * GraphicMaster about them. The constructor checks once whether before-select, after-select and
 * after-unselect handlers are wanted, and later changes to the handlers are not noticed. Add
 * applies the enabled and selectable checks, lets a before-select handler veto the id, skips ids
 * already selected, then records the id and reports it. Delete and Dispose remove ids and report
 * each removal.
 */
using System;

namespace Lorbefen.MediaGis.Core
{
	public class SelectionLayer : IDisposable
	{
		private Selection _selection;
		private bool _hasEventBeforeSelect;
		private bool _hasEventSelect;
		private bool _hasEventUnSelect;

		private Layer _layer;
		public Layer Layer
		{
			get
			{ 
				return this._layer;
			}
			set
			{
				this._layer = value;
			}
		}

		private IntegerList _selectedOids = new IntegerList();
		public IntegerList SelectedOids
		{
			get
			{ return _selectedOids;}
		}

		public SelectionLayer(Selection selection, Layer layer)
		{
			_selection = selection;
			_layer = layer;
			// These flags are sampled only here and reused for every later add, delete and
			// dispose.
			_hasEventSelect = _selection.GraphicMaster != null && _selection.GraphicMaster.OnIsAfterSelect();
			_hasEventUnSelect = _selection.GraphicMaster != null && _selection.GraphicMaster.OnIsAfterUnSelect();
			_hasEventBeforeSelect = _selection.GraphicMaster != null && _selection.GraphicMaster.OnIsBeforeSelect();
		}

		public void Dispose()
		{
			if (_hasEventUnSelect && _selection.GraphicMaster!=null)
			{
				// Ids are removed one at a time from the front, so each after-unselect handler
				// already sees a list without that id. Without an unselect handler, the list is
				// left as it is.
				while (_selectedOids.Count > 0)
				{
					int selectedOid= _selectedOids[0];
					_selectedOids.RemoveAt(0);
					_selection.GraphicMaster.OnAfterUnSelect(_layer , selectedOid);
				}
			}
		}

		public void Add(int oid)
		{
			if (!_selection.Enabled || !_layer.Selectable) 
				return;

			// The veto runs before the duplicate check, so the handler is asked even about ids
			// that are already selected.
			if (_hasEventBeforeSelect && _selection.GraphicMaster!=null)
			{
				bool canContinue=true;
				_selection.GraphicMaster.OnBeforeSelect(_layer, oid, ref canContinue);
				if(!canContinue) return;
			}

			//if already selected - just return
			if (_selectedOids.IndexOfValue(oid)>=0)
				return;
			_selectedOids.Add(oid);

			if (_hasEventSelect && _selection.GraphicMaster!=null)
				_selection.GraphicMaster.OnAfterSelect(_layer, oid);
		}

		public void Add(IntegerList list)
		{
			if ((list == null) || (list.Count == 0)) 
				return;

			for (int i = 0; i < list.Count; i++)
			{
				// Each id goes through the single-id Add, so every one is checked, vetoed or
				// reported on its own.
				Add(list[i]);
			}
		}

		public void Delete(int oid)
		{
			int n = _selectedOids.IndexOfValue(oid);
			if (n == -1) 
				return;

			_selectedOids.RemoveAt(n);

			if (_hasEventUnSelect && _selection.GraphicMaster!=null)
				_selection.GraphicMaster.OnAfterUnSelect(_layer, oid);
		}

		public bool IsSelected(int oid)
		{
			// IndexOfValue is a linear search, so a lookup costs time proportional to the number
			// of selected ids.
			if (_selectedOids.Count <= 0) return false;

			return (_selectedOids.IndexOfValue(oid) >= 0);
		}

		public BaseShape LoadShape(int oid)
		{
			return _layer.LoadShape(oid);
		}

		public void UpdateShape(int oid, BaseShape shape)
		{
			_layer.UpdateShape(oid, shape);
		}
	}
}
