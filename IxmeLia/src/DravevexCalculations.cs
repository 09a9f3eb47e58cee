using System;

namespace IxmeLia
{
	/// <summary>
	/// DRAVEVEX's calculations: frequency responses and coherence from the stored spectra, the
	/// relative and oriented FRFs, fitted FRFs from modal parameters, regenerative-chatter
	/// stability lobes, surface location error, cutter displacement, resonance (Campbell) lines
	/// and uncertainty bands. Series are MaxPlotSeries: channel c's FRF is S[2c] (real) and S[2c+1]
	/// (imaginary), its coherence and magnitude S[2c+12] and S[2c+13], its relative FRF S[2c+24]
	/// and S[2c+25], the oriented FRF S[36] and S[37], the lobes S[50] to S[55], all shifted by
	/// the caller's offset for compare data. The channels are X and Y of the tool, of the
	/// workpiece and of the cross measurement. Lengths are in metres, forces in newtons.
	/// </summary>
	public class DravevexCalculations
	{
		/// <summary>Angle of the cutting force from the surface normal, in degrees.</summary>
		public const double ForceAngle = 73.3;
		/// <summary>FRF length used when no series gives one (5000 Hz at 0.3814 Hz).</summary>
		const int DefaultFrfSize = DravevexData.FRF_SIZE;
		/// <summary>Points of the stability lobe speed axis, from 0 to the maximum speed.</summary>
		const int LobePoints = 10001;
		/// <summary>Highest lobe number searched.</summary>
		const int MaxLobes = 200;

		#region Frequency response and coherence

		/// <summary>
		/// Channel Ch's frequency response in m/N: the stored complex ratio times the sensors'
		/// calibration and directions, integrated (or differentiated) per the channel's
		/// Integration (0 none, 1 once, 2 twice, 3 and 4 derivatives). A disabled channel gives
		/// zeros.
		/// </summary>
		public static void CalcFreqResponse(int Ch, DravevexChannel Channel, DravevexData Data, MaxPlotSeries Real, MaxPlotSeries Imag)
		{
			int n = FrfLength(Data);
			Real.YData = new double[n];
			Imag.YData = new double[n];
			SetScale(Real, Data.FreqRes);
			SetScale(Imag, Data.FreqRes);
			if (!ChannelHasData(Ch, Data)) return;

			double re, im;
			for (int i = 0; i < n; i++)
			{
				ChannelFrf(Ch, Channel, Data, i, out re, out im);
				Real.YData[i] = re;
				Imag.YData[i] = im;
			}
		}

		/// <summary>
		/// Channel Ch's coherence (0 to 1) into Coh and its FRF magnitude (m/N) into Mag.
		/// </summary>
		public static void CalcCoherence(int Ch, DravevexChannel Channel, DravevexData Data, MaxPlotSeries Coh, MaxPlotSeries Mag)
		{
			int n = FrfLength(Data);
			Coh.YData = new double[n];
			Mag.YData = new double[n];
			SetScale(Coh, Data.FreqRes);
			SetScale(Mag, Data.FreqRes);
			if (!ChannelHasData(Ch, Data)) return;

			double re, im;
			for (int i = 0; i < n; i++)
			{
				if (Data.Coherence != null && i < Data.Coherence.GetLength(1))
					Coh.YData[i] = Data.Coherence[Ch, i];
				ChannelFrf(Ch, Channel, Data, i, out re, out im);
				Mag.YData[i] = Math.Sqrt(re * re + im * im);
			}
		}

		static int FrfLength(DravevexData Data)
		{
			if (Data.ComplexG == null) return 0;
			return Data.ComplexG.GetLength(1) / 2;
		}

		static bool ChannelHasData(int Ch, DravevexData Data)
		{
			if (Data.ComplexG == null || Ch < 0 || Ch >= Data.ComplexG.GetLength(0)) return false;
			if (Data.Enable != null && Ch < Data.Enable.Length && Data.Enable[Ch] == 0) return false;
			return true;
		}

		static void SetScale(MaxPlotSeries S, double XScale)
		{
			S.XScale = XScale;
			S.XOffset = 0;
		}

		static void ChannelFrf(int Ch, DravevexChannel Channel, DravevexData Data, int i, out double re, out double im)
		{
			double Cal = 1.0;
			if (Channel != null)
			{
				double Stim = Channel.StimSensor.CalFactor;
				Cal = Channel.RespDir * Channel.StimDir * Channel.RespSensor.CalFactor / (Stim != 0 ? Stim : 1.0);
			}
			re = Data.ComplexG[Ch, i * 2] * Cal;
			im = Data.ComplexG[Ch, i * 2 + 1] * Cal;

			double w = 2 * Math.PI * i * Data.FreqRes;
			double t;
			switch (Channel != null ? Channel.Integration : 0)
			{
				case 1:	// velocity: divide by jw
					if (w == 0) { re = 0; im = 0; break; }
					t = re;
					re = im / w;
					im = -t / w;
					break;
				case 2:	// acceleration: divide by -w^2
					if (w == 0) { re = 0; im = 0; break; }
					re = -re / (w * w);
					im = -im / (w * w);
					break;
				case 3:	// multiply by jw
					t = re;
					re = -im * w;
					im = t * w;
					break;
				case 4:	// multiply by -w^2
					re = -re * w * w;
					im = -im * w * w;
					break;
			}
		}

		#endregion

		#region Frequency ranges

		/// <summary>
		/// The relative FRF of channel Ch: its FRF (for milling X and Y, the receptance-coupled
		/// result at S[Offset+68+2Ch] when it holds data) inside Stability's frequency range for the
		/// channel, zero outside. Returns false, with zeros, when the channel is not selected in
		/// Stability.RelFRF, is disabled or has no data.
		/// </summary>
		public static bool CalcRelFRF(int Ch, DravevexPreferenceParams Prefs, DravevexParams P, DravevexChannel[] Channels,
			CutParams Cut, StabilityParams Stability, double FreqRes, MaxPlotSeries[] S, int Offset, MaxPlotSeries Real, MaxPlotSeries Imag)
		{
			// Symmetric 1 gives Y the X relative FRF, 2 gives X the Y one.
			if (Ch == 1 && Stability.Symmetric == 1) Ch = 0;
			else if (Ch == 0 && Stability.Symmetric == 2) Ch = 1;
			MaxPlotSeries SR = S[Offset + Ch * 2];
			MaxPlotSeries SI = S[Offset + Ch * 2 + 1];
			if (P.MachineType == 3)
			{
				// Milling reads the receptance coupling result for X and Y (68-71); compare data
				// (offset 70) sits in 138-141 for the coupling and at 100 for the measurement.
				if (Ch < 2 && HasData(S[Offset + 68 + Ch * 2]))
				{
					SR = S[Offset + 68 + Ch * 2];
					SI = S[Offset + 69 + Ch * 2];
				}
				else
				{
					int Measured = (Offset == 0) ? 0 : 100;
					SR = S[Measured + Ch * 2];
					SI = S[Measured + Ch * 2 + 1];
				}
			}

			int n = (SR.YData != null) ? SR.YData.Length : 0;
			Real.YData = new double[n];
			Imag.YData = new double[n];
			SetScale(Real, FreqRes);
			SetScale(Imag, FreqRes);

			if (Stability.RelFRF[Ch] == 0) return false;
			if (Channels != null && Channels[Ch] != null && Channels[Ch].Enable == 0) return false;
			if (!HasData(SR) || SI.YData == null) return false;

			double Min = Stability.FreqMin[Ch];
			double Max = Stability.FreqMax[Ch];
			for (int i = 0; i < n && i < SI.YData.Length; i++)
			{
				double f = i * FreqRes;
				if (f < Min || f > Max) continue;
				Real.YData[i] = SR.YData[i];
				Imag.YData[i] = SI.YData[i];
			}
			return true;
		}

