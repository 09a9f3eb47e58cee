namespace IxmeLia
{
	/// <summary>
	/// The data acquisition hardware chosen in the preferences (Prefs.DaqType). 0 is "Work
	/// Offline" (the DaqBase class itself). The stored codes don't follow the order of the
	/// preferences list.
	/// </summary>
	public enum DAQType
	{
		NationalInstruments6062E = 1,		// SIM2
		NationalInstruments9234 = 2,
		PhotonPlus = 3,						// SIM3
		NationalInstruments4431 = 4,
		DataTranslationDT9837B = 5,			// SIM4
		Artificial = 6,						// automated artifact
		Quattro = 7,
		KistlerCoupler5165A4 = 8,
		Microphone = 9,						// SIM5
		NationalInstruments9233 = 10
	}

	/// <summary>
	/// How a plot series is drawn (MaxPlotSeries.LineType). 0 is the plain line; the other codes
	/// sit apart from the looks the preferences and the plot pane already number (0-12, 100-102).
	/// </summary>
	public enum TraceType
	{
		ttLine = 0,
		ttHorzLine = 20,					// horizontal line at each point's value
		ttUpperLine = 21,					// upper edge of an uncertainty band
		ttCenteredBar = 22,					// bar centred on each point
		ttVerticalBand = 23					// vertical band over each point's X range
	}
}
