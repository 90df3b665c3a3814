using System;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Parameterless callback handed to Control.BeginInvoke to run work on the control's thread.
	/// </summary>
	public delegate void ControlInvoker();
}
