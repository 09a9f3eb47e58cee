using System;
using System.Xml;
using System.Globalization;

namespace IxmeLia
{
	/// <summary>
	/// What a filter entry does (IIR_FilterParams.Type): a Butterworth low-pass (msp.IIR_Filter), the
	/// high-pass runout removal, or one of the two time windows.
	/// </summary>
	public enum FilterTypes
	{
		None = 0,
		ButterLow = 1,
		ButterHigh = 2,
		TimeImpact = 3,
		TimeExponential = 4
	}

	/// <summary>
	/// One time-data filter: its Type (FilterTypes), Butterworth Order and corner Freq (Hz), Band
	/// (Hz) and Harm (harmonic number) of a band filter, and the time window's StartTime, Duration
	/// and exponential TimeConst (s).
	/// </summary>
	public class IIR_FilterParams
	{
		public int Type;
		public int Order;
		public double Freq;
		public double Band;
		public int Harm;
		public double StartTime;
		public double Duration;
		public double TimeConst;

		public void Copy(IIR_FilterParams F)
		{
			Type = F.Type;
			Order = F.Order;
			Freq = F.Freq;
			Band = F.Band;
			Harm = F.Harm;
			StartTime = F.StartTime;
			Duration = F.Duration;
			TimeConst = F.TimeConst;
		}

		/// <summary>
		/// Reads one FilterParameters element of a setup file. Returns 0, or -1 when the node is
		/// not a FilterParameters element or a value does not parse.
		/// </summary>
		public int FileRead(XmlNode Node)
		{
			if (Node == null || Node.Name != "FilterParameters")
				return -1;
			try
			{
				for (XmlNode N = Node.FirstChild; N != null; N = N.NextSibling)
				{
					switch (N.Name)
					{
						case "Type":
							Type = Convert.ToInt32(N.InnerText, CultureInfo.InvariantCulture);
							break;
						case "Order":
							Order = Convert.ToInt32(N.InnerText, CultureInfo.InvariantCulture);
							break;
						case "Freq_Hz":
							Freq = Convert.ToDouble(N.InnerText, CultureInfo.InvariantCulture);
							break;
						case "Band_Hz":
							Band = Convert.ToDouble(N.InnerText, CultureInfo.InvariantCulture);
							break;
						case "Harm":
							Harm = Convert.ToInt32(N.InnerText, CultureInfo.InvariantCulture);
							break;
						case "StartTime_s":
							StartTime = Convert.ToDouble(N.InnerText, CultureInfo.InvariantCulture);
							break;
						case "Duration_s":
							Duration = Convert.ToDouble(N.InnerText, CultureInfo.InvariantCulture);
							break;
						case "TimeConst_s":
							TimeConst = Convert.ToDouble(N.InnerText, CultureInfo.InvariantCulture);
							break;
					}
				}
			}
			catch
			{
				return -1;
			}
			return 0;
		}
	}
}
