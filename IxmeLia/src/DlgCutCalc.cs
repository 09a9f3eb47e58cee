using System;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// The cutting calculator (DRAVEVEX Tools menu, Harmonizer): from the tool TP, the material
	/// Mat and the cut CP it gives the surface speed, the feedrate, the metal removal rate and the
	/// spindle power and torque. The speed can be typed as rpm or as surface speed, the feed as
	/// feed per tooth or as feedrate; the edits go straight into CP. Tool and material are shown
	/// only.
	/// </summary>
	public partial class DlgCutCalc : Form
	{
		public int MetricUnits = 0;
		public CutParams CP;
		public ToolParams TP;
		public MaterialParams Mat;

		/// <summary>
		/// Results in SI units: m^3/s, W and N m.
		/// </summary>
		public double MRR, Power, Torque;

		// Display factors from SI: length, surface speed, feedrate, volume rate, power, torque.
		private double fLength, fSurface, fFeed, fVolume, fPower, fTorque;

		public DlgCutCalc()
		{
			InitializeComponent();
			tbDiameter.ReadOnly = tbFlutes.ReadOnly = tbKs.ReadOnly = true;
		}

		private void DlgCutCalc_Load(object sender, EventArgs e)
		{
			Set();
		}

		private void SetUnits()
		{
			string[] Units;
			if (MetricUnits == 1)
			{
				fLength = 1000.0; fSurface = 60.0; fFeed = 60000.0; fVolume = 6.0e7; fPower = 0.001; fTorque = 1.0;
				Units = new string[] { "mm", "m/min", "mm", "mm/min", "mm", "mm", "cm³/min", "kW", "N m" };
			}
			else
			{
				fLength = 39.37007874015748; fSurface = 196.8503937007874; fFeed = 2362.204724409449;
				fVolume = 3661424.6; fPower = 1.0 / 745.69987; fTorque = 0.7375621493;
				Units = new string[] { "in", "ft/min", "in", "in/min", "in", "in", "in³/min", "hp", "ft lbf" };
			}
			lbUnitsDiameter.Text = Units[0];
			lbUnitsSurfaceSpeed.Text = Units[1];
			lbUnitsChipLoad.Text = Units[2];
			lbUnitsFeedrate.Text = Units[3];
			lbUnitsDepth.Text = Units[4];
			lbUnitsWidth.Text = Units[5];
			lbResultMRR.Tag = Units[6];
			lbResultPower.Tag = Units[7];
			lbResultTorque.Tag = Units[8];
		}

		/// <summary>
		/// Works out the results from CP, TP and Mat and shows everything.
		/// </summary>
		public void Set()
		{
			SetUnits();
			int N = Math.Max(1, TP.Flutes);
			double Omega = CP.SpindleSpeed * 2.0 * Math.PI / 60.0;
			MRR = CP.DepthOfCut * CP.WidthOfCut * CP.ChipLoad * N * CP.SpindleSpeed / 60.0;
			Power = MRR * Mat.Ks;
			Torque = (Omega > 0.0) ? Power / Omega : 0.0;

			tbDiameter.Text = string.Format("{0:F4}", TP.CutDiameter * fLength);
			tbFlutes.Text = TP.Flutes.ToString();
			tbKs.Text = string.Format("{0:F0}", Mat.Ks / 1.0e6);
			tbSpeed.Text = CP.SpindleSpeed.ToString();
			tbSurfaceSpeed.Text = string.Format("{0:F1}", Math.PI * TP.CutDiameter * CP.SpindleSpeed / 60.0 * fSurface);
			tbChipLoad.Text = string.Format("{0:F5}", CP.ChipLoad * fLength);
			tbFeedrate.Text = string.Format("{0:F1}", CP.ChipLoad * N * CP.SpindleSpeed / 60.0 * fFeed);
			tbDepth.Text = string.Format("{0:F4}", CP.DepthOfCut * fLength);
			tbWidth.Text = string.Format("{0:F4}", CP.WidthOfCut * fLength);
			lbResultMRR.Text = string.Format("{0:F2} {1}", MRR * fVolume, lbResultMRR.Tag);
			lbResultPower.Text = string.Format("{0:F2} {1}", Power * fPower, lbResultPower.Tag);
			lbResultTorque.Text = string.Format("{0:F2} {1}", Torque * fTorque, lbResultTorque.Tag);
		}

		/// <summary>
		/// Reads the box the user left. A surface speed gives the rpm and a feedrate the feed per
		/// tooth, through the tool's diameter and flutes.
		/// </summary>
		public void Get(TextBox Source)
		{
			int N = Math.Max(1, TP.Flutes);
			double Value = 0.0;
			if (Source == tbSpeed)
			{
				UserInput.TextBox(ref CP.SpindleSpeed, tbSpeed, 1000000, 0);
			}
			else if (Source == tbSurfaceSpeed && TP.CutDiameter > 0.0)
			{
				if (UserInput.TextBox(ref Value, tbSurfaceSpeed, 1.0e6, 0.0, null, 1.0 / fSurface, 1.0) == 0)
					CP.SpindleSpeed = (int)Math.Round(Value * 60.0 / (Math.PI * TP.CutDiameter));
			}
			else if (Source == tbChipLoad)
			{
				UserInput.TextBox(ref CP.ChipLoad, tbChipLoad, 1.0, 0.0, null, 1.0 / fLength, 1.0);
			}
			else if (Source == tbFeedrate && CP.SpindleSpeed > 0)
			{
				if (UserInput.TextBox(ref Value, tbFeedrate, 1.0e6, 0.0, null, 1.0 / fFeed, 1.0) == 0)
					CP.ChipLoad = Value * 60.0 / (N * CP.SpindleSpeed);
			}
			else if (Source == tbDepth)
			{
				UserInput.TextBox(ref CP.DepthOfCut, tbDepth, 10.0, 0.0, null, 1.0 / fLength, 1.0);
			}
			else if (Source == tbWidth)
			{
				UserInput.TextBox(ref CP.WidthOfCut, tbWidth, 10.0, 0.0, null, 1.0 / fLength, 1.0);
			}
		}

		private void tb_Leave(object sender, EventArgs e)
		{
			Get((TextBox)sender);
			Set();
		}

		private void bnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
