using System;
using System.Xml;
using System.Threading;
using System.Globalization;

namespace IxmeLia
{
	/// <summary>
	/// The holder parameters describe a tool holder or an adapter: its names, the connection
	/// on the machine side (CCMS) and on the tool side (CCWS), the collet, the connection
	/// diameter, the gage length and the speed limit. Lengths are in metres.
	/// </summary>
	public class HolderParams
	{
		public string Name;
		public string CustName;
		public string Manufacturer;
		public string HolderNumber;
		public string ToolStyle;
		public string CCMS;
		public string CCWS;
		public string ColletType;
		public string FormTypeWS;		// tool-side form: "Female", "Male", "Hydraulic", "Shrink Fit", "Milling Chuck"

		public double ConnectionDiameter;
		public double ConnectionBoreMin;	// tool diameters the bore takes (m)
		public double ConnectionBoreMax;
		public double GageLength;
		public int MaxRPM;

		// Tool-side connection sizes offered for each connection style (ToolStyle). A style
		// that is not listed offers every size.
		private static string[][] CCWSLists = new string[][] {
			new string[] {"Cylindrical Shank (ZYL)", "Cylindrical (ZYL)"},
			new string[] {"Weldon Flats (ZYL)", "Flats (ZYL)"},
			new string[] {"Keyed and Bolted (FDA)", "Arbor (FDA)"},
			new string[] {"Unibody", "Unibody"},
			new string[] {"Capto/CamFix (CCS)", "C3", "C4", "C5", "C6", "C7", "C8", "C10"},
			new string[] {"ClickFit (ICF)", "CF4"},
			new string[] {"Graflex (GMS)", "GMS 0", "GMS 1", "GMS 2", "GMS 3", "GMS 4", "GMS 5", "GMS 6", "GMS 7"},
			new string[] {"KM-UTS System (KMT)", "KM32", "KM3225", "KM40", "KM50", "KM63", "KM63UT", "KM63XMZ", "KM80", "KM80ATC"},
			new string[] {"Komet (ABS)", "ABS50", "ABS63", "ABS80", "ABS100"},
			new string[] {"Screw Connection Coromant (SAC)", "E10", "E12", "E16", "E20", "E25"},
			new string[] {"Screw Connection Iscar MultiMaster (SAI)", "T05", "T06", "T08", "T10", "T12"},
			new string[] {"Screw Connection Iscar FlexFit (SAI)", "M06", "M08", "M10", "M12", "M16"},
			new string[] {"Screw Connection SECO Minimaster (SMM)", "MM08", "MM10", "MM12"},
			new string[] {"Screw Connection", "M06", "M08", "M10", "M12", "M16"},
			new string[] {"Varilock System (VLS)", "VLS 50", "VLS 63"},
			new string[] {"Collet Chuck", "ER8", "ER11", "ER16", "ER20", "ER25", "ER32", "ER40", "ER50", "75PG", "100PG", "150PG", "TG50", "TG75", "TG100"}
		};

		public HolderParams()
		{
			Clear();
		}

		// Set every parameter back to its default. An empty HolderNumber marks an unused
		// adapter slot.
		public void Clear()
		{
			Name = "";
			CustName = "";
			Manufacturer = "";
			HolderNumber = "";
			ToolStyle = "";
			CCMS = "";
			CCWS = "";
			ColletType = "";
			FormTypeWS = "";

			ConnectionDiameter = 0.0;
			ConnectionBoreMin = 0.0;
			ConnectionBoreMax = 0.0;
			GageLength = 0.0;
			MaxRPM = 0;
		}

		// Empty every field so that the record matches any holder in CompareSearch. Empty
		// text and negative numbers mean "not part of the search".
		public void ClearForSearch()
		{
			Clear();
			ConnectionDiameter = -1.0;
			GageLength = -1.0;
			MaxRPM = -1;
		}

		// A record filled from a search keeps -1 in the fields the user left empty.
		public void ClearNegativeValues()
		{
			if (ConnectionDiameter < 0.0)
				ConnectionDiameter = 0.0;
			if (GageLength < 0.0)
				GageLength = 0.0;
			if (MaxRPM < 0)
				MaxRPM = 0;
		}

