/*
 * Holds one measurement's settings as public fields and moves them between memory, another
 * instance and XML. The constructor fills defaults, and Copy overwrites every field from another
 * instance, element by element. FileWrite emits one DravevexParameters element into a writer the
 * caller has already opened. FileRead walks that element's children by tag name and hands each
 * Compare child to ReadCompare. Both XML methods switch the thread to a culture whose decimal
 * separator is a dot while they run, so numbers are written and read back the same way whatever
 * the user's locale.
 */
using System;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// General parameters of a DRAVEVEX measurement: the machine type (cutting module), the
	/// current cutting condition, the customer fields, the compare-file list and the plot
	/// autoscale limits. Saved as "DravevexParameters" in the .dravevex file.
	/// </summary>
	public class DravevexParams
	{
		/// <summary>
		/// All six compare arrays are sized by this constant, and Copy, FileWrite and ReadCompare
		/// loop over it or check against it. Changing it changes how many Compare elements are
		/// written and which Index values are accepted.
		/// </summary>
		public const int MaxCompareFiles = 20;	// slot 0 is the current file, 1-19 compare files

		public int MachineType;				// MachineType enum value
		public int ActiveChannel;			// measurement channel 0-5
		public int Bandwidth;				// index into DECFACTOR
		public DateTime Time;				// date and time of the measurement
		public int TorqueEnable;

		// Current cutting condition (SI units)
		public int CurrentSpeed;			// rpm
		public double CurrentChipload;		// m/tooth
		public double CurrentFeedrate;		// m/s
		public double CurrentWidth;			// m
		public double CurrentDOC;			// m
		public double CurrentPlungeStepover;// m
		public string CurrentCondition;
		public string CurrentNotes;
		public string CurrentAttachments;

		// Customer and assembly information
		public string Description;
		public string Customer;
		public string EMail;
		public string SAP;
		public string ToolPocket;
		public string HolderMake;
		public string HolderCustNo;
		public string MachDBName;			// manufacturer names of the databases in use
		public string ToolDBName;
		public string MaterialDBName;
		public string AltToolMake;
		public string AltToolCat;
		public string AltToolCat2;
		public string AltToolInsertNo;
		public string AltToolGrade;

		// Compare files
		public string[] CompareFile;
		public int[] CompareEnable;
		public double[] CompareXDist;		// mm
		public double[] CompareYDist;		// mm
		public int[] CompareMinSpeed;		// rpm
		public int[] CompareMaxSpeed;		// rpm
		public int CompareNormalPoint;

		// Plot autoscale limits (Hz)
		public double AutoScaleToolMin;
		public double AutoScaleToolMax;
		public double AutoScaleWorkMin;
		public double AutoScaleWorkMax;
		public double AutoScaleCrossMin;
		public double AutoScaleCrossMax;

		/// <summary>
		/// Constructor. Set everything to default.
		/// </summary>
		public DravevexParams()
		{
			// The enum is named in full because inside this class the field MachineType hides the
			// type name. The field stores the enum's int value.
			MachineType = (int)IxmeLia.MachineType.Milling;
			ActiveChannel = 0;
			Bandwidth = 0;
			// Local time of construction; FileRead replaces it with the stored time when the file
			// has a Time element.
			Time = DateTime.Now;
			TorqueEnable = 1;

			CurrentSpeed = 10000;
			// 0.0001 m per tooth is 0.1 mm per tooth.
			CurrentChipload = 0.0001;
			CurrentFeedrate = 0.0;
			CurrentWidth = 0.0;
			CurrentDOC = 0.0;
			CurrentPlungeStepover = 0.0;
			CurrentCondition = "";
			CurrentNotes = "";
			CurrentAttachments = "";

			Description = "";
			Customer = "";
			EMail = "";
			SAP = "";
			ToolPocket = "";
			HolderMake = "";
			HolderCustNo = "";
			MachDBName = "";
			ToolDBName = "";
			MaterialDBName = "";
			AltToolMake = "";
			AltToolCat = "";
			AltToolCat2 = "";
			AltToolInsertNo = "";
			AltToolGrade = "";

			// Copy and ReadCompare fill these arrays in place and never reallocate them, so each
			// instance keeps its own arrays.
			CompareFile = new string[MaxCompareFiles];
			CompareEnable = new int[MaxCompareFiles];
			CompareXDist = new double[MaxCompareFiles];
			CompareYDist = new double[MaxCompareFiles];
			CompareMinSpeed = new int[MaxCompareFiles];
			CompareMaxSpeed = new int[MaxCompareFiles];
			// Each slot starts with an empty file name, enable 0, zero offsets and a speed window
			// from 0 to 100000 rpm. Only the file name and the maximum need setting here, because
			// new numeric arrays are already zeroed.
			for (int i = 0; i < MaxCompareFiles; i++)
			{
				CompareFile[i] = "";
				CompareMaxSpeed[i] = 100000;
			}
			CompareNormalPoint = 0;

			AutoScaleToolMin = 0.0;
			AutoScaleToolMax = 5000.0;
			AutoScaleWorkMin = 0.0;
			AutoScaleWorkMax = 5000.0;
			AutoScaleCrossMin = 0.0;
			AutoScaleCrossMax = 5000.0;
		}

		/// <summary>
		/// Duplicates one structure onto another, arrays included.
		/// </summary>
		public void Copy(DravevexParams p)
		{
			MachineType = p.MachineType;
			ActiveChannel = p.ActiveChannel;
			Bandwidth = p.Bandwidth;
			Time = p.Time;
			TorqueEnable = p.TorqueEnable;

			CurrentSpeed = p.CurrentSpeed;
			CurrentChipload = p.CurrentChipload;
			CurrentFeedrate = p.CurrentFeedrate;
			CurrentWidth = p.CurrentWidth;
			CurrentDOC = p.CurrentDOC;
			CurrentPlungeStepover = p.CurrentPlungeStepover;
			CurrentCondition = p.CurrentCondition;
			CurrentNotes = p.CurrentNotes;
			CurrentAttachments = p.CurrentAttachments;

			Description = p.Description;
			Customer = p.Customer;
			EMail = p.EMail;
			SAP = p.SAP;
			ToolPocket = p.ToolPocket;
			HolderMake = p.HolderMake;
			HolderCustNo = p.HolderCustNo;
			MachDBName = p.MachDBName;
			ToolDBName = p.ToolDBName;
			MaterialDBName = p.MaterialDBName;
			AltToolMake = p.AltToolMake;
			AltToolCat = p.AltToolCat;
			AltToolCat2 = p.AltToolCat2;
			AltToolInsertNo = p.AltToolInsertNo;
			AltToolGrade = p.AltToolGrade;

			// Arrays are copied element by element into this instance's own arrays, so later edits
			// to p do not show here. p's arrays need at least MaxCompareFiles entries, or this
			// throws part way with the earlier fields already copied.
			for (int i = 0; i < MaxCompareFiles; i++)
			{
				CompareFile[i] = p.CompareFile[i];
				CompareEnable[i] = p.CompareEnable[i];
				CompareXDist[i] = p.CompareXDist[i];
				CompareYDist[i] = p.CompareYDist[i];
				CompareMinSpeed[i] = p.CompareMinSpeed[i];
				CompareMaxSpeed[i] = p.CompareMaxSpeed[i];
			}
			CompareNormalPoint = p.CompareNormalPoint;

			AutoScaleToolMin = p.AutoScaleToolMin;
			AutoScaleToolMax = p.AutoScaleToolMax;
			AutoScaleWorkMin = p.AutoScaleWorkMin;
			AutoScaleWorkMax = p.AutoScaleWorkMax;
			AutoScaleCrossMin = p.AutoScaleCrossMin;
			AutoScaleCrossMax = p.AutoScaleCrossMax;
		}

		/// <summary>
		/// Saves the parameters to a .Net Xml stream writer.
		/// </summary>
		public void FileWrite(XmlTextWriter w)
		{
			// Two clones are taken: one is kept to restore afterwards and one is altered. Clone
			// gives a writable copy, so the separator can be changed without touching the culture
			// object in use.
			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			// Only the decimal separator changes, so a value such as 0.0001 is written with a dot
			// even under a locale that uses a comma.
			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			// No WriteStartDocument here: the element goes wherever the caller's writer currently
			// stands, so it can sit inside a larger document.
			w.WriteStartElement("", "DravevexParameters", "");
			w.WriteElementString("MachineType", MachineType.ToString());
			w.WriteElementString("ActiveChannel", ActiveChannel.ToString());
			w.WriteElementString("Bandwidth", Bandwidth.ToString());
			// The round-trip "o" format keeps full precision and the DateTimeKind, so a local time
			// carries its UTC offset. FileRead restores both with RoundtripKind.
			w.WriteElementString("Time", Time.ToString("o", System.Globalization.CultureInfo.InvariantCulture));
			w.WriteElementString("TorqueEnable", TorqueEnable.ToString());

			w.WriteElementString("CurrentSpeed_rpm", CurrentSpeed.ToString());
			// "R" gives a string that parses back to exactly the same double, so nothing is lost
			// to rounding on a save and reload.
			w.WriteElementString("CurrentChipload_m", CurrentChipload.ToString("R"));
			w.WriteElementString("CurrentFeedrate_mps", CurrentFeedrate.ToString("R"));
			w.WriteElementString("CurrentWidth_m", CurrentWidth.ToString("R"));
			w.WriteElementString("CurrentDOC_m", CurrentDOC.ToString("R"));
			w.WriteElementString("CurrentPlungeStepover_m", CurrentPlungeStepover.ToString("R"));
			w.WriteElementString("CurrentCondition", CurrentCondition);
			w.WriteElementString("CurrentNotes", CurrentNotes);
			w.WriteElementString("CurrentAttachments", CurrentAttachments);

			w.WriteElementString("Description", Description);
			w.WriteElementString("Customer", Customer);
			w.WriteElementString("EMail", EMail);
			w.WriteElementString("SAP", SAP);
			w.WriteElementString("ToolPocket", ToolPocket);
			w.WriteElementString("HolderMake", HolderMake);
			w.WriteElementString("HolderCustNo", HolderCustNo);
			w.WriteElementString("MachDBName", MachDBName);
			w.WriteElementString("ToolDBName", ToolDBName);
			w.WriteElementString("MaterialDBName", MaterialDBName);
			w.WriteElementString("AltToolMake", AltToolMake);
			w.WriteElementString("AltToolCat", AltToolCat);
			w.WriteElementString("AltToolCat2", AltToolCat2);
			w.WriteElementString("AltToolInsertNo", AltToolInsertNo);
			w.WriteElementString("AltToolGrade", AltToolGrade);

			// All 20 slots are written, empty ones included. Each carries an Index attribute, so
			// ReadCompare places it by index and not by element order.
			for (int i = 0; i < MaxCompareFiles; i++)
			{
				w.WriteStartElement("", "Compare", "");
				w.WriteAttributeString("Index", i.ToString());
				w.WriteElementString("File", CompareFile[i]);
				w.WriteElementString("Enable", CompareEnable[i].ToString());
				w.WriteElementString("XDist_mm", CompareXDist[i].ToString("R"));
				w.WriteElementString("YDist_mm", CompareYDist[i].ToString("R"));
				w.WriteElementString("MinSpeed_rpm", CompareMinSpeed[i].ToString());
				w.WriteElementString("MaxSpeed_rpm", CompareMaxSpeed[i].ToString());
				w.WriteEndElement();
			}
			w.WriteElementString("CompareNormalPoint", CompareNormalPoint.ToString());

			w.WriteElementString("AutoScaleToolMin_Hz", AutoScaleToolMin.ToString("R"));
			w.WriteElementString("AutoScaleToolMax_Hz", AutoScaleToolMax.ToString("R"));
			w.WriteElementString("AutoScaleWorkMin_Hz", AutoScaleWorkMin.ToString("R"));
			w.WriteElementString("AutoScaleWorkMax_Hz", AutoScaleWorkMax.ToString("R"));
			w.WriteElementString("AutoScaleCrossMin_Hz", AutoScaleCrossMin.ToString("R"));
			w.WriteElementString("AutoScaleCrossMax_Hz", AutoScaleCrossMax.ToString("R"));
			w.WriteEndElement();

			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
		}

		/// <summary>
		/// Restores the parameters from an Xml node. Unknown tags are skipped.
		/// </summary>
		/// <returns>0: read; -1: wrong node or a value that does not parse.</returns>
		public int FileRead(XmlNode Node)
		{
			// Checked before the culture is changed, so a wrong node returns -1 with nothing
			// altered.
			if (Node.Name != "DravevexParameters") return(-1);

			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			// ret becomes -1 on the first failed child, but the loop carries on, so one bad value
			// costs only its own field.
			int ret = 0;
			for (XmlNode node = Node.FirstChild; node != null; node = node.NextSibling)
			{
				// Each child has its own try, and the conversion runs before the assignment. A
				// failing value therefore leaves the field at its previous value, either the
				// default or what an earlier element set.
				try
				{
					string v = node.InnerText;
					// Tags not listed fall through the switch with no effect. A repeated tag
					// overwrites the earlier value, so the last one wins.
					switch (node.Name)
					{
						case "MachineType": MachineType = Convert.ToInt32(v); break;
						case "ActiveChannel": ActiveChannel = Convert.ToInt32(v); break;
						case "Bandwidth": Bandwidth = Convert.ToInt32(v); break;
						// RoundtripKind gives the parsed time the Kind that the "o" string
						// recorded; for example, a trailing Z yields a UTC time.
						case "Time": Time = DateTime.Parse(v, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind); break;
						case "TorqueEnable": TorqueEnable = Convert.ToInt32(v); break;
						case "CurrentSpeed_rpm": CurrentSpeed = Convert.ToInt32(v); break;
						case "CurrentChipload_m": CurrentChipload = ParseXML.GetDouble(v); break;
						case "CurrentFeedrate_mps": CurrentFeedrate = ParseXML.GetDouble(v); break;
						case "CurrentWidth_m": CurrentWidth = ParseXML.GetDouble(v); break;
						case "CurrentDOC_m": CurrentDOC = ParseXML.GetDouble(v); break;
						case "CurrentPlungeStepover_m": CurrentPlungeStepover = ParseXML.GetDouble(v); break;
						case "CurrentCondition": CurrentCondition = v; break;
						case "CurrentNotes": CurrentNotes = v; break;
						case "CurrentAttachments": CurrentAttachments = v; break;
						case "Description": Description = v; break;
						case "Customer": Customer = v; break;
						case "EMail": EMail = v; break;
						case "SAP": SAP = v; break;
						case "ToolPocket": ToolPocket = v; break;
						case "HolderMake": HolderMake = v; break;
						case "HolderCustNo": HolderCustNo = v; break;
						case "MachDBName": MachDBName = v; break;
						case "ToolDBName": ToolDBName = v; break;
						case "MaterialDBName": MaterialDBName = v; break;
						case "AltToolMake": AltToolMake = v; break;
						case "AltToolCat": AltToolCat = v; break;
						case "AltToolCat2": AltToolCat2 = v; break;
						case "AltToolInsertNo": AltToolInsertNo = v; break;
						case "AltToolGrade": AltToolGrade = v; break;
						// Compare children hold their own sub-elements, which ReadCompare handles;
						// any exception it throws lands in the catch below.
						case "Compare": ReadCompare(node); break;
						case "CompareNormalPoint": CompareNormalPoint = Convert.ToInt32(v); break;
						case "AutoScaleToolMin_Hz": AutoScaleToolMin = ParseXML.GetDouble(v); break;
						case "AutoScaleToolMax_Hz": AutoScaleToolMax = ParseXML.GetDouble(v); break;
						case "AutoScaleWorkMin_Hz": AutoScaleWorkMin = ParseXML.GetDouble(v); break;
						case "AutoScaleWorkMax_Hz": AutoScaleWorkMax = ParseXML.GetDouble(v); break;
						case "AutoScaleCrossMin_Hz": AutoScaleCrossMin = ParseXML.GetDouble(v); break;
						case "AutoScaleCrossMax_Hz": AutoScaleCrossMax = ParseXML.GetDouble(v); break;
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

		/// <summary>
		/// Fills one compare slot from a Compare element. A missing or non-numeric Index attribute
		/// throws, and FileRead's catch turns that into -1. An Index outside 0-19 is ignored
		/// without any error. Sub-elements are stored in document order, so if one fails, those
		/// before it in the same element have already been stored.
		/// </summary>
		private void ReadCompare(XmlNode Node)
		{
			int i = Convert.ToInt32(Node.Attributes["Index"].Value);
			if (i < 0 || i >= MaxCompareFiles) return;
			for (XmlNode node = Node.FirstChild; node != null; node = node.NextSibling)
			{
				switch (node.Name)
				{
					case "File": CompareFile[i] = node.InnerText; break;
					case "Enable": CompareEnable[i] = Convert.ToInt32(node.InnerText); break;
					case "XDist_mm": CompareXDist[i] = ParseXML.GetDouble(node.InnerText); break;
					case "YDist_mm": CompareYDist[i] = ParseXML.GetDouble(node.InnerText); break;
					case "MinSpeed_rpm": CompareMinSpeed[i] = Convert.ToInt32(node.InnerText); break;
					case "MaxSpeed_rpm": CompareMaxSpeed[i] = Convert.ToInt32(node.InnerText); break;
				}
			}
		}
	}
}
