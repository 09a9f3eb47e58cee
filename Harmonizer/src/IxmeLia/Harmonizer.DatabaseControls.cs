/*
 * Keeps the current regulation's machine, holder, tool and material settings in step with XML
 * component databases, drop-down lists and editing dialogs, and also handles resets, scroll bars,
 * the spindle torque curve, hardware tests, the upload dialog and the stability overlay. The
 * parameter arrays (Machine, Holder, Tool, Material, MP and the others) are indexed by Num, the
 * regulation being edited. The database file for each category is chosen from the manufacturer
 * held in HP. Each drop-down lists that database and selects the entry matching the current slot,
 * and committing a selection copies that entry into the slot. Dialogs edit a copy of a slot, copy
 * it back only on OK, and then refresh the screen.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;
using System.Management;
using Microsoft.Win32; 


using System.Windows.Forms;

using System.Xml.XPath; 

using System.Web.Services.Protocols;

using MM;
using MMSecurity;


namespace IxmeLia {
  public partial class Harmonizer : Form {

    #region IXMELIA_XML_DATABASE_FUNCTIONS

		/// <summary>
		/// Picks the tool database file for the current tool manufacturer, loads it if needed,
		/// fills the tool drop-down and selects the entry that matches Tool[Num].
		/// </summary>
		private void ToolDatabaseUpdate(){
      String path = PP.ToolFilename + "\\IxmeLiaToolDB";
      if ((HP.ToolMake.Length>1)&&(!HP.ToolMake.Contains("I don't know"))) {
        path += "_" + HP.ToolMake;
			}
      path += ".xml";
      // The database object is created lazily on first use and is loaded again whenever the wanted
      // path differs from the file it last loaded. Switching manufacturer therefore swaps the
      // file, and an unchanged make reuses what is in memory.
      if (ToolDB == null) {
        ToolDB = new ToolDatabase();
        ToolDB.Load(path);
      }
      if (ToolDB.FileName != path) {
        ToolDB.Load(path);
      }

			// Populate the database in the drop-down list.
			cbToolModel.Items.Clear();
      int i, ct;
			int ID = -1;
			if (ToolDB.DB != null) {
				// Items are inserted at their array index, so a drop-down index maps straight to
				// ToolDB.DB[index], which cbTool_SelectionChangeCommitted relies on.
				for (i=0; i<ToolDB.DB.Length; i++) {
					cbToolModel.Items.Insert(i, ToolDB.DB[i].CutterNo);
					ct = Tool[Num].Compare(ToolDB.DB[i]);
					// Compare results 1 and 3 both count as a match. Later matches overwrite
					// earlier ones, so the last matching entry is selected.
					if (ct==1) { ID=i; }
					if (ct==3) { ID=i; }
				}
			}
			// With no match ID stays -1, which leaves the drop-down with no selection instead of
			// pointing at a wrong entry.
			cbToolModel.SelectedIndex = ID;
		}

		/// <summary>
		/// Does the same as ToolDatabaseUpdate for materials: the path comes from MaterialFilename
		/// and MaterialMake, and the list shows each entry's Group.
		/// </summary>
		private void MaterialDatabaseUpdate(){
			String path = PP.MaterialFilename + "\\IxmeLiaMaterialDB";
      if ((HP.MaterialMake.Length>1)&&(!HP.MaterialMake.Contains("I don't know"))) {
        path += "_" + HP.MaterialMake;
			}
      path += ".xml";
      if (MaterialDB == null) {
        MaterialDB = new MaterialDatabase();
        MaterialDB.Load(path);
      }
      if (MaterialDB.FileName != path) {
        MaterialDB.Load(path);
      }

			// Populate the database in the drop-down list.
			cbMatModel.Items.Clear();
			int i, ct;
			int ID = -1;
			if (MaterialDB.DB != null) {
				for (i=0; i<MaterialDB.DB.Length; i++) {
					cbMatModel.Items.Insert(i, MaterialDB.DB[i].Group);
					ct = Material[Num].Compare(MaterialDB.DB[i]);
					if (ct==1) { ID=i; }
					if (ct==3) { ID=i; }
				}
			}
			cbMatModel.SelectedIndex = ID;
		}
    #endregion

    /// <summary>
    /// Returns the form to an empty session: it selects regulation 0, clears the file name and
    /// gives every one of the MaxRegulations slots fresh parameter objects.
    /// </summary>
    private void ResetEverything()
    {
      Num = 0;
      FileName = "";
      HP = new HarmonizerParams();
      BF = new BackgroundFilters();
			for (int i=0; i<MaxRegulations; i++) {
        MP[i] = new MillingParams();
        CP[i] = new ChatterParams();
        SP[i] = new SoundParams();
        Tool[i] = new ToolParams();
        Holder[i] = new HolderParams();
        Machine[i] = new MachineParams();
        // Each torque curve gets 10 speed/torque points, the most SpeedToTorque reads. All of them
        // start at zero.
        Machine[i].TorqueSpeed = new int[10];
        Machine[i].TorqueValue = new double[10];
        Material[i] = new MaterialParams();
      }

			this.Text = "Harmonizer 2018 [] - " + HP.Description;

			// Forces a collection right after every old parameter object has been dropped.
			GC.Collect();
    }

    private void vScrollBar1_SizeChanged(object sender, EventArgs e)
    {
      // One page of scrolling is the visible height, capped at 640 pixels. The position returns to
      // the top so the history panel is not left scrolled past its new size.
      vScrollBar1.LargeChange = Math.Min(640, vScrollBar1.Height);
      vScrollBar1.Value = 0;
      panelHistory.Invalidate();
    }

    private void vScrollBar1_ValueChanged(object sender, EventArgs e)
    {
      panelHistory.Invalidate();
    }

    private void hScrollBar1_ValueChanged(object sender, EventArgs e)
    {
      panelHistory.Invalidate();
    }

    private void hScrollBar1_SizeChanged(object sender, EventArgs e)
    {
      // One page of horizontal scrolling is the visible width, capped at 2725 pixels.
      hScrollBar1.LargeChange = Math.Min(2725, hScrollBar1.Width);
    }

    private void tabControl1_SelectedIndexChangedHandler(
        object sender, System.EventArgs e)
    {
      ScreenUpdate(0, 0, 1);
    }

    private void tabControl1_SelectedIndexChanged(
      object sender, System.EventArgs e)
    {
      ScreenUpdate(0, 0);
    }

    /// <summary>
    /// Mechanical power from speed and torque: P = 2π·rpm·T/60, that is, torque times angular speed
    /// in radians per second. For example, 6000 rpm at 10 torque units gives 2π·6000·10/60 ≈ 6283.
    /// </summary>
    private double SpeedToPower(int rpm, int col)
    { return 2 * Math.PI * rpm * SpeedToTorque(rpm,col) / 60; }

    /// <summary>
    /// Linearly interpolates spindle torque at rpm from the torque curve of regulation col. The
    /// speeds are expected in ascending order, and the result is 0 when rpm lies outside every
    /// segment or a curve array is null.
    /// </summary>
    private double SpeedToTorque(int rpm, int col)
    {
      int i;
      double result = 0;

			if (Machine[col].TorqueSpeed == null) { return 0; }
			if (Machine[col].TorqueValue == null) { return 0; }

			// Each pair of neighbouring points (i-1, i) is a segment, and at most 10 points are
			// used. The loop does not stop at a hit, so the last segment containing rpm wins. At a
			// shared breakpoint both segments give the same value.
			for (i=1; i<10; i++) {
				if (Machine[col].TorqueSpeed.Length <= i) { break; }
				if (Machine[col].TorqueValue.Length <= i) { break; }
        if (Machine[col].TorqueSpeed[i-1] <= rpm) {
					if (Machine[col].TorqueSpeed[i] >= rpm) {
						double v1 = Machine[col].TorqueValue[i-1];
						double v2 = Machine[col].TorqueValue[i];
						// The fraction of the way along the segment. For speeds 1000 and 3000 with
						// torques 20 and 40, rpm 2000 gives dx = 0.5 and a result of 20 + 0.5·20 =
						// 30.
						double dx = (double)(rpm - Machine[col].TorqueSpeed[i-1]) /
												(double)(Machine[col].TorqueSpeed[i] - Machine[col].TorqueSpeed[i-1]);
						result = v1 + (dx * (v2 - v1));
          }
        }
      }
      return result;
    }



    /// <summary>
    /// Opens an online cutting-data page for the current tool, cut and material inside a dialog.
    /// That dialog holds its own copies, which replace the current slot only when it reports
    /// ClickedOK == 2.
    /// </summary>
    private void bnCutPro_Click(object sender, System.EventArgs e)
    {
      String ss;
      String url;
      DlgCutData DC = new DlgCutData();
      // Save parameters
      DC.CTool.Copy(Tool[Num]);
      DC.CMP.Copy(MP[Num]);
      DC.CMaterial.Copy(Material[Num]);

      url = "http://www.cutdata.com/cgi-bin/display_from_outside.pl";
      url += "?loginname=LOGIN_NAME_PLACEHOLDER";
      url += "&logintype=LOGIN_TYPE_PLACEHOLDER";

			// Lengths are scaled by 1000 and sent with two decimals, so a diameter of 0.0125 is
			// sent as "12.50".
			url += "&cutterdiameter=" + string.Format("{0:F2}",Tool[Num].CutDiameter  * 1000);
      url += "&flutes="         + Tool[Num].Flutes.ToString();
      // The flute count is sent as both flutes and teeth. The same width and depth are each sent
      // under three parameter names.
      url += "&teeth="          + Tool[Num].Flutes.ToString();
      url += "&length=100";

			url += "&r_width="        + string.Format("{0:F2}",MP[Num].WidthOfCut * 1000);
			url += "&a_width="        + string.Format("{0:F2}",MP[Num].WidthOfCut * 1000);
			url += "&s_width="        + string.Format("{0:F2}",MP[Num].WidthOfCut * 1000);
			url += "&r_depth="        + string.Format("{0:F2}",MP[Num].DepthOfCut * 1000);
			url += "&a_depth="        + string.Format("{0:F2}",MP[Num].DepthOfCut * 1000);
			url += "&s_depth="        + string.Format("{0:F2}",MP[Num].DepthOfCut * 1000);

      // CutType 0 selects a slotting operation and any other value a peripheral or face operation.
      // A ToolType of "Indexable", matched case-insensitively, selects the arbor or face-mill
      // variant instead of the end-mill one.
      if (MP[Num].CutType==0) {
        if (string.Compare("Indexable",Tool[Num].ToolType,true)==0) {
          url += "&operation=ArbrMillSlotSlt";
        } else {
          url += "&operation=EndmillSlot";
        }
      } else {
        if (string.Compare("Indexable",Tool[Num].ToolType,true)==0) {
          url += "&operation=FaceMill";
        } else {
          url += "&operation=EndmillPer";
        }
      }

      ss = url;
      DC.webBrowser1.Navigate(ss);


      DC.ShowDialog();
      if (DC.ClickedOK == 2) {
        Tool[Num].Copy(DC.CTool);
        MP[Num].Copy(DC.CMP);
        Material[Num].Copy(DC.CMaterial);
      }
      DC.Dispose();

      // Calls the tab-change handler directly to redraw the screen with whatever values the dialog
      // left.
      tabControl1_SelectedIndexChanged(null, null);
    }

    /// <summary>
    /// Tests the input chain: it uses the microphone dialog when DaqType is 0, and otherwise a
    /// calibration graph on channel 0 of the connected acquisition hardware. It then re-arms the
    /// hardware for normal use.
    /// </summary>
    private void menuTestSim_Click(object sender, System.EventArgs e)
    {
      // Refused while recording, because the test reconfigures the channels that recording uses.
      if (Recording != 0) {
        MessageBox.Show(
            "You can not test the data acquisition module while recording.",
            "Data Aquisition Test Failed!",
            MessageBoxButtons.OK);
        return;
      }

			if (PP.DaqType == 0) {
        DlgTestMicrophone DTM = new DlgTestMicrophone();
        DTM.RecordingDevice = Mike.RecordingDevice;
        DTM.ShowDialog();
        DTM.Dispose();
        return;
      }

      if (!DAC.IsConnected) {
        MessageBox.Show(
            "You are not connected to any data acquisition hardware.  " +
              "Use the 'Recording Preferences' menu to select a hardware device.",
            "Unable to Test Hardware!",
            MessageBoxButtons.OK);
        return;
      }

      // Channel 0 uses range code 3, or code 1 when ModuleType is 2. It is the only enabled
      // channel and takes the first configured sensor.
      DAC.ChanRange[0]  = 3;
      if (DAC.ModuleType == 2) {
        DAC.ChanRange[0]  = 1;
      }

      DAC.ChanEnable[0] = true;
      DAC.ChanSensor[0].Copy(PP.Sensor[0]);

      // Channels 1 and 2 are switched off, set to the largest range and given blank sensors, so
      // only channel 0 shows up in the test.
      for (int i=1; i<3; i++) {
        DAC.ChanEnable[i] = false;
        DAC.ChanAgnd[i] = false;
        DAC.ChanRange[i]  = DAC.GetLargestRange();
        DAC.ChanSensor[i] = new SensorParams();
      }

      DlgCalibrate DCF = new DlgCalibrate();
      DCF.DAC = DAC;
      DCF.ShowGraph = 1;
      DCF.ShowDialog();
      DCF.Dispose();

      // A Sampling state of 2 left by the calibration dialog is set back to 0 before the hardware
      // is prepared again.
      if (DAC.Sampling == 2) {
        DAC.Sampling = 0;
      }

      // All three event fields are cleared before DacUpdated is attached, so handlers left by the
      // test or by earlier calls never pile up or fire twice.
      DAC.DacOffsetEvent = null;
      DAC.DacUpdatedEvent = null;
      DAC.DacCompleteEvent = null;
      DAC.DacUpdatedEvent += new System.EventHandler(DacUpdated);

      DacPrepare();
    }

    private void menuWizard_Click(object sender, System.EventArgs e)
    {
        // The wizard always starts from the microphone input type, and the acquisition setup is
        // redone for it before the wizard is shown.
        PP.DaqType = 0;
        DacSetup();

      W.Show();
      W.SetState(Wiz.Welcome);
      W.Opacity = 100;
    }

    private void bnSendToGARVIREL_Click(object sender, System.EventArgs e)
    {
      menuFtp_Click(null, null);
    }

    /// <summary>
    /// Uploads the data directory to the user's remote folder, first asking for a folder name when
    /// none is set or it is still "default".
    /// </summary>
    public void menuFtp_Click(object sender, System.EventArgs e)
    {
      DlgFtp DFT = new DlgFtp();

      //Prompt User for Folder
      if (  (  (PP.FtpFolder.Length==0)
          ||(PP.FtpFolder=="default"))) {
        DlgStringQuery DSQ = new DlgStringQuery();
        DSQ.Text = "Enter the name of your GARVIREL Folder";
        DSQ.lbQuestion.Text = "Suggested format: FirstName_LastName_Harmonizer";
            DSQ.tbAnswer.Text = "John_Doe_Harmonizer";
        if (DSQ.ShowDialog() == DialogResult.OK) {
          PP.FtpFolder = DSQ.tbAnswer.Text;
        }  else { DSQ.Dispose(); return; }
            DSQ.Dispose();
					// A blank answer is stored as "default", so the prompt appears again on the
					// next upload.
					if (PP.FtpFolder.Length == 0) { PP.FtpFolder = "default"; }
      }

      //Do FTP
      DFT.FtpSite = PP.FtpSite + "/" + PP.FtpFolder + "/";

      DFT.FtpFolder=PP.FtpFolder;

      DFT.Directory=PP.DataDirectory;

			DFT.lbFtpSite.Text = "MY FOLDER AT GARVIREL: " + PP.FtpFolder;
      DFT.ShowDialog();
      DFT.Dispose();

      return;
    }

		/// <summary>
		/// Shows the stability plot with one point per regulation from 0 to Num, made of tuned
		/// speed, depth of cut and a colour code.
		/// </summary>
		private void bnDravevexOverlay_Click(object sender, System.EventArgs e)
		{
			MyDisplay = new Dravevex_Display();
      MyDisplay.PrintDoc        = PrintDoc;
      MyDisplay.Prefs.MetricUnits = PP.MetricUnits;
      MyDisplay.Speeds = new double[Num+1];
      MyDisplay.Depths = new double[Num+1];
			MyDisplay.Colors = new int[Num+1];
			for (int i=0; i<=Num; i++) {
				MyDisplay.Speeds[i] = MP[i].TunedSpeed;
				MyDisplay.Depths[i] = MP[i].DepthOfCut;
        // The current regulation gets a freshly computed alarm state. Earlier ones use the chatter
        // status already stored with them.
        if (i==Num) {
          MyDisplay.Colors[i] = CalculateAllAlarms();
        } else {
          MyDisplay.Colors[i] = CP[i].ChatterStatus;
        }
			}
      MyDisplay.FileName = PP.DravevexFile;
			MyDisplay.ShowDialog();
			MyDisplay.Dispose();
			// The field is cleared after disposal so no code reaches a disposed dialog through it.
			MyDisplay = null;
		}

		private void bnDravevexBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Title = "DRAVEVEX Stability Plot - Open File";
			openFileDialog1.Filter = "DRAVEVEX files (*.dravevex)|*.dravevex|All files (*.*)|*.*";
			openFileDialog1.FilterIndex = 0 ;
			openFileDialog1.RestoreDirectory = true ;
			openFileDialog1.InitialDirectory = CurrentDirectory;
			if(openFileDialog1.ShowDialog() == DialogResult.OK) {
				PP.DravevexFile = openFileDialog1.FileName;
			}
      // The screen is refreshed even when the file dialog is cancelled.
      ScreenUpdate(1, 0);
		}

		/// <summary>
		/// Edits a copy of the current tool in the plot's tool dialog and keeps it only on OK. The
		/// session is marked modified and alarms, FFT scaling, screen and graphs are recomputed
		/// either way.
		/// </summary>
		private void bnCutToolDetails_Click(object sender, System.EventArgs e)
		{
      IxmeLiaToolsForDravevex TD = new IxmeLiaToolsForDravevex();
			TD.Tool = new ToolParams();
			TD.Tool.Copy(Tool[Num]);
      TD.XmlToolDB = ToolDB;
      TD.MetricUnits = PP.MetricUnits;
			TD.FullEdit = false;
			if (TD.ShowDialog() == DialogResult.OK) {
				Tool[Num].Copy(TD.Tool);
			}
			TD.Dispose();
			Modified = 1;
      CalculateAllAlarms();
			ScaleFFTGraph();
			ScreenUpdate(0, 0);
      GraphUpdate(1, 1);
		}

		private void bnCutMachineDetails_Click(object sender, System.EventArgs e)
		{
			IxmeLiaMachinesForDravevex MMRD = new IxmeLiaMachinesForDravevex();
			MMRD.Machine = new MachineParams();
			MMRD.Machine.Copy(Machine[Num]);
      MMRD.XmlMachineDB = MachineDB;
      MMRD.MetricUnits = PP.MetricUnits;
			MMRD.FullEdit = false;
			if (MMRD.ShowDialog() == DialogResult.OK) {
				Machine[Num].Copy(MMRD.Machine);
				// Loading a machine also takes its spindle speed limits into the milling
				// parameters of the current regulation.
				MP[Num].MaxSpeed = Machine[Num].MaxSpeed;
				MP[Num].MinSpeed = Machine[Num].MinSpeed;
			}
			MMRD.Dispose();
			Modified = 1;
      CalculateAllAlarms();
			ScaleFFTGraph();
			ScreenUpdate(0, 0);
      GraphUpdate(1, 1);
		}

		private void bnCutMaterialDetails_Click(object sender, System.EventArgs e)
		{
      IxmeLiaMaterialsForDravevex MD = new IxmeLiaMaterialsForDravevex();
			MD.Material = new MaterialParams();
			MD.Material.Copy(Material[Num]);
      MD.XmlMaterialDB = MaterialDB;
      MD.MetricUnits = PP.MetricUnits;
			MD.FullEdit = false;
			if (MD.ShowDialog() == DialogResult.OK) {
				Material[Num].Copy(MD.Material);
			}
			MD.Dispose();
			Modified = 1;
      CalculateAllAlarms();
      ScaleFFTGraph();
      ScreenUpdate(0, 0);
      GraphUpdate(1, 1);
		}

    /// <summary>
    /// Opens the database manager with the database folders, units and current manufacturers.
    /// Nothing is copied back when it closes.
    /// </summary>
    private void menuDatabaseManager_Click(object sender, System.EventArgs e)
    {
      DatabaseManager DM = new DatabaseManager();
      DM.Prefs.MachineFilename = PP.MachineFilename;
      DM.Prefs.HolderFilename = PP.HolderFilename;
      DM.Prefs.ToolFilename = PP.ToolFilename;
      DM.Prefs.SensorFilename = PP.SensorFilename;
      DM.Prefs.MaterialFilename = PP.MaterialFilename;
      DM.Prefs.MetricUnits = PP.MetricUnits;
      DM.cbMachineManufacturer.Text = HP.MachMake;
      DM.cbHolderManufacturer.Text  = HP.HolderMake;
      DM.cbToolManufacturer.Text    = HP.ToolMake;
      DM.cbMaterialManufacturer.Text  = HP.MaterialMake;
      DM.CurrentMachine = Machine[Num];
      DM.ShowDialog();
      DM.Dispose();
    }

    private void LoadManufacturerLists()
    {
      int i;
      string[] Files = null;
      // A folder that cannot be read only leaves that list with its default entry. If a later scan
      // throws, Files still holds the previous category's names, but their prefix differs so none
      // pass the filter.
      try {
        Files = Directory.GetFiles(
          PP.MachineFilename, "*.xml", SearchOption.TopDirectoryOnly);
      } catch { }
      cbMachineManufacturer.Items.Clear();
      cbMachineManufacturer.Items.Add("(I don't know)");
      if (Files != null) {
        for (i = 0; i < Files.Length; i++) {
          string s = Path.GetFileName(Files[i]);
          if ((s.StartsWith("IxmeLiaMachineDB_"))&&(s.EndsWith(".xml"))) {
            // File names here have the form "IxmeLiaMachineDB_<make>.xml": the prefix and the
            // 4-character ".xml" are stripped, so "IxmeLiaMachineDB_Haas.xml" gives "Haas".
            s = s.Substring("IxmeLiaMachineDB_".Length, s.Length-"IxmeLiaMachineDB_".Length-4);
            // A file named exactly "IxmeLiaMachineDB_.xml" gives an empty make, skipped here.
            if (s.Length > 0) {
              cbMachineManufacturer.Items.Add(s);
            }
          }
        }
      }

      try {
        Files = Directory.GetFiles(
          PP.HolderFilename, "*.xml", SearchOption.TopDirectoryOnly);
      } catch { }
      cbHolderManufacturer.Items.Clear();
      cbHolderManufacturer.Items.Add("(I don't know)");
      if (Files != null) {
        for (i = 0; i < Files.Length; i++) {
          string s = Path.GetFileName(Files[i]);
          if ((s.StartsWith("IxmeLiaHolderDB_"))&&(s.EndsWith(".xml"))) {
            s = s.Substring("IxmeLiaHolderDB_".Length, s.Length-"IxmeLiaHolderDB_".Length-4);
            if (s.Length > 0) {
              cbHolderManufacturer.Items.Add(s);
            }
          }
        }
      }

      try {
        Files = Directory.GetFiles(
          PP.ToolFilename, "*.xml", SearchOption.TopDirectoryOnly);
      } catch { }
      cbToolManufacturer.Items.Clear();
      cbToolManufacturer.Items.Add("(I don't know)");
      if (Files != null) {
        for (i = 0; i < Files.Length; i++) {
          string s = Path.GetFileName(Files[i]);
          if ((s.StartsWith("IxmeLiaToolDB_"))&&(s.EndsWith(".xml"))) {
            s = s.Substring("IxmeLiaToolDB_".Length, s.Length-"IxmeLiaToolDB_".Length-4);
            if (s.Length > 0) {
              cbToolManufacturer.Items.Add(s);
            }
          }
        }
      }

      try {
        Files = Directory.GetFiles(
          PP.MaterialFilename, "*.xml", SearchOption.TopDirectoryOnly);
      } catch { }
      cbMaterialManufacturer.Items.Clear();
      cbMaterialManufacturer.Items.Add("(I don't know)");
      if (Files != null) {
        for (i = 0; i < Files.Length; i++) {
          string s = Path.GetFileName(Files[i]);
          if ((s.StartsWith("IxmeLiaMaterialDB_"))&&(s.EndsWith(".xml"))) {
            s = s.Substring("IxmeLiaMaterialDB_".Length, s.Length-"IxmeLiaMaterialDB_".Length-4);
            if (s.Length > 0) {
              cbMaterialManufacturer.Items.Add(s);
            }
          }
        }
      }

    }


    #region MACHINE_STUFF
    public void UpdateMachineControls()
    { MachineDatabaseUpdate(); }
    
    /// <summary>
    /// Refills the machine drop-down with long names while the list is open (Long true) and short
    /// model names when it is closed. It selects the matching machine in the same way as the
    /// database update methods.
    /// </summary>
    public void UpdateMachineControls2(bool Long)
    {
      // Populate the database in the drop-down list.
      cbMachine.Items.Clear();
      int i,ct;
      int ID = -1;
      if (MachineDB.DB != null) {
        for (i=0; i<MachineDB.DB.Length; i++) {
          if (Long) {
            cbMachine.Items.Insert(i, MachineDB.DB[i].LongName());
          } else {
            cbMachine.Items.Insert(i, MachineDB.DB[i].Model);
          }
          ct = Machine[Num].Compare(MachineDB.DB[i]);
          if (ct==1) { ID=i; }
          if (ct==3) { ID=i; }
        }
      }
      cbMachine.SelectedIndex = ID;
    }
    #endregion


    #region HOLDER_STUFF
    public void UpdateHolderControls()
    { HolderDatabaseUpdate(); }

    /// <summary>
    /// Same as UpdateMachineControls2 for holders, with HolderNumber as the short name.
    /// </summary>
    public void UpdateHolderControls2(bool Long)
    {
      // Populate the database in the drop-down list.
      cbHolderModel.Items.Clear();
      int i,ct;
      int ID=-1;
      if (HolderDB.DB != null) {
        for (i=0; i<HolderDB.DB.Length; i++) {
          if (Long) {
            cbHolderModel.Items.Insert(i, HolderDB.DB[i].LongName());
          } else {
            cbHolderModel.Items.Insert(i, HolderDB.DB[i].HolderNumber);
          }
          ct = Holder[Num].Compare(HolderDB.DB[i]);
          if (ct==1) { ID=i; }
          if (ct==3) { ID=i; }
        }
      }
      cbHolderModel.SelectedIndex = ID;
    }
    #endregion


    #region TOOL_STUFF
    public void UpdateToolControls()
    { ToolDatabaseUpdate(); }

    /// <summary>
    /// Same as UpdateMachineControls2 for tools, with CutterNo as the short name. It assumes ToolDB
    /// has already been created by ToolDatabaseUpdate.
    /// </summary>
    public void UpdateToolControls2(bool Long)
    {
      // Populate the database in the drop-down list.
      cbToolModel.Items.Clear();
      int i,ct;
      int ID=-1;
        if (ToolDB.DB != null) {
          for (i=0; i<ToolDB.DB.Length; i++) {
            if (Long) {
              cbToolModel.Items.Insert(i, ToolDB.DB[i].LongName());
            } else {
              cbToolModel.Items.Insert(i, ToolDB.DB[i].CutterNo);
            }
            ct = Tool[Num].Compare(ToolDB.DB[i]);
            if (ct==1) { ID=i; }
            if (ct==3) { ID=i; }
          }
        }
      cbToolModel.SelectedIndex = ID;
    }
    #endregion


    #region MATERIAL_STUFF
    public void UpdateMaterialControls()
    { MaterialDatabaseUpdate(); }

    /// <summary>
    /// Same as UpdateMachineControls2 for materials, with Group as the short name.
    /// </summary>
    public void UpdateMaterialControls2(bool Long)
    {
      // Populate the database in the drop-down list.
      cbMatModel.Items.Clear();
      int i,ct;
      int ID=-1;
			if (MaterialDB.DB != null) {
        for (i=0; i<MaterialDB.DB.Length; i++) {
          if (Long) {
             cbMatModel.Items.Insert(i, MaterialDB.DB[i].LongName());
          } else {
             cbMatModel.Items.Insert(i, MaterialDB.DB[i].Group);
          }
					ct = Material[Num].Compare(MaterialDB.DB[i]);
					if (ct==1) { ID=i; }
					if (ct==3) { ID=i; }
				}
			}
			cbMatModel.SelectedIndex = ID;
		}
    #endregion

		/// <summary>
		/// Opening and closing each list switches between long and short names, so the list is
		/// rebuilt every time.
		/// </summary>
		private void cbMachine_DropDown(object sender, System.EventArgs e)
		{ UpdateMachineControls2(true); }

		private void cbMachine_DropDownClosed(object sender, System.EventArgs e)
		{ UpdateMachineControls2(false); }

		private void cbMachine_Leave(object sender, System.EventArgs e)
		{
			// Text typed into the box, even text matching no database entry, becomes the model
			// name of the current machine.
			Machine[Num].Model = cbMachine.Text;
			ScreenUpdate(1,0);
		}
		private void cbTool_DropDown(object sender, System.EventArgs e)
		{ UpdateToolControls2(true); }

		private void cbTool_DropDownClosed(object sender, System.EventArgs e)
		{ UpdateToolControls2(false); }

		private void cbTool_Leave(object sender, System.EventArgs e)
		{
			Tool[Num].CutterNo = cbToolModel.Text;
			ScreenUpdate(1,0);
		}
		private void cbHolder_DropDown(object sender, System.EventArgs e)
		{ UpdateHolderControls2(true); }

		private void cbHolder_DropDownClosed(object sender, System.EventArgs e)
		{ UpdateHolderControls2(false); }

		private void cbHolder_Leave(object sender, System.EventArgs e)
		{
			Holder[Num].HolderNumber = cbHolderModel.Text;
			ScreenUpdate(1,0);
		}
		private void cbMatModel_DropDown(object sender, System.EventArgs e)
		{ UpdateMaterialControls2(true); }

		private void cbMatModel_DropDownClosed(object sender, System.EventArgs e)
		{ UpdateMaterialControls2(false); }

		private void cbMatModel_Leave(object sender, System.EventArgs e)
		{
			Material[Num].Group = cbMatModel.Text;
      ScreenUpdate(1,0);
    }
    /// <summary>
    /// Shared leave handler for the project text fields. The settings are read back first, and if
    /// the field was a manufacturer box, that category's database is reloaded for the new make.
    /// </summary>
    private void tbCustomer_Leave(object sender, System.EventArgs e)
    {
      GetProjectSettings();
      ScreenUpdate(1,0);
      if (sender == cbMachineManufacturer) {
        MachineDatabaseUpdate();
      }
      if (sender == cbHolderManufacturer) {
        HolderDatabaseUpdate();
      }
      if (sender == cbToolManufacturer) {
        ToolDatabaseUpdate();
      }
      if (sender == cbMaterialManufacturer) {
        MaterialDatabaseUpdate();
      }
    }
    /// <summary>
    /// Copies the committed database entry into the current machine slot. The index check guards
    /// against a list that no longer matches the loaded database.
    /// </summary>
    private void cbMachine_SelectionChangeCommitted(object sender,
        System.EventArgs e)
		{
			int index = cbMachine.SelectedIndex;
			if (index >= 0) {
        int ct;
        MachineDB.Compare(Machine[Num], out ct );

				if (MachineDB.DB != null) { 
					if (index < MachineDB.DB.Length) {
						Machine[Num].Copy(MachineDB.DB[index]);
            // Like the machine details dialog, a selected machine sets the regulation's speed
            // limits.
            MP[Num].MaxSpeed = Machine[Num].MaxSpeed;
            MP[Num].MinSpeed = Machine[Num].MinSpeed;
					} 
				}
			}
			ScreenUpdate(1,0);
		}

		private void cbHolder_SelectionChangeCommitted(object sender,
        System.EventArgs e)
		{
			int index = cbHolderModel.SelectedIndex;
			if (index >= 0) {
        int ct;
				HolderDB.Compare(Holder[Num], out ct);

				if (HolderDB.DB != null) { 
					if (index < HolderDB.DB.Length) {
						Holder[Num].Copy(HolderDB.DB[index]);
					} 
				}
			}
			ScreenUpdate(1,0);
		}

		private void cbTool_SelectionChangeCommitted(object sender,
        System.EventArgs e)
		{
			int index = cbToolModel.SelectedIndex;
			if (index >= 0) {
        int ct;
        ToolDB.Compare(Tool[Num], out ct);

				if (ToolDB.DB != null) { 
					if (index < ToolDB.DB.Length) {
						Tool[Num].Copy(ToolDB.DB[index]);
					} 
				}
			}
			ScreenUpdate(1,0);
		}

		private void cbMatModel_SelectionChangeCommitted(object sender,
        System.EventArgs e)
		{
			int index = cbMatModel.SelectedIndex;
			if (index >= 0) {
        int ct;
        MaterialDB.Compare(Material[Num], out ct);

        if (MaterialDB.DB != null) { 
          if (index < MaterialDB.DB.Length) {
						Material[Num].Copy(MaterialDB.DB[index]);
					} 
				}
			}
			ScreenUpdate(1,0);
		}

		/// <summary>
		/// Opens the machine search dialog in limited-edit mode on a copy of the current machine.
		/// The dialog gets its own preferences object holding only the four database folders.
		/// </summary>
		private void bnMachineDetails_Click(object sender, System.EventArgs e)
		{
			IxmeLiaMachineSearch FMR = new IxmeLiaMachineSearch();
			FMR.Machine = new MachineParams();
			FMR.Machine.Copy(Machine[Num]);
			FMR.Manufacturer = HP.MachMake;
      FMR.XmlMachineDB = MachineDB;
      FMR.MetricUnits = PP.MetricUnits;
      DravevexPreferenceParams TPP = new DravevexPreferenceParams();
      TPP.MachineFilename = PP.MachineFilename;
      TPP.HolderFilename = PP.HolderFilename;
      TPP.ToolFilename = PP.ToolFilename;
      TPP.MaterialFilename = PP.MaterialFilename;
      FMR.Prefs = TPP;

			FMR.DC = 0;
			FMR.FullEdit = false;
			if (FMR.ShowDialog() == DialogResult.OK) {
				Machine[Num].Copy(FMR.Machine);
        // On OK the manufacturer lists are rebuilt, since the dialog may have created or renamed a
        // per-make database file.
        LoadManufacturerLists();
			}
			FMR.Dispose();
			// The drop-down is refilled after every close, including cancel, because the dialog
			// shares MachineDB and may have changed it.
			UpdateMachineControls();
			ScreenUpdate(1,0);
		}

		/// <summary>
		/// Holder counterpart of bnMachineDetails_Click.
		/// </summary>
		private void bnHolderDetails_Click(object sender, System.EventArgs e)
		{
			IxmeLiaHolderSearch FHR = new IxmeLiaHolderSearch();
			FHR.Manufacturer = HP.HolderMake;
			FHR.Holder = new HolderParams();
			FHR.Holder.Copy(Holder[Num]);
      FHR.XmlHolderDB = HolderDB;
      FHR.MetricUnits = PP.MetricUnits;
      DravevexPreferenceParams TPP = new DravevexPreferenceParams();
      TPP.MachineFilename = PP.MachineFilename;
      TPP.HolderFilename = PP.HolderFilename;
      TPP.ToolFilename = PP.ToolFilename;
      TPP.MaterialFilename = PP.MaterialFilename;
      FHR.Prefs = TPP;

			FHR.DC = 0;
			FHR.FullEdit = false;
			if (FHR.ShowDialog() == DialogResult.OK) {
				Holder[Num].Copy(FHR.Holder);
        LoadManufacturerLists();
			}
			FHR.Dispose();
			UpdateHolderControls();
			ScreenUpdate(1,0);
		}

		/// <summary>
		/// Tool counterpart of bnMachineDetails_Click. FullFilename is cleared before the dialog
		/// opens.
		/// </summary>
		private void bnToolDetails_Click(object sender, System.EventArgs e)
		{
			IxmeLiaToolSearch TR = new IxmeLiaToolSearch();
			TR.Tool = new ToolParams();
			TR.Manufacturer = HP.ToolMake;
			TR.Tool.Copy(Tool[Num]);
      TR.XmlToolDB = ToolDB;
      TR.MetricUnits = PP.MetricUnits;
      DravevexPreferenceParams TPP = new DravevexPreferenceParams();
      TPP.MachineFilename = PP.MachineFilename;
      TPP.HolderFilename = PP.HolderFilename;
      TPP.ToolFilename = PP.ToolFilename;
      TPP.MaterialFilename = PP.MaterialFilename;
      TR.Prefs = TPP;

      TR.DC = 0;
			TR.FullEdit = false;
      TR.FullFilename = "";
      if (TR.ShowDialog() == DialogResult.OK) {
				Tool[Num].Copy(TR.Tool);
        LoadManufacturerLists();
			}
      TR.Dispose();
			UpdateToolControls();
			ScreenUpdate(1,0);
		}

		/// <summary>
		/// Material counterpart of bnMachineDetails_Click.
		/// </summary>
		private void bnMaterialDetails_Click(object sender, System.EventArgs e)
		{
			IxmeLiaMaterialSearch MR = new IxmeLiaMaterialSearch();
			MR.Material = new MaterialParams();
			MR.Manufacturer = HP.MaterialMake;
			MR.Material.Copy(Material[Num]);
      MR.XmlMaterialDB = MaterialDB;
      MR.MetricUnits = PP.MetricUnits;
      DravevexPreferenceParams TPP = new DravevexPreferenceParams();
      TPP.MachineFilename = PP.MachineFilename;
      TPP.HolderFilename = PP.HolderFilename;
      TPP.ToolFilename = PP.ToolFilename;
      TPP.MaterialFilename = PP.MaterialFilename;
      MR.Prefs = TPP;

			MR.DC = 0;
			MR.FullEdit = false;
			if (MR.ShowDialog() == DialogResult.OK) {
				Material[Num].Copy(MR.Material);
        LoadManufacturerLists();
			}
			MR.Dispose();
			UpdateMaterialControls();
			ScreenUpdate(1,0);
		}

		/// <summary>
		/// Opens the machine search dialog with full editing. Unlike the details button, it also
		/// adopts the dialog's manufacturer, so the next database update loads that make's file.
		/// </summary>
		private void bnMachineDB_Click(object sender, System.EventArgs e)
		{
      IxmeLiaMachineSearch MMMS = new IxmeLiaMachineSearch();
			MMMS.Machine = new MachineParams();
			MMMS.Machine.Copy(Machine[Num]);
      MMMS.XmlMachineDB = MachineDB;
      MMMS.Manufacturer = HP.MachMake;
      DravevexPreferenceParams TPP = new DravevexPreferenceParams();
      TPP.MachineFilename = PP.MachineFilename;
      TPP.HolderFilename = PP.HolderFilename;
      TPP.ToolFilename = PP.ToolFilename;
      TPP.MaterialFilename = PP.MaterialFilename;
      MMMS.Prefs = TPP;

			MMMS.MetricUnits = PP.MetricUnits;
			MMMS.DC = 0;
			MMMS.FullEdit = true;
			if (MMMS.ShowDialog() == DialogResult.OK) {
				Machine[Num].Copy(MMMS.Machine);
				HP.MachMake = MMMS.Manufacturer;
        LoadManufacturerLists();
			}
			MMMS.Dispose();
			UpdateMachineControls();
			ScreenUpdate(1,0);
		}

		/// <summary>
		/// Holder counterpart of bnMachineDB_Click. The holder manufacturer chosen in the dialog is
		/// copied back into HP on OK.
		/// </summary>
		private void bnHolderDB_Click(object sender, System.EventArgs e)
		{
      IxmeLiaHolderSearch MHSDlg = new IxmeLiaHolderSearch();
			MHSDlg.Holder = new HolderParams();
			MHSDlg.Holder.Copy(Holder[Num]);
      MHSDlg.XmlHolderDB = HolderDB;
      MHSDlg.Manufacturer = HP.HolderMake;
      DravevexPreferenceParams TPP = new DravevexPreferenceParams();
      TPP.MachineFilename = PP.MachineFilename;
      TPP.HolderFilename = PP.HolderFilename;
      TPP.ToolFilename = PP.ToolFilename;
      TPP.MaterialFilename = PP.MaterialFilename;
      MHSDlg.Prefs = TPP;

			MHSDlg.MetricUnits = PP.MetricUnits;
			MHSDlg.DC = 0;
			MHSDlg.FullEdit = true;
			if (MHSDlg.ShowDialog() == DialogResult.OK) {
				Holder[Num].Copy(MHSDlg.Holder);
        HP.HolderMake = MHSDlg.Manufacturer;
        LoadManufacturerLists();
			}
			MHSDlg.Dispose();
			UpdateHolderControls();
			ScreenUpdate(1,0);
		}
  }
} // End of Namespace IxmeLia
