using System;
using System.Collections.Generic;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// The selected shapes of a GraphicMaster: one SelectionLayer, holding the selected oids, for
	/// every layer that has a selected shape.
	/// </summary>
	public class Selection : List<SelectionLayer>, IDisposable
	{
		GraphicMaster _GraphicMaster;
		bool _Enabled;
		bool _InUpdate;		//for batch changes

		/// <summary>
		/// The associated GraphicMaster
		/// </summary>
		public GraphicMaster GraphicMaster
		{
			get { return _GraphicMaster; }
		}

		/// <summary>
		/// Whether selection is enabled
		/// </summary>
		public bool Enabled
		{
			get { return _Enabled; }
			set { _Enabled = value; }
		}

		public bool InUpdate
		{
			get { return _InUpdate; }
		}

		/// <summary>
		/// The selected count
		/// </summary>
		public int SelectedCount
		{
			get
			{
				int cnt = 0;
				foreach (SelectionLayer l in this)
					cnt += l.SelectedOids.Count;
				return cnt;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Selection(GraphicMaster graphicMaster)
		{
			_GraphicMaster = graphicMaster;
			Enabled = true;
		}

		/// <summary>
		/// Position of the layer's selection, or -1 when nothing of that layer is selected.
		/// </summary>
		public int IndexOf(Layer layer)
		{
			return FindIndex((SelectionLayer l) => l.Layer == layer);
		}

		public void Add(Layer layer, int oid)
		{
			// Nothing is selected while selection is disabled; the SelectionLayer also refuses
			// layers that are not selectable.
			if (!Enabled)
				return;
			int i = IndexOf(layer);
			SelectionLayer l = i >= 0 ? this[i] : new SelectionLayer(this, layer);
			int before = l.SelectedOids.Count;
			l.Add(oid);
			if (i < 0 && l.SelectedOids.Count > 0)
				base.Add(l);
			if (l.SelectedOids.Count != before)
				Changed();
		}

		public void Delete(Layer layer, int oid)
		{
			int i = IndexOf(layer);
			if (i < 0)
				return;
			SelectionLayer l = this[i];
			int before = l.SelectedOids.Count;
			l.Delete(oid);
			if (l.SelectedOids.Count == 0)
				RemoveAt(i);
			if (l.SelectedOids.Count != before)
				Changed();
		}

		/// <summary>
		/// Drops everything selected in the layer, e.g. before the layer is removed.
		/// </summary>
		public void DeleteLayer(Layer layer)
		{
			int i = IndexOf(layer);
			if (i < 0)
				return;
			this[i].Dispose();
			RemoveAt(i);
			Changed();
		}

		public bool IsSelected(Layer layer, int oid)
		{
			int i = IndexOf(layer);
			return i >= 0 && this[i].IsSelected(oid);
		}

		public void BeginUpdate()
		{
			_InUpdate = true;
		}

		public void EndUpdate()
		{
			// Calling this with no batch open does nothing and sends no notification.
			if (!_InUpdate)
				return;
			_InUpdate = false;
			if (GraphicMaster != null && GraphicMaster.OnIsSelectionChanged())
				GraphicMaster.OnSelectionChanged();
		}

		private void Changed()
		{
			// Inside a batch the notification is deferred to EndUpdate.
			if (!_InUpdate)
				if (GraphicMaster != null && GraphicMaster.OnIsSelectionChanged())
					GraphicMaster.OnSelectionChanged();
		}

		/// <summary>
		/// Unselects everything; each layer's unselect callbacks run, then one notification is sent.
		/// </summary>
		new public void Clear()
		{
			if (Count == 0)
				return;
			bool oldvalue = _InUpdate;
			if (!oldvalue)
				this.BeginUpdate();
			try
			{
				foreach (SelectionLayer l in this)
					l.Dispose();
				base.Clear();
			}
			finally
			{
				if (!oldvalue)
					EndUpdate();
			}
		}

		/// <summary>
		/// Delete all selected shapes from their layers
		/// </summary>
		public void DeleteSelection()
		{
			// The selection is cleared only after the loop, because the lists are walked here.
			foreach (SelectionLayer l in this)
				foreach (int oid in l.SelectedOids)
					l.Layer.DeleteShape(oid);
			this.Clear();
		}

		/// <summary>
		/// Retrieves the bounds of all selected shapes
		/// </summary>
		public RectReal GetBounds(int marginSize, bool exactArea)
		{
			return DoGetBounds(marginSize, exactArea, false);
		}

		/// <summary>
		/// Retrieves the bounds of all selected shapes
		/// </summary>
		public RectReal GetBounds()
		{
			return DoGetBounds(4, false, false);
		}

		/// <summary>
		/// Retrieves the bounds of all selected shapes
		/// </summary>
		public RectReal GetExactBounds(int marginSize, bool exactArea)
		{
			return DoGetBounds(marginSize, exactArea, true);
		}

		/// <summary>
		/// Returns RectReal.Invalid when there is no GraphicMaster or no selection. Otherwise the
		/// result grows from Invalid to take in the bounds of the selected shapes of every opened
		/// layer; with exactArea false a margin of marginSize pixels is added and the result is kept
		/// to the visible window.
		/// </summary>
		RectReal DoGetBounds(int marginSize, bool exactArea, bool exactBounds)
		{
			RectReal rect = RectReal.Invalid;
			if (GraphicMaster == null || Count == 0)
				return rect;

			RectReal addrect = RectReal.Empty;
			RectReal trkrect = RectReal.Empty;
			if (!exactArea)
				trkrect = GraphicMaster.Grapher.CurrentParams.VisualWindow;
			bool valid = false;
			foreach (SelectionLayer l in this)
				if (l.Layer.IsOpened)
			{
				addrect = l.Layer.GetBoundsForRecords(l.SelectedOids);
				if (addrect.IsInvalid())
					continue;
				Globals.MaxBound(ref rect.Emax, addrect.Emax);
				Globals.MinBound(ref rect.Emin, addrect.Emin);
				valid = true;
			}
			if (!exactArea)
			{
				if (valid)
				{
					//add some boundary
					double dx = GraphicMaster.Grapher.DistToRealX(marginSize);
					double dy = GraphicMaster.Grapher.DistToRealY(marginSize);
					rect.Emin.X -= dx;
					rect.Emax.X += dx;
					rect.Emin.Y -= dy;
					rect.Emax.Y += dy;
				}
				if (trkrect.IsFullInsideBounds(rect))
					rect = trkrect;
				else
					if (!rect.IsFullInsideBounds(trkrect))
						if (trkrect.IsFullInsideBounds(rect))
							rect = trkrect.IntersectRect(rect);
			}
			return rect;
		}

		public void RepaintSelectionArea()
		{
			if (this.GraphicMaster == null || Count == 0)
				return;
			this.GraphicMaster.RepaintRect(GetBounds(4, false));
		}

		public void UnSelectAndRepaint()
		{
			if (Count == 0)
				return;
			// The bounds must be read before Clear, because afterwards Count is 0 and GetBounds
			// returns Invalid.
			RectReal rect = GetBounds(4, false);
			Clear();
			if (GraphicMaster == null)
				return;
			if (!rect.IsInvalid())
				GraphicMaster.RepaintRect(rect);
		}

		/// <summary>
		/// Unselects everything without a notification, running each layer's unselect callbacks.
		/// </summary>
		public void Dispose()
		{
			foreach (SelectionLayer l in this)
				l.Dispose();
			base.Clear();
		}
	}
}
