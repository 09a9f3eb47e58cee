/*
 * Builds the control's tabbed side panel and wires widget events to the class's handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    public partial class IxmeLiaPlot : UserControl
    {
        /// <summary>
        /// Layout stays suspended while children are configured, then resumes once at the end.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbModalReal = new System.Windows.Forms.RadioButton();
            this.trackLobeMillingDir = new System.Windows.Forms.TrackBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabMain = new System.Windows.Forms.TabPage();
            this.bnMain10 = new System.Windows.Forms.Button();
            this.bnAskIxroTra = new System.Windows.Forms.Button();
            this.tbAskIxroTra = new System.Windows.Forms.TextBox();
            this.bnMain9 = new System.Windows.Forms.Button();
            this.bnMain8 = new System.Windows.Forms.Button();
            this.bnMain7 = new System.Windows.Forms.Button();
            this.bnMain6 = new System.Windows.Forms.Button();
            this.bnMain5 = new System.Windows.Forms.Button();
            this.bnMain4 = new System.Windows.Forms.Button();
            this.bnMain3 = new System.Windows.Forms.Button();
            this.bnMain2 = new System.Windows.Forms.Button();
            this.bnMain1 = new System.Windows.Forms.Button();
            this.lbMain1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabLegend = new System.Windows.Forms.TabPage();
            this.bnDefaultStyles = new System.Windows.Forms.Button();
            this.bnSaveStyles = new System.Windows.Forms.Button();
            this.bnHideTraces = new System.Windows.Forms.Button();
            this.bnShowTraces = new System.Windows.Forms.Button();
            this.lbLegendPlot = new System.Windows.Forms.Label();
            this.lbLegend = new System.Windows.Forms.ListBox();
            this.checkBoxLegend2 = new System.Windows.Forms.CheckBox();
            this.checkBoxLegend1 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tabCursors = new System.Windows.Forms.TabPage();
            this.ckLinkAxes = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbCursorXUnits2 = new System.Windows.Forms.Label();
            this.tbCursorY2 = new System.Windows.Forms.TextBox();
            this.lbCursorYUnits2 = new System.Windows.Forms.Label();
            this.tbCursorX2 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbCursorXUnits = new System.Windows.Forms.Label();
            this.tbCursorX = new System.Windows.Forms.TextBox();
            this.tbCursorY = new System.Windows.Forms.TextBox();
            this.lbCursorYUnits = new System.Windows.Forms.Label();
            this.lbCursorXUnits3 = new System.Windows.Forms.Label();
            this.tbCursorX3 = new System.Windows.Forms.TextBox();
            this.lbCursorYUnits3 = new System.Windows.Forms.Label();
            this.tbCursorY3 = new System.Windows.Forms.TextBox();
            this.cbMouseBalloon = new System.Windows.Forms.CheckBox();
            this.lbCursorPlot = new System.Windows.Forms.Label();
            this.lbCursorHarmonics = new System.Windows.Forms.Label();
            this.tbCursorHarmonics = new System.Windows.Forms.TextBox();
            this.bnCursorNext = new System.Windows.Forms.Button();
            this.bnCursorPrev = new System.Windows.Forms.Button();
            this.bnCursorRR = new System.Windows.Forms.Button();
            this.bnCursorR = new System.Windows.Forms.Button();
            this.bnCursorLL = new System.Windows.Forms.Button();
            this.bnCursorL = new System.Windows.Forms.Button();
            this.bnCursorMin = new System.Windows.Forms.Button();
            this.bnCursorMax = new System.Windows.Forms.Button();
            this.cbCursorSeries = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabRange = new System.Windows.Forms.TabPage();
            this.bnRangeAuto = new System.Windows.Forms.Button();
            this.cbYRangeLog = new System.Windows.Forms.CheckBox();
            this.cbXRangeLog = new System.Windows.Forms.CheckBox();
            this.lbRangeX = new System.Windows.Forms.Label();
            this.lbRangePlot = new System.Windows.Forms.Label();
            this.bnRangeFix = new System.Windows.Forms.Button();
            this.bnSetRange = new System.Windows.Forms.Button();
            this.bnGetRange = new System.Windows.Forms.Button();
            this.lbRangeY2 = new System.Windows.Forms.Label();
            this.lbRangeY = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbRangeY2Min = new System.Windows.Forms.Label();
            this.lbRangeY2Max = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbYRRangeMin = new System.Windows.Forms.TextBox();
            this.tbYRRangeMax = new System.Windows.Forms.TextBox();
            this.tbYRangeDivs = new System.Windows.Forms.TextBox();
            this.tbYRangeMin = new System.Windows.Forms.TextBox();
            this.tbYRangeMax = new System.Windows.Forms.TextBox();
            this.tbXRangeDivs = new System.Windows.Forms.TextBox();
            this.tbXRangeMin = new System.Windows.Forms.TextBox();
            this.tbXRangeMax = new System.Windows.Forms.TextBox();
            this.bnRangeDown = new MM.ButtonAutoRepeat();
            this.bnRangeUp = new MM.ButtonAutoRepeat();
            this.bnRangeRight = new MM.ButtonAutoRepeat();
            this.bnRangeLeft = new MM.ButtonAutoRepeat();
            this.tabFFT = new System.Windows.Forms.TabPage();
            this.cbFftSize = new System.Windows.Forms.ComboBox();
            this.cbFftShow = new System.Windows.Forms.CheckBox();
            this.lbFftPlot = new System.Windows.Forms.Label();
            this.cbFftLink = new System.Windows.Forms.CheckBox();
            this.bnFftLonger = new System.Windows.Forms.Button();
            this.bnFftShorter = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tabHarmonic = new System.Windows.Forms.TabPage();
            this.bnFilter = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.tbFilterWidth = new System.Windows.Forms.TextBox();
            this.tbFilterSpeed = new System.Windows.Forms.TextBox();
            this.tabModal = new System.Windows.Forms.TabPage();
            this.ckShowAllModes = new System.Windows.Forms.CheckBox();
            this.lbModalHeaderPeak = new System.Windows.Forms.Label();
            this.lbModalHeaderMass = new System.Windows.Forms.Label();
            this.lbModalHeaderStiffness = new System.Windows.Forms.Label();
            this.bnModalDeleteAll = new System.Windows.Forms.Button();
            this.bnModalReFit = new System.Windows.Forms.Button();
            this.lbModalQuality = new System.Windows.Forms.Label();
            this.lbModalHeaderDamping = new System.Windows.Forms.Label();
            this.bnModalAutoFit = new System.Windows.Forms.Button();
            this.rbModalMag = new System.Windows.Forms.RadioButton();
            this.lbModalStatic = new System.Windows.Forms.Label();
            this.lbModalHeaderFreq = new System.Windows.Forms.Label();
            this.bnModalEdit = new System.Windows.Forms.Button();
            this.bnModalDelete = new System.Windows.Forms.Button();
            this.bnModalAdd = new System.Windows.Forms.Button();
            this.lbModalCount = new System.Windows.Forms.Label();
            this.lbModalPlot = new System.Windows.Forms.Label();
            this.lbModes = new System.Windows.Forms.ListBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tabSigProp = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.rbSigPropAll = new System.Windows.Forms.RadioButton();
            this.rbSigPropFFT = new System.Windows.Forms.RadioButton();
            this.rbSigPropWin = new System.Windows.Forms.RadioButton();
            this.lbSigPropPlot = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.cbSigPropSeries = new System.Windows.Forms.ComboBox();
            this.tbSigPTP = new System.Windows.Forms.TextBox();
            this.tbSigRMS = new System.Windows.Forms.TextBox();
            this.tbSigAvg = new System.Windows.Forms.TextBox();
            this.tbSigMin = new System.Windows.Forms.TextBox();
            this.tbSigMax = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.tabDravevexMeas = new System.Windows.Forms.TabPage();
            this.bnDravevexPractice = new System.Windows.Forms.Button();
            this.bnDravevexCancel = new System.Windows.Forms.Button();
            this.ckDravevexShowAll = new System.Windows.Forms.CheckBox();
            this.lbDravevexLabel = new System.Windows.Forms.Label();
            this.lbDravevexTitle = new System.Windows.Forms.Label();
            this.bnDravevexReject = new System.Windows.Forms.Button();
            this.bnDravevexOK = new System.Windows.Forms.Button();
            this.lbDravevexHits = new System.Windows.Forms.Label();
            this.rbDravevexCoherence = new System.Windows.Forms.RadioButton();
            this.rbDravevexFreqResp = new System.Windows.Forms.RadioButton();
            this.rbDravevexAutoSpectrum = new System.Windows.Forms.RadioButton();
            this.rbDravevexFreqSpectrum = new System.Windows.Forms.RadioButton();
            this.rbDravevexTimeDomain = new System.Windows.Forms.RadioButton();
            this.tabDravevexPractice = new System.Windows.Forms.TabPage();
            this.lbDravevexAutoHits = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbDravevexAutoAccel2 = new System.Windows.Forms.Label();
            this.lbDravevexAutoHammer2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbDravevexAutoAccel = new System.Windows.Forms.Label();
            this.lbDravevexAutoHammer = new System.Windows.Forms.Label();
            this.bnDravevexAutoOK = new System.Windows.Forms.Button();
            this.lbDravevexAutoLabel = new System.Windows.Forms.Label();
            this.lbDravevexAutoTitle = new System.Windows.Forms.Label();
            this.rbDravevexAutoPSD = new System.Windows.Forms.RadioButton();
            this.rbDravevexAutoTime = new System.Windows.Forms.RadioButton();
            this.tabStabilityDOC = new System.Windows.Forms.TabPage();
            this.label24 = new System.Windows.Forms.Label();
            this.pnCurrentConditions = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.lbLobeCurWidthUnits = new System.Windows.Forms.Label();
            this.tbLobeCurWidth = new System.Windows.Forms.TextBox();
            this.lbLobeCurDepthUnits = new System.Windows.Forms.Label();
            this.cbLobeCurSpeedUnits = new System.Windows.Forms.ComboBox();
            this.tbLobeCurDepth = new System.Windows.Forms.TextBox();
            this.ckShowCCPlot = new System.Windows.Forms.CheckBox();
            this.tbLobeCurSpeed = new System.Windows.Forms.TextBox();
            this.cbLobeCurFeedrateUnits = new System.Windows.Forms.ComboBox();
            this.lbLobeCurFeedrateUnits = new System.Windows.Forms.Label();
            this.cbLobeCurWidthUnits = new System.Windows.Forms.ComboBox();
            this.tbLobeCurFeedrate = new System.Windows.Forms.TextBox();
            this.cbLobeCurDepthUnits = new System.Windows.Forms.ComboBox();
            this.cbLobeMaterial = new System.Windows.Forms.ComboBox();
            this.pnCuttingParameters = new System.Windows.Forms.Panel();
            this.tbLobeMillingDir = new System.Windows.Forms.TextBox();
            this.lbCutDirection = new System.Windows.Forms.Label();
            this.lbCutDirectionUnits = new System.Windows.Forms.Label();
            this.trackLobeWidthOfCut = new System.Windows.Forms.TrackBar();
            this.label25 = new System.Windows.Forms.Label();
            this.cbLobeSweepDirs = new System.Windows.Forms.CheckBox();
            this.tbLobeDirSteps = new System.Windows.Forms.TextBox();
            this.tbLobeWidthSteps = new System.Windows.Forms.TextBox();
            this.cbLobeSpeedUnits = new System.Windows.Forms.ComboBox();
            this.lbLobeWidthOfCutUnits = new System.Windows.Forms.Label();
            this.lbLobeDirSteps = new System.Windows.Forms.Label();
            this.lbCutType = new System.Windows.Forms.Label();
            this.lbLobeWidthSteps = new System.Windows.Forms.Label();
            this.cbCutType = new System.Windows.Forms.ComboBox();
            this.tbLobeWidthOfCut = new System.Windows.Forms.TextBox();
            this.lbLobeDepthOfCutUnits = new System.Windows.Forms.Label();
            this.cbLobeWidthUnits = new System.Windows.Forms.ComboBox();
            this.tbLobeDepthOfCut = new System.Windows.Forms.TextBox();
            this.cbLobeDepthUnits = new System.Windows.Forms.ComboBox();
            this.tbLobeSpindleSpeed = new System.Windows.Forms.TextBox();
            this.cbLobeFeedrateUnits = new System.Windows.Forms.ComboBox();
            this.lbLobeFeedrateUnits = new System.Windows.Forms.Label();
            this.tbLobeFeedrate = new System.Windows.Forms.TextBox();
            this.cbLobeSweepWidths = new System.Windows.Forms.CheckBox();
            this.bnCurrentConditions = new System.Windows.Forms.Button();
            this.bnCuttingParameters = new System.Windows.Forms.Button();
            this.cbLobeType = new System.Windows.Forms.ComboBox();
            this.bnLobeCC = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.GraphMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuZoomExtents = new System.Windows.Forms.ToolStripMenuItem();
            this.menuZoomPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToggleGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipCursor = new System.Windows.Forms.ToolTip(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.trackLobeMillingDir)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabLegend.SuspendLayout();
            this.tabCursors.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabRange.SuspendLayout();
            this.tabFFT.SuspendLayout();
            this.tabHarmonic.SuspendLayout();
            this.tabModal.SuspendLayout();
            this.tabSigProp.SuspendLayout();
            this.tabDravevexMeas.SuspendLayout();
            this.tabDravevexPractice.SuspendLayout();
            this.tabStabilityDOC.SuspendLayout();
            this.pnCurrentConditions.SuspendLayout();
            this.pnCuttingParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackLobeWidthOfCut)).BeginInit();
            this.GraphMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbModalReal
            // 
            this.rbModalReal.AutoSize = true;
            this.rbModalReal.Checked = true;
            this.rbModalReal.Location = new System.Drawing.Point(12, 87);
            this.rbModalReal.Name = "rbModalReal";
            this.rbModalReal.Size = new System.Drawing.Size(136, 23);
            this.rbModalReal.TabIndex = 43;
            this.rbModalReal.TabStop = true;
            this.rbModalReal.Text = "Real/Imag Plot";
            this.rbModalReal.UseVisualStyleBackColor = true;
            // 
            // trackLobeMillingDir
            // 
            this.trackLobeMillingDir.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.trackLobeMillingDir.BackColor = System.Drawing.Color.FromArgb(235, 255, 235);
            this.trackLobeMillingDir.LargeChange = 100;
            this.trackLobeMillingDir.Location = new System.Drawing.Point(88, 228);
            this.trackLobeMillingDir.Maximum = 3600;
            this.trackLobeMillingDir.Minimum = 1;
            this.trackLobeMillingDir.Name = "trackLobeMillingDir";
            this.trackLobeMillingDir.Size = new System.Drawing.Size(209, 45);
            this.trackLobeMillingDir.TabIndex = 16;
            this.trackLobeMillingDir.TickFrequency = 100;
            this.trackLobeMillingDir.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackLobeMillingDir.Value = 1;
            this.trackLobeMillingDir.Scroll += new System.EventHandler(this.trackLobeMillingDir_Scroll);
            this.trackLobeMillingDir.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackLobeMillingDir_KeyUp);
            this.trackLobeMillingDir.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackLobeMillingDir_MouseUp);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.LightGray;
            this.splitter1.Dock = DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(494, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 787);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = TabAlignment.Right;
            this.tabControl1.Controls.Add(this.tabMain);
            this.tabControl1.Controls.Add(this.tabLegend);
            this.tabControl1.Controls.Add(this.tabCursors);
            this.tabControl1.Controls.Add(this.tabRange);
            this.tabControl1.Controls.Add(this.tabFFT);
            this.tabControl1.Controls.Add(this.tabHarmonic);
            this.tabControl1.Controls.Add(this.tabModal);
            this.tabControl1.Controls.Add(this.tabSigProp);
            this.tabControl1.Controls.Add(this.tabDravevexMeas);
            this.tabControl1.Controls.Add(this.tabDravevexPractice);
            this.tabControl1.Controls.Add(this.tabStabilityDOC);
            this.tabControl1.Dock = DockStyle.Right;
            this.tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(498, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(367, 787);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.DrawItem += new DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabMain
            // 
            this.tabMain.BackColor = System.Drawing.Color.Transparent;
            this.tabMain.BackgroundImageLayout = ImageLayout.None;
            this.tabMain.Controls.Add(this.bnMain10);
            this.tabMain.Controls.Add(this.bnAskIxroTra);
            this.tabMain.Controls.Add(this.tbAskIxroTra);
            this.tabMain.Controls.Add(this.bnMain9);
            this.tabMain.Controls.Add(this.bnMain8);
            this.tabMain.Controls.Add(this.bnMain7);
            this.tabMain.Controls.Add(this.bnMain6);
            this.tabMain.Controls.Add(this.bnMain5);
            this.tabMain.Controls.Add(this.bnMain4);
            this.tabMain.Controls.Add(this.bnMain3);
            this.tabMain.Controls.Add(this.bnMain2);
            this.tabMain.Controls.Add(this.bnMain1);
            this.tabMain.Controls.Add(this.lbMain1);
            this.tabMain.Controls.Add(this.pictureBox1);
            this.tabMain.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tabMain.Location = new System.Drawing.Point(4, 4);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(311, 779);
            this.tabMain.TabIndex = 5;
            this.tabMain.Text = "tabMain";
            this.tabMain.UseVisualStyleBackColor = true;
            // 
            // bnMain10
            // 
            this.bnMain10.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnMain10.BackColor = System.Drawing.SystemColors.Control;
            this.bnMain10.BackgroundImageLayout = ImageLayout.Center;
            this.bnMain10.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.bnMain10.Location = new System.Drawing.Point(8, 515);
            this.bnMain10.Name = "bnMain10";
            this.bnMain10.Size = new System.Drawing.Size(290, 32);
            this.bnMain10.TabIndex = 35;
            this.bnMain10.Text = "bnMain10";
            this.bnMain10.UseVisualStyleBackColor = false;
            this.bnMain10.Visible = false;
            // 
            // bnAskIxroTra
            // 
            this.bnAskIxroTra.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnAskIxroTra.BackColor = System.Drawing.SystemColors.Control;
            this.bnAskIxroTra.BackgroundImageLayout = ImageLayout.Center;
            this.bnAskIxroTra.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.bnAskIxroTra.Location = new System.Drawing.Point(8, 646);
            this.bnAskIxroTra.Name = "bnAskIxroTra";
            this.bnAskIxroTra.Size = new System.Drawing.Size(290, 32);
            this.bnAskIxroTra.TabIndex = 34;
            this.bnAskIxroTra.Text = "Send";
            this.bnAskIxroTra.UseVisualStyleBackColor = false;
            this.bnAskIxroTra.Visible = false;
            this.bnAskIxroTra.Click += new System.EventHandler(this.bnAskIxroTra_Click);
            // 
            // tbAskIxroTra
            // 
            this.tbAskIxroTra.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbAskIxroTra.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.tbAskIxroTra.Location = new System.Drawing.Point(15, 552);
            this.tbAskIxroTra.Multiline = true;
            this.tbAskIxroTra.Name = "tbAskIxroTra";
            this.tbAskIxroTra.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbAskIxroTra.Size = new System.Drawing.Size(279, 94);
            this.tbAskIxroTra.TabIndex = 32;
            this.tbAskIxroTra.Text = "What is Chatter?";
            this.tbAskIxroTra.Visible = false;
            // 
            // bnMain9
            // 
            this.bnMain9.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnMain9.BackColor = System.Drawing.SystemColors.Control;
            this.bnMain9.BackgroundImageLayout = ImageLayout.Center;
            this.bnMain9.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.bnMain9.Location = new System.Drawing.Point(8, 465);
            this.bnMain9.Name = "bnMain9";
            this.bnMain9.Size = new System.Drawing.Size(290, 32);
            this.bnMain9.TabIndex = 30;
            this.bnMain9.Text = "bnMain9";
            this.bnMain9.UseVisualStyleBackColor = false;
            // 
            // bnMain8
            // 
            this.bnMain8.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnMain8.BackColor = System.Drawing.SystemColors.Control;
            this.bnMain8.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.bnMain8.Location = new System.Drawing.Point(8, 417);
            this.bnMain8.Name = "bnMain8";
            this.bnMain8.Size = new System.Drawing.Size(290, 32);
            this.bnMain8.TabIndex = 29;
            this.bnMain8.Text = "bnMain8";
            this.bnMain8.UseVisualStyleBackColor = false;
            // 
            // bnMain7
            // 
            this.bnMain7.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnMain7.BackColor = System.Drawing.SystemColors.Control;
            this.bnMain7.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.bnMain7.Location = new System.Drawing.Point(8, 370);
            this.bnMain7.Name = "bnMain7";
            this.bnMain7.Size = new System.Drawing.Size(290, 32);
            this.bnMain7.TabIndex = 28;
            this.bnMain7.Text = "bnMain7";
            this.bnMain7.UseVisualStyleBackColor = false;
            // 
            // bnMain6
            // 
            this.bnMain6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnMain6.BackColor = System.Drawing.SystemColors.Control;
            this.bnMain6.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.bnMain6.Location = new System.Drawing.Point(8, 323);
            this.bnMain6.Name = "bnMain6";
            this.bnMain6.Size = new System.Drawing.Size(290, 32);
            this.bnMain6.TabIndex = 26;
            this.bnMain6.Text = "bnMain6";
            this.bnMain6.UseVisualStyleBackColor = false;
            // 
            // bnMain5
            // 
            this.bnMain5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnMain5.BackColor = System.Drawing.SystemColors.Control;
            this.bnMain5.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.bnMain5.Location = new System.Drawing.Point(8, 276);
            this.bnMain5.Name = "bnMain5";
            this.bnMain5.Size = new System.Drawing.Size(290, 32);
            this.bnMain5.TabIndex = 25;
            this.bnMain5.Text = "bnMain5";
            this.bnMain5.UseVisualStyleBackColor = false;
            // 
            // bnMain4
            // 
            this.bnMain4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnMain4.BackColor = System.Drawing.SystemColors.Control;
            this.bnMain4.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.bnMain4.Location = new System.Drawing.Point(8, 229);
            this.bnMain4.Name = "bnMain4";
            this.bnMain4.Size = new System.Drawing.Size(290, 32);
            this.bnMain4.TabIndex = 24;
            this.bnMain4.Text = "bnMain4";
            this.bnMain4.UseVisualStyleBackColor = false;
            // 
            // bnMain3
            // 
            this.bnMain3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnMain3.BackColor = System.Drawing.SystemColors.Control;
            this.bnMain3.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.bnMain3.Location = new System.Drawing.Point(8, 182);
            this.bnMain3.Name = "bnMain3";
            this.bnMain3.Size = new System.Drawing.Size(290, 32);
            this.bnMain3.TabIndex = 23;
            this.bnMain3.Text = "bnMain3";
            this.bnMain3.UseVisualStyleBackColor = false;
            // 
            // bnMain2
            // 
            this.bnMain2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnMain2.BackColor = System.Drawing.SystemColors.Control;
            this.bnMain2.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.bnMain2.Location = new System.Drawing.Point(8, 135);
            this.bnMain2.Name = "bnMain2";
            this.bnMain2.Size = new System.Drawing.Size(290, 32);
            this.bnMain2.TabIndex = 22;
            this.bnMain2.Text = "bnMain2";
            this.bnMain2.UseVisualStyleBackColor = false;
            // 
            // bnMain1
            // 
            this.bnMain1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnMain1.BackColor = System.Drawing.SystemColors.Control;
            this.bnMain1.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.bnMain1.Location = new System.Drawing.Point(8, 88);
            this.bnMain1.Name = "bnMain1";
            this.bnMain1.Size = new System.Drawing.Size(290, 32);
            this.bnMain1.TabIndex = 21;
            this.bnMain1.Text = "bnMain1";
            this.bnMain1.UseVisualStyleBackColor = false;
            // 
            // lbMain1
            // 
            this.lbMain1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbMain1.Location = new System.Drawing.Point(0, 22);
            this.lbMain1.Name = "lbMain1";
            this.lbMain1.Size = new System.Drawing.Size(311, 31);
            this.lbMain1.TabIndex = 27;
            this.lbMain1.Text = "lbMain1";
            this.lbMain1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(4, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(304, 70);
            this.pictureBox1.TabIndex = 31;
            this.pictureBox1.TabStop = false;
            // 
            // tabLegend
            // 
            this.tabLegend.BackColor = System.Drawing.Color.Transparent;
            this.tabLegend.BackgroundImageLayout = ImageLayout.None;
            this.tabLegend.Controls.Add(this.bnDefaultStyles);
            this.tabLegend.Controls.Add(this.bnSaveStyles);
            this.tabLegend.Controls.Add(this.bnHideTraces);
            this.tabLegend.Controls.Add(this.bnShowTraces);
            this.tabLegend.Controls.Add(this.lbLegendPlot);
            this.tabLegend.Controls.Add(this.lbLegend);
            this.tabLegend.Controls.Add(this.checkBoxLegend2);
            this.tabLegend.Controls.Add(this.checkBoxLegend1);
            this.tabLegend.Controls.Add(this.label12);
            this.tabLegend.Location = new System.Drawing.Point(4, 4);
            this.tabLegend.Name = "tabLegend";
            this.tabLegend.Size = new System.Drawing.Size(311, 779);
            this.tabLegend.TabIndex = 0;
            this.tabLegend.Text = "F2 - Legend";
            this.tabLegend.UseVisualStyleBackColor = true;
            // 
            // bnDefaultStyles
            // 
            this.bnDefaultStyles.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.bnDefaultStyles.Location = new System.Drawing.Point(8, 708);
            this.bnDefaultStyles.Name = "bnDefaultStyles";
            this.bnDefaultStyles.Size = new System.Drawing.Size(176, 34);
            this.bnDefaultStyles.TabIndex = 26;
            this.bnDefaultStyles.Text = "Default Line Styles";
            this.bnDefaultStyles.UseVisualStyleBackColor = true;
            this.bnDefaultStyles.Visible = false;
            // 
            // bnSaveStyles
            // 
            this.bnSaveStyles.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.bnSaveStyles.Location = new System.Drawing.Point(8, 668);
            this.bnSaveStyles.Name = "bnSaveStyles";
            this.bnSaveStyles.Size = new System.Drawing.Size(176, 34);
            this.bnSaveStyles.TabIndex = 25;
            this.bnSaveStyles.Text = "Store Line Styles";
            this.bnSaveStyles.UseVisualStyleBackColor = true;
            this.bnSaveStyles.Visible = false;
            // 
            // bnHideTraces
            // 
            this.bnHideTraces.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.bnHideTraces.Location = new System.Drawing.Point(99, 628);
            this.bnHideTraces.Name = "bnHideTraces";
            this.bnHideTraces.Size = new System.Drawing.Size(85, 34);
            this.bnHideTraces.TabIndex = 24;
            this.bnHideTraces.Text = "Hide All";
            this.bnHideTraces.UseVisualStyleBackColor = true;
            this.bnHideTraces.Click += new System.EventHandler(this.bnHideTraces_Click);
            // 
            // bnShowTraces
            // 
            this.bnShowTraces.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.bnShowTraces.Location = new System.Drawing.Point(8, 628);
            this.bnShowTraces.Name = "bnShowTraces";
            this.bnShowTraces.Size = new System.Drawing.Size(85, 34);
            this.bnShowTraces.TabIndex = 23;
            this.bnShowTraces.Text = "Show All";
            this.bnShowTraces.UseVisualStyleBackColor = true;
            this.bnShowTraces.Click += new System.EventHandler(this.bnShowTraces_Click);
            // 
            // lbLegendPlot
            // 
            this.lbLegendPlot.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbLegendPlot.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbLegendPlot.Location = new System.Drawing.Point(24, 32);
            this.lbLegendPlot.Name = "lbLegendPlot";
            this.lbLegendPlot.Size = new System.Drawing.Size(258, 22);
            this.lbLegendPlot.TabIndex = 22;
            this.lbLegendPlot.Text = "(XXX Plot)";
            this.lbLegendPlot.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbLegend
            // 
            this.lbLegend.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbLegend.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbLegend.FormattingEnabled = true;
            this.lbLegend.Location = new System.Drawing.Point(8, 59);
            this.lbLegend.Name = "lbLegend";
            this.lbLegend.Size = new System.Drawing.Size(290, 527);
            this.lbLegend.TabIndex = 21;
            this.lbLegend.DrawItem += new DrawItemEventHandler(this.lbLegend_DrawItem);
            this.lbLegend.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lbLegend_MeasureItem);
            this.lbLegend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbLegend_MouseDown);
            // 
            // checkBoxLegend2
            // 
            this.checkBoxLegend2.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.checkBoxLegend2.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.checkBoxLegend2.Location = new System.Drawing.Point(8, 745);
            this.checkBoxLegend2.Name = "checkBoxLegend2";
            this.checkBoxLegend2.Size = new System.Drawing.Size(290, 30);
            this.checkBoxLegend2.TabIndex = 20;
            this.checkBoxLegend2.UseVisualStyleBackColor = true;
            this.checkBoxLegend2.Visible = false;
            // 
            // checkBoxLegend1
            // 
            this.checkBoxLegend1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.checkBoxLegend1.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.checkBoxLegend1.Location = new System.Drawing.Point(8, 592);
            this.checkBoxLegend1.Name = "checkBoxLegend1";
            this.checkBoxLegend1.Size = new System.Drawing.Size(290, 30);
            this.checkBoxLegend1.TabIndex = 19;
            this.checkBoxLegend1.Text = "Right Justify";
            this.checkBoxLegend1.UseVisualStyleBackColor = true;
            this.checkBoxLegend1.Click += new System.EventHandler(this.checkBoxLegend1_Click);
            // 
            // label12
            // 
            this.label12.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label12.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label12.Location = new System.Drawing.Point(24, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(258, 22);
            this.label12.TabIndex = 17;
            this.label12.Text = "Legend";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabCursors
            // 
            this.tabCursors.BackColor = System.Drawing.Color.Transparent;
            this.tabCursors.BackgroundImageLayout = ImageLayout.Stretch;
            this.tabCursors.Controls.Add(this.ckLinkAxes);
            this.tabCursors.Controls.Add(this.panel2);
            this.tabCursors.Controls.Add(this.panel1);
            this.tabCursors.Controls.Add(this.lbCursorXUnits3);
            this.tabCursors.Controls.Add(this.tbCursorX3);
            this.tabCursors.Controls.Add(this.lbCursorYUnits3);
            this.tabCursors.Controls.Add(this.tbCursorY3);
            this.tabCursors.Controls.Add(this.cbMouseBalloon);
            this.tabCursors.Controls.Add(this.lbCursorPlot);
            this.tabCursors.Controls.Add(this.lbCursorHarmonics);
            this.tabCursors.Controls.Add(this.tbCursorHarmonics);
            this.tabCursors.Controls.Add(this.bnCursorNext);
            this.tabCursors.Controls.Add(this.bnCursorPrev);
            this.tabCursors.Controls.Add(this.bnCursorRR);
            this.tabCursors.Controls.Add(this.bnCursorR);
            this.tabCursors.Controls.Add(this.bnCursorLL);
            this.tabCursors.Controls.Add(this.bnCursorL);
            this.tabCursors.Controls.Add(this.bnCursorMin);
            this.tabCursors.Controls.Add(this.bnCursorMax);
            this.tabCursors.Controls.Add(this.cbCursorSeries);
            this.tabCursors.Controls.Add(this.label16);
            this.tabCursors.Controls.Add(this.label13);
            this.tabCursors.Location = new System.Drawing.Point(4, 4);
            this.tabCursors.Name = "tabCursors";
            this.tabCursors.Size = new System.Drawing.Size(311, 779);
            this.tabCursors.TabIndex = 2;
            this.tabCursors.Text = "F3 - Cursors";
            this.tabCursors.UseVisualStyleBackColor = true;
            // 
            // ckLinkAxes
            // 
            this.ckLinkAxes.Location = new System.Drawing.Point(15, 619);
            this.ckLinkAxes.Name = "ckLinkAxes";
            this.ckLinkAxes.Size = new System.Drawing.Size(152, 25);
            this.ckLinkAxes.TabIndex = 51;
            this.ckLinkAxes.Text = "Link X-Axes";
            this.ckLinkAxes.UseVisualStyleBackColor = true;
            this.ckLinkAxes.Click += new System.EventHandler(this.ckLinkAxes_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.lbCursorXUnits2);
            this.panel2.Controls.Add(this.tbCursorY2);
            this.panel2.Controls.Add(this.lbCursorYUnits2);
            this.panel2.Controls.Add(this.tbCursorX2);
            this.panel2.Location = new System.Drawing.Point(15, 255);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(280, 112);
            this.panel2.TabIndex = 50;
            // 
            // lbCursorXUnits2
            // 
            this.lbCursorXUnits2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbCursorXUnits2.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCursorXUnits2.Location = new System.Drawing.Point(15, 2);
            this.lbCursorXUnits2.Name = "lbCursorXUnits2";
            this.lbCursorXUnits2.Size = new System.Drawing.Size(242, 20);
            this.lbCursorXUnits2.TabIndex = 46;
            this.lbCursorXUnits2.Text = "X-2nd Plot";
            this.lbCursorXUnits2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbCursorY2
            // 
            this.tbCursorY2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbCursorY2.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbCursorY2.Location = new System.Drawing.Point(12, 73);
            this.tbCursorY2.Name = "tbCursorY2";
            this.tbCursorY2.ReadOnly = true;
            this.tbCursorY2.Size = new System.Drawing.Size(250, 26);
            this.tbCursorY2.TabIndex = 41;
            this.tbCursorY2.Text = "tbCursorY2";
            this.tbCursorY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbCursorYUnits2
            // 
            this.lbCursorYUnits2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbCursorYUnits2.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCursorYUnits2.Location = new System.Drawing.Point(15, 52);
            this.lbCursorYUnits2.Name = "lbCursorYUnits2";
            this.lbCursorYUnits2.Size = new System.Drawing.Size(242, 20);
            this.lbCursorYUnits2.TabIndex = 42;
            this.lbCursorYUnits2.Text = "Y-2nd Plot";
            this.lbCursorYUnits2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbCursorX2
            // 
            this.tbCursorX2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbCursorX2.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbCursorX2.Location = new System.Drawing.Point(12, 23);
            this.tbCursorX2.Name = "tbCursorX2";
            this.tbCursorX2.Size = new System.Drawing.Size(250, 26);
            this.tbCursorX2.TabIndex = 45;
            this.tbCursorX2.Text = "tbCursorX2";
            this.tbCursorX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCursorX2.Leave += new System.EventHandler(this.tbCursorX_Leave);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lbCursorXUnits);
            this.panel1.Controls.Add(this.tbCursorX);
            this.panel1.Controls.Add(this.tbCursorY);
            this.panel1.Controls.Add(this.lbCursorYUnits);
            this.panel1.Location = new System.Drawing.Point(15, 140);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 109);
            this.panel1.TabIndex = 49;
            // 
            // lbCursorXUnits
            // 
            this.lbCursorXUnits.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbCursorXUnits.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCursorXUnits.Location = new System.Drawing.Point(11, 3);
            this.lbCursorXUnits.Name = "lbCursorXUnits";
            this.lbCursorXUnits.Size = new System.Drawing.Size(254, 20);
            this.lbCursorXUnits.TabIndex = 21;
            this.lbCursorXUnits.Text = "X-Top Plot";
            this.lbCursorXUnits.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbCursorX
            // 
            this.tbCursorX.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbCursorX.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbCursorX.Location = new System.Drawing.Point(10, 24);
            this.tbCursorX.Name = "tbCursorX";
            this.tbCursorX.Size = new System.Drawing.Size(254, 26);
            this.tbCursorX.TabIndex = 19;
            this.tbCursorX.Text = "tbCursorX";
            this.tbCursorX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCursorX.Leave += new System.EventHandler(this.tbCursorX_Leave);
            // 
            // tbCursorY
            // 
            this.tbCursorY.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbCursorY.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbCursorY.Location = new System.Drawing.Point(9, 72);
            this.tbCursorY.Name = "tbCursorY";
            this.tbCursorY.ReadOnly = true;
            this.tbCursorY.Size = new System.Drawing.Size(254, 26);
            this.tbCursorY.TabIndex = 20;
            this.tbCursorY.Text = "tbCursorY";
            this.tbCursorY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbCursorYUnits
            // 
            this.lbCursorYUnits.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbCursorYUnits.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCursorYUnits.Location = new System.Drawing.Point(15, 51);
            this.lbCursorYUnits.Name = "lbCursorYUnits";
            this.lbCursorYUnits.Size = new System.Drawing.Size(250, 20);
            this.lbCursorYUnits.TabIndex = 22;
            this.lbCursorYUnits.Text = "Y-Top Plot";
            this.lbCursorYUnits.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbCursorXUnits3
            // 
            this.lbCursorXUnits3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbCursorXUnits3.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCursorXUnits3.Location = new System.Drawing.Point(4, 359);
            this.lbCursorXUnits3.Name = "lbCursorXUnits3";
            this.lbCursorXUnits3.Size = new System.Drawing.Size(303, 20);
            this.lbCursorXUnits3.TabIndex = 48;
            this.lbCursorXUnits3.Text = "X-3rd Plot";
            this.lbCursorXUnits3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbCursorX3
            // 
            this.tbCursorX3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbCursorX3.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbCursorX3.Location = new System.Drawing.Point(16, 380);
            this.tbCursorX3.Name = "tbCursorX3";
            this.tbCursorX3.Size = new System.Drawing.Size(279, 26);
            this.tbCursorX3.TabIndex = 47;
            this.tbCursorX3.Text = "tbCursorX3";
            this.tbCursorX3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbCursorYUnits3
            // 
            this.lbCursorYUnits3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbCursorYUnits3.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCursorYUnits3.Location = new System.Drawing.Point(4, 410);
            this.lbCursorYUnits3.Name = "lbCursorYUnits3";
            this.lbCursorYUnits3.Size = new System.Drawing.Size(303, 20);
            this.lbCursorYUnits3.TabIndex = 44;
            this.lbCursorYUnits3.Text = "Y-3rd Plot";
            this.lbCursorYUnits3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbCursorY3
            // 
            this.tbCursorY3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbCursorY3.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbCursorY3.Location = new System.Drawing.Point(16, 431);
            this.tbCursorY3.Name = "tbCursorY3";
            this.tbCursorY3.ReadOnly = true;
            this.tbCursorY3.Size = new System.Drawing.Size(279, 26);
            this.tbCursorY3.TabIndex = 43;
            this.tbCursorY3.Text = "tbCursorY3";
            this.tbCursorY3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbMouseBalloon
            // 
            this.cbMouseBalloon.Checked = true;
            this.cbMouseBalloon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMouseBalloon.Location = new System.Drawing.Point(16, 591);
            this.cbMouseBalloon.Name = "cbMouseBalloon";
            this.cbMouseBalloon.Size = new System.Drawing.Size(152, 25);
            this.cbMouseBalloon.TabIndex = 40;
            this.cbMouseBalloon.Text = "Mouse Balloon";
            this.cbMouseBalloon.UseVisualStyleBackColor = true;
            this.cbMouseBalloon.Click += new System.EventHandler(this.cbMouseBalloon_Click);
            // 
            // lbCursorPlot
            // 
            this.lbCursorPlot.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbCursorPlot.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCursorPlot.Location = new System.Drawing.Point(24, 32);
            this.lbCursorPlot.Name = "lbCursorPlot";
            this.lbCursorPlot.Size = new System.Drawing.Size(258, 22);
            this.lbCursorPlot.TabIndex = 39;
            this.lbCursorPlot.Text = "(XXX Plot)";
            this.lbCursorPlot.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbCursorHarmonics
            // 
            this.lbCursorHarmonics.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCursorHarmonics.Location = new System.Drawing.Point(16, 563);
            this.lbCursorHarmonics.Name = "lbCursorHarmonics";
            this.lbCursorHarmonics.Size = new System.Drawing.Size(97, 16);
            this.lbCursorHarmonics.TabIndex = 38;
            this.lbCursorHarmonics.Text = "Harmonics";
            this.lbCursorHarmonics.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbCursorHarmonics
            // 
            this.tbCursorHarmonics.BackColor = System.Drawing.Color.White;
            this.tbCursorHarmonics.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbCursorHarmonics.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbCursorHarmonics.Location = new System.Drawing.Point(119, 559);
            this.tbCursorHarmonics.Name = "tbCursorHarmonics";
            this.tbCursorHarmonics.Size = new System.Drawing.Size(62, 26);
            this.tbCursorHarmonics.TabIndex = 37;
            this.tbCursorHarmonics.Text = "-";
            this.tbCursorHarmonics.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCursorHarmonics.Leave += new System.EventHandler(this.tbCursorHarmonics_Leave);
            // 
            // bnCursorNext
            // 
            this.bnCursorNext.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            this.bnCursorNext.BackColor = System.Drawing.SystemColors.Control;
            this.bnCursorNext.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnCursorNext.Location = new System.Drawing.Point(223, 108);
            this.bnCursorNext.Name = "bnCursorNext";
            this.bnCursorNext.Size = new System.Drawing.Size(72, 26);
            this.bnCursorNext.TabIndex = 36;
            this.bnCursorNext.Text = "Next";
            this.bnCursorNext.UseVisualStyleBackColor = false;
            this.bnCursorNext.Click += new System.EventHandler(this.bnCursorNext_Click);
            // 
            // bnCursorPrev
            // 
            this.bnCursorPrev.BackColor = System.Drawing.SystemColors.Control;
            this.bnCursorPrev.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnCursorPrev.Location = new System.Drawing.Point(15, 108);
            this.bnCursorPrev.Name = "bnCursorPrev";
            this.bnCursorPrev.Size = new System.Drawing.Size(72, 26);
            this.bnCursorPrev.TabIndex = 35;
            this.bnCursorPrev.Text = "Prev.";
            this.bnCursorPrev.UseVisualStyleBackColor = false;
            this.bnCursorPrev.Click += new System.EventHandler(this.bnCursorPrev_Click);
            // 
            // bnCursorRR
            // 
            this.bnCursorRR.BackColor = System.Drawing.SystemColors.Control;
            this.bnCursorRR.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnCursorRR.Location = new System.Drawing.Point(136, 498);
            this.bnCursorRR.Name = "bnCursorRR";
            this.bnCursorRR.Size = new System.Drawing.Size(45, 26);
            this.bnCursorRR.TabIndex = 30;
            this.bnCursorRR.Text = "--->";
            this.bnCursorRR.UseVisualStyleBackColor = false;
            this.bnCursorRR.Click += new System.EventHandler(this.bnCursor);
            // 
            // bnCursorR
            // 
            this.bnCursorR.BackColor = System.Drawing.SystemColors.Control;
            this.bnCursorR.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnCursorR.Location = new System.Drawing.Point(96, 498);
            this.bnCursorR.Name = "bnCursorR";
            this.bnCursorR.Size = new System.Drawing.Size(40, 26);
            this.bnCursorR.TabIndex = 29;
            this.bnCursorR.Text = "->";
            this.bnCursorR.UseVisualStyleBackColor = false;
            this.bnCursorR.Click += new System.EventHandler(this.bnCursor);
            // 
            // bnCursorLL
            // 
            this.bnCursorLL.BackColor = System.Drawing.SystemColors.Control;
            this.bnCursorLL.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnCursorLL.Location = new System.Drawing.Point(11, 498);
            this.bnCursorLL.Name = "bnCursorLL";
            this.bnCursorLL.Size = new System.Drawing.Size(45, 26);
            this.bnCursorLL.TabIndex = 28;
            this.bnCursorLL.Text = "<---";
            this.bnCursorLL.UseVisualStyleBackColor = false;
            this.bnCursorLL.Click += new System.EventHandler(this.bnCursor);
            // 
            // bnCursorL
            // 
            this.bnCursorL.BackColor = System.Drawing.SystemColors.Control;
            this.bnCursorL.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnCursorL.Location = new System.Drawing.Point(56, 498);
            this.bnCursorL.Name = "bnCursorL";
            this.bnCursorL.Size = new System.Drawing.Size(40, 26);
            this.bnCursorL.TabIndex = 27;
            this.bnCursorL.Text = "<-";
            this.bnCursorL.UseVisualStyleBackColor = false;
            this.bnCursorL.Click += new System.EventHandler(this.bnCursor);
            // 
            // bnCursorMin
            // 
            this.bnCursorMin.BackColor = System.Drawing.SystemColors.Control;
            this.bnCursorMin.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnCursorMin.Location = new System.Drawing.Point(48, 526);
            this.bnCursorMin.Name = "bnCursorMin";
            this.bnCursorMin.Size = new System.Drawing.Size(96, 26);
            this.bnCursorMin.TabIndex = 26;
            this.bnCursorMin.Text = "Minimum";
            this.bnCursorMin.UseVisualStyleBackColor = false;
            this.bnCursorMin.Click += new System.EventHandler(this.bnCursor);
            // 
            // bnCursorMax
            // 
            this.bnCursorMax.BackColor = System.Drawing.SystemColors.Control;
            this.bnCursorMax.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnCursorMax.Location = new System.Drawing.Point(48, 470);
            this.bnCursorMax.Name = "bnCursorMax";
            this.bnCursorMax.Size = new System.Drawing.Size(96, 26);
            this.bnCursorMax.TabIndex = 25;
            this.bnCursorMax.Text = "Maximum";
            this.bnCursorMax.UseVisualStyleBackColor = false;
            this.bnCursorMax.Click += new System.EventHandler(this.bnCursor);
            // 
            // cbCursorSeries
            // 
            this.cbCursorSeries.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbCursorSeries.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCursorSeries.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbCursorSeries.Location = new System.Drawing.Point(16, 80);
            this.cbCursorSeries.Name = "cbCursorSeries";
            this.cbCursorSeries.Size = new System.Drawing.Size(279, 27);
            this.cbCursorSeries.TabIndex = 24;
            this.cbCursorSeries.SelectionChangeCommitted += new System.EventHandler(this.cbCursorSeries_SelectionChangeCommitted);
            // 
            // label16
            // 
            this.label16.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label16.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label16.Location = new System.Drawing.Point(3, 63);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(304, 16);
            this.label16.TabIndex = 23;
            this.label16.Text = "Data Series";
            this.label16.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label13.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label13.Location = new System.Drawing.Point(24, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(258, 22);
            this.label13.TabIndex = 18;
            this.label13.Text = "Data Cursors";
            this.label13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabRange
            // 
            this.tabRange.AutoScroll = true;
            this.tabRange.AutoScrollMargin = new System.Drawing.Size(5, 5);
            this.tabRange.BackColor = System.Drawing.Color.Transparent;
            this.tabRange.BackgroundImageLayout = ImageLayout.None;
            this.tabRange.Controls.Add(this.bnRangeAuto);
            this.tabRange.Controls.Add(this.cbYRangeLog);
            this.tabRange.Controls.Add(this.cbXRangeLog);
            this.tabRange.Controls.Add(this.lbRangeX);
            this.tabRange.Controls.Add(this.lbRangePlot);
            this.tabRange.Controls.Add(this.bnRangeFix);
            this.tabRange.Controls.Add(this.bnSetRange);
            this.tabRange.Controls.Add(this.bnGetRange);
            this.tabRange.Controls.Add(this.lbRangeY2);
            this.tabRange.Controls.Add(this.lbRangeY);
            this.tabRange.Controls.Add(this.label7);
            this.tabRange.Controls.Add(this.lbRangeY2Min);
            this.tabRange.Controls.Add(this.lbRangeY2Max);
            this.tabRange.Controls.Add(this.label4);
            this.tabRange.Controls.Add(this.label5);
            this.tabRange.Controls.Add(this.label6);
            this.tabRange.Controls.Add(this.label3);
            this.tabRange.Controls.Add(this.label2);
            this.tabRange.Controls.Add(this.label1);
            this.tabRange.Controls.Add(this.tbYRRangeMin);
            this.tabRange.Controls.Add(this.tbYRRangeMax);
            this.tabRange.Controls.Add(this.tbYRangeDivs);
            this.tabRange.Controls.Add(this.tbYRangeMin);
            this.tabRange.Controls.Add(this.tbYRangeMax);
            this.tabRange.Controls.Add(this.tbXRangeDivs);
            this.tabRange.Controls.Add(this.tbXRangeMin);
            this.tabRange.Controls.Add(this.tbXRangeMax);
            this.tabRange.Controls.Add(this.bnRangeDown);
            this.tabRange.Controls.Add(this.bnRangeUp);
            this.tabRange.Controls.Add(this.bnRangeRight);
            this.tabRange.Controls.Add(this.bnRangeLeft);
            this.tabRange.Location = new System.Drawing.Point(4, 4);
            this.tabRange.Name = "tabRange";
            this.tabRange.Size = new System.Drawing.Size(311, 779);
            this.tabRange.TabIndex = 1;
            this.tabRange.Text = "F4 - Range";
            this.tabRange.UseVisualStyleBackColor = true;
            // 
            // bnRangeAuto
            // 
            this.bnRangeAuto.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnRangeAuto.BackColor = System.Drawing.SystemColors.Control;
            this.bnRangeAuto.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnRangeAuto.Location = new System.Drawing.Point(10, 572);
            this.bnRangeAuto.Name = "bnRangeAuto";
            this.bnRangeAuto.Size = new System.Drawing.Size(290, 32);
            this.bnRangeAuto.TabIndex = 31;
            this.bnRangeAuto.Text = "&Auto-Range";
            this.bnRangeAuto.UseVisualStyleBackColor = false;
            // 
            // cbYRangeLog
            // 
            this.cbYRangeLog.AutoSize = true;
            this.cbYRangeLog.Location = new System.Drawing.Point(12, 348);
            this.cbYRangeLog.Name = "cbYRangeLog";
            this.cbYRangeLog.Size = new System.Drawing.Size(104, 23);
            this.cbYRangeLog.TabIndex = 26;
            this.cbYRangeLog.Text = "Log Scale";
            this.cbYRangeLog.UseVisualStyleBackColor = true;
            this.cbYRangeLog.Click += new System.EventHandler(this.cbYRangeLog_Click);
            // 
            // cbXRangeLog
            // 
            this.cbXRangeLog.AutoSize = true;
            this.cbXRangeLog.Location = new System.Drawing.Point(12, 190);
            this.cbXRangeLog.Name = "cbXRangeLog";
            this.cbXRangeLog.Size = new System.Drawing.Size(104, 23);
            this.cbXRangeLog.TabIndex = 25;
            this.cbXRangeLog.Text = "Log Scale";
            this.cbXRangeLog.UseVisualStyleBackColor = true;
            this.cbXRangeLog.Click += new System.EventHandler(this.cbXRangeLog_Click);
            // 
            // lbRangeX
            // 
            this.lbRangeX.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbRangeX.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbRangeX.Location = new System.Drawing.Point(24, 64);
            this.lbRangeX.Name = "lbRangeX";
            this.lbRangeX.Size = new System.Drawing.Size(258, 22);
            this.lbRangeX.TabIndex = 24;
            this.lbRangeX.Text = "X-Axis Range";
            this.lbRangeX.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbRangePlot
            // 
            this.lbRangePlot.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbRangePlot.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbRangePlot.Location = new System.Drawing.Point(24, 32);
            this.lbRangePlot.Name = "lbRangePlot";
            this.lbRangePlot.Size = new System.Drawing.Size(258, 22);
            this.lbRangePlot.TabIndex = 23;
            this.lbRangePlot.Text = "(XXX Plot)";
            this.lbRangePlot.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bnRangeFix
            // 
            this.bnRangeFix.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnRangeFix.BackColor = System.Drawing.SystemColors.Control;
            this.bnRangeFix.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnRangeFix.Location = new System.Drawing.Point(9, 534);
            this.bnRangeFix.Name = "bnRangeFix";
            this.bnRangeFix.Size = new System.Drawing.Size(290, 32);
            this.bnRangeFix.TabIndex = 21;
            this.bnRangeFix.Text = "&Fix Range";
            this.bnRangeFix.UseVisualStyleBackColor = false;
            // 
            // bnSetRange
            // 
            this.bnSetRange.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnSetRange.BackColor = System.Drawing.SystemColors.Control;
            this.bnSetRange.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnSetRange.Location = new System.Drawing.Point(9, 496);
            this.bnSetRange.Name = "bnSetRange";
            this.bnSetRange.Size = new System.Drawing.Size(290, 32);
            this.bnSetRange.TabIndex = 20;
            this.bnSetRange.Text = "&Set Range";
            this.bnSetRange.UseVisualStyleBackColor = false;
            this.bnSetRange.Click += new System.EventHandler(this.bnSetRange_Click);
            // 
            // bnGetRange
            // 
            this.bnGetRange.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnGetRange.BackColor = System.Drawing.SystemColors.Control;
            this.bnGetRange.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnGetRange.Location = new System.Drawing.Point(9, 458);
            this.bnGetRange.Name = "bnGetRange";
            this.bnGetRange.Size = new System.Drawing.Size(290, 32);
            this.bnGetRange.TabIndex = 19;
            this.bnGetRange.Text = "&Get Range";
            this.bnGetRange.UseVisualStyleBackColor = false;
            this.bnGetRange.Click += new System.EventHandler(this.bnGetRange_Click);
            // 
            // lbRangeY2
            // 
            this.lbRangeY2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbRangeY2.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbRangeY2.Location = new System.Drawing.Point(8, 614);
            this.lbRangeY2.Name = "lbRangeY2";
            this.lbRangeY2.Size = new System.Drawing.Size(290, 22);
            this.lbRangeY2.TabIndex = 18;
            this.lbRangeY2.Text = "Secondary Y-Axis";
            this.lbRangeY2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbRangeY
            // 
            this.lbRangeY.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbRangeY.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbRangeY.Location = new System.Drawing.Point(24, 228);
            this.lbRangeY.Name = "lbRangeY";
            this.lbRangeY.Size = new System.Drawing.Size(258, 22);
            this.lbRangeY.TabIndex = 17;
            this.lbRangeY.Text = "Y-Axis Range";
            this.lbRangeY.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label7.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label7.Location = new System.Drawing.Point(24, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(258, 22);
            this.label7.TabIndex = 16;
            this.label7.Text = "Plot Range";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbRangeY2Min
            // 
            this.lbRangeY2Min.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbRangeY2Min.Location = new System.Drawing.Point(0, 670);
            this.lbRangeY2Min.Name = "lbRangeY2Min";
            this.lbRangeY2Min.Size = new System.Drawing.Size(48, 32);
            this.lbRangeY2Min.TabIndex = 15;
            this.lbRangeY2Min.Text = "Min.";
            this.lbRangeY2Min.TextAlign = ContentAlignment.MiddleRight;
            this.lbRangeY2Min.Visible = false;
            // 
            // lbRangeY2Max
            // 
            this.lbRangeY2Max.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbRangeY2Max.Location = new System.Drawing.Point(0, 638);
            this.lbRangeY2Max.Name = "lbRangeY2Max";
            this.lbRangeY2Max.Size = new System.Drawing.Size(48, 32);
            this.lbRangeY2Max.TabIndex = 14;
            this.lbRangeY2Max.Text = "Max.";
            this.lbRangeY2Max.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label4.Location = new System.Drawing.Point(-8, 316);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 32);
            this.label4.TabIndex = 13;
            this.label4.Text = "Divs";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label5.Location = new System.Drawing.Point(0, 284);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 32);
            this.label5.TabIndex = 12;
            this.label5.Text = "Min.";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.Location = new System.Drawing.Point(0, 252);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 32);
            this.label6.TabIndex = 11;
            this.label6.Text = "Max.";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label3.Location = new System.Drawing.Point(-8, 153);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 32);
            this.label3.TabIndex = 10;
            this.label3.Text = "Divs";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 32);
            this.label2.TabIndex = 9;
            this.label2.Text = "Min.";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 32);
            this.label1.TabIndex = 8;
            this.label1.Text = "Max.";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbYRRangeMin
            // 
            this.tbYRRangeMin.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbYRRangeMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F,
                FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbYRRangeMin.Location = new System.Drawing.Point(56, 670);
            this.tbYRRangeMin.Name = "tbYRRangeMin";
            this.tbYRRangeMin.Size = new System.Drawing.Size(242, 26);
            this.tbYRRangeMin.TabIndex = 7;
            this.tbYRRangeMin.Text = "tbYRRangeMin";
            this.tbYRRangeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbYRRangeMax
            // 
            this.tbYRRangeMax.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbYRRangeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F,
                FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbYRRangeMax.Location = new System.Drawing.Point(56, 638);
            this.tbYRRangeMax.Name = "tbYRRangeMax";
            this.tbYRRangeMax.Size = new System.Drawing.Size(242, 26);
            this.tbYRRangeMax.TabIndex = 6;
            this.tbYRRangeMax.Text = "tbYRRangeMax";
            this.tbYRRangeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbYRangeDivs
            // 
            this.tbYRangeDivs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F,
                FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbYRangeDivs.Location = new System.Drawing.Point(56, 316);
            this.tbYRangeDivs.Name = "tbYRangeDivs";
            this.tbYRangeDivs.Size = new System.Drawing.Size(56, 26);
            this.tbYRangeDivs.TabIndex = 5;
            this.tbYRangeDivs.Text = "tbYRangeDivs";
            this.tbYRangeDivs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbYRangeMin
            // 
            this.tbYRangeMin.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbYRangeMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F,
                FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbYRangeMin.Location = new System.Drawing.Point(56, 284);
            this.tbYRangeMin.Name = "tbYRangeMin";
            this.tbYRangeMin.Size = new System.Drawing.Size(242, 26);
            this.tbYRangeMin.TabIndex = 4;
            this.tbYRangeMin.Text = "tbYRangeMin";
            this.tbYRangeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbYRangeMax
            // 
            this.tbYRangeMax.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbYRangeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F,
                FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbYRangeMax.Location = new System.Drawing.Point(56, 252);
            this.tbYRangeMax.Name = "tbYRangeMax";
            this.tbYRangeMax.Size = new System.Drawing.Size(242, 26);
            this.tbYRangeMax.TabIndex = 3;
            this.tbYRangeMax.Text = "tbYRangeMax";
            this.tbYRangeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbXRangeDivs
            // 
            this.tbXRangeDivs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F,
                FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbXRangeDivs.Location = new System.Drawing.Point(56, 153);
            this.tbXRangeDivs.Name = "tbXRangeDivs";
            this.tbXRangeDivs.Size = new System.Drawing.Size(56, 26);
            this.tbXRangeDivs.TabIndex = 2;
            this.tbXRangeDivs.Text = "tbXRangeDivs";
            this.tbXRangeDivs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbXRangeMin
            // 
            this.tbXRangeMin.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbXRangeMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F,
                FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbXRangeMin.Location = new System.Drawing.Point(56, 121);
            this.tbXRangeMin.Name = "tbXRangeMin";
            this.tbXRangeMin.Size = new System.Drawing.Size(242, 26);
            this.tbXRangeMin.TabIndex = 1;
            this.tbXRangeMin.Text = "tbXRangeMin";
            this.tbXRangeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbXRangeMax
            // 
            this.tbXRangeMax.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbXRangeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F,
                FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbXRangeMax.Location = new System.Drawing.Point(56, 89);
            this.tbXRangeMax.Name = "tbXRangeMax";
            this.tbXRangeMax.Size = new System.Drawing.Size(242, 26);
            this.tbXRangeMax.TabIndex = 0;
            this.tbXRangeMax.Text = "tbXRangeMax";
            this.tbXRangeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bnRangeDown
            // 
            this.bnRangeDown.Location = new System.Drawing.Point(62, 427);
            this.bnRangeDown.Name = "bnRangeDown";
            this.bnRangeDown.Size = new System.Drawing.Size(54, 24);
            this.bnRangeDown.TabIndex = 30;
            this.bnRangeDown.Text = "v";
            this.bnRangeDown.UseVisualStyleBackColor = true;
            this.bnRangeDown.Click += new System.EventHandler(this.bnRangeLeft_Click);
            // 
            // bnRangeUp
            // 
            this.bnRangeUp.Location = new System.Drawing.Point(62, 381);
            this.bnRangeUp.Name = "bnRangeUp";
            this.bnRangeUp.Size = new System.Drawing.Size(54, 24);
            this.bnRangeUp.TabIndex = 29;
            this.bnRangeUp.Text = "^";
            this.bnRangeUp.UseVisualStyleBackColor = true;
            this.bnRangeUp.Click += new System.EventHandler(this.bnRangeLeft_Click);
            // 
            // bnRangeRight
            // 
            this.bnRangeRight.Location = new System.Drawing.Point(113, 404);
            this.bnRangeRight.Name = "bnRangeRight";
            this.bnRangeRight.Size = new System.Drawing.Size(54, 24);
            this.bnRangeRight.TabIndex = 28;
            this.bnRangeRight.Text = ">";
            this.bnRangeRight.UseVisualStyleBackColor = true;
            this.bnRangeRight.Click += new System.EventHandler(this.bnRangeLeft_Click);
            // 
            // bnRangeLeft
            // 
            this.bnRangeLeft.Location = new System.Drawing.Point(12, 404);
            this.bnRangeLeft.Name = "bnRangeLeft";
            this.bnRangeLeft.Size = new System.Drawing.Size(54, 24);
            this.bnRangeLeft.TabIndex = 27;
            this.bnRangeLeft.Text = "<";
            this.bnRangeLeft.UseVisualStyleBackColor = true;
            this.bnRangeLeft.Click += new System.EventHandler(this.bnRangeLeft_Click);
            // 
            // tabFFT
            // 
            this.tabFFT.Controls.Add(this.cbFftSize);
            this.tabFFT.Controls.Add(this.cbFftShow);
            this.tabFFT.Controls.Add(this.lbFftPlot);
            this.tabFFT.Controls.Add(this.cbFftLink);
            this.tabFFT.Controls.Add(this.bnFftLonger);
            this.tabFFT.Controls.Add(this.bnFftShorter);
            this.tabFFT.Controls.Add(this.label8);
            this.tabFFT.Controls.Add(this.label9);
            this.tabFFT.Location = new System.Drawing.Point(4, 4);
            this.tabFFT.Name = "tabFFT";
            this.tabFFT.Size = new System.Drawing.Size(311, 779);
            this.tabFFT.TabIndex = 6;
            this.tabFFT.Text = "F11 - FFT";
            this.tabFFT.UseVisualStyleBackColor = true;
            // 
            // cbFftSize
            // 
            this.cbFftSize.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbFftSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFftSize.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbFftSize.FormattingEnabled = true;
            this.cbFftSize.Items.AddRange(new object[]
                                             {
                                                 "32",
                                                 "64",
                                                 "128",
                                                 "256",
                                                 "512",
                                                 "1024",
                                                 "2048",
                                                 "4096",
                                                 "8192",
                                                 "16384",
                                                 "32768",
                                                 "65536",
                                                 "131072",
                                                 "262144",
                                                 "524288",
                                                 "1048576"
                                             });
            this.cbFftSize.Location = new System.Drawing.Point(79, 137);
            this.cbFftSize.Name = "cbFftSize";
            this.cbFftSize.Size = new System.Drawing.Size(228, 26);
            this.cbFftSize.TabIndex = 55;
            this.cbFftSize.SelectionChangeCommitted += new System.EventHandler(this.cbFftSize_SelectionChangeCommitted);
            // 
            // cbFftShow
            // 
            this.cbFftShow.Location = new System.Drawing.Point(7, 68);
            this.cbFftShow.Name = "cbFftShow";
            this.cbFftShow.Size = new System.Drawing.Size(181, 25);
            this.cbFftShow.TabIndex = 54;
            this.cbFftShow.Text = "Always Show FFT";
            this.cbFftShow.UseVisualStyleBackColor = true;
            // 
            // lbFftPlot
            // 
            this.lbFftPlot.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbFftPlot.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbFftPlot.Location = new System.Drawing.Point(24, 32);
            this.lbFftPlot.Name = "lbFftPlot";
            this.lbFftPlot.Size = new System.Drawing.Size(258, 22);
            this.lbFftPlot.TabIndex = 53;
            this.lbFftPlot.Text = "(XXX Plot)";
            this.lbFftPlot.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cbFftLink
            // 
            this.cbFftLink.Checked = true;
            this.cbFftLink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFftLink.Location = new System.Drawing.Point(7, 101);
            this.cbFftLink.Name = "cbFftLink";
            this.cbFftLink.Size = new System.Drawing.Size(181, 25);
            this.cbFftLink.TabIndex = 39;
            this.cbFftLink.Text = "Link FFT Windows";
            this.cbFftLink.UseVisualStyleBackColor = true;
            // 
            // bnFftLonger
            // 
            this.bnFftLonger.BackColor = System.Drawing.SystemColors.Control;
            this.bnFftLonger.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnFftLonger.Location = new System.Drawing.Point(102, 167);
            this.bnFftLonger.Name = "bnFftLonger";
            this.bnFftLonger.Size = new System.Drawing.Size(88, 26);
            this.bnFftLonger.TabIndex = 38;
            this.bnFftLonger.Text = "Longer";
            this.bnFftLonger.UseVisualStyleBackColor = false;
            this.bnFftLonger.Click += new System.EventHandler(this.bnFftLonger_Click);
            // 
            // bnFftShorter
            // 
            this.bnFftShorter.BackColor = System.Drawing.SystemColors.Control;
            this.bnFftShorter.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnFftShorter.Location = new System.Drawing.Point(5, 167);
            this.bnFftShorter.Name = "bnFftShorter";
            this.bnFftShorter.Size = new System.Drawing.Size(88, 26);
            this.bnFftShorter.TabIndex = 37;
            this.bnFftShorter.Text = "Shorter";
            this.bnFftShorter.UseVisualStyleBackColor = false;
            this.bnFftShorter.Click += new System.EventHandler(this.bnFftShorter_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label8.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label8.Location = new System.Drawing.Point(24, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(258, 22);
            this.label8.TabIndex = 19;
            this.label8.Text = "FFT Window";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 135);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 32);
            this.label9.TabIndex = 18;
            this.label9.Text = "FFT Size";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabHarmonic
            // 
            this.tabHarmonic.BackColor = System.Drawing.Color.Transparent;
            this.tabHarmonic.BackgroundImageLayout = ImageLayout.Stretch;
            this.tabHarmonic.Controls.Add(this.bnFilter);
            this.tabHarmonic.Controls.Add(this.label31);
            this.tabHarmonic.Controls.Add(this.label28);
            this.tabHarmonic.Controls.Add(this.label29);
            this.tabHarmonic.Controls.Add(this.label30);
            this.tabHarmonic.Controls.Add(this.tbFilterWidth);
            this.tabHarmonic.Controls.Add(this.tbFilterSpeed);
            this.tabHarmonic.Location = new System.Drawing.Point(4, 4);
            this.tabHarmonic.Name = "tabHarmonic";
            this.tabHarmonic.Size = new System.Drawing.Size(311, 779);
            this.tabHarmonic.TabIndex = 4;
            this.tabHarmonic.Text = "Harmonics";
            this.tabHarmonic.UseVisualStyleBackColor = true;
            // 
            // bnFilter
            // 
            this.bnFilter.BackColor = System.Drawing.SystemColors.Control;
            this.bnFilter.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnFilter.Location = new System.Drawing.Point(16, 200);
            this.bnFilter.Name = "bnFilter";
            this.bnFilter.Size = new System.Drawing.Size(152, 24);
            this.bnFilter.TabIndex = 58;
            this.bnFilter.Text = "&Filter: On";
            this.bnFilter.UseVisualStyleBackColor = false;
            this.bnFilter.Click += new System.EventHandler(this.bnFilter_Click);
            // 
            // label31
            // 
            this.label31.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label31.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label31.Location = new System.Drawing.Point(16, 176);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(266, 16);
            this.label31.TabIndex = 57;
            this.label31.Text = "Toggle Filters";
            this.label31.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label28.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label28.Location = new System.Drawing.Point(16, 16);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(274, 22);
            this.label28.TabIndex = 56;
            this.label28.Text = "Harmonic Filters";
            this.label28.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label29.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label29.Location = new System.Drawing.Point(16, 112);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(266, 16);
            this.label29.TabIndex = 55;
            this.label29.Text = "Filter Width (Hz)";
            this.label29.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label30.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label30.Location = new System.Drawing.Point(16, 56);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(266, 16);
            this.label30.TabIndex = 54;
            this.label30.Text = "Filter Speed (Hz)";
            this.label30.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbFilterWidth
            // 
            this.tbFilterWidth.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbFilterWidth.Location = new System.Drawing.Point(16, 128);
            this.tbFilterWidth.Name = "tbFilterWidth";
            this.tbFilterWidth.Size = new System.Drawing.Size(152, 26);
            this.tbFilterWidth.TabIndex = 53;
            this.tbFilterWidth.Text = "0";
            this.tbFilterWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFilterWidth.Leave += new System.EventHandler(this.tbFilterWidth_Leave);
            // 
            // tbFilterSpeed
            // 
            this.tbFilterSpeed.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbFilterSpeed.Location = new System.Drawing.Point(16, 72);
            this.tbFilterSpeed.Name = "tbFilterSpeed";
            this.tbFilterSpeed.ReadOnly = true;
            this.tbFilterSpeed.Size = new System.Drawing.Size(152, 26);
            this.tbFilterSpeed.TabIndex = 52;
            this.tbFilterSpeed.Text = "0";
            this.tbFilterSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabModal
            // 
            this.tabModal.Controls.Add(this.ckShowAllModes);
            this.tabModal.Controls.Add(this.lbModalHeaderPeak);
            this.tabModal.Controls.Add(this.lbModalHeaderMass);
            this.tabModal.Controls.Add(this.lbModalHeaderStiffness);
            this.tabModal.Controls.Add(this.bnModalDeleteAll);
            this.tabModal.Controls.Add(this.bnModalReFit);
            this.tabModal.Controls.Add(this.lbModalQuality);
            this.tabModal.Controls.Add(this.lbModalHeaderDamping);
            this.tabModal.Controls.Add(this.bnModalAutoFit);
            this.tabModal.Controls.Add(this.rbModalReal);
            this.tabModal.Controls.Add(this.rbModalMag);
            this.tabModal.Controls.Add(this.lbModalStatic);
            this.tabModal.Controls.Add(this.lbModalHeaderFreq);
            this.tabModal.Controls.Add(this.bnModalEdit);
            this.tabModal.Controls.Add(this.bnModalDelete);
            this.tabModal.Controls.Add(this.bnModalAdd);
            this.tabModal.Controls.Add(this.lbModalCount);
            this.tabModal.Controls.Add(this.lbModalPlot);
            this.tabModal.Controls.Add(this.lbModes);
            this.tabModal.Controls.Add(this.label36);
            this.tabModal.Location = new System.Drawing.Point(4, 4);
            this.tabModal.Name = "tabModal";
            this.tabModal.Size = new System.Drawing.Size(311, 779);
            this.tabModal.TabIndex = 9;
            this.tabModal.Text = "F9 - Modal";
            this.tabModal.UseVisualStyleBackColor = true;
            // 
            // ckShowAllModes
            // 
            this.ckShowAllModes.AutoSize = true;
            this.ckShowAllModes.Checked = true;
            this.ckShowAllModes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckShowAllModes.Location = new System.Drawing.Point(7, 259);
            this.ckShowAllModes.Name = "ckShowAllModes";
            this.ckShowAllModes.Size = new System.Drawing.Size(174, 23);
            this.ckShowAllModes.TabIndex = 52;
            this.ckShowAllModes.Text = "Highlight All Modes";
            this.ckShowAllModes.UseVisualStyleBackColor = true;
            this.ckShowAllModes.Click += new System.EventHandler(this.ckShowAllModes_Click);
            // 
            // lbModalHeaderPeak
            // 
            this.lbModalHeaderPeak.AutoEllipsis = true;
            this.lbModalHeaderPeak.BackColor = System.Drawing.Color.Transparent;
            this.lbModalHeaderPeak.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbModalHeaderPeak.Location = new System.Drawing.Point(339, 287);
            this.lbModalHeaderPeak.Name = "lbModalHeaderPeak";
            this.lbModalHeaderPeak.Size = new System.Drawing.Size(95, 43);
            this.lbModalHeaderPeak.TabIndex = 51;
            this.lbModalHeaderPeak.Text = "Peak Mag.\r\n(m/N)";
            this.lbModalHeaderPeak.TextAlign = ContentAlignment.MiddleCenter;
            this.lbModalHeaderPeak.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbModalHeader_MouseDown);
            // 
            // lbModalHeaderMass
            // 
            this.lbModalHeaderMass.AutoEllipsis = true;
            this.lbModalHeaderMass.BackColor = System.Drawing.Color.Transparent;
            this.lbModalHeaderMass.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbModalHeaderMass.Location = new System.Drawing.Point(267, 287);
            this.lbModalHeaderMass.Name = "lbModalHeaderMass";
            this.lbModalHeaderMass.Size = new System.Drawing.Size(79, 43);
            this.lbModalHeaderMass.TabIndex = 50;
            this.lbModalHeaderMass.Text = "Mass\r\n(kg)";
            this.lbModalHeaderMass.TextAlign = ContentAlignment.MiddleCenter;
            this.lbModalHeaderMass.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbModalHeader_MouseDown);
            // 
            // lbModalHeaderStiffness
            // 
            this.lbModalHeaderStiffness.AutoEllipsis = true;
            this.lbModalHeaderStiffness.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbModalHeaderStiffness.Location = new System.Drawing.Point(97, 287);
            this.lbModalHeaderStiffness.Name = "lbModalHeaderStiffness";
            this.lbModalHeaderStiffness.Size = new System.Drawing.Size(81, 43);
            this.lbModalHeaderStiffness.TabIndex = 45;
            this.lbModalHeaderStiffness.Text = "Stiffness\r\n(N/m)";
            this.lbModalHeaderStiffness.TextAlign = ContentAlignment.MiddleCenter;
            this.lbModalHeaderStiffness.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbModalHeader_MouseDown);
            // 
            // bnModalDeleteAll
            // 
            this.bnModalDeleteAll.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.bnModalDeleteAll.BackColor = System.Drawing.SystemColors.Control;
            this.bnModalDeleteAll.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnModalDeleteAll.Location = new System.Drawing.Point(207, 227);
            this.bnModalDeleteAll.Name = "bnModalDeleteAll";
            this.bnModalDeleteAll.Size = new System.Drawing.Size(90, 26);
            this.bnModalDeleteAll.TabIndex = 49;
            this.bnModalDeleteAll.Text = "Delete All";
            this.bnModalDeleteAll.UseVisualStyleBackColor = false;
            this.bnModalDeleteAll.Click += new System.EventHandler(this.bnModalDelete_Click);
            // 
            // bnModalReFit
            // 
            this.bnModalReFit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnModalReFit.BackColor = System.Drawing.SystemColors.Control;
            this.bnModalReFit.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnModalReFit.Location = new System.Drawing.Point(7, 169);
            this.bnModalReFit.Name = "bnModalReFit";
            this.bnModalReFit.Size = new System.Drawing.Size(291, 26);
            this.bnModalReFit.TabIndex = 48;
            this.bnModalReFit.Text = "Refine All Modes";
            this.bnModalReFit.UseVisualStyleBackColor = false;
            // 
            // lbModalQuality
            // 
            this.lbModalQuality.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbModalQuality.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbModalQuality.Location = new System.Drawing.Point(8, 725);
            this.lbModalQuality.Name = "lbModalQuality";
            this.lbModalQuality.Size = new System.Drawing.Size(290, 47);
            this.lbModalQuality.TabIndex = 47;
            this.lbModalQuality.Text = "Quality of Fit:\r\n100.00%";
            this.lbModalQuality.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbModalHeaderDamping
            // 
            this.lbModalHeaderDamping.AutoEllipsis = true;
            this.lbModalHeaderDamping.BackColor = System.Drawing.Color.Transparent;
            this.lbModalHeaderDamping.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbModalHeaderDamping.Location = new System.Drawing.Point(178, 287);
            this.lbModalHeaderDamping.Name = "lbModalHeaderDamping";
            this.lbModalHeaderDamping.Size = new System.Drawing.Size(92, 43);
            this.lbModalHeaderDamping.TabIndex = 46;
            this.lbModalHeaderDamping.Text = "Damping\r\n(Percent)";
            this.lbModalHeaderDamping.TextAlign = ContentAlignment.MiddleCenter;
            this.lbModalHeaderDamping.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbModalHeader_MouseDown);
            // 
            // bnModalAutoFit
            // 
            this.bnModalAutoFit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnModalAutoFit.BackColor = System.Drawing.SystemColors.Control;
            this.bnModalAutoFit.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnModalAutoFit.Location = new System.Drawing.Point(7, 140);
            this.bnModalAutoFit.Name = "bnModalAutoFit";
            this.bnModalAutoFit.Size = new System.Drawing.Size(291, 26);
            this.bnModalAutoFit.TabIndex = 44;
            this.bnModalAutoFit.Text = "Fit All Modes";
            this.bnModalAutoFit.UseVisualStyleBackColor = false;
            // 
            // rbModalMag
            // 
            this.rbModalMag.AutoSize = true;
            this.rbModalMag.Location = new System.Drawing.Point(12, 65);
            this.rbModalMag.Name = "rbModalMag";
            this.rbModalMag.Size = new System.Drawing.Size(133, 23);
            this.rbModalMag.TabIndex = 42;
            this.rbModalMag.Text = "Flexibility Plot";
            this.rbModalMag.UseVisualStyleBackColor = true;
            // 
            // lbModalStatic
            // 
            this.lbModalStatic.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbModalStatic.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbModalStatic.Location = new System.Drawing.Point(8, 678);
            this.lbModalStatic.Name = "lbModalStatic";
            this.lbModalStatic.Size = new System.Drawing.Size(290, 47);
            this.lbModalStatic.TabIndex = 41;
            this.lbModalStatic.Text = "Estimated Static Stiffness:  XXX.XXX Units";
            this.lbModalStatic.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbModalHeaderFreq
            // 
            this.lbModalHeaderFreq.AutoEllipsis = true;
            this.lbModalHeaderFreq.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbModalHeaderFreq.Location = new System.Drawing.Point(33, 287);
            this.lbModalHeaderFreq.Name = "lbModalHeaderFreq";
            this.lbModalHeaderFreq.Size = new System.Drawing.Size(58, 43);
            this.lbModalHeaderFreq.TabIndex = 39;
            this.lbModalHeaderFreq.Text = "Freq.\r\n(Hz)";
            this.lbModalHeaderFreq.TextAlign = ContentAlignment.MiddleCenter;
            this.lbModalHeaderFreq.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbModalHeader_MouseDown);
            // 
            // bnModalEdit
            // 
            this.bnModalEdit.BackColor = System.Drawing.SystemColors.Control;
            this.bnModalEdit.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnModalEdit.Location = new System.Drawing.Point(7, 227);
            this.bnModalEdit.Name = "bnModalEdit";
            this.bnModalEdit.Size = new System.Drawing.Size(90, 26);
            this.bnModalEdit.TabIndex = 38;
            this.bnModalEdit.Text = "Edit Selected Mode";
            this.bnModalEdit.UseVisualStyleBackColor = false;
            this.bnModalEdit.Click += new System.EventHandler(this.bnModalEdit_Click);
            // 
            // bnModalDelete
            // 
            this.bnModalDelete.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.bnModalDelete.BackColor = System.Drawing.SystemColors.Control;
            this.bnModalDelete.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnModalDelete.Location = new System.Drawing.Point(207, 198);
            this.bnModalDelete.Name = "bnModalDelete";
            this.bnModalDelete.Size = new System.Drawing.Size(90, 26);
            this.bnModalDelete.TabIndex = 37;
            this.bnModalDelete.Text = "Delete";
            this.bnModalDelete.UseVisualStyleBackColor = false;
            this.bnModalDelete.Click += new System.EventHandler(this.bnModalDelete_Click);
            // 
            // bnModalAdd
            // 
            this.bnModalAdd.BackColor = System.Drawing.SystemColors.Control;
            this.bnModalAdd.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnModalAdd.Location = new System.Drawing.Point(7, 198);
            this.bnModalAdd.Name = "bnModalAdd";
            this.bnModalAdd.Size = new System.Drawing.Size(90, 26);
            this.bnModalAdd.TabIndex = 36;
            this.bnModalAdd.Text = "Add";
            this.bnModalAdd.UseVisualStyleBackColor = false;
            this.bnModalAdd.Click += new System.EventHandler(this.bnModalAdd_Click);
            // 
            // lbModalCount
            // 
            this.lbModalCount.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbModalCount.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbModalCount.Location = new System.Drawing.Point(8, 115);
            this.lbModalCount.Name = "lbModalCount";
            this.lbModalCount.Size = new System.Drawing.Size(290, 22);
            this.lbModalCount.TabIndex = 26;
            this.lbModalCount.Text = "Modes: XXX";
            this.lbModalCount.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbModalPlot
            // 
            this.lbModalPlot.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbModalPlot.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbModalPlot.Location = new System.Drawing.Point(24, 32);
            this.lbModalPlot.Name = "lbModalPlot";
            this.lbModalPlot.Size = new System.Drawing.Size(258, 22);
            this.lbModalPlot.TabIndex = 25;
            this.lbModalPlot.Text = "(XXX Plot)";
            this.lbModalPlot.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbModes
            // 
            this.lbModes.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbModes.Font = new System.Drawing.Font("Courier New", 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbModes.FormattingEnabled = true;
            this.lbModes.ItemHeight = 16;
            this.lbModes.Items.AddRange(new object[]
                                            {
                                                " 10000.00  1.37e+010    25.00 1.43e+003",
                                                "  8000.00 -1.37e+010     5.00 1.43e-003"
                                            });
            this.lbModes.Location = new System.Drawing.Point(8, 332);
            this.lbModes.Name = "lbModes";
            this.lbModes.Size = new System.Drawing.Size(290, 340);
            this.lbModes.TabIndex = 24;
            this.lbModes.SelectedIndexChanged += new System.EventHandler(this.lbModes_SelectedIndexChanged);
            this.lbModes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbModes_MouseDown);
            // 
            // label36
            // 
            this.label36.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label36.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label36.Location = new System.Drawing.Point(24, 10);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(258, 22);
            this.label36.TabIndex = 23;
            this.label36.Text = "Modal Fit";
            this.label36.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabSigProp
            // 
            this.tabSigProp.BackColor = System.Drawing.Color.Transparent;
            this.tabSigProp.BackgroundImageLayout = ImageLayout.Stretch;
            this.tabSigProp.Controls.Add(this.label15);
            this.tabSigProp.Controls.Add(this.rbSigPropAll);
            this.tabSigProp.Controls.Add(this.rbSigPropFFT);
            this.tabSigProp.Controls.Add(this.rbSigPropWin);
            this.tabSigProp.Controls.Add(this.lbSigPropPlot);
            this.tabSigProp.Controls.Add(this.label27);
            this.tabSigProp.Controls.Add(this.cbSigPropSeries);
            this.tabSigProp.Controls.Add(this.tbSigPTP);
            this.tabSigProp.Controls.Add(this.tbSigRMS);
            this.tabSigProp.Controls.Add(this.tbSigAvg);
            this.tabSigProp.Controls.Add(this.tbSigMin);
            this.tabSigProp.Controls.Add(this.tbSigMax);
            this.tabSigProp.Controls.Add(this.label26);
            this.tabSigProp.Controls.Add(this.label23);
            this.tabSigProp.Controls.Add(this.label19);
            this.tabSigProp.Controls.Add(this.label20);
            this.tabSigProp.Controls.Add(this.label21);
            this.tabSigProp.Controls.Add(this.label22);
            this.tabSigProp.Location = new System.Drawing.Point(4, 4);
            this.tabSigProp.Name = "tabSigProp";
            this.tabSigProp.Size = new System.Drawing.Size(311, 779);
            this.tabSigProp.TabIndex = 3;
            this.tabSigProp.Text = "F10 - SigProp";
            this.tabSigProp.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label15.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label15.Location = new System.Drawing.Point(2, 121);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(305, 24);
            this.label15.TabIndex = 56;
            this.label15.Text = "Data Range";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rbSigPropAll
            // 
            this.rbSigPropAll.AutoSize = true;
            this.rbSigPropAll.Location = new System.Drawing.Point(21, 203);
            this.rbSigPropAll.Name = "rbSigPropAll";
            this.rbSigPropAll.Size = new System.Drawing.Size(85, 23);
            this.rbSigPropAll.TabIndex = 55;
            this.rbSigPropAll.Text = "All Data";
            this.rbSigPropAll.UseVisualStyleBackColor = true;
            this.rbSigPropAll.Click += new System.EventHandler(this.rbSigPropWin_Click);
            // 
            // rbSigPropFFT
            // 
            this.rbSigPropFFT.AutoSize = true;
            this.rbSigPropFFT.Location = new System.Drawing.Point(21, 174);
            this.rbSigPropFFT.Name = "rbSigPropFFT";
            this.rbSigPropFFT.Size = new System.Drawing.Size(96, 23);
            this.rbSigPropFFT.TabIndex = 54;
            this.rbSigPropFFT.Text = "FFT Data";
            this.rbSigPropFFT.UseVisualStyleBackColor = true;
            this.rbSigPropFFT.Click += new System.EventHandler(this.rbSigPropWin_Click);
            // 
            // rbSigPropWin
            // 
            this.rbSigPropWin.AutoSize = true;
            this.rbSigPropWin.Checked = true;
            this.rbSigPropWin.Location = new System.Drawing.Point(21, 147);
            this.rbSigPropWin.Name = "rbSigPropWin";
            this.rbSigPropWin.Size = new System.Drawing.Size(89, 23);
            this.rbSigPropWin.TabIndex = 53;
            this.rbSigPropWin.TabStop = true;
            this.rbSigPropWin.Text = "Window";
            this.rbSigPropWin.UseVisualStyleBackColor = true;
            this.rbSigPropWin.Click += new System.EventHandler(this.rbSigPropWin_Click);
            // 
            // lbSigPropPlot
            // 
            this.lbSigPropPlot.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbSigPropPlot.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbSigPropPlot.Location = new System.Drawing.Point(24, 32);
            this.lbSigPropPlot.Name = "lbSigPropPlot";
            this.lbSigPropPlot.Size = new System.Drawing.Size(258, 22);
            this.lbSigPropPlot.TabIndex = 52;
            this.lbSigPropPlot.Text = "(XXX Plot)";
            this.lbSigPropPlot.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label27.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label27.Location = new System.Drawing.Point(13, 10);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(284, 22);
            this.label27.TabIndex = 51;
            this.label27.Text = "Signal Properties";
            this.label27.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cbSigPropSeries
            // 
            this.cbSigPropSeries.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbSigPropSeries.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSigPropSeries.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbSigPropSeries.Location = new System.Drawing.Point(21, 81);
            this.cbSigPropSeries.Name = "cbSigPropSeries";
            this.cbSigPropSeries.Size = new System.Drawing.Size(268, 27);
            this.cbSigPropSeries.TabIndex = 50;
            this.cbSigPropSeries.SelectionChangeCommitted += new System.EventHandler(this.cbSigPropSeries_SelectionChangeCommitted);
            // 
            // tbSigPTP
            // 
            this.tbSigPTP.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbSigPTP.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbSigPTP.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSigPTP.Location = new System.Drawing.Point(21, 489);
            this.tbSigPTP.Name = "tbSigPTP";
            this.tbSigPTP.ReadOnly = true;
            this.tbSigPTP.Size = new System.Drawing.Size(268, 26);
            this.tbSigPTP.TabIndex = 43;
            this.tbSigPTP.TabStop = false;
            this.tbSigPTP.Text = "tbSigPTP";
            this.tbSigPTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbSigRMS
            // 
            this.tbSigRMS.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbSigRMS.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbSigRMS.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSigRMS.Location = new System.Drawing.Point(21, 433);
            this.tbSigRMS.Name = "tbSigRMS";
            this.tbSigRMS.ReadOnly = true;
            this.tbSigRMS.Size = new System.Drawing.Size(268, 26);
            this.tbSigRMS.TabIndex = 40;
            this.tbSigRMS.TabStop = false;
            this.tbSigRMS.Text = "tbSigRMS";
            this.tbSigRMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbSigAvg
            // 
            this.tbSigAvg.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbSigAvg.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbSigAvg.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSigAvg.Location = new System.Drawing.Point(21, 377);
            this.tbSigAvg.Name = "tbSigAvg";
            this.tbSigAvg.ReadOnly = true;
            this.tbSigAvg.Size = new System.Drawing.Size(268, 26);
            this.tbSigAvg.TabIndex = 39;
            this.tbSigAvg.TabStop = false;
            this.tbSigAvg.Text = "tbSigAvg";
            this.tbSigAvg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbSigMin
            // 
            this.tbSigMin.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbSigMin.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbSigMin.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSigMin.Location = new System.Drawing.Point(21, 321);
            this.tbSigMin.Name = "tbSigMin";
            this.tbSigMin.ReadOnly = true;
            this.tbSigMin.Size = new System.Drawing.Size(268, 26);
            this.tbSigMin.TabIndex = 36;
            this.tbSigMin.TabStop = false;
            this.tbSigMin.Text = "tbSigMin";
            this.tbSigMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbSigMax
            // 
            this.tbSigMax.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbSigMax.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbSigMax.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbSigMax.Location = new System.Drawing.Point(21, 265);
            this.tbSigMax.Name = "tbSigMax";
            this.tbSigMax.ReadOnly = true;
            this.tbSigMax.Size = new System.Drawing.Size(268, 26);
            this.tbSigMax.TabIndex = 35;
            this.tbSigMax.TabStop = false;
            this.tbSigMax.Text = "tbSigMax";
            this.tbSigMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label26
            // 
            this.label26.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label26.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label26.Location = new System.Drawing.Point(3, 59);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(305, 24);
            this.label26.TabIndex = 49;
            this.label26.Text = "Data Series";
            this.label26.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label23.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label23.Location = new System.Drawing.Point(3, 467);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(305, 24);
            this.label23.TabIndex = 44;
            this.label23.Text = "Peak-to-Peak Range";
            this.label23.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label19.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label19.Location = new System.Drawing.Point(3, 411);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(305, 24);
            this.label19.TabIndex = 42;
            this.label19.Text = "RMS";
            this.label19.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label20.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label20.Location = new System.Drawing.Point(3, 355);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(305, 24);
            this.label20.TabIndex = 41;
            this.label20.Text = "Average Value";
            this.label20.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label21.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label21.Location = new System.Drawing.Point(3, 299);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(305, 24);
            this.label21.TabIndex = 38;
            this.label21.Text = "Minimum Value";
            this.label21.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label22.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label22.Location = new System.Drawing.Point(3, 243);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(305, 24);
            this.label22.TabIndex = 37;
            this.label22.Text = "Maximum Value";
            this.label22.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabDravevexMeas
            // 
            this.tabDravevexMeas.Controls.Add(this.bnDravevexPractice);
            this.tabDravevexMeas.Controls.Add(this.bnDravevexCancel);
            this.tabDravevexMeas.Controls.Add(this.ckDravevexShowAll);
            this.tabDravevexMeas.Controls.Add(this.lbDravevexLabel);
            this.tabDravevexMeas.Controls.Add(this.lbDravevexTitle);
            this.tabDravevexMeas.Controls.Add(this.bnDravevexReject);
            this.tabDravevexMeas.Controls.Add(this.bnDravevexOK);
            this.tabDravevexMeas.Controls.Add(this.lbDravevexHits);
            this.tabDravevexMeas.Controls.Add(this.rbDravevexCoherence);
            this.tabDravevexMeas.Controls.Add(this.rbDravevexFreqResp);
            this.tabDravevexMeas.Controls.Add(this.rbDravevexAutoSpectrum);
            this.tabDravevexMeas.Controls.Add(this.rbDravevexFreqSpectrum);
            this.tabDravevexMeas.Controls.Add(this.rbDravevexTimeDomain);
            this.tabDravevexMeas.Location = new System.Drawing.Point(4, 4);
            this.tabDravevexMeas.Name = "tabDravevexMeas";
            this.tabDravevexMeas.Size = new System.Drawing.Size(311, 779);
            this.tabDravevexMeas.TabIndex = 7;
            this.tabDravevexMeas.Text = "DRAVEVEX";
            this.tabDravevexMeas.UseVisualStyleBackColor = true;
            // 
            // bnDravevexPractice
            // 
            this.bnDravevexPractice.Location = new System.Drawing.Point(11, 480);
            this.bnDravevexPractice.Name = "bnDravevexPractice";
            this.bnDravevexPractice.Size = new System.Drawing.Size(180, 32);
            this.bnDravevexPractice.TabIndex = 12;
            this.bnDravevexPractice.Text = "Re-&Practice";
            this.bnDravevexPractice.UseVisualStyleBackColor = true;
            // 
            // bnDravevexCancel
            // 
            this.bnDravevexCancel.Location = new System.Drawing.Point(11, 371);
            this.bnDravevexCancel.Name = "bnDravevexCancel";
            this.bnDravevexCancel.Size = new System.Drawing.Size(180, 32);
            this.bnDravevexCancel.TabIndex = 11;
            this.bnDravevexCancel.Text = "Ca&ncel";
            this.bnDravevexCancel.UseVisualStyleBackColor = true;
            // 
            // ckDravevexShowAll
            // 
            this.ckDravevexShowAll.AutoSize = true;
            this.ckDravevexShowAll.Location = new System.Drawing.Point(24, 115);
            this.ckDravevexShowAll.Name = "ckDravevexShowAll";
            this.ckDravevexShowAll.Size = new System.Drawing.Size(128, 23);
            this.ckDravevexShowAll.TabIndex = 10;
            this.ckDravevexShowAll.Text = "&Show All Hits";
            this.ckDravevexShowAll.UseVisualStyleBackColor = true;
            // 
            // lbDravevexLabel
            // 
            this.lbDravevexLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbDravevexLabel.BackColor = System.Drawing.Color.Lime;
            this.lbDravevexLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDravevexLabel.Location = new System.Drawing.Point(11, 57);
            this.lbDravevexLabel.Name = "lbDravevexLabel";
            this.lbDravevexLabel.Size = new System.Drawing.Size(292, 22);
            this.lbDravevexLabel.TabIndex = 9;
            this.lbDravevexLabel.Text = "X-Direct Tool";
            // 
            // lbDravevexTitle
            // 
            this.lbDravevexTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbDravevexTitle.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbDravevexTitle.Location = new System.Drawing.Point(3, 23);
            this.lbDravevexTitle.Name = "lbDravevexTitle";
            this.lbDravevexTitle.Size = new System.Drawing.Size(304, 22);
            this.lbDravevexTitle.TabIndex = 8;
            this.lbDravevexTitle.Text = "DRAVEVEX - Milling";
            this.lbDravevexTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bnDravevexReject
            // 
            this.bnDravevexReject.Location = new System.Drawing.Point(11, 159);
            this.bnDravevexReject.Name = "bnDravevexReject";
            this.bnDravevexReject.Size = new System.Drawing.Size(180, 32);
            this.bnDravevexReject.TabIndex = 7;
            this.bnDravevexReject.Text = "&Reject";
            this.bnDravevexReject.UseVisualStyleBackColor = true;
            // 
            // bnDravevexOK
            // 
            this.bnDravevexOK.Location = new System.Drawing.Point(11, 414);
            this.bnDravevexOK.Name = "bnDravevexOK";
            this.bnDravevexOK.Size = new System.Drawing.Size(180, 32);
            this.bnDravevexOK.TabIndex = 6;
            this.bnDravevexOK.Text = "&OK";
            this.bnDravevexOK.UseVisualStyleBackColor = true;
            // 
            // lbDravevexHits
            // 
            this.lbDravevexHits.AutoSize = true;
            this.lbDravevexHits.Location = new System.Drawing.Point(19, 87);
            this.lbDravevexHits.Name = "lbDravevexHits";
            this.lbDravevexHits.Size = new System.Drawing.Size(60, 19);
            this.lbDravevexHits.TabIndex = 5;
            this.lbDravevexHits.Text = "Hits: X";
            // 
            // rbDravevexCoherence
            // 
            this.rbDravevexCoherence.AutoSize = true;
            this.rbDravevexCoherence.Location = new System.Drawing.Point(25, 298);
            this.rbDravevexCoherence.Name = "rbDravevexCoherence";
            this.rbDravevexCoherence.Size = new System.Drawing.Size(111, 23);
            this.rbDravevexCoherence.TabIndex = 3;
            this.rbDravevexCoherence.Text = "&Coherence";
            this.rbDravevexCoherence.UseVisualStyleBackColor = true;
            // 
            // rbDravevexFreqResp
            // 
            this.rbDravevexFreqResp.AutoSize = true;
            this.rbDravevexFreqResp.Location = new System.Drawing.Point(25, 327);
            this.rbDravevexFreqResp.Name = "rbDravevexFreqResp";
            this.rbDravevexFreqResp.Size = new System.Drawing.Size(145, 23);
            this.rbDravevexFreqResp.TabIndex = 4;
            this.rbDravevexFreqResp.Text = "F&lexibility (FRF)";
            this.rbDravevexFreqResp.UseVisualStyleBackColor = true;
            // 
            // rbDravevexAutoSpectrum
            // 
            this.rbDravevexAutoSpectrum.AutoSize = true;
            this.rbDravevexAutoSpectrum.Location = new System.Drawing.Point(25, 269);
            this.rbDravevexAutoSpectrum.Name = "rbDravevexAutoSpectrum";
            this.rbDravevexAutoSpectrum.Size = new System.Drawing.Size(162, 23);
            this.rbDravevexAutoSpectrum.TabIndex = 2;
            this.rbDravevexAutoSpectrum.Text = "Frequenc&y Power";
            this.rbDravevexAutoSpectrum.UseVisualStyleBackColor = true;
            // 
            // rbDravevexFreqSpectrum
            // 
            this.rbDravevexFreqSpectrum.AutoSize = true;
            this.rbDravevexFreqSpectrum.Location = new System.Drawing.Point(25, 240);
            this.rbDravevexFreqSpectrum.Name = "rbDravevexFreqSpectrum";
            this.rbDravevexFreqSpectrum.Size = new System.Drawing.Size(122, 23);
            this.rbDravevexFreqSpectrum.TabIndex = 1;
            this.rbDravevexFreqSpectrum.Text = "&Frequencies";
            this.rbDravevexFreqSpectrum.UseVisualStyleBackColor = true;
            // 
            // rbDravevexTimeDomain
            // 
            this.rbDravevexTimeDomain.AutoSize = true;
            this.rbDravevexTimeDomain.Checked = true;
            this.rbDravevexTimeDomain.Location = new System.Drawing.Point(25, 211);
            this.rbDravevexTimeDomain.Name = "rbDravevexTimeDomain";
            this.rbDravevexTimeDomain.Size = new System.Drawing.Size(125, 23);
            this.rbDravevexTimeDomain.TabIndex = 0;
            this.rbDravevexTimeDomain.TabStop = true;
            this.rbDravevexTimeDomain.Text = "&Time Signals";
            this.rbDravevexTimeDomain.UseVisualStyleBackColor = true;
            // 
            // tabDravevexPractice
            // 
            this.tabDravevexPractice.Controls.Add(this.lbDravevexAutoHits);
            this.tabDravevexPractice.Controls.Add(this.label17);
            this.tabDravevexPractice.Controls.Add(this.label14);
            this.tabDravevexPractice.Controls.Add(this.lbDravevexAutoAccel2);
            this.tabDravevexPractice.Controls.Add(this.lbDravevexAutoHammer2);
            this.tabDravevexPractice.Controls.Add(this.label10);
            this.tabDravevexPractice.Controls.Add(this.lbDravevexAutoAccel);
            this.tabDravevexPractice.Controls.Add(this.lbDravevexAutoHammer);
            this.tabDravevexPractice.Controls.Add(this.bnDravevexAutoOK);
            this.tabDravevexPractice.Controls.Add(this.lbDravevexAutoLabel);
            this.tabDravevexPractice.Controls.Add(this.lbDravevexAutoTitle);
            this.tabDravevexPractice.Controls.Add(this.rbDravevexAutoPSD);
            this.tabDravevexPractice.Controls.Add(this.rbDravevexAutoTime);
            this.tabDravevexPractice.Location = new System.Drawing.Point(4, 4);
            this.tabDravevexPractice.Name = "tabDravevexPractice";
            this.tabDravevexPractice.Size = new System.Drawing.Size(311, 779);
            this.tabDravevexPractice.TabIndex = 8;
            this.tabDravevexPractice.Text = "DRAVEVEX";
            this.tabDravevexPractice.UseVisualStyleBackColor = true;
            // 
            // lbDravevexAutoHits
            // 
            this.lbDravevexAutoHits.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbDravevexAutoHits.BackColor = System.Drawing.Color.Black;
            this.lbDravevexAutoHits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDravevexAutoHits.Font = new System.Drawing.Font("Arial", 36F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbDravevexAutoHits.ForeColor = System.Drawing.Color.Yellow;
            this.lbDravevexAutoHits.Location = new System.Drawing.Point(15, 338);
            this.lbDravevexAutoHits.Name = "lbDravevexAutoHits";
            this.lbDravevexAutoHits.Size = new System.Drawing.Size(284, 55);
            this.lbDravevexAutoHits.TabIndex = 25;
            this.lbDravevexAutoHits.Text = "0";
            this.lbDravevexAutoHits.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(0, 318);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(311, 19);
            this.label17.TabIndex = 24;
            this.label17.Text = "Hit Counter";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(0, 182);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(311, 19);
            this.label14.TabIndex = 23;
            this.label14.Text = "Latest Hit";
            this.label14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbDravevexAutoAccel2
            // 
            this.lbDravevexAutoAccel2.AutoSize = true;
            this.lbDravevexAutoAccel2.Location = new System.Drawing.Point(11, 142);
            this.lbDravevexAutoAccel2.Name = "lbDravevexAutoAccel2";
            this.lbDravevexAutoAccel2.Size = new System.Drawing.Size(112, 19);
            this.lbDravevexAutoAccel2.TabIndex = 22;
            this.lbDravevexAutoAccel2.Text = "Response: ---";
            // 
            // lbDravevexAutoHammer2
            // 
            this.lbDravevexAutoHammer2.AutoSize = true;
            this.lbDravevexAutoHammer2.Location = new System.Drawing.Point(11, 118);
            this.lbDravevexAutoHammer2.Name = "lbDravevexAutoHammer2";
            this.lbDravevexAutoHammer2.Size = new System.Drawing.Size(98, 19);
            this.lbDravevexAutoHammer2.TabIndex = 21;
            this.lbDravevexAutoHammer2.Text = "Hammer: ---";
            // 
            // label10
            // 
            this.label10.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(1, 94);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(311, 19);
            this.label10.TabIndex = 20;
            this.label10.Text = "Sensor Offsets";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbDravevexAutoAccel
            // 
            this.lbDravevexAutoAccel.AutoSize = true;
            this.lbDravevexAutoAccel.Location = new System.Drawing.Point(11, 228);
            this.lbDravevexAutoAccel.Name = "lbDravevexAutoAccel";
            this.lbDravevexAutoAccel.Size = new System.Drawing.Size(161, 19);
            this.lbDravevexAutoAccel.TabIndex = 19;
            this.lbDravevexAutoAccel.Text = "Response: Too Soft";
            // 
            // lbDravevexAutoHammer
            // 
            this.lbDravevexAutoHammer.AutoSize = true;
            this.lbDravevexAutoHammer.Location = new System.Drawing.Point(11, 205);
            this.lbDravevexAutoHammer.Name = "lbDravevexAutoHammer";
            this.lbDravevexAutoHammer.Size = new System.Drawing.Size(153, 19);
            this.lbDravevexAutoHammer.TabIndex = 18;
            this.lbDravevexAutoHammer.Text = "Hammer: Too Hard";
            // 
            // bnDravevexAutoOK
            // 
            this.bnDravevexAutoOK.Location = new System.Drawing.Point(5, 410);
            this.bnDravevexAutoOK.Name = "bnDravevexAutoOK";
            this.bnDravevexAutoOK.Size = new System.Drawing.Size(180, 32);
            this.bnDravevexAutoOK.TabIndex = 17;
            this.bnDravevexAutoOK.Text = "&OK";
            this.bnDravevexAutoOK.UseVisualStyleBackColor = true;
            // 
            // lbDravevexAutoLabel
            // 
            this.lbDravevexAutoLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbDravevexAutoLabel.BackColor = System.Drawing.Color.Transparent;
            this.lbDravevexAutoLabel.Location = new System.Drawing.Point(1, 60);
            this.lbDravevexAutoLabel.Name = "lbDravevexAutoLabel";
            this.lbDravevexAutoLabel.Size = new System.Drawing.Size(311, 19);
            this.lbDravevexAutoLabel.TabIndex = 16;
            this.lbDravevexAutoLabel.Text = "HIT NOW!";
            this.lbDravevexAutoLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbDravevexAutoTitle
            // 
            this.lbDravevexAutoTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbDravevexAutoTitle.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbDravevexAutoTitle.Location = new System.Drawing.Point(2, 23);
            this.lbDravevexAutoTitle.Name = "lbDravevexAutoTitle";
            this.lbDravevexAutoTitle.Size = new System.Drawing.Size(305, 22);
            this.lbDravevexAutoTitle.TabIndex = 15;
            this.lbDravevexAutoTitle.Text = "DRAVEVEX - Milling";
            this.lbDravevexAutoTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rbDravevexAutoPSD
            // 
            this.rbDravevexAutoPSD.AutoSize = true;
            this.rbDravevexAutoPSD.Location = new System.Drawing.Point(10, 274);
            this.rbDravevexAutoPSD.Name = "rbDravevexAutoPSD";
            this.rbDravevexAutoPSD.Size = new System.Drawing.Size(162, 23);
            this.rbDravevexAutoPSD.TabIndex = 11;
            this.rbDravevexAutoPSD.Text = "&Frequency Power";
            this.rbDravevexAutoPSD.UseVisualStyleBackColor = true;
            // 
            // rbDravevexAutoTime
            // 
            this.rbDravevexAutoTime.AutoSize = true;
            this.rbDravevexAutoTime.Checked = true;
            this.rbDravevexAutoTime.Location = new System.Drawing.Point(10, 250);
            this.rbDravevexAutoTime.Name = "rbDravevexAutoTime";
            this.rbDravevexAutoTime.Size = new System.Drawing.Size(129, 23);
            this.rbDravevexAutoTime.TabIndex = 10;
            this.rbDravevexAutoTime.TabStop = true;
            this.rbDravevexAutoTime.Text = "&Raw Sensors";
            this.rbDravevexAutoTime.UseVisualStyleBackColor = true;
            // 
            // tabStabilityDOC
            // 
            this.tabStabilityDOC.AutoScroll = true;
            this.tabStabilityDOC.AutoScrollMinSize = new System.Drawing.Size(275, 700);
            this.tabStabilityDOC.Controls.Add(this.label24);
            this.tabStabilityDOC.Controls.Add(this.pnCurrentConditions);
            this.tabStabilityDOC.Controls.Add(this.cbLobeMaterial);
            this.tabStabilityDOC.Controls.Add(this.pnCuttingParameters);
            this.tabStabilityDOC.Controls.Add(this.bnCurrentConditions);
            this.tabStabilityDOC.Controls.Add(this.bnCuttingParameters);
            this.tabStabilityDOC.Controls.Add(this.cbLobeType);
            this.tabStabilityDOC.Controls.Add(this.bnLobeCC);
            this.tabStabilityDOC.Controls.Add(this.label34);
            this.tabStabilityDOC.Controls.Add(this.label18);
            this.tabStabilityDOC.ForeColor = System.Drawing.Color.Black;
            this.tabStabilityDOC.Location = new System.Drawing.Point(4, 4);
            this.tabStabilityDOC.Name = "tabStabilityDOC";
            this.tabStabilityDOC.Size = new System.Drawing.Size(311, 779);
            this.tabStabilityDOC.TabIndex = 10;
            this.tabStabilityDOC.Text = "F5,6,7,8-Stability";
            this.tabStabilityDOC.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(12, 388);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(73, 18);
            this.label24.TabIndex = 72;
            this.label24.Text = "Material";
            this.label24.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnCurrentConditions
            // 
            this.pnCurrentConditions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pnCurrentConditions.BackColor = System.Drawing.Color.FromArgb(235, 235, 255);
            this.pnCurrentConditions.BorderStyle = BorderStyle.FixedSingle;
            this.pnCurrentConditions.Controls.Add(this.label11);
            this.pnCurrentConditions.Controls.Add(this.lbLobeCurWidthUnits);
            this.pnCurrentConditions.Controls.Add(this.tbLobeCurWidth);
            this.pnCurrentConditions.Controls.Add(this.lbLobeCurDepthUnits);
            this.pnCurrentConditions.Controls.Add(this.cbLobeCurSpeedUnits);
            this.pnCurrentConditions.Controls.Add(this.tbLobeCurDepth);
            this.pnCurrentConditions.Controls.Add(this.ckShowCCPlot);
            this.pnCurrentConditions.Controls.Add(this.tbLobeCurSpeed);
            this.pnCurrentConditions.Controls.Add(this.cbLobeCurFeedrateUnits);
            this.pnCurrentConditions.Controls.Add(this.lbLobeCurFeedrateUnits);
            this.pnCurrentConditions.Controls.Add(this.cbLobeCurWidthUnits);
            this.pnCurrentConditions.Controls.Add(this.tbLobeCurFeedrate);
            this.pnCurrentConditions.Controls.Add(this.cbLobeCurDepthUnits);
            this.pnCurrentConditions.Location = new System.Drawing.Point(2, 450);
            this.pnCurrentConditions.Name = "pnCurrentConditions";
            this.pnCurrentConditions.Size = new System.Drawing.Size(306, 161);
            this.pnCurrentConditions.TabIndex = 74;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(13, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 18);
            this.label11.TabIndex = 27;
            this.label11.Text = "Speed";
            this.label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbLobeCurWidthUnits
            // 
            this.lbLobeCurWidthUnits.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbLobeCurWidthUnits.ForeColor = System.Drawing.Color.Black;
            this.lbLobeCurWidthUnits.Location = new System.Drawing.Point(13, 105);
            this.lbLobeCurWidthUnits.Name = "lbLobeCurWidthUnits";
            this.lbLobeCurWidthUnits.Size = new System.Drawing.Size(89, 18);
            this.lbLobeCurWidthUnits.TabIndex = 23;
            this.lbLobeCurWidthUnits.Text = "Width (Ae)";
            this.lbLobeCurWidthUnits.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbLobeCurWidth
            // 
            this.tbLobeCurWidth.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbLobeCurWidth.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbLobeCurWidth.ForeColor = System.Drawing.Color.Blue;
            this.tbLobeCurWidth.Location = new System.Drawing.Point(108, 103);
            this.tbLobeCurWidth.Name = "tbLobeCurWidth";
            this.tbLobeCurWidth.Size = new System.Drawing.Size(102, 26);
            this.tbLobeCurWidth.TabIndex = 23;
            this.tbLobeCurWidth.Text = "tbLobeCurWidth";
            this.tbLobeCurWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLobeCurWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLobeParam_KeyPress);
            this.tbLobeCurWidth.Leave += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // lbLobeCurDepthUnits
            // 
            this.lbLobeCurDepthUnits.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbLobeCurDepthUnits.ForeColor = System.Drawing.Color.Black;
            this.lbLobeCurDepthUnits.Location = new System.Drawing.Point(6, 73);
            this.lbLobeCurDepthUnits.Name = "lbLobeCurDepthUnits";
            this.lbLobeCurDepthUnits.Size = new System.Drawing.Size(96, 18);
            this.lbLobeCurDepthUnits.TabIndex = 25;
            this.lbLobeCurDepthUnits.Text = "Depth (Ap)";
            this.lbLobeCurDepthUnits.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbLobeCurSpeedUnits
            // 
            this.cbLobeCurSpeedUnits.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cbLobeCurSpeedUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLobeCurSpeedUnits.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbLobeCurSpeedUnits.FormattingEnabled = true;
            this.cbLobeCurSpeedUnits.Items.AddRange(new object[] { "rpm", "SFM", "SMM" });
            this.cbLobeCurSpeedUnits.Location = new System.Drawing.Point(216, 7);
            this.cbLobeCurSpeedUnits.Name = "cbLobeCurSpeedUnits";
            this.cbLobeCurSpeedUnits.Size = new System.Drawing.Size(81, 24);
            this.cbLobeCurSpeedUnits.TabIndex = 68;
            this.cbLobeCurSpeedUnits.TabStop = false;
            this.cbLobeCurSpeedUnits.SelectionChangeCommitted += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // tbLobeCurDepth
            // 
            this.tbLobeCurDepth.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbLobeCurDepth.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbLobeCurDepth.ForeColor = System.Drawing.Color.Blue;
            this.tbLobeCurDepth.Location = new System.Drawing.Point(108, 71);
            this.tbLobeCurDepth.Name = "tbLobeCurDepth";
            this.tbLobeCurDepth.Size = new System.Drawing.Size(102, 26);
            this.tbLobeCurDepth.TabIndex = 22;
            this.tbLobeCurDepth.Text = "tbLobeCurDepth";
            this.tbLobeCurDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLobeCurDepth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLobeParam_KeyPress);
            this.tbLobeCurDepth.Leave += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // ckShowCCPlot
            // 
            this.ckShowCCPlot.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.ckShowCCPlot.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.ckShowCCPlot.ForeColor = System.Drawing.Color.Black;
            this.ckShowCCPlot.Location = new System.Drawing.Point(21, 131);
            this.ckShowCCPlot.Name = "ckShowCCPlot";
            this.ckShowCCPlot.Size = new System.Drawing.Size(277, 26);
            this.ckShowCCPlot.TabIndex = 66;
            this.ckShowCCPlot.Text = "Show CC Lobing Plot";
            this.ckShowCCPlot.UseVisualStyleBackColor = true;
            this.ckShowCCPlot.Click += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // tbLobeCurSpeed
            // 
            this.tbLobeCurSpeed.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbLobeCurSpeed.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbLobeCurSpeed.ForeColor = System.Drawing.Color.Blue;
            this.tbLobeCurSpeed.Location = new System.Drawing.Point(108, 7);
            this.tbLobeCurSpeed.Name = "tbLobeCurSpeed";
            this.tbLobeCurSpeed.Size = new System.Drawing.Size(102, 26);
            this.tbLobeCurSpeed.TabIndex = 20;
            this.tbLobeCurSpeed.Text = "tbLobeCurSpeed";
            this.tbLobeCurSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLobeCurSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLobeParam_KeyPress);
            this.tbLobeCurSpeed.Leave += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // cbLobeCurFeedrateUnits
            // 
            this.cbLobeCurFeedrateUnits.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cbLobeCurFeedrateUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLobeCurFeedrateUnits.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbLobeCurFeedrateUnits.FormattingEnabled = true;
            this.cbLobeCurFeedrateUnits.Items.AddRange(new object[]
                                                           {"IPM", "IPT", "IPR", "mm/min", "mm/tooth", "mm/rev"});
            this.cbLobeCurFeedrateUnits.Location = new System.Drawing.Point(216, 39);
            this.cbLobeCurFeedrateUnits.Name = "cbLobeCurFeedrateUnits";
            this.cbLobeCurFeedrateUnits.Size = new System.Drawing.Size(81, 24);
            this.cbLobeCurFeedrateUnits.TabIndex = 63;
            this.cbLobeCurFeedrateUnits.TabStop = false;
            this.cbLobeCurFeedrateUnits.SelectionChangeCommitted += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // lbLobeCurFeedrateUnits
            // 
            this.lbLobeCurFeedrateUnits.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbLobeCurFeedrateUnits.ForeColor = System.Drawing.Color.Black;
            this.lbLobeCurFeedrateUnits.Location = new System.Drawing.Point(13, 42);
            this.lbLobeCurFeedrateUnits.Name = "lbLobeCurFeedrateUnits";
            this.lbLobeCurFeedrateUnits.Size = new System.Drawing.Size(89, 18);
            this.lbLobeCurFeedrateUnits.TabIndex = 39;
            this.lbLobeCurFeedrateUnits.Text = "Feed";
            this.lbLobeCurFeedrateUnits.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbLobeCurWidthUnits
            // 
            this.cbLobeCurWidthUnits.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cbLobeCurWidthUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLobeCurWidthUnits.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbLobeCurWidthUnits.FormattingEnabled = true;
            this.cbLobeCurWidthUnits.Items.AddRange(new object[] { "in", "mm" });
            this.cbLobeCurWidthUnits.Location = new System.Drawing.Point(217, 103);
            this.cbLobeCurWidthUnits.Name = "cbLobeCurWidthUnits";
            this.cbLobeCurWidthUnits.Size = new System.Drawing.Size(81, 24);
            this.cbLobeCurWidthUnits.TabIndex = 61;
            this.cbLobeCurWidthUnits.TabStop = false;
            this.cbLobeCurWidthUnits.SelectionChangeCommitted += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // tbLobeCurFeedrate
            // 
            this.tbLobeCurFeedrate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbLobeCurFeedrate.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbLobeCurFeedrate.ForeColor = System.Drawing.Color.Blue;
            this.tbLobeCurFeedrate.Location = new System.Drawing.Point(108, 39);
            this.tbLobeCurFeedrate.Name = "tbLobeCurFeedrate";
            this.tbLobeCurFeedrate.Size = new System.Drawing.Size(102, 26);
            this.tbLobeCurFeedrate.TabIndex = 21;
            this.tbLobeCurFeedrate.Text = "tbLobeCurFeedrate";
            this.tbLobeCurFeedrate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLobeCurFeedrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLobeParam_KeyPress);
            this.tbLobeCurFeedrate.Leave += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // cbLobeCurDepthUnits
            // 
            this.cbLobeCurDepthUnits.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cbLobeCurDepthUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLobeCurDepthUnits.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbLobeCurDepthUnits.FormattingEnabled = true;
            this.cbLobeCurDepthUnits.Items.AddRange(new object[] { "in", "mm" });
            this.cbLobeCurDepthUnits.Location = new System.Drawing.Point(216, 71);
            this.cbLobeCurDepthUnits.Name = "cbLobeCurDepthUnits";
            this.cbLobeCurDepthUnits.Size = new System.Drawing.Size(81, 24);
            this.cbLobeCurDepthUnits.TabIndex = 60;
            this.cbLobeCurDepthUnits.TabStop = false;
            this.cbLobeCurDepthUnits.SelectionChangeCommitted += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // cbLobeMaterial
            // 
            this.cbLobeMaterial.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbLobeMaterial.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLobeMaterial.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbLobeMaterial.FormattingEnabled = true;
            this.cbLobeMaterial.Location = new System.Drawing.Point(85, 386);
            this.cbLobeMaterial.Name = "cbLobeMaterial";
            this.cbLobeMaterial.Size = new System.Drawing.Size(215, 24);
            this.cbLobeMaterial.TabIndex = 71;
            // 
            // pnCuttingParameters
            // 
            this.pnCuttingParameters.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pnCuttingParameters.BackColor = System.Drawing.Color.FromArgb(235, 255, 235);
            this.pnCuttingParameters.BorderStyle = BorderStyle.FixedSingle;
            this.pnCuttingParameters.Controls.Add(this.tbLobeMillingDir);
            this.pnCuttingParameters.Controls.Add(this.lbCutDirection);
            this.pnCuttingParameters.Controls.Add(this.lbCutDirectionUnits);
            this.pnCuttingParameters.Controls.Add(this.trackLobeWidthOfCut);
            this.pnCuttingParameters.Controls.Add(this.trackLobeMillingDir);
            this.pnCuttingParameters.Controls.Add(this.label25);
            this.pnCuttingParameters.Controls.Add(this.cbLobeSweepDirs);
            this.pnCuttingParameters.Controls.Add(this.tbLobeDirSteps);
            this.pnCuttingParameters.Controls.Add(this.tbLobeWidthSteps);
            this.pnCuttingParameters.Controls.Add(this.cbLobeSpeedUnits);
            this.pnCuttingParameters.Controls.Add(this.lbLobeWidthOfCutUnits);
            this.pnCuttingParameters.Controls.Add(this.lbLobeDirSteps);
            this.pnCuttingParameters.Controls.Add(this.lbCutType);
            this.pnCuttingParameters.Controls.Add(this.lbLobeWidthSteps);
            this.pnCuttingParameters.Controls.Add(this.cbCutType);
            this.pnCuttingParameters.Controls.Add(this.tbLobeWidthOfCut);
            this.pnCuttingParameters.Controls.Add(this.lbLobeDepthOfCutUnits);
            this.pnCuttingParameters.Controls.Add(this.cbLobeWidthUnits);
            this.pnCuttingParameters.Controls.Add(this.tbLobeDepthOfCut);
            this.pnCuttingParameters.Controls.Add(this.cbLobeDepthUnits);
            this.pnCuttingParameters.Controls.Add(this.tbLobeSpindleSpeed);
            this.pnCuttingParameters.Controls.Add(this.cbLobeFeedrateUnits);
            this.pnCuttingParameters.Controls.Add(this.lbLobeFeedrateUnits);
            this.pnCuttingParameters.Controls.Add(this.tbLobeFeedrate);
            this.pnCuttingParameters.Controls.Add(this.cbLobeSweepWidths);
            this.pnCuttingParameters.Location = new System.Drawing.Point(2, 108);
            this.pnCuttingParameters.Name = "pnCuttingParameters";
            this.pnCuttingParameters.Size = new System.Drawing.Size(306, 267);
            this.pnCuttingParameters.TabIndex = 73;
            // 
            // tbLobeMillingDir
            // 
            this.tbLobeMillingDir.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbLobeMillingDir.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbLobeMillingDir.ForeColor = System.Drawing.Color.Black;
            this.tbLobeMillingDir.Location = new System.Drawing.Point(105, 196);
            this.tbLobeMillingDir.Name = "tbLobeMillingDir";
            this.tbLobeMillingDir.Size = new System.Drawing.Size(105, 26);
            this.tbLobeMillingDir.TabIndex = 69;
            this.tbLobeMillingDir.Text = "tbLobeMillingDir";
            this.tbLobeMillingDir.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLobeMillingDir.TextChanged += new System.EventHandler(this.tbLobeMillingDir_TextChanged);
            this.tbLobeMillingDir.Leave += new System.EventHandler(this.tbLobeMillingDir_Leave);
            // 
            // lbCutDirection
            // 
            this.lbCutDirection.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCutDirection.ForeColor = System.Drawing.Color.Black;
            this.lbCutDirection.Location = new System.Drawing.Point(10, 200);
            this.lbCutDirection.Name = "lbCutDirection";
            this.lbCutDirection.Size = new System.Drawing.Size(91, 18);
            this.lbCutDirection.TabIndex = 12;
            this.lbCutDirection.Text = "Direction";
            this.lbCutDirection.TextAlign = ContentAlignment.MiddleRight;
            this.lbCutDirection.Click += new System.EventHandler(this.lbCutDirection_Click);
            // 
            // lbCutDirectionUnits
            // 
            this.lbCutDirectionUnits.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbCutDirectionUnits.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCutDirectionUnits.ForeColor = System.Drawing.Color.Black;
            this.lbCutDirectionUnits.Location = new System.Drawing.Point(217, 200);
            this.lbCutDirectionUnits.Name = "lbCutDirectionUnits";
            this.lbCutDirectionUnits.Size = new System.Drawing.Size(81, 18);
            this.lbCutDirectionUnits.TabIndex = 70;
            this.lbCutDirectionUnits.Text = "deg.";
            this.lbCutDirectionUnits.TextAlign = ContentAlignment.MiddleLeft;
            this.lbCutDirectionUnits.Click += new System.EventHandler(this.lbCutDirectionUnits_Click);
            // 
            // trackLobeWidthOfCut
            // 
            this.trackLobeWidthOfCut.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.trackLobeWidthOfCut.BackColor = System.Drawing.Color.FromArgb(235, 255, 235);
            this.trackLobeWidthOfCut.LargeChange = 100;
            this.trackLobeWidthOfCut.Location = new System.Drawing.Point(88, 161);
            this.trackLobeWidthOfCut.Maximum = 10000;
            this.trackLobeWidthOfCut.Minimum = 1;
            this.trackLobeWidthOfCut.Name = "trackLobeWidthOfCut";
            this.trackLobeWidthOfCut.Size = new System.Drawing.Size(209, 45);
            this.trackLobeWidthOfCut.TabIndex = 13;
            this.trackLobeWidthOfCut.TickFrequency = 100;
            this.trackLobeWidthOfCut.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackLobeWidthOfCut.Value = 1;
            this.trackLobeWidthOfCut.Scroll += new System.EventHandler(this.trackLobeWidthOfCut_Scroll);
            this.trackLobeWidthOfCut.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackLobeWidthOfCut_KeyUp);
            this.trackLobeWidthOfCut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackLobeWidthOfCut_MouseUp);
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(3, 8);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(98, 18);
            this.label25.TabIndex = 32;
            this.label25.Text = "Speed";
            this.label25.TextAlign = ContentAlignment.MiddleRight;
            this.label25.Click += new System.EventHandler(this.label25_Click);
            // 
            // cbLobeSweepDirs
            // 
            this.cbLobeSweepDirs.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbLobeSweepDirs.ForeColor = System.Drawing.Color.Black;
            this.cbLobeSweepDirs.Location = new System.Drawing.Point(15, 228);
            this.cbLobeSweepDirs.Name = "cbLobeSweepDirs";
            this.cbLobeSweepDirs.Size = new System.Drawing.Size(86, 26);
            this.cbLobeSweepDirs.TabIndex = 15;
            this.cbLobeSweepDirs.Text = "Sweep";
            this.cbLobeSweepDirs.UseVisualStyleBackColor = true;
            this.cbLobeSweepDirs.CheckedChanged += new System.EventHandler(this.cbLobeSweepDirs_CheckedChanged);
            this.cbLobeSweepDirs.Click += new System.EventHandler(this.rbLobeDOC_Click);
            // 
            // tbLobeDirSteps
            // 
            this.tbLobeDirSteps.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbLobeDirSteps.ForeColor = System.Drawing.Color.Black;
            this.tbLobeDirSteps.Location = new System.Drawing.Point(105, 228);
            this.tbLobeDirSteps.Name = "tbLobeDirSteps";
            this.tbLobeDirSteps.Size = new System.Drawing.Size(60, 26);
            this.tbLobeDirSteps.TabIndex = 17;
            this.tbLobeDirSteps.TextChanged += new System.EventHandler(this.tbLobeDirSteps_TextChanged);
            this.tbLobeDirSteps.Leave += new System.EventHandler(this.rbLobeDOC_Click);
            // 
            // tbLobeWidthSteps
            // 
            this.tbLobeWidthSteps.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbLobeWidthSteps.ForeColor = System.Drawing.Color.Black;
            this.tbLobeWidthSteps.Location = new System.Drawing.Point(105, 164);
            this.tbLobeWidthSteps.Name = "tbLobeWidthSteps";
            this.tbLobeWidthSteps.Size = new System.Drawing.Size(60, 26);
            this.tbLobeWidthSteps.TabIndex = 14;
            this.tbLobeWidthSteps.TextChanged += new System.EventHandler(this.tbLobeWidthSteps_TextChanged);
            this.tbLobeWidthSteps.Leave += new System.EventHandler(this.rbLobeDOC_Click);
            // 
            // cbLobeSpeedUnits
            // 
            this.cbLobeSpeedUnits.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cbLobeSpeedUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLobeSpeedUnits.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbLobeSpeedUnits.FormattingEnabled = true;
            this.cbLobeSpeedUnits.Items.AddRange(new object[] { "rpm", "SFM", "SMM" });
            this.cbLobeSpeedUnits.Location = new System.Drawing.Point(216, 6);
            this.cbLobeSpeedUnits.Name = "cbLobeSpeedUnits";
            this.cbLobeSpeedUnits.Size = new System.Drawing.Size(81, 24);
            this.cbLobeSpeedUnits.TabIndex = 67;
            this.cbLobeSpeedUnits.TabStop = false;
            this.cbLobeSpeedUnits.SelectedIndexChanged += new System.EventHandler(this.cbLobeSpeedUnits_SelectedIndexChanged);
            this.cbLobeSpeedUnits.SelectionChangeCommitted += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // lbLobeWidthOfCutUnits
            // 
            this.lbLobeWidthOfCutUnits.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbLobeWidthOfCutUnits.ForeColor = System.Drawing.Color.Black;
            this.lbLobeWidthOfCutUnits.Location = new System.Drawing.Point(9, 134);
            this.lbLobeWidthOfCutUnits.Name = "lbLobeWidthOfCutUnits";
            this.lbLobeWidthOfCutUnits.Size = new System.Drawing.Size(90, 18);
            this.lbLobeWidthOfCutUnits.TabIndex = 9;
            this.lbLobeWidthOfCutUnits.Text = "Width (Ae)";
            this.lbLobeWidthOfCutUnits.TextAlign = ContentAlignment.MiddleRight;
            this.lbLobeWidthOfCutUnits.Click += new System.EventHandler(this.lbLobeWidthOfCutUnits_Click);
            // 
            // lbLobeDirSteps
            // 
            this.lbLobeDirSteps.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbLobeDirSteps.ForeColor = System.Drawing.Color.Black;
            this.lbLobeDirSteps.Location = new System.Drawing.Point(169, 231);
            this.lbLobeDirSteps.Name = "lbLobeDirSteps";
            this.lbLobeDirSteps.Size = new System.Drawing.Size(88, 18);
            this.lbLobeDirSteps.TabIndex = 14;
            this.lbLobeDirSteps.Text = "Steps";
            this.lbLobeDirSteps.TextAlign = ContentAlignment.MiddleLeft;
            this.lbLobeDirSteps.Click += new System.EventHandler(this.lbLobeDirSteps_Click);
            // 
            // lbCutType
            // 
            this.lbCutType.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbCutType.ForeColor = System.Drawing.Color.Black;
            this.lbCutType.Location = new System.Drawing.Point(9, 101);
            this.lbCutType.Name = "lbCutType";
            this.lbCutType.Size = new System.Drawing.Size(109, 18);
            this.lbCutType.TabIndex = 65;
            this.lbCutType.Text = "Milling Mode";
            this.lbCutType.TextAlign = ContentAlignment.MiddleRight;
            this.lbCutType.Click += new System.EventHandler(this.lbCutType_Click);
            // 
            // lbLobeWidthSteps
            // 
            this.lbLobeWidthSteps.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbLobeWidthSteps.ForeColor = System.Drawing.Color.Black;
            this.lbLobeWidthSteps.Location = new System.Drawing.Point(169, 167);
            this.lbLobeWidthSteps.Name = "lbLobeWidthSteps";
            this.lbLobeWidthSteps.Size = new System.Drawing.Size(88, 18);
            this.lbLobeWidthSteps.TabIndex = 15;
            this.lbLobeWidthSteps.Text = "Steps";
            this.lbLobeWidthSteps.TextAlign = ContentAlignment.MiddleLeft;
            this.lbLobeWidthSteps.Click += new System.EventHandler(this.lbLobeWidthSteps_Click);
            // 
            // cbCutType
            // 
            this.cbCutType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbCutType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCutType.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbCutType.FormattingEnabled = true;
            this.cbCutType.Items.AddRange(new object[]
                                              {"Slot", "Conventional (Up)", "Climb (Down)", "Facing", "Channel Cutting"});
            this.cbCutType.Location = new System.Drawing.Point(119, 99);
            this.cbCutType.Name = "cbCutType";
            this.cbCutType.Size = new System.Drawing.Size(178, 24);
            this.cbCutType.TabIndex = 64;
            this.cbCutType.SelectedIndexChanged += new System.EventHandler(this.cbCutType_SelectedIndexChanged);
            this.cbCutType.SelectionChangeCommitted += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // tbLobeWidthOfCut
            // 
            this.tbLobeWidthOfCut.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbLobeWidthOfCut.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbLobeWidthOfCut.ForeColor = System.Drawing.Color.Black;
            this.tbLobeWidthOfCut.Location = new System.Drawing.Point(103, 131);
            this.tbLobeWidthOfCut.Name = "tbLobeWidthOfCut";
            this.tbLobeWidthOfCut.Size = new System.Drawing.Size(107, 26);
            this.tbLobeWidthOfCut.TabIndex = 11;
            this.tbLobeWidthOfCut.Text = "tbLobeWidthOfCut";
            this.tbLobeWidthOfCut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLobeWidthOfCut.TextChanged += new System.EventHandler(this.tbLobeWidthOfCut_TextChanged);
            this.tbLobeWidthOfCut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLobeParam_KeyPress);
            this.tbLobeWidthOfCut.Leave += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // lbLobeDepthOfCutUnits
            // 
            this.lbLobeDepthOfCutUnits.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbLobeDepthOfCutUnits.ForeColor = System.Drawing.Color.Black;
            this.lbLobeDepthOfCutUnits.Location = new System.Drawing.Point(9, 72);
            this.lbLobeDepthOfCutUnits.Name = "lbLobeDepthOfCutUnits";
            this.lbLobeDepthOfCutUnits.Size = new System.Drawing.Size(90, 18);
            this.lbLobeDepthOfCutUnits.TabIndex = 21;
            this.lbLobeDepthOfCutUnits.Text = "Depth (Ap)";
            this.lbLobeDepthOfCutUnits.TextAlign = ContentAlignment.MiddleRight;
            this.lbLobeDepthOfCutUnits.Click += new System.EventHandler(this.lbLobeDepthOfCutUnits_Click);
            // 
            // cbLobeWidthUnits
            // 
            this.cbLobeWidthUnits.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cbLobeWidthUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLobeWidthUnits.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbLobeWidthUnits.FormattingEnabled = true;
            this.cbLobeWidthUnits.Items.AddRange(new object[] { "in", "mm" });
            this.cbLobeWidthUnits.Location = new System.Drawing.Point(216, 131);
            this.cbLobeWidthUnits.Name = "cbLobeWidthUnits";
            this.cbLobeWidthUnits.Size = new System.Drawing.Size(81, 24);
            this.cbLobeWidthUnits.TabIndex = 59;
            this.cbLobeWidthUnits.TabStop = false;
            this.cbLobeWidthUnits.SelectedIndexChanged += new System.EventHandler(this.cbLobeWidthUnits_SelectedIndexChanged);
            this.cbLobeWidthUnits.SelectionChangeCommitted += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // tbLobeDepthOfCut
            // 
            this.tbLobeDepthOfCut.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbLobeDepthOfCut.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbLobeDepthOfCut.ForeColor = System.Drawing.Color.Black;
            this.tbLobeDepthOfCut.Location = new System.Drawing.Point(103, 69);
            this.tbLobeDepthOfCut.Name = "tbLobeDepthOfCut";
            this.tbLobeDepthOfCut.Size = new System.Drawing.Size(107, 26);
            this.tbLobeDepthOfCut.TabIndex = 10;
            this.tbLobeDepthOfCut.Text = "tbLobeDepthOfCut";
            this.tbLobeDepthOfCut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLobeDepthOfCut.TextChanged += new System.EventHandler(this.tbLobeDepthOfCut_TextChanged);
            this.tbLobeDepthOfCut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLobeParam_KeyPress);
            this.tbLobeDepthOfCut.Leave += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // cbLobeDepthUnits
            // 
            this.cbLobeDepthUnits.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cbLobeDepthUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLobeDepthUnits.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbLobeDepthUnits.FormattingEnabled = true;
            this.cbLobeDepthUnits.Items.AddRange(new object[] { "in", "mm" });
            this.cbLobeDepthUnits.Location = new System.Drawing.Point(216, 69);
            this.cbLobeDepthUnits.Name = "cbLobeDepthUnits";
            this.cbLobeDepthUnits.Size = new System.Drawing.Size(81, 24);
            this.cbLobeDepthUnits.TabIndex = 58;
            this.cbLobeDepthUnits.TabStop = false;
            this.cbLobeDepthUnits.SelectedIndexChanged += new System.EventHandler(this.cbLobeDepthUnits_SelectedIndexChanged);
            this.cbLobeDepthUnits.SelectionChangeCommitted += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // tbLobeSpindleSpeed
            // 
            this.tbLobeSpindleSpeed.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbLobeSpindleSpeed.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbLobeSpindleSpeed.ForeColor = System.Drawing.Color.Black;
            this.tbLobeSpindleSpeed.Location = new System.Drawing.Point(103, 5);
            this.tbLobeSpindleSpeed.Name = "tbLobeSpindleSpeed";
            this.tbLobeSpindleSpeed.Size = new System.Drawing.Size(107, 26);
            this.tbLobeSpindleSpeed.TabIndex = 8;
            this.tbLobeSpindleSpeed.Text = "tbLobeSpindleSpeed";
            this.tbLobeSpindleSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLobeSpindleSpeed.TextChanged += new System.EventHandler(this.tbLobeSpindleSpeed_TextChanged);
            this.tbLobeSpindleSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLobeParam_KeyPress);
            this.tbLobeSpindleSpeed.Leave += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // cbLobeFeedrateUnits
            // 
            this.cbLobeFeedrateUnits.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cbLobeFeedrateUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLobeFeedrateUnits.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbLobeFeedrateUnits.FormattingEnabled = true;
            this.cbLobeFeedrateUnits.Items.AddRange(new object[]
                                                        {"IPM", "IPT", "IPR", "mm/min", "mm/tooth", "mm/rev"});
            this.cbLobeFeedrateUnits.Location = new System.Drawing.Point(216, 37);
            this.cbLobeFeedrateUnits.Name = "cbLobeFeedrateUnits";
            this.cbLobeFeedrateUnits.Size = new System.Drawing.Size(81, 24);
            this.cbLobeFeedrateUnits.TabIndex = 56;
            this.cbLobeFeedrateUnits.TabStop = false;
            this.cbLobeFeedrateUnits.SelectedIndexChanged += new System.EventHandler(this.cbLobeFeedrateUnits_SelectedIndexChanged);
            this.cbLobeFeedrateUnits.SelectionChangeCommitted += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // lbLobeFeedrateUnits
            // 
            this.lbLobeFeedrateUnits.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbLobeFeedrateUnits.ForeColor = System.Drawing.Color.Black;
            this.lbLobeFeedrateUnits.Location = new System.Drawing.Point(-1, 40);
            this.lbLobeFeedrateUnits.Name = "lbLobeFeedrateUnits";
            this.lbLobeFeedrateUnits.Size = new System.Drawing.Size(101, 18);
            this.lbLobeFeedrateUnits.TabIndex = 37;
            this.lbLobeFeedrateUnits.Text = "Feed";
            this.lbLobeFeedrateUnits.TextAlign = ContentAlignment.MiddleRight;
            this.lbLobeFeedrateUnits.Click += new System.EventHandler(this.lbLobeFeedrateUnits_Click);
            // 
            // tbLobeFeedrate
            // 
            this.tbLobeFeedrate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbLobeFeedrate.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.tbLobeFeedrate.ForeColor = System.Drawing.Color.Black;
            this.tbLobeFeedrate.Location = new System.Drawing.Point(103, 37);
            this.tbLobeFeedrate.Name = "tbLobeFeedrate";
            this.tbLobeFeedrate.Size = new System.Drawing.Size(107, 26);
            this.tbLobeFeedrate.TabIndex = 9;
            this.tbLobeFeedrate.Text = "tbLobeFeedrate";
            this.tbLobeFeedrate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLobeFeedrate.TextChanged += new System.EventHandler(this.tbLobeFeedrate_TextChanged);
            this.tbLobeFeedrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLobeParam_KeyPress);
            this.tbLobeFeedrate.Leave += new System.EventHandler(this.tbLobeDepthOfCut_Leave);
            // 
            // cbLobeSweepWidths
            // 
            this.cbLobeSweepWidths.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbLobeSweepWidths.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbLobeSweepWidths.ForeColor = System.Drawing.Color.Black;
            this.cbLobeSweepWidths.Location = new System.Drawing.Point(15, 164);
            this.cbLobeSweepWidths.Name = "cbLobeSweepWidths";
            this.cbLobeSweepWidths.Size = new System.Drawing.Size(145, 26);
            this.cbLobeSweepWidths.TabIndex = 12;
            this.cbLobeSweepWidths.Text = "Sweep";
            this.cbLobeSweepWidths.UseVisualStyleBackColor = true;
            this.cbLobeSweepWidths.CheckedChanged += new System.EventHandler(this.cbLobeSweepWidths_CheckedChanged);
            this.cbLobeSweepWidths.Click += new System.EventHandler(this.rbLobeDOC_Click);
            // 
            // bnCurrentConditions
            // 
            this.bnCurrentConditions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnCurrentConditions.BackColor = System.Drawing.Color.Blue;
            this.bnCurrentConditions.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnCurrentConditions.ForeColor = System.Drawing.Color.White;
            this.bnCurrentConditions.Location = new System.Drawing.Point(0, 418);
            this.bnCurrentConditions.Name = "bnCurrentConditions";
            this.bnCurrentConditions.Size = new System.Drawing.Size(311, 35);
            this.bnCurrentConditions.TabIndex = 72;
            this.bnCurrentConditions.Text = "Current Conditions";
            this.bnCurrentConditions.UseVisualStyleBackColor = false;
            // 
            // bnCuttingParameters
            // 
            this.bnCuttingParameters.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnCuttingParameters.BackColor = System.Drawing.Color.Green;
            this.bnCuttingParameters.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnCuttingParameters.ForeColor = System.Drawing.Color.White;
            this.bnCuttingParameters.Location = new System.Drawing.Point(0, 74);
            this.bnCuttingParameters.Name = "bnCuttingParameters";
            this.bnCuttingParameters.Size = new System.Drawing.Size(311, 35);
            this.bnCuttingParameters.TabIndex = 71;
            this.bnCuttingParameters.Text = "Target Cutting Parameters";
            this.bnCuttingParameters.UseVisualStyleBackColor = false;
            // 
            // cbLobeType
            // 
            this.cbLobeType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbLobeType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLobeType.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbLobeType.Items.AddRange(new object[]
                                               {
                                                   "DOC (Ap) Plot", "Axial Feedrate", "Cross Section Plot",
                                                   "MRR Plot",
                                                   "Power Plot", "Dashboard"
                                               });
            this.cbLobeType.Location = new System.Drawing.Point(11, 37);
            this.cbLobeType.Name = "cbLobeType";
            this.cbLobeType.Size = new System.Drawing.Size(279, 27);
            this.cbLobeType.TabIndex = 35;
            this.cbLobeType.SelectionChangeCommitted += new System.EventHandler(this.cbLobeType_SelectedIndexChanged);
            // 
            // bnLobeCC
            // 
            this.bnLobeCC.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.bnLobeCC.BackColor = System.Drawing.SystemColors.Control;
            this.bnLobeCC.Font = new System.Drawing.Font("Arial Narrow", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.bnLobeCC.Location = new System.Drawing.Point(7, 643);
            this.bnLobeCC.Name = "bnLobeCC";
            this.bnLobeCC.Size = new System.Drawing.Size(299, 32);
            this.bnLobeCC.TabIndex = 24;
            this.bnLobeCC.Text = "Chatter Frequencies";
            this.bnLobeCC.UseVisualStyleBackColor = false;
            // 
            // label34
            // 
            this.label34.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label34.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(7, 621);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(297, 25);
            this.label34.TabIndex = 34;
            this.label34.Text = "Chatter Freqs./SLE/CDD";
            this.label34.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label18.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold,
                GraphicsUnit.Point, ((System.Byte)(0)));
            this.label18.Location = new System.Drawing.Point(3, 10);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(303, 22);
            this.label18.TabIndex = 7;
            this.label18.Text = "Stability (PPCM)";
            this.label18.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // GraphMenu
            // 
            this.GraphMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
                                              {this.menuZoomExtents, this.menuZoomPrevious, this.menuToggleGrid});
            this.GraphMenu.Name = "GraphMenu";
            this.GraphMenu.Size = new System.Drawing.Size(165, 70);
            // 
            // menuZoomExtents
            // 
            this.menuZoomExtents.Name = "menuZoomExtents";
            this.menuZoomExtents.Size = new System.Drawing.Size(164, 22);
            this.menuZoomExtents.Text = "Zoom &Extents";
            this.menuZoomExtents.Click += new System.EventHandler(this.menuZoomExtents_Click);
            // 
            // menuZoomPrevious
            // 
            this.menuZoomPrevious.Name = "menuZoomPrevious";
            this.menuZoomPrevious.Size = new System.Drawing.Size(164, 22);
            this.menuZoomPrevious.Text = "Zoom &Previous";
            this.menuZoomPrevious.Click += new System.EventHandler(this.menuZoomPrevious_Click);
            // 
            // menuToggleGrid
            // 
            this.menuToggleGrid.Name = "menuToggleGrid";
            this.menuToggleGrid.Size = new System.Drawing.Size(164, 22);
            this.menuToggleGrid.Text = "Toggle &Grid Lines";
            this.menuToggleGrid.Click += new System.EventHandler(this.menuToggleGrid_Click);
            // 
            // toolTipCursor
            // 
            this.toolTipCursor.AutoPopDelay = 5000;
            this.toolTipCursor.InitialDelay = 0;
            this.toolTipCursor.OwnerDraw = true;
            this.toolTipCursor.ReshowDelay = 0;
            this.toolTipCursor.ShowAlways = true;
            this.toolTipCursor.UseAnimation = false;
            this.toolTipCursor.UseFading = false;
            this.toolTipCursor.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipCursor_Draw);
            this.toolTipCursor.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTipCursor_Popup);
            // 
            // this
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tabControl1);
            this.Name = "IxmeLiaPlot";
            this.Size = new System.Drawing.Size(865, 787);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MaxPlotClass_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.trackLobeMillingDir)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabLegend.ResumeLayout(false);
            this.tabCursors.ResumeLayout(false);
            this.tabCursors.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabRange.ResumeLayout(false);
            this.tabRange.PerformLayout();
            this.tabFFT.ResumeLayout(false);
            this.tabHarmonic.ResumeLayout(false);
            this.tabHarmonic.PerformLayout();
            this.tabModal.ResumeLayout(false);
            this.tabModal.PerformLayout();
            this.tabSigProp.ResumeLayout(false);
            this.tabSigProp.PerformLayout();
            this.tabDravevexMeas.ResumeLayout(false);
            this.tabDravevexMeas.PerformLayout();
            this.tabDravevexPractice.ResumeLayout(false);
            this.tabDravevexPractice.PerformLayout();
            this.tabStabilityDOC.ResumeLayout(false);
            this.pnCurrentConditions.ResumeLayout(false);
            this.pnCurrentConditions.PerformLayout();
            this.pnCuttingParameters.ResumeLayout(false);
            this.pnCuttingParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackLobeWidthOfCut)).EndInit();
            this.GraphMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
