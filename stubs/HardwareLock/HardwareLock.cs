// Licence-device stand-in: replaces the Harmonizer hardware lock (the dongle, local or on the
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
	}
}