		// The tool-side connection sizes that go with the connection style in ToolStyle.
		public object[] GetCCWSList()
		{
			for (int i = 0; i < CCWSLists.Length; i++)
			{
				if (CCWSLists[i][0] == ToolStyle)
				{
					object[] List = new object[CCWSLists[i].Length-1];
					Array.Copy(CCWSLists[i], 1, List, 0, List.Length);
					return List;
				}
			}

			System.Collections.ArrayList All = new System.Collections.ArrayList();
			for (int i = 0; i < CCWSLists.Length; i++)
				for (int j = 1; j < CCWSLists[i].Length; j++)
					if (!All.Contains(CCWSLists[i][j]))
						All.Add(CCWSLists[i][j]);
			return All.ToArray();
		}

		// Model number first, so that the short list name (HolderNumber) begins the long one.
		public string LongName()
		{
			string Long = HolderNumber;
			if (Name.Length > 0 && Name != HolderNumber)
				Long = (Long.Length > 0) ? Long + " : " + Name : Name;
			if (CustName.Length > 0)
				Long += " [" + CustName + "]";
			return Long;
		}

		public void Copy(HolderParams H)
		{
			Name = H.Name;
			CustName = H.CustName;
			Manufacturer = H.Manufacturer;
			HolderNumber = H.HolderNumber;
			ToolStyle = H.ToolStyle;
			CCMS = H.CCMS;
			CCWS = H.CCWS;
			ColletType = H.ColletType;
			FormTypeWS = H.FormTypeWS;

			ConnectionDiameter = H.ConnectionDiameter;
			ConnectionBoreMin = H.ConnectionBoreMin;
			ConnectionBoreMax = H.ConnectionBoreMax;
			GageLength = H.GageLength;
			MaxRPM = H.MaxRPM;
		}

