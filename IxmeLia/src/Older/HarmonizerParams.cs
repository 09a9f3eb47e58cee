/*
 * Holds one project's settings and moves them between memory and two stored forms: an XML element
 * named HarmonizerParameters and a versioned binary record. The XML path writes every field except
 * QuickRecordOn by name and reads the fields back by name, so element order does not matter. The
 * binary path writes a fixed sequence headed by a version number, and the reader uses that number
 * to decide how far to read. Both XML methods swap the thread culture for a copy with a "."
 * decimal separator and restore the saved culture at the end. Copy takes every field from another
 * instance.
 */
namespace IxmeLia
{
	using System;
	using System.IO;
    using System.Xml;
	using System.Windows;
	using System.Threading;
	using System.Windows.Forms;
	using System.Globalization;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
    using System.Runtime.CompilerServices;

	/// <summary>
	/// Per-project settings: description, quick-save options, graph scales, recording setup, which
	/// channels are shown, and machine and tool identifiers.
	/// </summary>
	public class HarmonizerParams
	{
		public string Description;
		public string Customer;
		public string CustomerNo;

		public int QuickFileDuration;
		public string QuickFileName;
		public int QuickSaveOn;

		public int Graph1Scale;
		public double Graph1Max;
		public double Graph1Min;
		public int Graph2Scale;
		public double Graph2Max;
		public double Graph2Min;
		public int Graph1Divs;
		public int Graph1HDivs;
		public int Graph1HScale;
		public double Graph1HMin;
		public double Graph1HMax;
		public int Graph2Divs;

		public int RecordLooping;
		public int RecordFrequency;
		public double RecordTime;

		public int Graph1Log;
		public int QuickRecordOn;
		public double QuickFileSeconds;

		public int ShowA;
		public int ShowB;
		public int ShowC;

		public string MachMake;
		public string MachCustNo;
		public string MachSerial;
		public string HolderMake;
		public string ToolMake;
		public string ToolCustNo;
		public string ToolPocket;

		/// <summary>
		/// These are the defaults for a new project. The XML FileRead leaves a field unchanged when
		/// its element is absent, so a fresh object keeps these values for anything a file omits.
		/// For example, RecordFrequency stays 44100 when RecordFrequency_Hz is missing.
		/// </summary>
		public HarmonizerParams()
		{
			Description = "Project Description";
			Customer = "";
			CustomerNo = "";

			QuickFileDuration = 300;
			QuickFileName = "";
			QuickSaveOn = 0;

			Graph1Scale = 1;
			Graph1Max = 500.0;
			Graph1Min = 0.0;
			Graph2Scale = 1;
			Graph2Max = 100.0;
			Graph2Min = -100.0;
			Graph1Divs = 8;
			Graph1HScale = 1;
			Graph1HDivs = 10;
			Graph1HMin = 0.0;
			Graph1HMax = 10000.0;
			Graph2Divs = 5;

			RecordLooping = 0;
			RecordFrequency = 44100;
			RecordTime = 5.0;

			Graph1Log = 0;
			QuickRecordOn = 0;
			QuickFileSeconds = 30.0;

			ShowA = 1;
			ShowB = 0;
			ShowC = 0;

			MachMake = "";
			MachCustNo = "";
			MachSerial = "";
			HolderMake = "";
			ToolMake = "";
			ToolCustNo = "";
			ToolPocket = "";
		}

		/// <summary>
		/// Copies each field of hp one by one, including QuickRecordOn and the machine and tool
		/// identifiers that the binary methods do not store. hp must not be null.
		/// </summary>
		public void Copy(HarmonizerParams hp)
		{
			Description = hp.Description;
			Customer = hp.Customer;
			CustomerNo = hp.CustomerNo;

			QuickFileName = hp.QuickFileName;
			QuickFileDuration = hp.QuickFileDuration;
			QuickSaveOn = hp.QuickSaveOn;

			Graph1Scale = hp.Graph1Scale;
			Graph1Max = hp.Graph1Max;
			Graph1Min = hp.Graph1Min;
			Graph2Scale = hp.Graph2Scale;
			Graph2Max = hp.Graph2Max;
			Graph2Min = hp.Graph2Min;
			Graph1Divs = hp.Graph1Divs;
			Graph1HScale = hp.Graph1HScale;
			Graph1HDivs = hp.Graph1HDivs;
			Graph1HMax = hp.Graph1HMax;
			Graph1HMin = hp.Graph1HMin;
			Graph2Divs = hp.Graph2Divs;

			RecordLooping = hp.RecordLooping;
			RecordFrequency = hp.RecordFrequency;
			RecordTime = hp.RecordTime;

			Graph1Log = hp.Graph1Log;
			QuickRecordOn = hp.QuickRecordOn;
			QuickFileSeconds = hp.QuickFileSeconds;

			ShowA = hp.ShowA;
			ShowB = hp.ShowB;
			ShowC = hp.ShowC;

			MachMake = hp.MachMake;
			MachCustNo = hp.MachCustNo ;
			MachSerial = hp.MachSerial ;

			HolderMake = hp.HolderMake ;

			ToolMake = hp.ToolMake ;
			// QuickFileDuration is stored in whole seconds, while QuickFileSeconds is a double;
			// the two are saved under separate elements.
			ToolCustNo = hp.ToolCustNo ;
			ToolPocket = hp.ToolPocket ;
		}

