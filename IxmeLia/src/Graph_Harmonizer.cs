/*
 * Hosts two graph panels stacked vertically, plus a pool of 100 data series that both graphs share
 * by slot number. Samples are loaded with DataSeriesAdd and styled with DataSeriesLook. Each
 * graph's Series array then holds slot numbers that point into that pool, while the axis, range,
 * FFT and harmonizer settings are stored on the chosen GraphClass. Update repaints one or both
 * panels selected by a bitmask. The On...Moved methods re-raise FFT, marker and threshold events
 * to this control's subscribers. Most methods check the graph index or slot number first and
 * return without changing anything when it is out of range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// GraphFrame creates a frame on a window that can draw graphs and return pointer information.
	/// </summary>
	public class GraphHarmonizer : System.Windows.Forms.UserControl
	{
		public event FFTMovedHandler FFTMoved;
		public event MarkerMovedHandler MarkerMoved;
		public event ThresholdMovedHandler ThresholdMoved;
		/// <summary>
		/// Index 0 is the top panel and 1 the bottom; every method taking G ignores any other
		/// value.
		/// </summary>
		public GraphClass[] Graph=new GraphClass[2];
		/// <summary>
		/// Shared pool of series slots 0..99; each slot is created in the constructor, so entries
		/// are never null, but YData stays null until loaded.
		/// </summary>
		public DataSeries[] Data= new DataSeries[100];

		private System.ComponentModel.Container components = null;

		public GraphHarmonizer()
		{
			int b;
			
			for(b=0;b<2;b++)
			{
				// Each GraphClass gets this control. The graphs are created before
				// InitializeComponent so their AxisBox controls exist when they are styled and
				// added below.
				Graph[b]=new GraphClass(this);
			}

			for(b=0;b<100;b++) Data[b]=new DataSeries();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Layout is suspended while both axis boxes are named, styled and added, then resumed
			// once with a layout pass.
			this.SuspendLayout();


			//Graph1
			Graph[0].AxisBox.Name="A1";
			Graph[0].AxisBox.BorderStyle=BorderStyle.None;
			
			//Graph2
			Graph[1].AxisBox.Name="A2";
			Graph[1].AxisBox.BorderStyle=BorderStyle.None;

			//Add the axis boxes to the form
			this.Controls.AddRange(new System.Windows.Forms.Control[]{Graph[0].AxisBox,Graph[1].AxisBox});

			this.ResumeLayout(true);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			// 
			// GraphFrame
			// 
			this.Name = "GraphFrame";
			this.Size = new System.Drawing.Size(256, 152);
			this.Resize += new System.EventHandler(this.GraphFrame_Resize);
			this.MouseEnter += new System.EventHandler(this.GraphFrame_MouseEnter);
		}

		/// <summary>
		/// Splits the height 60/40 with 5 px margins. For example, with Height 152 and Width 256,
		/// the top box is at y 5 with height 91-10=81, the bottom box is at y 96 with height
		/// 60-10=50, and both are 246 wide.
		/// </summary>
		private void GraphFrame_Resize(object sender, System.EventArgs e)
		{
			Graph[0].AxisBox.Location=new Point(5, 5);
			Graph[0].AxisBox.Height=(int)(Height*.6)-10;
			Graph[0].AxisBox.Width=Width-10;

			Graph[1].AxisBox.Location=new Point(5, (int)(Height*.6)+5);
			Graph[1].AxisBox.Height=(int)(Height*.4)-10;
			Graph[1].AxisBox.Width=Width-10;
		}
		#endregion

		/// <summary>
		/// The null check skips raising the event when nothing has subscribed.
		/// </summary>
		public void OnFFTMoved(object sender,FFTMovedEventArgs e) 
		{
			if (FFTMoved != null) FFTMoved(sender, e);
		}

		public void OnMarkerMoved(object sender,MarkerMovedEventArgs e) 
		{
			if (MarkerMoved != null) MarkerMoved(sender, e);
		}

		public void OnThresholdMoved(object sender, ThresholdMovedEventArgs e) 
		{
			if (ThresholdMoved != null) ThresholdMoved(sender, e);
		}

		/// <summary>
		/// Bit 1 selects the top graph and bit 2 the bottom one, so 3 repaints both.
		/// Invalidate(null, true) marks the whole box and its children for repaint.
		/// </summary>
		public void Update(int GraphToUpdate)
		{
			if((GraphToUpdate&1)!=0)Graph[0].AxisBox.Invalidate(null, true);
			if((GraphToUpdate&2)!=0)Graph[1].AxisBox.Invalidate(null, true);
		}

		//Data series functions
		public int DataSeriesAdd(int Number, double[] YData, int Length, string Name, double XScale, double XOffset, double YScale, double YOffset)
		{
			// Valid slots are 0..99; -1 means nothing was changed.
			if(Number<0 ||Number>99)return -1;

			//If data allocation has not been done yet, or needs to be redone allocate memory
			if(Data[Number].YData==null) Data[Number].YData=new double[Length];
			// The array is reallocated only when the length differs, so reloading the same length
			// reuses the existing buffer. The first Length elements of YData are read, so it must
			// hold at least that many.
			if(Data[Number].YData.Length!=Length)Data[Number].YData=new double[Length];

			//Copy data
			for(int i=0;i<Length;i++) Data[Number].YData[i]=YData[i];

			//Copy in misc
			Data[Number].Name=Name;
			// These four values define the linear mapping used by GetXValue and GetYValue: shown
			// value = raw * scale + offset.
			Data[Number].XScale=XScale;
			Data[Number].XOffset=XOffset;
			Data[Number].YScale=YScale;
			Data[Number].YOffset=YOffset;

			//Return success
			return 0;
		}

		/// <summary>
		/// This overload is the same as the double version, but each int sample is widened to
		/// double as it is copied.
		/// </summary>
		public int DataSeriesAdd(int Number, int[] YData, int Length, string Name, double XScale, double XOffset, double YScale, double YOffset)
		{
			if(Number<0 ||Number>99)return -1;

			//If data allocation has not been done yet, or needs to be redone allocate memory
			if(Data[Number].YData==null) Data[Number].YData=new double[Length];
			if(Data[Number].YData.Length!=Length)Data[Number].YData=new double[Length];

			//Copy data
			for(int i=0;i<Length;i++) Data[Number].YData[i]=YData[i];

			//Copy in misc
			Data[Number].Name=Name;
			Data[Number].XScale=XScale;
			Data[Number].XOffset=XOffset;
			Data[Number].YScale=YScale;
			Data[Number].YOffset=YOffset;

			//Return success
			return 0;
		}

		/// <summary>
		/// This overload is the same as the double version, but each short sample is widened to
		/// double as it is copied.
		/// </summary>
		public int DataSeriesAdd(int Number, short[] YData, int Length, string Name, double XScale, double XOffset, double YScale, double YOffset)
		{
			if(Number<0 ||Number>99)return -1;

			//If data allocation has not been done yet, or needs to be redone allocate memory
			if(Data[Number].YData==null) Data[Number].YData=new double[Length];
			if(Data[Number].YData.Length!=Length)Data[Number].YData=new double[Length];

			//Copy data
			for(int i=0;i<Length;i++) Data[Number].YData[i]=YData[i];

			//Copy in misc
			Data[Number].Name=Name;
			Data[Number].XScale=XScale;
			Data[Number].XOffset=XOffset;
			Data[Number].YScale=YScale;
			Data[Number].YOffset=YOffset;

			//Return success
			return 0;
		}

		/// <summary>
		/// Only the style fields change; the samples and scaling stay as they were.
		/// </summary>
		public int DataSeriesLook(int Number, int LineType, int LineThickness, int MarkerType, Color LineColor, Color FillColor, Color MarkerColor)
		{
			if(Number<0 ||Number>99)return -1;
			
			Data[Number].LineType=LineType;
			Data[Number].LineThickness=LineThickness;
			Data[Number].MarkerType=MarkerType;
			Data[Number].LineColor=LineColor;
			Data[Number].FillColor=FillColor;
			Data[Number].MarkerColor=MarkerColor;
			
			return 0;
		}

		//Graph functions
		public void GraphSetTitle(int G, string Title)
		{
			if(G<0||G>1)return;
			Graph[G].TopTitle=Title;
		}

		public void GraphSeriesAdd(int G, int L, int S)
		{
			// Stores series slot S in line slot L of graph G; out-of-range values are ignored
			// without any error.
			if(G<0||G>1)return;
			if(L<0 ||L>100)return;
			if(S<0 ||S>100)return;
			Graph[G].Series[L]=S;
		}

		public void GraphSeriesClear(int G)
		{
			if(G<0||G>1)return;

			// -1 marks a line slot as holding no series.
			for(int i=0; i<100; i++)
			{
				Graph[G].Series[i]=-1;
			}
		}

		//Graph axis functions
		public void SetAxisLook(int G, string XTitle, string XFormat, string YTitle, string YFormat, string YRTitle, string YRFormat)
		{
			if(G<0||G>1)return;

			Graph[G].XTitle=XTitle;
			Graph[G].XFormat=XFormat;
			Graph[G].YTitleL=YTitle;
			Graph[G].YFormatL=YFormat;
			Graph[G].YTitleR=YRTitle;
			Graph[G].YFormatR=YRFormat;
		}

		public void SetAxisLimits(int G, double X1, double X2, double Y1, double Y2, double YR1, double YR2)
		{
			if(G<0||G>1)return;

			// Min and Max make the argument order irrelevant. For example, X1=10 and X2=0 give
			// XMin 0 and XMax 10. LimitCheck then runs on the new limits.
			Graph[G].RangeLimit.XMin=Math.Min(X1,X2);
			Graph[G].RangeLimit.XMax=Math.Max(X1,X2);
			Graph[G].RangeLimit.YMinL=Math.Min(Y1,Y2);
			Graph[G].RangeLimit.YMaxL=Math.Max(Y1,Y2);
			Graph[G].RangeLimit.YMinR=Math.Min(YR1,YR2);
			Graph[G].RangeLimit.YMaxR=Math.Max(YR1,YR2);

			Graph[G].LimitCheck();
		}

		//Graph axis functions
		public void SetAxisRange(int G, double X1, double X2, int XD, double Y1, double Y2, int YD, double YR1, double YR2)
		{
			if(G<0||G>1)return;

			// This is a pass-through; the range logic lives in GraphClass.SetAxisRange.
			Graph[G].SetAxisRange(X1,X2,XD,Y1,Y2,YD,YR1,YR2);
		}

		public void SetAxisRanges(int G, double X1, double X2, int XD, double Y1, double Y2, int YD, double YR1, double YR2)
		{
			if(G<0||G>1)return;

			// Writes the current range directly, then runs LimitCheck before copying it. This way
			// the extents and all five RangePrevious entries start from the range as it stands
			// after the check.
			Graph[G].RangeCurrent.XMin=Math.Min(X1,X2);
			Graph[G].RangeCurrent.XMax=Math.Max(X1,X2);
			Graph[G].XRangeDivs=XD;

			Graph[G].RangeCurrent.YMinL=Math.Min(Y1,Y2);
			Graph[G].RangeCurrent.YMaxL=Math.Max(Y1,Y2);
			Graph[G].YRangeDivs=YD;

			Graph[G].RangeCurrent.YMinR=Math.Min(YR1,YR2);
			Graph[G].RangeCurrent.YMaxR=Math.Max(YR1,YR2);

			Graph[G].LimitCheck();

			Graph[G].RangeExtents=Graph[G].RangeCurrent;

			//Set initial values for ranges
			for(int i=0;i<5;i++)Graph[G].RangePrevious[i]=Graph[G].RangeCurrent;	
		}

		public void SetFFTRange(int G, int SeriesNo, int Start, int Length, int Min, int Max)
		{
			if(G<0||G>1)return;

			// The FFT settings are stored as given; only G is checked.
			Graph[G].FFTSeries=SeriesNo;
			Graph[G].FFTStart=Start;
			Graph[G].FFTLength=Length;
			Graph[G].FFTLengthMin=Min;
			Graph[G].FFTLengthMax=Max;
		}

		public void SetHarmonizerParams(int G, int SpindleSpeed, int ToolFlutes, int ChatterMode, int HarmonicFilters, 
			int MaxFreqIndex, double Threshold, int PlayPosition)
		{
			if(G<0||G>1)return;

			// These values are stored on the graph without any range checking.
			Graph[G].SpindleSpeed = SpindleSpeed;
			Graph[G].ToolFlutes = ToolFlutes;
			Graph[G].ChatterMode = ChatterMode;
			Graph[G].HarmonicFilters = HarmonicFilters;
			Graph[G].MaxFreqIndex = MaxFreqIndex;
			Graph[G].Threshold = Threshold;
			Graph[G].PlayPosition = PlayPosition;
		}
		
		/// <summary>
		/// Whenever the pointer enters the control, focus goes to the containing control.
		/// </summary>
		private void GraphFrame_MouseEnter(object sender, System.EventArgs e)
		{
			//hand cursor back to main window
			Parent.Focus();
		}

		public int IsValidSeries(int S)
		{
			// Returns 1 only for a slot in 0..99 whose YData is non-null and non-empty; otherwise
			// it returns 0.
			if(S<0 ||S>=100)return 0;
			if(Data[S].YData==null)return 0;
			if(Data[S].YData.Length==0)return 0;

			return 1;
		}

		public void ExportData(int G)
		{
			if(G<0||G>1)return;
			// Delegates to the selected graph's Export.
			Graph[G].Export();
		}

	}//End class GraphHarmonizer

	/// <summary>
	/// Holds one set of raw samples, the linear X/Y mapping that turns them into display values,
	/// and how to draw them.
	/// </summary>
	public class DataSeries
	{
		public string Name;
		public int LineType;
		public int LineThickness;
		public int MarkerType;
		public Color LineColor;
		public Color FillColor;
		public Color MarkerColor;
		

		public double[] YData;
		public double XScale;
		public double XOffset;
		public double YScale;
		public double YOffset;

		public DataSeries()
		{
			// Defaults are black styling, thickness 1, identity scale and zero offset, so raw
			// values display unchanged until DataSeriesAdd sets a mapping.
			Name="Data Series";
			LineType=0;
			LineThickness=1;
			MarkerType=0;
			LineColor=Color.Black;
			FillColor=Color.Black;
			MarkerColor=Color.Black;

			//Allocate memory
			YData=null;

			XScale=1.0;
			YScale=1.0;

			XOffset=0.0;
			YOffset=0.0;
		}

		//Added getxvalue and getyvalue to ease conversion of raw data into display
		public double GetXValue(int Pt)
		{
			// X comes from the sample index alone. For example, with XScale 0.001 and XOffset 2,
			// Pt 500 gives 2.5.
			return Pt * XScale + XOffset;
		}
		public double GetYValue(int Pt)
		{
			// For example, a raw value of 100 with YScale 0.5 and YOffset -10 gives 40. Pt must
			// index into loaded YData.
			return this.YData[Pt] * YScale + YOffset;
		}

	}//End class DataSeries
}//End namespace
