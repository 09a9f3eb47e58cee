using System;

namespace IxmeLia
{
	/// <summary>
	/// Titles of the DRAVEVEX plots (menus, graph titles) and names of the plot series, by plot
	/// or series number (DravevexPlot). The six measurement channels are X and Y of the tool, the
	/// workpiece and the cross measurement.
	/// </summary>
	public static class DravevexLabel
	{
		private static readonly string[] Channel = {
			"X-Direction Tool", "Y-Direction Tool", "X-Direction Workpiece",
			"Y-Direction Workpiece", "X-Direction Cross", "Y-Direction Cross" };
		// the stability plots' process limits, in threes (depth, power, removal rate): 56-67, 82-90
		private static readonly string[] Limit = {
			"Torque Limit", "Flute Length", "Speed Limit", "Interface Limit",
			"Shrink Fit Limit", "Tool Bending Limit", "Spindle Bending Limit" };

		/// <summary>
		/// The plot's name as the menus show it.
		/// </summary>
		public static string PlotTitle(int MachineType, int Plot)
		{
			return(PlotTitle(MachineType, Plot, 0));
		}

		/// <summary>
		/// Pane 0 is the plot's name; 1 and 2 are the titles of its upper and lower graphs. The
		/// upper title of the relative FRFs (12-17) starts with "FRF: ", which the magnitude view
		/// drops.
		/// </summary>
		public static string PlotTitle(int MachineType, int Plot, int Pane)
		{
			string[] kind = null;		// plot name, upper graph, lower graph
			string ch = "";
			if (Plot >= 0 && Plot <= 5) { ch = Channel[Plot]; kind = new string[] { "Real/Imag", "Flexibility", "Flexibility" }; }
			else if (Plot >= 6 && Plot <= 11) { ch = Channel[Plot - 6]; kind = new string[] { "Coherence/Flexibility", "Coherence", "Flexibility" }; }
			else if (Plot >= 12 && Plot <= 17) { ch = (Plot - 11).ToString(); kind = new string[] { "Relative FRF", "FRF: Relative", "Relative" }; }
			else if (Plot >= 31 && Plot <= 36) { ch = Channel[Plot - 31]; kind = new string[] { "Flexibility / Phase", "Flexibility", "Phase" }; }
			else if (Plot >= 37 && Plot <= 42) { ch = Channel[Plot - 37]; kind = new string[] { "Mag. / Phase", "Magnitude", "Phase" }; }
			else if (Plot >= 43 && Plot <= 48) { ch = Channel[Plot - 43]; kind = new string[] { "Mag. / Phase / Coherence", "Magnitude", "Phase" }; }
			else if (Plot >= 49 && Plot <= 54) { ch = Channel[Plot - 49]; kind = new string[] { "Flexibility / Phase / Coherence", "Flexibility", "Phase" }; }
			else if (Plot >= 74 && Plot <= 79) { ch = Channel[Plot - 74]; kind = new string[] { "Real / Imag / Coherence", "Real/Imag", "Coherence" }; }
			if (kind != null) return(kind[Math.Max(0, Math.Min(2, Pane))] + " " + ch);

			switch (Plot)
			{
				case 18: return("Oriented FRF");
				case 19: return("Hammer and Accelerometer Input");
				case 20: return("Hammer and Accelerometer Input: Frequency");
				case 21: return("Single Hit");
				case 22: return("Each Hit");
				case 23: return("Each Hit: Spectrum");
				case 24: return("Each Hit: PSD");
				case 25: return("Real/Imag All");
				case 26: return("Coherence/Flexibility All");
				case 27: return("Relative FRF All");
				case 28: return("Stability: Depth of Cut");
				case 29: return("Stability: Power");
				case 30: return("Stability: Metal Removal Rate");
				case 57: return("Trend: Frequency");
				case 58: return("Trend: Stiffness");
				case 59: return("Trend: Damping");
				case 60: return("Stability: Cross Sectional Area");
				case 61: return("Stability: Axial Feedrate");
				case 62: return("RCSA Tool-Tip Real/Imag X-Direction");
				case 63: return("RCSA Tool-Tip Real/Imag Y-Direction");
				case 64: return("RCSA Tool-Tip Real/Imag All");
				case 65: return("RCSA Tool-Tip Flex./Phase X-Direction");
				case 66: return("RCSA Tool-Tip Flex./Phase Y-Direction");
				case 67: return("RCSA Tool-Tip Flex./Phase All");
				case 68: return("Trend: Magnitude");
				case 69: return("Axial Stability: Depth of Cut");
				case 70: return("Axial Stability: Metal Removal Rate");
				case 71: return("Axial Stability: Power");
				case 72: return("Heat Map: Frequency");
				case 73: return("Heat Map: Magnitude");
			}
			return("Plot " + Plot.ToString());
		}

