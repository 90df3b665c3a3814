using System;

namespace Lorbefen.MediaGis.WinForms
{
	/// <summary>
	/// Event data passed to the ActionDoCommand event.
	/// </summary>
	public class ActionDoCommandEventArgs : EventArgs
	{
		private string _Command;
		private bool _Handled;

		/// <summary>
		/// The command
		/// </summary>
		public string Command { get { return _Command; } }

		/// <summary>
		/// Gets or sets a value indicating whether the command has been handled by the action.
		/// </summary>
		public bool Handled { get { return _Handled; } set { _Handled = value; } }

		/// <summary>
		/// Internal, so only this assembly raises the event. Handled starts at the value given here
		/// and an action handler may set it to true.
		/// </summary>
		internal ActionDoCommandEventArgs(string command, bool handled)
		{
			_Command = command;
			_Handled = handled;
		}
	}
}