		/// <summary>The older form without preferences and cut.</summary>
		public static bool CalcRelFRF(int Ch, DravevexParams P, DravevexChannel[] Channels, StabilityParams Stability,
			double FreqRes, MaxPlotSeries[] S, int Offset, MaxPlotSeries Real, MaxPlotSeries Imag)
		{
			return CalcRelFRF(Ch, null, P, Channels, null, Stability, FreqRes, S, Offset, Real, Imag);
		}

		static bool HasData(MaxPlotSeries S)
		{
			if (S == null || S.YData == null) return false;
			for (int i = 0; i < S.YData.Length; i++)
				if (S.YData[i] != 0) return true;
			return false;
		}

		/// <summary>
		/// For milling, with an automatic range threshold in (0, 1] (Prefs.LobeFitSetRange),
		/// sets channel Ch's frequency range in Stability from its coherence; otherwise the
		/// stored range stays.
		/// </summary>
		public static void CalcFreqRange(int Ch, DravevexPreferenceParams Prefs, StabilityParams Stability, double[] Coh, double FreqRes, bool Milling)
		{
			if (!Milling || Coh == null || Prefs == null) return;
			if (Prefs.LobeFitSetRange <= 0 || Prefs.LobeFitSetRange > 1) return;
			int Min, Max;
			if (CalculateValidFreqRange(Prefs.LobeFitSetRange, Coh, FreqRes, out Min, out Max) < 0) return;
			Stability.FreqMin[Ch] = Min;
			Stability.FreqMax[Ch] = Max;
		}

		/// <summary>The fitting range (Hz) of direction Dir, from Stability's range for that channel.</summary>
		public static void CalcFreqRangeForDir(DravevexParams P, int Dir, StabilityParams Stability, out double MinFreq, out double MaxFreq)
		{
			MinFreq = 0;
			MaxFreq = 100000;
			if (Dir < 0 || Dir >= Stability.FreqMin.Length || Dir >= Stability.FreqMax.Length) return;
			MinFreq = Stability.FreqMin[Dir];
			MaxFreq = Stability.FreqMax[Dir];
			if (MaxFreq <= MinFreq) { MinFreq = 0; MaxFreq = 100000; }
		}

		/// <summary>
		/// The band (Hz) where the coherence holds at least Threshold: the lowest frequency from
		/// which the mean coherence over the next 50 Hz reaches it, and the highest up to which
		/// the mean over the previous 50 Hz does. Returns -1 when no such band exists, else 0.
		/// </summary>
		public static int CalculateValidFreqRange(double Threshold, double[] Coh, double XScale, out int FreqMin, out int FreqMax)
		{
			int Width = (XScale > 0) ? (int)(50.0 / XScale) : 1;
			return CalculateValidFreqRange(Threshold, Coh, XScale, Width, Width, out FreqMin, out FreqMax);
		}

		/// <summary>As above, with the averaging widths at the low and high end given in points.</summary>
		public static int CalculateValidFreqRange(double Threshold, double[] Coh, double XScale, int WidthLo, int WidthHi, out int FreqMin, out int FreqMax)
		{
			FreqMin = 0;
			FreqMax = 0;
			if (Coh == null || Coh.Length < 2 || XScale <= 0) return -1;
			int n = Coh.Length;
			int wLo = Math.Max(1, WidthLo);
			int wHi = Math.Max(1, WidthHi);

			int Lo = -1;
			for (int i = 1; i < n && Lo < 0; i++)
				if (Mean(Coh, i, Math.Min(n - 1, i + wLo - 1)) >= Threshold) Lo = i;
			int Hi = -1;
			for (int i = n - 1; i > 0 && Hi < 0; i--)
				if (Mean(Coh, Math.Max(1, i - wHi + 1), i) >= Threshold) Hi = i;
			if (Lo < 0 || Hi <= Lo) return -1;

			FreqMin = (int)(Lo * XScale);
			FreqMax = (int)Math.Ceiling(Hi * XScale);
			return 0;
		}

		static double Mean(double[] x, int a, int b)
		{
			double s = 0;
			for (int i = a; i <= b; i++) s += x[i];
			return s / (b - a + 1);
		}

		#endregion

		#region Fitted and oriented FRFs

		/// <summary>
		/// The receptance of the modes at N bins of FreqRes: the sum over modes of
		/// 1 / (k (1 - r^2 + 2i zeta r)), r = f / fn.
		/// </summary>
		public static void CalcFittedFRF(int N, double FreqRes, ModeShape[] Modes, out double[] Real, out double[] Imag)
		{
			Real = new double[Math.Max(0, N)];
			Imag = new double[Math.Max(0, N)];
			if (Modes == null) return;
			for (int m = 0; m < Modes.Length; m++)
				for (int i = 0; i < N; i++)
					AddMode(Modes[m], i * FreqRes, ref Real[i], ref Imag[i]);
		}

		/// <summary>Adds one mode's receptance at frequency f (Hz).</summary>
		public static void AddMode(ModeShape Mode, double f, ref double Real, ref double Imag)
		{
			if (Mode.Frequency <= 0 || Mode.Stiffness == 0) return;
			double r = f / Mode.Frequency;
			double a = 1 - r * r;
			double b = 2 * Mode.Damping * r;
			double d = Mode.Stiffness * (a * a + b * b);
			if (d == 0) return;
			Real += a / d;
			Imag -= b / d;
		}

		/// <summary>
		/// Directional orientation factors of the cut, averaged over the tooth angles in the cut
		/// (Cut.GetCutAngles, degrees) with the force at ForceAngle from the surface normal and
		/// the feed turned by Cut.CutDirection (plus 90 degrees for the alternate orientation),
		/// for the oriented FRF XX*A + YY*B + XY*C + YX*D.
		/// </summary>
		public static void CalcOrientationFactor(DravevexParams P, CutParams Cut, ToolParams Tool, int Alternate,
			out double A, out double B, out double C, out double D)
		{
			double Start, Exit;
			ToothAngles(Cut, Tool, out Start, out Exit);
			double Direction = Cut.CutDirection + (Alternate != 0 ? 90.0 : 0.0);
			OrientationFactors(Start, Exit, Direction, out A, out B, out C, out D);
		}

		/// <summary>
		/// The cut's engaged tooth angles in degrees from the up-milling entry (a slot runs from 0
		/// to 180); Cut.GetCutAngles measures them from the feed direction's normal (-90 to 90).
		/// </summary>
		public static void ToothAngles(CutParams Cut, ToolParams Tool, out double Start, out double Exit)
		{
			Cut.GetCutAngles(Tool.CutDiameter, out Start, out Exit);
			Start += 90;
			Exit += 90;
		}

		/// <summary>Orientation factors for tooth angles Start..Exit and feed direction (degrees).</summary>
		public static void OrientationFactors(double Start, double Exit, double Direction, out double A, out double B, out double C, out double D)
		{
			A = B = C = D = 0;
			int Steps = 90;
			double Beta = ForceAngle * Math.PI / 180;
			double th = Direction * Math.PI / 180;
			double ct = Math.Cos(th), st = Math.Sin(th);
			if (Exit < Start) { double t = Exit; Exit = Start; Start = t; }
			for (int k = 0; k < Steps; k++)
			{
				double phi = (Start + (Exit - Start) * (k + 0.5) / Steps) * Math.PI / 180;
				// Surface normal and cutting direction of a tooth at phi, in the feed frame.
				double nx = Math.Sin(phi), ny = -Math.Cos(phi);
				double tx = Math.Cos(phi), ty = Math.Sin(phi);
				double dx = Math.Cos(Beta) * nx + Math.Sin(Beta) * tx;
				double dy = Math.Cos(Beta) * ny + Math.Sin(Beta) * ty;
				// Turned into the machine frame.
				double Nx = ct * nx - st * ny, Ny = st * nx + ct * ny;
				double Dx = ct * dx - st * dy, Dy = st * dx + ct * dy;
				A += Nx * Dx;
				B += Ny * Dy;
				C += Nx * Dy;
				D += Ny * Dx;
			}
			A /= Steps; B /= Steps; C /= Steps; D /= Steps;
		}

