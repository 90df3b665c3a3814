/*
 * Holds Win32 window style bit flags as plain integer constants.
 */
using System;

namespace Lorbefen.MediaGis.WinForms
{
	public class NativeMethods
	{
		/// <summary>
		/// Extended style for a sunken client edge, applied through extended styles.
		/// </summary>
		public const Int32 WS_EX_CLIENTEDGE = 0x200;
		public const Int32 WS_BORDER = 0x800000;
	}
}
