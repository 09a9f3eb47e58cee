/*
 * Holds user, company, unit, sensor, file-location and network preferences and stores them as an
 * XML element named HarmonizerPreferences. FileWrite emits one child per field except
 * DravevexFile, and it spells the five RecentFile slots as RecentFile1 to RecentFile5. FileRead
 * matches children by name, so their order does not matter and absent ones keep their current
 * values. Both methods work under a copy of the thread culture whose decimal separator is ".", and
 * they restore the saved culture before returning. Copy transfers every field from another
 * instance, including DravevexFile.
 */
namespace IxmeLia
{
	using System;
    using System.Xml;
	using System.Windows;
	using System.Threading;
	using System.Windows.Forms;
	using System.Globalization;
	using System.ComponentModel.Design.Serialization;
    using System.Runtime.CompilerServices;

	/// <summary>
	/// User, company, file location and network preferences. The XML element names used by
	/// FileWrite and FileRead must stay in step with each other.
	/// </summary>
	public class HarmonizerPreferenceParams
	{
		public int DllPassword;
		public int MetricUnits;
		public int UnitMultiplier;
		public int Language;
		public int SurfaceSpeed;
		public int DaqType;
		public int DaqNumber;
		public int SensorAgnd;
		public int SensorRange;
		public string FirstName;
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

		public string DataDirectory;
		public string SetupFilename;
		public string MaterialFilename;
		public string MachineFilename;
		public string HolderFilename;
		public string ToolFilename;
		public string SensorFilename;
		public string RegistryLocation;
		/// <summary>
		/// Always five entries. The constructor leaves them null, and Copy and FileWrite index
		/// slots 0 to 4 directly.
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

		public string DravevexFile;

		/// <summary>
		/// These are the defaults for a fresh object, and FileRead leaves them in place for any
		/// element the file lacks. RecentFile gets its five slots here, but each slot starts null.
		/// </summary>
		public HarmonizerPreferenceParams()
		{
			DllPassword = -1;
			MetricUnits = 1;
			UnitMultiplier = 0;
			Language = 0;
			SurfaceSpeed = 0;
			DaqType = 0;
			DaqNumber = 1;
			SensorAgnd = 0;
			SensorRange = 0;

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
			Password = "";

			DataDirectory = "Default";
			SetupFilename = "Default";
			MaterialFilename = "Default";
			MachineFilename = "Default";
			HolderFilename = "Default";
			ToolFilename = "Default";
			SensorFilename = "Default";
			RegistryLocation = "Software\\Northwind Tooling\\IxmeLia\\Harmonizer\\4.0";
			RecentFile = new string[5];

			ProxyEnable = 0;
			ProxyPort = 80;
			ProxyServer = "";
			ProxyUser = "";
			ProxyPassword = "";
			ProxyDomain = "";
			FtpSite = "ftp://ftp.vendor.example/incoming";
			FtpFolder = "default";

			DravevexFile = "";
		}

		/// <summary>
		/// Strings are shared by reference, which is fine because strings are immutable. RecentFile
		/// is copied element by element so the two objects never share the same array.
		/// </summary>
		public void Copy(HarmonizerPreferenceParams pp)
		{
			DllPassword = pp.DllPassword;
			MetricUnits = pp.MetricUnits;
			UnitMultiplier = pp.UnitMultiplier;
			Language = pp.Language;
			SurfaceSpeed = pp.SurfaceSpeed;
			DaqType = pp.DaqType;
			DaqNumber = pp.DaqNumber;
			SensorAgnd = pp.SensorAgnd;
			SensorRange = pp.SensorRange;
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
			DataDirectory = pp.DataDirectory;
			SetupFilename = pp.SetupFilename;
			MaterialFilename = pp.MaterialFilename;
			MachineFilename = pp.MachineFilename;
			HolderFilename = pp.HolderFilename;
			ToolFilename = pp.ToolFilename;
			SensorFilename = pp.SensorFilename;
			RegistryLocation = pp.RegistryLocation;
			// Copy writes into this object's existing array and does not replace it. If either
			// array has fewer than five slots, the loop throws IndexOutOfRangeException partway
			// through, and the fields before it have already been copied. pp must not be null.
			for (int i = 0; i < 5; i ++)
			{
				RecentFile[i] = pp.RecentFile[i];
			}
			ProxyEnable = pp.ProxyEnable;
			ProxyPort = pp.ProxyPort;
			ProxyServer = pp.ProxyServer;
			ProxyUser = pp.ProxyUser;
			ProxyPassword = pp.ProxyPassword;
			ProxyDomain = pp.ProxyDomain;
			FtpSite = pp.FtpSite;
			FtpFolder = pp.FtpFolder;

			DravevexFile = pp.DravevexFile;
		}

