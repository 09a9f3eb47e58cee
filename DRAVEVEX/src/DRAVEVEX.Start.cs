using System;
using System.Reflection;
using MMSecurity;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// The program's start, the constructor, the licence gate and the end of a measurement.
	/// </summary>
	public partial class DRAVEVEX : System.Windows.Forms.Form
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			DRAVEVEX Form = new DRAVEVEX(args);
			if (!Form.IsDisposed) Application.Run(Form);		//  the start screen's Shut Down closed it
		}

		/// <summary>
		/// args[0], when given, is the data file to open instead of the default file.
		/// </summary>
		public DRAVEVEX(string[] args)
		{
			InitializeComponent();

			//  constants of the acquisition and the plots
			DECFACTOR = new int[9];								//  ChangeDAC fills it for each device
			ADCRANGE = new double[] { 10, 5, 2.5, 1, 0.5, 0.25, 0.1, 0.05, 10, 5, 2, 1, 0.5, 0.2, 0.1 };
			FFT_SIZE = 32768;
			FRF_SIZE = 13109;
			PRACTICESAMPLES = 16384;
			ENGLISH_LENGTH = 1.0 / 0.0254;
			ENGLISH_FORCE = 1.0 / 4.4482216152605;
			srSLD = 50;
			srSLE = 92;
			srPGN = 96;
			srDynDashboard = 28;
			RenteroDepthArray = new double[0];					//  nothing swept yet

			FailedDrivers = 0;									//  no driver failed to load
			InstallYear = 2020;
			InstallVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

			Initialize(args);
		}

		/// <summary>
		/// Reads the licence from the hardware lock. Returns 0 when the lock allows the program to
		/// run; otherwise clears the licence flags, tells the user when ShowMessage, and returns 1.
		/// </summary>
		public int CheckCopyProtection(bool ShowMessage = true)
		{
			int Features0, Features1, Features2;
			int Program = 0, Collector = 0, ProAcc = 0, SBIR = 0;
			try
			{
				Program = HardwareLock.ReadHardwareLock(2, 1, InstallYear, out Features0, out Features1, out Features2, Prefs.NetworkDongle);
				Collector = HardwareLock.ReadHardwareLock(2, 2, InstallYear, out Features0, out Features1, out Features2, Prefs.NetworkDongle);
				ProAcc = HardwareLock.ReadHardwareLock(2, 4, InstallYear, out Features0, out Features1, out Features2, Prefs.NetworkDongle);
				SBIR = HardwareLock.ReadHardwareLock(2, 8, InstallYear, out Features0, out Features1, out Features2, Prefs.NetworkDongle);
			}
			catch
			{
				Program = Collector = 0;
			}
			LicenseDRAVEVEX = (Program == 1) ? 1 : 0;
			LicenseDC = (Collector == 1) ? 1 : 0;
			LicenseProAcc = (ProAcc == 1) ? 1 : 0;
			LicenseSBIR = (SBIR == 1) ? 1 : 0;

			if (LicenseDRAVEVEX == 1 || LicenseDC == 1) return 0;

			LicenseProAcc = 0;
			LicenseSBIR = 0;
			if (ShowMessage)
				MessageBox.Show("Please verify that your hardware lock is configured to run this application.", "Hardware Lock Error!", MessageBoxButtons.OK);
			return 1;
		}

		/// <summary>
		/// Gives data that carries no tier yet (tier 0) the tier of this licence: 0 for the full
		/// program, 3 for a data collector with ProAcc, 2 for a data collector, 1 without a valid key.
		/// A file that already carries a tier keeps it.
		/// </summary>
		private void SetDataTier(DravevexData D)
		{
			int Tier;
			if (LicenseDRAVEVEX == 1 && LicenseDC != 1) Tier = 0;
			else if (LicenseDC == 1 && LicenseDRAVEVEX != 1) Tier = (LicenseProAcc == 1) ? 3 : 2;
			else Tier = 1;

			if (D.LicenseTier == 0) D.LicenseTier = Tier;
		}

		/// <summary>
		/// A data collector does not see the compare and cross-measurement pages unless its
		/// preferences show them, so those setup values are switched off here.
		/// </summary>
		private void ModifyForDataCollector()
		{
			int i;
			if (Prefs.ShowCompare != 1)
			{
				for (i = 0; i < P.CompareEnable.Length; i++) P.CompareEnable[i] = 0;
			}
			if (Prefs.DcCrossEnable != 1)
			{
				Ch[4].Enable = 0;							//  X-direction cross
				Ch[5].Enable = 0;							//  Y-direction cross
			}
			VerifyActiveChannel();
		}

		/// <summary>
		/// The FRF and coherence of the active channel from every good hit of the measurement
		/// (series 100+2n impact, 101+2n response), and the spectra of the hits shown (all, or the
		/// last one) in series 44-47, with the time windows in series 48 and 49.
		/// </summary>
		private void MeasureCalculate()
		{
			int i, n, Good = 0;
			int Chan = P.ActiveChannel;
			double dT = DECFACTOR[P.Bandwidth] / SAMPFREQ;
			double[] StimPower = new double[FRF_SIZE];
			double[] RespPower = new double[FRF_SIZE];
			double[,] Cross = new double[2, FRF_SIZE];
			double[] StimMag = new double[FRF_SIZE];
			double[] RespMag = new double[FRF_SIZE];
			double[] StimAuto = new double[FRF_SIZE];
			double[] RespAuto = new double[FRF_SIZE];
			double StimMax = 0, RespMax = 0;
			int Shown = 0, Len = 0;

			for (n = 0; n < Hit; n++)
			{
				MaxPlotSeries SS = MaxPlot1.S[100 + n * 2];
				MaxPlotSeries SR = MaxPlot1.S[101 + n * 2];
				// Rejected and flagged hits (line types above 9) stay out of the average.
				if (SS.YData == null || SR.YData == null || SS.LineType > 9 || SR.LineType > 9) continue;

				double[] Stim = new double[FFT_SIZE];
				double[] Resp = new double[FFT_SIZE];
				for (i = 0; i < FFT_SIZE && i < SS.YData.Length && i < SR.YData.Length; i++)
				{
					Stim[i] = SS.YData[i];
					Resp[i] = SR.YData[i];
					StimMax = Math.Max(StimMax, Math.Abs(Stim[i]));
					RespMax = Math.Max(RespMax, Math.Abs(Resp[i]));
				}
				Len = Math.Max(Len, i);
				if (Ch[Chan].StimWindow == 1)
					msp.ImpactWindow(Stim, FFT_SIZE, Ch[Chan].StimStart, Ch[Chan].StimDur, dT, 1);
				if (Ch[Chan].RespWindow == 1)
					msp.ExpWindow(Resp, FFT_SIZE, Ch[Chan].RespStart, Ch[Chan].RespDur, dT, 1);

				msp.FFT(Stim, 0, 2);
				msp.FFT(Resp, 0, 2);
				msp.PowerSpec(Stim, StimPower, FRF_SIZE);
				msp.PowerSpec(Resp, RespPower, FRF_SIZE);
				msp.CrossSpec(Resp, Stim, Cross, FRF_SIZE);
				Good++;

				// the spectra plots show every good hit, or only the last one
				if (MaxPlot1.ckDravevexShowAll.Checked || n == Hit - 1)
				{
					for (i = 0; i < FRF_SIZE; i++)
					{
						double ps = Stim[2 * i] * Stim[2 * i] + Stim[2 * i + 1] * Stim[2 * i + 1];
						double pr = Resp[2 * i] * Resp[2 * i] + Resp[2 * i + 1] * Resp[2 * i + 1];
						StimAuto[i] += ps;
						RespAuto[i] += pr;
						StimMag[i] += Math.Sqrt(ps);
						RespMag[i] += Math.Sqrt(pr);
					}
					Shown++;
				}
			}
			if (Good == 0)
			{
				// no good hit left: the FRF and coherence are zero, as a measurement starts
				for (i = 0; i < Data.ComplexG.GetLength(1); i++)
					Data.ComplexG[Chan, i] = 0;
				for (i = 0; i < Data.Coherence.GetLength(1); i++)
					Data.Coherence[Chan, i] = 0;
				return;
			}

			Data.FreqRes = SAMPFREQ / DECFACTOR[P.Bandwidth] / FFT_SIZE;
			double Volts = Ch[Chan].StimSensor.CalFactor / Ch[Chan].RespSensor.CalFactor;
			for (i = 0; i < FRF_SIZE; i++)
			{
				// H1 estimate: cross spectrum over the stimulus power; the hits are calibrated, ComplexG holds volts over volts
				Data.ComplexG[Chan, i * 2] = (float)(Cross[0, i] / StimPower[i] * Volts);
				Data.ComplexG[Chan, i * 2 + 1] = (float)(Cross[1, i] / StimPower[i] * Volts);
				Data.Coherence[Chan, i] = (float)((Cross[0, i] * Cross[0, i] + Cross[1, i] * Cross[1, i]) / (StimPower[i] * RespPower[i]));
				if (Shown > 0)
				{
					StimMag[i] /= Shown;
					RespMag[i] /= Shown;
					StimAuto[i] /= Shown;
					RespAuto[i] /= Shown;
				}
			}
			Data.Enable[Chan] = 1;

			MaxPlot1.SetSeriesData(44, null, StimMag, 0.0, 0.0, Data.FreqRes, 1.0);
			MaxPlot1.SetSeriesData(45, null, RespMag, 0.0, 0.0, Data.FreqRes, 1.0);
			MaxPlot1.SetSeriesData(46, null, StimAuto, 0.0, 0.0, Data.FreqRes, 1.0);
			MaxPlot1.SetSeriesData(47, null, RespAuto, 0.0, 0.0, Data.FreqRes, 1.0);

			// the windows, drawn at the height of the largest hit
			if (Len > 0)
			{
				double[] StimWin = new double[Len];
				double[] RespWin = new double[Len];
				for (i = 0; i < Len; i++)
				{
					StimWin[i] = StimMax;
					RespWin[i] = RespMax;
				}
				msp.ImpactWindow(StimWin, Len, Ch[Chan].StimStart, Ch[Chan].StimDur, dT, 1);
				msp.ExpWindow(RespWin, Len, Ch[Chan].RespStart, Ch[Chan].RespDur, dT, 1);
				MaxPlot1.SetSeriesData(48, null, StimWin, 0.0, 0.0, dT, 1.0);
				MaxPlot1.SetSeriesData(49, null, RespWin, 0.0, 0.0, dT, 1.0);
			}
		}

		/// <summary>
		/// Ends the measurement. Accepted, the active channel keeps the averaged FRF and the wizard
		/// moves on; discarded, the channel's FRF and coherence are cleared.
		/// </summary>
		private void MeasureComplete(bool Accept)
		{
			int j;
			Sampling = 0;
			NewDAQ.StopNow();

			if (Accept)
			{
				MeasureCalculate();
				Modified = 1;
				ModifiedData = 1;
				if (W.State == Wiz.MeasureX) W.SetState(Wiz.MeasureY);
				else if (W.State == Wiz.MeasureY) W.SetState(Wiz.Save);
			}
			else
			{
				for (j = 0; j < Data.ComplexG.GetLength(1); j++)
					Data.ComplexG[P.ActiveChannel, j] = 0;
				for (j = 0; j < Data.Coherence.GetLength(1); j++)
					Data.Coherence[P.ActiveChannel, j] = 0;
			}
			Hit = 0;

			NeedToCalcLobes = true;
			NeedToCalcRentero = true;
			NeedToCalcRC = true;
			MaxPlotTabUpdate("DRAVEVEX");
			ShowNewMaxPlot(P.ActiveChannel);
		}

		/// <summary>
		/// Drops the last hit from the measurement; the next hit takes its place.
		/// </summary>
		private void MeasureReject()
		{
			if (Hit <= 0) return;
			Hit--;
			MaxPlot1.S[100 + Hit * 2].YData = null;
			MaxPlot1.S[101 + Hit * 2].YData = null;
			MeasureCalculate();
			maxPlotDomain_Click(null, null);
		}

		/// <summary>
		/// The hidden predictive-milling item opens the local RCSA fit of the artifact.
		/// </summary>
		private void menuRenlera_Click(object sender, EventArgs e)
		{
			menuVasishta_Click(sender, e);
		}
	}
}
