using System;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Event data passed to the TrackShapeDragDrop event.
	/// </summary>
	public class TrackShapeDragDropEventArgs : EventArgs
	{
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
        /// Constructor for TrackShapeDragDropEventArgs class.
        /// </summary>
		internal TrackShapeDragDropEventArgs(string trackId, Lorbefen.MediaGis.Core.Layer layer, int oid, Lorbefen.MediaGis.Core.BaseShape shape)
		{
			_trackId = trackId;
			_layer = layer;
			_oid = oid;
			_shape = shape;
		}
	}
}