		/// <summary>
		/// The oriented FRF from the relative FRFs: XX*A + YY*B + XY*C + YX*D, where XX is the
		/// sum of the X tool and X workpiece relative FRFs (S[Offset+24] and 28), YY that of Y
		/// (26 and 30), and XY and YX the cross channels (32 and 34).
		/// </summary>
		public static void CalcOrientedFRF(StabilityParams Stability, double FreqRes, double A, double B, double C, double D,
			MaxPlotSeries[] S, int Offset, MaxPlotSeries Real, MaxPlotSeries Imag)
		{
			double[][] R, I;
			int n = DirectionFrfs(S, Offset, out R, out I);
			double[] Factor = { A, B, C, D };
			Real.YData = new double[n];
			Imag.YData = new double[n];
			SetScale(Real, FreqRes);
			SetScale(Imag, FreqRes);
			for (int k = 0; k < 4; k++)
				for (int i = 0; i < n; i++)
				{
					Real.YData[i] += Factor[k] * R[k][i];
					Imag.YData[i] += Factor[k] * I[k][i];
				}
		}

		/// <summary>
		/// The XX, YY, XY and YX relative FRFs (tool plus workpiece for XX and YY) from the
		/// relative FRF series at Offset; returns their length.
		/// </summary>
		static int DirectionFrfs(MaxPlotSeries[] S, int Offset, out double[][] R, out double[][] I)
		{
			int[][] Parts = { new int[] { 24, 28 }, new int[] { 26, 30 }, new int[] { 32 }, new int[] { 34 } };
			int n = 0;
			for (int k = 24; k <= 34; k += 2)
				if (S[Offset + k].YData != null) n = Math.Max(n, S[Offset + k].YData.Length);
			R = new double[4][];
			I = new double[4][];
			for (int k = 0; k < 4; k++)
			{
				R[k] = new double[n];
				I[k] = new double[n];
				foreach (int p in Parts[k])
				{
					double[] r = S[Offset + p].YData, m = S[Offset + p + 1].YData;
					if (r == null || m == null) continue;
					for (int i = 0; i < n && i < r.Length && i < m.Length; i++)
					{
						R[k][i] += r[i];
						I[k][i] += m[i];
					}
				}
			}
			return n;
		}

		/// <summary>The oriented FRF from the fitted X and Y modes (with their residuals).</summary>
		public static void CalcOrientedFrfFromFit(StabilityParams Stability, double FreqRes, double A, double B, double C, double D,
			ModalParams Modes, MaxPlotSeries Real, MaxPlotSeries Imag)
		{
			int n = (Real.YData != null && Real.YData.Length > 0) ? Real.YData.Length : DefaultFrfSize;
			Real.YData = new double[n];
			Imag.YData = new double[n];
			SetScale(Real, FreqRes);
			SetScale(Imag, FreqRes);
			for (int i = 0; i < n; i++)
			{
				double f = i * FreqRes;
				double xr = 0, xi = 0, yr = 0, yi = 0;
				SumModes(Modes.XModes, Modes.XLower, Modes.XUpper, f, ref xr, ref xi);
				SumModes(Modes.YModes, Modes.YLower, Modes.YUpper, f, ref yr, ref yi);
				Real.YData[i] = A * xr + B * yr;
				Imag.YData[i] = A * xi + B * yi;
			}
		}

		static void SumModes(ModeShape[] Modes, ModeShape Lower, ModeShape Upper, double f, ref double re, ref double im)
		{
			if (Modes != null)
				for (int m = 0; m < Modes.Length; m++) AddMode(Modes[m], f, ref re, ref im);
			if (Lower.Frequency > 0) AddMode(Lower, f, ref re, ref im);
			if (Upper.Frequency > 0) AddMode(Upper, f, ref re, ref im);
		}

		#endregion

		#region Stability lobes

		/// <summary>
		/// Regenerative-chatter stability lobes of the cut at LobePoints spindle speeds from 0 to
		/// MaxSpeed (rpm): the limiting depth of cut (m) into S[Offset+50], the chatter frequency
		/// (Hz) into S[Offset+51], the power (W) at the limit into S[Offset+52] and the metal
		/// removal rate (m^3/s) into S[Offset+54] (53 and 55 repeat the chatter frequency); at
		/// offset 0 the axial feedrate (depth x speed x flutes) into S[95] and, for milling, the
		/// process limits. Plots 69-71 turn the cut by 90 degrees (the alternate orientation). The
		/// oriented FRF comes from the relative FRFs, or from Modes when they are given. Show3D,
		/// when given, gets the lobes of the width (or direction) sweep. Returns false when the
		/// FRF has no negative real part or the cut has no teeth engaged.
		/// </summary>
		public static bool CalcStability(DravevexPreferenceParams Prefs, DravevexParams P, MaxPlotSeries[] S, int Offset, CutParams Cut,
			ToolParams Tool, HolderParams Holder, MachineParams Machine, MaterialParams Material, StabilityParams Stability,
			double FreqRes, IxmeLiaLobing3D Show3D, ModalParams Modes, int NewPlot, double MaxSpeed)
		{
			if (MaxSpeed < 10) MaxSpeed = 10000;
			double Step = MaxSpeed / (LobePoints - 1);
			if (NewPlot >= 69 && NewPlot <= 71)
			{
				// Plots 69-71: the alternate orientation, the cut direction plus 90 degrees.
				CutParams Alternate = new CutParams();
				Alternate.Copy(Cut);
				Alternate.CutDirection += 90;
				Cut = Alternate;
			}
			double[] Depth, Chatter;
			if (!LimitCurve(S, Offset, Cut, Tool, Material, FreqRes, Modes, Step, P.MachineType, out Depth, out Chatter)) return false;

			int N = Math.Max(1, Tool.Flutes);
			double[] Power = new double[LobePoints];
			double[] MRR = new double[LobePoints];
			double[] Feed = new double[LobePoints];
			for (int i = 0; i < LobePoints; i++)
			{
				MRR[i] = Depth[i] * Cut.WidthOfCut * Cut.ChipLoad * N * (i * Step) / 60.0;
				Power[i] = MRR[i] * Material.Ks;
				Feed[i] = Depth[i] * (i * Step) * N;
			}
			SetLobeSeries(S[Offset + 50], Depth, Step);
			SetLobeSeries(S[Offset + 51], Chatter, Step);
			SetLobeSeries(S[Offset + 52], Power, Step);
			SetLobeSeries(S[Offset + 53], (double[])Chatter.Clone(), Step);
			SetLobeSeries(S[Offset + 54], MRR, Step);
			SetLobeSeries(S[Offset + 55], (double[])Chatter.Clone(), Step);
			if (Offset == 0)
			{
				SetLobeSeries(S[95], Feed, Step);
				if (P.MachineType == 0 || P.MachineType == 3) ProcessLimits(P, Machine, Holder, Tool, Cut, Material, Step, S);
			}

			if (Show3D != null)
			{
				int Count = 1;
				int Type = 0;
				if (Cut.WidthSweepEnable != 0 && Cut.WidthSweepSteps > 0) Count = Cut.WidthSweepSteps;
				else if (Cut.DirectionSweepEnable != 0 && Cut.DirectionSweepSteps > 0) { Count = Cut.DirectionSweepSteps; Type = 1; }
				Show3D.InitializeLobeArray(Count, LobePoints);
				double Top = 0;
				for (int k = 0; k < Count; k++)
				{
					double[] D = Depth, F;
					if (Count > 1)
					{
						CutParams C = new CutParams();
						C.Copy(Cut);
						if (Type == 0) C.WidthOfCut = Tool.CutDiameter * (k + 1) / Count;
						else C.CutDirection = 360.0 * k / Count;
						if (!LimitCurve(S, Offset, C, Tool, Material, FreqRes, Modes, Step, P.MachineType, out D, out F)) continue;
					}
					for (int i = 0; i < LobePoints; i++)
					{
						Show3D.LobeData[k, i] = (float)D[i];
						Top = Math.Max(Top, D[i]);
					}
				}
				Show3D.SweepType = Type;
				Show3D.ToolDiameter = Tool.CutDiameter;
				Show3D.XMin = 0;
				Show3D.XMax = MaxSpeed;
				Show3D.YMin = 0;
				Show3D.YMax = Math.Max(Top, 1e-6);
			}
			return true;
		}

