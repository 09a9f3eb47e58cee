using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Windows functions the long calculations use to let the user cancel.
	/// </summary>
	public static class WindowsFunctions
	{
		[DllImport("user32.dll", EntryPoint = "GetAsyncKeyState")]
		private static extern short User32GetAsyncKeyState(int vKey);

		/// <summary>
		/// Negative while the key is down. Where user32 is missing (Mono on Linux) no key reads as down.
		/// </summary>
		public static short GetAsyncKeyState(Keys vKey)
		{
			try
			{
				return User32GetAsyncKeyState((int)vKey);
			}
			catch (DllNotFoundException)
			{
				return 0;
			}
			catch (EntryPointNotFoundException)
			{
				return 0;
			}
		}
	}
}
