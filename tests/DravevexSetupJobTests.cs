using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using Complex = System.Numerics.Complex;

namespace IxmeLia.Tests
{
	/// <summary>
	/// DRAVEVEX's setup, measuring and settings jobs, run through the main form's handlers as its
	/// menus, buttons and keys call them. Every modal dialog is answered: message boxes get "Yes"
	/// (or "No" to the incomplete-form question, to go on), other dialogs are closed.
	/// </summary>
	public class DravevexSetupJobTests : IDisposable
	{
		DRAVEVEX D;
		readonly Timer Answer = new Timer { Interval = 100 };
		readonly List<string> Seen = new List<string>();
		Func<Form, bool> OnDialog;			// true: the test answered the dialog itself
		List<Form> Waiting = new List<Form>();

		DRAVEVEX Start()
		{
			Answer.Tick += delegate
			{
				// a dialog is answered on the tick after it is first seen, once its Load has run
				List<Form> Open = new List<Form>();
				foreach (Form f in Application.OpenForms)
					if (f.Modal && f.Visible && !f.InvokeRequired && !(f is DlgQualityOfFit)) Open.Add(f);
				List<Form> Ready = Open.FindAll(Waiting.Contains);
				Waiting = Open;
				foreach (Form f in Ready)
				{
					Seen.Add(f.GetType().Name + ": " + f.Text);
					if (OnDialog != null && OnDialog(f)) continue;
					string Want = f.Text == "Incomplete Form" ? "No" : "Yes";
					foreach (Control c in f.Controls)
						if (c is Button && c.Text.Replace("&", "") == Want) { ((Button)c).PerformClick(); break; }
					if (f.Visible) f.Close();
				}
			};
			Answer.Start();
			D = new DRAVEVEX(new string[0]);
			D.Show();
			return D;
		}

		public void Dispose()
		{
			Answer.Stop();
			if (D != null) D.Dispose();
		}

		object Call(string Name, params object[] Args)
		{
			return typeof(DRAVEVEX).GetMethod(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(D, Args);
		}

		void Click(string Handler, object Sender)
		{
			Call(Handler, Sender, EventArgs.Empty);
		}

		T Field<T>(string Name)
		{
			return (T)typeof(DRAVEVEX).GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(D);
		}

		void Set(string Name, object Value)
		{
			typeof(DRAVEVEX).GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(D, Value);
		}

		static void Press(object Form, string Handler)
		{
			Form.GetType().GetMethod(Handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, new object[] { null, EventArgs.Empty });
		}

		static void Pump(double Seconds)
		{
			DateTime End = DateTime.Now.AddSeconds(Seconds);
			while (DateTime.Now < End) { Application.DoEvents(); Thread.Sleep(10); }
		}

		[Fact]
		public void EveryCuttingModuleOpensItsTenSetupPages()
		{
			Start();
			string[] Modules = { "Milling", "Turning", "Boring", "RC", "Small", "Helical", "Plunge", "Trochoidal", "Facing", "Thin", "Blade" };
			string[] Pages = { "bnSetup_Click", "bnSensors_Click", "bnMeasure_Click", "bnPlotLimits_Click", "bnCutData_Click",
				"bnStability_Click", "bnMachine_Click", "bnAdvanced_Click", "bnConditions_Click", "bnAltTool_Click" };
			for (int m = 0; m < Modules.Length; m++)
			{
				Click("menuMachine_Click", Field<object>("menuMachine" + Modules[m]));
				Assert.Equal(m, Field<DravevexParams>("P").MachineType);
				Field<StabilityParams>("Stability").FreqMax[0] = 1234;
				Click("menuSetup_Click", Field<object>("menuSetup"));
				DlgDravevexSetup S = Field<DlgDravevexSetup>("SetupDlg");
				List<string> Opened = new List<string>();
				foreach (string Page in Pages)
				{
					Press(S, Page);
					Opened.Add(S.Pop.GetType().Name);
				}
				Assert.Equal(10, new HashSet<string>(Opened).Count);
				if (m == 1) Assert.Contains("DlgTurnCutData", Opened);
				if (m == 2) Assert.Contains("DlgBoreMeasure", Opened);
				if (m == 6) Assert.Contains("DlgPlungeCutData", Opened);
				// OK leaves the project page incomplete (no tool, material or machine data): the
				// page asks, and "No" goes on without them.
				Press(S, "bnOK_Click");
				Application.DoEvents();
				Assert.Null(Field<DlgDravevexSetup>("SetupDlg"));
				Assert.Equal(1234, Field<StabilityParams>("Stability").FreqMax[0]);		// the stored fit range stays
			}
			Assert.Contains("MessageBoxForm: Incomplete Form", Seen);
		}

