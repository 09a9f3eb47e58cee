using System;
using System.Text;
using System.Runtime.InteropServices;

namespace IxmeLia
{
	public static class ShellFunctions
	{
		/// <summary>CSIDL numbers of the folders GetSpecialFolderPath is asked for.</summary>
		public static class SpecialFolder
		{
			public const int CommonDocuments = 0x2e;
		}

		public enum ShellType { CSIDL_COMMON_DOCUMENTS = SpecialFolder.CommonDocuments }

		[DllImport("shfolder.dll", CharSet = CharSet.Auto)]
		internal static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwFlags, StringBuilder lpszPath);

		//CSIDL_PERSONAL - return the file system directory that serves as a common repository for documents.
		//CSIDL_APPDATA - return the file system directory that serves as a common repository for application-specific data. A typical path is C:\Documents and Settings\username\Application Data.


		//Return common folder paths.
		public static string GetSpecialFolderPath(int FolderEnumToGet)
		{
			// 260 characters matches the Windows MAX_PATH buffer the API expects.
			StringBuilder sbPath = new StringBuilder(260);
			IntPtr NullPointer = IntPtr.Zero;

			// The return code is ignored, so on failure an empty string is returned. Where the
			// shell library is missing (not Windows) the runtime's folder of the same CSIDL is used,
			// or, where the runtime has none (Mono's shared documents), the user's application data.
			try { SHGetFolderPath(NullPointer, FolderEnumToGet, NullPointer, 0, sbPath); }
			catch (DllNotFoundException)
			{
				string Folder = Environment.GetFolderPath((Environment.SpecialFolder)FolderEnumToGet);
				return (Folder.Length > 0 ? Folder : Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
			}

			return(sbPath.ToString());  // File System path of common folder.
		}
	}
}