		/// <summary>
		/// Writes one child element per field. Doubles use fixed decimals: three for RecordTime and
		/// QuickFileSeconds, and six for the graph limits. With the defaults, RecordTime becomes
		/// "5.000" and Graph1HMax becomes "10000.000000".
		/// </summary>
		public void FileWrite(System.Xml.XmlTextWriter w)
		{
			CultureInfo UCinfo = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo UCsave = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			UCinfo.NumberFormat.NumberDecimalSeparator = ".";
			// With this thread culture, ToString uses "." as the decimal separator whatever the
			// user's locale is, which matches what FileRead expects. The saved copy is put back
			// after the end element.
			Thread.CurrentThread.CurrentCulture = UCinfo;

			w.WriteStartElement("", "HarmonizerParameters", "");

			w.WriteElementString("Description", Description);
			w.WriteElementString("Customer", Customer);
			w.WriteElementString("CustomerNo", CustomerNo);

			w.WriteElementString("RecordLooping", RecordLooping.ToString());
			w.WriteElementString("RecordFrequency_Hz", RecordFrequency.ToString());
			w.WriteElementString("RecordTime_s", RecordTime.ToString("F3"));
			
			w.WriteElementString("QuickFileName", QuickFileName);
			w.WriteElementString("QuickSaveOn", QuickSaveOn.ToString());
			w.WriteElementString("QuickFileSeconds_s", QuickFileSeconds.ToString("F3"));
			w.WriteElementString("QuickFileDuration_s", QuickFileDuration.ToString());

			w.WriteElementString("Graph1Scale", Graph1Scale.ToString());
			w.WriteElementString("Graph1Max", Graph1Max.ToString("F6"));
			w.WriteElementString("Graph1Min", Graph1Min.ToString("F6"));
			w.WriteElementString("Graph1Divs", Graph1Divs.ToString());
			w.WriteElementString("Graph1Log", Graph1Log.ToString());
			w.WriteElementString("Graph1HScale", Graph1HScale.ToString());
			w.WriteElementString("Graph1HMax", Graph1HMax.ToString("F6"));
			w.WriteElementString("Graph1HMin", Graph1HMin.ToString("F6"));
			w.WriteElementString("Graph1HDivs", Graph1HDivs.ToString());
			w.WriteElementString("Graph2Scale", Graph2Scale.ToString());
			w.WriteElementString("Graph2Max", Graph2Max.ToString("F6"));
			w.WriteElementString("Graph2Min", Graph2Min.ToString("F6"));
			w.WriteElementString("Graph2Divs", Graph2Divs.ToString());

			w.WriteElementString("ShowA", ShowA.ToString());
			w.WriteElementString("ShowB", ShowB.ToString());
			w.WriteElementString("ShowC", ShowC.ToString());

			w.WriteElementString("MachMake", MachMake);
			w.WriteElementString("MachCustNo", MachCustNo);
			w.WriteElementString("MachSerial", MachSerial);

			w.WriteElementString("HolderMake", HolderMake);

			w.WriteElementString("ToolMake", ToolMake);
			w.WriteElementString("ToolCustNo", ToolCustNo);
			w.WriteElementString("ToolPocket", ToolPocket);

			w.WriteEndElement();

			Thread.CurrentThread.CurrentCulture = UCsave;
		}

