/*
 * Pairs a track with an object id so a selected item can be ordered and drawn as a rubber-band
 * outline. Ordering compares the ToString keys, and drawing reloads the item from its track on
 * every call.
 */
using System;

using Lorbefen.MediaGis.Core;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

namespace VideoTimeline.Engine
{
	/// <summary>
	/// A structure that stores a struct of a TrackObject and an oid, as a pair
	/// </summary>
	public struct TrackOidPair : IComparable, IRubberDraw
	{
		TracksCore.Track _Track;
		int _Oid;

		/// <summary>
		/// The track object
		/// </summary>
		public TracksCore.Track Track
		{
			get { return _Track; }
			set { _Track = value; }
		}

		/// <summary>
		/// The object id
		/// </summary>
		public int Oid
		{
			get { return _Oid; }
			set { _Oid = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public TrackOidPair(TracksCore.Track track, int oid)
		{
			_Track = track;
			_Oid = oid;
		}

		public override string ToString()
		{
			// The key is the track name followed by the id padded to eight digits: track "V1" with
			// id 42 gives "V100000042".
			return string.Format("{0}{1:00000000}",_Track != null ? _Track.Name : string.Empty ,_Oid);
		}

		public int CompareTo(object obj)
		{
			if (obj is TrackOidPair)
			{
				TrackOidPair a = (TrackOidPair)obj;
				// Ordering is by that string; null or any other type throws ArgumentException.
				return (ToString()).CompareTo(a.ToString());
			}
			throw new System.ArgumentException("Object is not TrackOidPair");
		}

		int IComparable.CompareTo(object obj)
		{
			return CompareTo(obj);
		}

		public void RubberDraw(Grapher grapher, System.Drawing.Graphics graphics, RectReal viewArea)
		{
			if (_Track == null)
				return;
			// Nothing is drawn when the track is null or the id no longer loads an item.
			TrackItem item = _Track.LoadTrackItem(_Oid);
			if (item == null)
				return;
			item.Draw(null, grapher, graphics, viewArea, Lorbefen.MediaGis.Core.ShapeDrawMode.Default);
		}

		public bool TrackItemEquals(TrackItem shape)
		{
			return false;
		}

		public bool TagEquals(int tag)
		{
			return false;
		}
	}
}