		/// <summary>
		/// DravevexFile is not written, so it does not survive a save and load.
		/// </summary>
		public void FileWrite(System.Xml.XmlTextWriter w)
		{
			int i;
			
			CultureInfo UCinfo = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo UCsave = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			UCinfo.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = UCinfo;

			// This root name must match the check at the start of FileRead, which rejects any
			// other element name.
			w.WriteStartElement("", "HarmonizerPreferences", "");

			// The "D" format gives plain decimal digits with a leading minus for negatives. The
			// default DllPassword is therefore written as "-1", and Convert.ToInt32 parses it
			// back.
			w.WriteElementString("DllPassword", DllPassword.ToString("D"));
			w.WriteElementString("MetricUnits", MetricUnits.ToString("D"));
			w.WriteElementString("UnitMultiplier", UnitMultiplier.ToString("D"));
			w.WriteElementString("Language", Language.ToString("D"));
			// The element name differs from the field name. The read side matches on
			// "UseSurfaceSpeed".
			w.WriteElementString("UseSurfaceSpeed", SurfaceSpeed.ToString("D"));
			w.WriteElementString("DaqType", DaqType.ToString("D"));
			w.WriteElementString("DaqNumber", DaqNumber.ToString("D"));
			w.WriteElementString("SensorAgnd", SensorAgnd.ToString("D"));
			w.WriteElementString("SensorRange", SensorRange.ToString("D"));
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
			w.WriteElementString("DataDirectory", DataDirectory);
			w.WriteElementString("SetupFilename", SetupFilename);
			w.WriteElementString("MaterialFilename", MaterialFilename);
			w.WriteElementString("MachineFilename", MachineFilename);
			w.WriteElementString("HolderFilename", HolderFilename);
			w.WriteElementString("ToolFilename", ToolFilename);
			w.WriteElementString("SensorFilename", SensorFilename);
			// The element names are one-based, RecentFile1 to RecentFile5, and map to indexes 0 to
			// 4.
			for (i = 1; i <= 5; i ++)
			{
				// WriteElementString writes an empty element for a null or empty string, and
				// FileRead then gets "" from InnerText. A slot that was null, such as an unset
				// RecentFile entry, therefore comes back as an empty string rather than null.
				w.WriteElementString("RecentFile" + i.ToString("D"), RecentFile[i-1]);
			}
			w.WriteElementString("ProxyEnable", ProxyEnable.ToString("D"));
			w.WriteElementString("ProxyPort", ProxyPort.ToString("D"));
			w.WriteElementString("ProxyServer", ProxyServer);
			w.WriteElementString("ProxyUser", ProxyUser);
			w.WriteElementString("ProxyPassword", ProxyPassword);
			w.WriteElementString("ProxyDomain", ProxyDomain);
			w.WriteElementString("FtpSite", FtpSite);
			w.WriteElementString("FtpFolder", FtpFolder);

			w.WriteEndElement();

			Thread.CurrentThread.CurrentCulture = UCsave;
		}