		/// <summary>
		/// The name of a plot series. Series 0-11 are the real and imaginary parts of the six
		/// channels, 12-23 their coherence and flexibility, 24-35 the relative FRFs and 36-37
		/// the oriented FRF; real parts start with "Real ", which the magnitude view drops. 38-47
		/// are the hammer and response inputs of the hit plots 19-24, 68-75 the tool tip's real,
		/// imaginary, flexibility and phase in X and Y (RCSA plots 62-67). The
		/// stability plots show 50-67 and 78-96: chatter limits and frequencies, process limits,
		/// resonance lines, the cut's and current conditions' points, SLE and cutter displacement.
		/// </summary>
		public static string DataSeries(int MachineType, int Series)
		{
			if (Series >= 0 && Series <= 11)
				return((Series % 2 == 0 ? "Real " : "Imag ") + Channel[Series / 2]);
			if (Series >= 12 && Series <= 23)
				return((Series % 2 == 0 ? "Coherence " : "Flexibility ") + Channel[(Series - 12) / 2]);
			if (Series >= 24 && Series <= 35)
				return((Series % 2 == 0 ? "Real " : "Imag ") + "Relative FRF " + ((Series - 24) / 2 + 1).ToString());
			if (Series >= 38 && Series <= 47)
				return(new string[] { "Hammer Input", "Accelerometer Input", "Hammer Spectrum", "Accelerometer Spectrum",
					"Stimulus", "Response", "Stimulus Spectrum", "Response Spectrum", "Stimulus PSD", "Response PSD" }[Series - 38]);
			if (Series >= 68 && Series <= 75)
				return((Series < 72 ? (Series % 2 == 0 ? "Real " : "Imag ") : (Series % 2 == 0 ? "Flexibility " : "Phase "))
					+ "Tool Tip " + ((Series / 2) % 2 == 0 ? "X-Direction" : "Y-Direction"));
			if (Series >= 50 && Series <= 55)
				return(Series % 2 == 0 ? "Chatter Limit" : "Chatter Frequency");
			if (Series >= 56 && Series <= 67)
				return(Limit[(Series - 56) / 3]);
			if (Series >= 82 && Series <= 90)
				return(Limit[(Series - 82) / 3 + 4]);
			switch (Series)
			{
				case 36: return("Real Oriented FRF");
				case 37: return("Imag Oriented FRF");
				case 48: return("Impact Window");
				case 49: return("Response Window");
				case 76: return("Real Modal Fit");
				case 77: return("Imag Modal Fit");
				case 78: return("Natural Frequencies");
				case 79: return("Tooth Passing Harmonics");
				case 80: return("Resonance Bands");
				case 81: return("Cutting Parameters");
				case 91: return("Current Conditions");
				case 92: return("Surface Location Error");
				case 93:
				case 94: return("Average Force");
				case 95: return("Chatter Limit");
				case 96: return("Cutter Dynamic Displacement");
			}
			return("Series " + Series.ToString());
		}
	}
}