		/// <summary>
		/// Returns 0 on success, 1 if any element failed to parse, and -1 if there is no
		/// HarmonizerParameters element at Index. Each element has its own try block, so one bad
		/// value does not stop the rest from loading.
		/// </summary>
		public int FileRead(XmlDocument Doc, int Index)
		{
			int Status = 0;

			CultureInfo UCinfo = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo UCsave = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			UCinfo.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = UCinfo;

			// GetElementsByTagName returns matching elements from the whole document in document
			// order, so Index picks the n-th HarmonizerParameters element counting from 0. If
			// there is only one such element, Index 1 gives Status -1.
			XmlNodeList MyNodes = Doc.GetElementsByTagName("HarmonizerParameters");

			if (MyNodes != null && MyNodes.Count > Index )
			{
				XmlNode n = MyNodes[Index].FirstChild;

				// A name that matches no case is passed over. When a name occurs twice, the later
				// element wins because the field is simply assigned again.
				for (; n != null; n = n.NextSibling)
				{
					try
					{
						switch ( n.Name )
						{
							case "Description":
								Description = n.InnerText;
								break;
							case "Customer":
								Customer = n.InnerText;
								break;
							case "CustomerNo":
								CustomerNo = n.InnerText;
								break;
							
							case "RecordLooping":
								// Convert.ToInt32 throws on empty, non-numeric or out-of-range
								// text such as "1.5" or "99999999999". The catch turns that into
								// Status 1, and the field keeps its old value.
								RecordLooping = Convert.ToInt32(n.InnerXml);
								break;
							case "RecordFrequency_Hz":
								RecordFrequency = Convert.ToInt32(n.InnerXml);
								break;
							case "RecordTime_s":
								RecordTime = ParseXML.GetDouble(n.InnerXml);
								break;
							
							case "QuickFileName":
								QuickFileName = n.InnerText;
								break;
							case "QuickSaveOn":
								QuickSaveOn = Convert.ToInt32(n.InnerXml);
								break;
							case "QuickFileSeconds_s":
								QuickFileSeconds = ParseXML.GetDouble(n.InnerXml);
								break;
							case "QuickFileDuration_s":
								QuickFileDuration = Convert.ToInt32(n.InnerXml);
								break;

							case "Graph1Scale":
								Graph1Scale = Convert.ToInt32(n.InnerXml);
								break;
							case "Graph1Max":
								Graph1Max = ParseXML.GetDouble(n.InnerXml);
								break;
							case "Graph1Min":
								Graph1Min = ParseXML.GetDouble(n.InnerXml);
								break;
							case "Graph1Divs":
								Graph1Divs = Convert.ToInt32(n.InnerXml);
								break;
							case "Graph1Log":
								Graph1Log = Convert.ToInt32(n.InnerXml);
								break;
							case "Graph1HScale":
								Graph1HScale = Convert.ToInt32(n.InnerXml);
								break;
							case "Graph1HMax":
								Graph1HMax = ParseXML.GetDouble(n.InnerXml);
								break;
							case "Graph1HMin":
								Graph1HMin = ParseXML.GetDouble(n.InnerXml);
								break;
							case "Graph1HDivs":
								Graph1HDivs = Convert.ToInt32(n.InnerXml);
								break;
							case "Graph2Scale":
								Graph2Scale = Convert.ToInt32(n.InnerXml);
								break;
							case "Graph2Max":
								Graph2Max = ParseXML.GetDouble(n.InnerXml);
								break;
							case "Graph2Min":
								Graph2Min = ParseXML.GetDouble(n.InnerXml);
								break;
							case "Graph2Divs":
								Graph2Divs = Convert.ToInt32(n.InnerXml);
								break;

				
							case "ShowA":
								ShowA = Convert.ToInt32(n.InnerXml);
								break;
							case "ShowB":
								ShowB = Convert.ToInt32(n.InnerXml);
								break;
							case "ShowC":
								ShowC = Convert.ToInt32(n.InnerXml);
								break;

							case "MachMake":
								MachMake = n.InnerText;
								break;
							case "MachCustNo":
								MachCustNo = n.InnerText;
								break;
							case "MachSerial":
								MachSerial = n.InnerText;
								break;

							case "HolderMake":
								HolderMake = n.InnerText;
								break;

							case "ToolMake":
								ToolMake = n.InnerText;
								break;
							case "ToolCustNo":
								ToolCustNo = n.InnerText;
								break;
							case "ToolPocket":
								ToolPocket = n.InnerText;
								break;
						}
					}
					catch
					{
						// Status only rises to 1 here, so any number of failures still returns 1.
						// The loop then goes on with the next sibling.
						Status = 1;
					}
				}
			}
			else
			{
				Status = -1;
			}

			// Makes sure that at least A or B is shown after loading, even when the element is
			// missing. In that case Status is -1.
			if (ShowA == 0 && ShowB == 0)
				ShowA = 1;

			Thread.CurrentThread.CurrentCulture = UCsave;

			return(Status);
		}

