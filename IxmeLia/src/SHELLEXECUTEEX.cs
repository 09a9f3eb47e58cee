/*
 * Holds fields in the order of the Windows shell's SHELLEXECUTEINFO structure, with its strings as
 * pointers and cbSize for the structure's byte size.
 */
namespace IxmeLia
{
	internal class SHELLEXECUTEEX
	{
		public uint cbSize;
		public uint fMask;
		public System.IntPtr hwnd;
		public System.IntPtr lpVerb;
		public System.IntPtr lpFile;
		public System.IntPtr lpParameters;
		public System.IntPtr lpDirectory;
		public int nShow;
		public System.IntPtr hInstApp;
		public System.IntPtr lpIDList;
		public System.IntPtr lpClass;
		public System.IntPtr hkeyClass;
		public uint dwHotKey;
		public System.IntPtr hIcon;
		public System.IntPtr hProcess;
	}
}