		/// <summary>With Y active the Sensors page shows and edits channel 0, which OK copies to all.</summary>
		[Fact]
		public void SensorsPageEditsChannelZeroInItsUnitPair()
		{
			Start();
			DravevexChannel[] Ch = Field<DravevexChannel[]>("Ch");
			Ch[0].StimSensor.UnitDen = 2;			// V/N
			Ch[0].StimSensor.SetUserCalibration(0.00225);
			Ch[1].Enable = 1;
			Field<DravevexParams>("P").ActiveChannel = 1;
			Click("menuSetup_Click", Field<object>("menuSensors"));
			DlgDravevexSetup S = Field<DlgDravevexSetup>("SetupDlg");
			Assert.Equal("0.00225", S.Pop.Controls.Find("tbStimCal", true)[0].Text);
			Assert.Equal("V/N", S.Pop.Controls.Find("lbStimUnits", true)[0].Text);
			S.Pop.Controls.Find("tbTrigger", true)[0].Text = "200";
			((CheckBox)S.Pop.Controls.Find("ckDoubleHit", true)[0]).Checked = false;
			Press(S, "bnOK_Click");
			Assert.Equal(200.0, Ch[1].Trigger);
			Assert.Equal(0, Ch[1].StimDouble);
		}

		/// <summary>Connects the DT9837 (device "0") as Preferences leaves it, through Hardware Test's offer.</summary>
		void Connect()
		{
			DravevexPreferenceParams Prefs = Field<DravevexPreferenceParams>("Prefs");
			Prefs.DaqType = 5;
			Prefs.DaqName = "0";
			Click("menuCalibrate_Click", Field<object>("menuHardwareTest"));
			Assert.True(Field<DaqBase>("NewDAQ").IsConnected);
		}

		/// <summary>Taps channel Chan for a few seconds and accepts the measurement.</summary>
		void Measure(int Chan)
		{
			Field<DravevexParams>("P").ActiveChannel = Chan;
			DravevexChannel C = Field<DravevexChannel[]>("Ch")[Chan];
			C.Enable = 1;
			D.menuMeasure_Click(D.MaxPlot1.bnMain5, EventArgs.Empty);
			Pump(7);
			Assert.True(Field<int>("Hit") >= 2);
			Assert.Equal(0, D.MaxPlot1.S[100].LineType);			// good hits, not flagged
			Click("bnDravevexOK_Click", D.MaxPlot1.bnDravevexOK);
		}

		/// <summary>A device that hands Measure its records: volts of the force (0) and the response (1).</summary>
		class OwnRecords : DaqBase
		{
			public double[][] R;
			public override void GetChannelData(int Channel, out double[] Result) { Result = (double[])R[Channel].Clone(); }
		}