		public override bool Equals(object obj)
		{
			// Only code 3 counts as equal: the name and every value match.
			if (Compare(obj) == 3)
				return true;
			else
				return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Same codes as ToolParams.Compare: 3 identical, 2 same values with another name, 1 same
		/// name with other values, 0 neither. obj must be a non-null HolderParams.
		/// </summary>
		public int Compare(object obj)
		{
			int Equal = 1;
			int Same = 1;
			HolderParams HolderCmp = (HolderParams)obj;
			// Relative tolerance of plus or minus 0.01%, as for the tools.
			double Min = 0.9999;
			double Max = 1.0001;

			if (HolderCmp.Name != Name)
				Equal = 0;

			if (HolderCmp.CustName != CustName || HolderCmp.Manufacturer != Manufacturer ||
				HolderCmp.HolderNumber != HolderNumber || HolderCmp.ToolStyle != ToolStyle ||
				HolderCmp.CCMS != CCMS || HolderCmp.CCWS != CCWS || HolderCmp.ColletType != ColletType)
				Same = 0;

			if (HolderCmp.ConnectionDiameter < ConnectionDiameter*Min || HolderCmp.ConnectionDiameter > ConnectionDiameter*Max)
				Same = 0;

			if (HolderCmp.GageLength < GageLength*Min || HolderCmp.GageLength > GageLength*Max)
				Same = 0;

			if (HolderCmp.MaxRPM != MaxRPM)
				Same = 0;

			if (Equal == 1 && Same == 1)
				return 3;		// Identical
			else if (Equal == 0 && Same == 1)
				return 2;		// The same holder, but a different name
			else if (Equal == 1 && Same == 0)
				return 1;		// Not the same holder, but the same name
			else
				return 0;		// Not identical, not the same name
		}

		/// <summary>
		/// This record is the search: returns 3 when every field that is set here matches obj,
		/// else 0.
		/// </summary>
		public int CompareSearch(object obj)
		{
			HolderParams H = (HolderParams)obj;

			if (!DatabaseFunctions.SearchText(Name, H.Name) || !DatabaseFunctions.SearchText(CustName, H.CustName) ||
				!DatabaseFunctions.SearchText(Manufacturer, H.Manufacturer) || !DatabaseFunctions.SearchText(HolderNumber, H.HolderNumber) ||
				!DatabaseFunctions.SearchText(ToolStyle, H.ToolStyle) || !DatabaseFunctions.SearchText(CCMS, H.CCMS) ||
				!DatabaseFunctions.SearchText(CCWS, H.CCWS) || !DatabaseFunctions.SearchText(ColletType, H.ColletType))
				return 0;

			if (!DatabaseFunctions.SearchNumber(ConnectionDiameter, H.ConnectionDiameter) ||
				!DatabaseFunctions.SearchNumber(GageLength, H.GageLength) || !DatabaseFunctions.SearchNumber(MaxRPM, H.MaxRPM))
				return 0;

			return 3;
		}

		// Read the holder parameter set from an XML file. Adapters are stored under the
		// names AdapterParameters1 to AdapterParameters4.
		public int FileRead(XmlNode Node)
		{
			if (Node.Name != "HolderParameters" && !Node.Name.StartsWith("AdapterParameters"))
				return -1;

			XmlNode NParam = Node.FirstChild;

			CultureInfo OldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo NewCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			NewCulture.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = NewCulture;

			try
			{
				while (NParam != null)
				{
					switch (NParam.Name)
					{
						case "Name":
							Name = NParam.InnerText;
							break;

						case "CustName":
							CustName = NParam.InnerText;
							break;

						case "Manufacturer":
							Manufacturer = NParam.InnerText;
							break;

						case "HolderNumber":
							HolderNumber = NParam.InnerText;
							break;

						case "ToolStyle":
							ToolStyle = NParam.InnerText;
							break;

						case "CCMS":
							CCMS = NParam.InnerText;
							break;

						case "CCWS":
							CCWS = NParam.InnerText;
							break;

						case "ColletType":
							ColletType = NParam.InnerText;
							break;

						case "FormTypeWS":
							FormTypeWS = NParam.InnerText;
							break;

						case "ConnectionBoreMin_m":
							ConnectionBoreMin = Convert.ToDouble(NParam.InnerXml);
							break;

						case "ConnectionBoreMax_m":
							ConnectionBoreMax = Convert.ToDouble(NParam.InnerXml);
							break;

						case "ConnectionDiameter_m":
							ConnectionDiameter = Convert.ToDouble(NParam.InnerXml);
							break;

						case "GageLength_m":
							GageLength = Convert.ToDouble(NParam.InnerXml);
							break;

						case "MaxSpeed_rpm":
							MaxRPM = Convert.ToInt32(NParam.InnerXml);
							break;
					}

					NParam = NParam.NextSibling;
				}
			}
			catch
			{
				Thread.CurrentThread.CurrentCulture = OldCulture;
				return(-1);
			}

			Thread.CurrentThread.CurrentCulture = OldCulture;
			return 0;
		}

		// Write out the holder parameter set to an XML file.
		public void FileWrite(XmlTextWriter w)
		{
			FileWrite(w, "HolderParameters");
		}

		public void FileWrite(XmlTextWriter w, string ElementName)
		{
			CultureInfo OldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo NewCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			NewCulture.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = NewCulture;

			w.WriteStartElement("", ElementName, "");
			w.WriteElementString("Name", Name);
			w.WriteElementString("CustName", CustName);
			w.WriteElementString("Manufacturer", Manufacturer);
			w.WriteElementString("HolderNumber", HolderNumber);
			w.WriteElementString("ToolStyle", ToolStyle);
			w.WriteElementString("CCMS", CCMS);
			w.WriteElementString("CCWS", CCWS);
			w.WriteElementString("ColletType", ColletType);
			w.WriteElementString("ConnectionDiameter_m", ConnectionDiameter.ToString("F6"));
			w.WriteElementString("GageLength_m", GageLength.ToString("F6"));
			w.WriteElementString("FormTypeWS", FormTypeWS);
			w.WriteElementString("ConnectionBoreMin_m", ConnectionBoreMin.ToString("F6"));
			w.WriteElementString("ConnectionBoreMax_m", ConnectionBoreMax.ToString("F6"));
			w.WriteElementString("MaxSpeed_rpm", MaxRPM.ToString());
			w.WriteEndElement();

			Thread.CurrentThread.CurrentCulture = OldCulture;
		}
	}
}