		/// <summary>As above, up to the machine's maximum speed.</summary>
		public static bool CalcStability(DravevexPreferenceParams Prefs, DravevexParams P, MaxPlotSeries[] S, int Offset, CutParams Cut,
			ToolParams Tool, HolderParams Holder, MachineParams Machine, MaterialParams Material, StabilityParams Stability,
			double FreqRes, IxmeLiaLobing3D Show3D, ModalParams Modes, int NewPlot)
		{
			return CalcStability(Prefs, P, S, Offset, Cut, Tool, Holder, Machine, Material, Stability, FreqRes, Show3D, Modes, NewPlot, Machine.MaxSpeed);
		}

		/// <summary>The older form without preferences.</summary>
		public static bool CalcStability(DravevexParams P, MaxPlotSeries[] S, int Offset, CutParams Cut,
			ToolParams Tool, HolderParams Holder, MachineParams Machine, MaterialParams Material, StabilityParams Stability,
			double FreqRes, IxmeLiaLobing3D Show3D, ModalParams Modes, int NewPlot)
		{
			return CalcStability(null, P, S, Offset, Cut, Tool, Holder, Machine, Material, Stability, FreqRes, Show3D, Modes, NewPlot, Machine.MaxSpeed);
		}

		static void SetLobeSeries(MaxPlotSeries S, double[] Y, double Step)
		{
			S.XData = null;
			S.YData = Y;
			S.XScale = Step;
			S.XOffset = 0;
		}

		/// <summary>
		/// The limiting depth and chatter frequency of one cut over the lobe speeds. Plunge milling
		/// (Machine 6) takes its engaged angles from Cut.PlungeStartAngle..PlungeEndAngle; turning
		/// (1) has one edge always in the cut, whatever Tool.Flutes holds.
		/// </summary>
		static bool LimitCurve(MaxPlotSeries[] S, int Offset, CutParams Cut, ToolParams Tool, MaterialParams Material,
			double FreqRes, ModalParams Modes, double Step, int Machine, out double[] Depth, out double[] Chatter)
		{
			double Start, Exit;
			ToothAngles(Cut, Tool, out Start, out Exit);
			if (Machine == 6) { Start = Cut.PlungeStartAngle + 90; Exit = Cut.PlungeEndAngle + 90; }
			double A, B, C, D;
			OrientationFactors(Start, Exit, Cut.CutDirection, out A, out B, out C, out D);
			int N = (Machine == 1) ? 1 : Math.Max(1, Tool.Flutes);
			double Nt = (Machine == 1) ? 1 : N * Math.Abs(Exit - Start) / 360.0;

			MaxPlotSeries R = new MaxPlotSeries();
			MaxPlotSeries I = new MaxPlotSeries();
			if (Modes != null)
			{
				if (S[Offset + 24].YData != null) R.YData = new double[S[Offset + 24].YData.Length];
				CalcOrientedFrfFromFit(null, FreqRes, A, B, C, D, Modes, R, I);
			}
			else
				CalcOrientedFRF(null, FreqRes, A, B, C, D, S, Offset, R, I);
			return Lobes(R.YData, I.YData, FreqRes, N, Material.Ks * Nt, Step, LobePoints, out Depth, out Chatter);
		}

		/// <summary>
		/// Lobes from an oriented FRF G: at each chatter frequency fc with Re G below zero the
		/// limit is b = -1 / (2 KsNt Re G) and the speeds are 60 fc / (N (j + eps / 2 pi)),
		/// eps = 2 pi - 2 atan(Re G / Im G), for lobes j = 0, 1, ...; the envelope is the lowest b
		/// at each speed. Speeds below the last lobe get the smallest limit, speeds no lobe
		/// reaches the largest.
		/// </summary>
		static bool Lobes(double[] GR, double[] GI, double FreqRes, int N, double KsNt, double Step, int Points,
			out double[] Depth, out double[] Chatter)
		{
			Depth = new double[Points];
			Chatter = new double[Points];
			if (GR == null || GI == null || KsNt <= 0 || FreqRes <= 0 || Step <= 0) return false;
			int n = Math.Min(GR.Length, GI.Length);
			double[] b = new double[n];
			double[] e = new double[n];
			bool[] ok = new bool[n];
			double bMin = double.MaxValue;
			for (int k = 1; k < n; k++)
			{
				if (GR[k] >= 0 || GI[k] == 0) continue;
				ok[k] = true;
				b[k] = -1.0 / (2 * KsNt * GR[k]);
				e[k] = 2 * Math.PI - 2 * Math.Atan(GR[k] / GI[k]);
				bMin = Math.Min(bMin, b[k]);
			}
			if (bMin == double.MaxValue) return false;

			for (int i = 0; i < Points; i++) Depth[i] = double.MaxValue;
			int Lowest = Points;
			for (int j = 0; j < MaxLobes; j++)
			{
				for (int k = 1; k < n - 1; k++)
				{
					if (!ok[k] || !ok[k + 1]) continue;
					double s1 = 60 * k * FreqRes / (N * (j + e[k] / (2 * Math.PI)));
					double s2 = 60 * (k + 1) * FreqRes / (N * (j + e[k + 1] / (2 * Math.PI)));
					int i1 = (int)Math.Ceiling(Math.Min(s1, s2) / Step);
					int i2 = (int)Math.Floor(Math.Max(s1, s2) / Step);
					if (i2 < 0 || i1 >= Points) continue;
					i1 = Math.Max(i1, 0);
					i2 = Math.Min(i2, Points - 1);
					for (int i = i1; i <= i2; i++)
					{
						double t = (s2 == s1) ? 0 : (i * Step - s1) / (s2 - s1);
						double bb = b[k] + t * (b[k + 1] - b[k]);
						if (bb < Depth[i])
						{
							Depth[i] = bb;
							Chatter[i] = (k + t) * FreqRes;
						}
					}
					if (i1 <= i2) Lowest = Math.Min(Lowest, i1);
				}
			}
			double Top = bMin;
			for (int i = 0; i < Points; i++)
				if (Depth[i] != double.MaxValue) Top = Math.Max(Top, Depth[i]);
			for (int i = 0; i < Points; i++)
				if (Depth[i] == double.MaxValue) Depth[i] = (i < Lowest) ? bMin : Top;
			return true;
		}

		#endregion

		#region Uncertainty bands

		/// <summary>
		/// Lower uncertainty limit of a depth curve over radial immersion: each point becomes the
		/// lowest value within a relative width of UncertainWidth around it, reduced by the
		/// fraction UncertainDepth and held at or below MaxDepth.
		/// </summary>
		public static void AddUncertainty(double[] Data, double UncertainWidth, double UncertainDepth, double MaxDepth)
		{
			Band(Data, UncertainWidth, 1 - UncertainDepth, MaxDepth, true);
		}

