using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	public partial class IxmeLiaPlot : System.Windows.Forms.UserControl
	{

        public event FFTMovedHandler FFTMoved;
        public event FFTLengthHandler FFTLengthChanged;
        public event EventHandler ModalUpdate;
        public event KeyEventHandler FunctionKey;
        public event EventHandler StabilityUpdate;
        public event EventHandler SeriesEnableUpdate;
        public event EventHandler PlotChangedUpdate;
        public event EventHandler ActivePaneChanged;

        /// <summary>
        /// Upper bound on the number of plot series. It sizes S once in the constructor.
        /// </summary>
        public int MAXSERIES = 300;

        public int TTD;
        /// <summary>
        /// Starts at 1 rather than the int default of 0.
        /// </summary>
        public int HoverFocus = 1;

        /// <summary>
        /// Index of the pane that is currently active. The constructor sets it to 0.
        /// </summary>
        public int ActivePane;
        /// <summary>
        /// Backing field for LinkXAxes. 0 means unlinked and any other value means linked. Writing
        /// this field directly skips the checkbox update.
        /// </summary>
        public int linkXAxes;
        public int LinkXAxes 
        {
            get
            {
                return (linkXAxes);
            }
            set
            {
                linkXAxes = value;
                // The checkbox may not exist yet when this setter runs, as during construction.
                // Any exception from it is discarded so the int field is always stored, even if
                // the checkbox stays out of step with it.
                try
                {
                    // Any nonzero value counts as linked. Reading the property back returns the
                    // raw int, so 2 stays 2 rather than becoming 1.
                    if (linkXAxes == 0)
                    {
                        ckLinkAxes.Checked = false;
                    }
                    else
                    {
                        ckLinkAxes.Checked = true;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Defaults to 1. The name suggests metric units are in use by default.
        /// </summary>
        public int MetricUnits = 1;

        public ModeShape[] Modes;

        public double UncertainWidth;
        /// <summary>
        /// Default uncertainty applied to spindle speed in the stability settings.
        /// </summary>
        public double UncertainSpeed = 0.01;
        /// <summary>
        /// Default uncertainty applied to depth of cut in the stability settings.
        /// </summary>
        public double UncertainDepth = 0.2;

        public double ModalFreqMin;
        /// <summary>
        /// The modal frequency range defaults to 0 to 10000, because ModalFreqMin is left at 0.
        /// </summary>
        public double ModalFreqMax = 10000;

        // Lobes
        public double LobeToolDiameter = 1.0;
        public double LobeToolFlutes = 1.0;
        /// <summary>
        /// Material name, initialised to an empty string rather than left null.
        /// </summary>
        public string LobeMaterialName = "";
        public bool LobeSweepDirs;
        public bool LobeSweepWidths;
        public int LobeSweepDirCount;
        public int LobeSweepWidthCount;

        public int LobeSpindleSpeed;

        public double LobeWidthOfCut;
        /// <summary>
        /// Label text for the width setting, initialised to an empty string rather than null.
        /// </summary>
        public string WidthLabel = "";

        public double LobeDepthOfCut;
        /// <summary>
        /// Label text for the depth setting, initialised to an empty string rather than null.
        /// </summary>
        public string DepthLabel = "";

        public double LobeChipload;
        public double LobeMillingDir;
        public int LobeCutType;

        // Current LOBE parameters
        public double LobeCurDepth;
        public double LobeCurWidth;
        public double LobeCurChipload;
        public int LobeCurSpeed;

        // Grab Dravevex
        public int DravevexMachineType;

        /// <summary>
        /// The plot panes are not created in this constructor, so G may be null until it is
        /// assigned elsewhere.
        /// </summary>
        public IxmeLiaPlotPane[] G;
        public MaxPlotSeries[] S;
        public TabControl tabControl1;
        public Splitter splitter1;
        public TabPage tabLegend;
        public TabPage tabRange;
        public TabPage tabCursors;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label lbRangeY2Min;
        private Label lbRangeY2Max;
        private Label label7;
        private Label lbRangeY;
        private Label lbRangeY2;
        public Button bnGetRange;
        public Button bnSetRange;
        private TextBox tbXRangeMax;
        private TextBox tbXRangeMin;
        private TextBox tbXRangeDivs;
        private TextBox tbYRangeMax;
        private TextBox tbYRangeMin;
        private TextBox tbYRangeDivs;
        private TextBox tbYRRangeMax;
        private TextBox tbYRRangeMin;
        private Label label12;
        private Label label13;
        private Label lbCursorXUnits;
        private Label lbCursorYUnits;
        private Label label16;
        public TabPage tabSigProp;
        public TabPage tabHarmonic;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private ComboBox cbCursorSeries;
        private TextBox tbCursorY;
        private TextBox tbCursorX;
        private Button bnCursorRR;
        private Button bnCursorR;
        private Button bnCursorLL;
        private Button bnCursorL;
        private Button bnCursorMin;
        private Button bnCursorMax;
        private ComboBox cbSigPropSeries;
        private TextBox tbSigPTP;
        private TextBox tbSigRMS;
        private TextBox tbSigAvg;
        private TextBox tbSigMin;
        private TextBox tbSigMax;
        public TabPage tabMain;
        public Button bnMain2;
        public Button bnMain1;
        public Button bnMain4;
        public Button bnMain3;
        public Button bnMain5;
        public Button bnMain6;
        public Label lbMain1;
        private Button bnFilter;
        private TextBox tbFilterWidth;
        private TextBox tbFilterSpeed;
        public TabPage tabFFT;
        public CheckBox checkBoxLegend1;
        public CheckBox checkBoxLegend2;
        private ListBox lbLegend;
        public TabPage tabDravevexMeas;
        public Label lbDravevexHits;
        public RadioButton rbDravevexCoherence;
        public RadioButton rbDravevexFreqResp;
        public RadioButton rbDravevexAutoSpectrum;
        public RadioButton rbDravevexFreqSpectrum;
        public CheckBox ckDravevexShowAll;
        public Label lbDravevexLabel;
        public Label lbDravevexTitle;
        public Button bnDravevexReject;
        public Button bnDravevexOK;
        public TabPage tabDravevexPractice;
        public Button bnDravevexAutoOK;
        public Label lbDravevexAutoLabel;
        public Label lbDravevexAutoTitle;
        public RadioButton rbDravevexAutoPSD;
        public RadioButton rbDravevexAutoTime;
        public Button bnMain8;
        public Button bnMain7;
        public Button bnDravevexCancel;
        public Button bnCursorNext;
        public Button bnCursorPrev;
        public Button bnMain9;
        private IContainer components;
        public ContextMenuStrip GraphMenu;
        private ToolStripMenuItem menuZoomExtents;
        private ToolStripMenuItem menuZoomPrevious;
        private ToolStripMenuItem menuToggleGrid;
        public Button bnRangeFix;
        public Button bnDravevexPractice;
        public Button bnFftLonger;
        public Button bnFftShorter;
        private Label label8;
        private Label label9;
        private CheckBox cbFftLink;
        public Label lbCursorHarmonics;
        public TextBox tbCursorHarmonics;
        private Label lbLegendPlot;
        private Label lbCursorPlot;
        private Label lbRangePlot;
        private Label lbRangeX;
        private Label lbSigPropPlot;
        private Label lbFftPlot;
        public TabPage tabModal;
        private Label lbModalPlot;
        public ListBox lbModes;
        private Label label36;
        private Label lbModalHeaderFreq;
        public Button bnModalEdit;
        public Button bnModalDelete;
        public Button bnModalAdd;
        private Label lbModalCount;
        public TabPage tabStabilityDOC;
        public ToolTip toolTipCursor;
        private CheckBox cbMouseBalloon;
        public CheckBox cbFftShow;
        private Label lbCursorYUnits3;
        private TextBox tbCursorY3;
        private Label lbCursorYUnits2;
        private TextBox tbCursorY2;
        public Label lbDravevexAutoAccel;
        public Label lbDravevexAutoHammer;
        public Label lbDravevexAutoHammer2;
        public Label label10;
        public Label label14;
        public Label lbDravevexAutoAccel2;
        public PictureBox pictureBox1;
        private ComboBox cbFftSize;
        private RadioButton rbSigPropAll;
        private RadioButton rbSigPropFFT;
        private RadioButton rbSigPropWin;
        private Label label15;
        public CheckBox cbYRangeLog;
        public CheckBox cbXRangeLog;
        private MM.ButtonAutoRepeat bnRangeLeft;
        private MM.ButtonAutoRepeat bnRangeDown;
        private MM.ButtonAutoRepeat bnRangeUp;
        private MM.ButtonAutoRepeat bnRangeRight;
        public Label lbDravevexAutoHits;
        public Label label17;
        public CheckBox cbLobeSweepDirs;
        public CheckBox cbLobeSweepWidths;
        private TextBox tbLobeWidthSteps;
        private TextBox tbLobeDirSteps;
        private Label label18;
        public TrackBar trackLobeWidthOfCut;
        public Label lbLobeWidthOfCutUnits;
        private Label lbModalStatic;
        public Label lbCutDirection;
        private Label lbLobeWidthSteps;
        private Label lbLobeDirSteps;
        private TrackBar trackLobeMillingDir;
        private Button bnHideTraces;
        private Button bnShowTraces;
        public TextBox tbAskBlueSwarf;
        public Button bnAskBlueSwarf;
        public Button bnMain10;
        private TextBox tbLobeWidthOfCut;
        public TextBox tbLobeDepthOfCut;
        public Label lbLobeDepthOfCutUnits;
        private TextBox tbLobeCurDepth;
        public Label lbLobeCurDepthUnits;
        private TextBox tbLobeCurWidth;
        public Label lbLobeCurWidthUnits;
        private TextBox tbLobeCurSpeed;
        private Label label11;
        public Button bnLobeCC;
        public TextBox tbLobeSpindleSpeed;
        private Label label25;
        public RadioButton rbModalMag;
        public RadioButton rbModalReal;
        public Button bnDefaultStyles;
        public Button bnSaveStyles;
        public Button bnModalAutoFit;
        private Label label34;
        public ComboBox cbLobeType;
        private Label lbModalHeaderStiffness;
        private Label lbModalQuality;
        private TextBox tbLobeCurFeedrate;
        public Label lbLobeCurFeedrateUnits;
        public TextBox tbLobeFeedrate;
        public Label lbLobeFeedrateUnits;
        public Button bnModalReFit;
        public Button bnModalDeleteAll;
        private Label lbModalHeaderMass;
        private Label lbModalHeaderDamping;
        public Button bnRangeAuto;
        private Label lbModalHeaderPeak;
        private Label lbCursorXUnits2;
        private TextBox tbCursorX2;
        private Label lbCursorXUnits3;
        private TextBox tbCursorX3;
        private Panel panel2;
        private Panel panel1;
        public CheckBox ckShowAllModes;
        private ComboBox cbLobeFeedrateUnits;
        private ComboBox cbLobeWidthUnits;
        private ComboBox cbLobeDepthUnits;
        private ComboBox cbLobeCurFeedrateUnits;
        private ComboBox cbLobeCurWidthUnits;
        private ComboBox cbLobeCurDepthUnits;
        public Label lbCutType;
        public ComboBox cbCutType;
        public CheckBox ckShowCCPlot;
        private ComboBox cbLobeSpeedUnits;
        private ComboBox cbLobeCurSpeedUnits;
        private CheckBox ckLinkAxes;
        private TextBox tbLobeMillingDir;
        public Label lbCutDirectionUnits;
        public Button bnCuttingParameters;
        private Panel pnCuttingParameters;
        public Button bnCurrentConditions;
        private Panel pnCurrentConditions;
        public Label label24;
        public ComboBox cbLobeMaterial;
        public RadioButton rbDravevexTimeDomain;

        public IxmeLiaPlot()
		{

            ActivePane = 0;
            // Assigning the property here, not the field, pushes the value to ckLinkAxes. The
            // checkbox does not exist until InitializeComponent runs, so that update throws and is
            // swallowed by the property's empty catch. The field still ends up 0, but the checkbox
            // keeps its designer default, not this value.
            LinkXAxes = 0;

            // The series array is filled before InitializeComponent so every slot holds a
            // MaxPlotSeries by the time designer-wired handlers can run. With MAXSERIES at 300,
            // S[0] through S[299] are never null after construction.
            S = new MaxPlotSeries[MAXSERIES];
            // The count is read from MAXSERIES at construction time. Changing the field later does
            // not resize S, so a larger value after construction would index past the end.
            for (int i=0; i < MAXSERIES; i++)
            {
                S[i] = new MaxPlotSeries();
            }

            // This creates the tabs, buttons and checkboxes declared above. Calls that touch those
            // controls, such as SetBackgroundColor, must come after it.
            InitializeComponent();

            // The background is set once at construction. A caller that wants another colour must
            // call SetBackgroundColor again after creating the control.
            SetBackgroundColor(Color.LightGoldenrodYellow);        
		}
        

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            // Only the base class disposal runs here. The components container created by the
            // designer is not disposed in this override.
            base.Dispose( disposing );
		}


    }
}
