using System;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Used by OpenFile, OpenFiles, SaveFile and SaveFiles dialogs to notify the main application
	/// that the progress has changed.
	/// </summary>
	public class FileProgressEventArgs : EventArgs
	{
		#region Fields

		private string _fileName;

		private int _progress;

		private int _numShapes;

		private int _badShapes;

		private bool _canContinue;

		#endregion

		#region Properties

		public string FileName
		{
			get
			{
				return _fileName;
			}
		}

		public int Progress
		{
			get
			{
				return _progress;
			}
		}

		public int NumShapes
		{
			get
			{
				return _numShapes;
			}
		}

		public int BadShapes
		{
			get
			{
				return _badShapes;
			}
		}

		/// <summary>
		/// User sets this to false to force abort;
		/// </summary>
		public bool CanContinue
		{
			get
			{
				return _canContinue;
			}
			set
			{
				_canContinue = value;
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Progress is stored as given; no range is enforced here.
		/// </summary>
		public FileProgressEventArgs(string filename, int progress, int numShapes, int badShapes, bool canContinue)
		{
			_fileName = filename;
			_progress = progress;
			_numShapes = numShapes;
			_badShapes = badShapes;
			// The flag starts at whatever the issuer passes and is the only member a listener can
			// change after construction.
			_canContinue = canContinue;
		}

		#endregion
	}
}
