/*
 * Holds the preference settings and copies them between instances and to and from an XML element
 * named HarmonizerPreferences. The constructor sets defaults and allocates fixed-size arrays: four
 * sensor slots and five recent-file slots. Copy and both XML methods index these arrays directly.
 * FileWrite writes one child element per stored field, with each sensor's settings nested in a
 * DaqSensor1 to DaqSensor4 wrapper. FileRead matches children by name, so their order in the file
 * does not matter. Both XML methods switch the thread culture to a "." decimal separator while
 * they work and switch it back afterwards.
 */
using System;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// These parameters correspond to the Preferences forms.
	/// </summary>
	public class HarmonizerPreferenceParams
	{
		public int DllPassword;
		public int MetricUnits;
		public int UnitMultiplier;
		public int Language;
		public int SurfaceSpeed;
		public int NetworkDongle;
		public double PlaybackLevel;
		public int DaqType;
		public string DaqName;
		public int DaqChannels;
		/// <summary>
		/// SensorAgnd, SensorRange and Sensor each get exactly four slots. Copy, FileWrite and
		/// FileRead use indexes 0 to 3 and map slot k to the tag suffix k+1, so index 0 goes with
		/// SensorAgnd1.
		/// </summary>
		public int[] SensorAgnd;
		public int[] SensorRange;
		public SensorParams[] Sensor;
		public string FirstName;			// User Info
		public string LastName;
		public string Company;
		public string CompanyWeb;
		public string CompanyAddress1;
		public string CompanyAddress2;
		public string CompanyZip;
		public string CompanyCity;
		public string CompanyState;
		public string CompanyCountry;
		public string EMail;
		public string Password;
		public string DataDirectory;		// Default File Locations
		public string SetupFilename;
		public string MaterialFilename;
		public string MachineFilename;
		public string HolderFilename;
		public string ToolFilename;
		public string SensorFilename;
		public string RegistryLocation;
		/// <summary>
		/// Five slots, matching the tags RecentFile1 to RecentFile5; the constructor leaves every
		/// slot null until something assigns it.
		/// </summary>
		public string[] RecentFile;
		public int ProxyEnable;
		public int ProxyPort;
		public string ProxyServer;
		public string ProxyUser;
		public string ProxyPassword;
		public string ProxyDomain;
		public string FtpSite;
		public string FtpFolder;
		/// <summary>
		/// Copy copies DravevexFile, but neither XML method writes or reads it, so it does not
		/// survive a save and load through this class.
		/// </summary>
		public string DravevexFile;
		public string TmacLogFile;
		public string TmacRegulationFile;
		public int TmacUpdatePeriod;		// seconds

		/// <summary>
		/// Constructor. Set everything to default.
		/// </summary>
		public HarmonizerPreferenceParams()
		{
			int i;

			// Hardware Options:
			DllPassword = (int) -1;
			MetricUnits = 1;
			UnitMultiplier = 0;
			Language = 0;
			SurfaceSpeed = 0;
			NetworkDongle = 0;				// Normal case: no network dongle.
			PlaybackLevel = 100.0;
			DaqType = 0;
			DaqName = "1"; 
			DaqChannels = 1;
			// SensorAgnd and SensorRange start as four zeros.
			SensorAgnd = new int[4];
			SensorRange = new int[4];
			// Every SensorParams is created here because Copy and FileRead call methods on the
			// existing objects and neither of them creates sensors.
			Sensor = new SensorParams[4];
			for (i = 0; i < 4; i++)
				Sensor[i] = new SensorParams();

			// User info:
			FirstName = "";
			LastName = "";
			Company = "";
			CompanyWeb = "";
			CompanyAddress1 = "";
			CompanyAddress2 = "";
			CompanyZip = "";
			CompanyCity = "";
			CompanyState = "";
			CompanyCountry = "";
			EMail = "";
			Password="";

			// Default file locations:
			DataDirectory = "Default";		// default data directory
			SetupFilename = "Default";		// default setup filename
			MaterialFilename = "Default";	// default MaterialFilename
			MachineFilename = "Default";	// default MachineFilename
			HolderFilename = "Default";		// default HolderFilename
			ToolFilename = "Default";		// default ToolFilename
			SensorFilename = "Default";		// default SensorFilename
			// Copy copies RegistryLocation, but the XML methods do not store it, so after a load
			// it still holds this default unless changed elsewhere.
			RegistryLocation = "Software\\Manufacturing Laboratories, Inc.\\IxmeLia\\Harmonizer\\4.0";
			RecentFile = new string[5];		// default RecentFile
		
			// Proxy default settings:
			ProxyEnable = 0;
			ProxyPort = 80;
			ProxyServer = "";
			ProxyUser = "";
			ProxyPassword = "";
			ProxyDomain = "";

			FtpSite = "ftp://ftp.vendor.example/incoming";
			FtpFolder = "default";
            
			DravevexFile = "";
			this.TmacLogFile = "";
			this.TmacRegulationFile = "";
			this.TmacUpdatePeriod = 5;		// seconds
		}

		/// <summary>
		/// Duplicates one structure onto another. (I did this to make explicit what default =
		/// does: not much, if anything.)
		/// </summary>
		/// <param name="pp">The structure to be duplicated</param>
		public void Copy(HarmonizerPreferenceParams pp)
		{
			// Set
			DllPassword = pp.DllPassword;
			MetricUnits = pp.MetricUnits;
			UnitMultiplier = pp.UnitMultiplier;
			Language = pp.Language;
			SurfaceSpeed = pp.SurfaceSpeed;
			NetworkDongle = pp.NetworkDongle;
			PlaybackLevel = pp.PlaybackLevel;
			DaqType = pp.DaqType;
			DaqName = pp.DaqName;
			DaqChannels = pp.DaqChannels;
			// pp's arrays need at least four entries and non-null sensors; this instance keeps its
			// own SensorParams objects and has each one copy from pp's.
			for (int i = 0; i < 4; i++)
			{
				SensorAgnd[i] = pp.SensorAgnd[i];
				SensorRange[i] = pp.SensorRange[i];
				Sensor[i].Copy(pp.Sensor[i]);
			}

			// User info:
			FirstName = pp.FirstName;
			LastName = pp.LastName;
			Company = pp.Company;
			CompanyWeb = pp.CompanyWeb;
			CompanyAddress1 = pp.CompanyAddress1;
			CompanyAddress2 = pp.CompanyAddress2;
			CompanyZip = pp.CompanyZip;
			CompanyCity = pp.CompanyCity;
			CompanyState = pp.CompanyState;
			CompanyCountry = pp.CompanyCountry;
			EMail = pp.EMail;
			Password = pp.Password;

			// Default file locations:
			DataDirectory = pp.DataDirectory;
			SetupFilename = pp.SetupFilename;
			MaterialFilename = pp.MaterialFilename;
			MachineFilename = pp.MachineFilename;
			HolderFilename = pp.HolderFilename;
			ToolFilename = pp.ToolFilename;
			SensorFilename = pp.SensorFilename;
			RegistryLocation = pp.RegistryLocation;
			// Copies the entries into this instance's own array, so the two objects never share
			// one; both arrays need five slots.
			for (int i = 0; i < 5; i++)
				RecentFile[i] = pp.RecentFile[i];

			// Proxy settings:
			ProxyEnable = pp.ProxyEnable;
			ProxyPort = pp.ProxyPort;
			ProxyServer = pp.ProxyServer;
			ProxyUser = pp.ProxyUser;
			ProxyPassword = pp.ProxyPassword;
			ProxyDomain = pp.ProxyDomain;

			FtpSite = pp.FtpSite;
			FtpFolder = pp.FtpFolder;
            
			DravevexFile = pp.DravevexFile;

			TmacLogFile = pp.TmacLogFile;
			TmacRegulationFile = pp.TmacRegulationFile;
			TmacUpdatePeriod = pp.TmacUpdatePeriod;
		}

		/// <summary>
		/// Saves the current setup to a .Net Xml stream writer.
		/// </summary>
		/// <param name="w">The .Net Xml stream writer being used to create the file.</param>
		public void FileWrite(System.Xml.XmlTextWriter w)
		{
			int i;

			// Write the Pref Start tag:
			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();

			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			w.WriteStartElement("", "HarmonizerPreferences", "");

			// Standard system controls:
			w.WriteElementString("DllPassword", DllPassword.ToString("D"));
			w.WriteElementString("MetricUnits", MetricUnits.ToString("D"));
			w.WriteElementString("UnitMultiplier", UnitMultiplier.ToString("D"));
			w.WriteElementString("Language", Language.ToString("D"));
			// Some tag names differ from field names: SurfaceSpeed is written as UseSurfaceSpeed
			// and DaqName as DaqNumber. FileRead uses the same tags, so renaming only one side
			// would drop the value on load.
			w.WriteElementString("UseSurfaceSpeed", SurfaceSpeed.ToString("D"));
			w.WriteElementString("NetworkDongle", NetworkDongle.ToString("D"));
			w.WriteElementString("PlaybackLevel", PlaybackLevel.ToString("F4"));
			w.WriteElementString("DaqType", DaqType.ToString("D"));
			w.WriteElementString("DaqNumber", DaqName);
			w.WriteElementString("DaqChannels", DaqChannels.ToString("D"));

			// User Info
			w.WriteElementString("FirstName", FirstName);
			w.WriteElementString("LastName", LastName);
			w.WriteElementString("Company", Company);
			w.WriteElementString("CompanyWeb", CompanyWeb);
			w.WriteElementString("CompanyAddress1", CompanyAddress1);
			w.WriteElementString("CompanyAddress2", CompanyAddress2);
			w.WriteElementString("CompanyZip", CompanyZip);
			w.WriteElementString("CompanyCity", CompanyCity);
			w.WriteElementString("CompanyState", CompanyState);
			w.WriteElementString("CompanyCountry", CompanyCountry);
			w.WriteElementString("EMail", EMail);
			w.WriteElementString("Password", Password);

			// Default file locations:
			w.WriteElementString("DataDirectory", DataDirectory);
			w.WriteElementString("SetupFilename", SetupFilename);
			w.WriteElementString("MaterialFilename", MaterialFilename);
			w.WriteElementString("MachineFilename", MachineFilename);
			w.WriteElementString("HolderFilename", HolderFilename);
			w.WriteElementString("ToolFilename", ToolFilename);
			w.WriteElementString("SensorFilename", SensorFilename);
			for (i = 0; i < 5; i++)
				w.WriteElementString("RecentFile" + (i + 1).ToString("D"), RecentFile[i]);

			// Proxy Settings
			w.WriteElementString("ProxyEnable", ProxyEnable.ToString("D"));
			w.WriteElementString("ProxyPort", ProxyPort.ToString("D"));
			w.WriteElementString("ProxyServer", ProxyServer);
			w.WriteElementString("ProxyUser", ProxyUser);
			w.WriteElementString("ProxyPassword", ProxyPassword);
			w.WriteElementString("ProxyDomain", ProxyDomain);

			// FTP
			w.WriteElementString("FtpSite", FtpSite);
			w.WriteElementString("FtpFolder", FtpFolder);

			// TMAC:
			w.WriteElementString("TmacLogFile", TmacLogFile);
			w.WriteElementString("TmacRegulationFile", TmacRegulationFile);
			w.WriteElementString("TmacUpdatePeriod", TmacUpdatePeriod.ToString());

			// SensorParameters:
			w.WriteStartElement("DaqSensor1");
			Sensor[0].FileWrite(w);
			w.WriteEndElement();

			w.WriteStartElement("DaqSensor2");
			Sensor[1].FileWrite(w);
			w.WriteEndElement();

			w.WriteStartElement("DaqSensor3");
			Sensor[2].FileWrite(w);
			w.WriteEndElement();

			w.WriteStartElement("DaqSensor4");
			Sensor[3].FileWrite(w);
			w.WriteEndElement();

			w.WriteElementString("SensorAgnd1", SensorAgnd[0].ToString("D"));
			w.WriteElementString("SensorAgnd2", SensorAgnd[1].ToString("D"));
			w.WriteElementString("SensorAgnd3", SensorAgnd[2].ToString("D"));
			w.WriteElementString("SensorAgnd4", SensorAgnd[3].ToString("D"));

			w.WriteElementString("SensorRange1", SensorRange[0].ToString("D"));
			w.WriteElementString("SensorRange2", SensorRange[1].ToString("D"));
			w.WriteElementString("SensorRange3", SensorRange[2].ToString("D"));
			w.WriteElementString("SensorRange4", SensorRange[3].ToString("D"));

			// Write the HarmonizerPref End Tag
			w.WriteEndElement();

			// The culture is restored only on a normal return; an exception from the writer or
			// from a sensor leaves the thread on tempCulture.
			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
		}
		
		/// <summary>
		/// Restores a previously saved setup from an Xml node.
		/// </summary>
		/// <param name="Node">The node used to restore from.</param>
		/// <returns>0: We did it; -1: We didn't do it. (error)</returns>
		public int FileRead(System.Xml.XmlNode Node)
		{
			// Check the header tag name:
			if (Node.Name != "HarmonizerPreferences") return(-1);

			// Get us setup for standardized application of the file:
			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();

			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			// Loop through to get the parameters:
			for (System.Xml.XmlNode node=Node.FirstChild; node!=null; node=node.NextSibling)
			{
				// The first exception ends the whole read. Fields and sensors already assigned
				// keep their new values, later children are skipped and -1 is returned. An empty
				// element such as <MetricUnits/> makes Convert.ToInt32 throw on the empty string
				// and takes this path.
				try
				{
					switch (node.Name)
					{	
						case "DllPassword":
							// Integers are converted from InnerXml, so text such as "-1" works,
							// but a fraction such as "2.5" throws and ends the read.
							DllPassword = System.Convert.ToInt32(node.InnerXml);
							break;
						case "MetricUnits":
							MetricUnits = System.Convert.ToInt32(node.InnerXml);
							break;
						case "UnitMultiplier":
							UnitMultiplier = System.Convert.ToInt32(node.InnerXml);
							break;
						case "UseSurfaceSpeed":
							SurfaceSpeed = System.Convert.ToInt32(node.InnerXml);
							break;
						case "Language":
							Language = System.Convert.ToInt32(node.InnerXml);
							break;
						case "NetworkDongle":
							NetworkDongle = System.Convert.ToInt32(node.InnerXml);
							break;
						case "PlaybackLevel":
							// This conversion depends on the "." separator set above; a value
							// written as "100.0000" reads back as 100.0.
							PlaybackLevel = System.Convert.ToDouble(node.InnerXml);
							break;
						case "DaqType":
							DaqType = System.Convert.ToInt32(node.InnerXml);
							break;
						case "DaqNumber":
							DaqName = node.InnerText;
							break;
						case "DaqChannels":
							DaqChannels = System.Convert.ToInt32(node.InnerXml);
							break;
						case "FirstName":
							FirstName = node.InnerText;
							break;
						case "LastName":
							LastName = node.InnerText;
							break;
						case "Company":
							Company = node.InnerText;
							break;
						case "CompanyWeb":
							CompanyWeb = node.InnerText;
							break;
						case "CompanyAddress1":
							CompanyAddress1 = node.InnerText;
							break;
						case "CompanyAddress2":
							CompanyAddress2 = node.InnerText;
							break;
						case "CompanyZip":
							CompanyZip = node.InnerText;
							break;
						case "CompanyCity":
							CompanyCity = node.InnerText;
							break;
						case "CompanyState":
							CompanyState = node.InnerText;
							break;
						case "CompanyCountry":
							CompanyCountry = node.InnerText;
							break;
						case "EMail":
							EMail = node.InnerText;
							break;
						case "Password":
							Password = node.InnerText;
							break;
						case "DataDirectory":
							DataDirectory = node.InnerText;
							break;
						case "SetupFilename":
							SetupFilename = node.InnerText;
							break;
						case "MaterialFilename":
							MaterialFilename = node.InnerText;
							break;
						case "MachineFilename":
							MachineFilename = node.InnerText;
							break;
						case "HolderFilename":
							HolderFilename = node.InnerText;
							break;
						case "ToolFilename":
							ToolFilename = node.InnerText;
							break;
						case "SensorFilename":
							SensorFilename = node.InnerText;
							break;
						case "RecentFile1":
							RecentFile[0] = node.InnerText;
							break;
						case "RecentFile2":
							RecentFile[1] = node.InnerText;
							break;
						case "RecentFile3":
							RecentFile[2] = node.InnerText;
							break;
						case "RecentFile4":
							RecentFile[3] = node.InnerText;
							break;
						case "RecentFile5":
							RecentFile[4] = node.InnerText;
							break;
						case "ProxyEnable":
							ProxyEnable = System.Convert.ToInt32(node.InnerXml);
							break;
						case "ProxyPort":
							ProxyPort = System.Convert.ToInt32(node.InnerXml);
							break;
						case "ProxyServer":
							ProxyServer = node.InnerText;
							break;
						case "ProxyUser":
							ProxyUser = node.InnerText;
							break;
						case "ProxyPassword":
							ProxyPassword = node.InnerText;
							break;
						case "ProxyDomain":
							ProxyDomain = node.InnerText;
							break;
						case "FtpSite":
							FtpSite = node.InnerText;
							break;
						case "FtpFolder":
							FtpFolder = node.InnerText;
							break;
						case "TmacLogFile":
							TmacLogFile = node.InnerText;
							break;
						case "TmacRegulationFile":
							TmacRegulationFile = node.InnerText;
							break;
						case "TmacUpdatePeriod":
							TmacUpdatePeriod = System.Convert.ToInt32(node.InnerXml);
							break;
						case "DaqSensor1":
							// Passes the first node inside the DaqSensorN wrapper rather than the
							// wrapper itself. Any exception from SensorParams.FileRead is caught
							// below and turns the result into -1.
							Sensor[0].FileRead(node.FirstChild);
							break;
						case "DaqSensor2":
							Sensor[1].FileRead(node.FirstChild);
							break;
						case "DaqSensor3":
							Sensor[2].FileRead(node.FirstChild);
							break;
						case "DaqSensor4":
							Sensor[3].FileRead(node.FirstChild);
							break;
						case "SensorAgnd1":
							SensorAgnd[0] = System.Convert.ToInt32(node.InnerXml);
							break;
						case "SensorAgnd2":
							SensorAgnd[1] = System.Convert.ToInt32(node.InnerXml);
							break;
						case "SensorAgnd3":
							SensorAgnd[2] = System.Convert.ToInt32(node.InnerXml);
							break;
						case "SensorAgnd4":
							SensorAgnd[3] = System.Convert.ToInt32(node.InnerXml);
							break;
						case "SensorRange1":
							SensorRange[0] = System.Convert.ToInt32(node.InnerXml);
							break;
						case "SensorRange2":
							SensorRange[1] = System.Convert.ToInt32(node.InnerXml);
							break;
						case "SensorRange3":
							SensorRange[2] = System.Convert.ToInt32(node.InnerXml);
							break;
						case "SensorRange4":
							SensorRange[3] = System.Convert.ToInt32(node.InnerXml);
							break;
						default:
							// Unknown tags are skipped.
							break;
					}
				}
				catch
				{
					// Get us out of the "other" standardization mode:
					System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
					return(-1);
				}
			}

			// Get us out of the "other" standardization mode:
			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;

			// A result of 0 means only that no child failed. Tags missing from the node leave
			// their fields unchanged, so callers that start from a default instance keep the
			// defaults for those fields.
			return(0);
		}
	}
}
