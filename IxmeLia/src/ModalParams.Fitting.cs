using System;

namespace IxmeLia
{
	/// <summary>
	/// ModalParams' modal fitting: the FRF of a set of modes, the fit error, peak picking, a
	/// coordinate search on the mode parameters and the residual terms.
	/// </summary>
	public partial class ModalParams
	{
		//**********************************************************************
		// Modal fitting (static). A mode's receptance is 1 / (k (1 - r^2 + 2i zeta r)), r = f / fn;
		// the lower and upper residuals are modes below and above the fitted band.
		//**********************************************************************

		/// <summary>
		/// The receptance of Modes plus the residuals (when their frequency is above zero) into
		/// Real and Imag at bins of XScale Hz inside FMin..FMax; zero outside.
		/// </summary>
		public static void CalcFRF(ModeShape[] Modes, ModeShape Lower, ModeShape Upper, double[] Real, double[] Imag, double XScale, double FMin, double FMax)
		{
			if (Real == null || Imag == null) return;
			for (int i = 0; i < Real.Length && i < Imag.Length; i++)
			{
				double f = i * XScale, re = 0, im = 0;
				if (f >= FMin && f <= FMax)
				{
					if (Modes != null)
						for (int m = 0; m < Modes.Length; m++) DravevexCalculations.AddMode(Modes[m], f, ref re, ref im);
					if (Lower.Frequency > 0) DravevexCalculations.AddMode(Lower, f, ref re, ref im);
					if (Upper.Frequency > 0) DravevexCalculations.AddMode(Upper, f, ref re, ref im);
				}
				Real[i] = re;
				Imag[i] = im;
			}
		}

		/// <summary>
		/// Fit error of the modes (without residuals) over FMin..FMax: the sum of |measured -
		/// fitted|^2 over the sum of |measured|^2, so 0 is a perfect fit.
		/// </summary>
		public static double QualityOfFit(ref ModeShape[] Modes, double[] Real, double[] Imag, double XScale, double FMin, double FMax)
		{
			ModeShape None = new ModeShape();
			return FitError(Modes, None, None, Real, Imag, XScale, FMin, FMax);
		}

		static double FitError(ModeShape[] Modes, ModeShape Lower, ModeShape Upper, double[] Real, double[] Imag, double XScale, double FMin, double FMax)
		{
			double Err = 0, Sum = 0;
			if (Real == null || Imag == null) return 1;
			for (int i = 1; i < Real.Length && i < Imag.Length; i++)
			{
				double f = i * XScale;
				if (f < FMin || f > FMax) continue;
				double re = 0, im = 0;
				if (Modes != null)
					for (int m = 0; m < Modes.Length; m++) DravevexCalculations.AddMode(Modes[m], f, ref re, ref im);
				if (Lower.Frequency > 0) DravevexCalculations.AddMode(Lower, f, ref re, ref im);
				if (Upper.Frequency > 0) DravevexCalculations.AddMode(Upper, f, ref re, ref im);
				Err += (Real[i] - re) * (Real[i] - re) + (Imag[i] - im) * (Imag[i] - im);
				Sum += Real[i] * Real[i] + Imag[i] * Imag[i];
			}
			return (Sum > 0) ? Err / Sum : 1;
		}

		/// <summary>
		/// One pass of a coordinate search on mode Index (all modes when -1; modes whose
		/// AutoCalculate is 0 keep their values): frequency, stiffness and damping are each
		/// multiplied or divided by their step (FreqStep for the frequency, Step for the others)
		/// up to Steps times while the fit error falls. The frequency stays within the mode's
		/// bounds when it has them. With ResidualStep above zero the residuals' stiffnesses are
		/// searched too.
		/// </summary>
		public static void Optimize(ref ModeShape[] Modes, ref ModeShape Lower, ref ModeShape Upper, int Index, double[] Real, double[] Imag,
			double XScale, double FMin, double FMax, int Steps, double FreqStep, double Step, double ResidualStep)
		{
			if (Modes == null) return;
			double Err = FitError(Modes, Lower, Upper, Real, Imag, XScale, FMin, FMax);
			for (int m = 0; m < Modes.Length; m++)
			{
				if (Index >= 0 && m != Index) continue;
				if (Modes[m].AutoCalculate == 0 || Modes[m].Frequency <= 0) continue;
				for (int p = 0; p < 3; p++)
				{
					double Factor = (p == 0) ? FreqStep : Step;
					if (Factor <= 1) continue;
					foreach (double F in new double[] { Factor, 1 / Factor })
					{
						bool Moved = false;
						for (int s = 0; s < Steps; s++)
						{
							ModeShape Save = Modes[m];
							if (p == 0) Modes[m].Frequency *= F;
							if (p == 1) Modes[m].Stiffness *= F;
							if (p == 2) Modes[m].Damping = Math.Min(Modes[m].Damping * F, 0.999);
							if (p == 0 && Modes[m].UpperBound > Modes[m].LowerBound && Modes[m].LowerBound > 0
								&& (Modes[m].Frequency < Modes[m].LowerBound || Modes[m].Frequency > Modes[m].UpperBound))
							{
								Modes[m] = Save;
								break;
							}
							double E = FitError(Modes, Lower, Upper, Real, Imag, XScale, FMin, FMax);
							if (E >= Err) { Modes[m] = Save; break; }
							Err = E;
							Moved = true;
						}
						if (Moved) break;
					}
				}
			}
			if (ResidualStep > 0)
			{
				Err = SearchStiffness(ref Lower, Modes, ref Lower, ref Upper, Real, Imag, XScale, FMin, FMax, Steps, 1 + ResidualStep, Err);
				SearchStiffness(ref Upper, Modes, ref Lower, ref Upper, Real, Imag, XScale, FMin, FMax, Steps, 1 + ResidualStep, Err);
			}
		}

