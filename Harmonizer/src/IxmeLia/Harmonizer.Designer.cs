using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	public partial class Harmonizer : System.Windows.Forms.Form
	{
		// Buttons whose handlers exist but which Harmonizer.cs does not declare.
		private System.Windows.Forms.Button bnMaterialDetails;
		private System.Windows.Forms.Button bnCutMachineDetails;
		private System.Windows.Forms.Button bnCutToolDetails;
		private System.Windows.Forms.Button bnCutMaterialDetails;

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates the menus and the controls that the handlers and the code use, and wires the
		/// handlers. Layout: menus; the Project and Cutting tabs on the left; graph1 (spectrum over
		/// time signal) filling the rest; the history table and the message line at the bottom. The
		/// Display menu opens the Waterfall window, which nothing else starts.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Harmonizer));
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.MenuNew = new System.Windows.Forms.MenuItem();
			this.MenuOpen = new System.Windows.Forms.MenuItem();
			this.MenuSave = new System.Windows.Forms.MenuItem();
			this.MenuSaveAs = new System.Windows.Forms.MenuItem();
			this.menuClearData = new System.Windows.Forms.MenuItem();
			this.menuOpenNextLog = new System.Windows.Forms.MenuItem();
			this.menuOpenPrevLog = new System.Windows.Forms.MenuItem();
			this.ImportWave = new System.Windows.Forms.MenuItem();
			this.ExportWave = new System.Windows.Forms.MenuItem();
			this.menuImportH2 = new System.Windows.Forms.MenuItem();
			this.menuAsciiHistory = new System.Windows.Forms.MenuItem();
			this.menuExportBitmap = new System.Windows.Forms.MenuItem();
			this.MenuPrintSetup = new System.Windows.Forms.MenuItem();
			this.MenuPrintPreview = new System.Windows.Forms.MenuItem();
			this.MenuPrint = new System.Windows.Forms.MenuItem();
			this.menuRecent1 = new System.Windows.Forms.MenuItem();
			this.menuRecent2 = new System.Windows.Forms.MenuItem();
			this.menuRecent3 = new System.Windows.Forms.MenuItem();
			this.menuRecent4 = new System.Windows.Forms.MenuItem();
			this.menuRecent5 = new System.Windows.Forms.MenuItem();
			this.menuSSV = new System.Windows.Forms.MenuItem();
			this.menuCuttingCalculator = new System.Windows.Forms.MenuItem();
			this.menuCompare = new System.Windows.Forms.MenuItem();
			this.menuTestSim = new System.Windows.Forms.MenuItem();
			this.menuWizard = new System.Windows.Forms.MenuItem();
			this.menuDatabaseManager = new System.Windows.Forms.MenuItem();
			this.menuFtp = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.RecordMenu = new System.Windows.Forms.MenuItem();
			this.PlayMenu = new System.Windows.Forms.MenuItem();
			this.StopMenu = new System.Windows.Forms.MenuItem();
			this.EditMicrophone = new System.Windows.Forms.MenuItem();
			this.RecordTimer = new System.Windows.Forms.Timer(this.components);
			this.RecordButton = new System.Windows.Forms.Label();
			this.PlayButton = new System.Windows.Forms.Label();
			this.StopButton = new System.Windows.Forms.Label();
			this.menuASCIIF = new System.Windows.Forms.MenuItem();
			this.menuASCIIT = new System.Windows.Forms.MenuItem();
			this.menuASCIITC = new System.Windows.Forms.MenuItem();
			this.menuExit = new System.Windows.Forms.MenuItem();
			this.menuAdvanced = new System.Windows.Forms.MenuItem();
			this.menuAverageDisplay = new System.Windows.Forms.MenuItem();
			this.menuShortDisplay = new System.Windows.Forms.MenuItem();
			this.menuWaterfallDisplay = new System.Windows.Forms.MenuItem();
			this.graph1 = new IxmeLia.GraphHarmonizer();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabProject = new System.Windows.Forms.TabPage();
			this.tabCutting = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelHistory = new IxmeLia.DBPanel();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.labelMessage = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.cbCustomer = new System.Windows.Forms.ComboBox();
			this.cbCustomerNo = new System.Windows.Forms.ComboBox();
			this.cbEMail = new System.Windows.Forms.ComboBox();
			this.tbFilename = new System.Windows.Forms.TextBox();
			this.tbDate = new System.Windows.Forms.TextBox();
			this.cbMachineManufacturer = new System.Windows.Forms.ComboBox();
			this.cbMachine = new System.Windows.Forms.ComboBox();
			this.cbMachCust = new System.Windows.Forms.ComboBox();
			this.cbMachSerial = new System.Windows.Forms.ComboBox();
			this.bnMachineDB = new System.Windows.Forms.Button();
			this.bnMachineDetails = new System.Windows.Forms.Button();
			this.cbHolderManufacturer = new System.Windows.Forms.ComboBox();
			this.cbHolderModel = new System.Windows.Forms.ComboBox();
			this.cbHolderCustomer = new System.Windows.Forms.ComboBox();
			this.bnHolderDB = new System.Windows.Forms.Button();
			this.bnHolderDetails = new System.Windows.Forms.Button();
			this.cbToolManufacturer = new System.Windows.Forms.ComboBox();
			this.cbToolModel = new System.Windows.Forms.ComboBox();
			this.cbToolCustomer = new System.Windows.Forms.ComboBox();
			this.cbToolPocket = new System.Windows.Forms.ComboBox();
			this.bnToolDB = new System.Windows.Forms.Button();
			this.bnToolDetails = new System.Windows.Forms.Button();
			this.cbMaterialManufacturer = new System.Windows.Forms.ComboBox();
			this.cbMatModel = new System.Windows.Forms.ComboBox();
			this.bnMaterialDB = new System.Windows.Forms.Button();
			this.bnMaterialDetails = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonSaveAs = new System.Windows.Forms.Button();
			this.bnSendToGARVIREL = new System.Windows.Forms.Button();
			this.textBoxSpindleSpeed = new System.Windows.Forms.TextBox();
			this.cbSpeedUnits = new System.Windows.Forms.ComboBox();
			this.textBoxDepthOfCut = new System.Windows.Forms.TextBox();
			this.cbDepthUnits = new System.Windows.Forms.ComboBox();
			this.textBoxToolDiameter = new System.Windows.Forms.TextBox();
			this.textBoxCuttingEdges = new System.Windows.Forms.TextBox();
			this.tbMachine = new System.Windows.Forms.TextBox();
			this.tbHolder = new System.Windows.Forms.TextBox();
			this.tbTool = new System.Windows.Forms.TextBox();
			this.tbMaterial = new System.Windows.Forms.TextBox();
			this.labelLight = new System.Windows.Forms.Label();
			this.HarmSpeedLabel = new System.Windows.Forms.Label();
			this.bnCutMachineDetails = new System.Windows.Forms.Button();
			this.bnCutToolDetails = new System.Windows.Forms.Button();
			this.bnCutMaterialDetails = new System.Windows.Forms.Button();
			this.bnCutPro = new System.Windows.Forms.Button();
			this.labelDravevexFile = new System.Windows.Forms.Label();
			this.bnDravevexBrowse = new System.Windows.Forms.Button();
			this.bnDravevexOverlay = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabProject.SuspendLayout();
			this.tabCutting.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			//
			// mainMenu1: File, Record, Display and Tools
			//
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItem1, this.menuItem4, this.menuItem3, this.menuItem2 });
			this.menuItem1.Text = "&File";
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.MenuNew, this.MenuOpen, this.MenuSave, this.MenuSaveAs, new MenuItem("-"),
				this.menuClearData, new MenuItem("-"),
				this.menuOpenNextLog, this.menuOpenPrevLog, new MenuItem("-"),
				this.ImportWave, this.ExportWave, this.menuImportH2, this.menuAsciiHistory, this.menuExportBitmap,
				this.menuASCIIF, this.menuASCIIT, this.menuASCIITC, new MenuItem("-"),
				this.MenuPrintSetup, this.MenuPrintPreview, this.MenuPrint, new MenuItem("-"),
				this.menuRecent1, this.menuRecent2, this.menuRecent3, this.menuRecent4, this.menuRecent5, new MenuItem("-"),
				this.menuExit });
			this.MenuNew.Text = "&New";
			this.MenuNew.Click += new System.EventHandler(this.MenuNew_Click);
			this.MenuOpen.Text = "&Open...";
			this.MenuOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.MenuOpen.Click += new System.EventHandler(this.MenuOpen_Click);
			this.MenuSave.Text = "&Save";
			this.MenuSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.MenuSave.Click += new System.EventHandler(this.MenuSave_Click);
			this.MenuSaveAs.Text = "Save &As...";
			this.MenuSaveAs.Click += new System.EventHandler(this.MenuSaveAs_Click);
			this.menuClearData.Text = "&Clear Data";
			this.menuClearData.Click += new System.EventHandler(this.menuClearData_Click);
			this.menuOpenNextLog.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.menuOpenNextLog.Click += new System.EventHandler(this.menuOpenNextLog_Click);
			this.menuOpenPrevLog.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menuOpenPrevLog.Click += new System.EventHandler(this.menuOpenPrevLog_Click);
			this.ImportWave.Text = "&Import Wave File...";
			this.ImportWave.Click += new System.EventHandler(this.ImportWave_Click);
			this.ExportWave.Text = "&Export Wave File...";
			this.ExportWave.Click += new System.EventHandler(this.ExportWave_Click);
			this.menuImportH2.Text = "Import &Harmonizer 2 File...";
			this.menuImportH2.Click += new System.EventHandler(this.menuImportH2_Click);
			this.menuAsciiHistory.Text = "Export History as &Text...";
			this.menuAsciiHistory.Click += new System.EventHandler(this.menuAsciiHistory_Click);
			this.menuExportBitmap.Text = "Export Graphs as &Bitmap...";
			this.menuExportBitmap.Click += new System.EventHandler(this.menuExportBitmap_Click);
			this.MenuPrintSetup.Text = "Page Set&up...";
			this.MenuPrintSetup.Click += new System.EventHandler(this.MenuPrintSetup_Click);
			this.MenuPrintPreview.Text = "Print Pre&view...";
			this.MenuPrintPreview.Click += new System.EventHandler(this.MenuPrintPreview_Click);
			this.MenuPrint.Text = "&Print...";
			this.MenuPrint.Click += new System.EventHandler(this.MenuPrint_Click);
			this.menuASCIIF.Text = "Export Spectrum as Text...";
			this.menuASCIIF.Click += new System.EventHandler(this.menuASCII_Click);
			this.menuASCIIT.Text = "Export Time Signal as Text...";
			this.menuASCIIT.Click += new System.EventHandler(this.menuASCII_Click);
			this.menuASCIITC.Text = "Export Shown Time Signal as Text...";
			this.menuASCIITC.Click += new System.EventHandler(this.menuASCII_Click);
			this.menuExit.Text = "E&xit";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			this.menuRecent1.Click += new System.EventHandler(this.menuRecent_Click);
			this.menuRecent2.Click += new System.EventHandler(this.menuRecent_Click);
			this.menuRecent3.Click += new System.EventHandler(this.menuRecent_Click);
			this.menuRecent4.Click += new System.EventHandler(this.menuRecent_Click);
			this.menuRecent5.Click += new System.EventHandler(this.menuRecent_Click);
			this.menuItem4.Text = "&Record";
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.RecordMenu, this.PlayMenu, this.StopMenu, new MenuItem("-"), this.EditMicrophone });
			this.RecordMenu.Text = "&Record";
			this.RecordMenu.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.RecordMenu.Click += new System.EventHandler(this.RecordMenu_Click);
			this.PlayMenu.Text = "&Play";
			this.PlayMenu.Shortcut = System.Windows.Forms.Shortcut.F6;
			this.PlayMenu.Click += new System.EventHandler(this.PlayMenu_Click);
			this.StopMenu.Text = "&Stop";
			this.StopMenu.Shortcut = System.Windows.Forms.Shortcut.F7;
			this.StopMenu.Click += new System.EventHandler(this.StopMenu_Click);
			this.EditMicrophone.Text = "Recording &Preferences...";
			this.EditMicrophone.Click += new System.EventHandler(this.EditMicrophone_Click);
			this.RecordTimer.Interval = 100;
			this.RecordTimer.Tick += new System.EventHandler(this.RecordTimer_Tick);
			this.menuItem3.Text = "&Display";
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuAverageDisplay, this.menuShortDisplay, this.menuWaterfallDisplay });
			this.menuAverageDisplay.Text = "&Averaged Spectrum...";
			this.menuAverageDisplay.Click += new System.EventHandler(this.menuDisplay_Click);
			this.menuShortDisplay.Text = "&Time-Frequency Waterfall...";
			this.menuShortDisplay.Click += new System.EventHandler(this.menuDisplay_Click);
			this.menuWaterfallDisplay.Text = "&3D Waterfall...";
			this.menuWaterfallDisplay.Click += new System.EventHandler(this.menuDisplay_Click);
			this.menuItem2.Text = "&Tools";
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuSSV, this.menuCuttingCalculator, this.menuCompare, this.menuAdvanced, new MenuItem("-"),
				this.menuTestSim, this.menuWizard, new MenuItem("-"),
				this.menuDatabaseManager, this.menuFtp });
			this.menuSSV.Text = "&Spindle Speed Variation...";
			this.menuSSV.Click += new System.EventHandler(this.menuSSV_Click);
			this.menuCuttingCalculator.Text = "&Cutting Calculator...";
			this.menuCuttingCalculator.Click += new System.EventHandler(this.menuCuttingCalculator_Click);
			this.menuCompare.Text = "C&ompare...";
			this.menuCompare.Click += new System.EventHandler(this.menuCompare_Click);
			this.menuAdvanced.Text = "&Advanced Settings...";
			this.menuAdvanced.Click += new System.EventHandler(this.menuAdvanced_Click);
			this.menuTestSim.Text = "&Test Data Acquisition...";
			this.menuTestSim.Click += new System.EventHandler(this.menuTestSim_Click);
			this.menuWizard.Text = "Microphone Setup &Wizard...";
			this.menuWizard.Click += new System.EventHandler(this.menuWizard_Click);
			this.menuDatabaseManager.Text = "&Database Manager...";
			this.menuDatabaseManager.Click += new System.EventHandler(this.menuDatabaseManager_Click);
			this.menuFtp.Text = "Send Files to &GARVIREL...";
			this.menuFtp.Click += new System.EventHandler(this.menuFtp_Click);
			//
			// graph1
			//
			this.graph1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graph1.Name = "graph1";
			this.graph1.GraphSetTitle(0, "Sound Spectrum");
			this.graph1.GraphSetTitle(1, "Sound Signal");
			this.graph1.MarkerMoved += new IxmeLia.MarkerMovedHandler(this.graph1_MarkerMoved);
			this.graph1.XScaleChanged += new IxmeLia.XScaleChangedHandler(this.graph1_XScaleChanged);
			//
			// tabControl1: Project and Cutting
			//
			this.tabControl1.Controls.Add(this.tabProject);
			this.tabControl1.Controls.Add(this.tabCutting);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Left;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Width = 430;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChangedHandler);
			this.tabProject.Text = "Project";
			this.tabProject.Name = "tabProject";
			this.tabProject.AutoScroll = true;
			this.tabCutting.Text = "Cutting";
			this.tabCutting.Name = "tabCutting";
			//
			// Project tab: project fields, then machine, holder, tool and material from the databases
			//
			int y = 8;
			Row(this.tabProject, "Description", this.textBoxDescription, ref y);
			Row(this.tabProject, "Customer", this.cbCustomer, ref y);
			Row(this.tabProject, "Customer No.", this.cbCustomerNo, ref y);
			Row(this.tabProject, "E-Mail", this.cbEMail, ref y);
			Row(this.tabProject, "File", this.tbFilename, ref y);
			Row(this.tabProject, "Date", this.tbDate, ref y);
			y += 6;
			Row(this.tabProject, "Machine Make", this.cbMachineManufacturer, ref y);
			Row(this.tabProject, "Machine Model", this.cbMachine, ref y);
			Row(this.tabProject, "Machine Cust. No.", this.cbMachCust, ref y);
			Row(this.tabProject, "Machine Serial", this.cbMachSerial, ref y);
			Buttons(this.tabProject, this.bnMachineDB, "Machine Database...", this.bnMachineDetails, "Machine Details...", ref y);
			Row(this.tabProject, "Holder Make", this.cbHolderManufacturer, ref y);
			Row(this.tabProject, "Holder Model", this.cbHolderModel, ref y);
			Row(this.tabProject, "Holder Cut No.", this.cbHolderCustomer, ref y);
			Buttons(this.tabProject, this.bnHolderDB, "Holder Database...", this.bnHolderDetails, "Holder Details...", ref y);
			Row(this.tabProject, "Tool Make", this.cbToolManufacturer, ref y);
			Row(this.tabProject, "Tool Model", this.cbToolModel, ref y);
			Row(this.tabProject, "Tool Cust. No.", this.cbToolCustomer, ref y);
			Row(this.tabProject, "Tool Pocket", this.cbToolPocket, ref y);
			Buttons(this.tabProject, this.bnToolDB, "Tool Database...", this.bnToolDetails, "Tool Details...", ref y);
			Row(this.tabProject, "Material Make", this.cbMaterialManufacturer, ref y);
			Row(this.tabProject, "Material Group", this.cbMatModel, ref y);
			Buttons(this.tabProject, this.bnMaterialDB, "Material Database...", this.bnMaterialDetails, "Material Details...", ref y);
			y += 6;
			Buttons(this.tabProject, this.buttonSave, "Save", this.buttonSaveAs, "Save As...", ref y);
			Buttons(this.tabProject, this.bnSendToGARVIREL, "Send to GARVIREL...", null, "", ref y);
			this.textBoxDescription.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.cbCustomer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.cbCustomerNo.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.cbEMail.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.cbMachineManufacturer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.cbMachCust.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.cbMachSerial.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.cbHolderManufacturer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.cbHolderCustomer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.cbToolManufacturer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.cbToolCustomer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.cbToolPocket.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.cbMaterialManufacturer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			this.tbFilename.ReadOnly = true;
			this.tbDate.ReadOnly = true;
			this.cbMachine.DropDown += new System.EventHandler(this.cbMachine_DropDown);
			this.cbMachine.DropDownClosed += new System.EventHandler(this.cbMachine_DropDownClosed);
			this.cbMachine.Leave += new System.EventHandler(this.cbMachine_Leave);
			this.cbMachine.SelectionChangeCommitted += new System.EventHandler(this.cbMachine_SelectionChangeCommitted);
			this.cbHolderModel.DropDown += new System.EventHandler(this.cbHolder_DropDown);
			this.cbHolderModel.DropDownClosed += new System.EventHandler(this.cbHolder_DropDownClosed);
			this.cbHolderModel.Leave += new System.EventHandler(this.cbHolder_Leave);
			this.cbHolderModel.SelectionChangeCommitted += new System.EventHandler(this.cbHolder_SelectionChangeCommitted);
			this.cbToolModel.DropDown += new System.EventHandler(this.cbTool_DropDown);
			this.cbToolModel.DropDownClosed += new System.EventHandler(this.cbTool_DropDownClosed);
			this.cbToolModel.Leave += new System.EventHandler(this.cbTool_Leave);
			this.cbToolModel.SelectionChangeCommitted += new System.EventHandler(this.cbTool_SelectionChangeCommitted);
			this.cbMatModel.DropDown += new System.EventHandler(this.cbMatModel_DropDown);
			this.cbMatModel.DropDownClosed += new System.EventHandler(this.cbMatModel_DropDownClosed);
			this.cbMatModel.Leave += new System.EventHandler(this.cbMatModel_Leave);
			this.cbMatModel.SelectionChangeCommitted += new System.EventHandler(this.cbMatModel_SelectionChangeCommitted);
			this.bnMachineDB.Click += new System.EventHandler(this.bnMachineDB_Click);
			this.bnMachineDetails.Click += new System.EventHandler(this.bnMachineDetails_Click);
			this.bnHolderDB.Click += new System.EventHandler(this.bnHolderDB_Click);
			this.bnHolderDetails.Click += new System.EventHandler(this.bnHolderDetails_Click);
			this.bnToolDB.Click += new System.EventHandler(this.bnToolDB_Click);
			this.bnToolDetails.Click += new System.EventHandler(this.bnToolDetails_Click);
			this.bnMaterialDB.Click += new System.EventHandler(this.bnMaterialDB_Click);
			this.bnMaterialDetails.Click += new System.EventHandler(this.bnMaterialDetails_Click);
			this.buttonSave.Click += new System.EventHandler(this.bnSave_Click);
			this.buttonSaveAs.Click += new System.EventHandler(this.bnSaveAs_Click);
			this.bnSendToGARVIREL.Click += new System.EventHandler(this.bnSendToGARVIREL_Click);
			//
			// Cutting tab: the current run's cut in the units chosen beside it, its result, its
			// editors, the cutting-data lookup and the DRAVEVEX overlay
			//
			y = 8;
			Row(this.tabCutting, "Spindle Speed", this.textBoxSpindleSpeed, ref y);
			Units(this.textBoxSpindleSpeed, this.cbSpeedUnits, new object[] { "rpm", "Hz" });
			Row(this.tabCutting, "Depth of Cut", this.textBoxDepthOfCut, ref y);
			Units(this.textBoxDepthOfCut, this.cbDepthUnits, new object[] { "mm", "in" });
			Row(this.tabCutting, "Tool Diameter", this.textBoxToolDiameter, ref y);
			Row(this.tabCutting, "Cutting Edges", this.textBoxCuttingEdges, ref y);
			Row(this.tabCutting, "Machine", this.tbMachine, ref y);
			Row(this.tabCutting, "Holder", this.tbHolder, ref y);
			Row(this.tabCutting, "Tool", this.tbTool, ref y);
			Row(this.tabCutting, "Material", this.tbMaterial, ref y);
			Row(this.tabCutting, "Result", this.labelLight, ref y);
			Row(this.tabCutting, "Stable Speed", this.HarmSpeedLabel, ref y);
			/* Labels used as buttons: Record, Play, Stop */
			int x = 128;
			foreach (Label lb in new Label[] { this.RecordButton, this.PlayButton, this.StopButton }) {
				lb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				lb.Cursor = System.Windows.Forms.Cursors.Hand;
				lb.Location = new Point(x, y);
				lb.Size = new Size(84, 24);
				this.tabCutting.Controls.Add(lb);
				x += 89;
			}
			y += 30;
			this.RecordButton.Text = "Record";
			this.PlayButton.Text = "Play";
			this.StopButton.Text = "Stop";
			this.RecordButton.Click += new System.EventHandler(this.RecordMenu_Click);
			this.PlayButton.Click += new System.EventHandler(this.PlayMenu_Click);
			this.StopButton.Click += new System.EventHandler(this.StopMenu_Click);
			this.labelLight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelLight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			foreach (TextBox tb in new TextBox[] { this.textBoxSpindleSpeed, this.textBoxDepthOfCut, this.textBoxToolDiameter,
				this.textBoxCuttingEdges, this.tbMachine, this.tbHolder, this.tbTool, this.tbMaterial }) tb.ReadOnly = true;
			y += 6;
			Buttons(this.tabCutting, this.bnCutMachineDetails, "Machine...", this.bnCutToolDetails, "Tool...", ref y);
			Buttons(this.tabCutting, this.bnCutMaterialDetails, "Material...", this.bnCutPro, "Cutting Data...", ref y);
			Row(this.tabCutting, "DRAVEVEX File", this.labelDravevexFile, ref y);
			Buttons(this.tabCutting, this.bnDravevexBrowse, "Browse...", this.bnDravevexOverlay, "Show Overlay...", ref y);
			this.cbSpeedUnits.SelectionChangeCommitted += new System.EventHandler(this.cbMainUnits_SelectionChangeCommitted);
			this.cbDepthUnits.SelectionChangeCommitted += new System.EventHandler(this.cbMainUnits_SelectionChangeCommitted);
			this.bnCutMachineDetails.Click += new System.EventHandler(this.bnCutMachineDetails_Click);
			this.bnCutToolDetails.Click += new System.EventHandler(this.bnCutToolDetails_Click);
			this.bnCutMaterialDetails.Click += new System.EventHandler(this.bnCutMaterialDetails_Click);
			this.bnCutPro.Click += new System.EventHandler(this.bnCutPro_Click);
			this.bnDravevexBrowse.Click += new System.EventHandler(this.bnDravevexBrowse_Click);
			this.bnDravevexOverlay.Click += new System.EventHandler(this.bnDravevexOverlay_Click);
			//
			// panel1: the history table with its scroll bars
			//
			this.panel1.Controls.Add(this.panelHistory);
			this.panel1.Controls.Add(this.vScrollBar1);
			this.panel1.Controls.Add(this.hScrollBar1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Height = 210;
			this.panel1.Name = "panel1";
			this.panelHistory.BackColor = System.Drawing.Color.White;
			this.panelHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelHistory.Name = "panelHistory";
			this.panelHistory.Paint += new System.Windows.Forms.PaintEventHandler(this.panelHistory_Paint);
			this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Maximum = HistoryItems*HistoryRowHeight;
			this.vScrollBar1.SizeChanged += new System.EventHandler(this.vScrollBar1_SizeChanged);
			this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
			this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Maximum = HistoryWidth();
			this.hScrollBar1.SizeChanged += new System.EventHandler(this.hScrollBar1_SizeChanged);
			this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
			//
			// labelMessage
			//
			this.labelMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelMessage.Height = 22;
			this.labelMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelMessage.Name = "labelMessage";
			//
			// Harmonizer
			//
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.graph1);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.labelMessage);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.MinimumSize = new System.Drawing.Size(760, 560);
			this.Name = "Harmonizer";
			this.Text = "Harmonizer 2018";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Harmonizer_FormClosing);
			this.tabControl1.ResumeLayout(false);
			this.tabProject.ResumeLayout(false);
			this.tabCutting.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/* One caption and its field on a tab page, 26 pixels a row */
		private static void Row(Control Page, string Caption, Control Field, ref int y)
		{
			Label l = new Label();
			l.Text = Caption;
			l.Location = new Point(6, y + 3);
			l.Size = new Size(120, 18);
			Field.Location = new Point(128, y);
			Field.Size = new Size(262, 22);
			Page.Controls.Add(l);
			Page.Controls.Add(Field);
			y += 26;
		}

		/* A units drop-down at the right end of a field */
		private static void Units(Control Field, ComboBox Box, object[] Items)
		{
			Field.Width = 190;
			Box.DropDownStyle = ComboBoxStyle.DropDownList;
			Box.Items.AddRange(Items);
			Box.SelectedIndex = 0;
			Box.Location = new Point(Field.Right + 4, Field.Top);
			Box.Width = 66;
			Field.Parent.Controls.Add(Box);
		}

		/* Two buttons side by side (the second may be null) */
		private static void Buttons(Control Page, Button A, string TextA, Button B, string TextB, ref int y)
		{
			A.Text = TextA;
			A.Location = new Point(128, y);
			A.Size = new Size(129, 24);
			Page.Controls.Add(A);
			if (B != null) {
				B.Text = TextB;
				B.Location = new Point(261, y);
				B.Size = new Size(129, 24);
				Page.Controls.Add(B);
			}
			y += 30;
		}
	}
}