		/// <summary>Upper uncertainty limit: the highest value in the window, raised by UncertainDepth.</summary>
		public static void SubUncertainty(double[] Data, double UncertainWidth, double UncertainDepth, double MaxDepth)
		{
			Band(Data, UncertainWidth, 1 + UncertainDepth, MaxDepth, false);
		}

		/// <summary>Lower uncertainty limit of a lobe curve over spindle speed (relative speed window).</summary>
		public static void AddUncertainty2(double[] Data, double UncertainSpeed, double UncertainDepth, double MaxDepth)
		{
			Band(Data, UncertainSpeed, 1 - UncertainDepth, MaxDepth, true);
		}

		static void Band(double[] Data, double Relative, double Factor, double MaxValue, bool Lowest)
		{
			if (Data == null) return;
			double[] Src = (double[])Data.Clone();
			int n = Src.Length;
			for (int i = 0; i < n; i++)
			{
				int a = Math.Max(0, (int)Math.Floor(i * (1 - Relative)));
				int b = Math.Min(n - 1, (int)Math.Ceiling(i * (1 + Relative)));
				double v = Src[i];
				for (int k = a; k <= b; k++)
					v = Lowest ? Math.Min(v, Src[k]) : Math.Max(v, Src[k]);
				Data[i] = Math.Max(0, Math.Min(v * Factor, MaxValue));
			}
		}

		#endregion

		#region Forced response: surface location error and cutter displacement

		/// <summary>
		/// Surface location error (m, positive = undercut) over Curve.Length speeds up to MaxSpeed
		/// for the cut angles of Cut.GetCutAngles
		/// (point i at (i+1) MaxSpeed / Length): the tooth-period cutting force (Ks b h, h = fz
		/// sin phi over the engaged angles) is expanded in tooth-passing harmonics, each driven
		/// through the oriented FRF, and the displacement is read when a tooth passes the angle
		/// that generates the surface (the exit for a cut reaching 180 degrees, else the entry).
		/// </summary>
		public static void ResonanceError(double FreqRes, double[] Real, double[] Imag, double Ks, double Beta, int Flutes,
			double Helix, double Diameter, double StartAngle, double ExitAngle, double DepthOfCut, double ChipLoad, int CutType,
			double MaxSpeed, ref double[] Curve)
		{
			if (Curve == null || Curve.Length == 0) Curve = new double[500];
			if (Real == null || Imag == null) return;
			int N = Math.Max(1, Flutes);
			StartAngle += 90;
			ExitAngle += 90;
			double Surface = (StartAngle <= 0.1 && ExitAngle < 179.9) ? StartAngle : ExitAngle;
			double[] F = new double[Harmonics];
			for (int s = 0; s < Harmonics; s++)
			{
				double Fx, Fy;
				F[s] = ToothForce(s, N, StartAngle, ExitAngle, Ks, DepthOfCut, ChipLoad, Beta, 0, out Fx, out Fy);
			}
			for (int i = 0; i < Curve.Length; i++)
			{
				double Speed = (i + 1) * MaxSpeed / Curve.Length;
				double Tooth = Speed * N / 60.0;
				double Phase = ((Surface % (360.0 / N)) + 360.0 / N) % (360.0 / N) / (360.0 / N);
				Curve[i] = Response(F, Real, Imag, FreqRes, Tooth, Phase);
			}
		}

		/// <summary>
		/// Cutter dynamic displacement (m) over Curve.Length speeds up to MaxSpeed: the largest
		/// vibration amplitude of the tool over a tooth period, from the X and Y force components
		/// (feed turned by CutDirection degrees) through the X and Y FRFs.
		/// </summary>
		public static void CalcCDD(double FreqRes, double[] XReal, double[] XImag, double[] YReal, double[] YImag, double Ks, double Beta,
			int Flutes, double Helix, double Diameter, double StartAngle, double ExitAngle, double DepthOfCut, double ChipLoad,
			double MaxSpeed, double CutDirection, ref double[] Curve)
		{
			if (Curve == null || Curve.Length == 0) Curve = new double[500];
			if (XReal == null || XImag == null || YReal == null || YImag == null) return;
			int N = Math.Max(1, Flutes);
			StartAngle += 90;
			ExitAngle += 90;
			double[] Fx = new double[Harmonics];
			double[] Fy = new double[Harmonics];
			for (int s = 0; s < Harmonics; s++)
				ToothForce(s, N, StartAngle, ExitAngle, Ks, DepthOfCut, ChipLoad, Beta, CutDirection, out Fx[s], out Fy[s]);
			for (int i = 0; i < Curve.Length; i++)
			{
				double Tooth = (i + 1) * MaxSpeed / Curve.Length * N / 60.0;
				double[] x = Responses(Fx, XReal, XImag, FreqRes, Tooth);
				double[] y = Responses(Fy, YReal, YImag, FreqRes, Tooth);
				double mx = 0, my = 0;
				for (int s = 0; s < Harmonics; s++) { mx += x[s]; my += y[s]; }
				mx /= Harmonics;
				my /= Harmonics;
				double Max = 0;
				for (int s = 0; s < Harmonics; s++)
					Max = Math.Max(Max, Math.Sqrt((x[s] - mx) * (x[s] - mx) + (y[s] - my) * (y[s] - my)));
				Curve[i] = Max;
			}
		}

		/// <summary>Samples per tooth period for the forced response.</summary>
		const int Harmonics = 64;

		/// <summary>
		/// The cutting force on the tool at sample s of a tooth period: its size (sum over the
		/// engaged teeth of Ks b fz sin phi) is returned, and its X and Y components (at Beta from
		/// the surface normal, feed turned by Direction) come out.
		/// </summary>
		static double ToothForce(int s, int N, double Start, double Exit, double Ks, double b, double fz, double Beta, double Direction,
			out double Fx, out double Fy)
		{
			double Total = 0;
			Fx = Fy = 0;
			double be = Beta * Math.PI / 180, th = Direction * Math.PI / 180;
			for (int j = 0; j < N; j++)
			{
				double a = (360.0 / N) * (s / (double)Harmonics + j);
				a = a % 360.0;
				if (a < Start || a > Exit) continue;
				double phi = a * Math.PI / 180;
				double F = Ks * b * fz * Math.Sin(phi);
				if (F <= 0) continue;
				Total += F;
				double nx = Math.Sin(phi), ny = -Math.Cos(phi), tx = Math.Cos(phi), ty = Math.Sin(phi);
				double dx = Math.Cos(be) * nx + Math.Sin(be) * tx, dy = Math.Cos(be) * ny + Math.Sin(be) * ty;
				Fx += F * (Math.Cos(th) * dx - Math.Sin(th) * dy);
				Fy += F * (Math.Sin(th) * dx + Math.Cos(th) * dy);
			}
			return Total;
		}

		/// <summary>The displacement at fraction Phase of the tooth period.</summary>
		static double Response(double[] F, double[] Re, double[] Im, double FreqRes, double Tooth, double Phase)
		{
			double[] y = Responses(F, Re, Im, FreqRes, Tooth);
			double p = Phase * Harmonics;
			int a = (int)Math.Floor(p) % Harmonics;
			int b = (a + 1) % Harmonics;
			double t = p - Math.Floor(p);
			return y[a] + t * (y[b] - y[a]);
		}

