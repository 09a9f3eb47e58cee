/*
 * Collects conversion factors between metric and US customary units as compile-time constants,
 * mostly in forward and inverse pairs, so callers multiply a value by one.
 */
namespace IxmeLia
{
	public class Units
	{
		public const double mmToInches = 1.0 / 25.4;
		public const double InchesTomm = 25.4;
		public const double mToInches = 39.37007874015748;
		public const double mToft = 3.280839895013124;

		public const double InchesTom = 0.0254;
		public const double ftTom = 0.30479999999999996;

		public const double Npermm2Topsi = 145.0378;
		public const double psiToNpermm2 = 1.0 / 145.0378;

		public const double NmToftlbf = 0.737562;
		public const double ftlbfToNm = 1.3558182227392408;

		public const double NTolbf = 0.224809;
		public const double lbfToN = 4.44822048939321853;

		public const double kWTohp = 1.34048;
		public const double hpTokW = 0.7460014323227501;

		/// <summary>
		/// kgTolbm is the reciprocal of the rounded lbmTokg, so converting kg to lbm and back
		/// returns the same value.
		/// </summary>
		public const double lbmTokg = 0.4536;
		public const double kgTolbm = 2.20458553791887180;

		public const double mpers2ToG = 0.10197162129779283;
		public const double WpermKToBTUperhftF = 0.57782;
    }
}
