using System;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// The parts of a SpinScope data file (.spin): the acquisition setup, the measurement, the
	/// balance and plot settings and the frequency response module. SpinScopeFunctions.FileOpen
	/// fills them from the old binary files or from the XML file, where each value is an element
	/// named as its field and an array is its values separated by spaces (names by "|").
	/// </summary>
	public class SpinScopeSetup
	{
		public string headerText = "";
		public int version;
		public string description = "";
		public int[] enable = new int[4];
		public int[] antiAlias = new int[4];
		public int[] aGnd = new int[4];
		public int[] range = new int[4];
		public string[] oldUnits = new string[4];
		public string[] name = new string[4];
		public int trigMethod, trigSlope, trigMode, trigSource, trigTimerUnits;
		public double trigLevel, trigTimer;
		public double sampFreq;
		public int decimate = 1;
		public double sampTime, preTrigTime;
		public int[] integration = new int[4];
		public double[] autoscaleLimits = new double[8];
		public int harmonics;
		/// <summary>[channel, filter]: 1 where filter i is applied to the channel.</summary>
		public int[,] filterChan = new int[4, 10];

		public void Copy(SpinScopeSetup S)
		{
			headerText = S.headerText;
			version = S.version;
			description = S.description;
			enable = (int[])S.enable.Clone();
			antiAlias = (int[])S.antiAlias.Clone();
			aGnd = (int[])S.aGnd.Clone();
			range = (int[])S.range.Clone();
			oldUnits = (string[])S.oldUnits.Clone();
			name = (string[])S.name.Clone();
			trigMethod = S.trigMethod;
			trigSlope = S.trigSlope;
			trigMode = S.trigMode;
			trigSource = S.trigSource;
			trigTimerUnits = S.trigTimerUnits;
			trigLevel = S.trigLevel;
			trigTimer = S.trigTimer;
			sampFreq = S.sampFreq;
			decimate = S.decimate;
			sampTime = S.sampTime;
			preTrigTime = S.preTrigTime;
			integration = (int[])S.integration.Clone();
			autoscaleLimits = (double[])S.autoscaleLimits.Clone();
			harmonics = S.harmonics;
			filterChan = (int[,])S.filterChan.Clone();
		}

		public int FileRead(XmlNode Node)
		{
			try
			{
				foreach (XmlNode N in Node.ChildNodes)
				{
					string v = N.InnerText;
					switch (N.Name)
					{
						case "description": description = v; break;
						case "version": version = Convert.ToInt32(v); break;
						case "enable": enable = SpinScopeXml.Ints(v, 4); break;
						case "antiAlias": antiAlias = SpinScopeXml.Ints(v, 4); break;
						case "aGnd": aGnd = SpinScopeXml.Ints(v, 4); break;
						case "range": range = SpinScopeXml.Ints(v, 4); break;
						case "name": name = SpinScopeXml.Strings(v, 4); break;
						case "trigMethod": trigMethod = Convert.ToInt32(v); break;
						case "trigSlope": trigSlope = Convert.ToInt32(v); break;
						case "trigMode": trigMode = Convert.ToInt32(v); break;
						case "trigSource": trigSource = Convert.ToInt32(v); break;
						case "trigTimerUnits": trigTimerUnits = Convert.ToInt32(v); break;
						case "trigLevel": trigLevel = Convert.ToDouble(v); break;
						case "trigTimer": trigTimer = Convert.ToDouble(v); break;
						case "sampFreq": sampFreq = Convert.ToDouble(v); break;
						case "decimate": decimate = Convert.ToInt32(v); break;
						case "sampTime": sampTime = Convert.ToDouble(v); break;
						case "preTrigTime": preTrigTime = Convert.ToDouble(v); break;
						case "integration": integration = SpinScopeXml.Ints(v, 4); break;
						case "autoscaleLimits": autoscaleLimits = SpinScopeXml.Doubles(v, 8); break;
						case "harmonics": harmonics = Convert.ToInt32(v); break;
						case "filterChan":
							int[] f = SpinScopeXml.Ints(v, 40);
							for (int i = 0; i < 40; i++) filterChan[i / 10, i % 10] = f[i];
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

	/// <summary>
	/// One recording: the samples of the four channels as read (RawData, volts), scaled and
	/// processed, with the setup and sensors they were taken with.
	/// </summary>
	public class Measurement
	{
		public DateTime Time = DateTime.Now;
		public int[][] cursorIndex = { new int[2], new int[2] };
		public uint[] oldShowChan = new uint[4];
		public int[] FFTStart = new int[2];
		public int[] FFTLength = new int[2];
		public float[][] RawData = new float[4][];
		public double[][] ScaledData = new double[4][];
		public double[][] ProcessedData = new double[4][];
		public bool[] plotEnabled = new bool[4];
		public SpinScopeSetup Setup = new SpinScopeSetup();
		public SensorParams[] Sensors = { new SensorParams(), new SensorParams(), new SensorParams(), new SensorParams() };

		public void Copy(Measurement M)
		{
			Time = M.Time;
			cursorIndex = new int[][] { (int[])M.cursorIndex[0].Clone(), (int[])M.cursorIndex[1].Clone() };
			oldShowChan = (uint[])M.oldShowChan.Clone();
			FFTStart = (int[])M.FFTStart.Clone();
			FFTLength = (int[])M.FFTLength.Clone();
			for (int i = 0; i < 4; i++)
			{
				RawData[i] = (M.RawData[i] == null) ? null : (float[])M.RawData[i].Clone();
				ScaledData[i] = (M.ScaledData[i] == null) ? null : (double[])M.ScaledData[i].Clone();
				ProcessedData[i] = (M.ProcessedData[i] == null) ? null : (double[])M.ProcessedData[i].Clone();
				plotEnabled[i] = M.plotEnabled[i];
				Sensors[i].Copy(M.Sensors[i]);
			}
			Setup.Copy(M.Setup);
		}

		/// <summary>
		/// The channels' samples are the elements RawData0 to RawData3; a channel with samples is plotted.
		/// </summary>
		public int FileRead(XmlNode Node)
		{
			try
			{
				foreach (XmlNode N in Node.ChildNodes)
				{
					string v = N.InnerText;
					if (N.Name.StartsWith("RawData") && N.Name.Length == 8)
					{
						int c = N.Name[7] - '0';
						if (c < 0 || c > 3) continue;
						double[] d = SpinScopeXml.Doubles(v, 0);
						RawData[c] = new float[d.Length];
						for (int i = 0; i < d.Length; i++) RawData[c][i] = (float)d[i];
						continue;
					}
					switch (N.Name)
					{
						case "Time": Time = Convert.ToDateTime(v, System.Globalization.CultureInfo.InvariantCulture); break;
						case "FFTStart": FFTStart = SpinScopeXml.Ints(v, 2); break;
						case "FFTLength": FFTLength = SpinScopeXml.Ints(v, 2); break;
						case "SpinScopeSetup": if (Setup.FileRead(N) != 0) return -1; break;
					}
				}
				for (int i = 0; i < 4; i++) plotEnabled[i] = (RawData[i] != null);
			}
			catch
			{
				return -1;
			}
			return 0;
		}
	}

	/// <summary>
	/// The spindle balance page of a SpinScope file; DRAVEVEX takes nothing from it.
	/// </summary>
	public class SpindleBalance
	{
		public int FileRead(XmlNode Node)
		{
			return (Node == null) ? -1 : 0;
		}
	}

	/// <summary>
	/// How a SpinScope file's plots were shown; DRAVEVEX takes nothing from it.
	/// </summary>
	public class PlotInformation
	{
		public int FileRead(XmlNode Node)
		{
			return (Node == null) ? -1 : 0;
		}

		public void Copy(PlotInformation P)
		{
		}
	}

	/// <summary>
	/// The tap-test module of a SpinScope file: which channel is the hammer, which three are
	/// responses, the hits taken (HitActive 1 = used), and the FRF of each response.
	/// </summary>
	public class ModuleFRF
	{
		public int StimChannel = 0;
		public int[] RespChannels = { 1, 2, 3 };
		public int HitCounter;
		public int[] HitActive = AllHits(50);
		public double[][] Real = new double[3][];
		public double[][] Imag = new double[3][];
		public double[][] Mag = new double[3][];
		public double[][] Phase = new double[3][];
		public double[][] Coh = new double[3][];

		static int[] AllHits(int n)
		{
			int[] a = new int[n];
			for (int i = 0; i < n; i++) a[i] = 1;
			return a;
		}

		public int FileRead(XmlNode Node)
		{
			try
			{
				foreach (XmlNode N in Node.ChildNodes)
				{
					string v = N.InnerText;
					switch (N.Name)
					{
						case "StimChannel": StimChannel = Convert.ToInt32(v); break;
						case "RespChannels": RespChannels = SpinScopeXml.Ints(v, 3); break;
						case "HitCounter": HitCounter = Convert.ToInt32(v); break;
						case "HitActive":
							int[] h = SpinScopeXml.Ints(v, 0);
							Array.Copy(h, HitActive, Math.Min(h.Length, HitActive.Length));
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

	/// <summary>
	/// One of a SpinScope file's ten signal filters. Type 1 is the Butterworth low-pass of
	/// msp.IIR_Filter (Order, Freq); the others are FilterTypes.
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

		public int FileRead(XmlNode Node)
		{
			try
			{
				foreach (XmlNode N in Node.ChildNodes)
				{
					string v = N.InnerText;
					switch (N.Name)
					{
						case "Type": Type = Convert.ToInt32(v); break;
						case "Order": Order = Convert.ToInt32(v); break;
						case "Freq": Freq = SpinScopeXml.Doubles(v, 1)[0]; break;
						case "Band": Band = SpinScopeXml.Doubles(v, 1)[0]; break;
						case "Harm": Harm = Convert.ToInt32(v); break;
						case "StartTime": StartTime = SpinScopeXml.Doubles(v, 1)[0]; break;
						case "Duration": Duration = SpinScopeXml.Doubles(v, 1)[0]; break;
						case "TimeConst": TimeConst = SpinScopeXml.Doubles(v, 1)[0]; break;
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

	/// <summary>
	/// Filter types besides the low-pass (1): high-pass runout removal and the two time windows.
	/// </summary>
	public enum FilterTypes
	{
		ButterHigh = 2,
		TimeImpact = 3,
		TimeExponential = 4
	}

	/// <summary>
	/// How a SpinScope file's data log counts its length.
	/// </summary>
	public enum LogDurationUnit
	{
		samples
	}

	/// <summary>
	/// Layouts of the file-compare plots.
	/// </summary>
	public enum PlotType
	{
		DualTimeFreq
	}

	/// <summary>
	/// Space-separated arrays of the SpinScope XML file, read with "." as the decimal separator.
	/// </summary>
	static class SpinScopeXml
	{
		static string[] Split(string Text)
		{
			return Text.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>Length 0 keeps as many values as the text holds; otherwise missing ones are 0.</summary>
		public static double[] Doubles(string Text, int Length)
		{
			string[] s = Split(Text);
			double[] d = new double[(Length > 0) ? Length : s.Length];
			for (int i = 0; i < d.Length && i < s.Length; i++)
				d[i] = double.Parse(s[i], System.Globalization.CultureInfo.InvariantCulture);
			return d;
		}

		public static int[] Ints(string Text, int Length)
		{
			string[] s = Split(Text);
			int[] d = new int[(Length > 0) ? Length : s.Length];
			for (int i = 0; i < d.Length && i < s.Length; i++) d[i] = Convert.ToInt32(s[i]);
			return d;
		}

		public static string[] Strings(string Text, int Length)
		{
			string[] s = Text.Split(new char[] { '|' });
			string[] d = new string[Length];
			for (int i = 0; i < Length; i++) d[i] = (i < s.Length) ? s[i] : "";
			return d;
		}
	}
}