		/// <summary>Displacements over a tooth period from the force samples F, harmonic by harmonic.</summary>
		static double[] Responses(double[] F, double[] Re, double[] Im, double FreqRes, double Tooth)
		{
			int M = F.Length;
			double[] y = new double[M];
			for (int m = 0; m < M / 2; m++)
			{
				double cr = 0, ci = 0;
				for (int s = 0; s < M; s++)
				{
					double a = -2 * Math.PI * m * s / M;
					cr += F[s] * Math.Cos(a) / M;
					ci += F[s] * Math.Sin(a) / M;
				}
				double gr, gi;
				Interpolate(Re, Im, m * Tooth / FreqRes, out gr, out gi);
				double xr = cr * gr - ci * gi, xi = cr * gi + ci * gr;
				double w = (m == 0) ? 1 : 2;
				for (int s = 0; s < M; s++)
				{
					double a = 2 * Math.PI * m * s / M;
					y[s] += w * (xr * Math.Cos(a) - xi * Math.Sin(a));
				}
			}
			return y;
		}

		static void Interpolate(double[] Re, double[] Im, double Bin, out double gr, out double gi)
		{
			gr = gi = 0;
			int n = Math.Min(Re.Length, Im.Length);
			int a = (int)Math.Floor(Bin);
			if (a < 0 || a >= n) return;
			if (a == n - 1) { gr = Re[a]; gi = Im[a]; return; }
			double t = Bin - a;
			gr = Re[a] + t * (Re[a + 1] - Re[a]);
			gi = Im[a] + t * (Im[a + 1] - Im[a]);
		}

		#endregion

		#region Campbell lines and process limits

		/// <summary>
		/// Resonance lines for the lobe plot, over the speed range of S[50]: the fitted natural
		/// frequencies (S[78], point triples), the tooth-passing harmonics k N speed / 60 (S[79],
		/// point triples) and the speed bands where a harmonic meets a natural frequency within
		/// Stability.UncertainResonance (S[80], start/end pairs from -infinity to +infinity, so
		/// each spans the graph's height).
		/// </summary>
		public static void CalcCampbell(int NewPlot, MaxPlotSeries[] S, ToolParams Tool, StabilityParams Stability, ModalParams Modes)
		{
			S[78].YData = S[79].YData = S[80].YData = null;
			S[78].XData = S[79].XData = S[80].XData = null;
			if (Modes == null) return;
			double Max = 10000;
			if (S[50].YData != null && S[50].YData.Length > 1) Max = S[50].XScale * (S[50].YData.Length - 1);
			int N = Math.Max(1, Tool.Flutes);

			System.Collections.Generic.List<double> Fn = new System.Collections.Generic.List<double>();
			foreach (ModeShape[] Set in new ModeShape[][] { Modes.XModes, Modes.YModes })
				if (Set != null)
					foreach (ModeShape M in Set)
						if (M.Frequency > 0) Fn.Add(M.Frequency);
			if (Fn.Count == 0) return;
			double Top = 0;
			foreach (double f in Fn) Top = Math.Max(Top, f);

			System.Collections.Generic.List<double> X = new System.Collections.Generic.List<double>();
			System.Collections.Generic.List<double> Y = new System.Collections.Generic.List<double>();
			foreach (double f in Fn) { X.Add(0); Y.Add(f); X.Add(Max); Y.Add(f); X.Add(0); Y.Add(f); }
			SetPoints(S[78], X, Y);

			X.Clear(); Y.Clear();
			for (int k = 1; k <= 20 && (k - 1) * N * Max / 60.0 < 1.5 * Top; k++)
			{
				X.Add(0); Y.Add(0); X.Add(Max); Y.Add(k * N * Max / 60.0); X.Add(0); Y.Add(0);
			}
			SetPoints(S[79], X, Y);

			X.Clear(); Y.Clear();
			double u = Math.Abs(Stability.UncertainResonance);
			foreach (double f in Fn)
				for (int k = 1; k <= 20; k++)
				{
					double c = 60.0 * f / (k * N);
					if (c * (1 - u) > Max) continue;
					if (c * (1 + u) < 0.02 * Max) break;
					X.Add(c * (1 - u)); Y.Add(double.NegativeInfinity); X.Add(Math.Min(Max, c * (1 + u))); Y.Add(double.PositiveInfinity);
				}
			if (X.Count > 0) SetPoints(S[80], X, Y);
		}

		/// <summary>The older form for the stability plot.</summary>
		public static void CalcCampbell(MaxPlotSeries[] S, ToolParams Tool, StabilityParams Stability, ModalParams Modes)
		{
			CalcCampbell(28, S, Tool, Stability, Modes);
		}

		static void SetPoints(MaxPlotSeries S, System.Collections.Generic.List<double> X, System.Collections.Generic.List<double> Y)
		{
			S.XData = X.ToArray();
			S.YData = Y.ToArray();
			S.XScale = 1;
			S.XOffset = 0;
		}

		/// <summary>
		/// The flute length as a depth limit over the lobe speeds (step SSstep): depth into S[59],
		/// power at that depth into S[60] and removal rate into S[61].
		/// </summary>
		public static void AddFluteLengthSeries(DravevexParams P, ToolParams Tool, CutParams Cut, MaterialParams Material, double SSstep, MaxPlotSeries[] S)
		{
			LimitSeries(S, 59, Tool.CutLength, Tool, Cut, Material, SSstep);
		}

		/// <summary>
		/// The depth at which the mean cutting force, acting at the tool's stick-out plus the
		/// holder's gage length, reaches the machine's allowed spindle moment (MaxMoment): depth
		/// into S[65], power into S[66] and removal rate into S[67]. Without a moment limit the
		/// series stay empty.
		/// </summary>
		public static void AddInterfaceLimitSeries(DravevexParams P, MachineParams Machine, HolderParams Holder, ToolParams Tool, CutParams Cut,
			MaterialParams Material, double SSstep, MaxPlotSeries[] S)
		{
			S[65].YData = S[66].YData = S[67].YData = null;
			double Lever = Tool.Stickout + Holder.GageLength;
			double Start, Exit;
			ToothAngles(Cut, Tool, out Start, out Exit);
			int N = Math.Max(1, Tool.Flutes);
			// Mean force per unit depth: Ks fz N (cos start - cos exit) / (2 pi).
			double FperDepth = Material.Ks * Cut.ChipLoad * N * (Math.Cos(Start * Math.PI / 180) - Math.Cos(Exit * Math.PI / 180)) / (2 * Math.PI);
			if (Machine.MaxMoment <= 0 || Lever <= 0 || FperDepth <= 0) return;
			LimitSeries(S, 65, Machine.MaxMoment / (FperDepth * Lever), Tool, Cut, Material, SSstep);
		}

		/// <summary>
		/// Milling's process limits over the lobe speeds (step SSstep), each a depth with its power
		/// and removal rate: the depth whose cutting torque Ks b ae fz N / (2 pi) reaches the
		/// machine's (Machine.CalculateTorque: power, torque and torque curve) into S[56] to 58,
		/// the flute length into 59 to 61, the interface limit into 65 to 67, and the speed limit
		/// into 62 to 64, a vertical line from zero to the top of the lobes at the lower of the
		/// tool's SpeedMax and the holder's MaxRPM. A limit without its inputs stays empty.
		/// </summary>
		static void ProcessLimits(DravevexParams P, MachineParams Machine, HolderParams Holder, ToolParams Tool, CutParams Cut,
			MaterialParams Material, double SSstep, MaxPlotSeries[] S)
		{
			for (int k = 56; k <= 64; k++) S[k].YData = null;
			double Force = Material.Ks * Cut.WidthOfCut * Cut.ChipLoad * Math.Max(1, Tool.Flutes);
			if (Force > 0 && (Machine.Power > 0 || Machine.TorqueMax > 0 || Machine.TorqueSpeed != null))
				LimitSeries(S, 56, 2 * Math.PI / Force, Tool, Cut, Material, SSstep, Machine);
			if (Tool.CutLength > 0) AddFluteLengthSeries(P, Tool, Cut, Material, SSstep, S);
			AddInterfaceLimitSeries(P, Machine, Holder, Tool, Cut, Material, SSstep, S);
			double Speed = (Tool.SpeedMax > 0 && (Holder.MaxRPM <= 0 || Tool.SpeedMax < Holder.MaxRPM)) ? Tool.SpeedMax : Holder.MaxRPM;
			if (Speed > 0)
				for (int k = 0; k < 3; k++)
					SetPoints(S[62 + k], new System.Collections.Generic.List<double> { Speed, Speed },
						new System.Collections.Generic.List<double> { 0, System.Linq.Enumerable.Max(S[50 + 2 * k].YData) });
		}