		/// <summary>
		/// A 200 N, 0.2 ms tap (2.25 mV/N) on an 800 Hz mode (2 % damping, k 1.5e7 N/m) seen by a
		/// 100 mV/g accelerometer, as the DT9837B fills a record: 0.02 s of offset lead, then 0.005 s
		/// before the tap, 65536 samples at 100 kHz.
		/// </summary>
		static double[][] Tap()
		{
			double[][] R = { new double[67536], new double[67536] };
			double w = 2 * Math.PI * 800, m = 1.5e7 / (w * w), x = 0, v = 0, h = 1e-6;
			Func<double, double> F = t => t >= 0.005 && t < 0.0052 ? 200 * Math.Sin(Math.PI * (t - 0.005) / 0.0002) : 0;
			Func<double, double, double, double> A = (t, X, V) => (F(t) - 0.04 * w * m * V - 1.5e7 * X) / m;
			for (int i = 0; i < 65536; i++)
			{
				R[0][2000 + i] = F(i * 1e-5) * 0.00225;
				R[1][2000 + i] = A(i * 1e-5, x, v) * 0.1 / 9.81;
				for (double t = i * 1e-5, n = 0; n < 10; n++, t += h)		// Runge-Kutta steps to the next sample
				{
					double a1 = A(t, x, v), a2 = A(t + h / 2, x + h / 2 * v, v + h / 2 * a1);
					double a3 = A(t + h / 2, x + h / 2 * (v + h / 2 * a1), v + h / 2 * a2), a4 = A(t + h, x + h * (v + h / 2 * a2), v + h * a3);
					x += h * (v + h / 6 * (a1 + a2 + a3));
					v += h / 6 * (a1 + 2 * a2 + 2 * a3 + a4);
				}
			}
			return R;
		}

		/// <summary>One hit of channel X from the records R, through the timer's path as the device finishes.</summary>
		void Feed(double[][] R)
		{
			Call("ChangeDAC", 5);			// the DT9837B's constants
			Set("NewDAQ", new OwnRecords { R = R, Sampling = 2 });
			Set("Sampling", 3);
			Call("timer1_Tick", null, EventArgs.Empty);
		}

		/// <summary>Reject of the only hit leaves the FRF and coherence at zero, as a measurement starts.</summary>
		[Fact]
		public void RejectOfTheOnlyHitZeroesTheFrf()
		{
			Start();
			Feed(Tap());
			DravevexData Data = Field<DravevexData>("Data");
			Assert.NotEqual(0, Data.ComplexG[0, 2 * 524]);				// 800 Hz
			Click("bnDravevexReject_Click", null);
			for (int j = 0; j < Data.Coherence.GetLength(1); j++)
				Assert.True(Data.ComplexG[0, 2 * j] == 0 && Data.ComplexG[0, 2 * j + 1] == 0 && Data.Coherence[0, j] == 0);
		}

		/// <summary>
		/// At every bandwidth the H1 of the decimated hit is within 1 % of the H1 of the same records
		/// undecimated, from 10 % to 80 % of the band (40000 Hz over the decimation factor).
		/// </summary>
		[Fact]
		public void DecimatedFrfAgreesWithTheUndecimatedOne()
		{
			Start();
			double[][] R = Tap();
			DravevexData Data = Field<DravevexData>("Data");
			for (int b = 0; b < 9; b++)
			{
				Field<DravevexParams>("P").Bandwidth = b;
				Set("Hit", 0);
				Feed(R);
				for (int p = 1; p <= 8; p++)
				{
					int k = (int)Math.Round(p * 4000.0 / D.DECFACTOR[b] / Data.FreqRes);
					Complex S = 0, Q = 0;
					for (int i = 0; i < 65536; i++)
					{
						Complex e = Complex.FromPolarCoordinates(1, -2 * Math.PI * k * Data.FreqRes * i * 1e-5);
						S += R[0][2000 + i] * e;
						Q += R[1][2000 + i] * e;
					}
					Complex H = new Complex(Data.ComplexG[0, 2 * k], Data.ComplexG[0, 2 * k + 1]);
					Assert.True((H - Q / S).Magnitude < 0.01 * (Q / S).Magnitude, D.DECFACTOR[b] + ": " + H + " at bin " + k + ", " + Q / S + " undecimated");
				}
			}
		}

