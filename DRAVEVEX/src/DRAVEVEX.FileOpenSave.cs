/*
 * Runs the File menu of the DRAVEVEX form: new, clear, open, open setup, save new, save, save as
 * and save setup. Opening goes through FileOpen. It checks the file's integrity tag, then parses
 * the XML into fresh parameter objects under a period-decimal culture. It then refreshes the form
 * through SetMachineType, CheckDataForErrors and ShowNewMaxPlot. Saving goes through FileSave,
 * which bundles every parameter object into a DravevexProjectData and writes it, while IxroTraSave
 * and GenerateFileName build automatic names from preferences. Modified is checked before anything
 * replaces the document, and a successful load or save resets Modified and ModifiedData to 0.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.IO;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

using System.Data.SqlClient;



namespace IxmeLia
{
	public partial class DRAVEVEX : Form
	{
		/// <summary>
		/// Starts a new document by replacing every parameter object, then loading a setup template
		/// chosen through the splash dialog.
		/// </summary>
		private void menuFileNew_Click(object sender, System.EventArgs e)
		{
			// A pending change is saved through IxroTraSave without asking. With no automatic
			// naming that shows a save dialog, and the reset below goes ahead whatever IxroTraSave
			// returns.
			if (Modified == 1) IxroTraSave();
			P = new DravevexParams();
			Machine = new MachineParams();
			Tool = new ToolParams();
			Holder = new HolderParams();
			Material = new MaterialParams();
			Cut = new CutParams();
			Data = new DravevexData();
			Stability = new StabilityParams();
			Modes = new ModalParams();
			ArtifactDirect = new ModalParams();
			ArtifactCross = new ModalParams();
			// Six channel slots are always created, matching the six axes the plot code loops
			// over, and only the first is enabled.
			Ch = new DravevexChannel[6];
			for (int i = 0; i < 6; i++) Ch[i] = new DravevexChannel();

			Ch[0].Enable = 1;

			// Plot holds per-plot range settings indexed by plot number, so TotalPlots must cover
			// every number ShowNewMaxPlot is called with.
			Plot = new PlotRangeStruct[TotalPlots];
			for (int i=0; i<TotalPlots; i++)
        Plot[i] = new PlotRangeStruct();

			// The splash dialog is modal. Its DefaultFileName becomes the setup template loaded
			// below, and ShutDown 1 closes the main form instead.
			DlgSplash dlg = new DlgSplash();
			dlg.ParentForm = this;
			dlg.InstallYear = InstallYear;
			dlg.Prefs = Prefs;
			dlg.Timeout = 40;
			Assembly a = Assembly.GetExecutingAssembly();
			dlg.Icon  = new System.Drawing.Icon(a.GetManifestResourceStream("IxmeLia.MillMax.ico"));
			dlg.ShowDialog();

			if (dlg.ShutDown == 1) 
			{
				this.Close();
				return;
			}

			// Loads setup only (SetupOnly 1) and leaves the recent-files list alone (IgnoreRecent
			// 1). A missing file or a refused check returns before any object is touched, so the
			// fresh objects from above stay.
			FileOpen(dlg.DefaultFileName, 1, 1);
			// A successful FileOpen points CurrentDirectory at the template's folder, so it is
			// reset here to the data directory, or to the artifact directory below.
			CurrentDirectory = Prefs.DataDirectory;
			dlg.Dispose();

			if (Holder.ToolStyle == "Artifact") CurrentDirectory = Prefs.ArtifactDirectory;

			ModifyForDataCollector();
			// An empty FileName marks the document as unnamed, which makes Save either open a
			// dialog or ask for SAVE NEW.
			FileName = "";
			SetMachineType(P.MachineType);

			// All three cached results are invalidated, so ShowNewMaxPlot(0) recomputes lobes,
			// Rentero charts and receptance coupling from the new objects.
			NeedToCalcLobes = true;
			NeedToCalcRentero = true;
			NeedToCalcRC = true;

			SetDataTier(Data);
			ShowNewMaxPlot(0);
			DaqSetup();

			if (NewDAQ.IsConnected) NewDAQ.ConfigureSimModule(true, false);
		}
		/// <summary>
		/// Keeps the whole setup (P, machine, tool, holder, material, cut, stability, channels) and
		/// drops only the measured data and the three modal sets, so a new measurement can be taken
		/// with the same setup.
		/// </summary>
		private void menuFileClear_Click(object sender, System.EventArgs e)
		{

			if (Modified == 1) IxroTraSave();
			Data = new DravevexData();
			Modes = new ModalParams();
			ArtifactDirect = new ModalParams();
			ArtifactCross = new ModalParams();
			FileName = "";
			SetMachineType(P.MachineType);

			NeedToCalcLobes = true;
			NeedToCalcRentero = true;
			NeedToCalcRC = true;

			ShowNewMaxPlot(0);
		}
		private void menuFileOpen_Click(object sender, System.EventArgs e)
		{
			int i = 0;

			if (Modified == 1) IxroTraSave();

			if (i == 0) FileOpen("", 0, 0);

			DaqSetup();

			if (NewDAQ.IsConnected) NewDAQ.ConfigureSimModule(true, false);
		}
		private void menuOpenSetup_Click(object sender, System.EventArgs e)
		{
			if (Modified == 1)
			{
				if (FileModified() == 1) return;			// Don't open new file if this one is still not saved.
			}
			// SetupOnly 1 reads the file's setup and replaces Data with a synthetic response
			// instead of the file's measurement. IgnoreRecent 0 still records the file in the
			// recent list.
			FileOpen("", 1, 0);
			DaqSetup();
			if (NewDAQ.IsConnected) NewDAQ.ConfigureSimModule(true, false);
		}

		/// <summary>
		/// Returns 0 when a file was loaded. Returns -1 on a cancelled dialog, a missing file, a
		/// refused integrity check, unparsable XML, or a file whose kind was not recognised or
		/// whose import was declined. An empty FileName opens a dialog. SetupOnly 1 keeps the
		/// file's setup but builds placeholder data, and IgnoreRecent 1 leaves the recent-files
		/// list alone.
		/// </summary>
		private int FileOpen(string FileName, int SetupOnly, int IgnoreRecent)
		{
			string ss = FileName;		// If user chooses legacy HR4 file and cancels convert, revert to this file name
			int i;
			int Legacy = 0;

			if (FileName == null || FileName == "") 
			{
				OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
				if (SetupOnly == 0) 
				{
					OpenFileDialog1.Title = "DRAVEVEX Speed Cast - Open File";
					OpenFileDialog1.Filter = "DRAVEVEX Data Files (*.dravevex)|*.dravevex|IxmeLia Data Files (*.dravevex;*.hr4;*.spin;*.xml)|*.dravevex;*.hr4;*.spin;*.xml|All files (*.*)|*.*";

					OpenFileDialog1.InitialDirectory = CurrentDirectory;
				}
				else 
				{
					OpenFileDialog1.Title = "DRAVEVEX Speed Cast - Open Setup Parameters";
					OpenFileDialog1.Filter = "DRAVEVEX Setup Files (*.dravevex)|*.dravevex|IxmeLia Data Files (*.dravevex;*.hr4;*.spin;*.xml)|*.dravevex;*.hr4;*.spin;*.xml|All files (*.*)|*.*";
					OpenFileDialog1.InitialDirectory = CurrentDirectory;
				}


				OpenFileDialog1.FilterIndex = 0;
				OpenFileDialog1.RestoreDirectory = true;

				if (OpenFileDialog1.ShowDialog() != DialogResult.OK) return -1;
				FileName = OpenFileDialog1.FileName;

			}

			// Also catches a name passed in by a caller, such as the splash default, that no
			// longer exists.
			if (File.Exists(FileName) == false) 
			{
				return(-1);
			}

			bool ok = false;
			if (LicenseDRAVEVEX == 1 && LicenseDC == 1)
			{
				ok = true;		// Skip the file integrity check if illegal key was loaded
			}
			else if (File.ReadAllText(FileName) is string Text && Text.IndexOf("<DravevexDataFile") < 0
				&& (Text.Contains("<HarmonizerDataFile") || Text.Contains("<SpinScopeDataFile") || Text.Contains("<MilsimDataFile")))
			{
				ok = true;		// Harmonizer, SpinScope and MilSim files carry no integrity tag; only their machine, holder, tool and material are read
			}
			else
			{
				try
				{
					// Native files must carry a <DataIntegrity> element that starts within the
					// last 100 characters. A file shorter than 100 characters makes IndexOf throw,
					// lands in the catch and is refused.
					StreamReader FIN = new StreamReader(FileName);
					string file = FIN.ReadToEnd();
					FIN.Close();
					FIN.Dispose();
					
					int TagIndex = file.IndexOf("<DataIntegrity>", file.Length - 100);
					if (TagIndex > 0)
					{
						string HashNum = file.Substring(TagIndex + 15, 32);
						// Rebuilds the text in the form it had when hashed: everything up to and
						// including the 15-character tag, then "0", then the rest after the 32
						// stored characters. The stored 32 characters must equal Crypto.GetMd5Hash
						// of that text.
						file = file.Substring(0, TagIndex + 15) + "0" + file.Substring(TagIndex + 47, file.Length - (TagIndex + 47)); 
						
						string hashOfFile = Crypto.GetMd5Hash(file); 
					
						if (HashNum.CompareTo(hashOfFile) == 0)
						{
							ok = true;
						}
					}
				}
				catch
				{
					ok = false;
				}
			}

			// The refusal happens before any parameter object is replaced, so the current document
			// stays intact.
			if (ok == false)
			{
				MessageBox.Show("Data Integrity Error", "Unable to Open File");
				return -1;
			}

			// With XmlResolver set to null, the parser does not fetch external resources
			// referenced by the file.
			XmlDocument DataFile = new XmlDocument(); 
			DataFile.XmlResolver = null;
			XmlNodeList Params;
			XmlNode nodey;
			int Err = 0;
			try 
			{
				// Err doubles as a success flag. It becomes 1 only when Load parses the file, and
				// a parse exception leaves it 0, so the method drops to the final return -1.
				DataFile.Load(FileName);
				Err = 1;
			}
			catch
			{
			}

			if (Err == 1)			// XML Format
			{
				// t2 keeps an untouched copy of the caller's culture, which the return paths below
				// put back.
				CultureInfo t1 = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
				CultureInfo t2 = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
				t1.NumberFormat.NumberDecimalSeparator = ".";			// Numbers in the data files use a period as decimal separator
				Thread.CurrentThread.CurrentCulture = t1;

				// Legacy records which kind of file was recognised: 1 for a DravevexDataFile root,
				// 2, 3 or 4 for the imports further down, 0 for none.
				Params = DataFile.GetElementsByTagName("DravevexDataFile");
				if (Params.Count != 0) 
				{
					Legacy = 1;

					// Each section is read from the first element with its tag. A missing section
					// leaves a freshly constructed default object, never the previous document's
					// values.
					Params = DataFile.GetElementsByTagName("DravevexParameters");
					P = new DravevexParams();
					if (Params.Count != 0) P.FileRead(Params[0]);

					// Channel elements are named Channel1..Channel6 for slots 0..5, and the slot
					// index is passed on to FileRead.
					for (i=0; i<6; i++) 
					{
						Ch[i] = new DravevexChannel();
						if (i == 0) Params = DataFile.GetElementsByTagName("Channel1");
						if (i == 1) Params = DataFile.GetElementsByTagName("Channel2");
						if (i == 2) Params = DataFile.GetElementsByTagName("Channel3");
						if (i == 3) Params = DataFile.GetElementsByTagName("Channel4");
						if (i == 4) Params = DataFile.GetElementsByTagName("Channel5");
						if (i == 5) Params = DataFile.GetElementsByTagName("Channel6");
						if (Params.Count != 0) Ch[i].FileRead(Params[0], i);
					} // end channels

					Tool = new ToolParams();
					Params = DataFile.GetElementsByTagName("ToolParameters");
					if (Params.Count != 0) Tool.FileRead(Params[0]);

					// Adapter slots 0..3 read AdapterParameters1..AdapterParameters4. The Adapters
					// array itself is not recreated, so it must already hold four entries.
					for (i=0; i<4; i++)
					{
						Adapters[i] = new HolderParams();
						Params = DataFile.GetElementsByTagName("AdapterParameters" + (i + 1));
						if (Params.Count != 0) Adapters[i].FileRead(Params[0]);
					}
					
					Holder = new HolderParams();
					Params = DataFile.GetElementsByTagName("HolderParameters");
					if (Params.Count != 0) Holder.FileRead(Params[0]);

					Material = new MaterialParams();
					Params = DataFile.GetElementsByTagName("MaterialParameters");
					if (Params.Count != 0) Material.FileRead(Params[0]);

					Machine = new MachineParams();
					Params = DataFile.GetElementsByTagName("MachineParameters");
					if (Params.Count != 0) Machine.FileRead(Params[0]);

					Cut = new CutParams();
					Params = DataFile.GetElementsByTagName("CuttingParameters");
					if (Params.Count != 0) Cut.FileRead(Params[0]);

					Stability = new StabilityParams();
					Params = DataFile.GetElementsByTagName("StabilityParameters");
					if (Params.Count != 0) Stability.FileRead(Params[0]);

					// Now load in the PlotRanges

					Params = DataFile.GetElementsByTagName("PlotRanges");
					if (Params.Count != 0) 
					{
						nodey = Params[0].FirstChild;
						i = 0;
						while (nodey != null)
						{
							// Plot entries are read in place, not recreated, so a plot with no
							// PlotRange element keeps its previous range. Example: 17 PlotRange
							// children fill 0..13 and 28..30. An 18th finds i at 31 and is
							// ignored.
							if (nodey.Name == "PlotRange" && i <= 30)
							{
								Plot[i].FileRead(nodey);
								i++;
								if (i == 14) i = 28;		// Skip to Artifacts PLOT RANGES
							}
							nodey = nodey.NextSibling;
						}
					}
					
					Modes = new ModalParams();
					// The mode arrays are set to null explicitly, so a file without
					// ModalParameters leaves no fitted modes. ShowNewMaxPlot tests these arrays
					// for null.
					Modes.XModes = null;
					Modes.YModes = null;
					Modes.ZModes = null;
					Params = DataFile.GetElementsByTagName("ModalParameters");
					if (Params.Count != 0) Modes.FileRead(Params[0]);

					ArtifactDirect = new ModalParams();
					ArtifactDirect.XModes = null;
					ArtifactDirect.YModes = null;
					ArtifactDirect.ZModes = null;
					ArtifactCross = new ModalParams();
					ArtifactCross.XModes = null;
					ArtifactCross.YModes = null;
					ArtifactCross.ZModes = null;

					Params = DataFile.GetElementsByTagName("ArtifactModalParameters");				// Modes for Direct Excitation
					if (Params.Count != 0) ArtifactDirect.FileRead(Params[0]);
					Params = DataFile.GetElementsByTagName("ArtifactModalCrossParameters");			// Modes for Cross Excitation
					if (Params.Count != 0) ArtifactCross.FileRead(Params[0]);

				} 

				if (Legacy == 1) 
				{
					if (SetupOnly == 0) 
					{
						Data = new DravevexData();

						Params = DataFile.GetElementsByTagName("DravevexData");
						int n=0;
						int ndata=0;
						ndata = 1;
						n = 0;
    
						if (Params.Count != 0) Data.FileRead(Params[0], ndata, n);
					}
					else 
					{
						Data = new DravevexData();

						// With setup only, measured data is replaced by one synthetic
						// single-degree-of-freedom response per channel. It is stored as
						// interleaved pairs in ComplexG (real at 2*xfr, imaginary at 2*xfr+1) with
						// zero coherence. ComplexG must hold 2*FRF_SIZE values per channel.
						Data.FreqRes = 0.38141734686093526;					// In Hz
						const double Z_TOOL = 0.05;																		// Fraction of critical damping

						for (int ich = 0; ich < 6; ich++) 
						{ // Loop over channels
							for (int xfr = 0; xfr < FRF_SIZE; xfr++) 
							{ // Loop over FRF points
								// xf is the frequency of point xfr divided by 2500 Hz. Example: at
								// xfr 0 both parts are 0, because the factor (2*pi*f)^2 is 0.
								// Where xf is 1, 1 - xf*xf is 0, so the real part is 0 and the
								// imaginary part is 0.01/(2*Z_TOOL) times that factor.
								double xf = Data.FreqRes / 2500 * (double)xfr;

								Data.ComplexG[ich,xfr*2]   = (float)(-0.01 * (1 - xf*xf) 
									            / ((1 - xf*xf)*(1 - xf*xf) + 4 * Z_TOOL*Z_TOOL * xf*xf)
									            * System.Math.Pow(2*Math.PI * xfr *Data.FreqRes, 2.0));
                  
                    Data.ComplexG[ich,xfr*2+1] = (float)(-0.01 * (0 - 2 * Z_TOOL * xf) 
					                  / ((1 - xf*xf)*(1 - xf*xf) + 4 * Z_TOOL*Z_TOOL * xf*xf)
										        * System.Math.Pow(2*Math.PI * xfr *Data.FreqRes, 2.0));

                  Data.Coherence[ich,xfr] = (float)0.0;
                } // Loop over FRF points
						}
					} // End of setup data reads

					ModifyForDataCollector();
				}			// End of DRAVEVEX File Read

				if (Legacy == 0)		// Check Harmonizer, SpinScope and MilSim data files
				{
					FileName = ss;
					// Each of the three root tags must appear exactly once to be offered. If more
					// than one is present and answered Yes, the last answer sets Legacy.
					Params = DataFile.GetElementsByTagName("HarmonizerDataFile");
					if (Params.Count == 1)		// This is a IxmeLia Harmonizer Data File
					{
						if (MessageBox.Show("Do you want to load the machine, holder, tool, and material information from this file?", "Warning: This is a IxmeLia Harmonizer Data File", MessageBoxButtons.YesNo) == DialogResult.Yes) Legacy = 2;
					}
					Params = DataFile.GetElementsByTagName("SpinScopeDataFile");
					if (Params.Count == 1)		// This is a IxmeLia SpinScope Data File
					{
						if (MessageBox.Show("Do you want to load the machine, holder, tool, and material information from this file?", "Warning: This is a IxmeLia SpinScope Data File", MessageBoxButtons.YesNo) == DialogResult.Yes) Legacy = 3;
					}
					Params = DataFile.GetElementsByTagName("MilsimDataFile");
					if (Params.Count == 1)		// This is a IxmeLia Milsim Data File
					{
						if (MessageBox.Show("Do you want to load the machine, holder, tool, and material information from this file?", "Warning: This is a IxmeLia MilSim Data File", MessageBoxButtons.YesNo) == DialogResult.Yes) Legacy = 4;
					}

					// Imports take the last element of each tag, where the native read takes the
					// first. P, channels, cut, stability, modes and data keep the values they had
					// before the call.
					if (Legacy > 1)		// Import the tool machine and holder information
					{
						Tool = new ToolParams();
						Params = DataFile.GetElementsByTagName("ToolParameters");
						if (Params.Count != 0) Tool.FileRead(Params[Params.Count-1]);

						Holder = new HolderParams();
						Params = DataFile.GetElementsByTagName("HolderParameters");
						if (Params.Count != 0) Holder.FileRead(Params[Params.Count-1]);

						Material = new MaterialParams();
						Params = DataFile.GetElementsByTagName("MaterialParameters");
						if (Params.Count != 0) Material.FileRead(Params[Params.Count-1]);

						Machine = new MachineParams();
						Params = DataFile.GetElementsByTagName("MachineParameters");
						if (Params.Count != 0) Machine.FileRead(Params[Params.Count-1]);
					}
				}		// End of if (Legacy == 0)

				if (Legacy > 0) 
				{
					System.Threading.Thread.CurrentThread.CurrentCulture = t2;		// Restore the original culture

					SetMachineType(P.MachineType);

					if (IgnoreRecent == 0) RecentFilesUpdate(1, FileName);

					// Remaps a channel-specific plot to the file's active channel. Example: plot 8
					// with ActiveChannel 4 becomes plot 10. In plots 12..14, ActiveChannel 4 gives
					// 12 + 0 on most machine types and 12 + 1 when MachineType is 1.
					if (CurrentPlot >= 0  && CurrentPlot <=  5) CurrentPlot = P.ActiveChannel;
          if (CurrentPlot >= 6  && CurrentPlot <= 11) CurrentPlot = 6 + P.ActiveChannel;
          if (CurrentPlot >= 12 && CurrentPlot <= 14)
          {
            if (P.MachineType != 1)
              CurrentPlot = 12 + P.ActiveChannel % 2;
            else
              CurrentPlot = 12 + P.ActiveChannel % 3;
          }

					CheckDataForErrors();

					// Native files run SetMachineType a second time, after CheckDataForErrors may
					// have changed the cut.
					if (Legacy == 1) SetMachineType(P.MachineType);
					NeedToCalcLobes = true;
					NeedToCalcRentero = true;
					NeedToCalcRC = true;

					ShowNewMaxPlot(CurrentPlot);
					CheckFlippedAccel(-1);					// Need to determine if the probes should be flipped on display

					try 
					{
						CurrentDirectory = System.IO.Path.GetDirectoryName(FileName);
					}
					catch
					{
						CurrentDirectory = Prefs.DataDirectory;
						if (Holder.ToolStyle == "Artifact") CurrentDirectory = Prefs.ArtifactDirectory;
					}
					Modified = 0;			// File has just been loaded.. no modifications
					ModifiedData = 0;

					// Only a full native load becomes the document's own file name
					// (this.FileName). Setup-only loads and imports keep the previous name.
					if (Legacy == 1 && SetupOnly == 0) this.FileName = FileName;

					return(0);
				}
				// Reached when the XML parsed but no accepted kind was found, or every import
				// prompt was answered No.
				System.Threading.Thread.CurrentThread.CurrentCulture = t2;		// Restore the original culture
			} // End of XML Document read

			return(-1);

		}

		///<summary>CheckDataForErrors - Checks the width of cut, type of cut, and warns the user that the width of cut has been changed.</summary>

		private void CheckDataForErrors()
		{
			string s;

			s = "";
			// Nothing changes unless Tool.CutDiameter is positive. Example: slotting at width 8 mm
			// on a 10 mm tool sets the width to 10 mm. A side cut 12 mm wide on the same tool is
			// cut to 10 mm and becomes slotting.
			if (Cut.CutType == 0)			// Slotting Cut
			{
				if (Cut.WidthOfCut != Tool.CutDiameter)
				{
					if (Tool.CutDiameter > 0.0)
					{
						Cut.WidthOfCut = Tool.CutDiameter;
						s = s + "SLOTTING CUT: The width of cut has been set equal to the tool diameter.";
					}
				}

			}
			else
			{
				if (Cut.WidthOfCut > Tool.CutDiameter)
				{
					if (Tool.CutDiameter > 0.0)
					{
						if (Cut.WidthOfCut != Tool.CutDiameter)
						{
							Cut.WidthOfCut = Tool.CutDiameter;
							Cut.CutType = 0;
							s = s + "The width of cut has been reduced to the tool diameter, and the cut type has been set to slotting.";
						}
					}
				}
			}

			// At most one message is shown, since each branch adds a single sentence.
			if (s != "") MessageBox.Show(s, "File Load Message", MessageBoxButtons.OK);
			return;
		
		} // End CheckDataForErrors

	
		/// <summary>
		/// Always saves under a new name through IxroTraSave, and only when CheckCopyProtection
		/// returns 0.
		/// </summary>
		private void menuSAVENEW_Click(object sender, System.EventArgs e)
		{
			if (CheckCopyProtection() != 0) return;

			IxroTraSave();

			return;

		}

		// Save File For IxroTra Artifact Tool Collection Project

		public int IxroTraSave()
		{
			// Stackup naming 1 builds the name from the four CustName fields and the AutoNaming
			// choice. Naming 2 builds it from machine and artifact data and always adds the date.
			// Naming 0 asks for a name through DlgBlueSave, relative to the data or artifact
			// directory.
			int AutoNaming = Prefs.AutoNaming;
			int AutoStackNaming = Prefs.StackupNaming;

			string FilePath ="";
			string newFileName = "";

			if (AutoStackNaming > 0) 
			{
				if (AutoStackNaming == 1) FilePath = GenerateFileName(AutoNaming, AutoStackNaming);
				if (AutoStackNaming == 2) FilePath = GenerateFileName(1, AutoStackNaming);
			}
			else
			{
				DlgBlueSave dlg = new DlgBlueSave();
				dlg.Path = Prefs.DataDirectory;
				if (Holder.ToolStyle == "Artifact") dlg.Path = Prefs.ArtifactDirectory;
				dlg.ShowDialog();
				if (dlg.DialogResult == DialogResult.Cancel) return(-1);
				FilePath = dlg.tbFile.Text;
				dlg.Dispose();
				// The extension test ignores case, so ".DRAVEVEX" is not doubled.
				if (!FilePath.EndsWith(".dravevex", StringComparison.CurrentCultureIgnoreCase)) FilePath = FilePath + ".dravevex";
				if (Holder.ToolStyle == "Artifact") 
					FilePath = Prefs.ArtifactDirectory + "\\" + FilePath;
				else
					FilePath = Prefs.DataDirectory + "\\" + FilePath;
			}
      
			// When the path is taken, i counts up from 2 until File.Exists reports the candidate
			// free. That candidate also becomes this.FileName. In the automatic paths,
			// GenerateFileName has already set FileName.
			int i = 2;
			if (File.Exists(FilePath)) 
			{
				{
					newFileName = FilePath.Substring(0, FilePath.Length - 4) + "[" + i + "].dravevex";
					while (File.Exists(newFileName))
					{
						i++;
						newFileName = FilePath.Substring(0, FilePath.Length - 4) + "[" + i + "].dravevex";
					}
					FilePath = newFileName;
					FileName = newFileName;
				}
			}
			FileSave(FilePath, 0, 0, 0);
			return 0;
		}
		/// <summary>
		/// Builds a full path in the data directory, or in the artifact directory when the holder's
		/// ToolStyle is "Artifact", and also stores it in the FileName field. Date &gt; 0 ends the
		/// name with FileNameDate, otherwise with FileNameRandom.
		/// </summary>
		public string GenerateFileName(int Date, int Stack)
		{
			int i;
			string Desc, Path;

			string DataDirectory = Prefs.DataDirectory;
			if (Holder.ToolStyle == "Artifact") DataDirectory = Prefs.ArtifactDirectory;

			switch (Stack)
			{
				// Example: machine "Mill 1" and holder "HSK/63" start the name with "Mill
				// 1_HSK_63_", because '/' becomes '_' while the space is kept.
				case 1:			// Stackup Options 1 - All Values
					FileName = DataDirectory + "\\" + RemoveInvalidCharacters(Machine.CustName) 
						+ "_" + RemoveInvalidCharacters(Holder.CustName)
						+ "_" + RemoveInvalidCharacters(Tool.CustName)
						+ "_" + RemoveInvalidCharacters(Material.CustName) + "_";
					if (Date > 0) FileName += FileNameDate() + ".dravevex";
					else FileName += FileNameRandom() + ".dravevex";

					break;

				case 2:			// Stackup Options 2
					Desc = Holder.Name;
					Path = ShellFunctions.GetSpecialFolderPath(46) + "\\IxmeLia\\Shared\\ArtifactModels\\" + Desc + ".spa";		// Common documents folder

					SpaCalculations.SpaData spa = new SpaCalculations.SpaData();
					spa.LegacyFileRead(Path);
					// Start becomes the largest node position over nodes 1..Nodes (the node array
					// is read from 1), times 1000, printed without decimals. Example: a largest
					// position of 0.125 gives "125". With no nodes it stays "0".
					double Start = 0;
					for (i=1; i <= spa.Nodes; i++) 
					{
						if (Start < spa.Node[i].Position) Start = spa.Node[i].Position;
					}

					Start = Start * 1000;

          // Machine fields drop every character outside letters, digits, '+' and '-'. The holder
          // name also keeps spaces, and Start goes through the '_'-replacing filter.
          FileName = DataDirectory + "\\" + RemoveInvalidCharactersForArtifact(Machine.Manufacturer) 
            + "_" + RemoveInvalidCharactersForArtifact(Machine.Model)
            + "_" + RemoveInvalidCharactersForArtifact(Machine.SerialNumber)
            + "_" + RemoveInvalidCharactersForArtifact2(Desc) + "_" + RemoveInvalidCharacters(Start.ToString("F0")) + "_";

          if (Date > 0) FileName = FileName + FileNameDate() + ".dravevex";
					else FileName = FileName + FileNameRandom() + ".dravevex";
					break;

				default:		// Default, use Timestamp String

					// Stack 0 or any unlisted value gives a date stamp plus a random number, so
					// two saves in the same minute still get different names unless the random
					// numbers match.
					FileName = DataDirectory + "\\" + FileNameDate() + "_" + FileNameRandom() + ".dravevex";
					break;
			}
			return(FileName);
		}

		/// <summary>
		/// Returns a six-digit number from 100000 to 999998. NextDouble stays below 1, so the
		/// product stays below 999999 and the cast truncates. A new Random is made on every call.
		/// </summary>
		private string FileNameRandom()
		{
			var Rand = new Random();
			double RandNum;
			RandNum = Rand.NextDouble() * (899999) + 100000;
			return(((int)RandNum).ToString());
		}

		/// <summary>
		/// Concatenates year, month, day, hour (0..23) and minute, padding the last four to two
		/// digits, so with a four-digit year the stamp has 12 digits and sorts by time. Example:
		/// month 5 and minute 7 appear as "05" and "07".
		/// </summary>
		private string FileNameDate()
		{
			string s = "";
			DateTime tempDate = System.DateTime.Now;

			s += (tempDate).Year;

			if (tempDate.Month < 10) s += "0";
			s += (tempDate).Month;

			if (tempDate.Day < 10) s += "0";
			s += (tempDate).Day;

			if (tempDate.Hour < 10) s += "0";
			s += (tempDate).Hour;

			if (tempDate.Minute < 10) s += "0";
			s += (tempDate).Minute;

			return(s);
		}
		/// <summary>
		/// Joins month name, day, year and a 12-hour time with hyphens, with no padding on the day
		/// or the hour. Example: 14:05 gives "205PM" and 09:30 gives "930AM".
		/// </summary>
		private string FileNameDate2()
		{
			string s;
			string t;

			DateTime tempDate = System.DateTime.Now;

			int mon = tempDate.Month;
			switch(mon)
			{
				case  1: s = "January"; break;
				case  2: s = "February"; break;
				case  3: s = "March"; break;
				case  4: s = "April"; break;
				case  5: s = "May"; break;
				case  6: s = "June"; break;
				case  7: s = "July"; break;
				case  8: s = "August"; break;
				case  9: s = "September"; break;
				case 10: s = "October"; break;
				case 11: s = "November"; break;
				case 12: s = "December"; break;
				default: s = "Error"; break;
			}

			if (tempDate.Hour < 13) 
			{
				mon = tempDate.Hour;
				t = ((int)mon).ToString();
			}
			else t = string.Format("{0:D}", tempDate.Hour - 12); 
			if (tempDate.Minute < 10) t = t + "0" + (tempDate.Minute);
			else t = t + (tempDate.Minute);
			if (tempDate.Hour < 12) t = t + "AM";
			else t = t + "PM";

			return(s + "-" + (tempDate).Day + "-" + (tempDate).Year + "-" + t);
		}

		/// <summary>
		/// Keeps letters, digits, '+', '-', '_' and space, and replaces every other character with
		/// '_', so the length never changes. Example: "A/B.C" becomes "A_B_C".
		/// </summary>
		public string RemoveInvalidCharacters(string S)
		{
			int i;
			string ValidChars;

			ValidChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+-_ ";
			var builder = new StringBuilder();
			for (i = 0; i < S.Length; i++)
			{
				if (ValidChars.IndexOf(S[i]) >= 0)
				{				
					builder.Append(S[i]);
				}
				else
				{
					builder.Append('_');
				}
			}

			return(builder.ToString());
		}
		/// <summary>
		/// Keeps only letters, digits, '+' and '-' and drops everything else, including '_' and
		/// spaces. The only underscores in a built name are then the separators. Example: "VF-2 SS"
		/// becomes "VF-2SS".
		/// </summary>
		public string RemoveInvalidCharactersForArtifact(string S)
		{
			int i;
			string ValidChars;

			var builder = new StringBuilder();
			ValidChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+-";
			for (i = 0; i < S.Length; i++)
			{
				if (ValidChars.IndexOf(S[i]) >= 0)				
				{
					builder.Append(S[i]);
				}
			}

			return(builder.ToString());

		}
		/// <summary>
		/// Same filter as RemoveInvalidCharactersForArtifact except that spaces are kept. Example:
		/// "Tool A/1" becomes "Tool A1".
		/// </summary>
		public string RemoveInvalidCharactersForArtifact2(string S)
		{
			int i;
			string ValidChars;

			var builder = new StringBuilder();
			ValidChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+- ";
			for (i = 0; i < S.Length; i++)
			{
				if (ValidChars.IndexOf(S[i]) >= 0)				
				{
					builder.Append(S[i]);
				}
			}

			return(builder.ToString());


		}


		/// <summary>
		/// With either automatic-naming preference on, Save overwrites the current FileName
		/// directly and refuses when there is none yet. Without them, an unnamed document goes
		/// through the dialog, and a named one is first moved to FileName + ".bck", replacing an
		/// older backup. Both file operations ignore failures.
		/// </summary>
		private void menuSaveAs_Click(object sender, System.EventArgs e)
		{
			int i=0;

			if (CheckCopyProtection() != 0) return;

			int AutoNaming = Prefs.AutoNaming;
			i = Prefs.StackupNaming;
			if (AutoNaming > 0 || i > 0) 
			{
				if (FileName == null || FileName == "") 
				{
					MessageBox.Show("Please use the SAVE NEW button to generate a new file name.", "ERROR: File Not Saved Yet!", MessageBoxButtons.OK);
					return;
				}
				FileSave(FileName, 0, 0, 0);
			}
			else
			{
					if (FileName == null || FileName == "") 
					{
						FileSave("", 1, 0, 0);
					}
					else 
					{
						if (File.Exists(FileName))
						{
							try 
							{
								// File.Move throws when the destination exists, so any older
								// backup is deleted first.
								System.IO.File.Delete(FileName + ".bck");
							}
							catch 
							{
							}

							try 
							{
								File.Move(FileName, FileName + ".bck");
							}
							catch 
							{
							}
						}
						FileSave(FileName, 0, 0, 0);
					}
				}
			
			return;
		}
		/// <summary>
		/// Always opens the dialog (SaveAs 1) and passes SetupOnly 1 on to SaveToFile.
		/// </summary>
		private void menuSaveSetup_Click(object sender, System.EventArgs e)
		{
			if (CheckCopyProtection() != 0) return;

			FileSave("", 1, 1, 0);
		}

		/// <summary>
		/// Writes through DravevexProjectData.SaveToFile. Returns 0 on success, or -1 when the
		/// dialog or the extension prompt is cancelled or SaveToFile returns a negative value.
		/// SaveAs 1 shows a dialog pre-filled with the bare file name, and IgnoreRecent 1 skips the
		/// recent list.
		/// </summary>
		public int FileSave(string FileName, int SaveAs, int SetupOnly, int IgnoreRecent)
		{
			int ok;
			int SaveTier = 0;

			if (LicenseDRAVEVEX == 1 && LicenseDC == 1) // Illegal key entered, force save as a One Tier file
			{
				// Ask User what tier this data belongs in

				DlgLicenseTier TierDlg = new DlgLicenseTier();
				TierDlg.ShowDialog();

				if (TierDlg.radioButton2.Checked) SaveTier = 1;
				if (TierDlg.radioButton3.Checked) SaveTier = 2;
				if (TierDlg.radioButton4.Checked) SaveTier = 3;
			}

			if (SaveAs == 1) 
			{
				SaveFileDialog SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			
				if (SetupOnly == 0) 
				{
					SaveFileDialog1.Title = "DRAVEVEX Speed Cast - Save File";
					SaveFileDialog1.Filter = "DRAVEVEX Data Files (*.dravevex)|*.dravevex|All files (*.*)|*.*";
					SaveFileDialog1.InitialDirectory = CurrentDirectory;
				}
				else 
				{
					SaveFileDialog1.Title = "DRAVEVEX Speed Cast - Save Setup Parameters";
					SaveFileDialog1.Filter = "DRAVEVEX Setup Files (*.dravevex)|*.dravevex|All files (*.*)|*.*";
					SaveFileDialog1.InitialDirectory = CurrentDirectory;
				}

				SaveFileDialog1.FilterIndex = 0;
				SaveFileDialog1.RestoreDirectory = true;
				SaveFileDialog1.OverwritePrompt = true;

				SaveFileDialog1.FileName = Path.GetFileName(FileName);	// We don't want to suggest a longer filename with the current directory

				DialogResult OkB = SaveFileDialog1.ShowDialog();
				if (OkB != DialogResult.OK)	 return(-1);
				FileName = SaveFileDialog1.FileName;
			}

			// The extension is compared without regard to case. Any other extension is saved only
			// after the user answers Yes.
			FileInfo f = new FileInfo(FileName);
			if (String.Compare(f.Extension, ".dravevex", true) != 0)
			{
				if (MessageBox.Show("This filename does not have the recommended '.dravevex' extension." + 
					"\r\n\r\n" + FileName + "\r\n\r\n" + "Do you want to save this file anyway?", "Incorrect Filename Extension", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return(-1);
				}
			}

      ModifyForDataCollector();		// In case setup params changed

      // Create Progress Box, Create Class and Save File - Close Box After File is Closed

      DlgSaveProgress dlg = new DlgSaveProgress();
			dlg.Show();
			dlg.Refresh();

      // Every current object is handed over, including the Adapters array and the Plot ranges, so
      // the saved file mirrors what FileOpen reads back.
      DravevexProjectData prjFile = new DravevexProjectData(
        P, Machine,  Tool,  Adapters,  Holder,  Material,  Cut,  Data,  Stability,  Modes,  ArtifactDirect,  ArtifactCross,  Ch,  Plot
      );
      
			if (LicenseDRAVEVEX == 1 & LicenseDC == 1) 
			{
				ok = prjFile.SaveToFile(FileName, SetupOnly, SaveTier);			// Illegal license, force disallowed SaveAs option
			}
			else 
			{
				ok = prjFile.SaveToFile(FileName, SetupOnly, Data.LicenseTier);
			}
      
			// On failure the progress box is closed and Modified is left as it was, so the
			// document still counts as unsaved.
			if (ok < 0)
			{
				dlg.Close();
				dlg.Dispose();
				return (-1);
			}

			try 
			{
				CurrentDirectory = Path.GetDirectoryName(FileName);
			}
			catch
			{
				CurrentDirectory = Prefs.DataDirectory;
			}

			// The thread sleeps one second before closing the progress box, so the box stays on
			// screen at least that long.
			System.Threading.Thread.Sleep(1000);

			dlg.Close();
			dlg.Dispose();

			if (IgnoreRecent == 0) RecentFilesUpdate(1, FileName);

			SetMachineType(P.MachineType);

			Modified = 0;			// File has just been saved.. no modifications
			ModifiedData = 0;

			return(0);
		}

	}
}