		static double SearchStiffness(ref ModeShape R, ModeShape[] Modes, ref ModeShape Lower, ref ModeShape Upper, double[] Real, double[] Imag,
			double XScale, double FMin, double FMax, int Steps, double Factor, double Err)
		{
			if (R.Frequency <= 0 || R.Stiffness == 0) return Err;
			foreach (double F in new double[] { Factor, 1 / Factor })
			{
				bool Moved = false;
				for (int s = 0; s < Steps; s++)
				{
					double Save = R.Stiffness;
					R.Stiffness *= F;
					double E = FitError(Modes, Lower, Upper, Real, Imag, XScale, FMin, FMax);
					if (E >= Err) { R.Stiffness = Save; break; }
					Err = E;
					Moved = true;
				}
				if (Moved) break;
			}
			return Err;
		}

		/// <summary>
		/// Adds one mode at the largest misfit inside NN..XX (weighted by the coherence when
		/// given): its frequency at the peak, its damping from the half-power width and its
		/// stiffness from the imaginary part at the peak, -1 / (2 k zeta). Nothing is added when
		/// the fit error is already below ErrorLimit. Returns the fit error afterwards.
		/// </summary>
		public static double PeakPickOne(ref ModeShape[] Modes, double[] Real, double[] Imag, double[] Coh, double XScale, double NN, double XX, double ErrorLimit)
		{
			if (Modes == null) Modes = new ModeShape[0];
			double Err = QualityOfFit(ref Modes, Real, Imag, XScale, NN, XX);
			if (Err < ErrorLimit && Modes.Length > 0) return Err;
			if (Real == null || Imag == null || XScale <= 0) return Err;

			int n = Math.Min(Real.Length, Imag.Length);
			double[] rr = new double[n], ri = new double[n], mag = new double[n];
			int Peak = -1;
			for (int i = 1; i < n; i++)
			{
				double f = i * XScale, re = 0, im = 0;
				for (int m = 0; m < Modes.Length; m++) DravevexCalculations.AddMode(Modes[m], f, ref re, ref im);
				rr[i] = Real[i] - re;
				ri[i] = Imag[i] - im;
				mag[i] = Math.Sqrt(rr[i] * rr[i] + ri[i] * ri[i]);
				if (f < NN || f > XX) continue;
				double w = (Coh != null && i < Coh.Length) ? Math.Max(0, Coh[i]) : 1;
				if (Peak < 0 || mag[i] * w > mag[Peak] * ((Coh != null && Peak < Coh.Length) ? Math.Max(0, Coh[Peak]) : 1)) Peak = i;
			}
			if (Peak < 1 || mag[Peak] == 0) return Err;

			// Peak frequency refined by a parabola through the three magnitudes around it.
			double Fn = Peak * XScale;
			if (Peak + 1 < n)
			{
				double a = mag[Peak - 1], b = mag[Peak], c = mag[Peak + 1];
				double d = a - 2 * b + c;
				if (d < 0) Fn = (Peak + 0.5 * (a - c) / d) * XScale;
			}
			// Half-power points.
			double Half = mag[Peak] / Math.Sqrt(2);
			double F1 = 0, F2 = 0;
			for (int i = Peak; i > 0; i--)
				if (mag[i - 1] < Half) { F1 = (i - 1 + (Half - mag[i - 1]) / (mag[i] - mag[i - 1])) * XScale; break; }
			for (int i = Peak; i < n - 1; i++)
				if (mag[i + 1] < Half) { F2 = (i + (mag[i] - Half) / (mag[i] - mag[i + 1])) * XScale; break; }
			double Zeta = (F1 > 0 && F2 > F1) ? (F2 - F1) / (2 * Fn) : 2 * XScale / Fn;
			Zeta = Math.Min(Math.Max(Zeta, 0.0005), 0.5);
			double Im = ri[Peak];
			double K = (Im != 0) ? -1.0 / (2 * Zeta * Im) : 1.0 / (2 * Zeta * mag[Peak]);

			ModeShape New = new ModeShape();
			New.Frequency = Fn;
			New.Stiffness = K;
			New.Damping = Zeta;
			New.Enabled = 1;
			New.AutoCalculate = 1;
			New.LowerBound = Fn * 0.9;
			New.UpperBound = Fn * 1.1;
			ModeShape[] More = new ModeShape[Modes.Length + 1];
			Modes.CopyTo(More, 0);
			More[Modes.Length] = New;
			Modes = More;
			return QualityOfFit(ref Modes, Real, Imag, XScale, NN, XX);
		}

