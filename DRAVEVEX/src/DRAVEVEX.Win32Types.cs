using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IxmeLia
{
	public partial class DRAVEVEX : System.Windows.Forms.Form
	{
		/// <summary>
		/// Predefined Windows registry root key handles, for calls that take a raw HKEY.
		/// </summary>
		public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
		public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001u);

		public enum RegSAM
		{
			QueryValue = 0x00000001,
			SetValue = 0x00000002,
			CreateSubKey = 0x00000004,
			EnumerateSubKeys = 0x00000008,
			Notify = 0x00000010,
			CreateLink = 0x00000020,
			/// <summary>
			/// WOW64 bits pick the 32- or 64-bit registry view; WOW64_Res is both bits together.
			/// </summary>
			WOW64_32Key = 0x00000200,
			WOW64_64Key = 0x00000100,
			WOW64_Res = 0x00000300,
			Read = 0x00020019,
			Write = 0x00020006,
			Execute = 0x00020019,
			AllAccess = 0x000F003F,
		}

		/// <summary>
		/// SND_SYNC is zero, so HasFlag(SND_SYNC) is always true. SND_ALIAS_ID contains the
		/// SND_ALIAS bit, and SND_RESOURCE contains the SND_MEMORY bit.
		/// </summary>
		[Flags]
			public enum SoundFlags: int
		{
			SND_SYNC = 0x0000, /* play synchronously (default) */
			SND_ASYNC = 0x0001, /* play asynchronously */
			SND_NODEFAULT = 0x0002, /* silence (!default) if sound not found */
			SND_MEMORY = 0x0004, /* pszSound points to a memory file */
			SND_LOOP = 0x0008, /* loop the sound until next sndPlaySound */
			SND_NOSTOP = 0x0010, /* don't stop any currently playing sound */
			SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
			SND_ALIAS = 0x00010000, /* name is a registry alias */
			SND_ALIAS_ID = 0x00110000, /* alias is a predefined ID */
			SND_FILENAME = 0x00020000, /* name is file name */
			SND_RESOURCE = 0x00040004, /* name is resource name or atom */
		}
	}
}
