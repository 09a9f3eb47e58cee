/*
 * Holds the user's application-wide preferences and stores them as one DravevexPreferences XML
 * element. The constructor fills defaults, including generated looks for every plot and compare
 * series, and Copy overwrites all fields of an existing instance in place. FileRead(int) picks the
 * per-user file, or the factory file when that one does not exist. FileRead(int, string) then
 * loads the file, and FileRead(XmlNode) assigns its child elements by tag name. FileWrite(int) and
 * FileWrite(int, string) create the folder and a UTF-16 indented writer around
 * FileWrite(XmlTextWriter), which writes every field and encodes each series look as a
 * semicolon-separated string.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// These parameters correspond to the DRAVEVEX Preferences forms. They are kept beside the
	/// Harmonizer's, in the user's application data folder: IxmeLia\DravevexPreferences.xml
	/// ("DravevexPreferences"); MillMaxPrefs.xml beside the program holds the factory settings.
	/// </summary>
	public class DravevexPreferenceParams
	{
		/// <summary>
		/// The PlotSeries array and the Copy and write loops use this count. A stored PlotSeries
		/// Index of 202 or more throws on read and is reported as -1.
		/// </summary>
		public const int PlotSeriesCount = 202;		// series 0-201 of the main plot
		public const int CompareFiles = 20;
		/// <summary>
		/// With CompareFiles this sizes CompareSeries as 20 by 56, or 1120 looks, and FileWrite
		/// emits one CompareSeries element for each.
		/// </summary>
		public const int CompareSeriesCount = 56;	// two per plot: plots 0-18, then 28-30
		/// <summary>
		/// Sizes CustomerList. Stored customers are numbered Customer1 to Customer1000, and a
		/// higher number fails on read.
		/// </summary>
		public const int MaxCustomers = 1000;

		// Hardware and display
		public int MetricUnits;
		public int DaqType;							// DAQType value, 0: work offline
		public string DaqName;
		public int NetworkDongle;
		public int ArtifactComPort;
		public int DcCrossEnable;
		public int ShowRange;
		public int ShowDynamics;
		public int ShowAltTool;
		public int ShowModal;
		public int ShowCC;
		public int ShowCompare;
		public int Balloons;
		public int HoverOverGraphs;
		public int PlotLineWidth;
		public int DashMonochrome;
		public int BlueCheckMeasure;
		public int RHPWidth;						// width of the plot's right-hand panel, 50-700
		public int AutoNaming;
		public int StackupNaming;					// 0: none, 1: stackup, 2: artifact
		public MaxPlotSeries[] PlotSeries;			// line looks of the plot series
		public MaxPlotSeries[,] CompareSeries;		// [compare file, plot*2 + graph]

		// Default file locations
		public string DataDirectory;
		public string ArtifactDirectory;
		public string SetupFilename;
		public string MachineFilename;				// folders of the databases
		public string HolderFilename;
		public string ToolFilename;
		public string MaterialFilename;
		public string SensorFilename;
		public string[] RecentFile;
		public string[] CustomerList;				// "customer|SAP number"

		// Transfers
		public string FtpSite;
		public string FtpFolder;
		public string MtgpUser;
		public string MtgpPass;

		// Modal fit of the lobes and of the RCSA
		public int LobeFitMaxModes;
		public int LobeFitMinModes;
		public int LobeFitUseResiduals;
		public int LobeFitUseCoherence;
		public double LobeFitSetRange;
		public double LobeFitErrorLimit;
		public double LobeFitMaxStiffness;
		public double LobeFitMaxDamping;
		public double LobeFitMinDamping;
		public int RcsaFitMaxModes;
		public int RcsaFitMinModes;
		public int RcsaFitUseResiduals;
		public int RcsaFitUseCoherence;
		public double RcsaFitSetRange;
		public double RcsaFitErrorLimit;
		public double RcsaFitMaxStiffness;
		public double RcsaFitMaxDamping;
		public double RcsaFitMinDamping;
		public int RcsaFitCohWidthLo;				// points
		public int RcsaFitCohWidthHi;

		/// <summary>
		/// The constructor cycles through this palette. Plot series take one colour per pair (i /
		/// 2) and compare series one per file (i), both modulo the six entries.
		/// </summary>
		private static readonly Color[] SeriesColors = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal };

		/// <summary>
		/// Constructor. Set everything to default.
		/// </summary>
		public DravevexPreferenceParams()
		{
			int i, j;
			// The folder of the running executable, used below as the default for every data and
			// database folder.
			string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

			MetricUnits = 1;
			DaqType = 0;
			DaqName = "1";
			NetworkDongle = 0;					// Normal case: no network dongle.
			ArtifactComPort = 1;
			DcCrossEnable = 0;
			ShowRange = 0;
			ShowDynamics = 0;
			ShowAltTool = 0;
			ShowModal = 0;
			ShowCC = 0;
			ShowCompare = 0;
			Balloons = 1;
			HoverOverGraphs = 1;
			PlotLineWidth = 0;
			DashMonochrome = 0;
			BlueCheckMeasure = 0;
			RHPWidth = 250;
			AutoNaming = 1;
			StackupNaming = 0;

			// Series of one channel pair share a colour; the even (real) one is a line, the odd
			// (imaginary) one dots. The tooth passing harmonics (79) are lines; the resonance bands
			// (80) are bands over their speed ranges.
			PlotSeries = new MaxPlotSeries[PlotSeriesCount];
			// For i = 0 and 1 both get Blue, 2 and 3 get Red, and 12 and 13 wrap back to Blue.
			// Even indices get line type 0 and odd ones 3.
			for (i = 0; i < PlotSeriesCount; i++)
			{
				PlotSeries[i] = new MaxPlotSeries();
				PlotSeries[i].LineColor = SeriesColors[(i / 2) % SeriesColors.Length];
				PlotSeries[i].FillColor = PlotSeries[i].LineColor;
				PlotSeries[i].LineType = i % 2 == 0 ? 0 : 3;
			}
			// These overrides must follow the loop: 79 is odd and was given type 3, and 80 is even
			// and was given type 0.
			PlotSeries[79].LineType = 0;
			PlotSeries[80].LineType = (int)TraceType.ttVerticalBand;
			CompareSeries = new MaxPlotSeries[CompareFiles, CompareSeriesCount];
			// Every series of one compare file shares that file's colour: file 0 is Blue, file 5
			// Teal, and file 6 Blue again. Line type and thickness keep whatever the MaxPlotSeries
			// constructor sets.
			for (i = 0; i < CompareFiles; i++)
			{
				for (j = 0; j < CompareSeriesCount; j++)
				{
					CompareSeries[i, j] = new MaxPlotSeries();
					CompareSeries[i, j].LineColor = SeriesColors[i % SeriesColors.Length];
					CompareSeries[i, j].FillColor = CompareSeries[i, j].LineColor;
				}
			}

			DataDirectory = path;
			ArtifactDirectory = path;
			SetupFilename = "";
			MachineFilename = path;
			HolderFilename = path;
			ToolFilename = path;
			MaterialFilename = path;
			SensorFilename = path;
			// Five recent-file slots. FileWrite numbers them RecentFile1 to RecentFile5, and
			// FileRead maps each number back to index number - 1.
			RecentFile = new string[5];
			for (i = 0; i < RecentFile.Length; i++) RecentFile[i] = "";
			CustomerList = new string[MaxCustomers];
			// Every slot is set to an empty string because FileWrite reads each slot's Length to
			// decide whether to write it, and a null slot would make the write throw.
			for (i = 0; i < MaxCustomers; i++) CustomerList[i] = "";

			FtpSite = "ftp://ftp.vendor.example/incoming";
			FtpFolder = "default";
			MtgpUser = "";
			MtgpPass = "";

			// The fit settings of "Reset to Default Settings" (DlgPreferences2).
			LobeFitMaxModes = 10;
			LobeFitMinModes = 1;
			LobeFitUseResiduals = 0;
			LobeFitUseCoherence = 1;
			LobeFitSetRange = 0.6;
			LobeFitErrorLimit = 0.01;
			LobeFitMaxStiffness = 2000;
			LobeFitMaxDamping = 0.1;
			LobeFitMinDamping = 0.0025;
			RcsaFitMaxModes = 25;
			RcsaFitMinModes = 10;
			RcsaFitUseResiduals = 0;
			RcsaFitUseCoherence = 1;
			RcsaFitSetRange = 0.8;
			RcsaFitErrorLimit = 0.005;
			RcsaFitMaxStiffness = 1000;
			RcsaFitMaxDamping = 0.2;
			RcsaFitMinDamping = 0.001;
			RcsaFitCohWidthLo = 5;
			RcsaFitCohWidthHi = 5;
		}

		/// <summary>
		/// Duplicates one structure onto another, series looks and lists included.
		/// </summary>
		public void Copy(DravevexPreferenceParams pp)
		{
			int i, j;
			MetricUnits = pp.MetricUnits;
			DaqType = pp.DaqType;
			DaqName = pp.DaqName;
			NetworkDongle = pp.NetworkDongle;
			ArtifactComPort = pp.ArtifactComPort;
			DcCrossEnable = pp.DcCrossEnable;
			ShowRange = pp.ShowRange;
			ShowDynamics = pp.ShowDynamics;
			ShowAltTool = pp.ShowAltTool;
			ShowModal = pp.ShowModal;
			ShowCC = pp.ShowCC;
			ShowCompare = pp.ShowCompare;
			Balloons = pp.Balloons;
			HoverOverGraphs = pp.HoverOverGraphs;
			PlotLineWidth = pp.PlotLineWidth;
			DashMonochrome = pp.DashMonochrome;
			BlueCheckMeasure = pp.BlueCheckMeasure;
			RHPWidth = pp.RHPWidth;
			AutoNaming = pp.AutoNaming;
			StackupNaming = pp.StackupNaming;
			// CopyLook copies into the objects this instance already holds, so PlotSeries and
			// CompareSeries never share MaxPlotSeries instances with pp. pp's arrays must be at
			// least as large as this instance's.
			for (i = 0; i < PlotSeriesCount; i++) CopyLook(PlotSeries[i], pp.PlotSeries[i]);
			for (i = 0; i < CompareFiles; i++)
				for (j = 0; j < CompareSeriesCount; j++) CopyLook(CompareSeries[i, j], pp.CompareSeries[i, j]);

			DataDirectory = pp.DataDirectory;
			ArtifactDirectory = pp.ArtifactDirectory;
			SetupFilename = pp.SetupFilename;
			MachineFilename = pp.MachineFilename;
			HolderFilename = pp.HolderFilename;
			ToolFilename = pp.ToolFilename;
			MaterialFilename = pp.MaterialFilename;
			SensorFilename = pp.SensorFilename;
			// Both loops run over this instance's lengths and read the same indices of pp, so pp's
			// arrays must be at least as long.
			for (i = 0; i < RecentFile.Length; i++) RecentFile[i] = pp.RecentFile[i];
			for (i = 0; i < MaxCustomers; i++) CustomerList[i] = pp.CustomerList[i];

			FtpSite = pp.FtpSite;
			FtpFolder = pp.FtpFolder;
			MtgpUser = pp.MtgpUser;
			MtgpPass = pp.MtgpPass;

			LobeFitMaxModes = pp.LobeFitMaxModes;
			LobeFitMinModes = pp.LobeFitMinModes;
			LobeFitUseResiduals = pp.LobeFitUseResiduals;
			LobeFitUseCoherence = pp.LobeFitUseCoherence;
			LobeFitSetRange = pp.LobeFitSetRange;
			LobeFitErrorLimit = pp.LobeFitErrorLimit;
			LobeFitMaxStiffness = pp.LobeFitMaxStiffness;
			LobeFitMaxDamping = pp.LobeFitMaxDamping;
			LobeFitMinDamping = pp.LobeFitMinDamping;
			RcsaFitMaxModes = pp.RcsaFitMaxModes;
			RcsaFitMinModes = pp.RcsaFitMinModes;
			RcsaFitUseResiduals = pp.RcsaFitUseResiduals;
			RcsaFitUseCoherence = pp.RcsaFitUseCoherence;
			RcsaFitSetRange = pp.RcsaFitSetRange;
			RcsaFitErrorLimit = pp.RcsaFitErrorLimit;
			RcsaFitMaxStiffness = pp.RcsaFitMaxStiffness;
			RcsaFitMaxDamping = pp.RcsaFitMaxDamping;
			RcsaFitMinDamping = pp.RcsaFitMinDamping;
			RcsaFitCohWidthLo = pp.RcsaFitCohWidthLo;
			RcsaFitCohWidthHi = pp.RcsaFitCohWidthHi;
		}

		/// <summary>
		/// Copies only the four look properties that LookToString stores; any other state of a
		/// series is left as it was.
		/// </summary>
		private static void CopyLook(MaxPlotSeries To, MaxPlotSeries From)
		{
			To.LineType = From.LineType;
			To.LineColor = From.LineColor;
			To.LineThickness = From.LineThickness;
			To.FillColor = From.FillColor;
		}

		/// <summary>
		/// The user's preference file, in the folder of the Harmonizer's preferences.
		/// </summary>
		public static string PrefsFileName()
		{
			// The folder need not exist yet: FileWrite creates it, and FileRead(int) takes a
			// missing file as the cue to use the factory file.
			return(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxmeLia"), "DravevexPreferences.xml"));
		}

		/// <summary>
		/// Reads the user's preferences; without a preference file, the factory settings in
		/// MillMaxPrefs.xml beside the program. Mode is the callers' start-up mode and does not
		/// change what is read.
		/// </summary>
		/// <returns>0: read; -1: no file could be read, the defaults stay.</returns>
		public int FileRead(int Mode)
		{
			string filename = PrefsFileName();
			// Only a missing user file triggers the fallback. A user file that exists but fails to
			// load returns -1 without trying the factory file.
			if (!File.Exists(filename))
			{
				filename = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "MillMaxPrefs.xml");
			}
			return(FileRead(Mode, filename));
		}

		/// <summary>
		/// Reads the preferences from the given file.
		/// </summary>
		/// <returns>0: read; -1: the file is missing or unreadable, the defaults stay.</returns>
		public int FileRead(int Mode, string FileName)
		{
			// Returns before any parsing, so when there is no file every field keeps its current
			// value.
			if (!File.Exists(FileName)) return(-1);
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, XmlDocument does not fetch the external DTDs or entities a
				// file names while loading it.
				doc.XmlResolver = null;
				doc.Load(FileName);
				// Searches the whole document and uses the first DravevexPreferences element found
				// at any depth; any later ones are ignored.
				XmlNodeList nl = doc.GetElementsByTagName("DravevexPreferences");
				if (nl.Count == 0) return(-1);
				// Passes on whatever the node reader returns. So -1 can also mean a file that
				// loaded but held a bad value, with the other values already applied.
				return(FileRead(nl[0]));
			}
			catch
			{
				// Malformed XML or an unreadable file throws inside Load, before any field is
				// changed, and ends here.
				return(-1);
			}
		}

		/// <summary>
		/// Writes the preferences to the user's preference file, creating its folder.
		/// </summary>
		/// <returns>0: written; -1: the file could not be written.</returns>
		public int FileWrite(int Mode)
		{
			return(FileWrite(Mode, PrefsFileName()));
		}

		/// <summary>
		/// Writes the preferences to the given file, creating its folder.
		/// </summary>
		/// <returns>0: written; -1: the file could not be written.</returns>
		public int FileWrite(int Mode, string FileName)
		{
			try
			{
				// CreateDirectory creates any missing parent folders and does nothing when the
				// folder already exists, so the first save into a new profile still works.
				Directory.CreateDirectory(Path.GetDirectoryName(FileName));
				// The writer replaces any existing file and writes UTF-16. The XML declaration
				// from WriteStartDocument names that encoding.
				XmlTextWriter w = new XmlTextWriter(FileName, System.Text.Encoding.Unicode);
				w.Formatting = Formatting.Indented;
				// With namespaces off, the writer accepts only unprefixed names, which
				// FileWrite(XmlTextWriter) uses throughout.
				w.Namespaces = false;
				w.WriteStartDocument();
				FileWrite(w);
				// Flush and Close push the buffered XML into the file before 0 is returned.
				w.Flush();
				w.Close();
			}
			catch
			{
				return(-1);
			}
			return(0);
		}

		/// <summary>
		/// Saves the preferences to a .Net Xml stream writer.
		/// </summary>
		public void FileWrite(XmlTextWriter w)
		{
			int i, j;
			// The same culture swap as in FileRead(XmlNode): a comma-decimal locale still writes
			// values such as 0.6 with a dot, so the reader can parse them back.
			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			w.WriteStartElement("", "DravevexPreferences", "");
			w.WriteElementString("MetricUnits", MetricUnits.ToString());
			w.WriteElementString("DaqType", DaqType.ToString());
			w.WriteElementString("DaqName", DaqName);
			w.WriteElementString("NetworkDongle", NetworkDongle.ToString());
			w.WriteElementString("ArtifactComPort", ArtifactComPort.ToString());
			w.WriteElementString("DcCrossEnable", DcCrossEnable.ToString());
			w.WriteElementString("ShowRange", ShowRange.ToString());
			w.WriteElementString("ShowDynamics", ShowDynamics.ToString());
			w.WriteElementString("ShowAltTool", ShowAltTool.ToString());
			w.WriteElementString("ShowModal", ShowModal.ToString());
			w.WriteElementString("ShowCC", ShowCC.ToString());
			w.WriteElementString("ShowCompare", ShowCompare.ToString());
			w.WriteElementString("Balloons", Balloons.ToString());
			w.WriteElementString("HoverOverGraphs", HoverOverGraphs.ToString());
			w.WriteElementString("PlotLineWidth", PlotLineWidth.ToString());
			w.WriteElementString("DashMonochrome", DashMonochrome.ToString());
			w.WriteElementString("BlueCheckMeasure", BlueCheckMeasure.ToString());
			w.WriteElementString("RHPWidth", RHPWidth.ToString());
			w.WriteElementString("AutoNaming", AutoNaming.ToString());
			w.WriteElementString("StackupNaming", StackupNaming.ToString());

			w.WriteElementString("DataDirectory", DataDirectory);
			w.WriteElementString("ArtifactDirectory", ArtifactDirectory);
			w.WriteElementString("SetupFilename", SetupFilename);
			w.WriteElementString("MachineFilename", MachineFilename);
			w.WriteElementString("HolderFilename", HolderFilename);
			w.WriteElementString("ToolFilename", ToolFilename);
			w.WriteElementString("MaterialFilename", MaterialFilename);
			w.WriteElementString("SensorFilename", SensorFilename);
			// Recent files are always written, empty ones included, as RecentFile1 upward.
			for (i = 0; i < RecentFile.Length; i++)
				w.WriteElementString("RecentFile" + (i + 1).ToString(), RecentFile[i]);
			// Customers keep their slot number. If only slots 0 and 4 are filled, Customer1 and
			// Customer5 are written, and reading puts them back in slots 0 and 4.
			for (i = 0; i < MaxCustomers; i++)
				if (CustomerList[i].Length > 0) w.WriteElementString("Customer" + (i + 1).ToString(), CustomerList[i]);

			w.WriteElementString("FtpSite", FtpSite);
			w.WriteElementString("FtpFolder", FtpFolder);
			w.WriteElementString("MtgpUser", MtgpUser);
			w.WriteElementString("MtgpPass", MtgpPass);

			w.WriteElementString("LobeFitMaxModes", LobeFitMaxModes.ToString());
			w.WriteElementString("LobeFitMinModes", LobeFitMinModes.ToString());
			w.WriteElementString("LobeFitUseResiduals", LobeFitUseResiduals.ToString());
			w.WriteElementString("LobeFitUseCoherence", LobeFitUseCoherence.ToString());
			w.WriteElementString("LobeFitSetRange", LobeFitSetRange.ToString("R"));
			w.WriteElementString("LobeFitErrorLimit", LobeFitErrorLimit.ToString("R"));
			w.WriteElementString("LobeFitMaxStiffness", LobeFitMaxStiffness.ToString("R"));
			w.WriteElementString("LobeFitMaxDamping", LobeFitMaxDamping.ToString("R"));
			w.WriteElementString("LobeFitMinDamping", LobeFitMinDamping.ToString("R"));
			w.WriteElementString("RcsaFitMaxModes", RcsaFitMaxModes.ToString());
			w.WriteElementString("RcsaFitMinModes", RcsaFitMinModes.ToString());
			w.WriteElementString("RcsaFitUseResiduals", RcsaFitUseResiduals.ToString());
			w.WriteElementString("RcsaFitUseCoherence", RcsaFitUseCoherence.ToString());
			w.WriteElementString("RcsaFitSetRange", RcsaFitSetRange.ToString("R"));
			w.WriteElementString("RcsaFitErrorLimit", RcsaFitErrorLimit.ToString("R"));
			w.WriteElementString("RcsaFitMaxStiffness", RcsaFitMaxStiffness.ToString("R"));
			w.WriteElementString("RcsaFitMaxDamping", RcsaFitMaxDamping.ToString("R"));
			w.WriteElementString("RcsaFitMinDamping", RcsaFitMinDamping.ToString("R"));
			w.WriteElementString("RcsaFitCohWidthLo", RcsaFitCohWidthLo.ToString());
			w.WriteElementString("RcsaFitCohWidthHi", RcsaFitCohWidthHi.ToString());

			// Series looks: "line type;line colour (ARGB);thickness;fill colour (ARGB)"
			for (i = 0; i < PlotSeriesCount; i++)
			{
				// Each PlotSeries element carries its Index attribute, so FileRead places it by
				// index whatever the element order.
				w.WriteStartElement("PlotSeries");
				w.WriteAttributeString("Index", i.ToString());
				w.WriteString(LookToString(PlotSeries[i]));
				w.WriteEndElement();
			}
			for (i = 0; i < CompareFiles; i++)
			{
				for (j = 0; j < CompareSeriesCount; j++)
				{
					w.WriteStartElement("CompareSeries");
					// File and Index together address CompareSeries[File, Index]; all 1120
					// combinations are written.
					w.WriteAttributeString("File", i.ToString());
					w.WriteAttributeString("Index", j.ToString());
					w.WriteString(LookToString(CompareSeries[i, j]));
					w.WriteEndElement();
				}
			}
			w.WriteEndElement();

			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
		}

		private static string LookToString(MaxPlotSeries s)
		{
			// ToArgb packs alpha, red, green and blue into one signed int, so opaque colours give
			// negative numbers. FromArgb in LookFromString gives back the same ARGB value, but a
			// named colour returns as an unnamed one.
			return(s.LineType.ToString() + ";" + s.LineColor.ToArgb().ToString() + ";" + s.LineThickness.ToString() + ";" + s.FillColor.ToArgb().ToString());
		}

		private static void LookFromString(MaxPlotSeries s, string Text)
		{
			// Needs at least four fields. A shorter string throws IndexOutOfRangeException after
			// the earlier fields are set, and a non-numeric field throws FormatException;
			// FileRead(XmlNode) catches both.
			string[] f = Text.Split(';');
			s.LineType = Convert.ToInt32(f[0]);
			s.LineColor = Color.FromArgb(Convert.ToInt32(f[1]));
			s.LineThickness = Convert.ToInt32(f[2]);
			s.FillColor = Color.FromArgb(Convert.ToInt32(f[3]));
		}

		/// <summary>
		/// Restores the preferences from an Xml node. Unknown tags and values that do not parse
		/// are skipped.
		/// </summary>
		/// <returns>0: read; -1: wrong node or a value that does not parse.</returns>
		public int FileRead(XmlNode Node)
		{
			// Checked before the culture swap, so a wrong node returns at once with nothing
			// changed.
			if (Node.Name != "DravevexPreferences") return(-1);

			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			// One failed child sets ret to -1, but the loop continues with the remaining children.
			int ret = 0;
			for (XmlNode node = Node.FirstChild; node != null; node = node.NextSibling)
			{
				try
				{
					string v = node.InnerText;
					string name = node.Name;
					// The indexed tags are handled before the switch because their index sits in
					// an attribute or in the tag name itself; continue skips the switch for them.
					if (name == "PlotSeries")
					{
						// A missing Index attribute, a non-number or an index outside 0-201 throws
						// and is caught below, leaving that series unchanged.
						LookFromString(PlotSeries[Convert.ToInt32(node.Attributes["Index"].Value)], v);
						continue;
					}
					if (name == "CompareSeries")
					{
						LookFromString(CompareSeries[Convert.ToInt32(node.Attributes["File"].Value), Convert.ToInt32(node.Attributes["Index"].Value)], v);
						continue;
					}
					// "RecentFile" has 10 characters, so RecentFile3 gives 3 and fills index 2.
					// Any other tag starting with RecentFile is also taken here, and a suffix that
					// is not a number throws and counts as an error.
					if (name.StartsWith("RecentFile"))
					{
						RecentFile[Convert.ToInt32(name.Substring(10)) - 1] = v;
						continue;
					}
					// "Customer" has 8 characters, so Customer12 fills index 11, while Customer0
					// or Customer1001 throws and counts as an error. Any tag starting with
					// Customer is taken here, so no case in the switch below may start with that
					// word.
					if (name.StartsWith("Customer"))
					{
						CustomerList[Convert.ToInt32(name.Substring(8)) - 1] = v;
						continue;
					}
					// Unknown tags fall through without effect. A repeated tag overwrites, so the
					// last occurrence wins.
					switch (name)
					{
						case "MetricUnits": MetricUnits = Convert.ToInt32(v); break;
						case "DaqType": DaqType = Convert.ToInt32(v); break;
						case "DaqName": DaqName = v; break;
						case "NetworkDongle": NetworkDongle = Convert.ToInt32(v); break;
						case "ArtifactComPort": ArtifactComPort = Convert.ToInt32(v); break;
						case "DcCrossEnable": DcCrossEnable = Convert.ToInt32(v); break;
						case "ShowRange": ShowRange = Convert.ToInt32(v); break;
						case "ShowDynamics": ShowDynamics = Convert.ToInt32(v); break;
						case "ShowAltTool": ShowAltTool = Convert.ToInt32(v); break;
						case "ShowModal": ShowModal = Convert.ToInt32(v); break;
						case "ShowCC": ShowCC = Convert.ToInt32(v); break;
						case "ShowCompare": ShowCompare = Convert.ToInt32(v); break;
						case "Balloons": Balloons = Convert.ToInt32(v); break;
						case "HoverOverGraphs": HoverOverGraphs = Convert.ToInt32(v); break;
						case "PlotLineWidth": PlotLineWidth = Convert.ToInt32(v); break;
						case "DashMonochrome": DashMonochrome = Convert.ToInt32(v); break;
						case "BlueCheckMeasure": BlueCheckMeasure = Convert.ToInt32(v); break;
						case "RHPWidth": RHPWidth = Convert.ToInt32(v); break;
						case "AutoNaming": AutoNaming = Convert.ToInt32(v); break;
						case "StackupNaming": StackupNaming = Convert.ToInt32(v); break;
						case "DataDirectory": DataDirectory = v; break;
						case "ArtifactDirectory": ArtifactDirectory = v; break;
						case "SetupFilename": SetupFilename = v; break;
						case "MachineFilename": MachineFilename = v; break;
						case "HolderFilename": HolderFilename = v; break;
						case "ToolFilename": ToolFilename = v; break;
						case "MaterialFilename": MaterialFilename = v; break;
						case "SensorFilename": SensorFilename = v; break;
						case "FtpSite": FtpSite = v; break;
						case "FtpFolder": FtpFolder = v; break;
						case "MtgpUser": MtgpUser = v; break;
						case "MtgpPass": MtgpPass = v; break;
						case "LobeFitMaxModes": LobeFitMaxModes = Convert.ToInt32(v); break;
						case "LobeFitMinModes": LobeFitMinModes = Convert.ToInt32(v); break;
						case "LobeFitUseResiduals": LobeFitUseResiduals = Convert.ToInt32(v); break;
						case "LobeFitUseCoherence": LobeFitUseCoherence = Convert.ToInt32(v); break;
						case "LobeFitSetRange": LobeFitSetRange = ParseXML.GetDouble(v); break;
						case "LobeFitErrorLimit": LobeFitErrorLimit = ParseXML.GetDouble(v); break;
						case "LobeFitMaxStiffness": LobeFitMaxStiffness = ParseXML.GetDouble(v); break;
						case "LobeFitMaxDamping": LobeFitMaxDamping = ParseXML.GetDouble(v); break;
						case "LobeFitMinDamping": LobeFitMinDamping = ParseXML.GetDouble(v); break;
						case "RcsaFitMaxModes": RcsaFitMaxModes = Convert.ToInt32(v); break;
						case "RcsaFitMinModes": RcsaFitMinModes = Convert.ToInt32(v); break;
						case "RcsaFitUseResiduals": RcsaFitUseResiduals = Convert.ToInt32(v); break;
						case "RcsaFitUseCoherence": RcsaFitUseCoherence = Convert.ToInt32(v); break;
						case "RcsaFitSetRange": RcsaFitSetRange = ParseXML.GetDouble(v); break;
						case "RcsaFitErrorLimit": RcsaFitErrorLimit = ParseXML.GetDouble(v); break;
						case "RcsaFitMaxStiffness": RcsaFitMaxStiffness = ParseXML.GetDouble(v); break;
						case "RcsaFitMaxDamping": RcsaFitMaxDamping = ParseXML.GetDouble(v); break;
						case "RcsaFitMinDamping": RcsaFitMinDamping = ParseXML.GetDouble(v); break;
						case "RcsaFitCohWidthLo": RcsaFitCohWidthLo = Convert.ToInt32(v); break;
						case "RcsaFitCohWidthHi": RcsaFitCohWidthHi = Convert.ToInt32(v); break;
					}
				}
				catch
				{
					ret = -1;
				}
			}
			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
			return(ret);
		}
	}
}
