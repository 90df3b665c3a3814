/*
 * Keeps a duplicate-free list of selected DrawTrack items tied to a DrawTrackControl. Toggle and
 * Clear wrap their change in BeginUpdate/EndUpdate, so the control is asked about and told of a
 * selection change once, when the outermost update ends. Add and Unselect change the list without
 * notifying. DoGetBounds merges each selected event's time span and track row into one rectangle.
 * The repaint and delete methods use that rectangle and the list.
 */
#region Using directives

using System.Collections.Generic;
using Lorbefen.MediaGis.Core;

#endregion

namespace VideoTimeline.MediaDraw.DrawTracks
{
	public class DrawTracksSelection : List<DrawTrack>
	{
		#region Private Fields

		private DrawTrackControl _TrackControl;
		private bool _Enabled;
		/// <summary>
		/// True between BeginUpdate and EndUpdate; while set, nested Clear or Toggle calls leave
		/// the notification to the outer EndUpdate.
		/// </summary>
		private bool _InUpdate;

		#endregion // Private Fields

		#region Public Properties

		public DrawTrackControl TrackControl
		{
			get { return _TrackControl; }
			set { _TrackControl = value; }
		}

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

		#endregion // Public Properties

		#region Constructors

		public DrawTracksSelection(DrawTrackControl control)
		{
			this.TrackControl = control;
			Enabled = true;
		}

		public DrawTracksSelection()
			: this(null)
		{
			
		}

		#endregion // Constructors

		#region Public Methods

		/// <summary>
		/// Ignored when selection is disabled or the track is already present, and raises no change
		/// notification.
		/// </summary>
		public new void Add(DrawTrack track)
		{
			if (!Enabled)
				return;

			if (IndexOf(track) >= 0)
				return;

			base.Add(track);
		}

		public void BeginUpdate()
		{
			_InUpdate = true;
		}

		public new void Clear()
		{
			if (Count == 0)
				return;

			// Remembers whether an update is already open, so only an update begun here is ended
			// here; finally ends it even if clearing throws.
			bool inUpdate = _InUpdate;

			if (!inUpdate)
				BeginUpdate();

			try
			{
				base.Clear();
			}
			finally
			{
				if (!inUpdate)
					EndUpdate();
			}
		}

		public void Unselect(DrawTrack track)
		{
			if (IndexOf(track) < 0)
				return;

			Remove(track);
		}

		public void DeleteSelection()
		{
			List<DrawTrack> ordered = new List<DrawTrack>(this);
			// Sorted by descending EventIndex, so removing by index does not shift later targets:
			// with indices 2 and 5, 5 goes first; removing 2 first would move the event at 5 to 4.
			ordered.Sort(delegate(DrawTrack a, DrawTrack b) { return b.EventIndex.CompareTo(a.EventIndex); });
			foreach (DrawTrack track in ordered)
				track.Events.RemoveAt(track.EventIndex);

			// Calls this class's Clear, which notifies the control.
			Clear();
		}

		/// <summary>
		/// Returns at once when no update is open, so a second EndUpdate raises nothing; the
		/// control's check decides whether SelectionChanged is raised.
		/// </summary>
		public void EndUpdate()
		{
			if (!_InUpdate)
				return;

			_InUpdate = false;

			if (TrackControl != null)
				if (TrackControl.OnIsSelectionChanged())
					TrackControl.OnSelectionChanged();

		}

		/// <summary>
		/// With raiseEvent false, only the update flag is reset.
		/// </summary>
		public void EndUpdate(bool raiseEvent)
		{
			if (!_InUpdate)
				return;

			_InUpdate = false;

			if (raiseEvent && TrackControl != null)
				if (TrackControl.OnIsSelectionChanged())
					TrackControl.OnSelectionChanged();

		}

		public RectReal GetBounds(int marginSize, bool exactArea)
		{
			return DoGetBounds(marginSize, exactArea, false);
		}

		public RectReal GetBounds()
		{
			return DoGetBounds(4, false, false);
		}

		public RectReal GetExactBounds(int marginSize, bool exactArea)
		{
			return DoGetBounds(marginSize, exactArea, true);
		}

		/// <summary>
		/// Returns Invalid with no control or empty selection. Each rectangle spans Delay to Delay
		/// + Duration across the track's Y range, and MinBound/MaxBound grow the result corner by
		/// corner.
		/// </summary>
		private RectReal DoGetBounds(int marginSize, bool exactArea, bool exactBounds)
		{
			RectReal res = RectReal.Invalid;

			if (TrackControl == null || Count == 0)
				return res;

			RectReal r = RectReal.Empty;
			RectReal visualWindow = RectReal.Empty;

			if (!exactArea)
				visualWindow = TrackControl.Grapher.CurrentParams.VisualWindow;

			bool first = false;

			double vy1;
			double vy2;
			PointReal ep;
			PointReal sp;

			foreach (DrawTrack track in this)
			{
				TrackControl.GetDrawTrackItemYPos(track.TrackIndex, out vy1, out vy2);

				r = new RectReal(
					track.Event.Delay,
					vy1,
					track.Event.Delay + track.Event.Duration, 
					vy2);

				ep = res.Emax;
				sp = res.Emin;

				Globals.MaxBound(ref ep, r.Emax);
				res.Emax = ep;
				Globals.MinBound(ref sp, r.Emin);
				res.Emin = sp;

				first = true;
			}

			if (!exactArea)
			{
				if (first)
				{
					// The margin is turned into real X and Y distances through the Grapher and
					// added on every side.
					double mDistX = TrackControl.Grapher.DistToRealX(marginSize);
					double mDistY = TrackControl.Grapher.DistToRealY(marginSize);
					
					res.Emin.X -= mDistX;
					res.Emax.X += mDistX;

					res.Emin.Y -= mDistY;
					res.Emax.Y += mDistY;
				}

				// When the visual window passes IsFullInsideBounds against the result, the window
				// itself is returned.
				if (visualWindow.IsFullInsideBounds(res))
					res = visualWindow;
				else if (!res.IsFullInsideBounds(visualWindow) && visualWindow.IsFullInsideBounds(res))
					res = visualWindow.IntersectRect(res);
			}

			return res;
		}

		public bool IsSelected(DrawTrack track)
		{
			return IndexOf(track) >= 0;
		}

		public void RepaintSelectionArea()
		{
			if (TrackControl == null || Count == 0)
				return;

			RectReal rect = GetBounds(4, false);

			TrackControl.RefreshRect(rect);
		}

		public void RepaintSelectionArea(int marginSize)
		{
			if (TrackControl == null || Count == 0)
				return;

			RectReal rect = GetBounds(marginSize, false);

			TrackControl.RefreshRect(rect);
		}

		public void Toggle(DrawTrack track)
		{
			if (!Enabled)
				return;

			bool inUpdate = _InUpdate;

			if (!inUpdate)
				BeginUpdate();
			try
			{
				int index = IndexOf(track);

				// Removes the track if present, otherwise adds it, inside one update.
				if (index >= 0)
					RemoveAt(index);
				else
					base.Add(track);
			}
			finally
			{
				if (!inUpdate)
					EndUpdate();
			}
		}

		public void UnselectAndRepaint()
		{
			if (Count == 0)
				return;

			// Bounds are taken before clearing, since an empty selection yields Invalid.
			RectReal rect = GetBounds(4, false);
			this.Clear();
			if (TrackControl != null && !rect.IsInvalid())
				TrackControl.RefreshRect(rect);
		}

		#endregion // Public Methods
	}
}