		/// <summary>
		/// Sets the residuals by least squares on the real part of the misfit: the lower one a
		/// mode at half of NN (mass-like in the band), the upper one at twice XX (stiffness-like),
		/// both at 5 % damping. Steps is kept for the callers; the solution is direct.
		/// </summary>
		public static void UpdateResiduals(ref ModeShape[] Modes, ref ModeShape Lower, ref ModeShape Upper, double[] Real, double[] Imag,
			double XScale, double NN, double XX, int Steps)
		{
			if (Real == null || Imag == null || XX <= 0) return;
			ModeShape L = new ModeShape(), U = new ModeShape();
			L.Frequency = Math.Max(NN * 0.5, XScale); L.Stiffness = 1; L.Damping = 0.05; L.Enabled = 1;
			U.Frequency = XX * 2; U.Stiffness = 1; U.Damping = 0.05; U.Enabled = 1;
			double a11 = 0, a12 = 0, a22 = 0, b1 = 0, b2 = 0;
			for (int i = 1; i < Real.Length && i < Imag.Length; i++)
			{
				double f = i * XScale;
				if (f < NN || f > XX) continue;
				double re = 0, im = 0, gl = 0, gu = 0, t = 0;
				if (Modes != null)
					for (int m = 0; m < Modes.Length; m++) DravevexCalculations.AddMode(Modes[m], f, ref re, ref im);
				DravevexCalculations.AddMode(L, f, ref gl, ref t);
				DravevexCalculations.AddMode(U, f, ref gu, ref t);
				double r = Real[i] - re;
				a11 += gl * gl; a12 += gl * gu; a22 += gu * gu;
				b1 += gl * r; b2 += gu * r;
			}
			double det = a11 * a22 - a12 * a12;
			if (det == 0) return;
			double cl = (b1 * a22 - b2 * a12) / det;
			double cu = (a11 * b2 - a12 * b1) / det;
			if (cl != 0) { L.Stiffness = 1 / cl; Lower = L; }
			if (cu != 0) { U.Stiffness = 1 / cu; Upper = U; }
		}

		/// <summary>
		/// Removes modes more than MaxStiffness times stiffer than the most flexible mode
		/// (absolute stiffnesses), or damped above MaxDamping or below MinDamping; a limit of
		/// zero or less is not applied.
		/// </summary>
		public static void DeleteStiffModes(ref ModeShape[] Modes, double MaxStiffness, double MaxDamping, double MinDamping)
		{
			if (Modes == null) return;
			double Flexible = double.MaxValue;
			foreach (ModeShape M in Modes)
				if (M.Stiffness != 0) Flexible = Math.Min(Flexible, Math.Abs(M.Stiffness));
			System.Collections.Generic.List<ModeShape> Keep = new System.Collections.Generic.List<ModeShape>();
			foreach (ModeShape M in Modes)
			{
				if (MaxStiffness > 0 && Math.Abs(M.Stiffness) > MaxStiffness * Flexible) continue;
				if (MaxDamping > 0 && M.Damping > MaxDamping) continue;
				if (MinDamping > 0 && M.Damping < MinDamping) continue;
				Keep.Add(M);
			}
			Modes = Keep.ToArray();
		}

		/// <summary>Sorts the modes in place by Key (0 frequency, 1 stiffness, 2 damping), ascending when Ascending is 1.</summary>
		public static void SortModes(ModeShape[] Modes, int Key, int Ascending)
		{
			if (Modes == null) return;
			Array.Sort(Modes, delegate(ModeShape a, ModeShape b)
			{
				double x = (Key == 1) ? a.Stiffness : (Key == 2) ? a.Damping : a.Frequency;
				double y = (Key == 1) ? b.Stiffness : (Key == 2) ? b.Damping : b.Frequency;
				return (Ascending == 1) ? x.CompareTo(y) : y.CompareTo(x);
			});
		}
	}
}
