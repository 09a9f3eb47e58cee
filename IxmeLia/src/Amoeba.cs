using System;

namespace IxmeLia
{
	/// <summary>
	/// A measured receptance to fit and the fit's start. Real and Imag (m/N) at Freqs (Hz); fns
	/// are the fixed natural frequencies (Hz) of the modes; Inits the starting parameter pairs per
	/// mode: modal stiffness (N/m) and damping ratio, or with EBFit the diameter (m) and loss factor
	/// of an equivalent cantilever (ForwardModels). Only every Step-th frequency is compared.
	/// </summary>
	public class AmoebaData
	{
		public double[] fns;
		public double[] Inits;
		public double[] Freqs;
		public double[] Real;
		public double[] Imag;
		public bool EBFit;
		public int Step;
	}

	/// <summary>A point of the fit: the parameter vector and its error value.</summary>
	public class Solution
	{
		public double[] vector;
		public double value;
	}

	/// <summary>
	/// Nelder-Mead downhill simplex over the mode parameters of AmoebaData, minimising the summed
	/// squared distance between the modelled and measured complex receptance. The simplex moves in
	/// the logarithms of the parameters, so they stay positive; stiffness and damping are kept
	/// within the given limits.
	/// </summary>
	public class Amoeba
	{
		private double[][] Simplex;
		private double[] Values;
		private int Dimensions;
		private double[] Lower;
		private double[] Upper;
		private int MaxSteps;
		private int Steps;

		public Amoeba(int Vertices, int Dimensions, double MinStiffness, double MaxStiffness, double MinDamping, double MaxDamping, int MaxSteps, AmoebaData d)
		{
			this.Dimensions = Dimensions;
			this.MaxSteps = MaxSteps;
			Lower = new double[Dimensions];
			Upper = new double[Dimensions];
			for (int j = 0; j < Dimensions; j++)
			{
				Lower[j] = d.EBFit ? double.NegativeInfinity : Math.Log(j % 2 == 0 ? MinStiffness : MinDamping);
				Upper[j] = d.EBFit ? double.PositiveInfinity : Math.Log(j % 2 == 0 ? MaxStiffness : MaxDamping);
			}
			Simplex = new double[Math.Max(Vertices, Dimensions + 1)][];
			Values = new double[Simplex.Length];
			for (int v = 0; v < Simplex.Length; v++)
			{
				Simplex[v] = new double[Dimensions];
				for (int j = 0; j < Dimensions; j++)
					Simplex[v][j] = Math.Log(d.Inits[j]);
				// Each further vertex steps 10 % along one parameter.
				if (v > 0)
					Simplex[v][(v - 1) % Dimensions] += 0.1;
				Clamp(Simplex[v]);
				Values[v] = Error(Simplex[v], d);
			}
		}

		/// <summary>
		/// One simplex move (reflect, expand, contract or shrink); returns the best point so far.
		/// After MaxSteps moves the simplex stays put.
		/// </summary>
		public Solution SolveOne(AmoebaData d)
		{
			int n = Simplex.Length;
			Array.Sort(Values, Simplex);
			if (Steps < MaxSteps)
			{
				Steps++;
				double[] Centre = new double[Dimensions];
				for (int v = 0; v < n - 1; v++)
					for (int j = 0; j < Dimensions; j++)
						Centre[j] += Simplex[v][j] / (n - 1);

				double[] Reflect = Towards(Centre, Simplex[n - 1], -1.0);
				double fr = Error(Reflect, d);
				if (fr < Values[0])
				{
					double[] Expand = Towards(Centre, Simplex[n - 1], -2.0);
					double fe = Error(Expand, d);
					Replace(n - 1, fe < fr ? Expand : Reflect, Math.Min(fe, fr));
				}
				else if (fr < Values[n - 2])
					Replace(n - 1, Reflect, fr);
				else
				{
					// Contract towards the better of the worst point and its reflection.
					double[] Contract = fr < Values[n - 1] ? Towards(Centre, Reflect, 0.5) : Towards(Centre, Simplex[n - 1], 0.5);
					double fc = Error(Contract, d);
					if (fc < Math.Min(fr, Values[n - 1]))
						Replace(n - 1, Contract, fc);
					else
					{
						for (int v = 1; v < n; v++)
						{
							Simplex[v] = Towards(Simplex[0], Simplex[v], 0.5);
							Values[v] = Error(Simplex[v], d);
						}
					}
				}
				Array.Sort(Values, Simplex);
			}

			Solution s = new Solution();
			s.vector = new double[Dimensions];
			for (int j = 0; j < Dimensions; j++)
				s.vector[j] = Math.Exp(Simplex[0][j]);
			s.value = Values[0];
			return s;
		}

		private void Replace(int v, double[] Point, double Value)
		{
			Simplex[v] = Point;
			Values[v] = Value;
		}

		// From Centre by Factor times the way to Point (negative: through Centre, away from it).
		private double[] Towards(double[] Centre, double[] Point, double Factor)
		{
			double[] p = new double[Dimensions];
			for (int j = 0; j < Dimensions; j++)
				p[j] = Centre[j] + Factor * (Point[j] - Centre[j]);
			Clamp(p);
			return p;
		}

		private void Clamp(double[] p)
		{
			for (int j = 0; j < Dimensions; j++)
				p[j] = Math.Min(Upper[j], Math.Max(Lower[j], p[j]));
		}

		// Sum over the compared frequencies of |modelled - measured|² for the log parameters x.
		private double Error(double[] x, AmoebaData d)
		{
			double Sum = 0;
			int Step = Math.Max(1, d.Step);
			for (int k = 0; k < d.Freqs.Length; k += Step)
			{
				double Re = 0, Im = 0;
				for (int i = 0; i < d.fns.Length && i * 2 + 1 < Dimensions; i++)
				{
					double a = Math.Exp(x[i * 2]);
					double c = Math.Exp(x[i * 2 + 1]);
					if (d.EBFit)
					{
						double R, I;
						ForwardModels.CantileverTip(a, c, d.fns[i], d.Freqs[k], out R, out I);
						Re += R;
						Im += I;
					}
					else
					{
						// Single-degree-of-freedom receptance 1/(k(1 - r² + 2iζr))
						double r = d.Freqs[k] / d.fns[i];
						double s = a * ((1 - r * r) * (1 - r * r) + 4 * c * c * r * r);
						Re += (1 - r * r) / s;
						Im -= 2 * c * r / s;
					}
				}
				Sum += (Re - d.Real[k]) * (Re - d.Real[k]) + (Im - d.Imag[k]) * (Im - d.Imag[k]);
			}
			return double.IsNaN(Sum) ? double.MaxValue : Sum;
		}
	}
}
