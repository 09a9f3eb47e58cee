/*
 * Builds the main form's startup state and holds the handlers that react to material, tab,
 * dashboard and splitter changes. Initialize reads preferences, creates the parameter objects and
 * the channel and plot arrays, and relabels the plotting control's buttons, tabs, pop-up menu,
 * Rentero tab and dashboard, wiring them to handlers in this partial class. Then, if FailedDrivers
 * is 0, it runs a splash dialog and loads a default file or the file named on the command line.
 * Most handlers follow one pattern: update Cut or Material, call StabilityParamsSet, then redraw
 * through RedrawAll, WriteToStability or ShowNewMaxPlot, setting the NeedToCalc flags where
 * results must be recomputed. Vasishta replaces Modes with 32 fixed modes and sums their responses
 * into channel 0 of Data.ComplexG. Initialize has to run first, because the handlers and Vasishta
 * use Prefs, P, Cut, Material, Data, Modes and Ch, which it creates.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

using IxmeLia;
using SharpGL;

using SharpGL.Enumerations;

using System.Reflection;			//  for getting version numbers, etc.

namespace IxmeLia
{
	public partial class DRAVEVEX : Form
	{
        /// <summary>
        /// CmdLineArgs must not be null, since its Length is read. Preferences come first because
        /// later steps take units, tooltips, directories, DAQ type and panel width from Prefs.
        /// Objects are created before the events are wired and before FileOpen, so handlers and the
        /// file loader find them allocated. When FailedDrivers is nonzero, DAQ setup, the splash
        /// dialog, file loading and the tier and machine-type steps are all skipped, but the tabs
        /// and the first plot are still drawn.
        /// </summary>
        public void Initialize(String[] CmdLineArgs)
		{
			Prefs = new DravevexPreferenceParams();			//  reads in the preference file for standard parameters
			Prefs.FileRead(1);							//  1=initial full screen, 0=restore previous size screen

			int i;

        	// The form icon is read from a resource embedded in the running assembly; the splash
        	// dialog reads the same resource name again for its own icon.
        	System.Reflection.Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream file = thisExe.GetManifestResourceStream("IxmeLia.MillMax.ico");

            this.Icon = new System.Drawing.Icon(file);

			MaxPlot1.SetUnits(Prefs.MetricUnits);		//  set the units on the plots prior to first entry

			MaxPlot1.HoverFocus = Prefs.HoverOverGraphs;

			// Only a value of exactly 1 turns tooltips on; any other value, not just 0, turns them
			// off.
			if(Prefs.Balloons == 1) tTip.Active = true;
			else tTip.Active = false;

            ChatterParams cp = new ChatterParams();
            cp.MaxLobe = 5;
            i = cp.MaxLobe;

		//  Initialize variables
			TotalPlots = 81;

            // These flags start true so that the first plot forces the lobes, Rentero and RC
            // calculations to run.
            NeedToCalcLobes = true;				//  initial value to force an update
            NeedToCalcRentero = true;
            NeedToCalcRC = true;			//  for frequency of the cutting, stabilization limit

			// Counters and mode selectors start at zero, so the first measurement, practice pass
			// and plot begin from the first state.
			Hit = 0;
			SettlingAttempts = 0;			//  ready to settle
			PracticeHit = 0;				//  have we hit the key pad?
			PracticeToMeasure = 0;			//  change tabs?
            Domain = 0;                 	//  time domain is default
            Sampling = 0;                   //  not capturing data yet
			CurrentPlot = 0;
            Modified = 0;					//  tooling tab
            ModifiedData = 0;
            // Every Show flag starts true except ShowAvgForce, which starts false.
            ShowMachineParams = true;
            ShowCurrentConditions = true;
            ShowChatterLimit = true;
            ShowAvgForce = false;
            ShowTorqueLimit = true;
            ShowFluteLength = true;
            ShowSpeedLimit = true;
            ShowInterfaceLimit = true;
            ShowShrinkFit = true;
            ShowToolBending = true;
            ShowSpindleBending = true;
            ShowNaturalFreqs = true;
            ShowToothHarmonics = true;
            ShowResonanceBands = true;
            // A new bool array holds all false, one flag for each of the six channels created
            // below in Ch.
            RelFRFValid = new bool[6];

            SN = 0;								//  initialize serial number of tool holder
			
			FileName = "";						//  no file name currently
			// This is the same directory that the default-file branch below resets to; a tool
			// style of Artifact later switches it to Prefs.ArtifactDirectory.
			CurrentDirectory = Prefs.DataDirectory;    //  no directory currently
			
			PrintDoc = new PrintDocument();
		    // StandardPrintController prints without the status dialog that a PrintDocument shows
		    // by default; each page is drawn by PrintDoc_PrintPage.
		    PrintDoc.PrintController = new StandardPrintController();        
        	PrintDoc.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);
            PrintDoc.DocumentName = "DRAVEVEX Printout";
        	
        	Show3D = new IxmeLiaLobing3D();
        	
            Dash = new DashboardClass();

        	// Picks the acquisition type from preferences; the fuller DaqSetup runs later, and
        	// only when FailedDrivers is 0.
        	ChangeDAC(Prefs.DaqType);				//  to set it for the first time.

            
        	// The wizard keeps two links back to this form: Owner for window ownership, and the
        	// DRAVEVEX field for reaching the form's members.
        	W= new Wizard();                   		//  wizard dialogs
        	W.Owner = this;
            W.DRAVEVEX = this;
			
			
			P = new DravevexParams();					//  program overhead

            Machine = new MachineParams();      	//  machine description
			 
            Tool = new ToolParams();				//  original data struct
            // Each of the four holder slots is filled, so none is left null; Holder itself is a
            // separate object, not one of these slots.
            Adapters = new HolderParams [4];		//  possible holders, spindle adapter length = 0
            for(i=0; i<4; i++) Adapters[i]= new HolderParams();
            Holder = new HolderParams();			//  before reaching spindle, can have a pull stud

            Material = new MaterialParams();        // current cutting material properties
            
            Cut = new CutParams();              	//  cutting parameters
			                      
            Data = new DravevexData();					//  numbers for the tool

            Stability = new StabilityParams();      //  stability settings needed in graphing classes

            // Modes is the object that Vasishta overwrites with its fixed table; the two Artifact
            // objects stay separate from it.
            Modes = new ModalParams();              //  for the measured or picked modal parameters
            ArtifactDirect = new ModalParams();     //  for overlaying on the acqusition pages
            ArtifactCross = new ModalParams();      //  for overlaying on the acqusition pages

		    
		    
            // Six channel records are created, but only channel 0 is enabled here, and Vasishta
            // also writes only into channel 0.
            Ch = new DravevexChannel [6];				//  an array of channel parameters
            for(i=0; i<6; i++) Ch[i]= new DravevexChannel();
        	
        	Ch[0].Enable = 1;						//  only one response channel at this time...
        	
        	
            // Plot indices run from 0 to TotalPlots minus 1, that is 0 to 80.
            Plot = new PlotRangeStruct [TotalPlots];    //  make plots in array for convenience
            for(i=0; i<TotalPlots; i++) Plot[i] = new PlotRangeStruct();

			
			MaxPlot1.lbMain1.Visible = false;		//  remove the ThermoMax name in preferences control
                		
		//  Order is important here		
			MaxPlot1.pictureBox1.Click += new EventHandler(SelectCutModule_Click);		//  preferences		
			MaxPlot1.LinkXAxes = 1;

		//  Change buttons for DRAVEVEX     	
			
			this.menuDRAVEVEX.Text = "F1 - Main";
			// The three tab pages are renamed for this program.
			MaxPlot1.tabMain.Text = "F1 - Main";
			MaxPlot1.tabDravevexPractice.Text = "Practice";
			MaxPlot1.tabDravevexMeas.Text = "Measure";

			MaxPlot1.tabControl1.Click += new EventHandler(MaxTabControl_Click);
        	
        	// Border and background get the same colour, so the flat title button shows no visible
        	// edge.
        	MaxPlot1.bnMain1.Text = "DRAVEVEX 2020";					//  file name
        	MaxPlot1.bnMain1.FlatStyle = FlatStyle.Flat;
        	MaxPlot1.bnMain1.FlatAppearance.BorderColor = Color.LightGoldenrodYellow;
            MaxPlot1.bnMain1.BackColor = Color.LightGoldenrodYellow;

        	MaxPlot1.bnMain2.Text = "&Initialize";					//  calibrate
            MaxPlot1.bnMain2.Click += new EventHandler(menuCalibrate_Click);

        	MaxPlot1.bnMain3.Text = "&Setup";						//  setup
            MaxPlot1.bnMain3.Click += new EventHandler(menuSetup_Click);
        	
        	MaxPlot1.bnMain4.Text = "&Practice";					//  practice
            MaxPlot1.bnMain4.Click += new EventHandler(menuPractice_Click);
        	
        	MaxPlot1.bnMain5.Text = "&Measure";						//  measure
            MaxPlot1.bnMain5.Click += new EventHandler(menuMeasure_Click);
        	
        	MaxPlot1.bnMain6.Text = "&DCC";							//  DCC
            MaxPlot1.bnMain6.Click += new EventHandler(menuDCC_Click);

            MaxPlot1.bnMain7.Text = "&Print";						//  print
            // i saves bnMain7's original Top while bnMain7 takes bnMain9's position, and bnMain9
            // receives the saved value further down, so the two buttons swap places: Tops of 200
            // and 260 become 260 and 200.
            i = MaxPlot1.bnMain7.Top;
            MaxPlot1.bnMain7.Top = MaxPlot1.bnMain9.Top;
            MaxPlot1.bnMain7.Click += new EventHandler(menuPrint_Click);
        	
        	MaxPlot1.bnMain8.Text = "&Re-Save";						//  Update
            MaxPlot1.bnMain8.Click += new EventHandler(menuSaveAs_Click);
            
            MaxPlot1.bnMain9.Top = i;
            MaxPlot1.bnMain9.Text = "&Publish DCC";					//  incrementing file based on prefix
            MaxPlot1.bnMain9.Click += new EventHandler(menuExportDashboard_Click);

            // This tenth button is made visible here, so it only appears once Initialize has run.
            MaxPlot1.bnMain10.Visible = true;                       //  for uploading to the web site
			MaxPlot1.bnMain10.Click += new EventHandler(menuFtp_Click);
			MaxPlot1.bnMain10.Text = "Send to Support";
        	
        	// Both of these controls react on Click, not on a value-change event.
        	MaxPlot1.bnLobeCC.Click += new EventHandler(FreqSleTypeChange);
        	
        	MaxPlot1.rbModalMag.Click += new EventHandler(ModalViewTypeChange);
        	MaxPlot1.rbModalReal.Visible = false;
        	
			//  Change alarm settings
			MaxPlot1.bnRangeFix.Click += new EventHandler(bnRangeFix_Click);
        	// The fixed-range and auto-range buttons are routed to one shared handler.
        	MaxPlot1.bnRangeAuto.Click += new EventHandler(bnRangeFix_Click);
        	     	
			//  Setup handling for events
			MaxPlot1.ModalUpdate += new EventHandler(ModeShapeChanged);				//  for 3D indexing selection
			MaxPlot1.StabilityUpdate += new EventHandler(StabilityParamsChanged);	//  from inserts in setup!
			MaxPlot1.PlotChangedUpdate += new EventHandler(MaxPlotChanged);			//  from drop of adaptive mass background in modes
			MaxPlot1.SeriesEnableUpdate += new EventHandler(SeriesEnableChanged);	//  adaptive mass shake and baseline erases

			//  for functions keys on the graphs...
			MaxPlot1.FunctionKey += new KeyEventHandler(GraphFunctionKeyPressed);
			
			
			//  set up for pop up menu
			
            Pop = new PopMenuItems();
            Pop.PopMain.DropDownItems.Clear();              //  Mono leaves an item in its first menu when another menu takes it
            // The pop-up items are added to the plotting control's GraphMenu; a ToolStripItem
            // belongs to only one strip at a time, so the items leave Pop's menus, while Pop keeps
            // the references used for wiring below.
            MaxPlot1.GraphMenu.Items.AddRange(new ToolStripItem[] { Pop.menuPopSep1, Pop.menuPopRI, Pop.menuPopCM, Pop.menuComputedFRF, Pop.menuPopRel, Pop.menuPopOriented, Pop.menuPopStability });
            
            // Nearly every plot entry shares menuPlot_Click, which receives the clicked item as
            // sender; only Set DOC and Set CC have their own handlers.
            Pop.menuPopRIAll.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRI1.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRI2.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRI3.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRI4.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRI5.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRI6.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopCMAll.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopCM1.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopCM2.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopCM3.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopCM4.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopCM5.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopCM6.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRel1.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRel2.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRel3.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRel4.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRel5.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRel6.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopRelAll.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopOriented.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopDOC.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopArea.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopFeedrate.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopPower.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopMRR.Click += new EventHandler(menuPlot_Click);
            Pop.menuPop3D.Click += new EventHandler(menuPlot_Click);
            Pop.menuPopSetDOC.Click += new EventHandler(menuSetDOC_Click); 	//  changes CC accordingly
            Pop.menuPopSetCC.Click += new EventHandler(menuSetCC_Click);   	//  changes DOC accordingly
            Pop.menuPopDashboard.Click += new EventHandler(menuPlot_Click);
            Pop.menuPlotCalcRI1.Click += new EventHandler(menuPlot_Click);
            Pop.menuPlotCalcRI2.Click += new EventHandler(menuPlot_Click);
            Pop.menuPlotCalcRIAll.Click += new EventHandler(menuPlot_Click);
            Pop.menuPlotCalcMP1.Click += new EventHandler(menuPlot_Click);
            Pop.menuPlotCalcMP2.Click += new EventHandler(menuPlot_Click);
            Pop.menuPlotCalcMPAll.Click += new EventHandler(menuPlot_Click);
            
            // Runs after every pop-up item has been wired, so it works on the fully populated
            // menu.
            UpdateMenusForDC();
            
            //  setup signal processing functions
            
            MaxPlot1.bnDravevexAutoOK.Click += new EventHandler(bnDravevexAutoOK_Click);
            // The time and PSD radio buttons share one handler.
            MaxPlot1.rbDravevexAutoTime.Click += new EventHandler(bnDravevexAutoMode_Click);
            MaxPlot1.rbDravevexAutoPSD.Click += new EventHandler(bnDravevexAutoMode_Click);

            // OK and Cancel share one handler.
            MaxPlot1.bnDravevexOK.Click += new EventHandler(bnDravevexOK_Click);
            MaxPlot1.bnDravevexCancel.Click += new EventHandler(bnDravevexOK_Click);

            MaxPlot1.bnDravevexReject.Click += new EventHandler(bnDravevexReject_Click);
            MaxPlot1.bnDravevexPractice.Click += new EventHandler(bnDravevexRePractice_Click);

            MaxPlot1.ckDravevexShowAll.Click += new EventHandler(maxPlotShowAll_Click);
            // All five domain radio buttons switch the view through maxPlotDomain_Click.
            MaxPlot1.rbDravevexTimeDomain.Click += new EventHandler(maxPlotDomain_Click);
            MaxPlot1.rbDravevexFreqSpectrum.Click += new EventHandler(maxPlotDomain_Click);
        	MaxPlot1.rbDravevexAutoSpectrum.Click += new EventHandler(maxPlotDomain_Click);
            MaxPlot1.rbDravevexFreqResp.Click += new EventHandler(maxPlotDomain_Click);
            MaxPlot1.rbDravevexCoherence.Click += new EventHandler(maxPlotDomain_Click);

            MaxPlot1.bnModalAutoFit.Click += new EventHandler(bnModalAutoFit_Click);
            MaxPlot1.bnModalReFit.Click += new EventHandler(bnModalReFit_Click);

            // Both buttons open the same setup handler used by the Setup main button.
            MaxPlot1.bnCuttingParameters.Click += new EventHandler(menuSetup_Click);
            MaxPlot1.bnCurrentConditions.Click += new EventHandler(menuSetup_Click);

            MaxPlot1.cbLobeMaterial.Click += new EventHandler(CbLobeMaterial_Click);
        	
        	// The right-hand panel width comes from preferences instead of the designer value.
        	MaxPlot1.tabControl1.Width = Prefs.RHPWidth;
        	
			MaxPlot1.bnSaveStyles.Visible = true;
			MaxPlot1.bnSaveStyles.Click += new EventHandler(bnSaveStyles_Click);
			
			MaxPlot1.bnDefaultStyles.Visible = true;
			MaxPlot1.bnDefaultStyles.Click += new EventHandler(bnDefaultStyles_Click);
            
            MaxPlot1.tabControl1.SelectedIndexChanged +=new EventHandler(tabControl1_SelectedIndexChanged);
            
            RenteroTab = new IxmeLiaPlotTabRentero();
            
            // All nine Rentero text boxes share one Leave handler, so a typed value is applied
            // when focus leaves the box, not on each keystroke.
            RenteroTab.tbRenteroSS.Leave += new EventHandler(tbRentero_Leave);
            RenteroTab.tbRenteroSS1.Leave += new EventHandler(tbRentero_Leave);
            RenteroTab.tbRenteroSS2.Leave += new EventHandler(tbRentero_Leave);
            
            RenteroTab.tbRenteroChipLoad.Leave += new EventHandler(tbRentero_Leave);
            RenteroTab.tbRenteroChip1.Leave += new EventHandler(tbRentero_Leave);
            RenteroTab.tbRenteroChip2.Leave += new EventHandler(tbRentero_Leave);
       
            RenteroTab.tbRenteroDir.Leave += new EventHandler(tbRentero_Leave);
            RenteroTab.tbRenteroDir1.Leave += new EventHandler(tbRentero_Leave);
            RenteroTab.tbRenteroDir2.Leave += new EventHandler(tbRentero_Leave);
            
            // The four radio buttons switch between single, speed, chip-load and direction views
            // through one handler.
            RenteroTab.rbSingle.Click += new EventHandler(tbRentero_ChangePlot);
            RenteroTab.rbSpeeds.Click += new EventHandler(tbRentero_ChangePlot);
            RenteroTab.rbChipLoads.Click += new EventHandler(tbRentero_ChangePlot);
            RenteroTab.rbDirections.Click += new EventHandler(tbRentero_ChangePlot);

            // The DOC and MRR graph choices reuse the text boxes' Leave handler, so switching
            // graphs follows the same recompute path as editing a value.
            RenteroTab.rbGraphDOC.Click += new EventHandler(tbRentero_Leave);
            RenteroTab.rbGraphMRR.Click += new EventHandler(tbRentero_Leave);
            
            RenteroTab.bnRenteroSurface.Click += new EventHandler(bnRenteroSurface_Click);
            
            // The main, up and down MRR buttons share one handler.
            RenteroTab.bnRenteroMRR.Click += new EventHandler(bnRenteroMRR_Click);
            RenteroTab.bnRenteroMRRUp.Click += new EventHandler(bnRenteroMRR_Click);
            RenteroTab.bnRenteroMRRDown.Click += new EventHandler(bnRenteroMRR_Click);
            
            RenteroTab.bnRenteroExport.Click += new EventHandler(bnRenteroExport_Click);

            // The dial and the depth gauge commit their values on MouseUp; only the dial also
            // follows MouseMove while it holds the mouse.
            ucDashboard.pbDial.MouseUp += new MouseEventHandler(pbDial_MouseUp);
            ucDashboard.pbDial.MouseMove += new MouseEventHandler(pbDial_MouseMove);
            ucDashboard.pbDepth.MouseUp += new MouseEventHandler(pbDepth_MouseUp);
            ucDashboard.cbMaterialGroup.SelectionChangeCommitted += new EventHandler(cbMaterialGroup_SelectionChangeCommitted);

            MaxPlot1.splitter1.SplitterMoved += new SplitterEventHandler(MaxPlot_SplitterMoved);

            //  now to bring up starting data...
            
        	RecentFilesUpdate(0,"");									//  appends filenames of most recent files
			
			// With any failed driver, the form starts without DAQ setup, splash dialog or loaded
			// data.
			if (FailedDrivers == 0)
			{
				DaqSetup();												//  messes with Daq types and such
				
				// The splash receives the form, the DAQ object, install year and preferences
				// before it is shown.
				DlgSplash dlg = new DlgSplash();					//  opens screen with serial number...
				dlg.ParentForm = this;								//  gets forum_x and forum_y into dialog
				dlg.NI = NewDAQ;
                dlg.InstallYear = InstallYear;
				dlg.Prefs = Prefs;
                dlg.Icon = new System.Drawing.Icon(thisExe.GetManifestResourceStream("IxmeLia.MillMax.ico"));

                // Only the file-name part of the first argument goes to the splash; if
                // Path.GetFileName throws, the exception is swallowed and StartupFileName stays
                // unset.
                if(CmdLineArgs.Length != 0)
				{
					try
					{
						dlg.StartupFileName = Path.GetFileName(CmdLineArgs[0]);		//  gets the straight fileName, so EOM can see 				
					}
					catch{}
				}

				// Blocks until the splash closes; its ShutDown and DefaultFileName are read
				// afterwards.
				dlg.ShowDialog();

	            // A ShutDown of 1 only sets NeedToClose; the form is closed at the end of
	            // Initialize, after the remaining setup has run.
	            if(dlg.ShutDown == 1)						//  shut down if the card was not present and the user chose ShutDown
	            {
	            	NeedToClose = 1;		
	            }
	            else if(CmdLineArgs.Length == 0)			//  load the wizard, since no params are available
	            {
	            	// With no arguments the splash's default file is loaded, then FileName and
	            	// CurrentDirectory are reset, so the default file is not recorded as the open
	            	// file.
	            	FileOpen(dlg.DefaultFileName,1,1);
	            	
	            	FileName="";
		            CurrentDirectory = Prefs.DataDirectory;
	            }
	            else										//  open file with command line args
	            {
		            // The full first argument is opened, not the stripped name given to the
		            // splash.
		            FileOpen(CmdLineArgs[0],0,0);
	            }
	            // Disposed only after ShutDown and DefaultFileName have been read.
	            dlg.Dispose();
	            
	            // Checked after any file load, so a loaded tool style of Artifact switches the
	            // working directory.
	            if(Holder.ToolStyle=="Artifact") CurrentDirectory = Prefs.ArtifactDirectory;
	            
	            CheckCopyProtection(false);
	            SetDataTier(Data);									//  even if the file is old, these elements need to exist.
        		SetMachineType(P.MachineType);                      //  could be different than was in the file.
			}				

			// These steps run whether or not drivers failed; the first graph uses P.ActiveChannel,
			// which a loaded file may have set.
			ModifyForDataCollector();					//  In case we are a data collector
        	MaxPlotTabUpdate("DRAVEVEX");					//  Changes tabs and buttons
        	ShowNewMaxPlot(P.ActiveChannel);			//  draws the initial graph with no data
        	
        	
        	// Set up tool tips for menus    tTip
        	
        	tTip.SetToolTip (this.MaxPlot1.bnMain2,"Calibrate after starting the program for the first time, and after all hardware is connected.");
        	// Each main button and acquisition view gets a hover hint; they show only while tTip
        	// is active, as set from Prefs.Balloons.
        	tTip.SetToolTip (this.MaxPlot1.bnMain3,"Opens setup pages to document measurement and configure sensors.");
        	tTip.SetToolTip (this.MaxPlot1.bnMain4,"Practice tapping cutter and setting ranges for sensors.  This will require 5 to 15 taps.");
        	tTip.SetToolTip (this.MaxPlot1.bnMain5,"Make measurement of cutter in two directions.  A minimum of 3 taps.");
        	tTip.SetToolTip (this.MaxPlot1.bnMain8,"To update the current file.");
        	tTip.SetToolTip (this.MaxPlot1.bnMain9,"To make a new file.");
        	tTip.SetToolTip (this.MaxPlot1.bnMain10,"To upload files to IxroTra server, or check if files have been uploaded.");
        	tTip.SetToolTip (this.MaxPlot1.rbDravevexAutoTime,"Actual signal of the hammer (top plot) and the accelerometer (bottom plot).");
        	tTip.SetToolTip (this.MaxPlot1.rbDravevexAutoPSD,"Frequency content of the hammer (top plot) and the accelerometer (bottom plot).");
        	tTip.SetToolTip (this.MaxPlot1.rbDravevexTimeDomain,"Actual signal of the hammer (top plot) and the accelerometer (bottom plot).");
        	tTip.SetToolTip (this.MaxPlot1.rbDravevexFreqSpectrum,"Alternate display of frequency content of the hammer (top plot) and the accelerometer (bottom plot).");
        	tTip.SetToolTip (this.MaxPlot1.rbDravevexAutoSpectrum,"Frequency content of the hammer (top plot) and the accelerometer (bottom plot).");
        	
        	// Closing here, after wiring and drawing, ends the form when the splash chose
        	// ShutDown.
        	if(NeedToClose == 1) Close();						//  skip shutdown immediately

		}
		
		private void CbLobeMaterial_Click(object sender, EventArgs e)
		{
		    IxmeLiaMaterialPick MMP = new IxmeLiaMaterialPick();

            MaterialDatabase DB;
            string XString = Prefs.MaterialFilename + "\\IxmeLiaMaterialDB";
            if( P.MaterialDBName.Length > 1 && !P.MaterialDBName.Contains("I don't know"))
            {
                XString += "_" + P.MaterialDBName;
            }
            XString += ".xml";

            DB = new MaterialDatabase();
            DB.Load(XString);

            MMP.XmlMaterialDB = DB;        //  needed to fill the picklist!

		    MMP.ShowDialog();
		    
		    // A null M leaves Material, the stability settings and the plot as they were.
		    if(MMP.M != null)
		    {
		    	Material = MMP.M;

                // Stability settings are rebuilt from the new material before being written to the
                // plot control.
                StabilityParamsSet();
                MaxPlot1.WriteToStability(0);

                // Lobes and Rentero are marked stale before replotting, so the new material takes
                // effect.
                NeedToCalcLobes = true;	
                NeedToCalcRentero = true;
				// Only lobes and Rentero are flagged; NeedToCalcRC keeps whatever value it had.
				ShowNewMaxPlot(CurrentPlot);
		    }
        }
                 
        /// <summary>
        /// Acts only when the stability DOC tab is selected; clicks on other tabs do nothing. Plots
        /// 29, 30, 60 and 61 are redrawn as they are, and any other CurrentPlot, for example 5, is
        /// replaced by plot 28.
        /// </summary>
        void MaxTabControl_Click(object sender, EventArgs e)
        {
            if (MaxPlot1.tabControl1.SelectedTab == MaxPlot1.tabStabilityDOC)
            {
                if (CurrentPlot == 29)
                    ShowNewMaxPlot(29);
                else if (CurrentPlot == 30)
                    ShowNewMaxPlot(30);
                else if (CurrentPlot == 60)
                    ShowNewMaxPlot(60);
                else if (CurrentPlot == 61)
                    ShowNewMaxPlot(61);
                else
                    ShowNewMaxPlot(28);

				// The full redraw follows the plot change, so every graph reflects the chosen
				// plot.
				MaxPlot1.RedrawAll(false);
            }
        }
        
        /// <summary>
        /// A material group change flags only the lobes before replotting through the parameterless
        /// ShowNewMaxPlot overload.
        /// </summary>
        void cbMaterialGroup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            NeedToCalcLobes = true;
            ShowNewMaxPlot();
        }
        /// <summary>
        /// Depth is committed on mouse release; no NeedToCalc flag is set, so only the stability
        /// settings are rebuilt and redrawn.
        /// </summary>
        void pbDepth_MouseUp(object sender, MouseEventArgs e)
        {
            Cut.DepthOfCut = ucDashboard.Depth;
            
            StabilityParamsSet();
            MaxPlot1.RedrawAll(false);
        }
        /// <summary>
        /// The cast truncates the dial speed, so 12000.9 becomes 12000, before the stability
        /// settings are rebuilt and all graphs redrawn.
        /// </summary>
        void pbDial_MouseUp(object sender, MouseEventArgs e)
        {
            Cut.SpindleSpeed = (int)ucDashboard.Speed;
            
            StabilityParamsSet();
            MaxPlot1.RedrawAll(false);
        }
        /// <summary>
        /// While the dial holds the mouse, each move updates the speed and writes it to the
        /// stability view; the full RedrawAll waits for pbDial_MouseUp.
        /// </summary>
        void pbDial_MouseMove(object sender, MouseEventArgs e)
        {
            if (ucDashboard.MouseCaptured == 1) 
            {
                Cut.SpindleSpeed = (int)ucDashboard.Speed;
                StabilityParamsSet();
                MaxPlot1.WriteToStability(0);
            }
        }
        /// <summary>
        /// Keeps the dashboard sized to the new splitter position.
        /// </summary>
        public void MaxPlot_SplitterMoved(object sender, SplitterEventArgs e)
        {
            ResizeDashboard();
        }

		
		//------------------------------------------------------
		// 
		//		Function Vasishta
		//
		//      FOR SQL FILES WITHOUT MODAL PARAMETERS, USES A DEFAULT SET
        //      OF CONDITIONS.
		//
		//------------------------------------------------------

		public void Vasishta()
		{
			Random Rand = new Random();
		
			Data.FreqRes = 1.525669387443741;		//  fixed for DRAVEVEX point files

			int i, j;
			double wn, k, c, iwn;
			double[] SumG;
			double[] SumH;
			double kk;

            // Bin i stands for i times FreqRes; with this value bin 494 lies near 753.7, next to
            // mode 0 at 754.
            double FreqRes = Data.FreqRes;
			
			// SumG collects real parts and SumH imaginary parts; new double arrays start at zero,
			// and every mode adds into every bin.
			SumG = new double [FRF_SIZE];		// to hold values for the sum of responses
			SumH = new double [FRF_SIZE];		// to hold values for the sum of responses
	//--------------------------------------------------------------
	//  Set up default 32 modes
	//--------------------------------------------------------------
            Modes.XModes = new ModeShape [32];  //  size of mode array

    		// Each of the 32 slots gets its own ModeShape before the values below are assigned,
    		// replacing whatever modes Modes held.
    		for(i=0; i<32; i++) Modes.XModes[i] = new ModeShape();

			// Fixed table of frequency, stiffness and damping; frequencies rise from 754 to 54788,
			// and damping is 0.025 except modes 3 and 4 at 0.045 and modes 5 and 6 at 0.055.
			Modes.XModes[0].Frequency =         754.00;
			Modes.XModes[0].Stiffness =     119200000.00;
			Modes.XModes[0].Damping =           0.0250;

			Modes.XModes[1].Frequency =        1391.00;
			Modes.XModes[1].Stiffness =      70930000.00;
			Modes.XModes[1].Damping =           0.0250;

            Modes.XModes[2].Frequency =        2261.00;
            Modes.XModes[2].Stiffness =    1031000000.00;
            Modes.XModes[2].Damping =           0.0250;

            Modes.XModes[3].Frequency =        2395.00;
            Modes.XModes[3].Stiffness =  104500000000.00;
            Modes.XModes[3].Damping =           0.0450;

            Modes.XModes[4].Frequency =        3038.00;
            Modes.XModes[4].Stiffness =   48170000000.00;
            Modes.XModes[4].Damping =           0.0450;

            Modes.XModes[5].Frequency =        3936.00;
            Modes.XModes[5].Stiffness =     999500000.00;
            Modes.XModes[5].Damping =           0.0550;

            Modes.XModes[6].Frequency =        5324.00;
            Modes.XModes[6].Stiffness =    1929000000.00;
            Modes.XModes[6].Damping =           0.0550;

            Modes.XModes[7].Frequency =        5652.00;
            Modes.XModes[7].Stiffness =    4059000000.00;
            Modes.XModes[7].Damping =           0.0250;

            Modes.XModes[8].Frequency =        7134.00;
            Modes.XModes[8].Stiffness =    3412000000.00;
            Modes.XModes[8].Damping =           0.0250;

            Modes.XModes[9].Frequency =        8852.00;
            Modes.XModes[9].Stiffness =    6854000000.00;
            Modes.XModes[9].Damping =           0.0250;

            Modes.XModes[10].Frequency =       9303.00;
            Modes.XModes[10].Stiffness =   28360000000.00;
            Modes.XModes[10].Damping =          0.0250;

            Modes.XModes[11].Frequency =      10978.00;
            Modes.XModes[11].Stiffness =   11990000000.00;
            Modes.XModes[11].Damping =          0.0250;

            Modes.XModes[12].Frequency =      13173.00;
            Modes.XModes[12].Stiffness = 6553000000000.00;
            Modes.XModes[12].Damping =          0.0250;

            Modes.XModes[13].Frequency =      13236.00;
            Modes.XModes[13].Stiffness =   62450000000.00;
            Modes.XModes[13].Damping =          0.0250;

            Modes.XModes[14].Frequency =      13508.00;
            Modes.XModes[14].Stiffness =   43360000000.00;
            Modes.XModes[14].Damping =          0.0250;

            Modes.XModes[15].Frequency =      15501.00;
            Modes.XModes[15].Stiffness =   15480000000.00;
            Modes.XModes[15].Damping =          0.0250;

            Modes.XModes[16].Frequency =      17123.00;
            Modes.XModes[16].Stiffness =  207800000000.00;
            Modes.XModes[16].Damping =          0.0250;

            Modes.XModes[17].Frequency =      18219.00;
            Modes.XModes[17].Stiffness =  168500000000.00;
            Modes.XModes[17].Damping =          0.0250;

            Modes.XModes[18].Frequency =      19092.00;
            Modes.XModes[18].Stiffness =   40980000000.00;
            Modes.XModes[18].Damping =          0.0250;

            Modes.XModes[19].Frequency =      19776.00;
            Modes.XModes[19].Stiffness =  807000000000.00;
            Modes.XModes[19].Damping =          0.0250;

            Modes.XModes[20].Frequency =      20403.00;
            Modes.XModes[20].Stiffness =  185700000000.00;
            Modes.XModes[20].Damping =          0.0250;

            Modes.XModes[21].Frequency =      22291.00;
            Modes.XModes[21].Stiffness =   47770000000.00;
            Modes.XModes[21].Damping =          0.0250;

            Modes.XModes[22].Frequency =      22668.00;
            Modes.XModes[22].Stiffness = 180700000000000.00;
            Modes.XModes[22].Damping =          0.0250;

            Modes.XModes[23].Frequency =      23093.00;
            Modes.XModes[23].Stiffness =   26390000000.00;
            Modes.XModes[23].Damping =          0.0250;

            Modes.XModes[24].Frequency =      25394.00;
            Modes.XModes[24].Stiffness = 1286000000000.00;
            Modes.XModes[24].Damping =          0.0250;

            Modes.XModes[25].Frequency =      26877.00;
            Modes.XModes[25].Stiffness =18200000000000000.00;
            Modes.XModes[25].Damping =          0.0250;

            Modes.XModes[26].Frequency =      28097.00;
            Modes.XModes[26].Stiffness = 2583000000000000.00;
            Modes.XModes[26].Damping =          0.0250;

            Modes.XModes[27].Frequency =      28213.00;
            Modes.XModes[27].Stiffness = 3024000000000.00;
            Modes.XModes[27].Damping =          0.0250;

            Modes.XModes[28].Frequency =      30425.00;
            Modes.XModes[28].Stiffness =   85230000000.00;
            Modes.XModes[28].Damping =          0.0250;

            Modes.XModes[29].Frequency =      32097.00;
            Modes.XModes[29].Stiffness =  302400000000.00;
            Modes.XModes[29].Damping =          0.0250;

            Modes.XModes[30].Frequency =      34561.00;
            Modes.XModes[30].Stiffness =10180000000000.00;
            Modes.XModes[30].Damping =          0.0250;

            Modes.XModes[31].Frequency =      54788.00;
            Modes.XModes[31].Stiffness =   39900000000.00;
            Modes.XModes[31].Damping =          0.0250;

			for(i=0; i<32; i++)
			{
				// Each mode gets a window of 25 either side of its frequency, so 754 gives 729 to
				// 779, and AutoCalculate is set to 0 for every mode.
				Modes.XModes[i].UpperBound = Modes.XModes[i].Frequency +
					25.0;
				Modes.XModes[i].LowerBound = Modes.XModes[i].Frequency -
					25.0;
				Modes.XModes[i].AutoCalculate = 0;
			}    
            
			// Calculate the response at each frequency bin
			for(j=0; j<32; j++) {
				// c, k and kk take one mode's frequency, stiffness and damping for the inner loop.
				c = Modes.XModes[j].Frequency;
				k = Modes.XModes[j].Stiffness;
				kk = Modes.XModes[j].Damping;
				for(i=0; i<FRF_SIZE; i++) {
					// iwn is the bin frequency over the mode frequency; at i = 0 it is 0, so every
					// mode adds 1/k to SumG[0] and nothing to SumH[0], making SumG[0] the sum of
					// 1/k over all 32 modes.
					iwn = i * FreqRes / c;									//  ratio for two sided analysis
					// With r = iwn, wn is k times the squared magnitude of (1 - r squared) + j 2
					// kk r, so the next two lines give the real and imaginary parts of 1/(k(1 - r
					// squared + j 2 kk r)).
					wn = k * ((1-iwn*iwn)*(1-iwn*iwn) + 
						4*kk*kk*iwn*iwn);
					// At r = 1 the real part is 0 and the imaginary part is -1/(2 kk k); for mode
					// 0 that is -1/(2 x 0.025 x 119200000), about -1.68e-7. Since every kk here is
					// nonzero, wn stays above zero at every bin.
					SumG[i] +=  (1-iwn*iwn) / wn ;
					SumH[i] -= (2 * kk * iwn) / wn ;
				}
			}
			
			//  Send the results out as complex values

            Ch[0].Integration = 0;                                  //  accelerance measurement
			// Cal takes its sign from RespDir times StimDir and its size from the ratio of the two
			// sensors' CalFactor values; the loop below divides by it. A zero Cal gives infinite
			// or NaN values, since double division does not throw.
			double Cal = Ch[0].RespDir*Ch[0].StimDir*(Ch[0].RespSensor.CalFactor/Ch[0].StimSensor.CalFactor);
												            		//  includes response and stimulus directions
			for(i=0; i<FRF_SIZE; i++)
			{
                // Channel 0's row of ComplexG is interleaved, with the real part at 2i and the
                // imaginary part at 2i+1, each narrowed to float, so the row needs at least 2
                // times FRF_SIZE columns.
                Data.ComplexG[0,2*i]    = (float)(SumG[i] / Cal);
                Data.ComplexG[0,2*i+1]  = (float)(SumH[i] / Cal);
			}
		}
	}
}
