using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using MMSecurity;

namespace IxmeLia {
  /// <summary>
  /// Start-up, shutdown, preferences, messages, the copy-protection gate and the screen refresh
  /// of the Harmonizer window.
  /// </summary>
  public partial class Harmonizer : Form {
	/// <summary>
	/// Number of runs (regulations) a Harmonizer file holds; every per-run array has this length.
	/// </summary>
	public const int MaxRegulations = 25;
	public int QuickFileCurrentNumber;		/* Number of the next quick-log file */
	public int QuickFileStartNumber;		/* Number of the first quick-log file of this recording */
	public string PreferencesFile;			/* HarmonizerPreferences XML location */

	[STAThread]
	static void Main() {
		Application.EnableVisualStyles();
		Application.Run(new Harmonizer());
	}

	/// <summary>
	/// Allocates the run arrays, reads the preferences, builds the window and loads the default
	/// settings file (PP.SetupFilename, as FileSaveDefaultSettings writes it) when there is one.
	/// </summary>
	public Harmonizer() {
		int i;

		PP = new HarmonizerPreferenceParams();
		Mike = new MicrophoneParams();
		MP = new MillingParams[MaxRegulations];
		CP = new ChatterParams[MaxRegulations];
		SP = new SoundParams[MaxRegulations];
		Tool = new ToolParams[MaxRegulations];
		Holder = new HolderParams[MaxRegulations];
		Machine = new MachineParams[MaxRegulations];
		Material = new MaterialParams[MaxRegulations];
		AlarmChatter = new int[MaxRegulations];
		AlarmResonance = new int[MaxRegulations];
		PreferencesFile = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),"IxmeLia"),"HarmonizerPreferences.xml");
		LoadPreferences();
		for (i=0;i<PP.RecentFile.Length;i++) {
			if (PP.RecentFile[i] == null) PP.RecentFile[i] = "";
		}
		CurrentDirectory = PP.DataDirectory;

		InitializeComponent();

		PrintDoc = new System.Drawing.Printing.PrintDocument();
		PrintDoc.DocumentName = "Harmonizer Printout";
		PrintDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
		PrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);

		W = new Wizard();
		W.HParent = this;
		DacSetup();

		ResetEverything();
		LoadManufacturerLists();
		UpdateRecentFiles(0,"");
		QuickFileNumberSet(0);
		CalculateAllAlarms();
		ScaleFFTGraph();
		ScreenUpdate(1,0);
		GraphUpdate(1,1);
		Modified = 0;
		FileOpen(PP.SetupFilename,1);
	}

	protected override void Dispose(bool disposing) {
		if (disposing) {
			if (components != null) components.Dispose();
			if (W != null) W.Dispose();
			if (PrintDoc != null) PrintDoc.Dispose();
		}
		base.Dispose(disposing);
	}

	//******************************************************************************************
	/* Preferences: HarmonizerPreferences and MicrophonePreferences in one XML file */
	private void LoadPreferences() {
		if (File.Exists(PreferencesFile)) {
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try {
				doc.Load(PreferencesFile);
				XmlNodeList nodes = doc.GetElementsByTagName("HarmonizerPreferences");
				if (nodes.Count > 0) PP.FileRead(nodes[0]);
				nodes = doc.GetElementsByTagName("MicrophonePreferences");
				if (nodes.Count > 0) Mike.FileRead(nodes[0]);
			} catch {
				MessageBox.Show("The preferences file [" + PreferencesFile + "] could not be read; the defaults are used.","Harmonizer");
			}
		}
		/* "Default" locations are folders beside the preferences file */
		string dir = Path.GetDirectoryName(PreferencesFile);
		if (PP.DataDirectory == "Default") PP.DataDirectory = Path.Combine(dir,"Data");
		if (PP.MachineFilename == "Default") PP.MachineFilename = Path.Combine(dir,"Database");
		if (PP.HolderFilename == "Default") PP.HolderFilename = Path.Combine(dir,"Database");
		if (PP.ToolFilename == "Default") PP.ToolFilename = Path.Combine(dir,"Database");
		if (PP.MaterialFilename == "Default") PP.MaterialFilename = Path.Combine(dir,"Database");
		if (PP.SensorFilename == "Default") PP.SensorFilename = Path.Combine(dir,"Database");
		if (PP.SetupFilename == "Default") PP.SetupFilename = Path.Combine(dir,"HarmonizerSetup.hr4");
	}

	public void SavePreferences() {
		try {
			Directory.CreateDirectory(Path.GetDirectoryName(PreferencesFile));
			XmlTextWriter w = new XmlTextWriter(PreferencesFile,System.Text.Encoding.UTF8);
			w.Formatting = Formatting.Indented;
			w.WriteStartDocument();
			w.WriteStartElement("","HarmonizerSettings","");
			PP.FileWrite(w);
			Mike.FileWrite(w);
			w.WriteEndElement();
			w.Close();
		} catch {
			ErrorMessage("PREFERENCES ERROR: The file [" + PreferencesFile + "] could not be saved.");
		}
	}

	private void Harmonizer_FormClosing(object sender, FormClosingEventArgs e) {
		if (Modified == 1) {
			if (FileModified() == 1 && Modified == 1) { e.Cancel = true; return; }
		}
		if (DAC != null && DAC.Sampling == 1) DAC.StopNow();
		SavePreferences();
	}

	//******************************************************************************************
	/// <summary>
	/// Display menu: the current run's sound in the pop-up spectrum window, averaged
	/// (menuAverageDisplay), as a 2D time-frequency waterfall (menuShortDisplay) or in 3D
	/// (menuWaterfallDisplay), with the run's signal processing settings and the frequency graph's
	/// magnitude scale.
	/// </summary>
	private void menuDisplay_Click(object sender, EventArgs e) {
		Waterfall WF = new Waterfall();
		WF.HarmParent = this;
		WF.PrintDoc = PrintDoc;
		WF.GraphType = 2;
		if (sender == menuShortDisplay) WF.GraphType = 1;
		if (sender == menuAverageDisplay) WF.GraphType = 0;
		WF.FFTLength = (int)Math.Pow(2,CP[Num].FFTSize);
		WF.StepOver = Math.Max(256,(int)(WF.FFTLength*CP[Num].StepOver));
		WF.TimeDataA = SP[Num].SoundDataA;
		WF.TimeDataB = SP[Num].SoundDataB;
		WF.SoundFreq = SP[Num].SoundFreq;
		WF.ChatterMin = CP[Num].ChatterMin;
		WF.ChatterMax = CP[Num].ChatterMax;
		WF.SigProcWindow = CP[Num].SigProcWindow;
		WF.PSDFilter = CP[Num].PSDFilter;
		WF.ChannelCombineTime = CP[Num].ChannelCombineTime;
		WF.ChannelIntegrateA = CP[Num].ChannelIntegrateA;
		WF.ChannelIntegrateB = CP[Num].ChannelIntegrateB;
		WF.ChannelScalingA = CP[Num].ChannelScaling[0];
		WF.ChannelScalingB = CP[Num].ChannelScaling[1];
		WF.SoundScalingA = SP[Num].SoundScaling[0];
		WF.SoundScalingB = SP[Num].SoundScaling[1];
		WF.ChannelBDelay = CP[Num].ChannelBDelay;
		/* Magnitudes start on the frequency graph's scale */
		WF.Max = WF.AverageMax = graph1.Graph[0].RangeCurrent.YMaxL;
		WF.Min = WF.AverageMin = Math.Max(0,graph1.Graph[0].RangeCurrent.YMinL);
		WF.ShowDialog();
		WF.Dispose();
		ErrorMessage("");
	}

	/// <summary>
	/// Advanced settings (DlgAdvanced) on a copy of the run's chatter parameters, kept on OK.
	/// "Align FFTs for All Runs" gives every run the current run's FFT window start; the alarms
	/// ("chatter markers") are evaluated again either way.
	/// </summary>
	private void menuAdvanced_Click(object sender, EventArgs e) {
		DlgAdvanced dlg = new DlgAdvanced();
		dlg.CP = new ChatterParams();
		dlg.CP.Copy(CP[Num]);
		dlg.Language = PP.Language;
		dlg.ShowA = HP.ShowA;
		dlg.ShowB = HP.ShowB;
		dlg.ShowC = HP.ShowC;
		if (dlg.ShowDialog() == DialogResult.OK) {
			CP[Num].Copy(dlg.CP);
			if (dlg.AlignFFTsNow == 1) {
				for (int i=0;i<=Num;i++) SP[i].SoundIndex = SP[Num].SoundIndex;
			}
			Modified = 1;
			CalculateAllAlarms();
			ScaleFFTGraph();
			ScreenUpdate(1,0);
			GraphUpdate(1,1);
		}
		dlg.Dispose();
	}

	/* ASCII exports of the graphs: the spectrum, the whole time signal, the time signal shown */
	private void menuASCII_Click(object sender, EventArgs e) {
		if (sender == menuASCIIF) graph1.ExportData(0,0);
		if (sender == menuASCIIT) graph1.ExportData(1,0);
		if (sender == menuASCIITC) graph1.ExportData(1,1);
	}

	private void menuExit_Click(object sender, EventArgs e) {
		Close();
	}

	//******************************************************************************************
	/* Show a message (or clear it with "") on the status line of the window */
	public void ErrorMessage(string Message) {
		labelMessage.Text = Message;
	}

	/// <summary>
	/// Returns 0 when the Harmonizer hardware key answers, 1 otherwise (the caller then stops).
	/// </summary>
	public int CheckCopyProtection() {
		if (HardwareLock.ReadHardwareLock(PP.NetworkDongle,PP.DllPassword) != 0) {
			ErrorMessage("HARDWARE KEY ERROR: No Harmonizer hardware key was found. This function needs the key.");
			return 1;
		}
		return 0;
	}

	//******************************************************************************************
	/// <summary>
	/// Clears the recorded data of every run (Type 0) or of the current run only (Type 1); the
	/// settings stay.
	/// </summary>
	public void ResetData(int Type) {
		int i;
		for (i=0;i<MaxRegulations;i++) {
			if (Type == 1 && i != Num) continue;
			SP[i] = new SoundParams();
			CP[i].ChatterStatus = 0;
			CP[i].HarmonizerSpeed = 0;
			for (int k=0;k<5;k++) { CP[i].ChatterFreq[k] = 0; CP[i].ChatterMag[k] = 0; }
			AlarmChatter[i] = 0;
			AlarmResonance[i] = 0;
		}
		if (Type == 0) Num = 0;
		ChanZ = null;
		FFT_Raw = null;
		FFT_RawB = null;
		FFT_Chatter = null;
		FFT_Resonance = null;
		Modified = 1;
		CalculateAllAlarms();
		ScaleFFTGraph();
		ScreenUpdate(1,0);
		GraphUpdate(1,1);
	}

	//******************************************************************************************
	/* Read the Project tab into the parameters */
	private void GetProjectSettings() {
		string Before = ProjectSettingsText();
		HP.Description = textBoxDescription.Text;
		HP.Customer = cbCustomer.Text;
		HP.CustomerNo = cbCustomerNo.Text;
		HP.EMail = cbEMail.Text;
		HP.MachMake = cbMachineManufacturer.Text;
		HP.MachCustNo = cbMachCust.Text;
		HP.MachSerial = cbMachSerial.Text;
		HP.HolderMake = cbHolderManufacturer.Text;
		HP.HolderCutNo = cbHolderCustomer.Text;
		HP.ToolMake = cbToolManufacturer.Text;
		HP.ToolCustNo = cbToolCustomer.Text;
		HP.ToolPocket = cbToolPocket.Text;
		HP.MaterialMake = cbMaterialManufacturer.Text;
		this.Text = "Harmonizer 2018 [" + FileName + "] - " + HP.Description;
		if (ProjectSettingsText() != Before) Modified = 1;
	}

	private string ProjectSettingsText() {
		return string.Join("\n",new string[] { HP.Description, HP.Customer, HP.CustomerNo, HP.EMail, HP.MachMake, HP.MachCustNo,
			HP.MachSerial, HP.HolderMake, HP.HolderCutNo, HP.ToolMake, HP.ToolCustNo, HP.ToolPocket, HP.MaterialMake });
	}

	//******************************************************************************************
	/// <summary>
	/// The spectrum's marker moved to a bin: back to MarkerFrequency, the inverse of the bin that
	/// GraphUpdate hands the graph.
	/// </summary>
	private void graph1_MarkerMoved(object sender, MarkerMovedEventArgs e) {
		int nn = (int)Math.Pow(2,CP[Num].FFTSize);
		MarkerFrequency = e.MovedPosition*(double)SP[Num].SoundFreq/nn;
	}

	/// <summary>The spectrum's axis changed between Hz, rpm and harmonics: range and redraw it in that unit.</summary>
	private void graph1_XScaleChanged(object sender, EventArgs e) {
		ScaleFFTGraph();
		GraphUpdate(0,1);
	}

	//******************************************************************************************
	public void ScreenUpdate(int UpdateAll, int UpdateGraphs) {
		ScreenUpdate(UpdateAll,UpdateGraphs,0);
	}

	/// <summary>
	/// Writes the parameters into the controls. UpdateAll 1 also refills the project fields and
	/// the database lists; UpdateGraphs 1 redraws both graphs; TabChange 1 repaints the page just
	/// shown.
	/// </summary>
	public void ScreenUpdate(int UpdateAll, int UpdateGraphs, int TabChange) {
		if (UpdateAll == 1) {
			textBoxDescription.Text = HP.Description;
			cbCustomer.Text = HP.Customer;
			cbCustomerNo.Text = HP.CustomerNo;
			cbEMail.Text = HP.EMail;
			cbMachineManufacturer.Text = HP.MachMake;
			cbMachCust.Text = HP.MachCustNo;
			cbMachSerial.Text = HP.MachSerial;
			cbHolderManufacturer.Text = HP.HolderMake;
			cbHolderCustomer.Text = HP.HolderCutNo;
			cbToolManufacturer.Text = HP.ToolMake;
			cbToolCustomer.Text = HP.ToolCustNo;
			cbToolPocket.Text = HP.ToolPocket;
			cbMaterialManufacturer.Text = HP.MaterialMake;
			MachineDatabaseUpdate();
			HolderDatabaseUpdate();
			ToolDatabaseUpdate();
			MaterialDatabaseUpdate();
			cbMachine.Text = Machine[Num].Model;
			cbHolderModel.Text = Holder[Num].HolderNumber;
			cbToolModel.Text = Tool[Num].CutterNo;
			cbMatModel.Text = Material[Num].Group;
		}
		tbFilename.Text = FileName;
		tbDate.Text = (SP[Num].RecordingComplete == 0) ? "" : SP[Num].Time.ToString();
		tbMachine.Text = Machine[Num].LongName();
		tbHolder.Text = Holder[Num].LongName();
		tbTool.Text = Tool[Num].LongName();
		tbMaterial.Text = Material[Num].LongName();
		labelDravevexFile.Text = PP.DravevexFile;
		bnDravevexOverlay.Enabled = File.Exists(PP.DravevexFile);

		/* Cutting tab: values in the units chosen beside them */
		if (cbSpeedUnits.SelectedIndex == 1) textBoxSpindleSpeed.Text = (MP[Num].TunedSpeed/60.0).ToString("F1");
		else textBoxSpindleSpeed.Text = MP[Num].TunedSpeed.ToString();
		if (cbDepthUnits.SelectedIndex == 1) textBoxDepthOfCut.Text = (MP[Num].DepthOfCut/0.0254).ToString("F4");
		else textBoxDepthOfCut.Text = (MP[Num].DepthOfCut*1000).ToString("F3");
		if (cbDepthUnits.SelectedIndex == 1) textBoxToolDiameter.Text = (Tool[Num].CutDiameter/0.0254).ToString("F4");
		else textBoxToolDiameter.Text = (Tool[Num].CutDiameter*1000).ToString("F3");
		textBoxCuttingEdges.Text = Tool[Num].Flutes.ToString();
		if (CP[Num].HarmonizerSpeed > 0) HarmSpeedLabel.Text = CP[Num].HarmonizerSpeed.ToString() + " rpm";
		else HarmSpeedLabel.Text = "";
		if (SP[Num].RecordingComplete == 0) { labelLight.Text = "NO DATA"; labelLight.BackColor = System.Drawing.SystemColors.Control; }
		else switch (CP[Num].ChatterStatus) {
			case 0: labelLight.Text = "STABLE"; labelLight.BackColor = System.Drawing.Color.Lime; break;
			case 1: labelLight.Text = "CHATTER"; labelLight.BackColor = System.Drawing.Color.Red; break;
			default: labelLight.Text = "RESONANCE"; labelLight.BackColor = System.Drawing.Color.Yellow; break;
		}

		/* History: one column per run */
		hScrollBar1.Maximum = Math.Max(0,HistoryWidth()-1);
		panelHistory.Invalidate();
		if (TabChange == 1) tabControl1.SelectedTab.Invalidate(true);
		if (UpdateGraphs == 1) GraphUpdate(1,1);
	}

	//******************************************************************************************
	/* Same as ToolDatabaseUpdate, for the machine file and the machine drop-down */
	private void MachineDatabaseUpdate() {
		String path = PP.MachineFilename + "\\IxmeLiaMachineDB";
		if ((HP.MachMake.Length>1)&&(!HP.MachMake.Contains("I don't know"))) {
			path += "_" + HP.MachMake;
		}
		path += ".xml";
		if (MachineDB == null) {
			MachineDB = new MachineDatabase();
			MachineDB.Load(path);
		}
		if (MachineDB.FileName != path) {
			MachineDB.Load(path);
		}
		UpdateMachineControls2(false);
	}

	/* Same as ToolDatabaseUpdate, for the holder file and the holder drop-down */
	private void HolderDatabaseUpdate() {
		String path = PP.HolderFilename + "\\IxmeLiaHolderDB";
		if ((HP.HolderMake.Length>1)&&(!HP.HolderMake.Contains("I don't know"))) {
			path += "_" + HP.HolderMake;
		}
		path += ".xml";
		if (HolderDB == null) {
			HolderDB = new HolderDatabase();
			HolderDB.Load(path);
		}
		if (HolderDB.FileName != path) {
			HolderDB.Load(path);
		}
		UpdateHolderControls2(false);
	}
  }
}
