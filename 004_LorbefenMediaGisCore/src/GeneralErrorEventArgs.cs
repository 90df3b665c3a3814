using System;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Event arguments for general error events
	/// </summary>
	public class GeneralErrorEventArgs : EventArgs
	{
		private Exception _exception;
		private bool _fatal;
		
		/// <summary>
		/// Exception that generated the error
		/// </summary>
		public Exception Exception
		{
			get { return _exception; }
		}

		/// <summary>
		/// Indicates if the program must be abort because of error
		/// </summary>
		public bool Fatal
		{
			get { return _fatal; }
			set { _fatal = value; }
		}

		/// <summary>
		/// The exception is fixed at construction, but Fatal can still be changed by a handler.
		/// </summary>
		public GeneralErrorEventArgs(Exception exception, bool fatal)
		{
			_exception = exception;
			_fatal = fatal;
		}
	}
}
