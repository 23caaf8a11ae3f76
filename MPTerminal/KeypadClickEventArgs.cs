using System;
using Microsoft.Win32;

namespace MPTerminal
{
	/// <summary>
	/// Summary description for KeypadClickEventArgs.
	/// </summary>
	internal class KeypadClickEventArgs : EventArgs
	{
		/// <summary>
		/// The key that was pressed, set once by the constructor.
		/// </summary>
		public Keypadcode keycode;

		public KeypadClickEventArgs(Keypadcode newKeyCode)
		{
			keycode = newKeyCode;
		}
	
	}
}
