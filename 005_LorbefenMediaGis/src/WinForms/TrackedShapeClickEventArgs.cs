using System;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Event data passed to the ShapeSelect event.
	/// </summary>
	public class TrackedShapeClickEventArgs : EventArgs
	{
		/// <summary>
		/// Device coordinates are settable, so handlers can change them after construction.
		/// </summary>
		private int _x;
        /// <summary>
        /// Returns the X coordinate of the pointer click in device units
        /// </summary>
		public int X
		{
			get { return _x; }
			set { _x = value; }
		}

        private int _y;
        /// <summary>
        /// Returns the Y coordinate of the pointer click in device units
        /// </summary>
		public int Y
		{
			get { return _y; }
			set { _y = value; }
		}

        private double _wx;
        /// <summary>
        /// Returns the X coordinate of the pointer click in world units
        /// </summary>
		public double WX
		{
			get { return _wx; }
			set { _wx = value; }
		}

        private double _wy;
        /// <summary>
        /// Returns the Y coordinate of the pointer click in world units
        /// </summary>
		public double WY
		{
			get { return _wy; }
			set { _wy = value; }
		}

		/// <summary>
		/// Identity of the clicked shape is read-only: track id, layer, object id and shape.
		/// </summary>
		private string _trackId;
        /// <summary>
        /// Returns the id of the tracked shape that was clicked
        /// </summary>
		public string TrackId { get { return _trackId; } }

		private Lorbefen.MediaGis.Core.Layer _layer;
        /// <summary>
        /// Returns the shape's layer
        /// </summary>
		public Lorbefen.MediaGis.Core.Layer Layer { get { return _layer; } }

		private int _oid;
        /// <summary>
        /// Returns the id of the shape
        /// </summary>
		public int Oid { get { return _oid; } }

		private Lorbefen.MediaGis.Core.BaseShape _shape;
        /// <summary>
        /// Returns the shape clicked
        /// </summary>
		public Lorbefen.MediaGis.Core.BaseShape Shape { get { return _shape; } }

		/// <summary>
		/// Constructor for TrackedShapeClickEventArgs class.
		/// </summary>
		public TrackedShapeClickEventArgs(string id, Lorbefen.MediaGis.Core.Layer layer, int oid, int x, int y, double wx, double wy, Lorbefen.MediaGis.Core.BaseShape tracked)
		{
			_trackId = id;
			_layer = layer;
			_oid = oid;
			_shape = tracked;
            _x = x;
            _y = y;
            _wx = wx;
            _wy = wy;
		}
	}
}
