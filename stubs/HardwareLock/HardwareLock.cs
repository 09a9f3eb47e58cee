// Licence-device stand-in: replaces the Harmonizer and DRAVEVEX hardware lock (the dongle, local or on the
// network). No key can be read here, so it always refuses.
namespace MMSecurity
{
	public static class HardwareLock
	{
		/// <summary>
		/// Asks the hardware key for the Harmonizer licence. 0 means the key answered and holds the
		/// licence; the stand-in has no key and always returns -1.
		/// </summary>
		public static int ReadHardwareLock(int NetworkDongle, int Password)
		{
			return -1;
		}

		/// <summary>
		/// DRAVEVEX's reads: Command -1 releases the key, the others read a number or test a
		/// feature for a year. The real key returns 1 on success; the stand-in never succeeds and
		/// gives zeros.
		/// </summary>
		public static int ReadHardwareLock(int Command, int Feature, int Year, out int Value1, out int Value2, out int Value3, int NetworkDongle)
		{
			Value1 = 0;
			Value2 = 0;
			Value3 = 0;
			return 0;
		}
	}
}
