/*
 * Hosts up to MAXGRAPHS plot panes stacked to the left of a splitter and a side tab control, and
 * holds a shared pool of MAXSERIES series that the panes refer to by number through their slots.
 * Callers set the pane count with SetGraphCount and fill series with SetSeriesName, SetSeriesLook
 * and SetSeriesData. They then attach the series to panes with GraphAddSeries, set a range with
 * GraphSetRange and call RedrawAll. UpdateTabs refills the side tabs (legend, cursor, range,
 * signal properties, FFT, modes, stability) from the active pane, and the tab handlers write back
 * into the pane state, the Modes array or the Lobe fields. Changes the host must act on go out
 * through the public events, such as StabilityUpdate after the lobe boxes are read or ModalUpdate
 * after the mode list changes. Printing and text or XML export read the same enabled series that
 * have data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace IxmeLia
{
    /// <summary>
    /// Raised through FFTLengthChanged each time SetFFTLength accepts a new entry from the FFT size
    /// list.
    /// </summary>
    public delegate void FFTLengthHandler(object sender, FFTLengthEventArgs e);

    /// <summary>
    /// Carries the pane that was active when the length changed and the new length in samples, as
    /// parsed from the chosen list item.
    /// </summary>
    public class FFTLengthEventArgs : EventArgs
    {
        public int Pane;
        public int FFTLength;
        public FFTLengthEventArgs(int P, int Length)
        {
            Pane = P;
            FFTLength = Length;
        }
    }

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
        /// Size of the series pool S, read once when the constructor allocates it; changing the
        /// field later does not resize S, so series numbers must stay below S.Length.
        /// </summary>
        public int MAXSERIES = 300;

        public int TTD;
        public int HoverFocus = 1;

        /// <summary>
        /// Index into G of the pane that the side tabs show and edit; SetGraphCount resets it to 0
        /// when the pane count drops to or below it.
        /// </summary>
        public int ActivePane;
        public int linkXAxes;
        /// <summary>
        /// Nonzero links the X axes: linked zooms in GraphSetRange, Zoom Previous and cursor moves
        /// then carry over to every pane. The constructor sets this before InitializeComponent
        /// creates ckLinkAxes, so the empty catch absorbs the checkbox access on that first call.
        /// </summary>
        public int LinkXAxes 
        {
            get
            {
                return (linkXAxes);
            }
            set
            {
                linkXAxes = value;
                try
                {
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
        /// SetUnits stores 1 for millimetre and per-tooth-in-mm unit boxes; any other value selects
        /// inches.
        /// </summary>
        public int MetricUnits = 1;

        /// <summary>
        /// Fitted modes; null counts as no modes. Handlers replace the whole array rather than
        /// resize it, and adding keeps it sorted by frequency so the list row index equals the
        /// array index.
        /// </summary>
        public ModeShape[] Modes;

        public double UncertainWidth;
        public double UncertainSpeed = 0.01;
        public double UncertainDepth = 0.2;

        /// <summary>
        /// Frequency band passed to ModalParams.QualityOfFit when UpdateModes shows the fit
        /// quality; ModalFreqMax defaults to 10000.
        /// </summary>
        public double ModalFreqMin;
        public double ModalFreqMax = 10000;
        /// <summary>
        /// The series holding the real part of the FRF the modes are fitted to (the next series holds
        /// its imaginary part); -1 takes pane 0's first series.
        /// </summary>
        public int ModalSeries = -1;

        // Lobes
        public double LobeToolDiameter = 1.0;
        /// <summary>
        /// Tooth count that FeedFactor multiplies in to turn a chip load per tooth into a
        /// per-revolution or per-minute feed; LobeToolDiameter above is the diameter that SpeedOut
        /// and SpeedIn use, read as metres.
        /// </summary>
        public double LobeToolFlutes = 1.0;
        public string LobeMaterialName = "";
        public bool LobeSweepDirs;
        public bool LobeSweepWidths;
        public int LobeSweepDirCount;
        public int LobeSweepWidthCount;

        /// <summary>
        /// Target spindle speed in rpm, stored as an integer, so a value read from an SFM or SMM
        /// box is rounded to whole rpm.
        /// </summary>
        public int LobeSpindleSpeed;

        /// <summary>
        /// Target radial width in metres; the width track shows it as ten-thousandths of
        /// LobeToolDiameter.
        /// </summary>
        public double LobeWidthOfCut;
        public string WidthLabel = "";

        /// <summary>
        /// Target axial depth in metres, shown in the unit chosen in cbLobeDepthUnits.
        /// </summary>
        public double LobeDepthOfCut;
        public string DepthLabel = "";

        /// <summary>
        /// Chip load in metres per tooth; FeedFactor converts it for display in any of the six feed
        /// units.
        /// </summary>
        public double LobeChipload;
        /// <summary>
        /// Cut direction as typed in its box; the direction track holds it in tenths.
        /// </summary>
        public double LobeMillingDir;
        /// <summary>
        /// Index into cbCutType's items; WriteToStability applies it only when it is a valid index.
        /// </summary>
        public int LobeCutType;

        // Current LOBE parameters
        public double LobeCurDepth;
        /// <summary>
        /// Current-conditions values, kept in the same units as the target fields: metres, metres
        /// per tooth and rpm.
        /// </summary>
        public double LobeCurWidth;
        public double LobeCurChipload;
        public int LobeCurSpeed;

        // Grab Dravevex
        public int DravevexMachineType;

        /// <summary>
        /// Panes from top to bottom; null until SetGraphCount runs, which is why nearly every
        /// method tests G first.
        /// </summary>
        public IxmeLiaPlotPane[] G;
        /// <summary>
        /// Shared series pool: a pane slot holds an index into it, so one series can appear in
        /// several panes and changing it changes all of them.
        /// </summary>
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
        public TextBox tbAskIxroTra;
        public Button bnAskIxroTra;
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

        /// <summary>
        /// S is fully allocated before InitializeComponent, while G stays null until SetGraphCount,
        /// so no pane exists after construction.
        /// </summary>
        public IxmeLiaPlot()
		{

            ActivePane = 0;
            LinkXAxes = 0;

            S = new MaxPlotSeries[MAXSERIES];
            for (int i=0; i < MAXSERIES; i++)
            {
                S[i] = new MaxPlotSeries();
            }

            InitializeComponent();

            // SetBackgroundColor goes through RedrawAll, whose WriteToStability call runs before
            // the G check, so the stability boxes get their first values here.
            SetBackgroundColor(Color.LightGoldenrodYellow);        
		}
        

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            base.Dispose( disposing );
		}

        // ---------- state of the plot's own controls ----------------------------------------------

        public const int MAXGRAPHS = 4;
        /// <summary>
        /// Sample count for FFT-based work; SetFFTLength replaces it with the integer text of the
        /// chosen cbFftSize item.
        /// </summary>
        public int FFTLength = 1024;
        /// <summary>
        /// Toggled between 1 and 0 by the filter button, whose caption shows the state.
        /// </summary>
        public int FilterEnabled = 1;
        /// <summary>
        /// Never negative: tbFilterWidth_Leave accepts only values of zero or more.
        /// </summary>
        public double FilterWidth;
        /// <summary>
        /// Maps each legend row to its pane slot, as the legend lists only slots that hold a
        /// series.
        /// </summary>
        private List<int> LegendSlots = new List<int>();
        /// <summary>
        /// Maps each cursor-combo row to its series number; rebuilt together with the combo in
        /// FillSeriesCombo.
        /// </summary>
        private List<int> CursorSeriesList = new List<int>();
        /// <summary>
        /// Same mapping for the signal-properties combo.
        /// </summary>
        private List<int> SigPropSeriesList = new List<int>();
        /// <summary>
        /// The text WriteBox last put into each stability box; a box whose text still equals it
        /// counts as unedited in Edited and MarkEdited.
        /// </summary>
        private Dictionary<TextBox, string> Written = new Dictionary<TextBox, string>();

        // ---------- panes and series --------------------------------------------------------------

        /// <summary>
        /// Starts a new plot of N panes (1 to MAXGRAPHS) stacked top to bottom: every pane starts
        /// empty (no series, cursor, arrow or zoom history), as each plot adds its own series.
        /// </summary>
        public void SetGraphCount(int N)
        {
            // Out-of-range counts are clamped: 0 gives one pane and 9 gives four.
            N = Math.Max(1, Math.Min(MAXGRAPHS, N));
            // Existing panes are emptied whether or not the count changes; with the same count
            // nothing more is done.
            if (G != null)
            {
                foreach (IxmeLiaPlotPane P in G)
                {
                    P.ClearAllSeries();
                    P.CursorSeries = -1;
                    P.DravevexArrowWidth = 0;
                    P.RangePrevious.Clear();
                }
                if (G.Length == N) return;
            }
            IxmeLiaPlotPane[] NewG = new IxmeLiaPlotPane[N];
            for (int i = 0; i < N; i++)
            {
                // Surviving panes are reused, so their GraphBox stays in Controls; only new panes
                // are created and added.
                if (G != null && i < G.Length) NewG[i] = G[i];
                else
                {
                    NewG[i] = new IxmeLiaPlotPane(this, i);
                    Controls.Add(NewG[i].GraphBox);
                }
            }
            if (G != null)
            {
                // Panes beyond the new count are removed from Controls and their boxes disposed.
                for (int i = N; i < G.Length; i++)
                {
                    Controls.Remove(G[i].GraphBox);
                    G[i].GraphBox.Dispose();
                }
            }
            G = NewG;
            // Keeps ActivePane a valid index into the new G.
            if (ActivePane >= N) ActivePane = 0;
            LayoutPanes();
        }

        /// <summary>
        /// Gives the panes the area left of the splitter, in equal bands.
        /// </summary>
        public void LayoutPanes()
        {
            if (G == null) return;
            int right = ClientSize.Width;
            // The panes end where the splitter begins or, failing that, where the tab control
            // begins, when that control is visible and a direct child; otherwise they take the
            // full width.
            if (splitter1.Visible && splitter1.Parent == this) right = splitter1.Left;
            else if (tabControl1.Visible && tabControl1.Parent == this) right = tabControl1.Left;
            // Integer band height: three panes in 301 pixels give 100 each with one pixel left
            // over, and each box is two pixels shorter than its band to leave a gap; Math.Max
            // keeps sizes at least 1.
            int h = ClientSize.Height / G.Length;
            for (int i = 0; i < G.Length; i++)
            {
                G[i].GraphBox.Bounds = new Rectangle(0, i * h, Math.Max(1, right), Math.Max(1, h - 2));
                G[i].GraphBox.Invalidate();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutPanes();
        }

        public void GraphAddSeries(int Pane, int Series, bool Enable, int YAxis)
        {
            // Bad pane or series numbers and calls made before SetGraphCount are ignored.
            if (G == null || Pane < 0 || Pane >= G.Length || Series < 0 || Series >= S.Length) return;
            G[Pane].AddSeries(Series, Enable, YAxis);
        }

        /// <summary>
        /// Unlike GraphAddSeries there is no range check here, so Series must be below S.Length.
        /// </summary>
        public void SetSeriesName(int Series, string Name)
        {
            S[Series].Name = Name;
        }

        public void SetSeriesLook(int Series, int LineType, Color LineColor, int LineThickness, Color FillColor)
        {
            S[Series].LineType = LineType;
            S[Series].LineColor = LineColor;
            S[Series].LineThickness = LineThickness;
            S[Series].FillColor = FillColor;
        }

        /// <summary>
        /// XData null means evenly spaced samples (X = XOffset + index * XScale); the arrays are
        /// copied, as callers fill one array for several series in turn.
        /// </summary>
        public void SetSeriesData(int Series, double[] XData, double[] YData, double XOffset, double YOffset, double XScale, double YScale)
        {
            // A null array stays null; otherwise the series keeps its own copy.
            S[Series].XData = (double[])XData?.Clone();
            S[Series].YData = (double[])YData?.Clone();
            S[Series].XOffset = XOffset;
            S[Series].YOffset = YOffset;
            S[Series].XScale = XScale;
            S[Series].YScale = YScale;
        }

        /// <summary>
        /// As above, with only the first Count points of the data (a decimated capture fills the
        /// front of its buffer).
        /// </summary>
        public void SetSeriesData(int Series, double[] XData, double[] YData, double XOffset, double YOffset, double XScale, double YScale, int Count)
        {
            // Only shortens: a Count at or above the length keeps the whole array, and a negative
            // Count gives an empty one. Array.Resize builds a new array, so the caller's buffer is
            // left as it was.
            if (YData != null && Count < YData.Length) Array.Resize(ref YData, Math.Max(0, Count));
            if (XData != null && Count < XData.Length) Array.Resize(ref XData, Math.Max(0, Count));
            SetSeriesData(Series, XData, YData, XOffset, YOffset, XScale, YScale);
        }

        /// <summary>
        /// Returns -1 for a bad pane or before any pane exists; otherwise the pane's own lookup
        /// decides.
        /// </summary>
        public int SeriesToIndex(int Pane, int Series)
        {
            if (G == null || Pane < 0 || Pane >= G.Length) return -1;
            return G[Pane].SeriesToIndex(Series);
        }

        public void ClearAllSeries()
        {
            if (G == null) return;
            for (int i = 0; i < G.Length; i++) G[i].ClearAllSeries();
        }

        public void GraphComputeRange(int Pane, out RangeStruct R)
        {
            GraphComputeRange(Pane, out R, double.MinValue, double.MaxValue);
        }

        /// <summary>
        /// The range of the pane's shown series over the points whose X lies in XLow..XHigh: X and
        /// left-axis Y over the series on axis 0, YR over those on axis 1. A flat or empty range
        /// is widened so it can be drawn. The divisions are the pane's current ones.
        /// </summary>
        public void GraphComputeRange(int Pane, out RangeStruct R, double XLow, double XHigh)
        {
            // Minimums start at MaxValue and maximums at MinValue so the first point sets both; a
            // pair no point touches stays inverted, which Widen turns into 0..1.
            R = new RangeStruct();
            R.XMin = R.YMin = R.YRMin = double.MaxValue;
            R.XMax = R.YMax = R.YRMax = double.MinValue;
            R.XDivs = 10;
            R.YDivs = 5;
            // Without a valid pane, the default divisions 10 and 5 are returned.
            if (G == null || Pane < 0 || Pane >= G.Length) return;
            IxmeLiaPlotPane P = G[Pane];
            R.XDivs = P.AxisRange.XDivs;
            R.YDivs = P.AxisRange.YDivs;
            for (int k = 0; k < IxmeLiaPlotPane.MAXSLOTS; k++)
            {
                // Empty and hidden slots are skipped.
                if (P.Ser[k] < 0 || !P.Ena[k]) continue;
                MaxPlotSeries M = S[P.Ser[k]];
                if (M.YData == null) continue;
                for (int i = 0; i < M.YData.Length; i++)
                {
                    double x = M.XValue(i), y = M.YValue(i);
                    // A NaN or infinite Y excludes the whole point, so its X does not widen the X
                    // range either.
                    if (x < XLow || x > XHigh || double.IsNaN(y) || double.IsInfinity(y)) continue;
                    R.XMin = Math.Min(R.XMin, x);
                    R.XMax = Math.Max(R.XMax, x);
                    // Axis 1 feeds the right-hand YR range; any other axis value counts as the
                    // left axis.
                    if (P.Axis[k] == 1)
                    {
                        R.YRMin = Math.Min(R.YRMin, y);
                        R.YRMax = Math.Max(R.YRMax, y);
                    }
                    else
                    {
                        R.YMin = Math.Min(R.YMin, y);
                        R.YMax = Math.Max(R.YMax, y);
                    }
                }
            }
            Widen(ref R.XMin, ref R.XMax);
            Widen(ref R.YMin, ref R.YMax);
            Widen(ref R.YRMin, ref R.YRMax);
        }

        /// <summary>
        /// An inverted pair (nothing found) becomes 0..1; a flat pair opens by 10% of its value, or
        /// by 1 around zero: 5..5 becomes 4.5..5.5, and 0..0 becomes -1..1.
        /// </summary>
        private static void Widen(ref double Min, ref double Max)
        {
            if (Min > Max)
            {
                Min = 0;
                Max = 1;
            }
            else if (Min == Max)
            {
                double d = Min == 0 ? 1 : Math.Abs(Min) * 0.1;
                Min -= d;
                Max += d;
            }
        }

        /// <summary>
        /// Mode 0 sets the pane's range and makes it its full extent (Zoom Extents, history
        /// cleared); mode 1 zooms, keeping the old range for Zoom Previous, and with the X axes
        /// linked the other panes zoom to the same X range.
        /// </summary>
        public void GraphSetRange(int Pane, int Mode, RangeStruct R)
        {
            if (G == null || Pane < 0 || Pane >= G.Length) return;
            for (int i = 0; i < G.Length; i++)
            {
                // The target pane always takes R; the other panes join only for a mode 1 zoom with
                // linked axes, keeping their own Y limits and taking R's X limits.
                if (i != Pane && (linkXAxes == 0 || Mode == 0)) continue;
                RangeStruct r = i == Pane ? R : G[i].AxisRange;
                r.XMin = R.XMin;
                r.XMax = R.XMax;
                if (Mode == 0)
                {
                    G[i].RangeExtents = r;
                    G[i].RangePrevious.Clear();
                }
                else
                {
                    // The old range is pushed before it is replaced, so Zoom Previous can pop it.
                    G[i].RangePrevious.Push(G[i].AxisRange);
                }
                G[i].AxisRange = r;
                G[i].GraphBox.Invalidate();
            }
            // The range boxes are refreshed only when the target is the active pane.
            if (Pane == ActivePane) bnGetRange_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Repaints every pane; Full also marks each pane for a full redraw and refreshes the
        /// side tabs (legend, cursor and signal series lists, range, modes).
        /// </summary>
        public void RedrawAll(bool Full)
        {
            WriteToStability(0);        // the stability tab shows the lobe settings the program set
            // WriteToStability above runs even before any pane exists; everything below needs G.
            if (G == null) return;
            if (Full)
            {
                for (int i = 0; i < G.Length; i++) G[i].RedrawAll = true;
                UpdateTabs();
            }
            else
            {
                UpdateCursorBoxes();
            }
            for (int i = 0; i < G.Length; i++) G[i].GraphBox.Invalidate();
        }

        public void SetBackgroundColor(Color C)
        {
            BackColor = C;
            RedrawAll(false);
        }

        /// <summary>
        /// Picks the number of decimals by size: 1234 gives "1234", 12.345 gives "12.35",
        /// 0.012345 gives "0.0123", 1.5E-06 gives "1.50E-006".
        /// </summary>
        public string PrintBestFormat(double V)
        {
            double a = Math.Abs(V);
            if (a == 0) return "0";
            // These strings use the current culture, the same culture that the double.TryParse
            // calls use when reading the boxes back.
            if (a >= 1000) return V.ToString("F0");
            if (a >= 100) return V.ToString("F1");
            if (a >= 1) return V.ToString("F2");
            // Decimals grow with each factor of ten below 1: 0.05 gives floor(1.30) = 1, so F4 and
            // "0.0500".
            if (a >= 0.001) return V.ToString("F" + (3 + (int)Math.Floor(-Math.Log10(a))));
            return V.ToString("E2");
        }

        // ---------- print and export --------------------------------------------------------------

        public void PrintGraph(int Pane, Rectangle R, Graphics Gr, int FontSize, int BW)
        {
            if (G == null || Pane < 0 || Pane >= G.Length) return;
            // BW is passed on as a flag that is true only for 1.
            G[Pane].Draw(Gr, R, FontSize, BW == 1);
        }

        public void PrintAllGraphs(Rectangle R, Graphics Gr)
        {
            // Prints with font size 8 and BW 0.
            PrintAllGraphs(R, Gr, 8, 0);
        }

        /// <summary>
        /// Draws every pane into R, in equal bands from top to bottom.
        /// </summary>
        public void PrintAllGraphs(Rectangle R, Graphics Gr, int FontSize, int BW)
        {
            if (G == null) return;
            // Integer band height, so leftover pixels at the bottom of R stay empty.
            int h = R.Height / G.Length;
            for (int i = 0; i < G.Length; i++)
            {
                PrintGraph(i, new Rectangle(R.X, R.Y + i * h, R.Width, h), Gr, FontSize, BW);
            }
        }

        /// <summary>
        /// Prints the right-hand panel of a pane: the names of its shown series in their colours
        /// and its cursor reading.
        /// </summary>
        public void PrintRHP(int Pane, Rectangle R, Graphics Gr, int FontSize)
        {
            if (G == null || Pane < 0 || Pane >= G.Length) return;
            IxmeLiaPlotPane P = G[Pane];
            using (Font F = new Font("Arial", FontSize))
            {
                // The line step is the font height plus 2 pixels; the title gets one and a half
                // steps.
                float y = R.Y, th = F.GetHeight(Gr) + 2;
                Gr.DrawString(P.Title, F, Brushes.Black, R.X, y);
                y += th * 1.5f;
                // A line is drawn only while it starts above R's bottom, so a long list is cut off
                // instead of spilling into the next band.
                for (int k = 0; k < IxmeLiaPlotPane.MAXSLOTS && y < R.Bottom; k++)
                {
                    if (P.Ser[k] < 0 || !P.Ena[k]) continue;
                    using (SolidBrush B = new SolidBrush(S[P.Ser[k]].LineColor))
                    {
                        Gr.FillRectangle(B, R.X, y + th / 2 - 2, 14, 4);
                    }
                    Gr.DrawString(S[P.Ser[k]].Name, F, Brushes.Black, R.X + 18, y);
                    y += th;
                }
                // The cursor line appears only when the pane has a cursor and there is still room.
                if (P.CursorIndex >= 0 && y < R.Bottom)
                {
                    Gr.DrawString("Cursor: " + PrintBestFormat(P.CursorXValue) + ", " + PrintBestFormat(P.CursorYValue), F, Brushes.Black, R.X, y + th / 2);
                }
            }
        }

        public void PrintAllRHPs(Rectangle R, Graphics Gr)
        {
            if (G == null) return;
            int h = R.Height / G.Length;
            for (int i = 0; i < G.Length; i++)
            {
                PrintRHP(i, new Rectangle(R.X, R.Y + i * h, R.Width, h), Gr, 8);
            }
        }

        /// <summary>
        /// A negative Pane means every pane; a number past the last pane gives none, so the exports
        /// then write no graphs.
        /// </summary>
        private int[] PanesFor(int Pane)
        {
            if (G == null) return new int[0];
            if (Pane >= 0) return Pane < G.Length ? new int[] { Pane } : new int[0];
            int[] all = new int[G.Length];
            for (int i = 0; i < all.Length; i++) all[i] = i;
            return all;
        }

        /// <summary>
        /// Series numbers of enabled slots that have Y data, in slot order; the exports and both
        /// series combos rely on this order and filter.
        /// </summary>
        private List<int> ShownSeries(int Pane)
        {
            List<int> l = new List<int>();
            for (int k = 0; k < IxmeLiaPlotPane.MAXSLOTS; k++)
            {
                int s = G[Pane].Ser[k];
                if (s >= 0 && G[Pane].Ena[k] && S[s].YData != null) l.Add(s);
            }
            return l;
        }

        /// <summary>
        /// Writes the shown series of one pane (Pane -1: all panes) as columns: a title line, a
        /// header of X title and series name per column pair, then one row per sample index,
        /// blank where a series is shorter.
        /// </summary>
        public void ExportAsText(int Pane, StreamWriter W, string Delim)
        {
            // Invariant culture with G8 keeps the same text on any locale; the delimiter is the
            // caller's choice.
            CultureInfo C = CultureInfo.InvariantCulture;
            foreach (int p in PanesFor(Pane))
            {
                List<int> ser = ShownSeries(p);
                W.WriteLine(G[p].Title);
                int rows = 0;
                List<string> head = new List<string>();
                foreach (int s in ser)
                {
                    head.Add(G[p].XTitle);
                    head.Add(S[s].Name);
                    // The row count is the longest shown series.
                    rows = Math.Max(rows, S[s].YData.Length);
                }
                W.WriteLine(string.Join(Delim, head.ToArray()));
                for (int i = 0; i < rows; i++)
                {
                    List<string> row = new List<string>();
                    foreach (int s in ser)
                    {
                        // A shorter series leaves both of its columns empty in the remaining rows.
                        bool has = i < S[s].YData.Length;
                        row.Add(has ? S[s].XValue(i).ToString("G8", C) : "");
                        row.Add(has ? S[s].YValue(i).ToString("G8", C) : "");
                    }
                    W.WriteLine(string.Join(Delim, row.ToArray()));
                }
                // A blank line separates one pane's block from the next.
                W.WriteLine("");
            }
            // The writer is flushed but not closed; the caller owns it.
            W.Flush();
        }

        /// <summary>
        /// Writes the shown series of one pane (Pane -1: all panes) as a PlotData element: Graph
        /// elements with their titles, Series elements with their name, and Point X/Y values.
        /// </summary>
        public void ExportAsXML(int Pane, XmlWriter W)
        {
            CultureInfo C = CultureInfo.InvariantCulture;
            // Only elements are written, with no document start, so the caller places PlotData and
            // ends the document.
            W.WriteStartElement("PlotData");
            foreach (int p in PanesFor(Pane))
            {
                W.WriteStartElement("Graph");
                W.WriteAttributeString("Title", G[p].Title);
                W.WriteAttributeString("XTitle", G[p].XTitle);
                W.WriteAttributeString("YTitle", G[p].YTitle);
                foreach (int s in ShownSeries(p))
                {
                    W.WriteStartElement("Series");
                    W.WriteAttributeString("Name", S[s].Name);
                    for (int i = 0; i < S[s].YData.Length; i++)
                    {
                        W.WriteStartElement("Point");
                        W.WriteAttributeString("X", S[s].XValue(i).ToString("G8", C));
                        W.WriteAttributeString("Y", S[s].YValue(i).ToString("G8", C));
                        W.WriteEndElement();
                    }
                    W.WriteEndElement();
                }
                W.WriteEndElement();
            }
            W.WriteEndElement();
        }

        // ---------- active pane, layout, keys -----------------------------------------------------

        /// <summary>
        /// Makes the pane that was clicked (sender: the pane or its GraphBox) the active one.
        /// </summary>
        public void MaxPlotClass_SetActivePlotPane(object sender, EventArgs e)
        {
            if (G == null) return;
            for (int i = 0; i < G.Length; i++)
            {
                // The sender may be the pane object or its GraphBox control, so both are compared.
                if (sender == G[i] || sender == G[i].GraphBox)
                {
                    if (ActivePane != i)
                    {
                        int old = ActivePane;
                        ActivePane = i;
                        // The bound check covers an ActivePane beyond the current panes; both the
                        // old and the new pane are repainted.
                        if (old < G.Length) G[old].GraphBox.Invalidate();
                        G[i].GraphBox.Invalidate();
                        UpdateTabs();
                        // Raised only on a real change; clicking the active pane again does
                        // nothing.
                        if (ActivePaneChanged != null) ActivePaneChanged(this, EventArgs.Empty);
                    }
                    return;
                }
            }
        }

        public void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            LayoutPanes();
        }

        private void MaxPlotClass_Paint(object sender, PaintEventArgs e)
        {
            if (G == null) return;
            for (int i = 0; i < G.Length; i++)
            {
                // When the control itself repaints, only panes flagged RedrawAll are invalidated.
                if (G[i].RedrawAll) G[i].GraphBox.Invalidate();
            }
        }

        /// <summary>
        /// F2, F3, F4, F9, F10 and F11 open the tab named after them (when it is shown); every
        /// function key is also passed on through FunctionKey.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // A key pressed with Shift, Ctrl or Alt falls outside this range, because modifiers
            // are OR'ed into keyData as high bits.
            if (keyData >= Keys.F1 && keyData <= Keys.F12)
            {
                bool handled = false;
                // A tab matches when its text starts with the key name and " -", for example a
                // title beginning "F3 -".
                string prefix = keyData.ToString() + " -";
                foreach (TabPage t in tabControl1.TabPages)
                {
                    if (t.Text.StartsWith(prefix))
                    {
                        tabControl1.SelectedTab = t;
                        handled = true;
                    }
                }
                // FunctionKey is raised for every plain function key, matched or not; only a
                // matched key is marked handled, so other keys still reach the base class.
                if (FunctionKey != null) FunctionKey(this, new KeyEventArgs(keyData));
                if (handled) return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage t = tabControl1.TabPages[e.Index];
            bool sel = e.Index == tabControl1.SelectedIndex;
            // The selected tab is filled white and written in blue, the others in control colour
            // and black.
            e.Graphics.FillRectangle(sel ? Brushes.White : SystemBrushes.Control, e.Bounds);
            // the tabs stand on the right edge, so their text runs top to bottom
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // The origin moves to the tab's centre and turns 90 degrees, so centred text drawn at
            // 0,0 sits in the middle of the tab; Restore removes the transform before the next
            // item.
            System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
            e.Graphics.TranslateTransform(e.Bounds.X + e.Bounds.Width / 2f, e.Bounds.Y + e.Bounds.Height / 2f);
            e.Graphics.RotateTransform(90);
            e.Graphics.DrawString(t.Text, e.Font, sel ? Brushes.Blue : Brushes.Black, 0, 0, sf);
            e.Graphics.Restore(state);
            sf.Dispose();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs refills the side tabs from the active pane, then repaints.
            UpdateTabs();
            RedrawAll(false);
        }

        private string PaneLabel()
        {
            // Empty when there is no valid active pane.
            if (G == null || ActivePane >= G.Length) return "";
            return "(" + G[ActivePane].Title + ")";
        }

        /// <summary>
        /// Fills the side tabs from the active pane.
        /// </summary>
        private void UpdateTabs()
        {
            if (G == null || ActivePane >= G.Length) return;
            IxmeLiaPlotPane P = G[ActivePane];
            string label = PaneLabel();
            // Every tab's plot label shows the same active pane title.
            lbLegendPlot.Text = lbCursorPlot.Text = lbRangePlot.Text = lbSigPropPlot.Text = lbFftPlot.Text = lbModalPlot.Text = label;

            LegendSlots.Clear();
            lbLegend.Items.Clear();
            for (int k = 0; k < IxmeLiaPlotPane.MAXSLOTS; k++)
            {
                // The legend lists every assigned slot, hidden ones included, while the combos
                // list only enabled series with data.
                if (P.Ser[k] < 0) continue;
                LegendSlots.Add(k);
                lbLegend.Items.Add(S[P.Ser[k]].Name);
            }

            // The cursor combo selects the pane's cursor series; the signal combo keeps its
            // previous series, which is read from the old list before FillSeriesCombo clears it.
            FillSeriesCombo(cbCursorSeries, CursorSeriesList, P.CursorSeriesNumber());
            FillSeriesCombo(cbSigPropSeries, SigPropSeriesList, SigPropSeriesList.Count > 0 && cbSigPropSeries.SelectedIndex >= 0 ? SigPropSeriesList[cbSigPropSeries.SelectedIndex] : -1);
            cbYRangeLog.Checked = P.YLog;
            cbXRangeLog.Checked = P.XLog;
            // The range boxes, cursor boxes, modes and signal values are refreshed in turn for the
            // new pane.
            bnGetRange_Click(this, EventArgs.Empty);
            UpdateCursorBoxes();
            UpdateModes();
            ComputeSigProp();
        }

        private void FillSeriesCombo(ComboBox Cb, List<int> List, int Select)
        {
            Cb.Items.Clear();
            List.Clear();
            foreach (int s in ShownSeries(ActivePane))
            {
                List.Add(s);
                Cb.Items.Add(S[s].Name);
            }
            // Falls back to the first entry when Select is not listed (or is -1), and to no
            // selection when the pane shows nothing.
            int i = List.IndexOf(Select);
            Cb.SelectedIndex = i >= 0 ? i : (List.Count > 0 ? 0 : -1);
        }

        // ---------- legend ------------------------------------------------------------------------

        private void lbLegend_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Row height is the font's text height plus a 4 pixel margin.
            e.ItemHeight = (int)e.Graphics.MeasureString("Xg", lbLegend.Font).Height + 4;
        }

        private void lbLegend_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= LegendSlots.Count || G == null) return;
            int slot = LegendSlots[e.Index];
            // A hidden series is drawn with a grey line and grey text.
            MaxPlotSeries M = S[G[ActivePane].Ser[slot]];
            bool on = G[ActivePane].Ena[slot];
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            using (SolidBrush B = new SolidBrush(on ? M.LineColor : Color.LightGray))
            {
                e.Graphics.FillRectangle(B, e.Bounds.X + 2, e.Bounds.Y + e.Bounds.Height / 2 - 2, 20, 4);
            }
            e.Graphics.DrawString(M.Name, e.Font, on ? Brushes.Black : Brushes.Gray, e.Bounds.X + 26, e.Bounds.Y + 2);
        }

        /// <summary>
        /// A click on a legend line shows or hides that series.
        /// </summary>
        private void lbLegend_MouseDown(object sender, MouseEventArgs e)
        {
            int i = lbLegend.IndexFromPoint(e.Location);
            if (i < 0 || i >= LegendSlots.Count || G == null) return;
            int slot = LegendSlots[i];
            // Toggles the slot; SeriesEnableUpdate lets the host react before the repaint.
            G[ActivePane].Ena[slot] = !G[ActivePane].Ena[slot];
            lbLegend.Invalidate();
            if (SeriesEnableUpdate != null) SeriesEnableUpdate(this, EventArgs.Empty);
            RedrawAll(false);
        }

        private void checkBoxLegend1_Click(object sender, EventArgs e)
        {
            RedrawAll(false);
        }

        private void ShowTraces(bool Show)
        {
            if (G == null) return;
            for (int k = 0; k < IxmeLiaPlotPane.MAXSLOTS; k++)
            {
                // Only slots that hold a series are switched.
                if (G[ActivePane].Ser[k] >= 0) G[ActivePane].Ena[k] = Show;
            }
            lbLegend.Invalidate();
            if (SeriesEnableUpdate != null) SeriesEnableUpdate(this, EventArgs.Empty);
            RedrawAll(false);
        }

        private void bnHideTraces_Click(object sender, EventArgs e)
        {
            ShowTraces(false);
        }

        private void bnShowTraces_Click(object sender, EventArgs e)
        {
            ShowTraces(true);
        }

        // ---------- cursors -----------------------------------------------------------------------

        /// <summary>
        /// Called when a pane's cursor moved: with the X axes linked the other panes' cursors go
        /// to the same X; the cursor boxes follow.
        /// </summary>
        public void CursorMoved(IxmeLiaPlotPane P)
        {
            if (linkXAxes != 0)
            {
                foreach (IxmeLiaPlotPane Q in G)
                {
                    // Other panes take the same X value through SetCursorX; nothing is passed on
                    // when P has no cursor.
                    if (Q != P && P.CursorIndex >= 0) Q.SetCursorX(P.CursorXValue);
                }
            }
            UpdateCursorBoxes();
            RedrawAll(false);
        }

        private void UpdateCursorBoxes()
        {
            // Three fixed box pairs show the cursors of panes 0 to 2 whatever the active pane, so
            // a fourth pane's cursor has no box; "-" means no cursor.
            TextBox[] X = { tbCursorX, tbCursorX2, tbCursorX3 };
            TextBox[] Y = { tbCursorY, tbCursorY2, tbCursorY3 };
            for (int i = 0; i < 3; i++)
            {
                bool has = G != null && i < G.Length && G[i].CursorIndex >= 0;
                X[i].Text = has ? PrintBestFormat(G[i].CursorXValue) : "-";
                Y[i].Text = has ? PrintBestFormat(G[i].CursorYValue) : "-";
            }
        }

        private void tbCursorX_Leave(object sender, EventArgs e)
        {
            // The sender picks the pane; the first box, or any other sender, means pane 0.
            int p = sender == tbCursorX2 ? 1 : (sender == tbCursorX3 ? 2 : 0);
            double x;
            // Text that does not parse leaves the cursor where it was.
            if (G == null || p >= G.Length || !double.TryParse(((TextBox)sender).Text, out x)) return;
            G[p].SetCursorX(x);
            CursorMoved(G[p]);
        }

        private void cbCursorSeries_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (G == null || cbCursorSeries.SelectedIndex < 0) return;
            IxmeLiaPlotPane P = G[ActivePane];
            double x = P.CursorXValue;
            // A cursor already placed keeps its X on the new series; otherwise it starts at sample
            // 0.
            bool had = P.CursorIndex >= 0;
            P.CursorSeries = CursorSeriesList[cbCursorSeries.SelectedIndex];
            if (had) P.SetCursorX(x);
            else P.SetCursorIndex(0);
            CursorMoved(P);
        }

        /// <summary>
        /// The cursor buttons: one sample left or right, ten samples, or the smallest or largest
        /// value within the visible X range.
        /// </summary>
        private void bnCursor(object sender, EventArgs e)
        {
            if (G == null) return;
            IxmeLiaPlotPane P = G[ActivePane];
            int s = P.CursorSeriesNumber();
            if (s < 0) return;
            // Without a cursor the steps count from sample 0, so one step right lands on sample 1.
            int i = Math.Max(0, P.CursorIndex);
            if (sender == bnCursorL) i -= 1;
            if (sender == bnCursorR) i += 1;
            if (sender == bnCursorLL) i -= 10;
            if (sender == bnCursorRR) i += 10;
            // Min and Max search only samples inside the visible X range; the first of equal
            // values wins, and the cursor stays put when no sample is visible.
            if (sender == bnCursorMin || sender == bnCursorMax)
            {
                MaxPlotSeries M = S[s];
                int best = -1;
                for (int k = 0; k < M.YData.Length; k++)
                {
                    double x = M.XValue(k);
                    if (x < P.AxisRange.XMin || x > P.AxisRange.XMax) continue;
                    if (best < 0 || (sender == bnCursorMax ? M.YValue(k) > M.YValue(best) : M.YValue(k) < M.YValue(best))) best = k;
                }
                if (best < 0) return;
                i = best;
            }
            P.SetCursorIndex(i);
            CursorMoved(P);
        }

        /// <summary>
        /// Moves the cursor to the next (or previous) peak: a sample larger than both neighbours.
        /// </summary>
        private void MoveToPeak(int Step)
        {
            if (G == null) return;
            IxmeLiaPlotPane P = G[ActivePane];
            int s = P.CursorSeriesNumber();
            if (s < 0) return;
            MaxPlotSeries M = S[s];
            // The search starts one step past the cursor and stops before either end, as a peak
            // needs both neighbours; with no cursor (-1) the first k is 0 or -2, so nothing moves.
            for (int k = P.CursorIndex + Step; k > 0 && k < M.YData.Length - 1; k += Step)
            {
                // Strictly above the left neighbour and at least the right: for 3,5,5,3 both
                // directions stop on the first 5, since going left the second 5 fails 5 > 5.
                if (M.YValue(k) > M.YValue(k - 1) && M.YValue(k) >= M.YValue(k + 1))
                {
                    P.SetCursorIndex(k);
                    CursorMoved(P);
                    return;
                }
            }
        }

        private void bnCursorNext_Click(object sender, EventArgs e)
        {
            MoveToPeak(1);
        }

        private void bnCursorPrev_Click(object sender, EventArgs e)
        {
            MoveToPeak(-1);
        }

        private void tbCursorHarmonics_Leave(object sender, EventArgs e)
        {
            int n;
            if (G == null) return;
            // A count below 2 or unreadable text turns the harmonic marks off (0), shown as "-".
            if (!int.TryParse(tbCursorHarmonics.Text, out n) || n < 2) n = 0;
            G[ActivePane].CursorHarmonics = n;
            tbCursorHarmonics.Text = n == 0 ? "-" : n.ToString();
            RedrawAll(false);
        }

        private void ckLinkAxes_Click(object sender, EventArgs e)
        {
            // Checking the box applies the active pane's X range to the others through a linked
            // mode 1 zoom, which pushes every pane's range onto its Zoom Previous stack.
            linkXAxes = ckLinkAxes.Checked ? 1 : 0;
            if (linkXAxes != 0 && G != null) GraphSetRange(ActivePane, 1, G[ActivePane].AxisRange);
        }

        private void cbMouseBalloon_Click(object sender, EventArgs e)
        {
            toolTipCursor.Active = cbMouseBalloon.Checked;
        }

        private void toolTipCursor_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }

        private void toolTipCursor_Popup(object sender, PopupEventArgs e)
        {
            // The balloon pops up only while its checkbox is checked.
            e.Cancel = !cbMouseBalloon.Checked;
        }

        // ---------- range -------------------------------------------------------------------------

        private void bnGetRange_Click(object sender, EventArgs e)
        {
            if (G == null || ActivePane >= G.Length) return;
            RangeStruct r = G[ActivePane].AxisRange;
            tbXRangeMin.Text = PrintBestFormat(r.XMin);
            tbXRangeMax.Text = PrintBestFormat(r.XMax);
            tbXRangeDivs.Text = r.XDivs.ToString();
            tbYRangeMin.Text = PrintBestFormat(r.YMin);
            tbYRangeMax.Text = PrintBestFormat(r.YMax);
            tbYRangeDivs.Text = r.YDivs.ToString();
            tbYRRangeMin.Text = PrintBestFormat(r.YRMin);
            tbYRRangeMax.Text = PrintBestFormat(r.YRMax);
        }

        /// <summary>
        /// Unreadable text leaves V unchanged, so a cleared box keeps its current limit.
        /// </summary>
        private static void Parse(TextBox T, ref double V)
        {
            double d;
            if (double.TryParse(T.Text, out d)) V = d;
        }

        private void bnSetRange_Click(object sender, EventArgs e)
        {
            if (G == null) return;
            RangeStruct r = G[ActivePane].AxisRange;
            // Divisions are parsed as doubles, then truncated and held at least 1: "4.7" gives 4
            // and "0" gives 1.
            double xd = r.XDivs, yd = r.YDivs;
            Parse(tbXRangeMin, ref r.XMin);
            Parse(tbXRangeMax, ref r.XMax);
            Parse(tbXRangeDivs, ref xd);
            Parse(tbYRangeMin, ref r.YMin);
            Parse(tbYRangeMax, ref r.YMax);
            Parse(tbYRangeDivs, ref yd);
            Parse(tbYRRangeMin, ref r.YRMin);
            Parse(tbYRRangeMax, ref r.YRMax);
            r.XDivs = Math.Max(1, (int)xd);
            r.YDivs = Math.Max(1, (int)yd);
            // Mode 1 keeps the old range for Zoom Previous and links the X axes when asked.
            GraphSetRange(ActivePane, 1, r);
        }

        /// <summary>
        /// The four arrow buttons pan the active pane by one division.
        /// </summary>
        private void bnRangeLeft_Click(object sender, EventArgs e)
        {
            if (G == null) return;
            RangeStruct r = G[ActivePane].AxisRange;
            // One division per click: X 0..100 in 10 divisions pans by 10; Math.Max guards zero
            // divisions. Only the left Y axis pans; YR stays.
            double dx = (r.XMax - r.XMin) / Math.Max(1, r.XDivs), dy = (r.YMax - r.YMin) / Math.Max(1, r.YDivs);
            if (sender == bnRangeLeft) { r.XMin -= dx; r.XMax -= dx; }
            if (sender == bnRangeRight) { r.XMin += dx; r.XMax += dx; }
            if (sender == bnRangeDown) { r.YMin -= dy; r.YMax -= dy; }
            if (sender == bnRangeUp) { r.YMin += dy; r.YMax += dy; }
            GraphSetRange(ActivePane, 1, r);
        }

        private void cbXRangeLog_Click(object sender, EventArgs e)
        {
            if (G == null) return;
            G[ActivePane].XLog = cbXRangeLog.Checked;
            RedrawAll(false);
        }

        private void cbYRangeLog_Click(object sender, EventArgs e)
        {
            if (G == null) return;
            G[ActivePane].YLog = cbYRangeLog.Checked;
            RedrawAll(false);
        }

        private void menuZoomExtents_Click(object sender, EventArgs e)
        {
            if (G == null) return;
            // Returns to the stored extents as a zoom, so Zoom Previous can come back from there.
            GraphSetRange(ActivePane, 1, G[ActivePane].RangeExtents);
        }

        private void menuZoomPrevious_Click(object sender, EventArgs e)
        {
            if (G == null || G[ActivePane].RangePrevious.Count == 0) return;
            // The popped range is set directly, without GraphSetRange, so nothing is pushed back;
            // with linked axes every pane takes its X limits, and the other panes' stacks stay
            // unchanged.
            RangeStruct r = G[ActivePane].RangePrevious.Pop();
            G[ActivePane].AxisRange = r;
            if (linkXAxes != 0)
            {
                foreach (IxmeLiaPlotPane Q in G)
                {
                    Q.AxisRange.XMin = r.XMin;
                    Q.AxisRange.XMax = r.XMax;
                }
            }
            bnGetRange_Click(this, EventArgs.Empty);
            RedrawAll(false);
        }

        private void menuToggleGrid_Click(object sender, EventArgs e)
        {
            if (G == null) return;
            G[ActivePane].GridLines = !G[ActivePane].GridLines;
            RedrawAll(false);
        }

        // ---------- FFT and harmonic filter -------------------------------------------------------

        private void SetFFTLength(int Item)
        {
            // Indexes off either end are ignored, so Longer at the last size and Shorter at the
            // first do nothing.
            if (Item < 0 || Item >= cbFftSize.Items.Count) return;
            cbFftSize.SelectedIndex = Item;
            // The item text must be an integer; the signal values are recomputed because the FFT
            // option depends on the length.
            FFTLength = Convert.ToInt32(cbFftSize.Items[Item].ToString());
            if (FFTLengthChanged != null) FFTLengthChanged(this, new FFTLengthEventArgs(ActivePane, FFTLength));
            ComputeSigProp();
        }

        private void cbFftSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SetFFTLength(cbFftSize.SelectedIndex);
        }

        private void bnFftLonger_Click(object sender, EventArgs e)
        {
            SetFFTLength(cbFftSize.SelectedIndex + 1);
        }

        private void bnFftShorter_Click(object sender, EventArgs e)
        {
            SetFFTLength(cbFftSize.SelectedIndex - 1);
        }

        private void bnFilter_Click(object sender, EventArgs e)
        {
            FilterEnabled = FilterEnabled == 1 ? 0 : 1;
            bnFilter.Text = FilterEnabled == 1 ? "&Filter: On" : "&Filter: Off";
            RedrawAll(false);
        }

        private void tbFilterWidth_Leave(object sender, EventArgs e)
        {
            double w;
            // Negative or unreadable input keeps the old width; the box is then rewritten with the
            // stored value either way.
            if (double.TryParse(tbFilterWidth.Text, out w) && w >= 0) FilterWidth = w;
            tbFilterWidth.Text = FilterWidth.ToString();
        }

        // ---------- signal properties -------------------------------------------------------------

        private void rbSigPropWin_Click(object sender, EventArgs e)
        {
            ComputeSigProp();
        }

        private void cbSigPropSeries_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComputeSigProp();
        }

        /// <summary>
        /// Maximum, minimum, average, RMS and peak-to-peak of the chosen series over all its data,
        /// the first FFT-length samples, or the visible X window.
        /// </summary>
        private void ComputeSigProp()
        {
            TextBox[] boxes = { tbSigMax, tbSigMin, tbSigAvg, tbSigRMS, tbSigPTP };
            foreach (TextBox t in boxes) t.Text = "-";
            if (G == null || cbSigPropSeries.SelectedIndex < 0 || cbSigPropSeries.SelectedIndex >= SigPropSeriesList.Count) return;
            MaxPlotSeries M = S[SigPropSeriesList[cbSigPropSeries.SelectedIndex]];
            RangeStruct r = G[ActivePane].AxisRange;
            // The FFT option takes the first FFTLength samples, or all of them when the series is
            // shorter; the window option also skips samples outside the visible X range.
            int n = 0, last = rbSigPropFFT.Checked ? Math.Min(FFTLength, M.YData.Length) : M.YData.Length;
            double max = double.MinValue, min = double.MaxValue, sum = 0, sum2 = 0;
            for (int i = 0; i < last; i++)
            {
                double x = M.XValue(i);
                if (rbSigPropWin.Checked && (x < r.XMin || x > r.XMax)) continue;
                double y = M.YValue(i);
                max = Math.Max(max, y);
                min = Math.Min(min, y);
                sum += y;
                // RMS is the root of the mean square: for 1, -1 and 3 it is sqrt(11/3) ≈ 1.91,
                // with average 1 and peak-to-peak 4.
                sum2 += y * y;
                n++;
            }
            // With no sample counted, every box keeps "-".
            if (n == 0) return;
            tbSigMax.Text = PrintBestFormat(max);
            tbSigMin.Text = PrintBestFormat(min);
            tbSigAvg.Text = PrintBestFormat(sum / n);
            tbSigRMS.Text = PrintBestFormat(Math.Sqrt(sum2 / n));
            tbSigPTP.Text = PrintBestFormat(max - min);
        }

        // ---------- modal fit ---------------------------------------------------------------------

        /// <summary>
        /// Lists the modes under the header's columns (frequency, stiffness, damping in percent, mass
        /// and peak flexibility 1/(2 k zeta)); a disabled mode is marked with *. Also shows the count,
        /// the static stiffness of the enabled modes in series and the quality of fit against the
        /// FRF whose real part is ModalSeries (or pane 0's first series), its imaginary part the next.
        /// </summary>
        private void UpdateModes()
        {
            int sel = lbModes.SelectedIndex;
            lbModes.Items.Clear();
            double flex = 0;
            int count = Modes == null ? 0 : Modes.Length;
            for (int m = 0; m < count; m++)
            {
                ModeShape M = Modes[m];
                // Peak flexibility of one mode: k = 1e6 N/m at zeta 0.05 gives 1/(2·1e6·0.05) =
                // 1e-5 m/N; it is 0 when either value is not positive.
                double peak = M.Stiffness > 0 && M.Damping > 0 ? 1.0 / (2.0 * M.Stiffness * M.Damping) : 0;
                lbModes.Items.Add(string.Format("{0}{1,8:F1} {2,9:G3} {3,6:F2} {4,9:G3} {5,9:G3}",
                    M.Enabled != 0 ? " " : "*", M.Frequency, M.Stiffness, M.Damping * 100.0, M.Mass, peak));
                // Enabled modes act as springs in series, so their flexibilities add: 1e6 and 4e6
                // N/m give 1/(1e-6 + 0.25e-6) = 8e5 N/m.
                if (M.Enabled != 0 && M.Stiffness > 0) flex += 1.0 / M.Stiffness;
            }
            // The old selection comes back only while it is still a valid row.
            if (sel < lbModes.Items.Count) lbModes.SelectedIndex = sel;
            lbModalCount.Text = "Modes: " + count.ToString();
            lbModalStatic.Text = "Estimated Static Stiffness:  " + (flex > 0 ? PrintBestFormat(1.0 / flex) + " N/m" : "-");
            // ModalSeries -1 falls back to pane 0's first slot; the imaginary part is the next
            // series number, so r + 1 must exist.
            int r = ModalSeries >= 0 ? ModalSeries : G == null ? -1 : G[0].Ser[0];
            // Without a real-part series the error counts as 1, which shows as 0.00%.
            double err = r < 0 || r + 1 >= S.Length ? 1 : ModalParams.QualityOfFit(ref Modes, S[r].YData, S[r + 1].YData, S[r].XScale, ModalFreqMin, ModalFreqMax);
            // The error shows as its complement in percent: 0.05 gives 95.00%.
            lbModalQuality.Text = "Quality of Fit:\r\n" + ((1.0 - err) * 100.0).ToString("F2") + "%";
        }

        private void ModesChanged()
        {
            // The mode list is rebuilt first, then the host is told through ModalUpdate, then the
            // panes repaint.
            UpdateModes();
            if (ModalUpdate != null) ModalUpdate(this, EventArgs.Empty);
            RedrawAll(false);
        }

        /// <summary>
        /// A mode at the active pane's cursor: the cursor X is its frequency and the cursor Y,
        /// read unscaled as the peak flexibility in m/N, gives its stiffness at 5% damping.
        /// </summary>
        private ModeShape ModeAtCursor(double Damping)
        {
            ModeShape M = new ModeShape();
            IxmeLiaPlotPane P = G[ActivePane];
            M.Frequency = P.CursorXValue;
            M.Damping = Damping;
            // Needs a cursor on a series, which both callers check. Cursor Y is divided by the
            // series YScale, and k comes from peak = 1/(2 k zeta): 2e-5 m/N at zeta 0.05 gives 5e5
            // N/m. A zero reading falls back to 1e7.
            double peak = Math.Abs(P.CursorYValue / S[P.CursorSeriesNumber()].YScale);
            M.Stiffness = peak > 0 ? 1.0 / (2.0 * Damping * peak) : 1.0e7;
            M.Enabled = 1;
            M.AutoCalculate = 1;
            // Search bounds lie 10% either side: a frequency of 500 gives 450 to 550.
            M.UpperBound = M.Frequency * 1.1;
            M.LowerBound = M.Frequency * 0.9;
            return M;
        }

        private void bnModalAdd_Click(object sender, EventArgs e)
        {
            if (G == null || G[ActivePane].CursorIndex < 0) return;
            List<ModeShape> l = new List<ModeShape>();
            if (Modes != null) l.AddRange(Modes);
            l.Add(ModeAtCursor(0.05));
            // Sorting by frequency keeps the list rows in the same order as Modes.
            l.Sort(delegate (ModeShape a, ModeShape b) { return a.Frequency.CompareTo(b.Frequency); });
            Modes = l.ToArray();
            ModesChanged();
        }

        private void bnModalEdit_Click(object sender, EventArgs e)
        {
            int i = lbModes.SelectedIndex;
            if (G == null || Modes == null || i < 0 || i >= Modes.Length || G[ActivePane].CursorIndex < 0) return;
            // Replaces the selected mode with one built at the cursor, keeping the old damping (or
            // 0.05 when not positive) and its on/off state.
            ModeShape M = ModeAtCursor(Modes[i].Damping > 0 ? Modes[i].Damping : 0.05);
            M.Enabled = Modes[i].Enabled;
            Modes[i] = M;
            ModesChanged();
        }

        /// <summary>
        /// Delete removes the selected mode; Delete All removes every mode.
        /// </summary>
        private void bnModalDelete_Click(object sender, EventArgs e)
        {
            if (Modes == null) return;
            if (sender == bnModalDeleteAll)
            {
                // An empty array rather than null, so the count shows 0.
                Modes = new ModeShape[0];
            }
            else
            {
                int i = lbModes.SelectedIndex;
                if (i < 0 || i >= Modes.Length) return;
                List<ModeShape> l = new List<ModeShape>(Modes);
                l.RemoveAt(i);
                Modes = l.ToArray();
            }
            ModesChanged();
        }

        /// <summary>
        /// Selecting a mode puts the active pane's cursor on its frequency.
        /// </summary>
        private void lbModes_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = lbModes.SelectedIndex;
            if (G == null || Modes == null || i < 0 || i >= Modes.Length) return;
            // CursorMoved then carries the move to linked panes and refreshes the boxes.
            G[ActivePane].SetCursorX(Modes[i].Frequency);
            CursorMoved(G[ActivePane]);
        }

        /// <summary>
        /// A right click on a mode switches it on or off.
        /// </summary>
        private void lbModes_MouseDown(object sender, MouseEventArgs e)
        {
            int i = lbModes.IndexFromPoint(e.Location);
            if (e.Button != MouseButtons.Right || Modes == null || i < 0 || i >= Modes.Length) return;
            // Flips the mode between 1 and 0; any nonzero value counts as enabled.
            Modes[i].Enabled = Modes[i].Enabled != 0 ? 0 : 1;
            ModesChanged();
        }

        /// <summary>
        /// A click on a column header sorts the modes by that column.
        /// </summary>
        private void lbModalHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (Modes == null) return;
            Comparison<ModeShape> by = delegate (ModeShape a, ModeShape b) { return a.Frequency.CompareTo(b.Frequency); };
            if (sender == lbModalHeaderMass) by = delegate (ModeShape a, ModeShape b) { return a.Mass.CompareTo(b.Mass); };
            if (sender == lbModalHeaderStiffness) by = delegate (ModeShape a, ModeShape b) { return a.Stiffness.CompareTo(b.Stiffness); };
            if (sender == lbModalHeaderDamping) by = delegate (ModeShape a, ModeShape b) { return a.Damping.CompareTo(b.Damping); };
            // The peak column sorts by k times zeta descending, which for positive values lists
            // the peak flexibility 1/(2 k zeta) from smallest to largest.
            if (sender == lbModalHeaderPeak) by = delegate (ModeShape a, ModeShape b) { return (b.Stiffness * b.Damping).CompareTo(a.Stiffness * a.Damping); };
            // Array.Sort is not stable, so modes with equal keys may change places.
            Array.Sort(Modes, by);
            ModesChanged();
        }

        private void ckShowAllModes_Click(object sender, EventArgs e)
        {
            RedrawAll(false);
        }

        // ---------- IxroTra -----------------------------------------------------------------------

        /// <summary>
        /// The question goes to the IxroTra server, which this build does not reach (see README).
        /// </summary>
        private void bnAskIxroTra_Click(object sender, EventArgs e)
        {
            // Only reports that the question was not sent; nothing else happens.
            MessageBox.Show("The question \"" + tbAskIxroTra.Text + "\" could not be sent: no IxroTra server is configured.", "Ask IxroTra");
        }

        // ---------- stability lobes ---------------------------------------------------------------

        private const double InPerM = 39.37007874015748;

        /// <summary>
        /// Sets the unit boxes to inches or millimetres (and feeds per tooth) and rewrites the
        /// stability boxes in them.
        /// </summary>
        public void SetUnits(int Metric)
        {
            MetricUnits = Metric;
            // Length boxes get index 1 (mm) or 0 (in); feed boxes get 4 (mm per tooth) or 1
            // (inches per tooth) in FeedFactor's order; speed boxes go to rpm.
            int len = Metric == 1 ? 1 : 0;
            cbLobeDepthUnits.SelectedIndex = cbLobeWidthUnits.SelectedIndex = len;
            cbLobeCurDepthUnits.SelectedIndex = cbLobeCurWidthUnits.SelectedIndex = len;
            cbLobeFeedrateUnits.SelectedIndex = cbLobeCurFeedrateUnits.SelectedIndex = Metric == 1 ? 4 : 1;
            cbLobeSpeedUnits.SelectedIndex = cbLobeCurSpeedUnits.SelectedIndex = 0;
            // This final write covers boxes whose unit index did not change, so no change handler
            // ran for them.
            WriteToStability(0);
        }

        // metres shown in the unit of the box (0 = in, 1 = mm)
        private static double LengthOut(double M, ComboBox Units)
        {
            // 0.0254 m shows as 25.4 in millimetres or 1 in inches.
            return Units.SelectedIndex == 1 ? M * 1000.0 : M * InPerM;
        }

        private static double LengthIn(double V, ComboBox Units)
        {
            return Units.SelectedIndex == 1 ? V / 1000.0 : V / InPerM;
        }

        // rpm shown as rpm, SFM or SMM at the tool diameter
        private double SpeedOut(double Rpm, ComboBox Units)
        {
            // SFM is rpm·π·D in feet: 1000 rpm with a 0.01 m tool gives 1000·π·0.3937/12 ≈ 103;
            // SMM is rpm·π·D in metres, ≈ 31.4. Other indexes show rpm.
            if (Units.SelectedIndex == 1) return Rpm * Math.PI * LobeToolDiameter * InPerM / 12.0;
            if (Units.SelectedIndex == 2) return Rpm * Math.PI * LobeToolDiameter;
            return Rpm;
        }

        private double SpeedIn(double V, ComboBox Units)
        {
            double d = Math.PI * LobeToolDiameter;
            // Reverses SpeedOut; with a diameter of zero or less, the value is kept as rpm.
            if (Units.SelectedIndex == 1 && d > 0) return V * 12.0 / (d * InPerM);
            if (Units.SelectedIndex == 2 && d > 0) return V / d;
            return V;
        }

        // chip load (metres per tooth) shown as IPM, IPT, IPR, mm/min, mm/tooth or mm/rev
        private double FeedFactor(ComboBox Units, double Rpm)
        {
            // Index -1 counts as IPM. For example, IPM at 2 flutes and 1000 rpm gives a factor of
            // 39.37·2·1000, so 0.0001 m per tooth shows as 7.87.
            int u = Math.Max(0, Units.SelectedIndex);
            double f = u < 3 ? InPerM : 1000.0;
            if (u % 3 == 0) f *= LobeToolFlutes * Rpm;
            if (u % 3 == 2) f *= LobeToolFlutes;
            return f;
        }

        private void WriteBox(TextBox T, double V)
        {
            T.Text = PrintBestFormat(V);
            // Records the text for Edited and MarkEdited and clears any yellow marking.
            Written[T] = T.Text;
            T.BackColor = SystemColors.Window;
        }

        // a box that still shows what WriteToStability wrote keeps the stored value
        private bool Edited(TextBox T, out double V)
        {
            string w;
            V = 0;
            // An edited box counts only when its text parses; otherwise the stored value stays.
            return !(Written.TryGetValue(T, out w) && w == T.Text) && double.TryParse(T.Text, out V);
        }

        /// <summary>
        /// Writes the lobe settings into the stability tab. Part 0 writes both panels, 1 only the
        /// target cutting parameters, 2 only the current conditions.
        /// </summary>
        public void WriteToStability(int Part)
        {
            if (Part != 2)
            {
                WriteBox(tbLobeSpindleSpeed, SpeedOut(LobeSpindleSpeed, cbLobeSpeedUnits));
                WriteBox(tbLobeWidthOfCut, LengthOut(LobeWidthOfCut, cbLobeWidthUnits));
                WriteBox(tbLobeDepthOfCut, LengthOut(LobeDepthOfCut, cbLobeDepthUnits));
                WriteBox(tbLobeFeedrate, LobeChipload * FeedFactor(cbLobeFeedrateUnits, LobeSpindleSpeed));
                WriteBox(tbLobeMillingDir, LobeMillingDir);
                // Direction in tenths, clamped to the track: 45.5 gives 455.
                trackLobeMillingDir.Value = Math.Max(trackLobeMillingDir.Minimum, Math.Min(trackLobeMillingDir.Maximum, (int)(LobeMillingDir * 10)));
                if (LobeToolDiameter > 0)
                {
                    // Width as ten-thousandths of the diameter: 0.005 m on a 0.01 m tool gives
                    // 5000. The track is left alone when the diameter is not positive.
                    trackLobeWidthOfCut.Value = Math.Max(trackLobeWidthOfCut.Minimum, Math.Min(trackLobeWidthOfCut.Maximum, (int)(LobeWidthOfCut / LobeToolDiameter * 10000)));
                }
                cbLobeSweepDirs.Checked = LobeSweepDirs;
                cbLobeSweepWidths.Checked = LobeSweepWidths;
                tbLobeDirSteps.Text = LobeSweepDirCount.ToString();
                tbLobeWidthSteps.Text = LobeSweepWidthCount.ToString();
                if (LobeCutType >= 0 && LobeCutType < cbCutType.Items.Count) cbCutType.SelectedIndex = LobeCutType;
                cbLobeMaterial.Text = LobeMaterialName;
            }
            if (Part != 1)
            {
                WriteBox(tbLobeCurSpeed, SpeedOut(LobeCurSpeed, cbLobeCurSpeedUnits));
                WriteBox(tbLobeCurWidth, LengthOut(LobeCurWidth, cbLobeCurWidthUnits));
                WriteBox(tbLobeCurDepth, LengthOut(LobeCurDepth, cbLobeCurDepthUnits));
                WriteBox(tbLobeCurFeedrate, LobeCurChipload * FeedFactor(cbLobeCurFeedrateUnits, LobeCurSpeed));
            }
        }

        /// <summary>
        /// Reads the edited stability boxes back into the lobe settings (in metres, rpm and
        /// metres per tooth) and passes the change on through StabilityUpdate.
        /// </summary>
        private void tbLobeDepthOfCut_Leave(object sender, EventArgs e)
        {
            double v;
            // A box is read only when its text differs from what WriteToStability wrote, so an
            // untouched box does not lose precision to its rounded display.
            if (Edited(tbLobeSpindleSpeed, out v)) LobeSpindleSpeed = (int)Math.Round(SpeedIn(v, cbLobeSpeedUnits));
            if (Edited(tbLobeWidthOfCut, out v)) LobeWidthOfCut = LengthIn(v, cbLobeWidthUnits);
            if (Edited(tbLobeDepthOfCut, out v)) LobeDepthOfCut = LengthIn(v, cbLobeDepthUnits);
            // Speed is read before the feed, so the feed uses the new speed. The factor is held
            // above 1e-12 because IPM or mm/min at 0 rpm gives a factor of 0.
            if (Edited(tbLobeFeedrate, out v)) LobeChipload = v / Math.Max(1e-12, FeedFactor(cbLobeFeedrateUnits, LobeSpindleSpeed));
            if (Edited(tbLobeMillingDir, out v)) LobeMillingDir = v;
            if (Edited(tbLobeCurSpeed, out v)) LobeCurSpeed = (int)Math.Round(SpeedIn(v, cbLobeCurSpeedUnits));
            if (Edited(tbLobeCurWidth, out v)) LobeCurWidth = LengthIn(v, cbLobeCurWidthUnits);
            if (Edited(tbLobeCurDepth, out v)) LobeCurDepth = LengthIn(v, cbLobeCurDepthUnits);
            if (Edited(tbLobeCurFeedrate, out v)) LobeCurChipload = v / Math.Max(1e-12, FeedFactor(cbLobeCurFeedrateUnits, LobeCurSpeed));
            if (cbCutType.SelectedIndex >= 0) LobeCutType = cbCutType.SelectedIndex;
            // Rewriting every box puts each value in its display format and clears the yellow
            // marks.
            WriteToStability(0);
            // Raised with the original sender, which may be a box, a track or a key handler.
            if (StabilityUpdate != null) StabilityUpdate(sender, e);
        }

        private void tbLobeParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter is consumed and reads the boxes at once, as leaving a box would.
                e.Handled = true;
                tbLobeDepthOfCut_Leave(sender, EventArgs.Empty);
            }
        }

        // an edited box shows yellow until it is read
        private void MarkEdited(object sender)
        {
            TextBox T = (TextBox)sender;
            string w;
            // Typing the written text back returns the box to the normal colour.
            T.BackColor = Written.TryGetValue(T, out w) && w == T.Text ? SystemColors.Window : Color.LightYellow;
        }

        private void tbLobeDepthOfCut_TextChanged(object sender, EventArgs e)
        {
            MarkEdited(sender);
        }

        private void tbLobeSpindleSpeed_TextChanged(object sender, EventArgs e)
        {
            MarkEdited(sender);
        }

        private void tbLobeFeedrate_TextChanged(object sender, EventArgs e)
        {
            MarkEdited(sender);
        }

        private void tbLobeWidthOfCut_TextChanged(object sender, EventArgs e)
        {
            MarkEdited(sender);
        }

        private void tbLobeMillingDir_TextChanged(object sender, EventArgs e)
        {
            MarkEdited(sender);
        }

        private void tbLobeMillingDir_Leave(object sender, EventArgs e)
        {
            tbLobeDepthOfCut_Leave(sender, e);
        }

        private void trackLobeMillingDir_Scroll(object sender, EventArgs e)
        {
            // The track value is in tenths: 455 shows as "45.5"; releasing the track then reads it
            // in.
            tbLobeMillingDir.Text = (trackLobeMillingDir.Value / 10.0).ToString("F1");
        }

        private void trackLobeMillingDir_MouseUp(object sender, MouseEventArgs e)
        {
            tbLobeDepthOfCut_Leave(sender, e);
        }

        private void trackLobeMillingDir_KeyUp(object sender, KeyEventArgs e)
        {
            tbLobeDepthOfCut_Leave(sender, e);
        }

        // the width track runs over 0.01% steps of the tool diameter
        private void trackLobeWidthOfCut_Scroll(object sender, EventArgs e)
        {
            // 5000 on a 0.01 m tool gives 0.005 m, shown as 5.00 in millimetres.
            tbLobeWidthOfCut.Text = PrintBestFormat(LengthOut(trackLobeWidthOfCut.Value / 10000.0 * LobeToolDiameter, cbLobeWidthUnits));
        }

        private void trackLobeWidthOfCut_MouseUp(object sender, MouseEventArgs e)
        {
            tbLobeDepthOfCut_Leave(sender, e);
        }

        private void trackLobeWidthOfCut_KeyUp(object sender, KeyEventArgs e)
        {
            tbLobeDepthOfCut_Leave(sender, e);
        }

        private void tbLobeDirSteps_TextChanged(object sender, EventArgs e)
        {
            int n;
            // Unreadable or non-positive counts are ignored, and the box keeps its text.
            if (int.TryParse(tbLobeDirSteps.Text, out n) && n > 0) LobeSweepDirCount = n;
        }

        private void tbLobeWidthSteps_TextChanged(object sender, EventArgs e)
        {
            int n;
            if (int.TryParse(tbLobeWidthSteps.Text, out n) && n > 0) LobeSweepWidthCount = n;
        }

        private void cbLobeSweepDirs_CheckedChanged(object sender, EventArgs e)
        {
            // The step box is enabled only while its sweep is checked.
            tbLobeDirSteps.Enabled = cbLobeSweepDirs.Checked;
        }

        private void cbLobeSweepWidths_CheckedChanged(object sender, EventArgs e)
        {
            tbLobeWidthSteps.Enabled = cbLobeSweepWidths.Checked;
        }

        /// <summary>
        /// The sweep boxes: direction and width sweeps with their step counts.
        /// </summary>
        private void rbLobeDOC_Click(object sender, EventArgs e)
        {
            // Copies both sweep checkboxes into the fields before telling the host.
            LobeSweepDirs = cbLobeSweepDirs.Checked;
            LobeSweepWidths = cbLobeSweepWidths.Checked;
            if (StabilityUpdate != null) StabilityUpdate(sender, e);
        }

        private void cbCutType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the cut type without raising StabilityUpdate.
            if (cbCutType.SelectedIndex >= 0) LobeCutType = cbCutType.SelectedIndex;
        }

        private void cbLobeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A lobe plot type change is passed on through PlotChangedUpdate.
            if (PlotChangedUpdate != null) PlotChangedUpdate(sender, e);
        }

        private void cbLobeSpeedUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Values stay in metres, rpm and metres per tooth; only their display is rewritten in
            // the new unit.
            WriteToStability(0);
        }

        private void cbLobeDepthUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteToStability(0);
        }

        private void cbLobeWidthUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteToStability(0);
        }

        private void cbLobeFeedrateUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteToStability(0);
        }

        // a click on a unit label steps its unit box on to the next unit
        private static void NextItem(ComboBox Cb)
        {
            // Steps to the next item and wraps from the last to the first; no selection (-1) goes
            // to the first.
            if (Cb.Items.Count > 0) Cb.SelectedIndex = (Cb.SelectedIndex + 1) % Cb.Items.Count;
        }

        private void label25_Click(object sender, EventArgs e)
        {
            NextItem(cbLobeSpeedUnits);
        }

        private void lbLobeDepthOfCutUnits_Click(object sender, EventArgs e)
        {
            NextItem(cbLobeDepthUnits);
        }

        private void lbLobeWidthOfCutUnits_Click(object sender, EventArgs e)
        {
            NextItem(cbLobeWidthUnits);
        }

        private void lbLobeFeedrateUnits_Click(object sender, EventArgs e)
        {
            NextItem(cbLobeFeedrateUnits);
        }

        private void lbCutType_Click(object sender, EventArgs e)
        {
            NextItem(cbCutType);
        }

        private void lbCutDirection_Click(object sender, EventArgs e)
        {
            tbLobeMillingDir.Focus();
        }

        private void lbCutDirectionUnits_Click(object sender, EventArgs e)
        {
            tbLobeMillingDir.Focus();
        }

        private void lbLobeDirSteps_Click(object sender, EventArgs e)
        {
            // The label flips its checkbox and applies it as a click would.
            cbLobeSweepDirs.Checked = !cbLobeSweepDirs.Checked;
            rbLobeDOC_Click(cbLobeSweepDirs, e);
        }

        private void lbLobeWidthSteps_Click(object sender, EventArgs e)
        {
            cbLobeSweepWidths.Checked = !cbLobeSweepWidths.Checked;
            rbLobeDOC_Click(cbLobeSweepWidths, e);
        }
    }
}