        /// <summary>
        /// The binary layout is versioned. Any new field must be appended at the end, along with a
        /// higher VersionNumber and a matching branch in FileRead.
        /// </summary>
        public void FileWrite(BinaryWriter bw)
		{
			string stemp = "Obsolete";
			// 1000003 is the newest layout the binary reader knows. The reader accepts 1000000 to
			// 1000100 as a header and reads the blocks gated at 1000001, 1000002 and 1000003.
			int VersionNumber = 1000003;

			bw.Write(VersionNumber);

			bw.Write(Description);
			// These placeholder strings keep the places of two older fields. Customer and
			// CustomerNo are not stored in the binary form.
			bw.Write(stemp);
			bw.Write(stemp);

			bw.Write(QuickFileName);
			bw.Write(QuickFileDuration);
			bw.Write(QuickSaveOn);

			// The binary form has no names, so this write order must match the read order exactly.
			// Graph1Divs and Graph2Divs come after Graph2Min, ahead of the horizontal-scale
			// fields.
			bw.Write(Graph1Scale);
			bw.Write(Graph1Max);
			bw.Write(Graph1Min);
			bw.Write(Graph2Scale);
			bw.Write(Graph2Max);
			bw.Write(Graph2Min);
			bw.Write(Graph1Divs);
			bw.Write(Graph2Divs);

			bw.Write(Graph1HScale);
			bw.Write(Graph1HMax);
			bw.Write(Graph1HMin);
			bw.Write(Graph1HDivs);

			bw.Write(RecordLooping);
			bw.Write(RecordFrequency);
			bw.Write(RecordTime);

			bw.Write(Graph1Log);
			bw.Write(QuickFileSeconds);

			// The record ends with ShowA, ShowB and ShowC. The machine and tool identifiers and
			// QuickRecordOn are not written, so after a binary load they keep whatever the reading
			// object already holds.
			bw.Write(ShowA);
			bw.Write(ShowB);
			bw.Write(ShowC);
		}

        /// <summary>
        /// A first int outside 1000000 to 1000100 is taken to be a file without a version header.
        /// The reader steps back four bytes so that the int is read again as the start of
        /// Description.
        /// </summary>
        public void FileRead(BinaryReader br)
		{
			int VersionNumber = br.ReadInt32();
			if (VersionNumber < 1000000 ||
				VersionNumber > 1000100)
			{
				// Seeking back needs a seekable base stream. The 999999 marker is below every
				// version threshold tested later.
				br.BaseStream.Seek(-(Int64)(sizeof(int)), SeekOrigin.Current);
				VersionNumber = 999999;
			}

			Description = br.ReadString();
			// The two placeholder strings are read and discarded so that the fields after them
			// stay aligned.
			br.ReadString();
			br.ReadString();

			// Files without a version header contain only the three strings. All other fields keep
			// their current values.
			if (VersionNumber >= 1000000)
			{
				QuickFileName = br.ReadString();
				QuickFileDuration = br.ReadInt32();
				QuickSaveOn = br.ReadInt32();
				Graph1Scale = br.ReadInt32();
				Graph1Max = br.ReadDouble();
				Graph1Min = br.ReadDouble();
				Graph2Scale = br.ReadInt32();
				Graph2Max = br.ReadDouble();
				Graph2Min = br.ReadDouble();
			}

			// Example: a version 1000001 file reads the first two blocks. It skips the
			// RecordLooping block, so those three fields keep their current values. It then falls
			// into the else branch below 1000003, which resets Graph1Log, QuickFileSeconds and the
			// Show flags.
			if (VersionNumber >= 1000001)
			{
				Graph1Divs = br.ReadInt32();
				Graph2Divs = br.ReadInt32();

				Graph1HScale = br.ReadInt32();
				Graph1HMax = br.ReadDouble();
				Graph1HMin = br.ReadDouble();
				Graph1HDivs = br.ReadInt32();
			}
			else
			{
				// Files older than 1000001 lack the horizontal-scale fields. Only Graph1HScale is
				// reset here; the other three keep their current values.
				Graph1HScale = 1;
			}

			if (VersionNumber >= 1000002)
			{
				RecordLooping = br.ReadInt32();
				RecordFrequency = br.ReadInt32();
				RecordTime = br.ReadDouble();
			}

			if (VersionNumber >= 1000003)
			{
				Graph1Log = br.ReadInt32();
				QuickFileSeconds = br.ReadDouble();
				QuickRecordOn = 0;

				ShowA = br.ReadInt32();
				ShowB = br.ReadInt32();
				ShowC = br.ReadInt32();
			} 
			else
			{
				Graph1Log = 0;
				// Older files get QuickFileSeconds 10.0, not the constructor's 30.0, and all three
				// Show flags are set to 1.
				QuickFileSeconds = 10.0;
				QuickRecordOn = 0;
				
				ShowA = 1;
				ShowB = 1;
				ShowC = 1;
			}
		}
	}
}