		[Fact]
		public void EachDaqTypeHasItsDriverAndHardwareTestRuns()
		{
			Start();
			string[] Drivers = { "DaqBase", "DaqNI6062E", "DaqNI9234", "DaqPhotonPlus", "DaqNI4431", "DaqDT9837B",
				"DaqArtifact", "DaqQuattro", "DaqKistler5165A4", "DaqMicrophone", "DaqNI9233" };
			for (int t = 0; t < Drivers.Length; t++)
			{
				Call("ChangeDAC", t);
				Assert.Equal(Drivers[t], Field<DaqBase>("NewDAQ").GetType().Name);
			}
			Call("ChangeDAC", 0);
			Connect();
			Click("menuCalibrate_Click", Field<object>("menuHardwareTest"));
			Assert.Contains("DlgCalibrate: Hardware Test", Seen);

			// Practice is refused while the setup screen is open, and runs once it is closed.
			Click("menuSetup_Click", Field<object>("menuSensors"));
			D.menuPractice_Click(D.MaxPlot1.bnMain4, EventArgs.Empty);
			Assert.Equal(0, Field<int>("Sampling"));
			Field<DlgDravevexSetup>("SetupDlg").Close();
			Application.DoEvents();
			D.MaxPlot1.bnMain4.Select();		// a click leaves the focus on the button, on the tab page
			D.menuPractice_Click(D.MaxPlot1.bnMain4, EventArgs.Empty);
			Pump(6);
			// each hit re-arms, and each start sees its first tap after 1.125 s: one hit per tap
			Assert.InRange(Field<int>("PracticeHit"), 1, 5);
			Click("bnDravevexAutoOK_Click", D.MaxPlot1.bnDravevexAutoOK);
		}

		[Fact]
		public void PreferencesChooseTheDaqAndOpenTheFitSettings()
		{
			Start();
			bool Asked = false;
			OnDialog = delegate (Form f)
			{
				if (!(f is DlgPreferences)) return false;
				if (Asked) return true;			// left open for the steps below
				Asked = true;
				// run after this tick, so the dialogs it opens are answered in turn
				f.BeginInvoke((MethodInvoker)delegate
				{
					((ComboBox)f.Controls.Find("cbDaq", true)[0]).SelectedIndex = 2;		// SIM4 (DT9837b)
					Press(f, "cbDaq_SelectionChangeCommitted");
					f.Controls.Find("tbDaqNumber", true)[0].Text = "0";
					Press(f, "tbDaqNumber_Leave");
					Press(f, "bnModalFitting_Click");
					Press(f, "bnOK_Click");		// no setup file yet: warns, "Yes" goes on
				});
				return true;
			};
			Call("DataCollector_KeyDown", D, new KeyEventArgs(Keys.F12));
			Assert.Equal(5, Field<DravevexPreferenceParams>("Prefs").DaqType);
			Assert.IsType<DaqDT9837B>(Field<DaqBase>("NewDAQ"));
			Assert.True(Field<DaqBase>("NewDAQ").IsConnected);
			Assert.Contains(Seen, s => s.StartsWith("DlgPreferences2"));
			Assert.Contains("MessageBoxForm: Do you want to continue?", Seen);
		}