		/// <summary>
		/// Returns -1 if Node is not a HarmonizerPreferences element or if any value fails to
		/// parse. Otherwise it returns 0. Unknown child elements are ignored.
		/// </summary>
		public int FileRead(XmlNode Node)
		{
			// The name check comes before the culture switch, so this early return leaves the
			// thread culture untouched.
			if (Node.Name != "HarmonizerPreferences")
				return(-1);

			// Same decimal-separator override as FileWrite. The culture is restored on both the
			// error path and the normal path.
			CultureInfo UCinfo = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo UCsave = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			UCinfo.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = UCinfo;

			// The first child may be a comment or whitespace node. Such nodes have names like
			// "#comment" that match no case, so the switch passes over them.
			XmlNode n = Node.FirstChild;

			// One try covers the whole loop, so the first bad value stops reading. Fields read
			// before that point keep their new values, and later fields keep their old ones.
			try
			{
				// Because children are matched by name, a repeated element overwrites the value of
				// the earlier one.
				for (; n != null; n = n.NextSibling)
				{
					switch (n.Name)
					{
						case "DllPassword":
							// Convert.ToInt32 on the raw InnerXml throws for empty text, for
							// decimals such as "1.5" and for values beyond the int range. Any of
							// these jumps to the catch and makes the whole call return -1.
							DllPassword = Convert.ToInt32(n.InnerXml);
							break;
						case "MetricUnits":
							MetricUnits = Convert.ToInt32(n.InnerXml);
							break;
						case "UnitMultiplier":
							UnitMultiplier = Convert.ToInt32(n.InnerXml);
							break;
						case "UseSurfaceSpeed":
							SurfaceSpeed = Convert.ToInt32(n.InnerXml);
							break;
						case "Language":
							Language = Convert.ToInt32(n.InnerXml);
							break;
						case "DaqType":
							DaqType = Convert.ToInt32(n.InnerXml);
							break;
						case "DaqNumber":
							DaqNumber = Convert.ToInt32(n.InnerXml);
							break;
						case "SensorAgnd":
							SensorAgnd = Convert.ToInt32(n.InnerXml);
							break;
						case "SensorRange":
							SensorRange = Convert.ToInt32(n.InnerXml);
							break;
						case "FirstName":
							// Strings are read through InnerText, so characters that the writer
							// escaped, such as &, come back in their original form.
							FirstName = n.InnerText;
							break;
						case "LastName":
							LastName = n.InnerText;
							break;
						case "Company":
							Company = n.InnerText;
							break;
						case "CompanyWeb":
							CompanyWeb = n.InnerText;
							break;
						case "CompanyAddress1":
							CompanyAddress1 = n.InnerText;
							break;
						case "CompanyAddress2":
							CompanyAddress2 = n.InnerText;
							break;
						case "CompanyZip":
							CompanyZip = n.InnerText;
							break;
						case "CompanyCity":
							CompanyCity = n.InnerText;
							break;
						case "CompanyState":
							CompanyState = n.InnerText;
							break;
						case "CompanyCountry":
							CompanyCountry = n.InnerText;
							break;
						case "EMail":
							EMail = n.InnerText;
							break;
						case "Password":
							Password = n.InnerText;
							break;
						case "DataDirectory":
							DataDirectory = n.InnerText;
							break;
						case "SetupFilename":
							SetupFilename = n.InnerText;
							break;
						case "MaterialFilename":
							MaterialFilename = n.InnerText;
							break;
						case "MachineFilename":
							MachineFilename = n.InnerText;
							break;
						case "HolderFilename":
							HolderFilename = n.InnerText;
							break;
						case "ToolFilename":
							ToolFilename = n.InnerText;
							break;
						case "SensorFilename":
							SensorFilename = n.InnerText;
							break;
						case "RecentFile1":
							RecentFile[0] = n.InnerText;
							break;
						case "RecentFile2":
							RecentFile[1] = n.InnerText;
							break;
						case "RecentFile3":
							RecentFile[2] = n.InnerText;
							break;
						case "RecentFile4":
							RecentFile[3] = n.InnerText;
							break;
						case "RecentFile5":
							RecentFile[4] = n.InnerText;
							break;
						case "ProxyEnable":
							// ProxyPort uses the same conversion. A missing element keeps 80 from
							// the constructor, while an empty one makes the call return -1.
							ProxyEnable = Convert.ToInt32(n.InnerXml);
							break;
						case "ProxyPort":
							ProxyPort = Convert.ToInt32(n.InnerXml);
							break;
						case "ProxyServer":
							ProxyServer = n.InnerText;
							break;
						case "ProxyUser":
							ProxyUser = n.InnerText;
							break;
						case "ProxyPassword":
							ProxyPassword = n.InnerText;
							break;
						case "ProxyDomain":
							ProxyDomain = n.InnerText;
							break;
						case "FtpSite":
							FtpSite = n.InnerText;
							break;
						case "FtpFolder":
							FtpFolder = n.InnerText;
							break;
					}
				}
			}
			catch
			{
				// The catch restores the culture itself because its early return skips the restore
				// at the end.
				Thread.CurrentThread.CurrentCulture = UCsave;
				return(-1);
			}

			// Reaching this point means every child was either read or ignored. Fields with no
			// matching element still hold their previous values.
			Thread.CurrentThread.CurrentCulture = UCsave;
			return(0);
		}
	}
}
