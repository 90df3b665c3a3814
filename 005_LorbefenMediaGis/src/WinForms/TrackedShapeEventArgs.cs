using System;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Event data passed to the ShapeSelect event.
	/// </summary>
	public class TrackedShapeEventArgs : EventArgs
	{
		private string _trackId;
        /// <summary>
        /// Returns the id of the tracked shape being tracked
        /// </summary>
		public string TrackId { get { return _trackId; } }

		private Lorbefen.MediaGis.Core.BaseShape _shape;
        /// <summary>
        /// Returns the shape being tracked
        /// </summary>
		public Lorbefen.MediaGis.Core.BaseShape Shape { get { return _shape; } }

        /// <summary>
        /// Handlers may set this to true to ask for tracking of the shape to end. The raiser reads
        /// it after the event fires.
        /// </summary>
        private bool _finished = false;
        /// <summary>
        /// Gets or sets a value indicating if the tracking of the given Shape should be finished
        /// </summary>
		public bool Finished { get { return _finished; } set { _finished = value; } }

		/// <summary>
		/// Constructor for TrackedShapeEventArgs class.
		/// </summary>
        internal TrackedShapeEventArgs(string trackId, Lorbefen.MediaGis.Core.BaseShape shape, bool finished)
		{
			_trackId = trackId;
			_shape = shape;
			_finished = finished;
		}
	}
}
