/*
 * A WinForms control that stacks two GraphClass plots, a frequency plot on top and a time plot
 * below, both drawing from a shared pool of 100 DataSeries slots. Callers fill slots with
 * DataSeriesAdd and DataSeriesLook, put slot numbers into a graph's Series table, and set titles,
 * axis ranges and tuning parameters by graph index 0 or 1. They then call Update with a bit mask
 * to repaint. Graph indexes other than 0 and 1 are ignored without error. The public On methods
 * raise this control's events for outside subscribers, passing on the sender and arguments they
 * were given.
 */
namespace IxmeLia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Forms;
    public class GraphHarmonizer : UserControl
    {
        private Container components;
        /// <summary>
        /// Index 0 is the frequency plot and index 1 the time plot; every method that takes G
        /// accepts only these two.
        /// </summary>
        public GraphClass[] Graph;
        /// <summary>
        /// Shared pool of series slots, referenced by number from each graph's Series table.
        /// </summary>
        public DataSeries[] Data;

        public event HFFTMovedHandler HFFTMoved;

        public event HFFTLengthHandler HFFTLengthChanged;

        public event MarkerMovedHandler MarkerMoved;

        public event ThresholdMovedHandler ThresholdMoved;

        public event XScaleChangedHandler XScaleChanged;

        public GraphHarmonizer()
        {
            this.Graph = new GraphClass[2];
            this.Data = new DataSeries[100];
            // Only the upper graph gets XScaleVaries set to 1; the lower one keeps whatever
            // GraphClass starts with.
            this.Graph[0] = new GraphClass(this);
            this.Graph[0].ButtonHScale.Text = "Frequency (Hz)";
            this.Graph[0].XScaleVaries = 1;
            this.Graph[0].CursorFmtString = "Frequency: {0:F0} Hz\r\nMagnitude: {1:F2}";
            this.Graph[1] = new GraphClass(this);
            this.Graph[1].ButtonHScale.Text = "Time (Seconds)";
            this.Graph[1].CursorFmtString = "Time: {0:F2} Seconds\r\nMagnitude: {1:F2}";
            // Every slot gets a default series up front, so later methods can index Data without
            // checking the slot itself for null.
            for (int i=0; i<100; ++i)
            {
                this.Data[i] = new DataSeries();
            }
            // InitializeComponent hooks Resize before the axis boxes are added; layout is
            // suspended while the boxes are set up and added, and ResumeLayout(true) then performs
            // the pending layout.
            this.InitializeComponent();
            base.SuspendLayout();
            this.Graph[0].AxisBox.Name = "A1";
            this.Graph[0].AxisBox.BorderStyle = BorderStyle.None;
            // Only the upper graph's tooltip is active.
            this.Graph[0].toolTip1.Active = true;
            this.Graph[1].AxisBox.Name = "A2";
            this.Graph[1].AxisBox.BorderStyle = BorderStyle.None;
            this.Graph[1].toolTip1.Active = false;
            // Both axis boxes become children of this control; their position and size are set
            // only in GraphFrame_Resize.
            this.Controls.AddRange(new Control[] { this.Graph[0].AxisBox, this.Graph[1].AxisBox });
            base.ResumeLayout(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default size to 256 by 152 pixels and wires the resize and mouse-enter
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "GraphFrame";
            this.Size = new System.Drawing.Size(0x100, 0x98);
            this.Resize += new System.EventHandler(this.GraphFrame_Resize);
            this.MouseEnter += new EventHandler(this.GraphFrame_MouseEnter);
        }

        /// <summary>
        /// Splits the height 60/40 with 5-pixel margins; for Height 200, the upper box sits at y 5
        /// with height 110 and the lower box at y 125 with height 70, leaving a 10-pixel gap, and
        /// both are Width minus 10 wide.
        /// </summary>
        private void GraphFrame_Resize(object sender, EventArgs e)
        {
            this.Graph[0].AxisBox.Location = new System.Drawing.Point(5, 5);
            this.Graph[0].AxisBox.Height = ((int) (this.Height * 0.6)) - 10;
            this.Graph[0].AxisBox.Width = this.Width - 10;
            this.Graph[1].AxisBox.Location = new System.Drawing.Point(5, ((int) (this.Height * 0.6)) + 5);
            this.Graph[1].AxisBox.Height = ((int) (this.Height * 0.4)) - 10;
            this.Graph[1].AxisBox.Width = this.Width - 10;
        }

        /// <summary>
        /// The null check skips the call when nobody has subscribed; the caller's sender and
        /// arguments are passed on unchanged.
        /// </summary>
        public void OnXScaleChanged(object sender, EventArgs e)
        {
            if (this.XScaleChanged != null)
            {
                this.XScaleChanged(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as OnXScaleChanged, for the HFFTMoved event.
        /// </summary>
        public void OnFFTMoved(object sender, HFFTMovedEventArgs e)
        {
            if (this.HFFTMoved != null)
            {
                this.HFFTMoved(sender, e);
            }
        }

        /// <summary>
        /// Same pattern, for HFFTLengthChanged.
        /// </summary>
        public void OnFFTLengthChanged(object sender, HFFTLengthEventArgs e)
        {
            if (this.HFFTLengthChanged != null)
            {
                this.HFFTLengthChanged(sender, e);
            }
        }

        /// <summary>
        /// Same pattern, for MarkerMoved.
        /// </summary>
        public void OnMarkerMoved(object sender, MarkerMovedEventArgs e)
        {
            if (this.MarkerMoved != null)
            {
                this.MarkerMoved(sender, e);
            }
        }

        /// <summary>
        /// Same pattern, for ThresholdMoved.
        /// </summary>
        public void OnThresholdMoved(object sender, ThresholdMovedEventArgs e)
        {
            if (this.ThresholdMoved != null)
            {
                this.ThresholdMoved(sender, e);
            }
        }

        /// <summary>
        /// GraphToUpdate is a bit mask: 1 repaints the upper graph, 2 the lower one and 3 both;
        /// Invalidate(true) also invalidates the box's child controls.
        /// </summary>
        public void Update(int GraphToUpdate)
        {
            if ((GraphToUpdate & 1) != 0)
            {
                this.Graph[0].AxisBox.Invalidate(true);
            }
            if ((GraphToUpdate & 2) != 0)
            {
                this.Graph[1].AxisBox.Invalidate(true);
            }
        }

        /// <summary>
        /// Copies Length values into slot Number and sets its name and scaling; returns -1 for a
        /// slot outside 0 to 99 and 0 otherwise. Because the values are copied, the caller may
        /// reuse its buffer, and a Length of 0 leaves an empty array that IsValidSeries reports as
        /// invalid.
        /// </summary>
        public int DataSeriesAdd(int Number, double[] YData, int Length, string Name, double XScale, double XOffset, double YScale, double YOffset)
        {
            if ((Number < 0) || (Number > 99))
            {
                return -1;
            }
            // A missing array and a length mismatch both lead to a fresh array; when the first
            // check has just allocated, the second finds matching lengths and keeps it.
            if (this.Data[Number].YData == null)
            {
                this.Data[Number].YData = new double[Length];
            }
            if (this.Data[Number].YData.Length != Length)
            {
                this.Data[Number].YData = new double[Length];
            }
            for (int i = 0; i < Length; ++i)
            {
                this.Data[Number].YData[i] = YData[i];
            }
            this.Data[Number].Name = Name;
            this.Data[Number].XScale = XScale;
            this.Data[Number].XOffset = XOffset;
            this.Data[Number].YScale = YScale;
            this.Data[Number].YOffset = YOffset;
            return 0;
        }

        /// <summary>
        /// Same as the double overload; each int is widened to double as it is copied.
        /// </summary>
        public int DataSeriesAdd(int Number, int[] YData, int Length, string Name, double XScale, double XOffset, double YScale, double YOffset)
        {
            if ((Number < 0) || (Number > 99))
            {
                return -1;
            }
            if (this.Data[Number].YData == null)
            {
                this.Data[Number].YData = new double[Length];
            }
            if (this.Data[Number].YData.Length != Length)
            {
                this.Data[Number].YData = new double[Length];
            }
            for (int i = 0; i < Length; ++i)
            {
                this.Data[Number].YData[i] = YData[i];
            }
            this.Data[Number].Name = Name;
            this.Data[Number].XScale = XScale;
            this.Data[Number].XOffset = XOffset;
            this.Data[Number].YScale = YScale;
            this.Data[Number].YOffset = YOffset;
            return 0;
        }

        /// <summary>
        /// Same as the double overload; each short is widened to double as it is copied.
        /// </summary>
        public int DataSeriesAdd(int Number, short[] YData, int Length, string Name, double XScale, double XOffset, double YScale, double YOffset)
        {
            if ((Number < 0) || (Number > 99))
            {
                return -1;
            }
            if (this.Data[Number].YData == null)
            {
                this.Data[Number].YData = new double[Length];
            }
            if (this.Data[Number].YData.Length != Length)
            {
                this.Data[Number].YData = new double[Length];
            }
            for (int i = 0; i < Length; ++i)
            {
                this.Data[Number].YData[i] = YData[i];
            }
            this.Data[Number].Name = Name;
            this.Data[Number].XScale = XScale;
            this.Data[Number].XOffset = XOffset;
            this.Data[Number].YScale = YScale;
            this.Data[Number].YOffset = YOffset;
            return 0;
        }

        /// <summary>
        /// Changes only the drawing style of a slot, leaving its data and scaling untouched;
        /// returns -1 for a slot outside 0 to 99 and 0 otherwise.
        /// </summary>
        public int DataSeriesLook(int Number, int LineType, int LineThickness, int MarkerType, Color LineColor, Color FillColor, Color MarkerColor)
        {
            if ((Number < 0) || (Number > 99))
            {
                return -1;
            }
            this.Data[Number].LineType = LineType;
            this.Data[Number].LineThickness = LineThickness;
            this.Data[Number].MarkerType = MarkerType;
            this.Data[Number].LineColor = LineColor;
            this.Data[Number].FillColor = FillColor;
            this.Data[Number].MarkerColor = MarkerColor;
            return 0;
        }

        public void GraphSetTitle(int G, string Title)
        {
            if ((G >= 0) && (G <= 1))
            {
                this.Graph[G].TopTitle = Title;
            }
        }

        /// <summary>
        /// Stores series slot S at position L of graph G's Series table; values outside the checked
        /// ranges are ignored without error.
        /// </summary>
        public void GraphSeriesAdd(int G, int L, int S)
        {
            if ((G >= 0) && (G <= 1))
            {
                if ((L >= 0) && (L <= 100))
                {
                    if ((S >= 0) && (S <= 100))
                    {
                        this.Graph[G].Series[L] = S;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the first 100 positions of the graph's Series table with -1.
        /// </summary>
        public void GraphSeriesClear(int G)
        {
            if ((G >= 0) && (G <= 1))
            {
                for (int i=0; i<100; ++i)
                {
                    this.Graph[G].Series[i] = -1;
                }
            }
        }

        public void SetAxisLook(int G, string XTitle, string XFormat, string YTitle, string YFormat, string YRTitle, string YRFormat)
        {
            if ((G >= 0) && (G <= 1))
            {
                this.Graph[G].XTitle = XTitle;
                this.Graph[G].XFormat = XFormat;
                this.Graph[G].YTitleL = YTitle;
                this.Graph[G].YFormatL = YFormat;
                this.Graph[G].YTitleR = YRTitle;
                this.Graph[G].YFormatR = YRFormat;
            }
        }

        /// <summary>
        /// Sets the outer limits of graph G. Each pair is sorted with Min and Max, so arguments may
        /// come in either order; for example, X1 500 and X2 0 give XMin 0 and XMax 500. LimitCheck
        /// is then called on the graph.
        /// </summary>
        public void SetAxisLimits(int G, double X1, double X2, double Y1, double Y2, double YR1, double YR2)
        {
            if ((G >= 0) && (G <= 1))
            {
                this.Graph[G].RangeLimit.XMin = Math.Min(X1, X2);
                this.Graph[G].RangeLimit.XMax = Math.Max(X1, X2);
                this.Graph[G].RangeLimit.YMinL = Math.Min(Y1, Y2);
                this.Graph[G].RangeLimit.YMaxL = Math.Max(Y1, Y2);
                this.Graph[G].RangeLimit.YMinR = Math.Min(YR1, YR2);
                this.Graph[G].RangeLimit.YMaxR = Math.Max(YR1, YR2);
                this.Graph[G].LimitCheck();
            }
        }

        /// <summary>
        /// Hands the values to GraphClass.SetAxisRange unchanged.
        /// </summary>
        public void SetAxisRange(int G, double X1, double X2, int XD, double Y1, double Y2, int YD, int YLog, double YR1, double YR2)
        {
            if ((G >= 0) && (G <= 1))
            {
                this.Graph[G].SetAxisRange(X1, X2, XD, Y1, Y2, YD, YLog, YR1, YR2);
            }
        }

        /// <summary>
        /// Unlike SetAxisRange, this writes RangeCurrent directly and runs LimitCheck. It then
        /// assigns the result to RangeExtents and to all five RangePrevious entries, so the stored
        /// range history starts out at this range.
        /// </summary>
        public void SetAxisRanges(int G, double X1, double X2, int XD, double Y1, double Y2, int YD, int YLog, double YR1, double YR2)
        {
            if ((G >= 0) && (G <= 1))
            {
                this.Graph[G].RangeCurrent.XMin = Math.Min(X1, X2);
                this.Graph[G].RangeCurrent.XMax = Math.Max(X1, X2);
                this.Graph[G].XRangeDivs = XD;
                this.Graph[G].RangeCurrent.YMinL = Math.Min(Y1, Y2);
                this.Graph[G].RangeCurrent.YMaxL = Math.Max(Y1, Y2);
                this.Graph[G].YRangeDivs = YD;
                this.Graph[G].YLogarithmic = YLog;
                this.Graph[G].RangeCurrent.YMinR = Math.Min(YR1, YR2);
                this.Graph[G].RangeCurrent.YMaxR = Math.Max(YR1, YR2);
                this.Graph[G].LimitCheck();
                this.Graph[G].RangeExtents = this.Graph[G].RangeCurrent;
                for (int i = 0; i < 5; ++i)
                {
                    this.Graph[G].RangePrevious[i] = this.Graph[G].RangeCurrent;
                }
            }
        }

        /// <summary>
        /// Records which series slot and sample window graph G uses for the FFT, along with the
        /// minimum and maximum lengths; none of the values are checked here.
        /// </summary>
        public void SetFFTRange(int G, int SeriesNo, int Start, int Length, int Min, int Max)
        {
            if ((G >= 0) && (G <= 1))
            {
                this.Graph[G].FFTSeries = SeriesNo;
                this.Graph[G].FFTStart = Start;
                this.Graph[G].FFTLength = Length;
                this.Graph[G].FFTLengthMin = Min;
                this.Graph[G].FFTLengthMax = Max;
            }
        }

        /// <summary>
        /// TunedSpeed is stored as SpindleSpeed. ThresholdValues must not be null; its values are
        /// copied into a new array, so later changes to the caller's array do not reach the graph.
        /// </summary>
        public void SetHarmonizerParams(int G, int TunedSpeed, int ToolFlutes, int ChatterMode, int HarmonicFilters, int MaxFreqIndex, int PlayPosition, int MaxHarmonics, double[] ThresholdValues, double MaxFreq, int ResHarmonics, double ResFactor, double ResValue, double ResLobeWidth)
        {
            if ((G >= 0) && (G <= 1))
            {
                this.Graph[G].SpindleSpeed = TunedSpeed;
                this.Graph[G].ToolFlutes = ToolFlutes;
                this.Graph[G].ChatterMode = ChatterMode;
                this.Graph[G].HarmonicFilters = HarmonicFilters;
                this.Graph[G].MaxFreqIndex  = MaxFreqIndex;
                this.Graph[G].ThresholdValues = new double[ThresholdValues.Length];
                for (int i = 0; i < ThresholdValues.Length; ++i)
                {
                    this.Graph[G].ThresholdValues[i] = ThresholdValues[i];
                }
                this.Graph[G].PlayPosition = PlayPosition;
                this.Graph[G].MaxHarmonics = MaxHarmonics;
                this.Graph[G].MaxFreq = MaxFreq;
                this.Graph[G].ResHarmonics = ResHarmonics;
                this.Graph[G].ResFactor = ResFactor;
                this.Graph[G].ResValue = ResValue;
                this.Graph[G].ResLobeWidth = ResLobeWidth;
            }
        }

        /// <summary>
        /// Moves focus to the parent control each time the pointer enters, so Parent must be set by
        /// then.
        /// </summary>
        private void GraphFrame_MouseEnter(object sender, EventArgs e)
        {
            this.Parent.Focus();
        }

        /// <summary>
        /// Returns 1 only for a slot within 0 to 99 whose YData exists and holds at least one
        /// value, and 0 otherwise.
        /// </summary>
        public int IsValidSeries(int S)
        {
            if ((S < 0) || (S >= 100))
            {
                return 0;
            }
            if (this.Data[S].YData == null)
            {
                return 0;
            }
            if (this.Data[S].YData.Length == 0)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Passes the Compressed flag to Export on graph G.
        /// </summary>
        public void ExportData(int G, int Compressed)
        {
            if ((G >= 0) && (G <= 1))
            {
                this.Graph[G].Export(Compressed);
            }
        }
    }
}