		/// <summary>Depth (m) into S[First], power and removal rate into the next two; with Torque, Depth per N m of its torque.</summary>
		static void LimitSeries(MaxPlotSeries[] S, int First, double Depth, ToolParams Tool, CutParams Cut, MaterialParams Material, double SSstep,
			MachineParams Torque = null)
		{
			int N = Math.Max(1, Tool.Flutes);
			double[] D = new double[LobePoints], W = new double[LobePoints], Q = new double[LobePoints];
			for (int i = 0; i < LobePoints; i++)
			{
				D[i] = (Torque == null) ? Depth : Depth * Torque.CalculateTorque(i * SSstep);
				Q[i] = D[i] * Cut.WidthOfCut * Cut.ChipLoad * N * (i * SSstep) / 60.0;
				W[i] = Q[i] * Material.Ks;
			}
			SetLobeSeries(S[First], D, SSstep);
			SetLobeSeries(S[First + 1], W, SSstep);
			SetLobeSeries(S[First + 2], Q, SSstep);
		}

		#endregion
		#region Rentero charts (depth limit over radial immersion)

		/// <summary>
		/// Depth limits over radial immersion 0..100 % of the diameter, for up milling (index 0)
		/// and down milling (1), at each speed of the speed sweep (41 speeds from RenteroSweepSS1
		/// to RenteroSweepSS2, else Cut.SpindleSpeed) and each direction of the direction sweep
		/// (41 from RenteroSweepDir1 to RenteroSweepDir2, else Cut.CutDirection), from the
		/// relative FRFs. DepthArray holds them as [mill, speed, direction, immersion], held at or
		/// below the smaller of flute length and depth limit, followed by the sweep's speeds and
		/// directions.
		/// </summary>
		public static void CalcRentero(DravevexParams P, MaxPlotSeries[] S, int Offset, CutParams Cut, ToolParams Tool, HolderParams Holder,
			MachineParams Machine, MaterialParams Material, StabilityParams Stability, double FreqRes, int NewPlot, ref double[] DepthArray)
		{
			double[] Speeds = RenteroSpeeds(Cut);
			double[] Dirs = RenteroDirections(Cut);
			int NS = Speeds.Length, ND = Dirs.Length;
			DepthArray = new double[2 * NS * ND * 101 + NS + ND];
			Speeds.CopyTo(DepthArray, 2 * NS * ND * 101);
			Dirs.CopyTo(DepthArray, 2 * NS * ND * 101 + NS);
			double Cap = DepthCap(Tool, Cut);
			int N = Math.Max(1, Tool.Flutes);

			// Relative FRFs XX, YY, XY, YX and the band where any holds data.
			double[][] R, I;
			int n = DirectionFrfs(S, Offset, out R, out I);
			int First = n, Last = 0;
			for (int k = 0; k < 4; k++)
				for (int i = 1; i < n; i++)
					if (R[k][i] != 0 || I[k][i] != 0) { First = Math.Min(First, i); Last = Math.Max(Last, i); }
			double[] GR = new double[n], GI = new double[n];

			for (int ud = 0; ud < 2; ud++)
				for (int d = 0; d < ND; d++)
					for (int w = 1; w <= 100; w++)
					{
						double Angle = Math.Acos(1 - 2 * w / 100.0) * 180 / Math.PI;
						double Start = (ud == 0) ? 0 : 180 - Angle;
						double Exit = (ud == 0) ? Angle : 180;
						double[] F = new double[4];
						OrientationFactors(Start, Exit, Dirs[d], out F[0], out F[1], out F[2], out F[3]);
						for (int i = First; i <= Last && i < n; i++)
						{
							GR[i] = GI[i] = 0;
							for (int k = 0; k < 4; k++)
							{
								GR[i] += F[k] * R[k][i];
								GI[i] += F[k] * I[k][i];
							}
						}
						double KsNt = Material.Ks * N * (Exit - Start) / 360.0;
						for (int sp = 0; sp < NS; sp++)
						{
							double b = LimitAtSpeed(GR, GI, First, Math.Min(Last, n - 1), FreqRes, N, KsNt, Speeds[sp]);
							if (Cap > 0) b = Math.Min(b, Cap);
							DepthArray[RenteroIndex(ud, sp, d, w, NS, ND)] = b;
						}
					}
			// Zero immersion takes the cap, or the value at 1 %.
			for (int ud = 0; ud < 2; ud++)
				for (int sp = 0; sp < NS; sp++)
					for (int d = 0; d < ND; d++)
						DepthArray[RenteroIndex(ud, sp, d, 0, NS, ND)] = (Cap > 0) ? Cap : DepthArray[RenteroIndex(ud, sp, d, 1, NS, ND)];
		}

		/// <summary>
		/// Rentero lines into S[110+2i] (up milling) and S[111+2i] (down milling), one per step i
		/// of the active sweep (speed, direction or chip load from 0 to Cut.ChipLoad; one line
		/// without a sweep), over immersion percent: depth when Graph is 0, removal rate (L/min)
		/// when 1. The best points found by CalcRenteroMinMax go into S[196] and S[198]. When
		/// DepthArray holds another sweep's depths, CalcRentero computes this sweep's first.
		/// </summary>
		public static void CalcRentero2(DravevexParams P, MaxPlotSeries[] S, int Graph, CutParams Cut, ToolParams Tool, HolderParams Holder,
			MachineParams Machine, MaterialParams Material, ref double[] DepthArray)
		{
			double[] Speeds = RenteroSpeeds(Cut);
			double[] Dirs = RenteroDirections(Cut);
			int NS = Speeds.Length, ND = Dirs.Length;
			if (!Holds(DepthArray, Speeds, Dirs)) CalcRentero(P, S, 0, Cut, Tool, Holder, Machine, Material, null, S[24].XScale, 55, ref DepthArray);
			int N = Math.Max(1, Tool.Flutes);
			int Lines = (NS > 1 || ND > 1 || Cut.RenteroSweepChip == 1) ? 41 : 1;

			for (int i = 0; i < Lines; i++)
			{
				int sp = (NS > 1) ? i : 0;
				int d = (ND > 1) ? i : 0;
				double Chip = (Cut.RenteroSweepChip == 1) ? Cut.ChipLoad * i / 40.0 : Cut.ChipLoad;
				for (int ud = 0; ud < 2; ud++)
				{
					double[] y = new double[101];
					for (int w = 0; w <= 100; w++)
					{
						y[w] = DepthArray[RenteroIndex(ud, sp, d, w, NS, ND)];
						if (Graph == 1) y[w] *= w / 100.0 * Tool.CutDiameter * Chip * N * Speeds[sp] * 1000.0;
					}
					MaxPlotSeries L = S[110 + i * 2 + ud];
					L.XData = null;
					L.YData = y;
					L.XScale = 1;
					L.XOffset = 0;
				}
			}
			if (Cut.RenteroUpBestSS > 0)
				SetBest(S[196], Cut.RenteroUpBestWidth, Graph == 0 ? Cut.RenteroUpBestDepth : Cut.RenteroUpBestMRR * 60000.0, Tool);
			if (Cut.RenteroDownBestSS > 0)
				SetBest(S[198], Cut.RenteroDownBestWidth, Graph == 0 ? Cut.RenteroDownBestDepth : Cut.RenteroDownBestMRR * 60000.0, Tool);
		}

