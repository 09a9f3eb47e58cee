/*
 * Hosts one settings page at a time in the dialog's client area, below a row of buttons that pick
 * the page. Every page button first calls CloseForm, which reads the open page back into this
 * form's parameter fields, then builds a new page, loads it with copies of those parameters,
 * stores it in Pop and calls OpenForm to add it. CloseForm picks its read-back block by the page's
 * exact runtime type. It sets Modified when certain compared parameters differ and tells the
 * parent form that its results need recalculating. OK, Apply and Cancel finish through the same
 * CloseForm with different flags. The caller must fill in DravevexParent, Prefs, the parameter
 * objects and all six channels before showing the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    public partial class DlgDravevexSetup : Form
    {
        /// <summary>
        /// The page currently shown inside the dialog, or null when none is open. This form owns
        /// it: CloseForm removes and disposes it when asked to, and every page button replaces it.
        /// </summary>
        public UserControl  Pop;
        /// <summary>
        /// 0 turns tooltips off, both for this dialog and for the project page's own tooltip. Any
        /// other value turns them on.
        /// </summary>
        public int          Balloons = 1;
        /// <summary>
        /// Passed unchanged to the milling stability page and not used otherwise.
        /// </summary>
        public int          InstallYear = 0;
        /// <summary>
        /// Chooses the page opened on Load: 0 Project, 1 Sensors, 2 Measurement, 3 Plot Range, 4
        /// Cut Data, 5 Dynamics, 6 Machine Limits, 7 Current Conditions, 8 Alt. Tool, 9 Advanced.
        /// Any value outside 0 to 9 opens no page.
        /// </summary>
        public int          StartPage = 0;
        /// <summary>
        /// 1 switches the dialog to its reduced button layout. The value is also handed to several
        /// pages and decides which measurement page the default branch uses.
        /// </summary>
        public int          DataCollector = 0;
        /// <summary>
        /// Handed to the project page and updated from it when that page closes successfully.
        /// </summary>
        public string       Filename;
        public string       FullFilename;
        /// <summary>
        /// CloseForm sets this to 1 when a compared parameter set differs from the page's version.
        /// Nothing here resets it to 0, so the caller reads and clears it.
        /// </summary>
        public int          Modified = 0;
        /// <summary>
        /// Passed by reference to the milling stability page only, together with CutModule.
        /// </summary>
        public DravevexData      Data;
        public ModuleBase   CutModule;
        public DravevexPreferenceParams Prefs;
        public DravevexParams    DravevexP;
        /// <summary>
        /// The array is created with null entries. CloseForm dereferences all six elements after
        /// any page is read, so the caller must set every element before the dialog is used.
        /// </summary>
        public DravevexChannel[] Channel = new DravevexChannel[6];
        public CutParams    CP;
        public MachineParams MP;
        public ToolParams   TP;
        public HolderParams[] Adapters;
        public HolderParams HP;
        public MaterialParams MatP;
        public StabilityParams      SP;
        /// <summary>
        /// Holds 43 range entries and is shared by reference with the plot-range page.
        /// </summary>
        public PlotRangeStruct[] PlotRange = new PlotRangeStruct[43];
        /// <summary>
        /// The five databases are created and loaded on Load from file names in Prefs. Pages
        /// receive these same instances, not copies.
        /// </summary>
        public MachineDatabase  MachineDB = null;
        public MaterialDatabase MaterialDB = null;
        public ToolDatabase     ToolDB = null;
        public HolderDatabase   HolderDB = null;
        public SensorDatabase   SensorDB = null;
        /// <summary>
        /// Owner form: CloseForm sets its recalculation flags, Apply redraws its current plot, and
        /// several pages read its license value.
        /// </summary>
        public DRAVEVEX              DravevexParent = null;

//-----------------------------------------------------------------------------

        public DlgDravevexSetup()
        {
            InitializeComponent();
        }
//-----------------------------------------------------------------------------

        private void DlgDravevexSetup_Load(object sender, EventArgs e)
        {
            // DravevexParent and Prefs must be set before the dialog is shown; both are dereferenced
            // here and throughout.
            DravevexParent.CheckCopyProtection(false);
            // Data-collector layout places the buttons in one row starting at x = 73, each at the
            // right edge of the one before it, while Project stays at x = 11. For example, Sensors
            // at 180 with width 76 puts Dynamics at 256, and a width of 71 puts Current Conditions
            // at 327. Positions are computed from widths even for buttons that are hidden below,
            // so a hidden button still leaves its gap in the row.
            if (DataCollector == 1)
            {
                bnMeasure.Location = new Point(73, bnCutData.Top);
                bnSensors.Location = new Point(180, bnCutData.Top);
                bnStability.Location = new Point(bnSensors.Left + bnSensors.Width, bnCutData.Top);
                bnConditions.Location = new Point(bnStability.Left + bnStability.Width, bnCutData.Top);
                bnAltTool.Location = new Point(bnConditions.Left + bnConditions.Width, bnCutData.Top);
                bnPlotLimits.Location = new Point(bnAltTool.Left + bnAltTool.Width, bnCutData.Top);
                // The single-line caption replaces the designer's two-line text, because the
                // button now sits in the row.
                bnConditions.Text = "Current Conditions";
                // In this mode Cut Data and Machine Limits are always hidden. The optional buttons
                // below are shown only when their Prefs flag is exactly 1.
                bnCutData.Visible = false;
                bnMachine.Visible = false;
                if (Prefs.ShowDynamics == 1)
                {
                    bnStability.Visible = true;
                }
                else
                {
                    bnStability.Visible = false;
                }
                // Hidden here, and hidden again further down unless StartPage is 9.
                bnAdvanced.Visible = false;

                if (Prefs.ShowCC == 1)
                {
                    bnConditions.Visible = true;
                }
                else
                {
                    bnConditions.Visible = false;
                }
                if (Prefs.ShowAltTool == 1)
                {
                    bnAltTool.Visible = true;
                }
                else
                {
                    bnAltTool.Visible = false;
                }
                if (Prefs.ShowRange == 1)
                {
                    bnPlotLimits.Visible = true;
                }
                else
                {
                    bnPlotLimits.Visible = false;
                }
            }
            else
            {
                // In normal mode the Alt. Tool button is hidden. StartPage 8 still opens its page,
                // but the button stays invisible.
                bnAltTool.Visible = false;
            }
            // The databases must be loaded before the start page is opened, because the project,
            // cut data, sensors and machine pages receive these references in their handlers.
            MachineDB = new MachineDatabase();
            MachineDB.Load(Prefs.MachineFilename);
            HolderDB = new HolderDatabase();
            HolderDB.Load(Prefs.HolderFilename);
            ToolDB = new ToolDatabase();
            ToolDB.Load(Prefs.ToolFilename);
            MaterialDB = new MaterialDatabase();
            MaterialDB.Load(Prefs.MaterialFilename);
            SensorDB = new SensorDatabase();
            SensorDB.Load(Prefs.SensorFilename);

            // These are separate ifs rather than else-ifs, but StartPage holds a single value, so
            // at most one matches. Each handler calls CloseForm first, and with Pop still null
            // that call only resets the button colours and returns 0.
            if (StartPage == 0)
            {
                bnSetup_Click(null, null);
            }
            if (StartPage == 1)
            {
                bnSensors_Click(null, null);
            }
            if (StartPage == 2)
            {
                bnMeasure_Click(null, null);
            }
            if (StartPage == 3)
            {
                bnPlotLimits_Click(null, null);
            }
            if (StartPage == 4)
            {
                bnCutData_Click(null, null);
            }
            if (StartPage == 5)
            {
                bnStability_Click(null, null);
            }
            if (StartPage == 6)
            {
                bnMachine_Click(null, null);
            }
            if (StartPage == 7)
            {
                bnConditions_Click(null, null);
            }
            if (StartPage == 8)
            {
                bnAltTool_Click(null, null);
            }
            // The else belongs only to this last test, so for every StartPage other than 9 the
            // Advanced button is hidden. Ctrl+A, handled in KeyDown, shows it again.
            if (StartPage == 9)
            {
                bnAdvanced_Click(null, null);
            }
            else
            {
                bnAdvanced.Visible = false;
            }

            // Tooltips are set for five of the page buttons only.
            tTip.SetToolTip(bnSetup, "Enter database and other documentation.");
            tTip.SetToolTip(bnSensors, "Select sensors and measurement bandwidth.");
            tTip.SetToolTip(bnMeasure, "Specify which direction to measure/enable and which to display/make active.");
            tTip.SetToolTip(bnPlotLimits, "Decide whether to autoscale or lock/fix plot extents.");
            tTip.SetToolTip(bnAdvanced, "Do not set anything.  Consult manufacturer if needed.");
            // Balloons 0 disables every tooltip of this form. Any other value keeps them active.
            if (Balloons == 0)
            {
                tTip.Active = false;
            }
            else
            {
                tTip.Active = true;
            }
        }
//-----------------------------------------------------------------------------

        private void bnSetup_Click(object sender, EventArgs e)
        {
            // The open page must close first. A nonzero result means its validation failed, so
            // that page stays open and no new one is built. Every page button follows this same
            // pattern.
            if (CloseForm(true, true) != 0)
            {
                return;
            }
            // Highlights the active page button. CloseForm sets all of them back to LightGray.
            bnSetup.BackColor = Color.SkyBlue;

            DlgMillSetup P = new DlgMillSetup();
            P.Prefs = Prefs;
            P.DC = DataCollector;
            P.LicenseSBIR = DravevexParent.LicenseSBIR;
            P.MetricUnits = Prefs.MetricUnits;
            P.Filename = Filename;
            P.FullFilename = FullFilename;
            // Parameter objects are copied into the page's own instances, so edits stay local
            // until CloseForm copies them back. Adapters and the databases are shared by reference
            // instead.
            P.DravevexP.Copy(DravevexP);
            P.MP.Copy(MP);
            P.MatP.Copy(MatP);
            P.TP.Copy(TP);
            P.HP.Copy(HP);
            P.Adapters = Adapters;

            P.MachineDB = MachineDB;
            P.MaterialDB = MaterialDB;
            P.ToolDB = ToolDB;
            P.HolderDB = HolderDB;

            // The page's tooltip follows the same Balloons rule as this form.
            if (Balloons == 0)
            {
                P.tTip1.Active = false;
            }
            else
            {
                P.tTip1.Active = true;
            }
            // In data-collector mode the machine type cannot be changed on this page.
            if (DataCollector == 1)
            {
                P.cbMachineType.Enabled = false;
            }

            // Pop must be set before OpenForm, which positions it and adds it to the dialog.
            Pop = P;
            OpenForm();
        }
//-----------------------------------------------------------------------------

        private void bnSensors_Click(object sender, EventArgs e)
        {
            if (CloseForm(true, true) != 0)
            {
                return;
            }
            bnSensors.BackColor = Color.SkyBlue;

            DlgMillSensors P = new DlgMillSensors();
            int i;
            // The page gets copies of DravevexP and all six channels. CloseForm copies them back
            // and compares each channel's sensors.
            P.DravevexP.Copy(DravevexP);
            for (i = 0; i < 6; i++)
            {
                P.Channel[i].Copy(Channel[i]);
            }
            // The sensor database is shared by reference.
            P.SensorDB = SensorDB;
            P.DataCollector = DataCollector;
            Pop = P;
            OpenForm();
        }
//-----------------------------------------------------------------------------

        private void bnMeasure_Click(object sender, EventArgs e)
        {
            int i;
            if (CloseForm(true, true) != 0)
            {
                return;
            }
            bnMeasure.BackColor = Color.SkyBlue;

            // Selects the measurement page by machine type: 1 turning, 2 boring, 3 receptance, 4
            // small tool, 5 milling, 6 and 8 plunge, 10 blade. Any other value, such as 0, 7 or 9,
            // goes to the default branch. CloseForm matches pages by exact type, so each page
            // class used here needs its own read-back block there.
            switch (DravevexP.MachineType)
            {
                case 1:

                    DlgTurnMeasure P1 = new DlgTurnMeasure();
                    P1.DravevexP.Copy(DravevexP);
                    P1.CP.Copy(CP);
                    P1.TP.Copy(TP);
                    for (i = 0; i < 6; i++)
                    {
                        P1.Channel[i].Copy(Channel[i]);
                    }
                    Pop = P1;
                    break;

                case 2:

                    DlgBoreMeasure P2 = new DlgBoreMeasure();
                    P2.DravevexP.Copy(DravevexP);
                    P2.CP.Copy(CP);
                    P2.TP.Copy(TP);
                    for (i = 0; i < 6; i++)
                    {
                        P2.Channel[i].Copy(Channel[i]);
                    }
                    Pop = P2;
                    break;

                case 3:

                    // The receptance page gets its own copy of Prefs. CloseForm reads back only
                    // DravevexP and the channels, so Prefs edits made on this page are not kept.
                    DlgReceptanceMeasure P3 = new DlgReceptanceMeasure();
                    P3.DravevexP.Copy(DravevexP);
                    P3.Prefs.Copy(Prefs);
                    for (i = 0; i < 6; i++)
                    {
                        P3.Channel[i].Copy(Channel[i]);
                    }
                    P3.DataCollector = DataCollector;
                    Pop = P3;
                    break;

                case 4:

                    DlgSmallToolMeasure P4 = new DlgSmallToolMeasure();
                    P4.DravevexP.Copy(DravevexP);
                    for (i = 0; i < 6; i++)
                    {
                        P4.Channel[i].Copy(Channel[i]);
                    }
                    Pop = P4;
                    break;

                case 5:

                    // Unlike the default branch, the milling page for type 5 gets no Prefs copy.
                    DlgMillMeasure P5 = new DlgMillMeasure();
                    P5.DravevexP.Copy(DravevexP);
                    P5.SP.Copy(SP);
                    for (i = 0; i < 6; i++)
                    {
                        P5.Channel[i].Copy(Channel[i]);
                    }
                    P5.DataCollector = DataCollector;
                    Pop = P5;
                    break;

                case 6:

                    DlgPlungeMeasure P6 = new DlgPlungeMeasure();
                    P6.DravevexP.Copy(DravevexP);
                    P6.CP.Copy(CP);
                    P6.TP.Copy(TP);
                    for (i = 0; i < 6; i++)
                    {
                        P6.Channel[i].Copy(Channel[i]);
                    }
                    Pop = P6;
                    break;

                // Type 8 uses the same plunge page as type 6, and the same read-back block.
                case 8:

                    DlgPlungeMeasure P8 = new DlgPlungeMeasure();
                    P8.DravevexP.Copy(DravevexP);
                    P8.CP.Copy(CP);
                    P8.TP.Copy(TP);
                    for (i = 0; i < 6; i++)
                    {
                        P8.Channel[i].Copy(Channel[i]);
                    }
                    Pop = P8;
                    break;

                case 10:

                    DlgBladeMeasure P10 = new DlgBladeMeasure();
                    P10.DravevexP.Copy(DravevexP);
                    P10.CP.Copy(CP);
                    P10.TP.Copy(TP);
                    for (i = 0; i < 6; i++)
                    {
                        P10.Channel[i].Copy(Channel[i]);
                    }
                    Pop = P10;
                    break;

                default:

                    // Default branch: in data-collector mode with DcCrossEnable equal to 1 the
                    // receptance page is used. Otherwise the milling page is used, and it also
                    // gets a Prefs copy.
                    if (DataCollector == 1 && Prefs.DcCrossEnable == 1)
                    {
                        DlgReceptanceMeasure PR = new DlgReceptanceMeasure();
                        PR.DravevexP.Copy(DravevexP);
                        PR.Prefs.Copy(Prefs);
                        for (i = 0; i < 6; i++)
                        {
                            PR.Channel[i].Copy(Channel[i]);
                        }
                        PR.DataCollector = DataCollector;
                        Pop = PR;
                    }
                    else
                    {
                        DlgMillMeasure P0 = new DlgMillMeasure();
                        P0.DravevexP.Copy(DravevexP);
                        P0.SP.Copy(SP);
                        P0.Prefs.Copy(Prefs);
                        for (i = 0; i < 6; i++)
                        {
                            P0.Channel[i].Copy(Channel[i]);
                        }
                        P0.DataCollector = DataCollector;
                        Pop = P0;
                    }
                    break;
            }
            OpenForm();
        }
//-----------------------------------------------------------------------------

        private void bnPlotLimits_Click(object sender, EventArgs e)
        {
            if (CloseForm(true, true) != 0)
            {
                return;
            }
            bnPlotLimits.BackColor = Color.SkyBlue;

            DlgMillPlotLimits P = new DlgMillPlotLimits();
            P.DravevexP.Copy(DravevexP);
            // PlotRange is handed over by reference, not copied. Range edits on this page
            // therefore act on the dialog's own array and Cancel does not restore them; CloseForm
            // reads back only DravevexP from this page.
            P.PlotRange = PlotRange;
            // The plot-range page receives the owner form itself.
            P.DravevexParent = DravevexParent;
            Pop = P;
            OpenForm();
        }

//-----------------------------------------------------------------------------

        private void bnCutData_Click(object sender, EventArgs e)
        {
            if (CloseForm(true, true) != 0)
            {
                return;
            }
            bnCutData.BackColor = Color.SkyBlue;

            // Cut data pages by machine type: 1 turning, 2 boring, 5 DlgHelCutData, 6 plunge.
            // Every other type, including 3, 4, 8 and 10, uses the milling cut data page. Each
            // page's CP and TP are compared and copied back in CloseForm.
            switch (DravevexP.MachineType)
            {
                case 1:
                    DlgTurnCutData P1 = new DlgTurnCutData();
                    // Metric units is a value copied from Prefs when the page opens.
                    P1.MetricUnits = Prefs.MetricUnits;
                    P1.CP.Copy(CP);
                    P1.TP.Copy(TP);
                    // The tool database is shared, not copied.
                    P1.ToolDB = ToolDB;
                    Pop = P1;
                    break;

                case 2:
                    DlgBoreCutData P2 = new DlgBoreCutData();
                    P2.MetricUnits = Prefs.MetricUnits;
                    P2.CP.Copy(CP);
                    P2.TP.Copy(TP);
                    P2.ToolDB = ToolDB;
                    Pop = P2;
                    break;

                case 5:
                    DlgHelCutData P3 = new DlgHelCutData();
                    P3.MetricUnits = Prefs.MetricUnits;
                    P3.CP.Copy(CP);
                    P3.TP.Copy(TP);
                    P3.ToolDB = ToolDB;
                    Pop = P3;
                    break;

                case 6:
                    DlgPlungeCutData P4 = new DlgPlungeCutData();
                    P4.MetricUnits = Prefs.MetricUnits;
                    P4.CP.Copy(CP);
                    P4.TP.Copy(TP);
                    P4.ToolDB = ToolDB;
                    Pop = P4;
                    break;

                default:
                    DlgMillCutData P0 = new DlgMillCutData();
                    P0.MetricUnits = Prefs.MetricUnits;
                    // This page gets DravevexP itself rather than a copy, so any change it makes to
                    // DravevexP does not wait for CloseForm and survives Cancel.
                    P0.P = DravevexP;
                    P0.CP.Copy(CP);
                    P0.TP.Copy(TP);
                    P0.ToolDB = ToolDB;
                    Pop = P0;
                    break;
            }
            OpenForm();
        }
//-----------------------------------------------------------------------------

        private void bnStability_Click(object sender, EventArgs e)
        {
            int i;
            if (CloseForm(true, true) != 0)
            {
                return;
            }
            bnStability.BackColor = Color.SkyBlue;

            // Dynamics pages by machine type: 1 turning; 2, 6, 8 and 10 boring; 3 receptance; 4
            // and 5 milling. Any other value uses the receptance page, built exactly as in case 3.
            switch (DravevexP.MachineType)
            {
                case 1:

                    DlgTurnStability P1 = new DlgTurnStability();
                    P1.MetricUnits = Prefs.MetricUnits;
                    P1.SP.Copy(SP);
                    for (i = 0; i < 6; i++)
                    {
                        P1.Channel[i].Copy(Channel[i]);
                    }
                    Pop = P1;
                    break;

                case 2:
                case 6:
                case 8:
                case 10:

                    DlgBoreStability P2 = new DlgBoreStability();
                    P2.MetricUnits = Prefs.MetricUnits;
                    P2.SP.Copy(SP);
                    for (i = 0; i < 6; i++)
                    {
                        P2.Channel[i].Copy(Channel[i]);
                    }
                    Pop = P2;
                    break;

                case 3:

                    DlgReceptanceStability P3 = new DlgReceptanceStability();
                    // Prefs and Adapters are shared by reference here, while SP, holder, tool and
                    // channels are copied.
                    P3.Prefs = Prefs;
                    P3.LicenseSBIR = DravevexParent.LicenseSBIR;
                    P3.SP.Copy(SP);
                    P3.Holder.Copy(HP);
                    P3.Tool.Copy(TP);
                    P3.Adapters = Adapters;
                    for (i = 0; i < 6; i++)
                    {
                        P3.Channel[i].Copy(Channel[i]);
                    }
                    Pop = P3;
                    break;

                case 4:

                    DlgMillStability P4 = new DlgMillStability();
                    P4.Prefs = Prefs;
                    // Data and CutModule are passed by reference.
                    P4.Data = Data;
                    P4.CutModule = CutModule;
                    P4.InstallYear = InstallYear;
                    P4.MetricUnits = Prefs.MetricUnits;
                    P4.NetworkDongle = Prefs.NetworkDongle;
                    P4.SP.Copy(SP);
                    // Type 4 uses the milling stability page with three of its titles relabelled.
                    // Otherwise it is set up the same as type 5.
                    P4.lbTitle0.Text = "Holder Direct";
                    P4.lbTitle2.Text = "Holder - Tool Cross";
                    P4.lbTitle4.Text = "Workpiece Direct";
                    for (i = 0; i < 6; i++)
                    {
                        P4.Channel[i].Copy(Channel[i]);
                    }
                    Pop = P4;
                    break;

                case 5:

                    DlgMillStability P5 = new DlgMillStability();
                    P5.Prefs = Prefs;
                    P5.Data = Data;
                    P5.CutModule = CutModule;
                    P5.InstallYear = InstallYear;
                    P5.MetricUnits = Prefs.MetricUnits;
                    P5.NetworkDongle = Prefs.NetworkDongle;
                    P5.SP.Copy(SP);
                    for (i = 0; i < 6; i++)
                    {
                        P5.Channel[i].Copy(Channel[i]);
                    }
                    Pop = P5;
                    break;

                default:

                    DlgReceptanceStability P0 = new DlgReceptanceStability();
                    P0.Prefs = Prefs;
                    P0.LicenseSBIR = DravevexParent.LicenseSBIR;
                    P0.SP.Copy(SP);
                    P0.Holder.Copy(HP);
                    P0.Tool.Copy(TP);
                    P0.Adapters = Adapters;
                    for (i = 0; i < 6; i++)
                    {
                        P0.Channel[i].Copy(Channel[i]);
                    }
                    Pop = P0;
                    break;
            }
            OpenForm();
        }
//-----------------------------------------------------------------------------

        private void bnMachine_Click(object sender, EventArgs e)
        {
            if (CloseForm(true, true) != 0)
            {
                return;
            }
            bnMachine.BackColor = Color.SkyBlue;

            DlgMillMachine P = new DlgMillMachine();
            // The page gets copies of DravevexP and MP. CloseForm compares MP to decide Modified.
            P.MetricUnits = Prefs.MetricUnits;
            P.DravevexP.Copy(DravevexP);
            P.MP.Copy(MP);
            // TP is shared rather than copied, so the page works on the live tool parameters.
            // CloseForm copies back only DravevexP and MP from this page.
            P.TP = TP;
            // The machine database is shared by reference.
            P.MachineDB = MachineDB;
            Pop = P;
            OpenForm();
        }
//-----------------------------------------------------------------------------

        private void bnAdvanced_Click(object sender, EventArgs e)
        {
            // CloseForm reads back DravevexP, SP and the channels from this page. The HP and TP
            // copies given to it are not read back.
            if (CloseForm(true, true) != 0)
            {
                return;
            }
            bnAdvanced.BackColor = Color.SkyBlue;

            DlgMillAdvanced P = new DlgMillAdvanced();
            int i;
            P.MetricUnits = Prefs.MetricUnits;
            P.DravevexP.Copy(DravevexP);
            P.SP.Copy(SP);
            P.HP.Copy(HP);
            P.TP.Copy(TP);
            // The owner's license value is passed through.
            P.LicenseSBIR = DravevexParent.LicenseSBIR;
            for (i = 0; i < 6; i++)
            {
                P.Channel[i].Copy(Channel[i]);
            }
            Pop = P;
            OpenForm();
        }

//-----------------------------------------------------------------------------

        private void bnConditions_Click(object sender, EventArgs e)
        {
            if (CloseForm(true, true) != 0)
            {
                return;
            }
            bnConditions.BackColor = Color.SkyBlue;

            DlgMillConditions P = new DlgMillConditions();
            P.DravevexP.Copy(DravevexP);
            // Tool and Cut are the live TP and CP objects. Only DravevexP is copied back from this
            // page, and only after validation.
            P.Tool = TP;
            P.Cut = CP;
            P.MetricUnits = Prefs.MetricUnits;
            // The data-collector value is passed as DC.
            P.DC = DataCollector;
            Pop = P;
            OpenForm();
        }

//-----------------------------------------------------------------------------

        private void bnAltTool_Click(object sender, EventArgs e)
        {
            if (CloseForm(true, true) != 0)
            {
                return;
            }
            bnAltTool.BackColor = Color.SkyBlue;

            // Only DravevexP is copied in, and CloseForm copies it back only after the page
            // validates.
            DlgMillAltTool P = new DlgMillAltTool();
            P.DravevexP.Copy(DravevexP);
            P.DC = DataCollector;
            Pop = P;
            OpenForm();
        }


//-----------------------------------------------------------------------------

        private int CloseForm(bool ReadData, bool RemovePop)
        {
            // Returns 0 on success and -1 when a project, conditions or alt. tool page fails
            // validation. In that case the page stays open and the button colours are not reset.
            // With Pop null only the colours are reset. ReadData false, used by Cancel, skips all
            // reading. RemovePop false, used by Apply, keeps the page open.
            if (Pop != null)
            {
                if (ReadData)
                {
                    // These flags are raised whenever a page is read, even if nothing changed and
                    // even if validation below then fails.
                    DravevexParent.NeedToCalcRC    = true;
                    DravevexParent.NeedToCalcLobes = true;
                    DravevexParent.NeedToCalcRentero = true;
                    // GetType() == typeof matches the exact class only, so a subclass of a page
                    // would match no block. The blocks are separate ifs, but at most one can match
                    // a given Pop.
                    if (Pop.GetType() == typeof(DlgMillSetup))
                    {
                        DlgMillSetup Temp = (DlgMillSetup)Pop;
                        // Validation runs before anything is copied. A nonzero result leaves every
                        // field of this form unchanged.
                        if (Temp.ValidateInput() != 0)
                        {
                            return -1;
                        }
                        Filename = Temp.Filename;
                        // Any Compare result other than 3 counts as a change and sets Modified.
                        // Each comparison runs before the copy, so it sees old against new values.
                        // DravevexP is not compared, so a change only to it does not set Modified.
                        if (MP.Compare(Temp.MP) != 3)
                        {
                            Modified = 1;
                        }
                        if (MatP.Compare(Temp.MatP) != 3)
                        {
                            Modified = 1;
                        }
                        if (TP.Compare(Temp.TP) != 3)
                        {
                            Modified = 1;
                        }
                        if (HP.Compare(Temp.HP) != 3)
                        {
                            Modified = 1;
                        }
                        DravevexP.Copy(Temp.DravevexP);
                        MP.Copy(Temp.MP);
                        MatP.Copy(Temp.MatP);
                        TP.Copy(Temp.TP);
                        HP.Copy(Temp.HP);
                    }
                    if (Pop.GetType() == typeof(DlgMillSensors))
                    {
                        DlgMillSensors Temp = (DlgMillSensors)Pop;
                        int i;
                        // Get pulls the page's control values into its parameter objects and has
                        // to run before those objects are copied.
                        Temp.Get();
                        DravevexP.Copy(Temp.DravevexP);
                        for (i = 0; i < 6; i++)
                        {
                            // For each channel only the stimulus and response sensors are
                            // compared. Other channel changes are copied without setting Modified.
                            if (Channel[i].StimSensor.Compare(Temp.Channel[i].StimSensor) != 3)
                            {
                                Modified = 1;
                            }
                            if (Channel[i].RespSensor.Compare(Temp.Channel[i].RespSensor) != 3)
                            {
                                Modified = 1;
                            }
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    if (Pop.GetType() == typeof(DlgMillMeasure))
                    {
                        DlgMillMeasure Temp = (DlgMillMeasure)Pop;
                        int i;
                        Temp.Get();
                        DravevexP.Copy(Temp.DravevexP);
                        SP.Copy(Temp.SP);
                        for (i = 0; i < 6; i++)
                        {
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    if (Pop.GetType() == typeof(DlgTurnMeasure))
                    {
                        DlgTurnMeasure Temp = (DlgTurnMeasure)Pop;
                        int i;
                        Temp.Get();
                        DravevexP.Copy(Temp.DravevexP);
                        CP.Copy(Temp.CP);
                        for (i = 0; i < 6; i++)
                        {
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    if (Pop.GetType() == typeof(DlgBoreMeasure))
                    {
                        DlgBoreMeasure Temp = (DlgBoreMeasure)Pop;
                        int i;
                        Temp.Get();
                        DravevexP.Copy(Temp.DravevexP);
                        CP.Copy(Temp.CP);
                        for (i = 0; i < 6; i++)
                        {
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    if (Pop.GetType() == typeof(DlgReceptanceMeasure))
                    {
                        DlgReceptanceMeasure Temp = (DlgReceptanceMeasure)Pop;
                        int i;
                        Temp.Get();
                        DravevexP.Copy(Temp.DravevexP);
                        for (i = 0; i < 6; i++)
                        {
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    if (Pop.GetType() == typeof(DlgSmallToolMeasure))
                    {
                        DlgSmallToolMeasure Temp = (DlgSmallToolMeasure)Pop;
                        int i;
                        Temp.Get();
                        DravevexP.Copy(Temp.DravevexP);
                        for (i = 0; i < 6; i++)
                        {
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    if (Pop.GetType() == typeof(DlgPlungeMeasure))
                    {
                        DlgPlungeMeasure Temp = (DlgPlungeMeasure)Pop;
                        int i;
                        Temp.Get();
                        DravevexP.Copy(Temp.DravevexP);
                        CP.Copy(Temp.CP);
                        for (i = 0; i < 6; i++)
                        {
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    if (Pop.GetType() == typeof(DlgBladeMeasure))
                    {
                        DlgBladeMeasure Temp = (DlgBladeMeasure)Pop;
                        int i;
                        Temp.Get();
                        DravevexP.Copy(Temp.DravevexP);
                        CP.Copy(Temp.CP);
                        for (i = 0; i < 6; i++)
                        {
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    if (Pop.GetType() == typeof(DlgMillPlotLimits))
                    {
                        DlgMillPlotLimits Temp = (DlgMillPlotLimits)Pop;
                        Temp.Get();
                        DravevexP.Copy(Temp.DravevexP);
                    }
                    if (Pop.GetType() == typeof(DlgMillCutData))
                    {
                        DlgMillCutData Temp = (DlgMillCutData)Pop;
                        Temp.Get();
                        // The cut data pages set Modified when CP or TP differ. The milling cut
                        // data page was given DravevexP itself, so nothing needs copying back for
                        // it.
                        if (CP.Compare(Temp.CP) != 3)
                        {
                            Modified = 1;
                        }
                        if (TP.Compare(Temp.TP) != 3)
                        {
                            Modified = 1;
                        }
                        CP.Copy(Temp.CP);
                        TP.Copy(Temp.TP);
                    }
                    if (Pop.GetType() == typeof(DlgTurnCutData))
                    {
                        DlgTurnCutData Temp = (DlgTurnCutData)Pop;
                        Temp.Get();
                        if (CP.Compare(Temp.CP) != 3)
                        {
                            Modified = 1;
                        }
                        if (TP.Compare(Temp.TP) != 3)
                        {
                            Modified = 1;
                        }
                        CP.Copy(Temp.CP);
                        TP.Copy(Temp.TP);
                    }
                    if (Pop.GetType() == typeof(DlgBoreCutData))
                    {
                        DlgBoreCutData Temp = (DlgBoreCutData)Pop;
                        Temp.Get();
                        if (CP.Compare(Temp.CP) != 3)
                        {
                            Modified = 1;
                        }
                        if (TP.Compare(Temp.TP) != 3)
                        {
                            Modified = 1;
                        }
                        CP.Copy(Temp.CP);
                        TP.Copy(Temp.TP);
                    }
                    if (Pop.GetType() == typeof(DlgHelCutData))
                    {
                        DlgHelCutData Temp = (DlgHelCutData)Pop;
                        Temp.Get();
                        if (CP.Compare(Temp.CP) != 3)
                        {
                            Modified = 1;
                        }
                        if (TP.Compare(Temp.TP) != 3)
                        {
                            Modified = 1;
                        }
                        CP.Copy(Temp.CP);
                        TP.Copy(Temp.TP);
                    }
                    if (Pop.GetType() == typeof(DlgPlungeCutData))
                    {
                        DlgPlungeCutData Temp = (DlgPlungeCutData)Pop;
                        Temp.Get();
                        if (CP.Compare(Temp.CP) != 3)
                        {
                            Modified = 1;
                        }
                        if (TP.Compare(Temp.TP) != 3)
                        {
                            Modified = 1;
                        }
                        CP.Copy(Temp.CP);
                        TP.Copy(Temp.TP);
                    }
                    // The stability pages copy SP and the channels without setting Modified.
                    if (Pop.GetType() == typeof(DlgMillStability))
                    {
                        DlgMillStability Temp = (DlgMillStability)Pop;
                        Temp.Get();
                        int i;
                        SP.Copy(Temp.SP);
                        for (i = 0; i < 6; i++)
                        {
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    if (Pop.GetType() == typeof(DlgTurnStability))
                    {
                        DlgTurnStability Temp = (DlgTurnStability)Pop;
                        Temp.Get();
                        int i;
                        SP.Copy(Temp.SP);
                        for (i = 0; i < 6; i++)
                        {
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    if (Pop.GetType() == typeof(DlgBoreStability))
                    {
                        DlgBoreStability Temp = (DlgBoreStability)Pop;
                        Temp.Get();
                        int i;
                        SP.Copy(Temp.SP);
                        for (i = 0; i < 6; i++)
                        {
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    if (Pop.GetType() == typeof(DlgReceptanceStability))
                    {
                        DlgReceptanceStability Temp = (DlgReceptanceStability)Pop;
                        Temp.Get();
                        // Only the tool is compared. The holder is copied back without any
                        // comparison.
                        if (TP.Compare(Temp.Tool) != 3)
                        {
                            Modified = 1;
                        }
                        int i;
                        SP.Copy(Temp.SP);
                        HP.Copy(Temp.Holder);
                        TP.Copy(Temp.Tool);
                        for (i = 0; i < 6; i++)
                        {
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    // This runs after any page is read, whatever its type: each channel with
                    // Enable equal to 0 gets its SP.RelFRF entry set to 0. For example, closing
                    // any page while channel 3 is disabled leaves RelFRF[3] at 0. RelFRF therefore
                    // needs at least six entries.
                    for (int i = 0; i < 6; i++)
                    {
                        if (Channel[i].Enable == 0)
                        {
                            SP.RelFRF[i] = 0;
                        }
                    }
                    // The machine page sets Modified only for MP differences, then copies both
                    // DravevexP and MP.
                    if (Pop.GetType() == typeof(DlgMillMachine))
                    {
                        DlgMillMachine Temp = (DlgMillMachine)Pop;
                        Temp.Get();
                        if (MP.Compare(Temp.MP) != 3)
                        {
                            Modified = 1;
                        }
                        DravevexP.Copy(Temp.DravevexP);
                        MP.Copy(Temp.MP);
                    }
                    // The advanced page copies back DravevexP, SP and the channels, with no
                    // Modified check.
                    if (Pop.GetType() == typeof(DlgMillAdvanced))
                    {
                        DlgMillAdvanced Temp = (DlgMillAdvanced)Pop;
                        Temp.Get();
                        int i;
                        DravevexP.Copy(Temp.DravevexP);
                        SP.Copy(Temp.SP);
                        for (i = 0; i < 6; i++)
                        {
                            Channel[i].Copy(Temp.Channel[i]);
                        }
                    }
                    // The Conditions and Alt. Tool pages validate before their DravevexP is copied. On
                    // failure nothing is copied and the page stays open.
                    if (Pop.GetType() == typeof(DlgMillConditions))
                    {
                        DlgMillConditions Temp = (DlgMillConditions)Pop;
                        if (Temp.ValidateInput() != 0)
                        {
                            return -1;
                        }
                        DravevexP.Copy(Temp.DravevexP);
                    }
                    if (Pop.GetType() == typeof(DlgMillAltTool))
                    {
                        DlgMillAltTool Temp = (DlgMillAltTool)Pop;
                        if (Temp.ValidateInput() != 0)
                        {
                            return -1;
                        }
                        DravevexP.Copy(Temp.DravevexP);
                    }
                }
                // The page is taken off the form and disposed, and Pop is cleared so the next
                // handler can open a new one. With RemovePop false it stays as Pop and remains
                // visible.
                if (RemovePop)
                {
                    this.Controls.Remove(Pop);
                    Pop.Dispose();
                    Pop = null;
                }
            }
            // Every page button goes back to LightGray. After Apply this also clears the highlight
            // of the page that is still open.
            bnSetup.BackColor      = Color.LightGray;
            bnMeasure.BackColor    = Color.LightGray;
            bnSensors.BackColor    = Color.LightGray;
            bnPlotLimits.BackColor = Color.LightGray;
            bnCutData.BackColor    = Color.LightGray;
            bnStability.BackColor  = Color.LightGray;
            bnMachine.BackColor    = Color.LightGray;
            bnAdvanced.BackColor   = Color.LightGray;
            bnConditions.BackColor = Color.LightGray;
            bnAltTool.BackColor = Color.LightGray;

            return 0;
        }
//-----------------------------------------------------------------------------

        private void OpenForm()
        {
            // Places the page just under the row of 40-pixel-high buttons at y = 0. Layout is
            // suspended while it is added.
            Pop.Location = new Point(11, 38);
            this.SuspendLayout();
            this.Controls.Add(Pop);
            this.ResumeLayout(false);
            // Types 5, 8, 10 and any value without a case keep the current title, which is "DRAVEVEX
            // Setup" on first open.
            switch (DravevexP.MachineType)
            {
                case 0:
                    this.Text = "MillMax Setup for Milling";
                    break;
                case 1:
                    this.Text = "DRAVEVEX Setup for Turning";
                    break;
                case 2:
                    this.Text = "DRAVEVEX Setup for Boring";
                    break;
                case 3:
                    this.Text = "MillMax Setup for 2-Point Measurements";
                    break;
                case 4:
                    this.Text = "DRAVEVEX Setup for Small Tool Milling";
                    break;
                case 5:
                    break;
                case 6:
                    this.Text = "DRAVEVEX Setup for Plunge Milling";
                    break;
                case 7:
                    this.Text = "DRAVEVEX Setup for Trochoidal Milling";
                    break;
            }
        }
//-----------------------------------------------------------------------------

        private void bnOK_Click(object sender, EventArgs e)
        {
            // If the open page fails validation, the dialog stays open on that page.
            if (CloseForm(true, true) != 0)
            {
                return;
            }
            Close();
        }


//-----------------------------------------------------------------------------

        private void bnApply_Click(object sender, EventArgs e)
        {
            // The result is ignored, so even when validation fails the parent's current plot is
            // redrawn with the unchanged values and the page stays open.
            CloseForm(true, false);
            // Redraws the owner's current plot from the values just copied back.
            DravevexParent.ShowNewMaxPlot(DravevexParent.CurrentPlot);
        }


//-----------------------------------------------------------------------------

        private void bnCancel_Click(object sender, EventArgs e)
        {
            // ReadData false discards the open page without reading it. Values already copied back
            // by an earlier Apply or page switch, and edits to objects shared by reference,
            // remain.
            CloseForm(false, true);
            // Closes the dialog whether or not a page was open.
            Close();
        }
//-----------------------------------------------------------------------------

        private void DlgDravevexSetup_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form gets this key before the focused control. Exactly
            // Ctrl+A, with no other modifier, shows the Advanced button and opens its page.
            if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
            {
                bnAdvanced.Visible = true;
                bnAdvanced_Click(null, null);
            }
        }
//-----------------------------------------------------------------------------
    }
}
