#pragma warning disable CS1587

using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime;
using System.Management;
using System.Security.Cryptography.X509Certificates;

namespace IxmeLia
{
	#region Delegates

	public delegate void HFFTLengthHandler(object sender, HFFTLengthEventArgs e);
	public delegate void HFFTMovedHandler(object sender, HFFTMovedEventArgs e);
	public delegate void MarkerMovedHandler(object sender, MarkerMovedEventArgs e);
	public delegate void ThresholdMovedHandler(object sender, ThresholdMovedEventArgs e);
	/// <summary>
	/// Unlike the four handlers above, this one takes plain EventArgs, so a change in X scale
	/// carries no data.
	/// </summary>
	public delegate void XScaleChangedHandler(object sender, EventArgs e);

	#endregion

	#region Enumerations

	public enum Wiz 
	{
		Welcome,
		ConnectMike,
		ConnectMike2,
		ConnectMike3,
		SelectMike,
		TestMike,
		TestMike2,
		TestMike3,
		TestMike4,
		SetThreshold,
		SetThreshold2,
		SetThreshold3,
		SetThreshold4,
		SetThreshold5,
		SetThreshold6,
		Background,
		SelectSpeakers,
		Play,
		Play2,
		Play3,
		Play4,
		Play5,
		Complete,
		/// <summary>
		/// The DRAVEVEX wizard's steps. Its progress bar runs 0 to 20 and Next/Prev step by one,
		/// so they are numbered to end just before Complete: InsertCard is Complete - 20.
		/// </summary>
		InsertCard = Complete - 20,
		/// <summary>
		/// Numbering restarts here, so InsertCard is 2 and FTP is 21. Each of these shares its
		/// value with a step above: InsertCard equals ConnectMike2, so the two can't be told apart
		/// once cast to int or used in one switch.
		/// </summary>
		ConnectDataCable,
		ConnectPowerCable,
		ConnectHammer,
		ConnectAccel,
		Overview,
		Calibrate,
		Setup,
		SetupMachine,
		SetupTool,
		SetupMaterial,
		SetupSensors,
		SetupMeasurements,
		SetupPlots,
		SetupClose,
		Practice,
		MeasureX,
		MeasureY,
		Save,
		FTP
	}

	public enum DravevexPlot 
	{
		RealImag1, 
		RealImag2,
		RealImag3,
		RealImag4,
		RealImag5,
		RealImag6,
		CohMag1,
		CohMag2,
		CoMag3,
		CohMag4,
		CohMag5,
		CohMag6,
		Relative1,
		Relative2,
		Relative3,
		Relative4,
		Relative5,
		Relative6,
		OrientedFRF,
		/// <summary>
		/// RealImag1 through OrientedFRF take implicit values 0 to 18. From here values are
		/// explicit, leaving 19–27 and 31–56 unnamed, so adding a member before OrientedFRF shifts
		/// only the implicit ones.
		/// </summary>
		StabilityDOC = 28,
		StabilityPower = 29,
		StabilityMRR = 30,
		TrendFrequency = 57,
		TrendStiffness = 58,
		TrendDamping = 59,
		StabilityCrossSection = 60,
		StabilityFeedrate = 61,
		RcsaToolTipRI1 = 62,
		RcsaToolTipRI2 = 63,
		RcsaToolTipRIAll = 64,
		RcsaToolTipMP1 = 65,
		RcsaToolTipMP2 = 66,
		RcsaToolTipMPAll = 67,
		TrendMagnitude = 68,
		StabilityAxialDOC = 69,
		StabilityAxialMRR = 70,
		StabilityAxialPower = 71,
		HeatMapFreq = 72,
		HeatMapMag = 73
	}

	public enum RegStrategy
	{
		Manual,            
		Simple,            
		Advanced,          
		ChatterAndResonance,
		Resonance,
		None               
	}

	#endregion

	#region Structs

    /// <summary>
    /// A default instance has every limit at zero.
    /// </summary>
    public struct RangeStruct2
    {
        public double XMin;
        public double XMax;
        public double YMinL;
        public double YMaxL;
        public double YMinR;
        public double YMaxR;
    }
	#endregion
}
