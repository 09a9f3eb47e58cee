/*
 * Holds every parameter group of one project, along with measured data, channel settings and plot
 * ranges, and writes them all to a single XML file. SaveToFile first builds the whole document in
 * memory: the settings sections, then the data section unless only the setup is wanted, then a
 * DataIntegrity element holding 0. It then hashes that text, replaces the 0 with the hash and
 * writes the result to disk as UTF-8 without a byte-order mark.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Xml;

namespace IxmeLia
{
	public class DravevexProjectData
	{
		public DravevexParams P;
		public MachineParams Machine;
		public ToolParams Tool;
		public HolderParams[] Adapters;
		public HolderParams Holder;
		public MaterialParams Material;
		public CutParams Cut; 
		public DravevexData Data;
		public StabilityParams Stability;
		public ModalParams Modes;  //Tool support modes (Direct Stiffness / Mass / Damping)
		public ModalParams ArtifactDirect;
		public ModalParams ArtifactCross;
		public DravevexChannel[] Ch;
		public PlotRangeStruct[] Plot;
		//********************************************************
		public DravevexProjectData(DravevexParams DravevexP, MachineParams Ma, ToolParams Tl, 
													HolderParams[] Ad, HolderParams Hl, MaterialParams Mat, 
													CutParams Ct, DravevexData Dt, StabilityParams St, ModalParams Mo, 
													ModalParams ADr, ModalParams ACr, DravevexChannel[] C, PlotRangeStruct[] Pl)
		{
			P = DravevexP;
			Machine = Ma;
			Tool = Tl;
			Adapters = Ad;
			Holder = Hl;
			Material = Mat;
			Cut = Ct;
			Data = Dt;
			Stability = St;
			Modes = Mo;
			ArtifactDirect = ADr;
			ArtifactCross = ACr;
			Ch = C;
			Plot = Pl;
			return;
		}
		//********************************************************
		public int SaveToFile(string FileName, int SetupOnly, int TierToUse)
		{
			int loop_counter;

			//Setup Save String
			//----------------------------------------
			StringBuilder SaveBuilder = new StringBuilder();
			StringWriter SaveFile = new StringWriter(SaveBuilder);
			XmlTextWriter SaveWriter = new XmlTextWriter(SaveFile);

			// The FileWrite calls format numbers with the current culture, so a copy using '.' as
			// the decimal separator is installed here. The saved culture is put back before each
			// return.
			System.Globalization.CultureInfo save = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo culture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			culture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = culture;	

			SaveWriter.Formatting = Formatting.Indented;
			SaveWriter.Namespaces = false;

			SaveWriter.WriteStartDocument();
			SaveWriter.WriteStartElement("","DravevexDataFile","");
			
			//Settings File
			for(loop_counter=0; loop_counter<3; loop_counter++)
			{
				
				if(loop_counter == 0)
				{
					//Combined Holders
					P.FileWrite(SaveWriter);
					Machine.FileWrite(SaveWriter);
					// Adapters needs at least four entries. Only those with a non-empty
					// HolderNumber are written, named AdapterParameters1 to AdapterParameters4 by
					// slot.
					for(int j=0; j<4; j++)
					{
						if(Adapters[j].HolderNumber.Length > 0)
						{
							Adapters[j].FileWrite(SaveWriter, "AdapterParameters" + (j + 1).ToString());
						}
					}
					Holder.FileWrite(SaveWriter, "HolderParameters");
					Tool.FileWrite(SaveWriter);
					Material.FileWrite(SaveWriter);
					Cut.FileWrite(SaveWriter);
					Stability.FileWrite(SaveWriter);
					for(int j=0; j<6; j++)
					{
						Ch[j].FileWrite(SaveWriter, j);
					}

					//Plot Ranges
					SaveWriter.WriteStartElement("","PlotRanges","");
					// Plot needs at least 31 entries; ranges 0 to 13 and 28 to 30 are saved, 17 in
					// all.
					for(int j=0; j<14; j++)
					{
						Plot[j].FileWrite(SaveWriter);
					}
					for(int j=28; j<=30; j++)
					{
						Plot[j].FileWrite(SaveWriter);
					}
					SaveWriter.WriteEndElement();

					//Modal Parameters
					Modes.FileWrite(SaveWriter);
					ArtifactDirect.FileWrite(SaveWriter, "ArtifactModalParameters");
					ArtifactCross.FileWrite(SaveWriter, "ArtifactModalCrossParameters");

					//Set Enabled States
					for(int j=0; j<6; j++)
					{
						// Channel enable flags are copied into Data during pass 0, so that
						// Data.FileWrite in pass 1 sees the current settings.
						Data.Enable[j] = Ch[j].Enable;
					}
				}
				if((SetupOnly==0) && (loop_counter == 1))
				{
					//Data
					Data.FileWrite(SaveWriter, TierToUse);
				}
			}
			// Placeholder that is replaced by the hash once the text is complete.
			SaveWriter.WriteElementString("DataIntegrity","0");
			SaveWriter.WriteEndElement();
			SaveWriter.Flush();
			SaveFile.Flush();
			SaveWriter.Close();
			SaveFile.Close();
			try
			{
				// The file is opened inside the try, so a bad path is reported as a save error.
				// The StringWriter declares utf-16, so that declaration is changed to utf-8 to
				// match this writer before hashing.
				XmlTextWriter SaveWriter2 = new XmlTextWriter(FileName, new UTF8Encoding(false));
				
				//Compute MD5 checksum for file
				SaveBuilder.Replace("utf-16", "utf-8");
				// The hash covers the text with DataIntegrity still set to 0, so verifying a file
				// means putting that 0 back first.
				string checksum = Crypto.GetMd5Hash(SaveBuilder.ToString());
				SaveBuilder.Replace("<DataIntegrity>0", "<DataIntegrity>" + checksum);
				
				// WriteRaw writes the prepared text exactly as it stands.
				SaveWriter2.WriteRaw(SaveBuilder.ToString());

				SaveWriter2.Flush();
				SaveWriter2.Close();
			}
			catch(IOException e)
			{
				// The inner exception's message, when there is one, is added to the report.
				string err = "";
				if(e.InnerException != null && e.InnerException.Message != null)
				{
					err = e.InnerException.Message;
				}
				MessageBox.Show("IOException: " + e.Message + "\r\n" + err, "File Save Error!", MessageBoxButtons.OK);
				System.Threading.Thread.CurrentThread.CurrentCulture= save;
				return(-1);
			}
			catch
			{
				MessageBox.Show("Unable to save to: " + FileName, "File Save Error!", MessageBoxButtons.OK);
				System.Threading.Thread.CurrentThread.CurrentCulture= save;
				return(-1);
			}
			System.Threading.Thread.CurrentThread.CurrentCulture= save;
			return(0);
		}
	}
}