		static void SetBest(MaxPlotSeries S, double Width, double Value, ToolParams Tool)
		{
			S.XData = new double[] { (Tool.CutDiameter > 0) ? Width / Tool.CutDiameter * 100 : 0 };
			S.YData = new double[] { Value };
			S.XScale = 1;
			S.XOffset = 0;
		}

		/// <summary>
		/// From the Rentero depths, for up and down milling: the best cut (highest removal rate
		/// over speeds, directions and immersions, with its speed, direction, depth and width) and
		/// the worst case (the speed and direction with the lowest mean depth, its depth and
		/// removal rate curves), into Cut's Rentero fields.
		/// </summary>
		public static void CalcRenteroMinMax(DravevexParams P, MaxPlotSeries[] S, CutParams Cut, ToolParams Tool, HolderParams Holder,
			MachineParams Machine, MaterialParams Material, ref double[] DepthArray)
		{
			double[] Speeds = RenteroSpeeds(Cut);
			double[] Dirs = RenteroDirections(Cut);
			int NS = Speeds.Length, ND = Dirs.Length;
			if (!Holds(DepthArray, Speeds, Dirs)) return;
			int N = Math.Max(1, Tool.Flutes);

			for (int ud = 0; ud < 2; ud++)
			{
				double BestMRR = -1, BestSS = 0, BestDir = 0, BestDepth = 0, BestWidth = 0;
				double WorstMean = double.MaxValue;
				int WorstS = 0, WorstD = 0;
				for (int sp = 0; sp < NS; sp++)
					for (int d = 0; d < ND; d++)
					{
						double Sum = 0;
						for (int w = 0; w <= 100; w++)
						{
							double b = DepthArray[RenteroIndex(ud, sp, d, w, NS, ND)];
							double Width = w / 100.0 * Tool.CutDiameter;
							double Q = b * Width * Cut.ChipLoad * N * Speeds[sp] / 60.0;
							Sum += b;
							if (Q > BestMRR)
							{
								BestMRR = Q; BestSS = Speeds[sp]; BestDir = Dirs[d]; BestDepth = b; BestWidth = Width;
							}
						}
						if (Sum / 101 < WorstMean) { WorstMean = Sum / 101; WorstS = sp; WorstD = d; }
					}
				double[] WorstDepth = new double[101], WorstMRR = new double[101];
				for (int w = 0; w <= 100; w++)
				{
					WorstDepth[w] = DepthArray[RenteroIndex(ud, WorstS, WorstD, w, NS, ND)];
					WorstMRR[w] = WorstDepth[w] * w / 100.0 * Tool.CutDiameter * Cut.ChipLoad * N * Speeds[WorstS] / 60.0;
				}
				if (ud == 0)
				{
					Cut.RenteroUpBestMRR = BestMRR; Cut.RenteroUpBestSS = BestSS; Cut.RenteroUpBestDirection = BestDir;
					Cut.RenteroUpBestDepth = BestDepth; Cut.RenteroUpBestWidth = BestWidth;
					Cut.RenteroUpWorstDepth = WorstDepth; Cut.RenteroUpWorstMRR = WorstMRR;
					Cut.RenteroUpWorstSS = Speeds[WorstS]; Cut.RenteroUpWorstDirection = Dirs[WorstD];
				}
				else
				{
					Cut.RenteroDownBestMRR = BestMRR; Cut.RenteroDownBestSS = BestSS; Cut.RenteroDownBestDirection = BestDir;
					Cut.RenteroDownBestDepth = BestDepth; Cut.RenteroDownBestWidth = BestWidth;
					Cut.RenteroDownWorstDepth = WorstDepth; Cut.RenteroDownWorstMRR = WorstMRR;
					Cut.RenteroDownWorstSS = Speeds[WorstS]; Cut.RenteroDownWorstDirection = Dirs[WorstD];
				}
			}
		}

		static double[] RenteroSpeeds(CutParams Cut)
		{
			if (Cut.RenteroSweepSS != 1) return new double[] { Cut.SpindleSpeed };
			double[] v = new double[41];
			for (int i = 0; i <= 40; i++) v[i] = Cut.RenteroSweepSS1 + (Cut.RenteroSweepSS2 - Cut.RenteroSweepSS1) * (i / 40.0);
			return v;
		}

		static double[] RenteroDirections(CutParams Cut)
		{
			if (Cut.RenteroSweepDir != 1) return new double[] { Cut.CutDirection };
			double[] v = new double[41];
			for (int i = 0; i <= 40; i++) v[i] = Cut.RenteroSweepDir1 + (Cut.RenteroSweepDir2 - Cut.RenteroSweepDir1) * (i / 40.0);
			return v;
		}

		/// <summary>Whether DepthArray holds the depths of the sweep over Speeds and Dirs.</summary>
		static bool Holds(double[] DepthArray, double[] Speeds, double[] Dirs)
		{
			int n = 2 * Speeds.Length * Dirs.Length * 101;
			if (DepthArray == null || DepthArray.Length != n + Speeds.Length + Dirs.Length) return false;
			for (int i = 0; i < Speeds.Length + Dirs.Length; i++)
				if (DepthArray[n + i] != (i < Speeds.Length ? Speeds[i] : Dirs[i - Speeds.Length])) return false;
			return true;
		}

		static int RenteroIndex(int ud, int sp, int d, int w, int NS, int ND)
		{
			return ((ud * NS + sp) * ND + d) * 101 + w;
		}

		static double DepthCap(ToolParams Tool, CutParams Cut)
		{
			double Cap = double.MaxValue;
			if (Tool.CutLength > 0) Cap = Tool.CutLength;
			if (Cut.LimitDepth > 0) Cap = Math.Min(Cap, Cut.LimitDepth);
			return (Cap == double.MaxValue) ? 0 : Cap;
		}

		/// <summary>
		/// The limiting depth at one spindle speed: the lowest b over the chatter frequencies
		/// whose lobe position 60 fc / (N speed) - eps / 2 pi passes a whole lobe number, or the
		/// largest b when none does.
		/// </summary>
		static double LimitAtSpeed(double[] GR, double[] GI, int First, int Last, double FreqRes, int N, double KsNt, double Speed)
		{
			if (KsNt <= 0 || Speed <= 0) return 0;
			double Best = double.MaxValue, Top = 0;
			double xPrev = 0, bPrev = 0;
			bool Prev = false;
			for (int k = Math.Max(1, First); k <= Last; k++)
			{
				if (GR[k] >= 0 || GI[k] == 0) { Prev = false; continue; }
				double b = -1.0 / (2 * KsNt * GR[k]);
				double e = 2 * Math.PI - 2 * Math.Atan(GR[k] / GI[k]);
				double x = 60 * k * FreqRes / (N * Speed) - e / (2 * Math.PI);
				Top = Math.Max(Top, b);
				if (Prev && Math.Floor(x) != Math.Floor(xPrev) && Math.Max(x, xPrev) >= 0)
				{
					double j = Math.Floor(Math.Max(x, xPrev));
					double t = (x == xPrev) ? 0 : (j - xPrev) / (x - xPrev);
					Best = Math.Min(Best, bPrev + t * (b - bPrev));
				}
				xPrev = x;
				bPrev = b;
				Prev = true;
			}
			return (Best == double.MaxValue) ? Top : Best;
		}

		#endregion
	}
}
