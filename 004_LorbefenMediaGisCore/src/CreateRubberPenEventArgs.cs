using System;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>Event arguments for creating the rubber pen</summary>
	public class CreateRubberPenEventArgs : EventArgs
	{
		/// <summary>
		/// Stays null unless a handler supplies a custom pen.
		/// </summary>
		private Pen _RubberPen;

		/// <summary>The custom rubber pen to be used when drawing rubber lines.</summary>
		public Pen RubberPen
		{
			get { return _RubberPen; }
			set { _RubberPen = value; }
		}

	}
}
