/*
 * Keeps the selection as a map from each track to the ids of its selected items and reports
 * changes to the associated TrackControl. A change raises OnSelectionChanged only when
 * OnIsSelectionChanged agrees and no batch is open; BeginUpdate sets the single _InUpdate flag and
 * EndUpdate clears it and raises one notification. Because the flag is not a counter, some methods
 * save its old value so they only end a batch they opened. Bounds queries merge the record bounds
 * of opened tracks and drive repaint requests.
 */
using System;
using System.Collections.Generic;

using Lorbefen.MediaGis.Core;
using VideoTimeline.TracksCore;

namespace VideoTimeline.Engine
{
	/// <summary>
	/// A dictionary that maps a TrackObject to a list of int, which are the ids of the selected tracks
	/// </summary>
	public class TracksSelection : Dictionary<VideoTimeline.TracksCore.Track,List<int>>
	{
		TrackControl _TrackControl;
		bool _Enabled;
		bool _InUpdate;		//for batch changes

		/// <summary>
		/// The associated TrackControl
		/// </summary>
		public TrackControl TrackControl
		{
			get { return _TrackControl; }
			set { _TrackControl = value; }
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
			set { _InUpdate = value; }
		}

		/// <summary>
		/// The selected count
		/// </summary>
		public int SelectedCount
		{
			get
			{
				int cnt = 0;
				foreach (List<int> lst in this.Values)
					cnt += lst.Count;
				return cnt;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public TracksSelection(TrackControl control)
		{
            TrackControl = control;
			Enabled = true;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public TracksSelection() : this(null) { }

		public void Add(TracksCore.Track track, int oid)
		{
			// Ignored while disabled or for a track whose Unlocked is false.
			if (!Enabled || !track.Unlocked)
				return;

			List<int> lst;
			if (!this.TryGetValue(track, out lst))
			{
				lst = new List<int>();
				base.Add(track, lst);
			}
			AddItem(track, lst, oid);
			if (lst.Count == 0)
				this.Remove(track);
		}

		private void AddItem(TracksCore.Track track, List<int> list, int oid)
		{
			list.Add(oid);
			// Outside a batch each single add notifies at once; inside one the notification waits
			// for EndUpdate.
			if (!_InUpdate)
			    if (TrackControl != null && TrackControl.OnIsSelectionChanged())
				    TrackControl.OnSelectionChanged();
		}

		public void Add(TracksCore.Track track, List<int> sourceList)
		{
			if (!Enabled || !track.Unlocked)
				return;

			List<int> lst;
			if (!this.TryGetValue(track, out lst))
			{
				lst = new List<int>();
				base.Add(track, lst);
			}
			// Opens a batch only if none is open, so many ids give one notification and a caller's
			// batch stays open.
			bool oldvalue = _InUpdate;
			if (!oldvalue)
				BeginUpdate();
			foreach (int oid in sourceList)	
				AddItem(track, lst, oid);

			if (lst.Count == 0)
				this.Remove(track);
			if (!oldvalue)
				EndUpdate();
		}

		public void CopyFrom(TracksSelection source)
		{
			if (!Enabled)
				return;
			// Clearing first leaves only the source entries; Clear itself notifies when it empties
			// a non-empty selection outside a batch.
			this.Clear();
			if (TrackControl != null)
				TrackControl = source.TrackControl;
			BeginUpdate();
			List<int> lst;
			foreach (KeyValuePair<VideoTimeline.TracksCore.Track, List<int>> kvp in source)
			{
				if (!this.TryGetValue(kvp.Key, out lst))
				{
					lst = new List<int>();
					base.Add(kvp.Key, lst);
				}
				foreach (int oid in kvp.Value)
				    AddItem(kvp.Key, lst, oid);
				if (lst.Count == 0)
				    this.Remove(kvp.Key);
			}
			EndUpdate();
		}

		public void BeginUpdate()
		{
			_InUpdate = true;
		}

		/// <summary>
		/// Hides Dictionary.Clear with new, so a call through a Dictionary reference skips the
		/// notification; an empty selection returns without notifying, and finally ends the batch
		/// it opened even if clearing throws.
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
				base.Clear();
			}
			finally
			{
				if (!oldvalue)
					EndUpdate();
			}
		}

		public void Unselect(TracksCore.Track track, int oid)
		{
			List<int> lst;
			if (!this.TryGetValue(track, out lst))
				return;
			int i = lst.IndexOf(oid);
			if (i == -1)
				return;
			lst.RemoveAt(i);
			if (lst.Count == 0)
				this.Remove(track);
			if (!_InUpdate)
			    if (TrackControl != null && TrackControl.OnIsSelectionChanged())
				    TrackControl.OnSelectionChanged();
		}

		public void Unselect(TracksCore.Track track, List<int> sourceList)
		{
			List<int> lst;
			if (!this.TryGetValue(track, out lst))
				return;
			// Opens and ends a batch unconditionally, so a batch opened by the caller is closed
			// here as well.
			BeginUpdate();
			try
			{
				if (sourceList != null)
					foreach (int oid in sourceList)
						lst.Remove(oid);
				if (lst.Count == 0)
					this.Remove(track);
			}
			finally
			{
				EndUpdate();
			}
		}

		public void UnselectTrack(TracksCore.Track track)
		{
			List<int> lst;
			if (!this.TryGetValue(track, out lst))
				return;
			BeginUpdate();
			this.Remove(track);
			EndUpdate();
		}

		/// <summary>
		/// Delete all selected items
		/// </summary>
		public void DeleteSelection()
		{
			// Each track deletes its own selected ids; Clear then empties the map and notifies
			// once.
			foreach (KeyValuePair<TracksCore.Track, List<int>> kvp in this)
				foreach (int oid in kvp.Value)
					kvp.Key.DeleteTrackItem(oid);
			this.Clear();
		}

		public void EndUpdate()
		{
			// With no batch open nothing is raised, so an extra EndUpdate call is harmless.
			if (!_InUpdate)
				return;
			_InUpdate = false;
			if (TrackControl != null && TrackControl.OnIsSelectionChanged())
				TrackControl.OnSelectionChanged();
		}

		/// <summary>
		/// End a selection and raise an event
		/// </summary>
		/// <param name="raiseEvent"></param>
		public void EndUpdate(bool raiseEvent)
		{
			if (!_InUpdate)
				return;
			_InUpdate = false;
			if (raiseEvent)
				if (TrackControl != null && TrackControl.OnIsSelectionChanged())
					TrackControl.OnSelectionChanged();
		}

		/// <summary>
		/// Retrieves the bounds of all tracked shapes
		/// </summary>
		public RectReal GetBounds(int marginSize, bool exactArea)
		{
			return DoGetBounds(marginSize, exactArea, false);
		}

		/// <summary>
		/// Retrieves the bounds of all tracked shapes
		/// </summary>
		public RectReal GetBounds()
		{
			return DoGetBounds(4, false, false);
		}

		/// <summary>
		/// Retrieves the bounds of all tracked shapes
		/// </summary>
		public RectReal GetExactBounds(int marginSize, bool exactArea)
		{
			return DoGetBounds(marginSize, exactArea, true);
		}

		RectReal DoGetBounds(int marginSize, bool exactArea, bool exactBounds)
		{
			// RectReal.Invalid is returned when there is no control or nothing is selected, and
			// stays the result if no opened track yields valid bounds.
			RectReal rect = RectReal.Invalid;
			if (TrackControl == null || Count == 0)
				return rect;

			RectReal addrect = RectReal.Empty;
			RectReal trkrect = RectReal.Empty;
			if (!exactArea)
				trkrect = TrackControl.Grapher.CurrentParams.VisualWindow;
			bool valid = false;
			foreach (KeyValuePair<TracksCore.Track, List<int>> kvp in this)
				if (kvp.Key.IsOpened)
			{
				// Emax is raised and Emin lowered point-wise, so rect grows to cover every valid
				// record box.
				addrect = kvp.Key.GetBoundsForRecords(kvp.Value);
				if (addrect.IsInvalid())
					continue;
				//remember: our y axis is reverted
				PointReal ep = rect.Emax;
				Globals.MaxBound(ref ep, addrect.Emax);
				rect.Emax = ep;

				PointReal sp = rect.Emin;
				Globals.MinBound(ref sp, addrect.Emin);
				rect.Emin = sp;

				valid = true;
			}
			if (!exactArea)
			{
				// The margin is in screen units, converted per axis to real distances by the
				// grapher and added on all four sides; it is skipped when no valid bounds were
				// found.
				if (valid)
				{
					//add some boundary
					double dx = TrackControl.Grapher.DistToRealX(marginSize);
					double dy = TrackControl.Grapher.DistToRealY(marginSize);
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

		public bool IsSelected(TracksCore.Track track, int oid)
		{
			List<int> lst;
			return this.TryGetValue(track, out lst) && lst.IndexOf(oid) >= 0;
		}

		public int TrackSelectedCount(TracksCore.Track track)
		{
			List<int> lst;
			if (!this.TryGetValue(track, out lst))
				return 0;
			return lst.Count;
		}

		public void RepaintSelectionArea()
		{
			if (this.TrackControl == null || Count == 0)
				return;
			this.TrackControl.RefreshRect(GetBounds(4, false));
		}
		
		public void RepaintSelectionArea(int marginSize)
		{
			if (this.TrackControl == null || Count == 0)
				return;
			this.TrackControl.RefreshRect(GetBounds(marginSize, false));
		}

		public void Toggle(TracksCore.Track track, int oid)
		{
			if (!Enabled)
				return;
			// One batch: the early return for a new track still passes through finally, and the
			// nested Unselect does not notify because _InUpdate is set, so EndUpdate raises the
			// single notification.
			BeginUpdate();
			try
			{
				List<int> lst;
				if (!TryGetValue(track, out lst))
				{
					lst = new List<int>();
					base.Add(track, lst);
					this.AddItem(track, lst, oid);
					if (lst.Count == 0)
						this.Remove(track);
					return;
				}
				if (lst.IndexOf(oid) >= 0)//already selected
					Unselect(track, oid);
				else
					AddItem(track, lst, oid);
			}
			finally
			{
				EndUpdate();
			}
		}

		public void UnselectAndRepaint()
		{
			if (Count == 0)
				return;
			// Bounds are taken before Clear because an empty selection yields RectReal.Invalid;
			// the old area is then repainted.
			RectReal rect = GetBounds(4, false);
			Clear();
			if (TrackControl == null)
				return;
			if (!rect.IsInvalid())
				TrackControl.RefreshRect(rect);
		}
	}
}
