/*
 * Builds the main window's menu bar, timer, tooltips, image lists, dashboard and plot control, and
 * wires them to handlers that are often shared.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using IxmeLia;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.Threading;
using System.Media;

namespace IxmeLia
{
	public partial class DRAVEVEX : System.Windows.Forms.Form
	{

		/// <summary>
		/// Many menu items share one click handler (menuPlot_Click, menuSetup_Click), so it must
		/// tell them apart by sender. The dashboard is added before the plot at the same spot, so
		/// it sits in front once shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRAVEVEX));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileNew = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileClear = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuOpenSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSaveSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
			this.menuFtp = new System.Windows.Forms.ToolStripMenuItem();
			this.batchFileOperationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuUpdateFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBatchFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuImport = new System.Windows.Forms.ToolStripMenuItem();
			this.menuImportUFF58 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuImportTPR = new System.Windows.Forms.ToolStripMenuItem();
			this.menuImportTPR2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportText = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportSpinScope = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportDB = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportMachine = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportHolder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportTab = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportStability = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportScreenCapture = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportBitmap = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportMatlab = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportMatlabReal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportMatlabRelative = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportUFF58 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportModal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportModal2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportDashboard = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSepPrint = new System.Windows.Forms.ToolStripSeparator();
            this.menuPrintSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuRecent1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRecent2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRecent3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRecent4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRecent5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCuttingModule = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMachineMilling = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMachineFacing = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMachinePlunge = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMachineRC = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMachineTrochoidal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMachineThin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMachineSmall = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMachineHelical = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMachineBoring = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMachineTurning = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMachineBlade = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCuttingModuleLine = new System.Windows.Forms.ToolStripSeparator();
            this.menuSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMeasurement = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSensors = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCutData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStability = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMachineLimits = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCurrentConditions = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotLimits = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAltTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAdvanced = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHardwareTest = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDatabaseManager = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVerifyDashboard = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUpdateLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.plotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDRAVEVEX = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLegend = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCursors = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRange = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPlotRI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRIAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRI1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRI2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRI3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRI4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRI5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRI6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCMAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCM1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCM2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCM3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCM4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCM5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCM6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuComputedFRF = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCalcRIAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCalcRI1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCalcRI2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCalcMPAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCalcMP1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotCalcMP2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRel1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRel2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRel3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRel4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRel5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRel6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotOriented = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotStability = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotDOC = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFeedrate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotArea = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMRR = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotPower = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotDashboard = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlot3D = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSepExport = new System.Windows.Forms.ToolStripSeparator();
            this.menuPlotAdvanced = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFP1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFP2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFP3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFP4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFP5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFP6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFPC1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFPC2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFPC3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFPC4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFPC5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotFPC6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMP1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMP2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMP3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMP4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMP5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMP6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMPC1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMPC2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMPC3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMPC4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMPC5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotMPC6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRIC1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRIC2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRIC3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRIC4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRIC5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlotRIC6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportWindow = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompare = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareList = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem39 = new System.Windows.Forms.ToolStripSeparator();
			this.menuCompareRI = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRIAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRI1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRI2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRI3 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRI4 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRI5 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRI6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareCMAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareCM1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareCM2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareCM3 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareCM4 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareCM5 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareCM6 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareComputedFRF = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRcsaRI1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRcsaRI2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRcsaRIAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRcsaMP1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRcsaMP2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRcsaMPAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRel = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRelAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRel1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRel2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRel3 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRel4 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRel5 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareRel6 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareOriented = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareStability = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareDOC = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareMRR = new System.Windows.Forms.ToolStripMenuItem();
			this.menuComparePower = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareSpeedDOC = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.trendingPlotsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendFreq = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendFreq2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendFreq3 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendFreq4 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendStiffness = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendStiffness2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendStiffness3 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendStiffness4 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendDamping = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendDamping2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendDamping3 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendDamping4 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendMag = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendMag2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendMag3 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCompareTrendMag4 = new System.Windows.Forms.ToolStripMenuItem();
            this.trendingHeatMapsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHeatMapFreq = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHeatMapFreqN = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHeatMapMag = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHeatMapMagN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
			this.menuCompare3D = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMainMerge = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMerge = new System.Windows.Forms.ToolStripMenuItem();
            this.wizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuWizardStart = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
			this.menuWizardEnable = new System.Windows.Forms.ToolStripMenuItem();
			this.menuWizardDisable = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRC = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRcsaCurveFitX = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRcsaCurveFitY = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRCSA = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRcsaStiffness = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRcsaCalculate = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRcsaDebug = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSaveRCSA = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRcsaMatlab = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRenlera = new System.Windows.Forms.ToolStripMenuItem();
            this.userPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculatorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cuttingCalculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSSV = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDCC = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpGARVIREL = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpTraining = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpTrainingSpeedCast = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFAQ = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpLog = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.imButtons = new System.Windows.Forms.ImageList(this.components);
            this.ucDashboard = new IxmeLia.DashboardDisplay();
            this.MaxPlot1 = new IxmeLia.IxmeLiaPlot();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.setupToolStripMenuItem,
            this.plotToolStripMenuItem,
            this.menuCompare,
            this.menuMainMerge,
            this.wizardToolStripMenuItem,
            this.menuRC,
            this.userPlotToolStripMenuItem,
            this.calculatorsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileNew,
            this.menuFileClear,
            this.menuFileOpen,
            this.menuSave,
            this.menuSaveAs,
            this.toolStripMenuItem4,
            this.menuOpenSetup,
            this.menuSaveSetup,
            this.toolStripMenuItem11,
            this.menuFtp,
            this.batchFileOperationsToolStripMenuItem,
            this.menuImport,
            this.menuImportDB,
            this.menuExport,
            this.menuSepPrint,
            this.menuPrintSetup,
            this.menuPrintPreview,
            this.menuPrint,
            this.toolStripMenuItem7,
            this.menuRecent1,
            this.menuRecent2,
            this.menuRecent3,
            this.menuRecent4,
            this.menuRecent5,
            this.toolStripMenuItem6,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(37, 20);
            this.menuFile.Text = "&File";
            // 
            // menuFileNew
            // 
            this.menuFileNew.Name = "menuFileNew";
            this.menuFileNew.Size = new System.Drawing.Size(234, 22);
            this.menuFileNew.Text = "&New";
            this.menuFileNew.Click += new System.EventHandler(this.menuFileNew_Click);
            // 
            // menuFileClear
            // 
            this.menuFileClear.Name = "menuFileClear";
            this.menuFileClear.Size = new System.Drawing.Size(234, 22);
            this.menuFileClear.Text = "&Clear Data";
            this.menuFileClear.Click += new System.EventHandler(this.menuFileClear_Click);
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.Size = new System.Drawing.Size(234, 22);
            this.menuFileOpen.Text = "&Open";
            this.menuFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // menuSave
            // 
            this.menuSave.Name = "menuSave";
            this.menuSave.Size = new System.Drawing.Size(234, 22);
            this.menuSave.Text = "&Save";
            this.menuSave.Click += new System.EventHandler(this.menuSAVENEW_Click);
            // 
            // menuSaveAs
            // 
            this.menuSaveAs.Name = "menuSaveAs";
            this.menuSaveAs.Size = new System.Drawing.Size(234, 22);
            this.menuSaveAs.Text = "Save &As";
            this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(231, 6);
            // 
            // menuOpenSetup
            // 
            this.menuOpenSetup.Name = "menuOpenSetup";
            this.menuOpenSetup.Size = new System.Drawing.Size(234, 22);
            this.menuOpenSetup.Text = "Open (Setup Parameters Only)";
            this.menuOpenSetup.Visible = false;
            this.menuOpenSetup.Click += new System.EventHandler(this.menuOpenSetup_Click);
            // 
            // menuSaveSetup
            // 
            this.menuSaveSetup.Name = "menuSaveSetup";
            this.menuSaveSetup.Size = new System.Drawing.Size(234, 22);
            this.menuSaveSetup.Text = "Save (Setup Parameters Only)";
            this.menuSaveSetup.Visible = false;
            this.menuSaveSetup.Click += new System.EventHandler(this.menuSaveSetup_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(231, 6);
            this.toolStripMenuItem11.Visible = false;
            // 
            // menuFtp
            // 
            this.menuFtp.Name = "menuFtp";
            this.menuFtp.Size = new System.Drawing.Size(234, 22);
            this.menuFtp.Text = "Send Data to &GARVIREL";
            this.menuFtp.Click += new System.EventHandler(this.menuFtp_Click);
            // 
            // batchFileOperationsToolStripMenuItem
            // 
            this.batchFileOperationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUpdateFiles,
            this.menuBatchFile});
            this.batchFileOperationsToolStripMenuItem.Name = "batchFileOperationsToolStripMenuItem";
            this.batchFileOperationsToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.batchFileOperationsToolStripMenuItem.Text = "&Batch File Operations";
            // 
            // menuUpdateFiles
            // 
            this.menuUpdateFiles.Name = "menuUpdateFiles";
            this.menuUpdateFiles.Size = new System.Drawing.Size(248, 22);
            this.menuUpdateFiles.Text = "&Update Files to Latest File Format";
            this.menuUpdateFiles.Click += new System.EventHandler(this.menuUpdateFiles_Click);
            // 
            // menuBatchFile
            // 
            this.menuBatchFile.Name = "menuBatchFile";
            this.menuBatchFile.Size = new System.Drawing.Size(248, 22);
            this.menuBatchFile.Text = "&Modify Files with Code";
            this.menuBatchFile.Click += new System.EventHandler(this.menuBatchFile_Click);
            // 
            // menuImport
            // 
            this.menuImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuImportUFF58,
            this.menuImportTPR,
            this.menuImportTPR2,
            this.menuImportText,
            this.menuImportSpinScope});
            this.menuImport.Name = "menuImport";
            this.menuImport.Size = new System.Drawing.Size(234, 22);
            this.menuImport.Text = "&Import DRAVEVEX Data";
            // 
            // menuImportUFF58
            // 
            this.menuImportUFF58.Name = "menuImportUFF58";
            this.menuImportUFF58.Size = new System.Drawing.Size(285, 22);
            this.menuImportUFF58.Text = "&UFF-58 File";
            this.menuImportUFF58.Click += new System.EventHandler(this.menuImportUFF58_Click);
            // 
            // menuImportTPR
            // 
            this.menuImportTPR.Name = "menuImportTPR";
            this.menuImportTPR.Size = new System.Drawing.Size(285, 22);
            this.menuImportTPR.Text = "&TPR File";
            this.menuImportTPR.Click += new System.EventHandler(this.menuImportTPR_Click);
            // 
            // menuImportTPR2
            // 
            this.menuImportTPR2.Name = "menuImportTPR2";
            this.menuImportTPR2.Size = new System.Drawing.Size(285, 22);
            this.menuImportTPR2.Text = "TPR File (&html format)";
            this.menuImportTPR2.Click += new System.EventHandler(this.menuImportTPR2_Click);
            // 
            // menuImportText
            // 
            this.menuImportText.Name = "menuImportText";
            this.menuImportText.Size = new System.Drawing.Size(285, 22);
            this.menuImportText.Text = "&Delimited Text File (Tab, Comma, Space)";
            this.menuImportText.Click += new System.EventHandler(this.menuImportText_Click);
            // 
            // menuImportSpinScope
            // 
            this.menuImportSpinScope.Name = "menuImportSpinScope";
            this.menuImportSpinScope.Size = new System.Drawing.Size(285, 22);
            this.menuImportSpinScope.Text = "IxmeLia &SpinScope File";
            this.menuImportSpinScope.Click += new System.EventHandler(this.menuImportSpinScope_Click);
            // 
            // menuImportDB
            // 
            this.menuImportDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuImportMachine,
            this.menuImportHolder,
            this.menuImportTool,
            this.menuImportMaterial});
            this.menuImportDB.Name = "menuImportDB";
            this.menuImportDB.Size = new System.Drawing.Size(234, 22);
            this.menuImportDB.Text = "Import Database";
            this.menuImportDB.Visible = false;
            // 
            // menuImportMachine
            // 
            this.menuImportMachine.Name = "menuImportMachine";
            this.menuImportMachine.Size = new System.Drawing.Size(213, 22);
            this.menuImportMachine.Text = "Tab Delimited &Machine DB";
            this.menuImportMachine.Click += new System.EventHandler(this.menuImportHolder_Click);
            // 
            // menuImportHolder
            // 
            this.menuImportHolder.Name = "menuImportHolder";
            this.menuImportHolder.Size = new System.Drawing.Size(213, 22);
            this.menuImportHolder.Text = "Tab Delimiited &Holder DB";
            this.menuImportHolder.Click += new System.EventHandler(this.menuImportHolder_Click);
            // 
            // menuImportTool
            // 
            this.menuImportTool.Name = "menuImportTool";
            this.menuImportTool.Size = new System.Drawing.Size(213, 22);
            this.menuImportTool.Text = "Tab Delimited &Tool DB";
            this.menuImportTool.Click += new System.EventHandler(this.menuImportHolder_Click);
            // 
            // menuImportMaterial
            // 
            this.menuImportMaterial.Name = "menuImportMaterial";
            this.menuImportMaterial.Size = new System.Drawing.Size(213, 22);
            this.menuImportMaterial.Text = "Tab Delimited &Material DB";
            this.menuImportMaterial.Click += new System.EventHandler(this.menuImportHolder_Click);
            // 
            // menuExport
            // 
            this.menuExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportDisplay,
            this.menuExportMatlab,
            this.menuExportUFF58,
            this.menuExportModal,
            this.menuExportModal2,
            this.menuExportDashboard});
            this.menuExport.Name = "menuExport";
            this.menuExport.Size = new System.Drawing.Size(234, 22);
            this.menuExport.Text = "&Export";
            // 
            // menuExportDisplay
            // 
            this.menuExportDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportAll,
            this.menuExportTab,
            this.menuExportStability,
            this.menuExportScreenCapture,
            this.menuExportBitmap});
            this.menuExportDisplay.Name = "menuExportDisplay";
            this.menuExportDisplay.Size = new System.Drawing.Size(313, 22);
            this.menuExportDisplay.Text = "&Display";
            // 
            // menuExportAll
            // 
            this.menuExportAll.Name = "menuExportAll";
            this.menuExportAll.Size = new System.Drawing.Size(287, 22);
            this.menuExportAll.Text = "&Comma Delimited Text";
            this.menuExportAll.Click += new System.EventHandler(this.menuExportAll_Click);
            // 
            // menuExportTab
            // 
            this.menuExportTab.Name = "menuExportTab";
            this.menuExportTab.Size = new System.Drawing.Size(287, 22);
            this.menuExportTab.Text = "&Tab Delimited Text";
            this.menuExportTab.Click += new System.EventHandler(this.menuExportAll_Click);
            // 
            // menuExportStability
            // 
            this.menuExportStability.Name = "menuExportStability";
            this.menuExportStability.Size = new System.Drawing.Size(287, 22);
            this.menuExportStability.Text = "&XML";
            this.menuExportStability.Click += new System.EventHandler(this.menuExportStability_Click);
            // 
            // menuExportScreenCapture
            // 
            this.menuExportScreenCapture.Name = "menuExportScreenCapture";
            this.menuExportScreenCapture.Size = new System.Drawing.Size(287, 22);
            this.menuExportScreenCapture.Text = "Bitmap (Low Resolution &Screen Capture)";
            this.menuExportScreenCapture.Click += new System.EventHandler(this.menuExportScreenCapture_Click);
            // 
            // menuExportBitmap
            // 
            this.menuExportBitmap.Name = "menuExportBitmap";
            this.menuExportBitmap.Size = new System.Drawing.Size(287, 22);
            this.menuExportBitmap.Text = "&Bitmap (High Resolution Plots)";
            this.menuExportBitmap.Click += new System.EventHandler(this.menuExportBitmap_Click);
            // 
            // menuExportMatlab
            // 
            this.menuExportMatlab.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportMatlabReal,
            this.menuExportMatlabRelative});
            this.menuExportMatlab.Name = "menuExportMatlab";
            this.menuExportMatlab.Size = new System.Drawing.Size(313, 22);
            this.menuExportMatlab.Text = "FRF as &Matlab M-File";
            this.menuExportMatlab.Click += new System.EventHandler(this.menuExportMatlab_Click);
            // 
            // menuExportMatlabReal
            // 
            this.menuExportMatlabReal.Name = "menuExportMatlabReal";
            this.menuExportMatlabReal.Size = new System.Drawing.Size(150, 22);
            this.menuExportMatlabReal.Text = "&Real/Imag FRF";
            this.menuExportMatlabReal.Click += new System.EventHandler(this.menuExportMatlab_Click);
            // 
            // menuExportMatlabRelative
            // 
            this.menuExportMatlabRelative.Name = "menuExportMatlabRelative";
            this.menuExportMatlabRelative.Size = new System.Drawing.Size(150, 22);
            this.menuExportMatlabRelative.Text = "&Relative FRF";
            this.menuExportMatlabRelative.Click += new System.EventHandler(this.menuExportMatlab_Click);
            // 
            // menuExportUFF58
            // 
            this.menuExportUFF58.Name = "menuExportUFF58";
            this.menuExportUFF58.Size = new System.Drawing.Size(313, 22);
            this.menuExportUFF58.Text = "&UFF58 File";
            this.menuExportUFF58.Click += new System.EventHandler(this.menuExportUFF58_Click);
            // 
            // menuExportModal
            // 
            this.menuExportModal.Name = "menuExportModal";
            this.menuExportModal.Size = new System.Drawing.Size(313, 22);
            this.menuExportModal.Text = "Modal &Parameters with Column Headings";
            this.menuExportModal.Click += new System.EventHandler(this.menuExportModal_Click);
            // 
            // menuExportModal2
            // 
            this.menuExportModal2.Name = "menuExportModal2";
            this.menuExportModal2.Size = new System.Drawing.Size(313, 22);
            this.menuExportModal2.Text = "&Modal Parameters without Column Headings";
            this.menuExportModal2.Click += new System.EventHandler(this.menuExportModal_Click);
            // 
            // menuExportDashboard
            // 
            this.menuExportDashboard.Name = "menuExportDashboard";
            this.menuExportDashboard.Size = new System.Drawing.Size(313, 22);
            this.menuExportDashboard.Text = "&Dynamic Cutting Calculator (DCC)";
            this.menuExportDashboard.Click += new System.EventHandler(this.menuExportDashboard_Click);
            // 
            // menuSepPrint
            // 
            this.menuSepPrint.Name = "menuSepPrint";
            this.menuSepPrint.Size = new System.Drawing.Size(231, 6);
            // 
            // menuPrintSetup
            // 
            this.menuPrintSetup.Name = "menuPrintSetup";
            this.menuPrintSetup.Size = new System.Drawing.Size(234, 22);
            this.menuPrintSetup.Text = "P&age Setup";
            this.menuPrintSetup.Click += new System.EventHandler(this.menuPrintSetup_Click);
            // 
            // menuPrintPreview
            // 
            this.menuPrintPreview.Name = "menuPrintPreview";
            this.menuPrintPreview.Size = new System.Drawing.Size(234, 22);
            this.menuPrintPreview.Text = "Print Pre&view";
            this.menuPrintPreview.Click += new System.EventHandler(this.menuPrintPreview_Click);
            // 
            // menuPrint
            // 
            this.menuPrint.Name = "menuPrint";
            this.menuPrint.Size = new System.Drawing.Size(234, 22);
            this.menuPrint.Text = "&Print";
            this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(231, 6);
            // 
            // menuRecent1
            // 
            this.menuRecent1.Name = "menuRecent1";
            this.menuRecent1.Size = new System.Drawing.Size(234, 22);
            this.menuRecent1.Text = "&1";
            this.menuRecent1.Click += new System.EventHandler(this.menuRecent_Click);
            // 
            // menuRecent2
            // 
            this.menuRecent2.Name = "menuRecent2";
            this.menuRecent2.Size = new System.Drawing.Size(234, 22);
            this.menuRecent2.Text = "&2";
            this.menuRecent2.Click += new System.EventHandler(this.menuRecent_Click);
            // 
            // menuRecent3
            // 
            this.menuRecent3.Name = "menuRecent3";
            this.menuRecent3.Size = new System.Drawing.Size(234, 22);
            this.menuRecent3.Text = "&3";
            this.menuRecent3.Click += new System.EventHandler(this.menuRecent_Click);
            // 
            // menuRecent4
            // 
            this.menuRecent4.Name = "menuRecent4";
            this.menuRecent4.Size = new System.Drawing.Size(234, 22);
            this.menuRecent4.Text = "&4";
            this.menuRecent4.Click += new System.EventHandler(this.menuRecent_Click);
            // 
            // menuRecent5
            // 
            this.menuRecent5.Name = "menuRecent5";
            this.menuRecent5.Size = new System.Drawing.Size(234, 22);
            this.menuRecent5.Text = "&5";
            this.menuRecent5.Click += new System.EventHandler(this.menuRecent_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(231, 6);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(234, 22);
            this.menuExit.Text = "&Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCuttingModule,
            this.menuCuttingModuleLine,
            this.menuSetup,
            this.menuMeasurement,
            this.menuSensors,
            this.menuCutData,
            this.menuStability,
            this.menuMachineLimits,
            this.menuCurrentConditions,
            this.menuPlotLimits,
            this.menuAltTool,
            this.menuAdvanced,
            this.toolStripMenuItem2,
            this.menuHardwareTest,
            this.menuDatabaseManager,
            this.menuPreferences,
            this.menuVerifyDashboard,
            this.menuUpdateLicense});
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.setupToolStripMenuItem.Text = "&Setup";
            // 
            // menuCuttingModule
            // 
            this.menuCuttingModule.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMachineMilling,
            this.menuMachineFacing,
            this.menuMachinePlunge,
            this.menuMachineRC,
            this.menuMachineTrochoidal,
            this.menuMachineThin,
            this.menuMachineSmall,
            this.menuMachineHelical,
            this.menuMachineBoring,
            this.menuMachineTurning,
            this.menuMachineBlade});
            this.menuCuttingModule.Name = "menuCuttingModule";
            this.menuCuttingModule.Size = new System.Drawing.Size(175, 22);
            this.menuCuttingModule.Text = "C&utting Module";
            // 
            // menuMachineMilling
            // 
            this.menuMachineMilling.Name = "menuMachineMilling";
            this.menuMachineMilling.Size = new System.Drawing.Size(169, 22);
            this.menuMachineMilling.Text = "&Milling";
            this.menuMachineMilling.Click += new System.EventHandler(this.menuMachine_Click);
            // 
            // menuMachineFacing
            // 
            this.menuMachineFacing.Name = "menuMachineFacing";
            this.menuMachineFacing.Size = new System.Drawing.Size(169, 22);
            this.menuMachineFacing.Text = "&Face/Feed Milling";
            this.menuMachineFacing.Click += new System.EventHandler(this.menuMachine_Click);
            // 
            // menuMachinePlunge
            // 
            this.menuMachinePlunge.Name = "menuMachinePlunge";
            this.menuMachinePlunge.Size = new System.Drawing.Size(169, 22);
            this.menuMachinePlunge.Text = "&Plunge Milling";
            this.menuMachinePlunge.Click += new System.EventHandler(this.menuMachine_Click);
            // 
            // menuMachineRC
            // 
            this.menuMachineRC.Name = "menuMachineRC";
            this.menuMachineRC.Size = new System.Drawing.Size(169, 22);
            this.menuMachineRC.Text = "&Predictive Milling";
            this.menuMachineRC.Click += new System.EventHandler(this.menuMachine_Click);
            // 
            // menuMachineTrochoidal
            // 
            this.menuMachineTrochoidal.Name = "menuMachineTrochoidal";
            this.menuMachineTrochoidal.Size = new System.Drawing.Size(169, 22);
            this.menuMachineTrochoidal.Text = "T&rochoidal Milling";
            this.menuMachineTrochoidal.Click += new System.EventHandler(this.menuMachine_Click);
            // 
            // menuMachineThin
            // 
            this.menuMachineThin.Name = "menuMachineThin";
            this.menuMachineThin.Size = new System.Drawing.Size(169, 22);
            this.menuMachineThin.Text = "Thin &Wall Milling";
            this.menuMachineThin.Click += new System.EventHandler(this.menuMachine_Click);
            // 
            // menuMachineSmall
            // 
            this.menuMachineSmall.Name = "menuMachineSmall";
            this.menuMachineSmall.Size = new System.Drawing.Size(169, 22);
            this.menuMachineSmall.Text = "&Small Tool Milling";
            this.menuMachineSmall.Click += new System.EventHandler(this.menuMachine_Click);
            // 
            // menuMachineHelical
            // 
            this.menuMachineHelical.Name = "menuMachineHelical";
            this.menuMachineHelical.Size = new System.Drawing.Size(169, 22);
            this.menuMachineHelical.Text = "&Helical Milling";
            this.menuMachineHelical.Click += new System.EventHandler(this.menuMachine_Click);
            // 
            // menuMachineBoring
            // 
            this.menuMachineBoring.Name = "menuMachineBoring";
            this.menuMachineBoring.Size = new System.Drawing.Size(169, 22);
            this.menuMachineBoring.Text = "&Boring";
            this.menuMachineBoring.Click += new System.EventHandler(this.menuMachine_Click);
            // 
            // menuMachineTurning
            // 
            this.menuMachineTurning.Name = "menuMachineTurning";
            this.menuMachineTurning.Size = new System.Drawing.Size(169, 22);
            this.menuMachineTurning.Text = "&Turning";
            this.menuMachineTurning.Click += new System.EventHandler(this.menuMachine_Click);
            // 
            // menuMachineBlade
            // 
            this.menuMachineBlade.Name = "menuMachineBlade";
            this.menuMachineBlade.Size = new System.Drawing.Size(169, 22);
            this.menuMachineBlade.Text = "&Blade Milling";
            this.menuMachineBlade.Click += new System.EventHandler(this.menuMachine_Click);
            // 
            // menuCuttingModuleLine
            // 
            this.menuCuttingModuleLine.Name = "menuCuttingModuleLine";
            this.menuCuttingModuleLine.Size = new System.Drawing.Size(172, 6);
            // 
            // menuSetup
            // 
            this.menuSetup.Name = "menuSetup";
            this.menuSetup.Size = new System.Drawing.Size(175, 22);
            this.menuSetup.Text = "&Project";
            this.menuSetup.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // menuMeasurement
            // 
            this.menuMeasurement.Name = "menuMeasurement";
            this.menuMeasurement.Size = new System.Drawing.Size(175, 22);
            this.menuMeasurement.Text = "&Measurement";
            this.menuMeasurement.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // menuSensors
            // 
            this.menuSensors.Name = "menuSensors";
            this.menuSensors.Size = new System.Drawing.Size(175, 22);
            this.menuSensors.Text = "&Sensors";
            this.menuSensors.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // menuCutData
            // 
            this.menuCutData.Name = "menuCutData";
            this.menuCutData.Size = new System.Drawing.Size(175, 22);
            this.menuCutData.Text = "&Cut Data";
            this.menuCutData.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // menuStability
            // 
            this.menuStability.Name = "menuStability";
            this.menuStability.Size = new System.Drawing.Size(175, 22);
            this.menuStability.Text = "&Dynamics";
            this.menuStability.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // menuMachineLimits
            // 
            this.menuMachineLimits.Name = "menuMachineLimits";
            this.menuMachineLimits.Size = new System.Drawing.Size(175, 22);
            this.menuMachineLimits.Text = "&Machine Limits";
            this.menuMachineLimits.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // menuCurrentConditions
            // 
            this.menuCurrentConditions.Name = "menuCurrentConditions";
            this.menuCurrentConditions.Size = new System.Drawing.Size(175, 22);
            this.menuCurrentConditions.Text = "&Current Conditions";
            this.menuCurrentConditions.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // menuPlotLimits
            // 
            this.menuPlotLimits.Name = "menuPlotLimits";
            this.menuPlotLimits.Size = new System.Drawing.Size(175, 22);
            this.menuPlotLimits.Text = "&Plot Range";
            this.menuPlotLimits.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // menuAltTool
            // 
            this.menuAltTool.Name = "menuAltTool";
            this.menuAltTool.Size = new System.Drawing.Size(175, 22);
            this.menuAltTool.Text = "Alternate T&ool";
            this.menuAltTool.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // menuAdvanced
            // 
            this.menuAdvanced.Name = "menuAdvanced";
            this.menuAdvanced.Size = new System.Drawing.Size(175, 22);
            this.menuAdvanced.Text = "&Advanced";
            this.menuAdvanced.Visible = false;
            this.menuAdvanced.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(172, 6);
            // 
            // menuHardwareTest
            // 
            this.menuHardwareTest.Name = "menuHardwareTest";
            this.menuHardwareTest.Size = new System.Drawing.Size(175, 22);
            this.menuHardwareTest.Text = "&Hardware Test";
            this.menuHardwareTest.Click += new System.EventHandler(this.menuCalibrate_Click);
            // 
            // menuDatabaseManager
            // 
            this.menuDatabaseManager.Name = "menuDatabaseManager";
            this.menuDatabaseManager.Size = new System.Drawing.Size(175, 22);
            this.menuDatabaseManager.Text = "&Database Manager";
            this.menuDatabaseManager.Click += new System.EventHandler(this.menuDatabaseManager_Click);
            // 
            // menuPreferences
            // 
            this.menuPreferences.Name = "menuPreferences";
            this.menuPreferences.Size = new System.Drawing.Size(175, 22);
            this.menuPreferences.Text = "[F12] &Preferences";
            this.menuPreferences.Click += new System.EventHandler(this.menuPreferences_Click);
            // 
            // menuVerifyDashboard
            // 
            this.menuVerifyDashboard.Name = "menuVerifyDashboard";
            this.menuVerifyDashboard.Size = new System.Drawing.Size(175, 22);
            this.menuVerifyDashboard.Text = "&Verify Dashboard";
            this.menuVerifyDashboard.Visible = false;
            this.menuVerifyDashboard.Click += new System.EventHandler(this.menuVerifyDashboard_Click);
            // 
            // menuUpdateLicense
            // 
            this.menuUpdateLicense.Name = "menuUpdateLicense";
            this.menuUpdateLicense.Size = new System.Drawing.Size(175, 22);
            this.menuUpdateLicense.Text = "&Update License";
            this.menuUpdateLicense.Visible = false;
            this.menuUpdateLicense.Click += new System.EventHandler(this.menuUpdateLicense_Click);
            // 
            // plotToolStripMenuItem
            // 
            this.plotToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDRAVEVEX,
            this.menuLegend,
            this.menuCursors,
            this.menuRange,
            this.menuModal,
            this.toolStripMenuItem8,
            this.menuPlotRI,
            this.menuPlotCM,
            this.menuComputedFRF,
            this.menuPlotRel,
            this.menuPlotOriented,
            this.menuPlotStability,
            this.menuSepExport,
            this.menuPlotAdvanced,
            this.menuExportWindow});
            this.plotToolStripMenuItem.Name = "plotToolStripMenuItem";
            this.plotToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.plotToolStripMenuItem.Text = "&Plot";
            this.plotToolStripMenuItem.Click += new System.EventHandler(this.plotToolStripMenuItem_Click);
            // 
            // menuDRAVEVEX
            // 
            this.menuDRAVEVEX.Name = "menuDRAVEVEX";
            this.menuDRAVEVEX.Size = new System.Drawing.Size(242, 22);
            this.menuDRAVEVEX.Text = "F1 - DRAVEVEX";
            this.menuDRAVEVEX.Click += new System.EventHandler(this.menuDRAVEVEX_Click);
            // 
            // menuLegend
            // 
            this.menuLegend.Name = "menuLegend";
            this.menuLegend.Size = new System.Drawing.Size(242, 22);
            this.menuLegend.Text = "F2 - Legend";
            this.menuLegend.Click += new System.EventHandler(this.menuDRAVEVEX_Click);
            // 
            // menuCursors
            // 
            this.menuCursors.Name = "menuCursors";
            this.menuCursors.Size = new System.Drawing.Size(242, 22);
            this.menuCursors.Text = "F3 - Cursors";
            this.menuCursors.Click += new System.EventHandler(this.menuDRAVEVEX_Click);
            // 
            // menuRange
            // 
            this.menuRange.Name = "menuRange";
            this.menuRange.Size = new System.Drawing.Size(242, 22);
            this.menuRange.Text = "F4 - Range";
            this.menuRange.Click += new System.EventHandler(this.menuDRAVEVEX_Click);
            // 
            // menuModal
            // 
            this.menuModal.Name = "menuModal";
            this.menuModal.Size = new System.Drawing.Size(242, 22);
            this.menuModal.Text = "F9 - Modal";
            this.menuModal.Click += new System.EventHandler(this.menuDRAVEVEX_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(239, 6);
            // 
            // menuPlotRI
            // 
            this.menuPlotRI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPlotRIAll,
            this.menuPlotRI1,
            this.menuPlotRI2,
            this.menuPlotRI3,
            this.menuPlotRI4,
            this.menuPlotRI5,
            this.menuPlotRI6});
            this.menuPlotRI.Name = "menuPlotRI";
            this.menuPlotRI.Size = new System.Drawing.Size(242, 22);
            this.menuPlotRI.Text = "&Real / Imaginary";
            // 
            // menuPlotRIAll
            // 
            this.menuPlotRIAll.DoubleClickEnabled = true;
            this.menuPlotRIAll.Name = "menuPlotRIAll";
            this.menuPlotRIAll.Size = new System.Drawing.Size(202, 22);
            this.menuPlotRIAll.Text = "&All";
            this.menuPlotRIAll.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRI1
            // 
            this.menuPlotRI1.Name = "menuPlotRI1";
            this.menuPlotRI1.Size = new System.Drawing.Size(202, 22);
            this.menuPlotRI1.Text = "&1 X-Direction Tool";
            this.menuPlotRI1.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRI2
            // 
            this.menuPlotRI2.Name = "menuPlotRI2";
            this.menuPlotRI2.Size = new System.Drawing.Size(202, 22);
            this.menuPlotRI2.Text = "&2 Y-Direction Tool";
            this.menuPlotRI2.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRI3
            // 
            this.menuPlotRI3.Name = "menuPlotRI3";
            this.menuPlotRI3.Size = new System.Drawing.Size(202, 22);
            this.menuPlotRI3.Text = "&3 X-Direction Workpiece";
            this.menuPlotRI3.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRI4
            // 
            this.menuPlotRI4.Name = "menuPlotRI4";
            this.menuPlotRI4.Size = new System.Drawing.Size(202, 22);
            this.menuPlotRI4.Text = "&4 Y-Direction Workpiece";
            this.menuPlotRI4.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRI5
            // 
            this.menuPlotRI5.Name = "menuPlotRI5";
            this.menuPlotRI5.Size = new System.Drawing.Size(202, 22);
            this.menuPlotRI5.Text = "&5 X-Direction Cross";
            this.menuPlotRI5.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRI6
            // 
            this.menuPlotRI6.Name = "menuPlotRI6";
            this.menuPlotRI6.Size = new System.Drawing.Size(202, 22);
            this.menuPlotRI6.Text = "&6 Y-Direction Cross";
            this.menuPlotRI6.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotCM
            // 
            this.menuPlotCM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPlotCMAll,
            this.menuPlotCM1,
            this.menuPlotCM2,
            this.menuPlotCM3,
            this.menuPlotCM4,
            this.menuPlotCM5,
            this.menuPlotCM6});
            this.menuPlotCM.Name = "menuPlotCM";
            this.menuPlotCM.Size = new System.Drawing.Size(242, 22);
            this.menuPlotCM.Text = "&Coherence/Flexibility";
            // 
            // menuPlotCMAll
            // 
            this.menuPlotCMAll.Name = "menuPlotCMAll";
            this.menuPlotCMAll.Size = new System.Drawing.Size(202, 22);
            this.menuPlotCMAll.Text = "&All";
            this.menuPlotCMAll.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotCM1
            // 
            this.menuPlotCM1.Name = "menuPlotCM1";
            this.menuPlotCM1.Size = new System.Drawing.Size(202, 22);
            this.menuPlotCM1.Text = "&1 X-Direction Tool";
            this.menuPlotCM1.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotCM2
            // 
            this.menuPlotCM2.Name = "menuPlotCM2";
            this.menuPlotCM2.Size = new System.Drawing.Size(202, 22);
            this.menuPlotCM2.Text = "&2 Y-Direction Tool";
            this.menuPlotCM2.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotCM3
            // 
            this.menuPlotCM3.Name = "menuPlotCM3";
            this.menuPlotCM3.Size = new System.Drawing.Size(202, 22);
            this.menuPlotCM3.Text = "&3 X-Direction Workpiece";
            this.menuPlotCM3.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotCM4
            // 
            this.menuPlotCM4.Name = "menuPlotCM4";
            this.menuPlotCM4.Size = new System.Drawing.Size(202, 22);
            this.menuPlotCM4.Text = "&4 Y-Direction Workpiece";
            this.menuPlotCM4.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotCM5
            // 
            this.menuPlotCM5.Name = "menuPlotCM5";
            this.menuPlotCM5.Size = new System.Drawing.Size(202, 22);
            this.menuPlotCM5.Text = "&5 X-Direction Cross";
            this.menuPlotCM5.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotCM6
            // 
            this.menuPlotCM6.AutoToolTip = true;
            this.menuPlotCM6.Name = "menuPlotCM6";
            this.menuPlotCM6.Size = new System.Drawing.Size(202, 22);
            this.menuPlotCM6.Text = "&6 Y-Direction Cross";
            this.menuPlotCM6.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuComputedFRF
            // 
            this.menuComputedFRF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPlotCalcRIAll,
            this.menuPlotCalcRI1,
            this.menuPlotCalcRI2,
            this.menuPlotCalcMPAll,
            this.menuPlotCalcMP1,
            this.menuPlotCalcMP2});
            this.menuComputedFRF.Name = "menuComputedFRF";
            this.menuComputedFRF.Size = new System.Drawing.Size(242, 22);
            this.menuComputedFRF.Text = "&Computed FRF";
            // 
            // menuPlotCalcRIAll
            // 
            this.menuPlotCalcRIAll.Name = "menuPlotCalcRIAll";
            this.menuPlotCalcRIAll.Size = new System.Drawing.Size(249, 22);
            this.menuPlotCalcRIAll.Text = "Real / Imag &All";
            this.menuPlotCalcRIAll.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotCalcRI1
            // 
            this.menuPlotCalcRI1.Name = "menuPlotCalcRI1";
            this.menuPlotCalcRI1.Size = new System.Drawing.Size(249, 22);
            this.menuPlotCalcRI1.Text = "Real / Imag &X-Direction Tool-Tip";
            this.menuPlotCalcRI1.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotCalcRI2
            // 
            this.menuPlotCalcRI2.Name = "menuPlotCalcRI2";
            this.menuPlotCalcRI2.Size = new System.Drawing.Size(249, 22);
            this.menuPlotCalcRI2.Text = "Real / Imag &Y-Direction Tool-Tip";
            this.menuPlotCalcRI2.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotCalcMPAll
            // 
            this.menuPlotCalcMPAll.Name = "menuPlotCalcMPAll";
            this.menuPlotCalcMPAll.Size = new System.Drawing.Size(249, 22);
            this.menuPlotCalcMPAll.Text = "&Mag. / Phase All";
            this.menuPlotCalcMPAll.Visible = false;
            this.menuPlotCalcMPAll.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotCalcMP1
            // 
            this.menuPlotCalcMP1.Name = "menuPlotCalcMP1";
            this.menuPlotCalcMP1.Size = new System.Drawing.Size(249, 22);
            this.menuPlotCalcMP1.Text = "Flex. / Phase &X-Direction Tool-Tip";
            this.menuPlotCalcMP1.Visible = false;
            this.menuPlotCalcMP1.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotCalcMP2
            // 
            this.menuPlotCalcMP2.Name = "menuPlotCalcMP2";
            this.menuPlotCalcMP2.Size = new System.Drawing.Size(249, 22);
            this.menuPlotCalcMP2.Text = "Flex. / Phase &Y-Direction Tool-Tip";
            this.menuPlotCalcMP2.Visible = false;
            this.menuPlotCalcMP2.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRel
            // 
            this.menuPlotRel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPlotRelAll,
            this.menuPlotRel1,
            this.menuPlotRel2,
            this.menuPlotRel3,
            this.menuPlotRel4,
            this.menuPlotRel5,
            this.menuPlotRel6});
            this.menuPlotRel.Name = "menuPlotRel";
            this.menuPlotRel.Size = new System.Drawing.Size(242, 22);
            this.menuPlotRel.Text = "&Relative FRF";
            // 
            // menuPlotRelAll
            // 
            this.menuPlotRelAll.Name = "menuPlotRelAll";
            this.menuPlotRelAll.Size = new System.Drawing.Size(88, 22);
            this.menuPlotRelAll.Text = "&All";
            this.menuPlotRelAll.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRel1
            // 
            this.menuPlotRel1.Name = "menuPlotRel1";
            this.menuPlotRel1.Size = new System.Drawing.Size(88, 22);
            this.menuPlotRel1.Text = "&1";
            this.menuPlotRel1.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRel2
            // 
            this.menuPlotRel2.Name = "menuPlotRel2";
            this.menuPlotRel2.Size = new System.Drawing.Size(88, 22);
            this.menuPlotRel2.Text = "&2";
            this.menuPlotRel2.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRel3
            // 
            this.menuPlotRel3.Name = "menuPlotRel3";
            this.menuPlotRel3.Size = new System.Drawing.Size(88, 22);
            this.menuPlotRel3.Text = "&3";
            this.menuPlotRel3.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRel4
            // 
            this.menuPlotRel4.Name = "menuPlotRel4";
            this.menuPlotRel4.Size = new System.Drawing.Size(88, 22);
            this.menuPlotRel4.Text = "&4";
            this.menuPlotRel4.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRel5
            // 
            this.menuPlotRel5.Name = "menuPlotRel5";
            this.menuPlotRel5.Size = new System.Drawing.Size(88, 22);
            this.menuPlotRel5.Text = "&5";
            this.menuPlotRel5.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRel6
            // 
            this.menuPlotRel6.Name = "menuPlotRel6";
            this.menuPlotRel6.Size = new System.Drawing.Size(88, 22);
            this.menuPlotRel6.Text = "&6";
            this.menuPlotRel6.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotOriented
            // 
            this.menuPlotOriented.Name = "menuPlotOriented";
            this.menuPlotOriented.Size = new System.Drawing.Size(242, 22);
            this.menuPlotOriented.Text = "&Oriented FRF";
            this.menuPlotOriented.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotStability
            // 
            this.menuPlotStability.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPlotDOC,
            this.menuPlotFeedrate,
            this.menuPlotArea,
            this.menuPlotMRR,
            this.menuPlotPower,
            this.menuPlotDashboard,
            this.menuPlot3D});
            this.menuPlotStability.Name = "menuPlotStability";
            this.menuPlotStability.Size = new System.Drawing.Size(242, 22);
            this.menuPlotStability.Text = "&Stability (PPCM) Plots";
            // 
            // menuPlotDOC
            // 
            this.menuPlotDOC.Name = "menuPlotDOC";
            this.menuPlotDOC.Size = new System.Drawing.Size(230, 22);
            this.menuPlotDOC.Text = "F5 - &Depth of Cut";
            this.menuPlotDOC.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotFeedrate
            // 
            this.menuPlotFeedrate.Name = "menuPlotFeedrate";
            this.menuPlotFeedrate.Size = new System.Drawing.Size(230, 22);
            this.menuPlotFeedrate.Text = "&Axial Feedrate";
            this.menuPlotFeedrate.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotArea
            // 
            this.menuPlotArea.Name = "menuPlotArea";
            this.menuPlotArea.Size = new System.Drawing.Size(230, 22);
            this.menuPlotArea.Text = "F6 - &Cross Sectional Area (AB)";
            this.menuPlotArea.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMRR
            // 
            this.menuPlotMRR.Name = "menuPlotMRR";
            this.menuPlotMRR.Size = new System.Drawing.Size(230, 22);
            this.menuPlotMRR.Text = "F7 - &Metal Removal Rate";
            this.menuPlotMRR.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotPower
            // 
            this.menuPlotPower.Name = "menuPlotPower";
            this.menuPlotPower.Size = new System.Drawing.Size(230, 22);
            this.menuPlotPower.Text = "F8 - &Power";
            this.menuPlotPower.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotDashboard
            // 
            this.menuPlotDashboard.Name = "menuPlotDashboard";
            this.menuPlotDashboard.Size = new System.Drawing.Size(230, 22);
            this.menuPlotDashboard.Text = "Dashboard";
            this.menuPlotDashboard.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlot3D
            // 
            this.menuPlot3D.Name = "menuPlot3D";
            this.menuPlot3D.Size = new System.Drawing.Size(230, 22);
            this.menuPlot3D.Text = "&3D Depth of Cut Plot";
            this.menuPlot3D.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuSepExport
            // 
            this.menuSepExport.Name = "menuSepExport";
            this.menuSepExport.Size = new System.Drawing.Size(239, 6);
            // 
            // menuPlotAdvanced
            // 
            this.menuPlotAdvanced.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPlotFP1,
            this.menuPlotFP2,
            this.menuPlotFP3,
            this.menuPlotFP4,
            this.menuPlotFP5,
            this.menuPlotFP6,
            this.menuPlotFPC1,
            this.menuPlotFPC2,
            this.menuPlotFPC3,
            this.menuPlotFPC4,
            this.menuPlotFPC5,
            this.menuPlotFPC6,
            this.menuPlotMP1,
            this.menuPlotMP2,
            this.menuPlotMP3,
            this.menuPlotMP4,
            this.menuPlotMP5,
            this.menuPlotMP6,
            this.menuPlotMPC1,
            this.menuPlotMPC2,
            this.menuPlotMPC3,
            this.menuPlotMPC4,
            this.menuPlotMPC5,
            this.menuPlotMPC6,
            this.menuPlotRIC1,
            this.menuPlotRIC2,
            this.menuPlotRIC3,
            this.menuPlotRIC4,
            this.menuPlotRIC5,
            this.menuPlotRIC6});
            this.menuPlotAdvanced.Name = "menuPlotAdvanced";
            this.menuPlotAdvanced.Size = new System.Drawing.Size(242, 22);
            this.menuPlotAdvanced.Text = "&Advanced Plots";
            // 
            // menuPlotFP1
            // 
            this.menuPlotFP1.Name = "menuPlotFP1";
            this.menuPlotFP1.Size = new System.Drawing.Size(243, 22);
            this.menuPlotFP1.Text = "&1  Flexibility / Phase";
            this.menuPlotFP1.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotFP2
            // 
            this.menuPlotFP2.Name = "menuPlotFP2";
            this.menuPlotFP2.Size = new System.Drawing.Size(243, 22);
            this.menuPlotFP2.Text = "&2  Flexibility / Phase";
            this.menuPlotFP2.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotFP3
            // 
            this.menuPlotFP3.Name = "menuPlotFP3";
            this.menuPlotFP3.Size = new System.Drawing.Size(243, 22);
            this.menuPlotFP3.Text = "&3  Flexibility / Phase";
            this.menuPlotFP3.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotFP4
            // 
            this.menuPlotFP4.Name = "menuPlotFP4";
            this.menuPlotFP4.Size = new System.Drawing.Size(243, 22);
            this.menuPlotFP4.Text = "&4  Flexibility / Phase";
            this.menuPlotFP4.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotFP5
            // 
            this.menuPlotFP5.Name = "menuPlotFP5";
            this.menuPlotFP5.Size = new System.Drawing.Size(243, 22);
            this.menuPlotFP5.Text = "&5  Flexibility / Phase";
            this.menuPlotFP5.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotFP6
            // 
            this.menuPlotFP6.Name = "menuPlotFP6";
            this.menuPlotFP6.Size = new System.Drawing.Size(243, 22);
            this.menuPlotFP6.Text = "&6  Flexibility / Phase";
            this.menuPlotFP6.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotFPC1
            // 
            this.menuPlotFPC1.Name = "menuPlotFPC1";
            this.menuPlotFPC1.Size = new System.Drawing.Size(243, 22);
            this.menuPlotFPC1.Text = "&1 Flexibility / Phase / Coherence";
            this.menuPlotFPC1.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotFPC2
            // 
            this.menuPlotFPC2.Name = "menuPlotFPC2";
            this.menuPlotFPC2.Size = new System.Drawing.Size(243, 22);
            this.menuPlotFPC2.Text = "&2 Flexibility / Phase / Coherence";
            this.menuPlotFPC2.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotFPC3
            // 
            this.menuPlotFPC3.Name = "menuPlotFPC3";
            this.menuPlotFPC3.Size = new System.Drawing.Size(243, 22);
            this.menuPlotFPC3.Text = "&3 Flexibility / Phase / Coherence";
            this.menuPlotFPC3.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotFPC4
            // 
            this.menuPlotFPC4.Name = "menuPlotFPC4";
            this.menuPlotFPC4.Size = new System.Drawing.Size(243, 22);
            this.menuPlotFPC4.Text = "&4 Flexibility / Phase / Coherence";
            this.menuPlotFPC4.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotFPC5
            // 
            this.menuPlotFPC5.Name = "menuPlotFPC5";
            this.menuPlotFPC5.Size = new System.Drawing.Size(243, 22);
            this.menuPlotFPC5.Text = "&5 Flexibility / Phase / Coherence";
            this.menuPlotFPC5.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotFPC6
            // 
            this.menuPlotFPC6.Name = "menuPlotFPC6";
            this.menuPlotFPC6.Size = new System.Drawing.Size(243, 22);
            this.menuPlotFPC6.Text = "&6 Flexibility / Phase / Coherence";
            this.menuPlotFPC6.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMP1
            // 
            this.menuPlotMP1.Name = "menuPlotMP1";
            this.menuPlotMP1.Size = new System.Drawing.Size(243, 22);
            this.menuPlotMP1.Text = "&1  Mag. / Phase";
            this.menuPlotMP1.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMP2
            // 
            this.menuPlotMP2.Name = "menuPlotMP2";
            this.menuPlotMP2.Size = new System.Drawing.Size(243, 22);
            this.menuPlotMP2.Text = "&2  Mag. / Phase";
            this.menuPlotMP2.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMP3
            // 
            this.menuPlotMP3.Name = "menuPlotMP3";
            this.menuPlotMP3.Size = new System.Drawing.Size(243, 22);
            this.menuPlotMP3.Text = "&3  Mag. / Phase";
            this.menuPlotMP3.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMP4
            // 
            this.menuPlotMP4.Name = "menuPlotMP4";
            this.menuPlotMP4.Size = new System.Drawing.Size(243, 22);
            this.menuPlotMP4.Text = "&4  Mag. / Phase";
            this.menuPlotMP4.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMP5
            // 
            this.menuPlotMP5.Name = "menuPlotMP5";
            this.menuPlotMP5.Size = new System.Drawing.Size(243, 22);
            this.menuPlotMP5.Text = "&5  Mag. / Phase";
            this.menuPlotMP5.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMP6
            // 
            this.menuPlotMP6.Name = "menuPlotMP6";
            this.menuPlotMP6.Size = new System.Drawing.Size(243, 22);
            this.menuPlotMP6.Text = "&6  Mag. / Phase";
            this.menuPlotMP6.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMPC1
            // 
            this.menuPlotMPC1.Name = "menuPlotMPC1";
            this.menuPlotMPC1.Size = new System.Drawing.Size(243, 22);
            this.menuPlotMPC1.Text = "&1 Mag. / Phase / Coherence";
            this.menuPlotMPC1.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMPC2
            // 
            this.menuPlotMPC2.Name = "menuPlotMPC2";
            this.menuPlotMPC2.Size = new System.Drawing.Size(243, 22);
            this.menuPlotMPC2.Text = "&2 Mag. / Phase / Coherence";
            this.menuPlotMPC2.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMPC3
            // 
            this.menuPlotMPC3.Name = "menuPlotMPC3";
            this.menuPlotMPC3.Size = new System.Drawing.Size(243, 22);
            this.menuPlotMPC3.Text = "&3 Mag. / Phase / Coherence";
            this.menuPlotMPC3.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMPC4
            // 
            this.menuPlotMPC4.Name = "menuPlotMPC4";
            this.menuPlotMPC4.Size = new System.Drawing.Size(243, 22);
            this.menuPlotMPC4.Text = "&4 Mag. / Phase / Coherence";
            this.menuPlotMPC4.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMPC5
            // 
            this.menuPlotMPC5.Name = "menuPlotMPC5";
            this.menuPlotMPC5.Size = new System.Drawing.Size(243, 22);
            this.menuPlotMPC5.Text = "&5 Mag. / Phase / Coherence";
            this.menuPlotMPC5.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotMPC6
            // 
            this.menuPlotMPC6.Name = "menuPlotMPC6";
            this.menuPlotMPC6.Size = new System.Drawing.Size(243, 22);
            this.menuPlotMPC6.Text = "&6 Mag. / Phase / Coherence";
            this.menuPlotMPC6.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRIC1
            // 
            this.menuPlotRIC1.Name = "menuPlotRIC1";
            this.menuPlotRIC1.Size = new System.Drawing.Size(243, 22);
            this.menuPlotRIC1.Text = "&1 Real / Imag / Coherence";
            this.menuPlotRIC1.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRIC2
            // 
            this.menuPlotRIC2.Name = "menuPlotRIC2";
            this.menuPlotRIC2.Size = new System.Drawing.Size(243, 22);
            this.menuPlotRIC2.Text = "&2 Real / Imag / Coherence";
            this.menuPlotRIC2.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRIC3
            // 
            this.menuPlotRIC3.Name = "menuPlotRIC3";
            this.menuPlotRIC3.Size = new System.Drawing.Size(243, 22);
            this.menuPlotRIC3.Text = "&3 Real / Imag / Coherence";
            this.menuPlotRIC3.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRIC4
            // 
            this.menuPlotRIC4.Name = "menuPlotRIC4";
            this.menuPlotRIC4.Size = new System.Drawing.Size(243, 22);
            this.menuPlotRIC4.Text = "&4 Real / Imag / Coherence";
            this.menuPlotRIC4.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRIC5
            // 
            this.menuPlotRIC5.Name = "menuPlotRIC5";
            this.menuPlotRIC5.Size = new System.Drawing.Size(243, 22);
            this.menuPlotRIC5.Text = "&5 Real / Imag / Coherence";
            this.menuPlotRIC5.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuPlotRIC6
            // 
            this.menuPlotRIC6.Name = "menuPlotRIC6";
            this.menuPlotRIC6.Size = new System.Drawing.Size(243, 22);
            this.menuPlotRIC6.Text = "&6 Real / Imag / Coherence";
            this.menuPlotRIC6.Click += new System.EventHandler(this.menuPlot_Click);
            // 
            // menuExportWindow
            // 
            this.menuExportWindow.Name = "menuExportWindow";
            this.menuExportWindow.Size = new System.Drawing.Size(242, 22);
            this.menuExportWindow.Text = "&Export Plot Data (Window Only)";
            this.menuExportWindow.Visible = false;
            this.menuExportWindow.Click += new System.EventHandler(this.menuExportWindow_Click);
            // 
            // menuCompare
            // 
            this.menuCompare.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCompareList,
            this.toolStripMenuItem39,
            this.menuCompareRI,
            this.toolStripMenuItem17,
            this.menuCompareComputedFRF,
            this.menuCompareRel,
            this.menuCompareOriented,
            this.menuCompareStability,
            this.toolStripMenuItem1,
            this.trendingPlotsToolStripMenuItem,
            this.trendingHeatMapsToolStripMenuItem,
            this.toolStripMenuItem10,
            this.menuCompare3D});
            this.menuCompare.Name = "menuCompare";
            this.menuCompare.Size = new System.Drawing.Size(68, 20);
            this.menuCompare.Text = "&Compare";
            // 
            // menuCompareList
            // 
            this.menuCompareList.Name = "menuCompareList";
            this.menuCompareList.Size = new System.Drawing.Size(189, 22);
            this.menuCompareList.Text = "&File List";
            this.menuCompareList.Click += new System.EventHandler(this.menuCompareList_Click);
            // 
            // toolStripMenuItem39
            // 
            this.toolStripMenuItem39.Name = "toolStripMenuItem39";
            this.toolStripMenuItem39.Size = new System.Drawing.Size(186, 6);
            // 
            // menuCompareRI
            // 
            this.menuCompareRI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCompareRIAll,
            this.menuCompareRI1,
            this.menuCompareRI2,
            this.menuCompareRI3,
            this.menuCompareRI4,
            this.menuCompareRI5,
            this.menuCompareRI6});
            this.menuCompareRI.Name = "menuCompareRI";
            this.menuCompareRI.Size = new System.Drawing.Size(189, 22);
            this.menuCompareRI.Text = "&Real / Imaginary";
            // 
            // menuCompareRIAll
            // 
            this.menuCompareRIAll.Name = "menuCompareRIAll";
            this.menuCompareRIAll.Size = new System.Drawing.Size(202, 22);
            this.menuCompareRIAll.Text = "&All";
            this.menuCompareRIAll.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRI1
            // 
            this.menuCompareRI1.Name = "menuCompareRI1";
            this.menuCompareRI1.Size = new System.Drawing.Size(202, 22);
            this.menuCompareRI1.Text = "&1 X-Direction Tool";
            this.menuCompareRI1.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRI2
            // 
            this.menuCompareRI2.Name = "menuCompareRI2";
            this.menuCompareRI2.Size = new System.Drawing.Size(202, 22);
            this.menuCompareRI2.Text = "&2 Y-Direction Tool";
            this.menuCompareRI2.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRI3
            // 
            this.menuCompareRI3.Name = "menuCompareRI3";
            this.menuCompareRI3.Size = new System.Drawing.Size(202, 22);
            this.menuCompareRI3.Text = "&3 X-Direction Workpiece";
            this.menuCompareRI3.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRI4
            // 
            this.menuCompareRI4.Name = "menuCompareRI4";
            this.menuCompareRI4.Size = new System.Drawing.Size(202, 22);
            this.menuCompareRI4.Text = "&4 Y-Direction Workpiece";
            this.menuCompareRI4.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRI5
            // 
            this.menuCompareRI5.Name = "menuCompareRI5";
            this.menuCompareRI5.Size = new System.Drawing.Size(202, 22);
            this.menuCompareRI5.Text = "&5 X-Direction Cross";
            this.menuCompareRI5.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRI6
            // 
            this.menuCompareRI6.Name = "menuCompareRI6";
            this.menuCompareRI6.Size = new System.Drawing.Size(202, 22);
            this.menuCompareRI6.Text = "&6 Y-Direction Cross";
            this.menuCompareRI6.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCompareCMAll,
            this.menuCompareCM1,
            this.menuCompareCM2,
            this.menuCompareCM3,
            this.menuCompareCM4,
            this.menuCompareCM5,
            this.menuCompareCM6});
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItem17.Text = "&Coherence/Flexibility";
            // 
            // menuCompareCMAll
            // 
            this.menuCompareCMAll.Name = "menuCompareCMAll";
            this.menuCompareCMAll.Size = new System.Drawing.Size(202, 22);
            this.menuCompareCMAll.Text = "&All";
            this.menuCompareCMAll.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareCM1
            // 
            this.menuCompareCM1.Name = "menuCompareCM1";
            this.menuCompareCM1.Size = new System.Drawing.Size(202, 22);
            this.menuCompareCM1.Text = "&1 X-Direction Tool";
            this.menuCompareCM1.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareCM2
            // 
            this.menuCompareCM2.Name = "menuCompareCM2";
            this.menuCompareCM2.Size = new System.Drawing.Size(202, 22);
            this.menuCompareCM2.Text = "&2 Y-Direction Tool";
            this.menuCompareCM2.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareCM3
            // 
            this.menuCompareCM3.Name = "menuCompareCM3";
            this.menuCompareCM3.Size = new System.Drawing.Size(202, 22);
            this.menuCompareCM3.Text = "&3 X-Direction Workpiece";
            this.menuCompareCM3.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareCM4
            // 
            this.menuCompareCM4.Name = "menuCompareCM4";
            this.menuCompareCM4.Size = new System.Drawing.Size(202, 22);
            this.menuCompareCM4.Text = "&4 Y-Direction Workpiece";
            this.menuCompareCM4.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareCM5
            // 
            this.menuCompareCM5.Name = "menuCompareCM5";
            this.menuCompareCM5.Size = new System.Drawing.Size(202, 22);
            this.menuCompareCM5.Text = "&5 X-Direction Cross";
            this.menuCompareCM5.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareCM6
            // 
            this.menuCompareCM6.AutoToolTip = true;
            this.menuCompareCM6.Name = "menuCompareCM6";
            this.menuCompareCM6.Size = new System.Drawing.Size(202, 22);
            this.menuCompareCM6.Text = "&6 Y-Direction Cross";
            this.menuCompareCM6.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareComputedFRF
            // 
            this.menuCompareComputedFRF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCompareRcsaRI1,
            this.menuCompareRcsaRI2,
            this.menuCompareRcsaRIAll,
            this.menuCompareRcsaMP1,
            this.menuCompareRcsaMP2,
            this.menuCompareRcsaMPAll});
            this.menuCompareComputedFRF.Name = "menuCompareComputedFRF";
            this.menuCompareComputedFRF.Size = new System.Drawing.Size(189, 22);
            this.menuCompareComputedFRF.Text = "&Computed FRF";
            // 
            // menuCompareRcsaRI1
            // 
            this.menuCompareRcsaRI1.Name = "menuCompareRcsaRI1";
            this.menuCompareRcsaRI1.Size = new System.Drawing.Size(283, 22);
            this.menuCompareRcsaRI1.Text = "Real / Imag &X-Direction Tool-Tip";
            this.menuCompareRcsaRI1.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRcsaRI2
            // 
            this.menuCompareRcsaRI2.Name = "menuCompareRcsaRI2";
            this.menuCompareRcsaRI2.Size = new System.Drawing.Size(283, 22);
            this.menuCompareRcsaRI2.Text = "Real / Imag &Y-Direction Tool-Tip";
            this.menuCompareRcsaRI2.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRcsaRIAll
            // 
            this.menuCompareRcsaRIAll.Name = "menuCompareRcsaRIAll";
            this.menuCompareRcsaRIAll.Size = new System.Drawing.Size(283, 22);
            this.menuCompareRcsaRIAll.Text = "&Real / Imag X and Y Direction Tool-Tip";
            this.menuCompareRcsaRIAll.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRcsaMP1
            // 
            this.menuCompareRcsaMP1.Name = "menuCompareRcsaMP1";
            this.menuCompareRcsaMP1.Size = new System.Drawing.Size(283, 22);
            this.menuCompareRcsaMP1.Text = "Flex. / Phase &X-Direction Tool-Tip";
            this.menuCompareRcsaMP1.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRcsaMP2
            // 
            this.menuCompareRcsaMP2.Name = "menuCompareRcsaMP2";
            this.menuCompareRcsaMP2.Size = new System.Drawing.Size(283, 22);
            this.menuCompareRcsaMP2.Text = "Flex. / Phase &Y-Direction Tool-Tip";
            this.menuCompareRcsaMP2.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRcsaMPAll
            // 
            this.menuCompareRcsaMPAll.Name = "menuCompareRcsaMPAll";
            this.menuCompareRcsaMPAll.Size = new System.Drawing.Size(283, 22);
            this.menuCompareRcsaMPAll.Text = "&Mag. / Phase X and Y Direction Tool-Tip";
            this.menuCompareRcsaMPAll.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRel
            // 
            this.menuCompareRel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCompareRelAll,
            this.menuCompareRel1,
            this.menuCompareRel2,
            this.menuCompareRel3,
            this.menuCompareRel4,
            this.menuCompareRel5,
            this.menuCompareRel6});
            this.menuCompareRel.Name = "menuCompareRel";
            this.menuCompareRel.Size = new System.Drawing.Size(189, 22);
            this.menuCompareRel.Text = "&Relative FRF";
            // 
            // menuCompareRelAll
            // 
            this.menuCompareRelAll.Name = "menuCompareRelAll";
            this.menuCompareRelAll.Size = new System.Drawing.Size(88, 22);
            this.menuCompareRelAll.Text = "&All";
            this.menuCompareRelAll.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRel1
            // 
            this.menuCompareRel1.Name = "menuCompareRel1";
            this.menuCompareRel1.Size = new System.Drawing.Size(88, 22);
            this.menuCompareRel1.Text = "&1";
            this.menuCompareRel1.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRel2
            // 
            this.menuCompareRel2.Name = "menuCompareRel2";
            this.menuCompareRel2.Size = new System.Drawing.Size(88, 22);
            this.menuCompareRel2.Text = "&2";
            this.menuCompareRel2.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRel3
            // 
            this.menuCompareRel3.Name = "menuCompareRel3";
            this.menuCompareRel3.Size = new System.Drawing.Size(88, 22);
            this.menuCompareRel3.Text = "&3";
            this.menuCompareRel3.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRel4
            // 
            this.menuCompareRel4.Name = "menuCompareRel4";
            this.menuCompareRel4.Size = new System.Drawing.Size(88, 22);
            this.menuCompareRel4.Text = "&4";
            this.menuCompareRel4.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRel5
            // 
            this.menuCompareRel5.Name = "menuCompareRel5";
            this.menuCompareRel5.Size = new System.Drawing.Size(88, 22);
            this.menuCompareRel5.Text = "&5";
            this.menuCompareRel5.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareRel6
            // 
            this.menuCompareRel6.Name = "menuCompareRel6";
            this.menuCompareRel6.Size = new System.Drawing.Size(88, 22);
            this.menuCompareRel6.Text = "&6";
            this.menuCompareRel6.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareOriented
            // 
            this.menuCompareOriented.Name = "menuCompareOriented";
            this.menuCompareOriented.Size = new System.Drawing.Size(189, 22);
            this.menuCompareOriented.Text = "&Oriented FRF";
            this.menuCompareOriented.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareStability
            // 
            this.menuCompareStability.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCompareDOC,
            this.menuCompareMRR,
            this.menuComparePower,
            this.menuCompareSpeedDOC});
            this.menuCompareStability.Name = "menuCompareStability";
            this.menuCompareStability.Size = new System.Drawing.Size(189, 22);
            this.menuCompareStability.Text = "&Stability (PPCM) Plots";
            // 
            // menuCompareDOC
            // 
            this.menuCompareDOC.Name = "menuCompareDOC";
            this.menuCompareDOC.Size = new System.Drawing.Size(195, 22);
            this.menuCompareDOC.Text = "&Depth of Cut";
            this.menuCompareDOC.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareMRR
            // 
            this.menuCompareMRR.Name = "menuCompareMRR";
            this.menuCompareMRR.Size = new System.Drawing.Size(195, 22);
            this.menuCompareMRR.Text = "&Metal Removal Rate";
            this.menuCompareMRR.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuComparePower
            // 
            this.menuComparePower.Name = "menuComparePower";
            this.menuComparePower.Size = new System.Drawing.Size(195, 22);
            this.menuComparePower.Text = "&Power";
            this.menuComparePower.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // menuCompareSpeedDOC
            // 
            this.menuCompareSpeedDOC.Name = "menuCompareSpeedDOC";
            this.menuCompareSpeedDOC.Size = new System.Drawing.Size(195, 22);
            this.menuCompareSpeedDOC.Text = "&Speed Dependent DOC";
            this.menuCompareSpeedDOC.Click += new System.EventHandler(this.menuCompareRI1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(186, 6);
            // 
            // trendingPlotsToolStripMenuItem
            // 
            this.trendingPlotsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCompareTrendFreq,
            this.menuCompareTrendFreq2,
            this.menuCompareTrendFreq3,
            this.menuCompareTrendFreq4,
            this.menuCompareTrendStiffness,
            this.menuCompareTrendStiffness2,
            this.menuCompareTrendStiffness3,
            this.menuCompareTrendStiffness4,
            this.menuCompareTrendDamping,
            this.menuCompareTrendDamping2,
            this.menuCompareTrendDamping3,
            this.menuCompareTrendDamping4,
            this.menuCompareTrendMag,
            this.menuCompareTrendMag2,
            this.menuCompareTrendMag3,
            this.menuCompareTrendMag4});
            this.trendingPlotsToolStripMenuItem.Name = "trendingPlotsToolStripMenuItem";
            this.trendingPlotsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.trendingPlotsToolStripMenuItem.Text = "&Trending Plots";
            // 
            // menuCompareTrendFreq
            // 
            this.menuCompareTrendFreq.Name = "menuCompareTrendFreq";
            this.menuCompareTrendFreq.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendFreq.Text = "&Frequency";
            this.menuCompareTrendFreq.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendFreq2
            // 
            this.menuCompareTrendFreq2.Name = "menuCompareTrendFreq2";
            this.menuCompareTrendFreq2.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendFreq2.Text = "Frequency (Normalized)";
            this.menuCompareTrendFreq2.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendFreq3
            // 
            this.menuCompareTrendFreq3.Name = "menuCompareTrendFreq3";
            this.menuCompareTrendFreq3.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendFreq3.Text = "Frequency (Spaced by Time)";
            this.menuCompareTrendFreq3.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendFreq4
            // 
            this.menuCompareTrendFreq4.Name = "menuCompareTrendFreq4";
            this.menuCompareTrendFreq4.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendFreq4.Text = "Frequency (Normalized, Spaced by Time)";
            this.menuCompareTrendFreq4.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendStiffness
            // 
            this.menuCompareTrendStiffness.Name = "menuCompareTrendStiffness";
            this.menuCompareTrendStiffness.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendStiffness.Text = "&Stiffness";
            this.menuCompareTrendStiffness.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendStiffness2
            // 
            this.menuCompareTrendStiffness2.Name = "menuCompareTrendStiffness2";
            this.menuCompareTrendStiffness2.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendStiffness2.Text = "Stiffness (Normalized)";
            this.menuCompareTrendStiffness2.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendStiffness3
            // 
            this.menuCompareTrendStiffness3.Name = "menuCompareTrendStiffness3";
            this.menuCompareTrendStiffness3.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendStiffness3.Text = "Stiffness (Spaced by Time)";
            this.menuCompareTrendStiffness3.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendStiffness4
            // 
            this.menuCompareTrendStiffness4.Name = "menuCompareTrendStiffness4";
            this.menuCompareTrendStiffness4.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendStiffness4.Text = "Stiffness (Normalized, Spaced by Time)";
            this.menuCompareTrendStiffness4.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendDamping
            // 
            this.menuCompareTrendDamping.Name = "menuCompareTrendDamping";
            this.menuCompareTrendDamping.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendDamping.Text = "&Damping";
            this.menuCompareTrendDamping.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendDamping2
            // 
            this.menuCompareTrendDamping2.Name = "menuCompareTrendDamping2";
            this.menuCompareTrendDamping2.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendDamping2.Text = "Damping (Normalized)";
            this.menuCompareTrendDamping2.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendDamping3
            // 
            this.menuCompareTrendDamping3.Name = "menuCompareTrendDamping3";
            this.menuCompareTrendDamping3.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendDamping3.Text = "Damping (Spaced by Time)";
            this.menuCompareTrendDamping3.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendDamping4
            // 
            this.menuCompareTrendDamping4.Name = "menuCompareTrendDamping4";
            this.menuCompareTrendDamping4.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendDamping4.Text = "Damping (Normalized, Spaced by Time)";
            this.menuCompareTrendDamping4.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendMag
            // 
            this.menuCompareTrendMag.Name = "menuCompareTrendMag";
            this.menuCompareTrendMag.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendMag.Text = "Flexibility";
            this.menuCompareTrendMag.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendMag2
            // 
            this.menuCompareTrendMag2.Name = "menuCompareTrendMag2";
            this.menuCompareTrendMag2.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendMag2.Text = "Flexibility (Normalized)";
            this.menuCompareTrendMag2.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendMag3
            // 
            this.menuCompareTrendMag3.Name = "menuCompareTrendMag3";
            this.menuCompareTrendMag3.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendMag3.Text = "Flexibility (Spaced by Time)";
            this.menuCompareTrendMag3.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // menuCompareTrendMag4
            // 
            this.menuCompareTrendMag4.Name = "menuCompareTrendMag4";
            this.menuCompareTrendMag4.Size = new System.Drawing.Size(290, 22);
            this.menuCompareTrendMag4.Text = "Flexibility (Normalized, Spaced by Time)";
            this.menuCompareTrendMag4.Click += new System.EventHandler(this.menuCompareTrend_Click);
            // 
            // trendingHeatMapsToolStripMenuItem
            // 
            this.trendingHeatMapsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHeatMapFreq,
            this.menuHeatMapFreqN,
            this.menuHeatMapMag,
            this.menuHeatMapMagN});
            this.trendingHeatMapsToolStripMenuItem.Name = "trendingHeatMapsToolStripMenuItem";
            this.trendingHeatMapsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.trendingHeatMapsToolStripMenuItem.Text = "Trending &Heat Maps";
            // 
            // menuHeatMapFreq
            // 
            this.menuHeatMapFreq.Name = "menuHeatMapFreq";
            this.menuHeatMapFreq.Size = new System.Drawing.Size(201, 22);
            this.menuHeatMapFreq.Text = "&Frequency";
            this.menuHeatMapFreq.Click += new System.EventHandler(this.menuHeatMap_Click);
            // 
            // menuHeatMapFreqN
            // 
            this.menuHeatMapFreqN.Name = "menuHeatMapFreqN";
            this.menuHeatMapFreqN.Size = new System.Drawing.Size(201, 22);
            this.menuHeatMapFreqN.Text = "Frequency (Normalized)";
            this.menuHeatMapFreqN.Click += new System.EventHandler(this.menuHeatMap_Click);
            // 
            // menuHeatMapMag
            // 
            this.menuHeatMapMag.Name = "menuHeatMapMag";
            this.menuHeatMapMag.Size = new System.Drawing.Size(201, 22);
            this.menuHeatMapMag.Text = "&Magnitude";
            this.menuHeatMapMag.Click += new System.EventHandler(this.menuHeatMap_Click);
            // 
            // menuHeatMapMagN
            // 
            this.menuHeatMapMagN.Name = "menuHeatMapMagN";
            this.menuHeatMapMagN.Size = new System.Drawing.Size(201, 22);
            this.menuHeatMapMagN.Text = "Flexibility (Normalized)";
            this.menuHeatMapMagN.Click += new System.EventHandler(this.menuHeatMap_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(186, 6);
            // 
            // menuCompare3D
            // 
            this.menuCompare3D.Name = "menuCompare3D";
            this.menuCompare3D.Size = new System.Drawing.Size(189, 22);
            this.menuCompare3D.Text = "3D &Mode Shapes";
            this.menuCompare3D.Click += new System.EventHandler(this.menuCompare3D_Click);
            // 
            // menuMainMerge
            // 
            this.menuMainMerge.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMerge});
            this.menuMainMerge.Name = "menuMainMerge";
            this.menuMainMerge.Size = new System.Drawing.Size(79, 20);
            this.menuMainMerge.Text = "&Merge Files";
            // 
            // menuMerge
            // 
            this.menuMerge.Name = "menuMerge";
            this.menuMerge.Size = new System.Drawing.Size(134, 22);
            this.menuMerge.Text = "&Merge Files";
            this.menuMerge.Click += new System.EventHandler(this.menuMerge_Click);
            // 
            // wizardToolStripMenuItem
            // 
            this.wizardToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWizardStart,
            this.toolStripMenuItem12,
            this.menuWizardEnable,
            this.menuWizardDisable});
            this.wizardToolStripMenuItem.Name = "wizardToolStripMenuItem";
            this.wizardToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.wizardToolStripMenuItem.Text = "&Wizard";
            this.wizardToolStripMenuItem.Visible = false;
            // 
            // menuWizardStart
            // 
            this.menuWizardStart.Name = "menuWizardStart";
            this.menuWizardStart.Size = new System.Drawing.Size(164, 22);
            this.menuWizardStart.Text = "Start Data &Wizard";
            this.menuWizardStart.Click += new System.EventHandler(this.menuWizardStart_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(161, 6);
            // 
            // menuWizardEnable
            // 
            this.menuWizardEnable.Name = "menuWizardEnable";
            this.menuWizardEnable.Size = new System.Drawing.Size(164, 22);
            this.menuWizardEnable.Text = "&Show Wizard";
            this.menuWizardEnable.Click += new System.EventHandler(this.menuWizardEnable_Click);
            // 
            // menuWizardDisable
            // 
            this.menuWizardDisable.Name = "menuWizardDisable";
            this.menuWizardDisable.Size = new System.Drawing.Size(164, 22);
            this.menuWizardDisable.Text = "&Hide Wizard";
            this.menuWizardDisable.Click += new System.EventHandler(this.menuWizardDisable_Click);
            // 
            // menuRC
            // 
            this.menuRC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRcsaCurveFitX,
            this.menuRcsaCurveFitY,
            this.menuRCSA,
            this.menuRcsaStiffness,
            this.menuRcsaCalculate,
            this.menuRcsaDebug,
            this.menuSaveRCSA,
            this.menuRcsaMatlab,
            this.menuRenlera});
            this.menuRC.Name = "menuRC";
            this.menuRC.Size = new System.Drawing.Size(111, 20);
            this.menuRC.Text = "&Predictive Milling";
            // 
            // menuRcsaCurveFitX
            // 
            this.menuRcsaCurveFitX.Name = "menuRcsaCurveFitX";
            this.menuRcsaCurveFitX.Size = new System.Drawing.Size(272, 22);
            this.menuRcsaCurveFitX.Text = "Modal Fit &X-Dir Artifact Measurement";
            this.menuRcsaCurveFitX.Click += new System.EventHandler(this.menuRcsaCurveFit_Click);
            // 
            // menuRcsaCurveFitY
            // 
            this.menuRcsaCurveFitY.Name = "menuRcsaCurveFitY";
            this.menuRcsaCurveFitY.Size = new System.Drawing.Size(272, 22);
            this.menuRcsaCurveFitY.Text = "Modal Fit &Y-Dir Artifact Measurement";
            this.menuRcsaCurveFitY.Click += new System.EventHandler(this.menuRcsaCurveFit_Click);
            // 
            // menuRCSA
            // 
            this.menuRCSA.Name = "menuRCSA";
            this.menuRCSA.Size = new System.Drawing.Size(272, 22);
            this.menuRCSA.Text = "Calculate &RCSA";
            this.menuRCSA.Visible = false;
            this.menuRCSA.Click += new System.EventHandler(this.menuRCSA_Click);
            // 
            // menuRcsaStiffness
            // 
            this.menuRcsaStiffness.Name = "menuRcsaStiffness";
            this.menuRcsaStiffness.Size = new System.Drawing.Size(272, 22);
            this.menuRcsaStiffness.Text = "&Connection Stiffness";
            this.menuRcsaStiffness.Click += new System.EventHandler(this.menuRcsaStiffness_Click);
            // 
            // menuRcsaCalculate
            // 
            this.menuRcsaCalculate.Name = "menuRcsaCalculate";
            this.menuRcsaCalculate.Size = new System.Drawing.Size(272, 22);
            this.menuRcsaCalculate.Text = "&Predicted FRF";
            this.menuRcsaCalculate.Click += new System.EventHandler(this.menuRcsaCalculate_Click);
            // 
            // menuRcsaDebug
            // 
            this.menuRcsaDebug.Name = "menuRcsaDebug";
            this.menuRcsaDebug.Size = new System.Drawing.Size(272, 22);
            this.menuRcsaDebug.Text = "&Run Coupler (Stability)";
            this.menuRcsaDebug.Click += new System.EventHandler(this.menuRcsaDebug_Click);
            // 
            // menuSaveRCSA
            // 
            this.menuSaveRCSA.Name = "menuSaveRCSA";
            this.menuSaveRCSA.Size = new System.Drawing.Size(272, 22);
            this.menuSaveRCSA.Text = "&Save RCSA Result as DRAVEVEX File";
            this.menuSaveRCSA.Click += new System.EventHandler(this.menuSaveAsRCSA_Click);
            // 
            // menuRcsaMatlab
            // 
            this.menuRcsaMatlab.Name = "menuRcsaMatlab";
            this.menuRcsaMatlab.Size = new System.Drawing.Size(272, 22);
            this.menuRcsaMatlab.Text = "&Export Matlab Format";
            this.menuRcsaMatlab.Click += new System.EventHandler(this.menuRcsaMatlab_Click);
            // 
            // menuRenlera
            // 
            this.menuRenlera.Name = "menuRenlera";
            this.menuRenlera.Size = new System.Drawing.Size(272, 22);
            this.menuRenlera.Text = "&Renlera";
            this.menuRenlera.Visible = false;
            this.menuRenlera.Click += new System.EventHandler(this.menuRenlera_Click);
            // 
            // userPlotToolStripMenuItem
            // 
            this.userPlotToolStripMenuItem.Name = "userPlotToolStripMenuItem";
            this.userPlotToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.userPlotToolStripMenuItem.Text = "&UserPlot";
            this.userPlotToolStripMenuItem.Visible = false;
            this.userPlotToolStripMenuItem.Click += new System.EventHandler(this.userPlotToolStripMenuItem_Click);
            // 
            // calculatorsToolStripMenuItem
            // 
            this.calculatorsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cuttingCalculatorToolStripMenuItem,
            this.menuSSV,
            this.menuDCC});
            this.calculatorsToolStripMenuItem.Name = "calculatorsToolStripMenuItem";
            this.calculatorsToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.calculatorsToolStripMenuItem.Text = "&Calculators";
            // 
            // cuttingCalculatorToolStripMenuItem
            // 
            this.cuttingCalculatorToolStripMenuItem.Name = "cuttingCalculatorToolStripMenuItem";
            this.cuttingCalculatorToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.cuttingCalculatorToolStripMenuItem.Text = "&Current Conditions Calculator";
            this.cuttingCalculatorToolStripMenuItem.Click += new System.EventHandler(this.menuCalculator_Click);
            // 
            // menuSSV
            // 
            this.menuSSV.Name = "menuSSV";
            this.menuSSV.Size = new System.Drawing.Size(232, 22);
            this.menuSSV.Text = "&Spindle Speed Variation";
            this.menuSSV.Click += new System.EventHandler(this.menuSSV_Click);
            // 
            // menuDCC
            // 
            this.menuDCC.Name = "menuDCC";
            this.menuDCC.Size = new System.Drawing.Size(232, 22);
            this.menuDCC.Text = "&Dynamic Cutting Calculator";
            this.menuDCC.Click += new System.EventHandler(this.menuDCC_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpManual,
            this.menuHelpGARVIREL,
            this.menuHelpTraining,
            this.menuHelpTrainingSpeedCast,
            this.menuFAQ,
            this.menuHelpLog,
            this.menuAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // menuHelpManual
            // 
            this.menuHelpManual.Name = "menuHelpManual";
            this.menuHelpManual.Size = new System.Drawing.Size(254, 22);
            this.menuHelpManual.Text = "&Manual";
            this.menuHelpManual.Click += new System.EventHandler(this.menuHelpManual_Click);
            // 
            // menuHelpGARVIREL
            // 
            this.menuHelpGARVIREL.Name = "menuHelpGARVIREL";
            this.menuHelpGARVIREL.Size = new System.Drawing.Size(254, 22);
            this.menuHelpGARVIREL.Text = "GARVIREL &Website";
            this.menuHelpGARVIREL.Click += new System.EventHandler(this.menuHelpGARVIREL_Click);
            // 
            // menuHelpTraining
            // 
            this.menuHelpTraining.Name = "menuHelpTraining";
            this.menuHelpTraining.Size = new System.Drawing.Size(254, 22);
            this.menuHelpTraining.Text = "&Training Presentations";
            this.menuHelpTraining.Visible = false;
            this.menuHelpTraining.Click += new System.EventHandler(this.menuHelpTraining_Click);
            // 
            // menuHelpTrainingSpeedCast
            // 
            this.menuHelpTrainingSpeedCast.Name = "menuHelpTrainingSpeedCast";
            this.menuHelpTrainingSpeedCast.Size = new System.Drawing.Size(254, 22);
            this.menuHelpTrainingSpeedCast.Text = "MillMax &Training";
            this.menuHelpTrainingSpeedCast.Visible = false;
            this.menuHelpTrainingSpeedCast.Click += new System.EventHandler(this.menuHelpTrainingSpeedCast_Click);
            // 
            // menuFAQ
            // 
            this.menuFAQ.Name = "menuFAQ";
            this.menuFAQ.Size = new System.Drawing.Size(254, 22);
            this.menuFAQ.Text = "&Frequently Asked Questions (FAQ)";
            this.menuFAQ.Visible = false;
            this.menuFAQ.Click += new System.EventHandler(this.menuFAQ_Click);
            // 
            // menuHelpLog
            // 
            this.menuHelpLog.Name = "menuHelpLog";
            this.menuHelpLog.Size = new System.Drawing.Size(254, 22);
            this.menuHelpLog.Text = "File &Identifier";
            this.menuHelpLog.Click += new System.EventHandler(this.menuHelpLog_Click);
            // 
            // menuAbout
            // 
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.Size = new System.Drawing.Size(254, 22);
            this.menuAbout.Text = "&About";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tTip
            // 
            this.tTip.BackColor = System.Drawing.Color.White;
            this.tTip.ForeColor = System.Drawing.Color.Black;
            this.tTip.IsBalloon = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "IxmeLiaMilling.bmp");
            this.imageList1.Images.SetKeyName(1, "IxmeLiaTurning.bmp");
            this.imageList1.Images.SetKeyName(2, "IxmeLiaBoring.bmp");
            this.imageList1.Images.SetKeyName(3, "IxmeLiaRC.bmp");
            this.imageList1.Images.SetKeyName(4, "IxmeLiaSmallTool.bmp");
            this.imageList1.Images.SetKeyName(5, "MillMaxLogoSmall.jpg");
            this.imageList1.Images.SetKeyName(6, "IxmeLiaPlungeMilling.bmp");
            // 
            // imButtons
            // 
            this.imButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imButtons.ImageStream")));
            this.imButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imButtons.Images.SetKeyName(0, "SendToGARVIREL.bmp");
            this.imButtons.Images.SetKeyName(1, "BlueSwarfSmall.bmp");
            this.imButtons.Images.SetKeyName(2, "BlueSwarfAsk.bmp");
            // 
            // ucDashboard
            // 
            this.ucDashboard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDashboard.Location = new System.Drawing.Point(0, 24);
            this.ucDashboard.Name = "ucDashboard";
            this.ucDashboard.Size = new System.Drawing.Size(594, 301);
            this.ucDashboard.TabIndex = 2;
            this.ucDashboard.Visible = false;
            // 
            // MaxPlot1
            // 
            this.MaxPlot1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaxPlot1.BackColor = System.Drawing.Color.Black;
            this.MaxPlot1.LinkXAxes = 0;
            this.MaxPlot1.Location = new System.Drawing.Point(0, 24);
            this.MaxPlot1.Name = "MaxPlot1";
            this.MaxPlot1.Size = new System.Drawing.Size(985, 538);
            this.MaxPlot1.TabIndex = 0;
            // 
            // DRAVEVEX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.ucDashboard);
            this.Controls.Add(this.MaxPlot1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DRAVEVEX";
            this.Text = "DRAVEVEX";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataCollector_FormClosing);
            this.Shown += new System.EventHandler(this.DRAVEVEX_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataCollector_KeyDown);
            this.Resize += new System.EventHandler(this.DRAVEVEX_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

    }
}
