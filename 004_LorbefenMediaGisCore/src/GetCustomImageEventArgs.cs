/*
 * Event data pairing a requested image name with an Image slot that handlers may fill.
 */
using System;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
	public class GetCustomImageEventArgs : EventArgs
	{
		private string _Name;
		private Image _Image;

		public GetCustomImageEventArgs(string name)
		{
			_Name = name;
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		/// <summary>
		/// Stays null until a handler assigns it.
		/// </summary>
		public Image Image
		{
			get { return _Image; }
			set { _Image = value; }
		}
	}
}
