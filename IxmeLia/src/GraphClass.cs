/*
 * Draws an interactive chart of up to 100 data series held by the parent object, using two
 * controls: an outer box that paints the frame, tick labels and titles, and an inner picture box
 * that paints the curves, grid, threshold line, FFT window and markers. The visible range lives in
 * RangeCurrent. Each SetAxisRange call pushes the old range onto a five-deep history that Zoom
 * Previous pops, and LimitCheck pulls the range back inside RangeLimit after each change. A mouse
 * press decides through MouseCaptured which feature is dragged: the zoom box, FFT window,
 * max-frequency marker or threshold line. Mouse moves then update that feature and report it to
 * the parent through its On... methods. AxisPaint with Printing 1 draws the whole chart into any
 * Graphics, optionally scaled and in black and white, and Export writes the shown series as text
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace IxmeLia {
public class GraphClass {

     // ---------- setup ---------------------------------------------------------------------------

     public GraphHarmonizer Parent;

     /// <summary>
     /// Each slot holds an index into Parent.Data or -1 for an empty slot. Painting and export walk
     /// all 100 slots in order, so slot order is the export column order, and later slots are drawn
     /// over earlier ones.
     /// </summary>
     public int []Series = new int[100];
     public int []Axis = new int[100];
     public int []Enabled = new int[100]; // 0 = hidden, 1 = shown

     public string TopTitle;
     public int GridLines; // 1 = grid lines, 0 = no grid lines

     /// <summary>
     /// RangeLimit is the box that LimitCheck clamps RangeCurrent into, and RangeExtents is the
     /// range that Zoom Extents restores.
     /// </summary>
     public RangeStruct2 RangeLimit;
     public RangeStruct2 RangeExtents;
     public RangeStruct2 RangeCurrent;
     /// <summary>
     /// History for Zoom Previous, with index 0 the most recent range and index 4 the oldest.
     /// </summary>
     public RangeStruct2 []RangePrevious = new RangeStruct2[5];

     /// <summary>
     /// Number of X tick intervals; AxisPaint draws XRangeDivs + 1 labels, and the arrow keys pan
     /// by one interval.
     /// </summary>
     public int XRangeDivs;
     public string XTitle;
     public string XFormat;

     public int YRangeDivs;
     public string YTitleL;
     public string YTitleR;
     public string YFormatL;
     public string YFormatR;

     public int CursorSeries; // -1 = no cursor
     public int CursorPosition;

     public int FilterAllowed = 0;
     public int FilterEnabled = 0;
     public double FilterWidth; // percentage
     public double FilterSpeed; // sec/div

     // FFT window, measured in number of data points
     public int FFTSeries; // -1 = no FFT window
     /// <summary>
     /// FFTStart is the data index of the window's first sample and FFTLength its number of
     /// samples. All three lengths start at 65536, so the mouse wheel cannot change the length
     /// until the caller widens FFTLengthMin and FFTLengthMax.
     /// </summary>
     public int FFTStart;
     public int FFTLength; // variable
     public int FFTLengthMin;
     public int FFTLengthMax;

     /// <summary>
     /// Revolutions per minute; GraphPaint divides it by 60 to compare it with the X values of
     /// series 2.
     /// </summary>
     public int SpindleSpeed;
     public int ToolFlutes;
     /// <summary>
     /// A negative value hides the threshold line and makes it impossible to grab.
     /// </summary>
     public double Threshold;

     /// <summary>
     /// When present, element 0 replaces Threshold at every GraphPaint, so a drag writes the new
     /// threshold back here as well.
     /// </summary>
     public double[] ThresholdValues;
     public int MaxHarmonics = 20;
     /// <summary>
     /// In Hz; GraphPaint converts it with XUnitsFromHz to end the threshold line.
     /// </summary>
     public double MaxFreq;
     public int ResHarmonics;
     public double ResFactor;
     public double ResValue;
     public double ResLobeWidth;

     public int XScaleVaries; // 0 = fixed X units; 1 = Hz, 2 = RPM, 3 = harmonic number (ButtonHScale steps through them)
     public int YLogarithmic; // 1 = logarithmic left Y axis
     public string CursorFmtString = "{0:F2}, {1:F2}"; // tooltip text: {0} = X, {1} = Y under the mouse
     public Button ButtonHScale;
     public ToolTip toolTip1;
     private int PaintBW = 0; // black and white flag of the five-argument AxisPaint

     /// <summary>
     /// The max-frequency marker can be grabbed and hovered only while this is 0.
     /// </summary>
     public int ChatterMode = -1; // -1 = no mode
     public int HarmonicFilters = 1; // 1 = harmonic filters, 0 = octavacious screening
     /// <summary>
     /// Index into Parent.Data[2], whose sample gets the ringed marker; -1 hides it.
     /// </summary>
     public int MaxFreqIndex = -1;
     /// <summary>
     /// Index into the FFTSeries data where the red playback line is drawn; -1 hides it.
     /// </summary>
     public int PlayPosition = -1;

     public GreedyBox AxisBox;
     public PictureBox GraphBox;
     public ContextMenu GraphMenu;

     public MenuItem MenuPrev;
     public MenuItem MenuExtents;
     public MenuItem MenuSeparator;
     public MenuItem MenuGrid;
     public MenuItem MenuSeparator2;
     public MenuItem MenuExport;


     /// <summary>
     /// Sets the default ranges and formats, builds both controls with GraphBox as a child of
     /// AxisBox, and wires every handler. The caller still has to place AxisBox on a form;
     /// AxisBox_Resize then lays out the inner controls.
     /// </summary>
     public GraphClass (GraphHarmonizer P) {

	  int k;

	  Parent = P;

	  // Every slot starts empty (-1), so painting and export skip all of them until the caller
	  // assigns series.
	  for (k = 0; k < 100; k++) {
	       Series [k] = -1;
	       Axis [k] = 0;
	       Enabled [k] = 0;
	  }

	  TopTitle = "Title";
	  GridLines = 1;

	  // The default range is 0..100 on every axis and is copied into the extents, the limit and
	  // all five history slots, so Zoom Previous before any zoom returns the same range.
	  RangeCurrent.XMin = 0;
	  RangeCurrent.XMax = 100;
	  RangeCurrent.YMinL = 0;
	  RangeCurrent.YMaxL = 100;
	  RangeCurrent.YMinR = 0;
	  RangeCurrent.YMaxR = 100;

	  RangeExtents = RangeCurrent;
	  RangeLimit = RangeCurrent;

	  for (k = 0; k < 5; k++) {
	       RangePrevious [k] = RangeCurrent;
	  }

	  XRangeDivs = 10;
	  XTitle = "X-Axis";
	  XFormat = "F0";

	  YRangeDivs = 5;
	  YTitleL = "Y-Axis";
	  YFormatL = "F0";
	  YTitleR = "Y-Axis";
	  YFormatR = "F0";

	  CursorSeries = -1;
	  CursorPosition = 0;

	  FilterAllowed = 0;
	  FilterEnabled = 0;
	  FilterWidth = 10;
	  FilterSpeed = 0;

	  FFTSeries = -1;
	  FFTStart = 0;
	  FFTLength = 65536;
	  FFTLengthMin = 65536;
	  FFTLengthMax = 65536;

	  // MouseCaptured 0 means no drag is in progress.
	  MouseCaptured = 0;

	  GraphBox = new PictureBox();
	  GraphBox.Name = "G1";
	  GraphBox.Text = "G1";
	  GraphBox.BorderStyle = BorderStyle.None;
	  GraphBox.Paint += GraphBox_Paint;
	  GraphBox.MouseDown += GraphBox_MouseDown;
	  GraphBox.MouseUp += GraphBox_MouseUp;
	  GraphBox.MouseMove += GraphBox_MouseMove;
	  // Hovering the plot focuses the outer box, so arrow keys and the mouse wheel reach AxisBox
	  // without a click.
	  GraphBox.MouseEnter += AxisBox_MouseEnter;

	  AxisBox = new GreedyBox();
	  AxisBox.BackColor = Color.Silver;
	  AxisBox.Resize += AxisBox_Resize;
	  AxisBox.Enter += AxisBox_Enter;
	  AxisBox.Leave += AxisBox_Leave;
	  AxisBox.MouseEnter += AxisBox_MouseEnter;
	  AxisBox.KeyDown += AxisBox_KeyDown;
	  AxisBox.Paint += AxisBox_Paint;
	  AxisBox.MouseWheel += AxisBox_MouseWheel;
	  AxisBox.Controls.AddRange (new Control [] {GraphBox});

	  ButtonHScale = new Button ();
	  ButtonHScale.BackColor = Color.Silver;
	  ButtonHScale.FlatStyle = FlatStyle.Flat;
	  ButtonHScale.Size = new Size (200, 22);
	  ButtonHScale.Click += ButtonHScale_Click;
	  AxisBox.Controls.Add (ButtonHScale);

	  toolTip1 = new ToolTip ();
	  // Zero delays make the cursor readout follow the mouse without a pause.
	  toolTip1.InitialDelay = 0;
	  toolTip1.ReshowDelay = 0;

	  MenuPrev = new MenuItem ("Zoom Previous", MenuPrev_Click);
	  MenuExtents = new MenuItem ("Zoom Extents", MenuExtents_Click);
	  MenuSeparator = new MenuItem ("-");
	  MenuGrid = new MenuItem ("Toggle Grid Lines", MenuGrid_Click);
	  MenuSeparator2 = new MenuItem ("-");
	  MenuExport = new MenuItem ("Export Data as Text", MenuExport_Click);

	  GraphMenu = new ContextMenu (new MenuItem [] { MenuPrev, MenuExtents, MenuSeparator, MenuGrid, MenuSeparator2, MenuExport });

	  GraphBox.ContextMenu = GraphMenu;
     }


     private void ButtonHScale_Click (object sender, EventArgs e) {

	  // steps the frequency axis through Hz, RPM and harmonic number; a pane with fixed units ignores the click

	  if (XScaleVaries <= 0) {
	       return;
	  }
	  // Cycles 1 → 2 → 3 → 1: for example 3 % 3 + 1 = 1 and 1 % 3 + 1 = 2.
	  XScaleVaries = XScaleVaries % 3 + 1;
	  switch (XScaleVaries) {
	  case 1: ButtonHScale.Text = "Frequency (Hz)"; break;
	  case 2: ButtonHScale.Text = "Frequency (RPM)"; break;
	  default: ButtonHScale.Text = "Harmonic Number"; break;
	  }
	  // The axis title follows the button text, then the parent is told through OnXScaleChanged
	  // and both boxes repaint.
	  XTitle = ButtonHScale.Text;
	  Parent.OnXScaleChanged (this, EventArgs.Empty);
	  AxisBox.Invalidate ();
	  GraphBox.Invalidate ();
     }


     /// <summary>
     /// Converts a frequency in Hz to the current X units: times 60 for RPM, times 60 / ToolFlutes
     /// for harmonic number, and unchanged otherwise. For example, 250 Hz with 4 flutes gives 15000
     /// in mode 2 and 3750 in mode 3. With ToolFlutes at 0, mode 3 returns Hz unchanged.
     /// </summary>
     private double XUnitsFromHz (double Hz) {
	  if (XScaleVaries == 2) {
	       return Hz * 60.0;
	  }
	  if (XScaleVaries == 3 && ToolFlutes > 0) {
	       return Hz * 60.0 / ToolFlutes;
	  }
	  return Hz;
     }


     // maps a left-axis value onto the axis scale: itself, or its base-10 logarithm when YLogarithmic is 1

     private double YAxisValue (double Y) {
	  if (YLogarithmic == 1) {
	       // The floor of 1e-30 turns zero or negative values into -30 instead of an infinite or
	       // undefined logarithm.
	       return Math.Log10 (Math.Max (Y, 1e-30));
	  }
	  return Y;
     }


     // the value under a point of GraphBox, read from the first shown series

     public string CursorText (int PixelX, int PixelY) {

	  // Pixel 0 is the left edge (XMin) and the top edge (YMaxL). For example, width 500 and range
	  // 0..100 put pixel 250 at X = 50. Math.Max(1, …) avoids dividing by zero before the box has
	  // a size.
	  double X = RangeCurrent.XMin + (double) PixelX / Math.Max (1, GraphBox.Width) * (RangeCurrent.XMax - RangeCurrent.XMin);
	  double Y = RangeCurrent.YMaxL - (double) PixelY / Math.Max (1, GraphBox.Height) * (RangeCurrent.YMaxL - RangeCurrent.YMinL);

	  // The first valid slot decides the readout: X snaps to its nearest sample, index = round((X
	  // − XOffset) / XScale) clamped to the array, and both X and Y are replaced by that sample's
	  // values. The mouse height matters only when no slot is valid.
	  for (int k = 0; k < 100; k++) {
	       int m = Series [k];
	       if (Parent.IsValidSeries (m) == 1) {
		    int i = (int) Math.Round ((X - Parent.Data [m].XOffset) / Parent.Data [m].XScale);
		    i = Math.Max (0, Math.Min (Parent.Data [m].YData.Length - 1, i));
		    X = Parent.Data [m].GetXValue (i);
		    Y = Parent.Data [m].GetYValue (i);
		    break;
	       }
	  }
	  return string.Format (CursorFmtString, X, Y);
     }


     /// <summary>
     /// Goes through SetAxisRange, so the extents view is pushed onto the history and can be undone
     /// with Zoom Previous; the current division counts are kept.
     /// </summary>
     private void MenuExtents_Click (object sender, EventArgs e) {
	  SetAxisRange (RangeExtents.XMin, RangeExtents.XMax, XRangeDivs,
		       RangeExtents.YMinL, RangeExtents.YMaxL, YRangeDivs,
		       RangeExtents.YMinR, RangeExtents.YMaxR);
	  AxisBox.Invalidate ();
	  GraphBox.Invalidate ();
     }


     /// <summary>
     /// Pops the most recent range without saving the current one. Slot 4 keeps its value after the
     /// shift, so repeated pops keep returning the oldest range.
     /// </summary>
     private void MenuPrev_Click (object sender, EventArgs e) {

	  int k;

	  RangeCurrent = RangePrevious [0];
	  for (k = 0; k < 4; k++) {
	       RangePrevious [k] = RangePrevious [k + 1];
	  }
	  LimitCheck ();
	  AxisBox.Invalidate ();
	  GraphBox.Invalidate ();
     }


     private void MenuGrid_Click (object sender, EventArgs e) {
	  if (GridLines == 1) {
	       GridLines = 0;
	  } else {
	       GridLines = 1;
	  }
	  // Only GraphBox repaints because grid lines are drawn solely by GraphPaint.
	  GraphBox.Invalidate ();
     }


     private void MenuExport_Click (object sender, EventArgs e) {
	  Export ();
     }


     /// <summary>
     /// Shows the export options dialog; radioButton3 checked selects every data point (0), and
     /// anything else selects only the visible window (1).
     /// </summary>
     public void Export () {

	  GraphExport DataExport = new GraphExport ();

	  if (DataExport.ShowDialog () != DialogResult.OK) {
	       return;
	  }

	  Export (DataExport.radioButton3.Checked ? 0 : 1);
     }


     public void Export (int Compressed) {

	  // exports each (valid) series in the current X-axis range as columns in the selected file;
	  // Compressed 0 writes all data points, otherwise only those in the visible window

	  int k, m, n, p, q, r, s;
	  double X, Y;
	  bool exportall = Compressed == 0;

	  // find the index ranges of data for each series and the maximum number of elements

	  n = 0;
	  // r1[k] is the first data index exported for slot k and is added to the row number when
	  // writing.
	  int[] r1 = new int [100];

	  for (k = 0; k < 100; k++) {
	       m = Series [k];
	       if (Parent.IsValidSeries (m) == 1) {
		    if (exportall) {
			 r1 [k] = 0;
			 p = Parent.Data [m].YData.Length;
		    } else {
			 // After the scan, q is one past the last sample with X < XMin and r is the last
			 // sample with X < XMax. For example, X = 0,1,…,9 and range 2.5..6.5 give q = 3, r = 6
			 // and p = 4 rows.
			 q = 0;
			 r = -1;
			 for (s = 0; s < Parent.Data [m].YData.Length; s++) {
			      X = Parent.Data [m].GetXValue (s);
			      if (X < RangeCurrent.XMin) {
				   q = s + 1;
			      }
			      if (X < RangeCurrent.XMax) {
				   r = s;
			      }
			 }
			 p = r - q + 1;
			 r1 [k] = q;
		    }
		    // n is the longest column, so the file has n data rows and shorter columns are padded
		    // with blanks.
		    if (p > n) {
			 n = p;
		    }
	       }
	  }

	  // n stays 0 when no slot is valid or no valid series has a sample in range, since p only
	  // counts when positive.
	  if (n == 0) {
	       MessageBox.Show ("There is no data to export.", "Unable to Export Data", MessageBoxButtons.OK);
	       return;
	  }

	  // output the data series

	  StreamWriter Outf;
	  var FileDialog = new SaveFileDialog ();

	  FileDialog.Title = "Export Data as Text (Entire Data Series)";
	  FileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
	  FileDialog.FilterIndex = 0;
	  FileDialog.RestoreDirectory = true;
	  FileDialog.FileName = "";

	  if (FileDialog.ShowDialog () != DialogResult.OK) {
	       return;
	  }

	  try {
	       // File.Create replaces an existing file; if opening fails, a message is shown and
	       // nothing is written.
	       Outf = new StreamWriter (File.Create (FileDialog.FileName));

	  } catch {

	       MessageBox.Show ("The file [" + FileDialog.FileName + "] could not be opened.", "Unable to Export Data", MessageBoxButtons.OK);
	       return;
	  }

	  // header row with the series names

	  q = 0;
	  for (k = 0; k < 100; k++) {
	       m = Series [k];
	       if (Parent.IsValidSeries (m) == 1) {
		    Outf.WriteLine ("Column #{0}: {1}",
			 q + 1, Parent.Data [m].Name);
		    q++;
	       }
	  }
	  Outf.WriteLine ("");

	  // data rows

	  for (q = 0; q < n; q++) {

	       for (k = 0; k < 100; k++) {
		    m = Series [k];
		    if (Parent.IsValidSeries (m) == 1) {
			 // A slot whose series is shorter than the current row gets a blank field so later
			 // columns stay aligned.
			 if (Parent.Data [m].YData.Length > q + r1 [k]) {
			      X = Parent.Data [m].GetXValue (q + r1 [k]);
			      Y = Parent.Data [m].GetYValue (q + r1 [k]);
			      if (exportall || (X >= RangeCurrent.XMin &&  X <= RangeCurrent.XMax)) {
				   // Each field is a 12-wide X, a comma, a 12-wide Y and a space, and the blank
				   // filler has the same width.
				   Outf.Write ("{0,12:F6}, {1,12:F6} ", X, Y);
			      } else {
				   Outf.Write ("                           ");
			      }
			 } else {
			      Outf.Write ("                           ");
			 }
		    }
	       }
	       Outf.WriteLine ("");
	  }

	  // Closing flushes the buffered text to the file.
	  Outf.Close ();
     }


     /// <summary>
     /// Pushes the current range onto the history, dropping the oldest at index 4, then stores the
     /// new one with each pair sorted so arguments may come in either order. For example, Y1 = 80
     /// and Y2 = 20 give YMinL 20 and YMaxL 80. It then clamps with LimitCheck but does not
     /// repaint; callers invalidate.
     /// </summary>
     public void SetAxisRange (double X1, double X2, int XD, double Y1, double Y2, int YD, double YR1, double YR2) {

	  // sets ranges and restores limits

	  int k;

	  for (k = 4; k > 0; k--) {
	       RangePrevious [k] = RangePrevious [k - 1];
	  }
	  RangePrevious [0] = RangeCurrent;

	  RangeCurrent.XMin = Math.Min (X1, X2);
	  RangeCurrent.XMax = Math.Max (X1, X2);
	  XRangeDivs = XD;
	  RangeCurrent.YMinL = Math.Min (Y1, Y2);
	  RangeCurrent.YMaxL = Math.Max (Y1, Y2);
	  YRangeDivs = YD;
	  RangeCurrent.YMinR = Math.Min (YR1, YR2);
	  RangeCurrent.YMaxR = Math.Max (YR1, YR2);

	  LimitCheck ();
     }


     public void SetAxisRange (double X1, double X2, int XD, double Y1, double Y2, int YD, int YLog, double YR1, double YR2) {
	  // Unlike the other overload, this one also sets the log flag and repaints both boxes.
	  YLogarithmic = YLog;
	  SetAxisRange (X1, X2, XD, Y1, Y2, YD, YR1, YR2);
	  AxisBox.Invalidate ();
	  GraphBox.Invalidate ();
     }


     private void AxisBox_Resize (object sender, EventArgs e) {

	  // Fixed margins: the plot starts 100 px from the left and 25 px from the top, leaving 25 px
	  // at the right and 50 px below for labels and the X title. AxisPaint uses the same offsets
	  // for GraphRect, so both must change together.
	  GraphBox.Location = new Point (100, 25);
	  GraphBox.Height = AxisBox.Height - 75;
	  GraphBox.Width = AxisBox.Width - 125;
	  // Centres the scale button under the plot, 26 px above the bottom edge.
	  ButtonHScale.Location = new Point (100 + (GraphBox.Width - ButtonHScale.Width) / 2, AxisBox.Height - 26);

	  AxisBox.Invalidate ();
     }


     public void AxisBox_KeyDown (object sender, KeyEventArgs e) {

	  // Pans by one division, or by half the range when fewer than two divisions are set. For
	  // example, range 0..100 with 10 divisions gives DX = 10; Left makes −10..90, and LimitCheck
	  // with limit 0..100 then yields 0..90. Panning does not touch the zoom history.
	  double DX = (RangeCurrent.XMax - RangeCurrent.XMin) / Math.Max (2, XRangeDivs);
	  double DY = (RangeCurrent.YMaxL - RangeCurrent.YMinL) / Math.Max (2, YRangeDivs);

	  if (e.KeyCode == Keys.Left) {
	       RangeCurrent.XMin = RangeCurrent.XMin - DX;
	       RangeCurrent.XMax = RangeCurrent.XMax - DX;
	  }
	  if (e.KeyCode == Keys.Right) {
	       RangeCurrent.XMin = RangeCurrent.XMin + DX;
	       RangeCurrent.XMax = RangeCurrent.XMax + DX;
	  }
	  if (e.KeyCode == Keys.Down) {
	       RangeCurrent.YMinL = RangeCurrent.YMinL - DY;
	       RangeCurrent.YMaxL = RangeCurrent.YMaxL - DY;
	  }
	  if (e.KeyCode == Keys.Up) {
	       RangeCurrent.YMinL = RangeCurrent.YMinL + DY;
	       RangeCurrent.YMaxL = RangeCurrent.YMaxL + DY;
	  }

	  LimitCheck ();
	  AxisBox.Invalidate ();
	  GraphBox.Invalidate ();
     }


     public void AxisBox_MouseWheel (object sender, MouseEventArgs e) {

	  // the wheel doubles (up) or halves (down) the FFT window, within FFTLengthMin..FFTLengthMax

	  if (FFTSeries < 0 || Parent.IsValidSeries (FFTSeries) == 0) {
	       return;
	  }
	  // For example, 8192 becomes 16384 on wheel-up or 4096 on wheel-down. A length outside
	  // FFTLengthMin..FFTLengthMax or longer than the data is ignored.
	  int L = e.Delta > 0 ? FFTLength * 2 : FFTLength / 2;
	  if (L < FFTLengthMin || L > FFTLengthMax || L > Parent.Data [FFTSeries].YData.Length) {
	       return;
	  }
	  FFTLength = L;
	  // Moves the start back so a longer window still ends at the last sample.
	  if (FFTStart + FFTLength > Parent.Data [FFTSeries].YData.Length) {
	       FFTStart = Parent.Data [FFTSeries].YData.Length - FFTLength;
	  }
	  Parent.OnFFTLengthChanged (this, new HFFTLengthEventArgs (0, FFTLength));
	  GraphBox.Invalidate ();
     }


     public void AxisBox_MouseEnter (object sender, EventArgs e) {
	  // Taking focus on hover lets keys and the wheel act without a click.
	  AxisBox.Focus ();
     }


     public void AxisBox_Enter (object sender, EventArgs e) {
	  // Repaints so AxisPaint switches the frame between 3 px (focused) and 1 px.
	  AxisBox.Invalidate ();
     }


     public void AxisBox_Leave (object sender, EventArgs e) {
	  AxisBox.Invalidate ();
     }


     // ---------- mouse events --------------------------------------------------------------------

     private Point MouseDownPt;
     private Point MouseUpPt;
     /// <summary>
     /// 0 = no drag, 1 = zoom box, 2 = FFT window, 3 = max-frequency marker, 4 = threshold line.
     /// </summary>
     private int MouseCaptured;


     /// <summary>
     /// A left press starts a zoom box (1) and then tests the FFT window, the threshold line and
     /// the marker in that order. A later match overrides an earlier one, so the marker wins over
     /// the threshold, which wins over the window.
     /// </summary>
     public void GraphBox_MouseDown (object sender, MouseEventArgs e) {

	  double fx1, fx2;
	  int mx, my;

	  // Pixels per data unit on each axis.
	  double ScaleX = GraphBox.Width / (RangeCurrent.XMax - RangeCurrent.XMin);
	  double ScaleY = GraphBox.Height / (RangeCurrent.YMaxL - RangeCurrent.YMinL);

	  if (e.Button == MouseButtons.Left) {

	       MouseDownPt.X = e.X;
	       MouseDownPt.Y = e.Y;
	       MouseUpPt = MouseDownPt;
	       GraphBox.Capture = true;
	       MouseCaptured = 1;

	       // The window can be grabbed only when it is shorter than its series. fx1 and fx2 are
	       // the pixel columns of its first and last sample, and the press must fall in the bottom
	       // 20 px, the label strip that GraphPaint draws.
	       if (FFTSeries >= 0 && Parent.Data[FFTSeries].YData.Length > FFTLength) {

		    fx1 = (Parent.Data[FFTSeries].XOffset + Parent.Data[FFTSeries].XScale * FFTStart -
			 RangeCurrent.XMin) / (RangeCurrent.XMax - RangeCurrent.XMin) * GraphBox.Width;
		    fx2 = (Parent.Data[FFTSeries].XOffset + Parent.Data[FFTSeries].XScale * (FFTStart + FFTLength - 1) -
			 RangeCurrent.XMin) / (RangeCurrent.XMax - RangeCurrent.XMin) * GraphBox.Width;

		    if (MouseDownPt.X >= fx1 && MouseDownPt.X <= fx2 && MouseDownPt.Y >= GraphBox.Height - 20) {
			 MouseCaptured = 2;
		    }
	       }

	       // grab the threshold line

	       if (Threshold >= 0 && HarmonicFilters == 1) {
		    // Pixel row of the threshold; a press within 3 px grabs it.
		    my = GraphBox.Height - (int) ((Threshold - RangeCurrent.YMinL) * ScaleY);

		    if (Math.Abs (e.Y - my) <= 3) {
			 MouseCaptured = 4;
		    }
	       }

	       // mark on the max freq

	       if (MaxFreqIndex >= 0 && ChatterMode == 0) {
		    // Pixel position of the marked sample of series 2; a press within 16 px of it grabs
		    // the marker.
		    mx = (int) ((Parent.Data [2].GetXValue (MaxFreqIndex) - RangeCurrent.XMin) * ScaleX);
		    my = GraphBox.Height - (int) ((Parent.Data [2].GetYValue (MaxFreqIndex) - RangeCurrent.YMinL) * ScaleY);

		    if (Math.Sqrt ((e.X - mx) * (e.X - mx) + (e.Y - my) * (e.Y - my)) <= 16) {
			 MouseCaptured = 3;
		    }
	       }
	  }
     }


     public void GraphBox_MouseMove (object sender, MouseEventArgs e) {

	  double fx1, fx2;
	  int mx, my;

	  double ScaleX = GraphBox.Width / (RangeCurrent.XMax - RangeCurrent.XMin);
	  double ScaleY = GraphBox.Height / (RangeCurrent.YMaxL - RangeCurrent.YMinL);

	  if (GraphBox.Capture) {

	       MouseUpPt.X = e.X;
	       MouseUpPt.Y = e.Y;

	       if (MouseCaptured == 2 && FFTSeries >= 0) {

		    // Turns the mouse column into a data value and then into a sample index by dividing by
		    // XScale.
		    fx1 = RangeCurrent.XMin + (double) MouseUpPt.X / GraphBox.Width * (RangeCurrent.XMax - RangeCurrent.XMin);
		    fx1 = fx1 / Parent.Data[FFTSeries].XScale;

		    // Centres the window on the mouse, then clamps it into the data. For example, length
		    // 1024 and mouse index 3000 give FFTStart 2488.
		    FFTStart = (int) (fx1 - FFTLength * 0.5);
		    if (FFTStart < 0) {
			 FFTStart = 0;
		    }
		    if (FFTStart + FFTLength - 1 >= Parent.Data[FFTSeries].YData.Length) {
			 FFTStart = Parent.Data[FFTSeries].YData.Length - FFTLength;
		    }
		    Parent.OnFFTMoved (this, new HFFTMovedEventArgs (0, FFTStart));
	       }

	       if (MouseCaptured == 3) {

		    // The marker follows the mouse column, clamped to the first and last sample of series
		    // 2, and the parent is told the new index.
		    MaxFreqIndex = (int) ((RangeCurrent.XMin + (double) MouseUpPt.X / GraphBox.Width * (RangeCurrent.XMax - RangeCurrent.XMin)) / Parent.Data[2].XScale);

		    if (MaxFreqIndex < 0) {
			 MaxFreqIndex = 0;
		    }
		    if (MaxFreqIndex >= Parent.Data[2].YData.Length) {
			 MaxFreqIndex = Parent.Data[2].YData.Length - 1;
		    }
		    Parent.OnMarkerMoved (this, new MarkerMovedEventArgs (1, MaxFreqIndex));
	       }

	       if (MouseCaptured == 4) {

		    // The new threshold comes from the mouse row, truncated to a whole number by the int
		    // cast, and is kept at zero or above. It is mirrored into ThresholdValues[0] because
		    // GraphPaint reloads Threshold from there.
		    Threshold = (int) ((double) (GraphBox.Height - MouseUpPt.Y) / GraphBox.Height * (RangeCurrent.YMaxL - RangeCurrent.YMinL) + RangeCurrent.YMinL);

		    if (Threshold < 0) {
			 Threshold = 0;
		    }
		    if (ThresholdValues != null && ThresholdValues.Length > 0) {
			 ThresholdValues [0] = Threshold;
		    }
		    Parent.OnThresholdMoved (this, new ThresholdMovedEventArgs (1, Threshold));
	       }

	       // Update paints at once, so the dragged feature follows the mouse instead of waiting
	       // for the next idle paint.
	       GraphBox.Invalidate ();
	       GraphBox.Update ();

	  } else {

	       // look for mouse proximity to graph features

	       int mousemode = 0; // default

	       // The hover tests mirror MouseDown and use the same order, but the marker radius here
	       // is 20 px instead of 16 px.
	       if (FFTSeries >= 0 && Parent.Data[FFTSeries].YData.Length > FFTLength) {

		    fx1 = (Parent.Data[FFTSeries].XOffset + Parent.Data[FFTSeries].XScale * FFTStart -
			 RangeCurrent.XMin) / (RangeCurrent.XMax - RangeCurrent.XMin) * GraphBox.Width;
		    fx2 = (Parent.Data[FFTSeries].XOffset + Parent.Data[FFTSeries].XScale * (FFTStart + FFTLength - 1) -
			 RangeCurrent.XMin) / (RangeCurrent.XMax - RangeCurrent.XMin) * GraphBox.Width;

		    if (e.X >= fx1 && e.X <= fx2 && e.Y >= GraphBox.Height - 20) {
			 mousemode = 2;
		    }
	       }

	       if (Threshold >= 0 && HarmonicFilters == 1) {
		    my = GraphBox.Height - (int) ((Threshold - RangeCurrent.YMinL) * ScaleY);

		    if (Math.Abs (e.Y - my) <= 3) {
			 mousemode = 4;
		    }
	       }

	       if (MaxFreqIndex >= 0 && ChatterMode == 0) {
		    mx = (int) ((Parent.Data [2].GetXValue (MaxFreqIndex) - RangeCurrent.XMin) * ScaleX);
		    my = GraphBox.Height - (int) ((Parent.Data [2].GetYValue (MaxFreqIndex) - RangeCurrent.YMinL) * ScaleY);

		    if (Math.Sqrt ((e.X - mx) * (e.X - mx) + (e.Y - my) * (e.Y - my)) < 20) {
			 mousemode = 3;
		    }
	       }

	       // Refreshes the value readout on every move while the tooltip is active.
	       if (toolTip1.Active && CursorFmtString != null) {
		    toolTip1.SetToolTip (GraphBox, CursorText (e.X, e.Y));
	       }

	       // The cursor shape shows which drag a press at this point would start.
	       switch (mousemode) {
	       case 2:
		    GraphBox.Cursor = Cursors.SizeWE;
		    break;
	       case 3:
		    GraphBox.Cursor = Cursors.SizeAll;
		    break;
	       case 4:
		    GraphBox.Cursor = Cursors.SizeNS;
		    break;
	       default:
		    GraphBox.Cursor = Cursors.Default;
		    break;
	       }
	  }
     }


     public void GraphBox_MouseUp (object sender, MouseEventArgs e) {

	  int k;
	  double x;
	  double x1, x2, y1, y2;

	  // The old range is kept as the starting point of the zoom animation.
	  double xmin = RangeCurrent.XMin;
	  double xmax = RangeCurrent.XMax;
	  double ymin = RangeCurrent.YMinL;
	  double ymax = RangeCurrent.YMaxL;

	  if (e.Button == MouseButtons.Left) {

	       if (MouseCaptured == 1) {

		    // zoom only if the mouse moved 5 or more pixels

		    int W = GraphBox.Width;
		    int H = GraphBox.Height;

		    if (Math.Abs (MouseDownPt.X - MouseUpPt.X) > 5 && Math.Abs (MouseDownPt.Y - MouseUpPt.Y) > 5) {

			 // zoom in

			 double DX = Math.Abs (MouseDownPt.X - MouseUpPt.X) * (RangeCurrent.XMax - RangeCurrent.XMin) / W;
			 double DY = Math.Abs (MouseDownPt.Y - MouseUpPt.Y) * (RangeCurrent.YMaxL - RangeCurrent.YMinL) / H;

			 double XL = Math.Min (MouseDownPt.X, MouseUpPt.X);
			 XL = RangeCurrent.XMin + (RangeCurrent.XMax - RangeCurrent.XMin) * XL / W;
			 double YL = Math.Min (MouseDownPt.Y, MouseUpPt.Y);
			 YL = RangeCurrent.YMaxL - (RangeCurrent.YMaxL - RangeCurrent.YMinL) * YL / H;
			 SetAxisRange (XL, XL + DX, XRangeDivs, YL, YL - DY, YRangeDivs, RangeCurrent.YMinR, RangeCurrent.YMaxR);

			 // Animate the Display

			 MouseCaptured = 0;
			 GraphBox.Capture = false;

			 x1 = RangeCurrent.XMin;
			 x2 = RangeCurrent.XMax;
			 y1 = RangeCurrent.YMinL;
			 y2 = RangeCurrent.YMaxL;

			 // Eleven frames interpolate from the old range to the new one at fractions 0, 0.1, …,
			 // 1. Each is painted synchronously by Update, and the frame at k = 10 leaves the
			 // target range in place.
			 for (k = 0; k <= 10; k++) {

			      x = 0.1 * k;
			      RangeCurrent.XMin = xmin + (x1 - xmin) * x;
			      RangeCurrent.XMax = xmax + (x2 - xmax) * x;
			      RangeCurrent.YMinL = ymin + (y1 - ymin) * x;
			      RangeCurrent.YMaxL = ymax + (y2 - ymax) * x;

			      GraphBox.Invalidate ();
			      GraphBox.Update ();
			 }
		    }
	       }

	       // Runs for every left release, which ends drags of modes 2–4 and discards zoom boxes of
	       // 5 px or less.
	       MouseCaptured = 0;
	       GraphBox.Capture = false;
	       GraphBox.Invalidate ();
	       AxisBox.Invalidate ();
	  }
     }


     /// <summary>
     /// Clamps each bound of RangeCurrent into RangeLimit. A max below the limit's min is reset to
     /// the limit's max, and a min above the limit's max to the limit's min. For example, with
     /// limit 0..100, a range of 120..150 first gets XMax 100 and then XMin 0, giving 0..100.
     /// </summary>
     public void LimitCheck () {

     // XMin

     if (RangeCurrent.XMin < RangeLimit.XMin) {
	  RangeCurrent.XMin = RangeLimit.XMin;
     }
     if (RangeCurrent.XMax < RangeLimit.XMin) {
	  RangeCurrent.XMax = RangeLimit.XMax;
     }

     // XMax

     if (RangeCurrent.XMax > RangeLimit.XMax) {
	  RangeCurrent.XMax = RangeLimit.XMax;
     }
     if (RangeCurrent.XMin > RangeLimit.XMax) {
	  RangeCurrent.XMin = RangeLimit.XMin;
     }

     // YMinL

     if (RangeCurrent.YMinL < RangeLimit.YMinL) {
	  RangeCurrent.YMinL = RangeLimit.YMinL;
     }
     if (RangeCurrent.YMaxL < RangeLimit.YMinL) {
	  RangeCurrent.YMaxL = RangeLimit.YMaxL;
     }

     // YMaxL

     if (RangeCurrent.YMaxL > RangeLimit.YMaxL) {
	  RangeCurrent.YMaxL = RangeLimit.YMaxL;
     }
     if (RangeCurrent.YMinL > RangeLimit.YMaxL) {
	  RangeCurrent.YMinL = RangeLimit.YMinL;
     }

     // YMinR

     if (RangeCurrent.YMinR < RangeLimit.YMinR) {
	  RangeCurrent.YMinR = RangeLimit.YMinR;
     }
     if (RangeCurrent.YMaxR < RangeLimit.YMinR) {
	  RangeCurrent.YMaxR = RangeLimit.YMaxR;
     }

     // YMaxR

     if (RangeCurrent.YMaxR > RangeLimit.YMaxR) {
	  RangeCurrent.YMaxR = RangeLimit.YMaxR;
     }
     if (RangeCurrent.YMinR > RangeLimit.YMaxR) {
	  RangeCurrent.YMinR = RangeLimit.YMinR;
     }

     }


     public void AxisBox_Paint (object sender, PaintEventArgs e) {

	  Rectangle R = new Rectangle ();

	  R.Height = AxisBox.Height;
	  R.Width = AxisBox.Width;
	  R.X = 0;
	  R.Y = 0;

	  // Screen painting (Printing 0) draws only the frame, labels and titles here; the plot area
	  // is painted by GraphBox itself.
	  AxisPaint (R, e.Graphics, 0);
     }


     public void AxisPaint (Rectangle Rect, Graphics G, int Printing, float Mag, int BW) {

	  // Mag scales the whole drawing (for a bitmap larger than the screen); BW 1 draws in black on white

	  System.Drawing.Drawing2D.GraphicsState State = G.Save ();
	  G.ScaleTransform (Mag, Mag);
	  PaintBW = BW;
	  AxisPaint (new Rectangle ((int) (Rect.X / Mag), (int) (Rect.Y / Mag), (int) (Rect.Width / Mag), (int) (Rect.Height / Mag)), G, Printing);
	  PaintBW = 0;
	  G.Restore (State);
     }


     public void AxisPaint (Rectangle Rect, Graphics G, int Printing) {

	  // shows the axis

	  int k;
	  Pen P;
	  Font F;
	        float X, Y;
		string Buf;
	  Rectangle AxRect = new Rectangle ();
	  Rectangle GraphRect = new Rectangle ();
	  Rectangle TextRect = new Rectangle ();
	  StringFormat TextFormat;
	  PointF MyPoint;

	  AxRect.X = Rect.X;
	  // One pixel narrower and shorter so the right and bottom frame edges fall inside the area.
	  AxRect.Width = Rect.Width - 1;
	  AxRect.Y = Rect.Y;
	  AxRect.Height = Rect.Height - 1;

	  G.FillRectangle (PaintBW == 1 ? Brushes.White : Brushes.Silver, AxRect);
	  // A focused box on screen gets a 3 px frame; printing always uses 1 px.
	  if (Printing == 0 && AxisBox.ContainsFocus) {
	       P = new Pen (Color.Black, 3.0F);
	  } else {
	       P = new Pen (Color.Black, 1.0F);
	  }
	  G.DrawRectangle (P, AxRect);

	  // Same margins as AxisBox_Resize, so the labels line up with the separate GraphBox on
	  // screen.
	  GraphRect.X = Rect.X + 100;
	  GraphRect.Width = Rect.Width - 125;
	  GraphRect.Y = Rect.Y + 25;
	  GraphRect.Height = Rect.Height - 75;

	  TextFormat = new StringFormat ();
	  TextFormat.Alignment = StringAlignment.Center;
	  TextFormat.LineAlignment = StringAlignment.Center;
	  TextFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
	  TextFormat.Trimming = StringTrimming.None;
	  F = new Font ("Times New Roman", 12);

	  // Draws XRangeDivs + 1 ticks, each with a label centred in a 100 px box below it and values
	  // spaced linearly. For example, range 0..100 with 10 divisions gives 0, 10, …, 100.
	  for (k = 0; k <= XRangeDivs; k++) {
	       X = GraphRect.Left + (float) GraphRect.Width * k / XRangeDivs;
	       G.DrawLine (Pens.Black, X, (float) GraphRect.Bottom, X, GraphRect.Bottom + 2);
	       TextRect.X = (int) X - 50;
	       TextRect.Width = 100;
	       TextRect.Y = GraphRect.Y + GraphRect.Height;
	       TextRect.Height = 25;
	       X = (float) (RangeCurrent.XMin + k * (RangeCurrent.XMax - RangeCurrent.XMin) / XRangeDivs);
	       Buf = X.ToString (XFormat);
	       G.DrawString (Buf, F, Brushes.Black, TextRect, TextFormat);
	  }

	  TextRect.X = GraphRect.X;
	  TextRect.Width = GraphRect.Width;
	  TextRect.Y = Rect.Y;
	  TextRect.Height = 25;
	  G.DrawString (TopTitle, F, Brushes.Black, (RectangleF) TextRect, TextFormat);

	  TextRect.Y = GraphRect.Y + GraphRect.Height + 25;
	  TextRect.Height = 25;
	  G.DrawString (XTitle, F, Brushes.Black, TextRect, TextFormat);

	  // Far alignment right-aligns the Y labels against their ticks.
	  TextFormat.Alignment = StringAlignment.Far;

	  // Labels run top to bottom, starting at YMaxL.
	  for (k = 0; k <= YRangeDivs; k++) {

	       Y = GraphRect.Top + (float) GraphRect.Height * k / YRangeDivs;
	       G.DrawLine (Pens.Black, GraphRect.Left - 2, Y, GraphRect.Left, Y);

	       TextRect.X = Rect.X + 20;
	       TextRect.Width = 75;
	       TextRect.Y = (int) Y - 10;
	       TextRect.Height = 20;
	       Y = (float) (RangeCurrent.YMaxL - k * (RangeCurrent.YMaxL - RangeCurrent.YMinL) / YRangeDivs);
	       if (YLogarithmic == 1) {
		    // In log mode the labels are evenly spaced in log10 and converted back. For example,
		    // YMinL 1, YMaxL 1000 and 3 divisions give 1000, 100, 10 and 1.
		    Y = (float) Math.Pow (10.0, YAxisValue (RangeCurrent.YMaxL) - k * (YAxisValue (RangeCurrent.YMaxL) - YAxisValue (RangeCurrent.YMinL)) / YRangeDivs);
	       }
	       Buf = ((float) Y).ToString (YFormatL);
	       G.DrawString (Buf, F, Brushes.Black, TextRect, TextFormat);
	  }

	  TextRect.X = Rect.X + 5;
	  TextRect.Width = 15;
	  TextRect.Y = GraphRect.Y;
	  TextRect.Height = GraphRect.Height;

	  TextFormat.Alignment = StringAlignment.Center;
	  // Rotating 270° around the centre of the left strip draws the Y title reading bottom to top;
	  // restoring the state keeps later drawing unrotated.
	  MyPoint = new PointF (TextRect.X + TextRect.Width * 0.5f, TextRect.Y + TextRect.Height * 0.5f);
	  System.Drawing.Drawing2D.GraphicsState TitleState = G.Save ();
	  G.TranslateTransform (MyPoint.X, MyPoint.Y);
	  G.RotateTransform (270);
	  G.DrawString (YTitleL, F, Brushes.Black, 0, 0, TextFormat);
	  G.Restore (TitleState);

	  F.Dispose ();
	  TextFormat.Dispose ();
	  P.Dispose ();

	  // When printing, there is no GraphBox, so the plot is drawn into the same Graphics inside
	  // the margins.
	  if (Printing == 1) {
	       GraphPaint (GraphRect, G, 1);
	  }
     }


     public void GraphBox_Paint (object sender, PaintEventArgs e) {

	  Rectangle R = new Rectangle ();

	  R.Height = GraphBox.Height;
	  R.Width = GraphBox.Width;
	  R.X = 0;
	  R.Y = 0;

	  // GraphBox paints in its own coordinates, so the plot rectangle starts at 0,0.
	  GraphPaint (R, e.Graphics, 0);
     }


     public void GraphPaint (Rectangle Rect, Graphics G, int Printing) {

	  // shows the axis and the graph - Printing should be 1 if writing to printer

	  int k, i;
	  int T;
	  int I1, I2;
	  int X1, Y1;
	  double DX, DY;
	  Pen P;
	  SolidBrush SBrush;
	  float Xraster, Yraster;
	  int Xold, Yidx, Yidxmax, Yidxmin, Ypixmax, Yaux;
	  float Fx, Fy;
	  Rectangle R1 = new Rectangle (), R2 = new Rectangle ();

	  R1.X = Rect.X;
	  R1.Width = Rect.Width;
	  R1.Y = Rect.Y;
	  R1.Height = Rect.Height;

	  // Clipping keeps curves outside the range from spilling beyond the plot, which matters most
	  // when printing into the axis margins.
	  G.Clip = new Region (R1);
	  G.FillRectangle (Brushes.White, R1);

	  // draw grid lines

	  if (GridLines == 1) {

	       // Vertical lines stop before k = XRangeDivs; the right edge is covered by the frame.
	       for (k = 0; k < XRangeDivs; k++) {
		    Xraster = R1.Left + (float) R1.Width * k / XRangeDivs;
		    G.DrawLine (Pens.LightGray, Xraster, R1.Top, Xraster, R1.Bottom);
	       }
	       for (k = 0; k <= YRangeDivs; k++) {
		    Yraster = R1.Top + (float) R1.Height * k / YRangeDivs;
		    G.DrawLine (Pens.LightGray, R1.Left, Yraster, R1.Right, Yraster);
	       }
	  }

	  // draw graphs

	  for (k = 0; k < 100; k++) {

	       if (Series [k] >= 0 && Series [k] < 100) {

		    I1 = Series [k];
		    if (Parent.Data[I1].YData != null) { // if the graph series exists

			 I2 = Parent.Data[I1].YData.Length; // # of data points for the graph (don't confuse it with # of X-axis divisions)
			 // The visible index range is widened by one sample on each side so lines reach the
			 // plot edges, then clamped into the array. For example, XOffset 0, XScale 0.5 and
			 // range 10..20 give indices 19..41.
			 Yidx = (int) ((RangeCurrent.XMin - Parent.Data[I1].XOffset) / Parent.Data[I1].XScale - 1);
			 Yidxmax = (int) ((RangeCurrent.XMax - Parent.Data[I1].XOffset) / Parent.Data[I1].XScale + 1);
			 if (Yidx < 0) {
			      Yidx = 0;
			 }
			 if (Yidxmax < 0) {
			      Yidxmax = 0;
			 }
			 if (Yidx >= I2) {
			      Yidx = I2 - 1;
			 }
			 if (Yidxmax >= I2) {
			      Yidxmax = I2 - 1;
			 }

			 // DX is pixels per X unit and DY pixels per Y-axis unit, which are log10 units in log
			 // mode.
			 DX = R1.Width / (RangeCurrent.XMax - RangeCurrent.XMin);
			 DY = R1.Height / (YAxisValue (RangeCurrent.YMaxL) - YAxisValue (RangeCurrent.YMinL));

			 P = new Pen(PaintBW == 1 ? Color.Black : Parent.Data[I1].LineColor, (float) Parent.Data[I1].LineThickness);

			 // use the max and min techinque to draw lines when there are too many data points

			 if ((RangeCurrent.XMax - RangeCurrent.XMin) / (R1.Width * Parent.Data [I1].XScale) > 5) {

			      // plot max/min segments and line segments connecting them

			      T = (int) ((Parent.Data [I1].GetXValue (Yidx) - RangeCurrent.XMin) * DX);
			      Y1 = R1.Bottom - (int) ((YAxisValue (Parent.Data [I1].GetYValue (Yidx)) - YAxisValue (RangeCurrent.YMinL)) * DY);

			      Yaux = Y1;
			      double SY = Parent.Data [I1].YScale;
			      double OY = Parent.Data [I1].YOffset;
			      double SX = Parent.Data[I1].XScale;
			      double OX = Parent.Data[I1].XOffset;

			      // For each pixel column, samples are gathered until one maps to a different
			      // column, tracking the highest and lowest pixel row. That sample is already
			      // counted and becomes the connector's end.
			      while (Yidx <= Yidxmax) {

				   Xold = T; // set to last T
				   Yidxmin = Y1; // set to last Y
				   Ypixmax = Y1; // set to last Y

				   while (Yidx <= Yidxmax && Xold == T) {

					T = (int) ((Yidx * SX + OX - RangeCurrent.XMin) * DX);
					Yaux = Y1;
					Y1 = R1.Bottom - (int) ((YAxisValue (Parent.Data [I1].YData [Yidx] * SY + OY) - YAxisValue (RangeCurrent.YMinL)) * DY);

					if (Y1 < Yidxmin) {
					     Yidxmin = Y1;
					}
					if (Y1 > Ypixmax) {
					     Ypixmax = Y1;
					}
					Yidx++;
				   }

				   // Draws the vertical min–max span for the finished column, then a connector
				   // from the second-to-last sample read to the last one in its new column.
				   G.DrawLine (P, R1.Left + Xold, Yidxmin, R1.Left + Xold, Ypixmax);
				   G.DrawLine (P, R1.Left + Xold, Yaux, R1.Left + T, Y1);
			      }

			 } else {

			      // With few samples per pixel, straight segments join consecutive samples; the
			      // first sample only sets the start point.
			      Fx = 0;
			      Fy = 0;

			      for (i = Yidx; i <= Yidxmax; i++) {

				   X1 = (int) (R1.X + (int) ((Parent.Data[I1].GetXValue (i) - RangeCurrent.XMin) * DX));
				   Y1 = (int) (R1.Bottom - (int) ((YAxisValue (Parent.Data[I1].GetYValue (i)) - YAxisValue (RangeCurrent.YMinL)) * DY));
				   if (i > Yidx) {
					G.DrawLine (P, X1, Y1, Fx, Fy);
				   }
				   Fx = X1;
				   Fy = Y1;
			      }
			 }

			 P.Dispose ();

			 // if this is the harmonize series, mark the max freq

			 if (I1 == 2) {
			      if (MaxFreqIndex >= 0) {
				   X1 = (int) (R1.X + (int) ((Parent.Data[I1].GetXValue (MaxFreqIndex) - RangeCurrent.XMin) * DX));
				   Yraster = (float) Parent.Data[I1].GetYValue (MaxFreqIndex);
				   if (HarmonicFilters == 1 && Yraster >= Threshold) {
					P = new Pen (Color.Red, 3.0F);
				   } else if (HarmonicFilters == 0 && Yraster >= Threshold) {
					P = new Pen (Color.Yellow, 3.0F);
				   } else {
					P = new Pen (Color.LimeGreen, 3.0F);
				   }
				   Y1 = (int) (R1.Bottom - (int) ((YAxisValue (Yraster) - YAxisValue (RangeCurrent.YMinL)) * DY));
				   G.DrawEllipse (P, X1 - 6, Y1 - 6, 12, 12);
				   G.DrawEllipse (P, X1 - 10, Y1 - 10, 20, 20);
				   G.DrawEllipse (P, X1 - 15, Y1 - 15, 30, 30);
				   P.Dispose ();
			      }

			      // draw spindle speed and fundamental markers

			      if (SpindleSpeed > 0) {

				   // Adding 0.5 before truncation rounds to the nearest sample for non-negative
				   // positions. For example, 12000 RPM is 200 Hz, which with XOffset 0 and XScale
				   // 0.5 gives index 400, marked with a crosshair and circle.
				   i = (int) (0.5 + (SpindleSpeed / 60.0 - Parent.Data[I1].XOffset) / Parent.Data[I1].XScale);
				   X1 = (int) (R1.X + (int) ((Parent.Data [I1].GetXValue (i) - RangeCurrent.XMin) * DX));
				   Y1 = (int) (R1.Bottom - (int) ((YAxisValue (Parent.Data [I1].GetYValue (i)) - YAxisValue (RangeCurrent.YMinL)) * DY));
				   P = new Pen (Color.LimeGreen, 3.0F);
				   G.DrawLine (P, X1 - 10, Y1, X1 + 10, Y1);
				   G.DrawLine (P, X1, Y1 - 10, X1, Y1 + 10);
				   G.DrawEllipse (P, X1 - 10, Y1 - 10, 20, 20);

				   // draw tooth service frequency

				   i = (int) (0.5 + (SpindleSpeed * ToolFlutes / 60.0 - Parent.Data[I1].XOffset) / Parent.Data[I1].XScale);
				   X1 = (int) (R1.X + (int) ((Parent.Data [I1].GetXValue (i) - RangeCurrent.XMin) * DX));
				   Y1 = (int) (R1.Bottom - (int) ((YAxisValue (Parent.Data [I1].GetYValue (i)) - YAxisValue (RangeCurrent.YMinL)) * DY));
				   G.DrawEllipse (P, X1 - 6, Y1 - 6, 12, 12);
				   G.DrawEllipse (P, X1 - 10, Y1 - 10, 20, 20);

				   // draw harmonics of the fundamental

				   if (HarmonicFilters == 0) {
					// The 2nd through MaxHarmonics-th spindle harmonics are marked only in the mode without
					// harmonic filters.
					for (int hi = 2; hi <= MaxHarmonics; hi++) {
					     // Harmonic hi sits at hi times the spindle frequency and gets a cross
					     // without a ring.
					     i = (int) (0.5 + (SpindleSpeed * hi / 60.0 - Parent.Data[I1].XOffset) / Parent.Data[I1].XScale);
					     X1 = (int) (R1.X + (int) ((Parent.Data [I1].GetXValue (i) - RangeCurrent.XMin) * DX));
					     Y1 = (int) (R1.Bottom - (int) ((YAxisValue (Parent.Data [I1].GetYValue (i)) - YAxisValue (RangeCurrent.YMinL)) * DY));

					     G.DrawLine (P, X1 - 10, Y1, X1 + 10, Y1);
					     G.DrawLine (P, X1, Y1 - 10, X1, Y1 + 10);
					}
				   }
				   P.Dispose ();
			      }
			 }
		    }
	       }
	  }

	  // rectangle

	  R1.Width = R1.Width - 1;
	  R1.Height = R1.Height - 1;
	  G.DrawRectangle (Pens.Black, R1);

	  // draw the threshold

	  if (ThresholdValues != null && ThresholdValues.Length > 0) {
	       // ThresholdValues[0], when present, takes precedence over Threshold at every paint.
	       Threshold = ThresholdValues [0];
	  }
	  if (HarmonicFilters == 1 && Threshold >= 0) {
	       DY = R1.Height / (YAxisValue (RangeCurrent.YMaxL) - YAxisValue (RangeCurrent.YMinL));
	       // A red, white and red band three pixels high is centred on the threshold's pixel row.
	       Yaux = R1.Bottom - (int) ((YAxisValue (Threshold) - YAxisValue (RangeCurrent.YMinL)) * DY);
	       // on a frequency pane the line ends at MaxFreq, the top of the chatter search band
	       int XEnd = R1.X + R1.Width;
	       if (MaxFreq > 0 && XScaleVaries > 0) {
		    // MaxFreq is converted to current X units and then to a pixel column, and Math.Min
		    // keeps it inside the plot. For example, 1000 Hz in RPM mode is 60000; with range
		    // 0..120000 on 600 px it ends at 300 px.
		    XEnd = Math.Min (XEnd, R1.X + (int) ((XUnitsFromHz (MaxFreq) - RangeCurrent.XMin) * R1.Width / (RangeCurrent.XMax - RangeCurrent.XMin)));
	       }
	       G.DrawLine (Pens.Red, R1.X, Yaux - 1, XEnd, Yaux - 1);
	       G.DrawLine (Pens.White, R1.X, Yaux, XEnd, Yaux);
	       G.DrawLine (Pens.Red, R1.X, Yaux + 1, XEnd, Yaux + 1);
	  }

	  // The window is shaded with translucent blue (alpha 50 of 255) and outlined. Its label strip
	  // fills the bottom 20 px, the same strip that MouseDown tests for dragging.
	  if (FFTSeries >= 0 && Parent.Data[FFTSeries].YData.Length > FFTLength) {

	       // draw the window
	       DX = R1.Width / (RangeCurrent.XMax - RangeCurrent.XMin);
	       Xraster = R1.X + (int) ((Parent.Data[FFTSeries].GetXValue (FFTStart) - RangeCurrent.XMin) * DX);
	       Yraster = R1.X + (int) ((Parent.Data[FFTSeries].GetXValue (FFTStart + FFTLength - 1) - RangeCurrent.XMin) * DX);

	       R2.X = (int) Xraster;
	       R2.Width = (int) (Yraster - Xraster);
	       R2.Y = R1.Y;
	       R2.Height = R1.Height;

	       P = new Pen (Color.Blue, 3.0F);
	       SBrush = new SolidBrush (Color.Blue);
	       SBrush.Color = Color.FromArgb (50, 0, 0, 255);
	       G.FillRectangle (SBrush, R2.X, R2.Top, R2.Width, R2.Height);
	       G.DrawRectangle (P, R2);

	       // draw a label box
	       R2.Y = R1.Bottom - 20;
	       R2.Height = 20;
	       G.FillRectangle (Brushes.Blue, R2);

	       StringFormat sf = new StringFormat ();
	       sf.Alignment = StringAlignment.Center;
	       sf.LineAlignment = StringAlignment.Center;
	       sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
	       sf.Trimming = StringTrimming.None;
	       Font f = new Font ("Times New Roman", 12);

	       G.DrawString ("FFT Window", f, Brushes.White, R2, sf);

	       sf.Dispose ();
	       f.Dispose ();

	       P.Dispose ();
	       SBrush.Dispose ();
	  }
	  if (PlayPosition >= 0) {

	       // draw a playback marker

	       DX = R1.Width / (RangeCurrent.XMax - RangeCurrent.XMin);
	       // The playback line is placed at the X value of sample PlayPosition of the FFT series.
	       Xraster = R1.X + (int) ((Parent.Data[FFTSeries].GetXValue (PlayPosition) - RangeCurrent.XMin) * DX);
	       P = new Pen (Color.Red, 3.0F);
	       G.DrawLine (P, (int) Xraster, R1.Y, (int) Xraster, R1.Y + R1.Height);
	       P.Dispose ();
	  }

	  // draw mouse zoom box

	  if (MouseCaptured == 1) {

	       // During a zoom drag, three nested red rectangles form a 3 px outline around the box.
	       Xraster = (float) Math.Min (MouseDownPt.X, MouseUpPt.X);
	       Yraster = (float) Math.Min (MouseDownPt.Y, MouseUpPt.Y);
	       Fx = (float) Math.Abs (MouseDownPt.X - MouseUpPt.X);
	       Fy = (float) Math.Abs (MouseDownPt.Y - MouseUpPt.Y);

	       G.DrawRectangle (Pens.Red, Xraster - 1, Yraster - 1, Fx + 2, Fy + 2);
	       G.DrawRectangle (Pens.Red, Xraster, Yraster, Fx, Fy);
	       G.DrawRectangle (Pens.Red, Xraster + 1, Yraster + 1, Fx - 2, Fy - 2);
	  }
     }
}

}