		[Fact]
		public void TapsGiveTheFrfTheModalFitAndTheLobes()
		{
			Start();
			Connect();
			StabilityParams Stability = Field<StabilityParams>("Stability");
			Field<DravevexPreferenceParams>("Prefs").LobeFitSetRange = 0;		// fit within the Dynamics page's range
			for (int c = 0; c < 2; c++)
			{
				Stability.RelFRF[c] = 1;
				Stability.FreqMin[c] = 200;
				Stability.FreqMax[c] = 1200;
			}
			DravevexChannel X = Field<DravevexChannel[]>("Ch")[0];
			X.StimSensor.CalFactor = 444.4;			// 2.25 mV/N hammer
			X.RespSensor.CalFactor = 98.1;			// 100 mV/g accelerometer
			Measure(0);
			// The calibration is applied once: 4.387 (m/s^2)/N at 800 Hz (1.736e-7 m/N integrated twice).
			D.ShowNewMaxPlot(0);
			D.MaxPlot1.G[0].SetCursorX(800);
			Assert.InRange(D.MaxPlot1.G[0].CursorYValue, 4.2, 4.6);

			// The FRF of the simulated tool peaks at its 800 Hz mode, with full coherence there.
			DravevexData Data = Field<DravevexData>("Data");
			int Peak = 1;
			for (int i = 1; i < 5000 / Data.FreqRes; i++)
			{
				double A = Math.Pow(Data.ComplexG[0, 2 * i], 2) + Math.Pow(Data.ComplexG[0, 2 * i + 1], 2);
				double B = Math.Pow(Data.ComplexG[0, 2 * Peak], 2) + Math.Pow(Data.ComplexG[0, 2 * Peak + 1], 2);
				if (A > B) Peak = i;
			}
			Assert.InRange(Peak * Data.FreqRes, 780.0, 820.0);
			Assert.True(Data.Coherence[0, Peak] > 0.9);

			// The modal fit of the X direction finds a stiff, lightly damped mode there.
			D.ShowNewMaxPlot(12);
			Click("bnModalAutoFit_Click", D.MaxPlot1.bnModalAutoFit);
			ModeShape[] Fit = Field<ModalParams>("Modes").XModes;
			Assert.Contains(Fit, m => m.Frequency > 780 && m.Frequency < 820 && m.Stiffness > 0 && m.Damping < 0.1);

			// Lobes need both directions: refused with X only, drawn once Y is measured too.
			Click("menuPlot_Click", Field<object>("menuPlotDOC"));
			Assert.Contains("MessageBoxForm: There is no data for the Y-Direction Relative FRF.", Seen);
			Measure(1);
			Click("menuPlot_Click", Field<object>("menuPlotDOC"));
			Assert.Equal(28, D.CurrentPlot);
			Assert.Contains(D.MaxPlot1.S[50].YData, y => y > 0);

			// The Dynamics and Current Conditions pages open on the measured data.
			Click("menuSetup_Click", Field<object>("menuStability"));
			Assert.IsType<DlgReceptanceStability>(Field<DlgDravevexSetup>("SetupDlg").Pop);
			Field<DlgDravevexSetup>("SetupDlg").Close();
			Application.DoEvents();
			Click("menuSetup_Click", Field<object>("menuCurrentConditions"));
			Assert.IsType<DlgMillConditions>(Field<DlgDravevexSetup>("SetupDlg").Pop);
		}

		[Fact]
		public void ModalFitOverTheCoherentBandFindsTheOneMode()
		{
			Start();
			// A tool of one mode, 800 Hz and 2 % damping, clean over the measurement's whole 20 kHz
			// band; the fitting range comes from the coherence (the default threshold).
			DravevexData Data = Field<DravevexData>("Data");
			Data.FreqRes = 1.52587890625;
			Field<DravevexChannel[]>("Ch")[0].Enable = 1;
			Field<StabilityParams>("Stability").RelFRF[0] = 1;
			for (int j = 1; j < 13109; j++)
			{
				double r = j * Data.FreqRes / 800, Den = (1 - r * r) * (1 - r * r) + 0.0016 * r * r;
				Data.ComplexG[0, 2 * j] = (float)(1e-7 * (1 - r * r) / Den);
				Data.ComplexG[0, 2 * j + 1] = (float)(-1e-7 * 0.04 * r / Den);
				Data.Coherence[0, j] = 1;
			}
			D.ShowNewMaxPlot(12);
			Click("bnModalAutoFit_Click", D.MaxPlot1.bnModalAutoFit);
			Assert.Equal(20002, Field<StabilityParams>("Stability").FreqMax[0]);
			ModeShape[] Fit = Field<ModalParams>("Modes").XModes;
			Assert.Contains(Fit, m => Math.Abs(m.Frequency - 800) < 5 && Math.Abs(m.Stiffness - 1e7) < 1e5 && Math.Abs(m.Damping - 0.02) < 0.002);
		}

