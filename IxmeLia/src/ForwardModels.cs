using System;
using System.Collections.Generic;
using MPFitLib;

namespace IxmeLia
{
	/// <summary>
	/// Forward models of the measured spindle receptance for the least-squares fits. Each fitted
	/// mode is an equivalent Euler-Bernoulli cantilever of solid steel: parameter pair (d, c) is its
	/// diameter (m) and structural loss factor, and its length puts the first bending mode at the
	/// mode's natural frequency.
	/// </summary>
	public static class ForwardModels
	{
		const double E = 2.0e+11;
		const double Rho = 7800.0;

		/// <summary>
		/// MPFit user function. vars is a CustomUserVariable with the measured real R and imaginary
		/// I parts at frequencies F (Hz) and the natural frequencies FN of the modes; p holds the
		/// (d, c) pairs. Each deviate is the modulus of the complex difference between the summed
		/// cantilever tip receptances and the measurement at one frequency.
		/// </summary>
		public static int DravevexFunc(double[] p, double[] dy, IList<double>[] dvec, object vars)
		{
			CustomUserVariable V = (CustomUserVariable)vars;
			for (int k = 0; k < dy.Length; k++)
			{
				double Re = 0, Im = 0;
				for (int i = 0; i < V.FN.Length; i++)
				{
					double R, I;
					CantileverTip(p[i * 2], p[i * 2 + 1], V.FN[i], V.F[k], out R, out I);
					Re += R;
					Im += I;
				}
				dy[k] = Math.Sqrt((Re - V.R[k]) * (Re - V.R[k]) + (Im - V.I[k]) * (Im - V.I[k]));
				if (double.IsNaN(dy[k]))
					return -1;
			}
			return 0;
		}

		/// <summary>
		/// Tip receptance (m/N) at Freq (Hz) of a clamped-free solid round beam of diameter d and
		/// loss factor c whose first bending mode is at fn (Hz): (sin λ cosh λ − cos λ sinh λ) /
		/// (EI k³ (1 + cos λ cosh λ)) with complex EI = E·I·(1 + ic), k = (ω²ρA/EI)^¼ and λ = kL.
		/// </summary>
		public static void CantileverTip(double d, double c, double fn, double Freq, out double Re, out double Im)
		{
			System.Numerics.Complex EI = new System.Numerics.Complex(E * Math.PI * Math.Pow(d, 4) / 64.0, E * Math.PI * Math.Pow(d, 4) / 64.0 * c);
			double A = Math.PI * d * d / 4.0;
			double w = 2.0 * Math.PI * Freq;
			double L = Math.Sqrt(Math.Pow(1.87510407, 2) * d * Math.Sqrt(E / 16.0 / Rho) / (2.0 * Math.PI * fn));
			System.Numerics.Complex k = System.Numerics.Complex.Pow(w * w * Rho * A / EI, 0.25);
			System.Numerics.Complex l = k * L;
			System.Numerics.Complex H = (System.Numerics.Complex.Sin(l) * System.Numerics.Complex.Cosh(l) - System.Numerics.Complex.Cos(l) * System.Numerics.Complex.Sinh(l))
				/ (EI * k * k * k * (1.0 + System.Numerics.Complex.Cos(l) * System.Numerics.Complex.Cosh(l)));
			Re = H.Real;
			Im = H.Imaginary;
		}
	}
}
