/*
 * Holds one set of settings (description, customer, machine and tool details, recording rate and
 * time, quick-save options, axis ranges for two graphs and four compare-file paths) and moves it
 * to and from XML and a versioned binary layout. The constructor supplies defaults. The XML reader
 * only overwrites fields whose elements it finds. The XML pair writes and reads one
 * HarmonizerParameters element, with '.' forced as the thread culture's decimal separator while it
 * runs. The binary pair writes a version marker first, so the reader can tell which field groups
 * an older stream contains.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows;
using System.Globalization;
using System.Threading;

namespace IxmeLia
{
	 public class HarmonizerParams
	 {
		  public string Description;
		  public string Customer;
		  public string CustomerNo;
		  public string EMail;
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
		  public int DisplayHarmonics;
		  public string MachMake;
		  public string MachCustNo;
		  public string MachSerial;
		  public string HolderMake;
		  public string HolderCutNo;
		  public string ToolMake;
		  public string ToolCustNo;
		  public string ToolPocket;
		  public string MaterialMake;
		  public string DravevexOverlay;

		  /// <summary>
		  /// The shown code always uses four slots: the constructor allocates them, and Copy and
		  /// both XML methods index 0 to 3 directly, so a shorter array throws
		  /// IndexOutOfRangeException.
		  /// </summary>
		  public string[] CompareFile;

		  /// <summary>
		  /// These values are the fallback for the XML reader, because FileRead(XmlDocument) leaves
		  /// untouched any field whose element is absent. Reading into a new instance therefore
		  /// yields these defaults for missing elements.
		  /// </summary>
		  public HarmonizerParams()
		  {
				Description = "Project Description";
				Customer = "";
				CustomerNo = "";
				EMail = "";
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
				RecordTime = 2.0;
				Graph1Log = 0;
				QuickRecordOn = 0;
				QuickFileSeconds = 30.0;
				ShowA = 1;
				ShowB = 1;
				ShowC = 1;
				DisplayHarmonics = 10;
				MachMake = "";
				MachCustNo = "";
				MachSerial = "";
				HolderMake = "";
				ToolMake = "";
				ToolCustNo = "";
				ToolPocket = "";
				MaterialMake = "";
				DravevexOverlay = "";
				CompareFile = new string[4];
				for (int i = 0; i < 4; i++)
				{
					 CompareFile[i] = "";
				}
		  }

		  /// <summary>
		  /// Assigns from hp field by field. CompareFile is filled element by element into this
		  /// instance's own array, so the two objects do not share it afterwards. hp must not be
		  /// null, and its CompareFile needs at least four entries.
		  /// </summary>
		  public void Copy(HarmonizerParams hp)
		  {
				Description = hp.Description;
				Customer = hp.Customer;
				CustomerNo = hp.CustomerNo;
				EMail = hp.EMail;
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
				DisplayHarmonics = hp.DisplayHarmonics;
				ShowA = hp.ShowA;
				ShowB = hp.ShowB;
				ShowC = hp.ShowC;
				MachMake = hp.MachMake;
				MachCustNo = hp.MachCustNo;
				MachSerial = hp.MachSerial;
				HolderMake = hp.HolderMake;
				ToolMake = hp.ToolMake;
				ToolCustNo = hp.ToolCustNo;
				ToolPocket = hp.ToolPocket;
				MaterialMake = hp.MaterialMake;
				DravevexOverlay = hp.DravevexOverlay;
				for (int i = 0; i < 4; i++)
				{
					 CompareFile[i] = hp.CompareFile[i];
				}

		  }

		  public void FileWrite(XmlTextWriter w)
		  {
				// Takes two clones: ci is changed to use '.' as the decimal separator, and
				// currentCI keeps the caller's culture to put back at the end. Without the switch,
				// a culture using ',' would write 2,000 instead of 2.000.
				CultureInfo ci = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
				CultureInfo currentCI = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
				ci.NumberFormat.NumberDecimalSeparator = ".";
				Thread.CurrentThread.CurrentCulture = ci;

				w.WriteStartElement("", "HarmonizerParameters", "");
				w.WriteElementString("Description", Description);
				w.WriteElementString("Customer", Customer);
				w.WriteElementString("CustomerNo", CustomerNo);
				w.WriteElementString("EMail", EMail);
				w.WriteElementString("RecordLooping", RecordLooping.ToString());
				w.WriteElementString("RecordFrequency_Hz", RecordFrequency.ToString());
				// F3 fixes three decimals, so the default RecordTime of 2.0 is written as 2.000;
				// the F6 range values below give 500.000000 for the default Graph1Max.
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
				w.WriteElementString("DisplayHarmonics", DisplayHarmonics.ToString());
				w.WriteElementString("MachMake", MachMake);
				w.WriteElementString("MachCustNo", MachCustNo);
				w.WriteElementString("MachSerial", MachSerial);
				w.WriteElementString("HolderMake", HolderMake);
				w.WriteElementString("ToolMake", ToolMake);
				w.WriteElementString("ToolCustNo", ToolCustNo);
				w.WriteElementString("ToolPocket", ToolPocket);
				w.WriteElementString("MaterialMake", MaterialMake);
				w.WriteElementString("DravevexOverlay", DravevexOverlay);
				// The four compare paths are written as separately named elements, and these names
				// must match the cases in FileRead.
				w.WriteElementString("CompareFile0", CompareFile[0]);
				w.WriteElementString("CompareFile1", CompareFile[1]);
				w.WriteElementString("CompareFile2", CompareFile[2]);
				w.WriteElementString("CompareFile3", CompareFile[3]);
				w.WriteEndElement();

				// Restores the caller's culture, so the '.' separator only applies while this
				// element is written.
				Thread.CurrentThread.CurrentCulture = currentCI;

		  }  // end of FileWrite(XmlTextWriter w)

		  /// <summary>
		  /// Loads the Index-th HarmonizerParameters element (zero-based, in document order) into
		  /// this instance. It returns 0 when every recognised child converted, and 1 when at least
		  /// one failed; that field keeps its previous value and the walk carries on. It returns -1
		  /// when the document has fewer than Index+1 such elements, and then no field is read.
		  /// </summary>
		  public int FileRead(XmlDocument Doc,int Index)
		  {
				int Result = 0;

				CultureInfo ci = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
				CultureInfo currentCI = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
				ci.NumberFormat.NumberDecimalSeparator = ".";
				Thread.CurrentThread.CurrentCulture = ci;

				// GetElementsByTagName finds matching elements at any depth, not only directly
				// under the root.
				XmlNodeList nodes = Doc.GetElementsByTagName("HarmonizerParameters");
				if (nodes != null && nodes.Count > Index)
				{
					 XmlNode n;
					 n = nodes[Index].FirstChild;
					 // Visits every child node, including whitespace or comment nodes, whose names
					 // match no case and are skipped. Unknown element names are ignored, and for a
					 // repeated element the last one wins.
					 while (n != null)
					 {
						  try
						  {
								switch (n.Name)
								{
								case "Description":
									// InnerText returns the unescaped text, so a description
									// written as "A & B" comes back as "A & B".
									Description = n.InnerText;
									break;
								case "Customer":
									Customer = n.InnerText;
									break;
								case "CustomerNo":
									CustomerNo = n.InnerText;
									break;
								case "EMail":
									EMail = n.InnerText;
									break;
								case "RecordLooping":
									// Integers are read from InnerXml. Convert.ToInt32 throws on
									// empty or non-integer text, and the catch below turns that
									// into Result 1.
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
								case "DisplayHarmonics":
									DisplayHarmonics = Convert.ToInt32(n.InnerXml);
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
								case "MaterialMake":
									MaterialMake = n.InnerText;
									break;
								case "DravevexOverlay":
									DravevexOverlay = n.InnerText;
									break;
								case "CompareFile0":
									CompareFile[0] = n.InnerText;
									break;
								case "CompareFile1":
									CompareFile[1] = n.InnerText;
									break;
								case "CompareFile2":
									CompareFile[2] = n.InnerText;
									break;
								case "CompareFile3":
									CompareFile[3] = n.InnerText;
									break;
								}
						  }
						  catch
						  {
								// Only records the failure, so one bad element does not stop the
								// remaining siblings from loading.
								Result = 1;
						  }
						  n = n.NextSibling;
					 }
				}
				else
				{
					 Result = -1;
				}

				// This runs even when Result is -1: if both ShowA and ShowB are 0, ShowA is set
				// back to 1, so a loaded set never has both at 0. ShowC is not checked.
				if (ShowA == 0 && ShowB == 0)
				{
					 ShowA = 1;
				}

				Thread.CurrentThread.CurrentCulture = currentCI;

				return Result;
		  }  // end of  FileRead(XmlDocument

		  /// <summary>
		  /// Writes the 1000003 layout: the marker, then Description, then two "Obsolete" filler
		  /// strings in slots the reader skips, then the numeric fields in the exact order
		  /// FileRead(BinaryReader) expects. Customer, machine, tool, material and compare-file
		  /// fields are not in this layout. BinaryWriter.Write(string) throws on null, so
		  /// Description and QuickFileName must be set.
		  /// </summary>
		  public void FileWrite(BinaryWriter bw)
		  {
				string s = "Obsolete";
				int i = 1000003;
				bw.Write(i);
				bw.Write(Description);
				bw.Write(s);
				bw.Write(s);
				bw.Write(QuickFileName);
				bw.Write(QuickFileDuration);
				bw.Write(QuickSaveOn);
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
				bw.Write(ShowA);
				bw.Write(ShowB);
				bw.Write(ShowC);
		  }

		  /// <summary>
		  /// Each higher marker adds one group of fields after the previous groups. The groups are
		  /// read strictly in sequence, so their order must match what FileWrite(BinaryWriter)
		  /// produces.
		  /// </summary>
		  public void FileRead(BinaryReader br)
		  {
				int i = br.ReadInt32();
				// A first int outside 1000000..1000100 is taken as the start of an unmarked
				// stream. The reader rewinds four bytes so that Description is read from the
				// beginning, and treats the stream as 999999, which reads only the three leading
				// strings. This rewind needs a seekable stream.
				if (i < 1000000 || i > 1000100)
				{
					 br.BaseStream.Seek(-4, SeekOrigin.Current);
					 i = 999999;
				}
				Description = br.ReadString();
				br.ReadString();
				br.ReadString();
				// Example: marker 1000001 reads this group and the next one. It skips the 1000002
				// group, so RecordLooping, RecordFrequency and RecordTime keep their current
				// values, and it takes the else branch of the 1000003 group. Markers from 1000004
				// up to 1000100 are read as 1000003.
				if (i >= 1000000)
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
				if (i >= 1000001)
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
					 // Layouts before 1000001 carry no horizontal scale, so Graph1HScale is reset
					 // to 1 rather than kept.
					 Graph1HScale = 1;
				}
				if (i >= 1000002)
				{
					 RecordLooping = br.ReadInt32();
					 RecordFrequency = br.ReadInt32();
					 RecordTime = br.ReadDouble();
				}
				if (i >= 1000003)
				{
					 Graph1Log = br.ReadInt32();
					 QuickFileSeconds = br.ReadDouble();
					 // QuickRecordOn is never stored in this layout and is reset to 0 in both
					 // branches.
					 QuickRecordOn = 0;
					 ShowA = br.ReadInt32();
					 ShowB = br.ReadInt32();
					 ShowC = br.ReadInt32();
				}
				else
				{
					 // These are the defaults for streams before 1000003. QuickFileSeconds becomes
					 // 10.0 here, not the constructor's 30.0.
					 Graph1Log = 0;
					 QuickFileSeconds = 10.0;
					 QuickRecordOn = 0;
					 ShowA = 1;
					 ShowB = 1;
					 ShowC = 1;
				}
		  }  // end of FileRead(BinaryReader br)

	 }  // end of HarmonizerParams class

}