		[Fact]
		public void HiddenKeysOpenTheirToolsAndCtrlBIsLocked()
		{
			Start();
			// Ctrl+A: show the plot range, then its Database Manager button, which the lock refuses.
			OnDialog = delegate (Form f)
			{
				DlgAdvancedDC A = f as DlgAdvancedDC;
				if (A == null) return false;
				A.ckShowRange.Checked = true;
				foreach (Control c in A.Controls) if (c is Button && c.Text == "Database Manager...") ((Button)c).PerformClick();
				return true;
			};
			Call("DataCollector_KeyDown", D, new KeyEventArgs(Keys.Control | Keys.A));
			Assert.Equal(1, Field<DravevexPreferenceParams>("Prefs").ShowRange);
			Assert.Contains("MessageBoxForm: Database Manager Error", Seen);
			Assert.DoesNotContain(Seen, s => s.StartsWith("DatabaseManager"));
			// Ctrl+D tunes the artifact's model: here before any artifact fit.
			Call("DataCollector_KeyDown", D, new KeyEventArgs(Keys.Control | Keys.D));
			Assert.Contains(Seen, s => s.StartsWith("DlgDebugSpaModel"));
			// No COM port here: the key reports it and goes on.
			Call("DataCollector_KeyDown", D, new KeyEventArgs(Keys.Control | Keys.H));
			Assert.Contains(Seen, s => s.StartsWith("MessageBoxForm") && s.EndsWith(": "));
			// The hardware lock refuses, so the hidden tools never open.
			Call("DataCollector_KeyDown", D, new KeyEventArgs(Keys.Control | Keys.B));
			Assert.Contains("MessageBoxForm: Hardware Lock Error!", Seen);
			Assert.DoesNotContain(Seen, s => s.StartsWith("DlgHidden"));
		}

		// Needs the local FTP server that .ci/run starts, with files.vendor.example pointed at it.
		[Fact]
		public void SendDataToSupportAsksForTheFolderAndUploadsTheFile()
		{
			Start();
			DravevexPreferenceParams Prefs = Field<DravevexPreferenceParams>("Prefs");
			Prefs.FtpFolder = "default";
			string Folder = "Test_" + Guid.NewGuid().ToString("N");
			string File = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Folder + ".dravevex");
			System.IO.File.WriteAllText(File, "<DravevexDataFile/>");
			string Reply = "";
			ListBox Listed = null;
			DateTime End = DateTime.Now.AddSeconds(20);
			OnDialog = delegate (Form f)
			{
				DlgStringQuery Query = f as DlgStringQuery;
				if (Query != null)
				{
					Query.tbAnswer.Text = Reply;
					Query.DialogResult = DialogResult.OK;
					return true;
				}
				DlgFtp Ftp = f as DlgFtp;
				if (Ftp == null || Reply == "") return false;		// the first time: closed unused
				if (Listed == null)
				{
					Ftp.FileNames = new string[] { File };
					Listed = (ListBox)Ftp.Controls.Find("lbFiles", true)[0];
				}
				else if (Listed.Items.Contains(Folder + ".dravevex") || DateTime.Now > End) Ftp.Close();
				return true;
			};
			// An empty folder name is kept as "default", so the question comes back next time.
			Click("menuFtp_Click", D.MaxPlot1.bnMain10);
			Assert.Equal("default", Prefs.FtpFolder);
			Reply = Folder;
			Click("menuFtp_Click", D.MaxPlot1.bnMain10);
			Assert.Equal(Folder, Prefs.FtpFolder);
			Assert.Contains(Folder + ".dravevex", Listed.Items.Cast<string>());
			System.IO.File.Delete(File);
		}

		[Fact]
		public void WizardStartsStepsAndHides()
		{
			Start();
			Form W = Field<Form>("W");
			Func<object> State = () => W.GetType().GetField("State").GetValue(W);
			Click("menuWizardStart_Click", null);
			Assert.True(W.Visible);
			Assert.Equal(Wiz.InsertCard, State());
			Press(W, "bnPrev_Click");
			Assert.Equal(Wiz.InsertCard, State());
			while (!Wiz.MeasureY.Equals(State())) Press(W, "bnNext_Click");
			Field<DravevexChannel[]>("Ch")[1].Enable = 1;
			Press(W, "bnAction_Click");
			Assert.Equal(1, Field<DravevexParams>("P").ActiveChannel);		// Y, as the main window's Measure Y
			for (int i = 0; i < 40; i++) Press(W, "bnNext_Click");
			Assert.Equal(Wiz.Complete, State());
			Click("menuWizardDisable_Click", null);
			Assert.False(W.Visible);
			Click("menuWizardEnable_Click", null);
			Assert.True(W.Visible);
		}
	}
}
