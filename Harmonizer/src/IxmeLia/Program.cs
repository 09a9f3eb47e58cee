/*
 * Part of the main window form: it redraws the time and spectrum graphs from the current run's
 * samples, prints a report, and handles the File menu actions that open, save and reset run data.
 * State is shared through per-run arrays such as CP, SP, MP and Tool, indexed by the current run
 * number Num, together with the Modified flag and the graph1 control. After loading a file or
 * resetting, the code recalculates alarms, scales the FFT graph, updates the screen and then calls
 * GraphUpdate, in that order. Printing depends on BeginPrint zeroing the page counter that
 * PrintPage advances and checks.
 */
namespace IxmeLia { /* Declare namespace for all classes in directory */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

public partial class Harmonizer : Form {
  //******************************************************************************************
  //******************************************************************************************
  /* Update one or both graphs on the window */
  public void GraphUpdate(int UpdateTime, int UpdateFFT) {
	double A,B,E,Ymin,Ymax;
	int DataCount,I,RawMaxChan,nn;
	double scale;
	int TempShowC;

	// scale converts sample values into the display unit: with UnitMultiplier 3 it is 10^-3, so a
	// value of 2000 shows as 2.
	scale = Math.Pow(10,-PP.UnitMultiplier);

	// FFTSize is an exponent: a value of 10 gives an nn of 1024 points, the length later passed
	// for both FFT ranges.
	nn = (int)Math.Pow(2,CP[Num].FFTSize); 
	// The marker frequency is turned into the nearest FFT bin: with nn 1024 and a SoundFreq of
	// 8000, a 500 Hz marker gives 500*1024/8000 = 64, and the +0.5 rounds before the int cast
	// truncates.
	graph1.SetHarmonizerParams(0,MP[Num].TunedSpeed,Tool[Num].Flutes,
	   CP[Num].RegulationStrategy,CP[Num].SpindleFilterEnable,
	   (int)(MarkerFrequency*nn/SP[Num].SoundFreq+0.5),-1,HP.DisplayHarmonics,
	   CP[Num].ThresholdValues,CP[Num].ChatterMax,
	   CP[Num].ResonanceHarmonics,CP[Num].ResonanceRatio,
	   CP[Num].ResonanceValue,CP[Num].ResonanceLobeWidth);

	// UpdateTime 0 skips the time graph; 1 also resets its X range to the full recording, while
	// any other positive value redraws the data but keeps the current axis range.
	if (UpdateTime > 0) {
		/* Execute Time Calculations */
		E = 0;
		// RecordingComplete selects the Y label: 1 labels microphone data and computes a DC offset
		// E, and 2 uses the DAC sensor's units and leaves E at zero.
		if (SP[Num].RecordingComplete == 1) {
			/* We are performing microphone measurements */
			RawMaxChan = 0;
			graph1.SetAxisLook(1,Translate.Text("Time (Seconds)",PP.Language),"F2",Translate.Text("Microphone Level",PP.Language),"F2","","F0");
			if (SP[Num].SoundDataA != null) {
				E = 0;
				// E is the mean of the first 1000 channel A samples, or of all of them if there
				// are fewer. It is negated and scaled by the same factor as A, so sample*A+E
				// equals (sample-mean)*A and channel A is drawn centered on zero.
				for (I=0;I<Math.Min(1000,SP[Num].SoundDataA.Length);I++) E = E + SP[Num].SoundDataA[I];
				E = E / Math.Min(1000,SP[Num].SoundDataA.Length);
				E = -E*CP[Num].ChannelScaling[RawMaxChan]/SP[Num].SoundScaling[RawMaxChan]*scale;
			}
                }
		if (SP[Num].RecordingComplete == 2) {
			RawMaxChan = 0;
			graph1.SetAxisLook(1,Translate.Text("Time (Seconds)",PP.Language),"F2","DAC ("+DAC.ChanSensor[0].GetBaseUnits()+")","F2","","F0");
		}
		/* Execute Time Calculations */
		if (SP[Num].SoundDataA == null) {
			// With no recording yet, an all-zero buffer of RecordFrequency*RecordTime samples is
			// created so the graph has data to draw; 8000 samples per second for 2 seconds gives
			// 16000 entries, and SoundIndex restarts at zero.
			SP[Num].SoundDataA = new short[(int)(HP.RecordFrequency*HP.RecordTime)];
			SP[Num].SoundFreq = HP.RecordFrequency;
			SP[Num].SoundIndex = 0;
		}
		// DataCount, taken from channel A, bounds both scan loops below.
		DataCount = SP[Num].SoundDataA.Length;
		// A and B convert raw short samples of channels A and B into display units by combining
		// the channel calibration, the recording scale and the unit multiplier.
		A = CP[Num].ChannelScaling[0]/SP[Num].SoundScaling[0]*scale;
		B = CP[Num].ChannelScaling[1]/SP[Num].SoundScaling[1]*scale;

		// Graph2Scale 1 autoscales from the extremes of every shown trace. Otherwise the fixed
		// Graph2Max and Graph2Min settings are used, ordered so that the larger one is the top.
		if (HP.Graph2Scale == 1) {
			// Starting from a tiny nonzero span keeps the axis from collapsing to zero height when
			// every sample is zero.
			Ymax = 0.0000000001;
			Ymin = -0.0000000001;
			if (HP.ShowA == 1) {
				for(I=0;I<DataCount;I++) {
					if (Ymax < (((double)SP[Num].SoundDataA[I])*A)+E) Ymax = (((double)SP[Num].SoundDataA[I])*A)+E;
					if (Ymin > (((double)SP[Num].SoundDataA[I])*A)+E) Ymin = (((double)SP[Num].SoundDataA[I])*A)+E;
				}
			}
			if (HP.ShowB == 1 && SP[Num].SoundDataB != null) {
				for(I=0;I<DataCount;I++) {
					if (Ymax < ((double)SP[Num].SoundDataB[I])*B) Ymax = ((double)SP[Num].SoundDataB[I])*B;
					if (Ymin > ((double)SP[Num].SoundDataB[I])*B) Ymin = ((double)SP[Num].SoundDataB[I])*B;
				}
			}
			// When recording comes from the DLL, channel C is scanned even if hidden, so
			// MaxChanCValue and MinChanCValue stay current for the meter update at the end of this
			// method.
			TempShowC = HP.ShowC;
			if (RecordingFromDll == 1) TempShowC = 1;
			if (TempShowC == 1) {
				MaxChanCValue = 0.0000000001;
				MinChanCValue = -0.0000000001;
				if (ChanZ != null) {
					for(I=0;I<ChanZ.Length;I++) {
						if (MaxChanCValue < ChanZ[I]) MaxChanCValue = ChanZ[I];
						if (MinChanCValue > ChanZ[I]) MinChanCValue = ChanZ[I];
					}
					if (Ymax < MaxChanCValue) Ymax = MaxChanCValue;
					if (Ymin > MinChanCValue) Ymin = MinChanCValue;
				}
			}
			// Ymax is always positive and Ymin always negative here, so scaling both by 1.25
			// widens the range on both sides by 25%; for example, -4..8 becomes -5..10.
			Ymax = Ymax*1.25;
			Ymin = Ymin*1.25;
		}
		else {
			Ymax = Math.Max(HP.Graph2Max,HP.Graph2Min);
			Ymin = Math.Min(HP.Graph2Max,HP.Graph2Min);
		}
		// The series of graph 1 are cleared and rebuilt on every call, and each trace uses its own
		// series id: 1 for channel A, 3 for B and 4 for the chatter signal.
		graph1.GraphSeriesClear(1);
		graph1.SetAxisLimits(1,0,100000,Ymin,Ymax,0,100);
		// The X range spans the recording length, which is the sample count divided by the sample
		// rate; 16000 samples at 8000 Hz give 2 seconds, split into 10 divisions.
		if (UpdateTime == 1) 
			graph1.SetAxisRanges(1,0,Convert.ToDouble(SP[Num].SoundDataA.Length)/Convert.ToDouble(SP[Num].SoundFreq),10,Ymin,Ymax,HP.Graph2Divs,0,0,100);
		// Channel A is always added, with sample spacing 1/SoundFreq, gain A and offset E. When
		// hidden, it is drawn in white rather than left out.
		graph1.DataSeriesAdd(1,SP[Num].SoundDataA,SP[Num].SoundDataA.Length,"Channel A Sound Wave vs. Time",1.0/SP[Num].SoundFreq,0,A,E);
		if (HP.ShowA != 0) graph1.DataSeriesLook(1,0,1,0,System.Drawing.Color.Red,System.Drawing.Color.Black,System.Drawing.Color.Black);
		else graph1.DataSeriesLook(1,0,1,0,System.Drawing.Color.White,System.Drawing.Color.Black,System.Drawing.Color.Black);
		graph1.GraphSeriesAdd(1,1,1);
		if (HP.ShowB != 0 && SP[Num].SoundDataB != null) {
			graph1.DataSeriesAdd(3,SP[Num].SoundDataB,SP[Num].SoundDataB.Length,"Channel B Sound Wave vs. Time",1.0/SP[Num].SoundFreq,0,B,0);
			graph1.DataSeriesLook(3,0,1,0,System.Drawing.Color.Blue,System.Drawing.Color.Black,System.Drawing.Color.Black);
			graph1.GraphSeriesAdd(1,3,3);
		}
		if (HP.ShowC != 0 && ChanZ != null) {
			// The chatter trace starts at SoundIndex/SoundFreq seconds rather than zero. Its
			// values are added with gain 1 and offset 0, unlike the scaled channel traces.
			graph1.DataSeriesAdd(4,ChanZ,ChanZ.Length,"Chatter Signal Sound Wave vs. Time",1.0/SP[Num].SoundFreq,Convert.ToDouble(SP[Num].SoundIndex)/Convert.ToDouble(SP[Num].SoundFreq),1.0,0.0);
			graph1.DataSeriesLook(4,0,1,0,System.Drawing.Color.Green,System.Drawing.Color.Black,System.Drawing.Color.Black);
			graph1.GraphSeriesAdd(1,4,4);
		}
		// The second FFT range starts at SoundIndex, the same sample position where the chatter
		// trace begins; both ranges are nn points long.
		graph1.SetFFTRange(0,-1,0,nn,nn,nn);
		graph1.SetFFTRange(1,1,SP[Num].SoundIndex,nn,nn,nn);
		// Update(2) is called only inside the time branch, while Update(1) below runs after both
		// branches whether or not either of them ran.
		graph1.Update(2);
	}
	// Only an UpdateFFT of 1 rebuilds the spectrum series; VerifyFilteredFFTs supplies n, the FFT
	// length used to size and space the plotted bins.
	if (UpdateFFT == 1) {
		/* Update either the microphone graph of machine vibrations */
		int n;
		string str; 

		/* Determine Frequency Units to Show */
		n = VerifyFilteredFFTs();
		str = "";
		// The prefix names the same multiplier that scale applies to the time data; any other
		// value, including 0, leaves the label without a prefix.
		switch(PP.UnitMultiplier) {
			case -6: str="(micro)";break;
			case -3: str="(milli)";break;
			case 3: str="(kilo)";break;
			case 6: str="(Mega)";break;
		}

		if (SP[Num].RecordingComplete == 0) 
			graph1.SetAxisLook(0,Translate.Text("Frequency (Hz)",PP.Language),	"F0",Translate.Text("Magnitude",PP.Language)+" "+str,"F2","","F0");
		if (SP[Num].RecordingComplete == 1) 
			graph1.SetAxisLook(0,Translate.Text("Frequency (Hz)",PP.Language),"F0",Translate.Text("Microphone Level",PP.Language)+" "+str,"F2","","F0");
		if (SP[Num].RecordingComplete == 2) 
			graph1.SetAxisLook(0,Translate.Text("Frequency (Hz)",PP.Language),"F0","DAC ("+DAC.ChanSensor[0].GetBaseUnits()+") "+str,"F2","","F0");

		// XScaleVaries picks the unit for the bin spacing. With SoundFreq 8000 and n 1024, case 1
		// gives 7.8125 Hz per bin, case 2 multiplies by 60 for 468.75 per bin, and case 3 divides
		// that by the flute count, giving 117.1875 for 4 flutes. Each case passes only the first
		// n/2 bins, and any other value adds no spectrum series.
		switch(graph1.Graph[0].XScaleVaries) {
			case 1: /* Frequency in Hz */
				graph1.DataSeriesAdd(2,FFT_Resonance,(int)(n*0.5),"Sound Magnitude vs. Frequency",Convert.ToDouble(SP[Num].SoundFreq)/Convert.ToDouble(n),0,1,0);
				graph1.DataSeriesAdd(5,FFT_Chatter,(int)(n*0.5),"Sound Magnitude vs. Frequency",Convert.ToDouble(SP[Num].SoundFreq)/Convert.ToDouble(n),0,1,0);
				break;
			case 2:	/* Frequency in RPM */
				graph1.DataSeriesAdd(2,FFT_Resonance,(int)(n*0.5),"Sound Magnitude vs. Frequency",Convert.ToDouble(SP[Num].SoundFreq*60)/Convert.ToDouble(n),0,1,0);
				graph1.DataSeriesAdd(5,FFT_Chatter,(int)(n*0.5),"Sound Magnitude vs. Frequency",Convert.ToDouble(SP[Num].SoundFreq*60)/Convert.ToDouble(n),0,1,0);
				break;
			case 3:	/* Units are Normalized Harmonic */
				graph1.DataSeriesAdd(2,FFT_Resonance,(int)(n*0.5),"Sound Magnitude vs. Frequency",(SP[Num].SoundFreq*60.0/n)/Tool[Num].Flutes,0,1,0);
				graph1.DataSeriesAdd(5,FFT_Chatter,(int)(n*0.5),"Sound Magnitude vs. Frequency",(SP[Num].SoundFreq*60.0/n)/Tool[Num].Flutes,0,1,0);
				break;
		}
		// With the spindle filter enabled, the resonance spectrum is drawn in white, the same way
		// a hidden channel A is.
		if (CP[Num].SpindleFilterEnable == 1) 
			graph1.DataSeriesLook(2,0,1,0,System.Drawing.Color.White,System.Drawing.Color.Black,System.Drawing.Color.Black);
		else graph1.DataSeriesLook(2,0,1,0,System.Drawing.Color.Blue,System.Drawing.Color.Black,System.Drawing.Color.Black);
		// The chatter spectrum colour follows ChannelCombineTime: red for 0, blue for 1, green for
		// any other value.
		switch(CP[Num].ChannelCombineTime) {
			case 0: graph1.DataSeriesLook(5,0,1,0,System.Drawing.Color.Red,System.Drawing.Color.Black,System.Drawing.Color.Black);break;
			case 1: graph1.DataSeriesLook(5,0,1,0,System.Drawing.Color.Blue,System.Drawing.Color.Black,System.Drawing.Color.Black);break;
			default: graph1.DataSeriesLook(5,0,1,0,System.Drawing.Color.Green,System.Drawing.Color.Black,System.Drawing.Color.Black);break;
		}
		graph1.GraphSeriesAdd(0,2,2);
		graph1.GraphSeriesAdd(0,5,5);
	}
	/* Now update the graphs on the screen */
	graph1.Update(1);
	// W may not exist yet. The meter gets the larger magnitude of the channel C extremes, so a max
	// of 0.3 and a min of -0.5 give 0.5; these values keep their previous contents when the
	// autoscale scan above did not run.
	if (W != null) {
		if (W.Visible) W.UpdateMeters(Math.Max(Math.Abs(MaxChanCValue),Math.Abs(MinChanCValue))); 
	}
  }

  //******************************************************************************************
  //******************************************************************************************
  public double GetDCOffset(short[] Data) {
	// GetDCOffset returns the raw mean of the first 1000 samples, or of the whole array if it is
	// shorter; samples 10, 12 and 14 give 12. Unlike E in GraphUpdate, the result is neither
	// scaled nor negated.
	int I;
	double A;

	/* Return when no data available */
	if (Data == null) return 0;
	/* Compute the average bias in the first 1000 microphone readings for DC shift */
	A = 0;
	for(I=0;I<Math.Min(1000,Data.Length);I++) A = A + Data[I];
	A = A / Math.Min(1000,Data.Length);
	return A;
  }

  //******************************************************************************************
  //******************************************************************************************
  #region Printing Methods

  private void MenuPrintSetup_Click(object sender, System.EventArgs e) {
        // The dialog starts from PrintDoc's current page and printer settings, which are replaced
        // only when the user confirms with OK; the dialog is disposed in either case.
        PageSetupDialog dialog = new PageSetupDialog();

        dialog.PageSettings = PrintDoc.DefaultPageSettings;
        dialog.PrinterSettings = PrintDoc.PrinterSettings;
        if (dialog.ShowDialog() == DialogResult.OK) {
            PrintDoc.DefaultPageSettings = dialog.PageSettings;
            PrintDoc.PrinterSettings = dialog.PrinterSettings;
        }
	dialog.Dispose();
  }

  //******************************************************************************************
  //******************************************************************************************
  private void MenuPrint_Click(object sender, System.EventArgs e) {
        PrintDialog dialog = new PrintDialog();
        dialog.Document = PrintDoc;

        // The document prints only when the user confirms the print dialog with OK.
        if (dialog.ShowDialog() == DialogResult.OK) {
		PrintDoc.Print();
        }
	dialog.Dispose();
  }


  //******************************************************************************************
  //******************************************************************************************
  private void MenuPrintPreview_Click(object sender, System.EventArgs e) {
	PrintPreviewDialog dialog = new PrintPreviewDialog();
	dialog.Document = PrintDoc;
	// An exception while the preview renders is reported in a message box instead of propagating,
	// and the finally block disposes the dialog in every case.
	try {
		dialog.ShowDialog();
	} catch {
		MessageBox.Show("An error occurred during printing.","Unable to Print",MessageBoxButtons.OK);
	} finally {
		dialog.Dispose();
	}
  }

  protected void PrintDoc_BeginPrint(object sender, PrintEventArgs e) {
	// PrintPage uses this counter to choose between the graph page and the history pages, and to
	// decide when to stop, so it must start at zero for each job.
	PagesPrinted = 0;
  }


  //******************************************************************************************
  //******************************************************************************************
  protected void PrintDoc_PrintPage(object sender, PrintPageEventArgs ev) {
	Rectangle ImageBounds = new Rectangle();
	RectangleF rect = new RectangleF();
	Stream myStream;
	Font myFont;
	StringFormat sf;

	// With an external XML display, its plots fill the margin area with a 1% inset on each side,
	// and output ends after this single page.
	if (MyDisplay != null) {
		/* Override default printing strategy if we have an external XML display */
		ImageBounds.X = ev.MarginBounds.X+(int)(ev.MarginBounds.Width*0.01);
		ImageBounds.Width = (int)(ev.MarginBounds.Width*0.98);
		ImageBounds.Y = ev.MarginBounds.Y+(int)(ev.MarginBounds.Height*0.01);
		ImageBounds.Height = (int)(ev.MarginBounds.Height*0.98);
		ev.Graphics.Clip = new Region(ImageBounds);
		MyDisplay.MaxPlot1.PrintAllGraphs(ImageBounds,ev.Graphics);
		ev.HasMorePages = false;
		return;
	}

	// The standard layout uses fractions of the margin height: the title image fills the top 10%,
	// label rows follow at 2.5% steps from 10% to 25%, graphs or history start at 27.5%, and the
	// date and footer lines sit at 95% and 97.5%.
	ImageBounds.X = (int)(ev.MarginBounds.X+ev.MarginBounds.Width*0.10);
	ImageBounds.Width = (int)(ev.MarginBounds.Width*0.80);
	ImageBounds.Y = ev.MarginBounds.Y;
	ImageBounds.Height = (int)(ev.MarginBounds.Height*0.10f);
	// The title image is read from a resource embedded in this assembly and closed once it has
	// been drawn.
	myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( 
        	"Harmonizer.Title2013.gif");
	ev.Graphics.DrawImage(System.Drawing.Image.FromStream(myStream), ImageBounds);
	myStream.Close();
	myStream = null;

	// The font size is 1.5% of the margin height, so the text keeps its proportion on any paper
	// size.
	myFont = new Font("Times New Roman",ev.MarginBounds.Height*0.015f);
	sf = new StringFormat();
	sf.Alignment = StringAlignment.Near;
	sf.LineAlignment = StringAlignment.Center;
	// Labels sit in the left 30% of the width, and their values fill the remaining 70% on the same
	// rows.
	rect.X = ev.MarginBounds.X;
	rect.Width = ev.MarginBounds.Width*0.30f;

	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.10f;
	rect.Height = ev.MarginBounds.Height*0.025f;
	ev.Graphics.DrawString("FileName:",myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.125f;
	ev.Graphics.DrawString("Description:",myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.15f;
	ev.Graphics.DrawString("Machine:",myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.175f;
	ev.Graphics.DrawString("Tool Name:",myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.20f;
	ev.Graphics.DrawString("Tool Cutting Edges:",myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.225f;
	ev.Graphics.DrawString("Tool Diameter:",myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.25f;
	ev.Graphics.DrawString("Workpiece Material",myFont,System.Drawing.Brushes.Black,rect,sf);

	rect.X = ev.MarginBounds.X+ev.MarginBounds.Width*0.30f;
	rect.Width = ev.MarginBounds.Width*0.70f;
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.10f;
	rect.Height = ev.MarginBounds.Height*0.025f;
	ev.Graphics.DrawString(Path.GetFileName(FileName),myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.125f;
	ev.Graphics.DrawString(HP.Description,myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.15f;
	ev.Graphics.DrawString(Machine[Num].Model,myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.175f;
	ev.Graphics.DrawString(Tool[Num].Name,myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.20f;
	ev.Graphics.DrawString(Convert.ToString(Tool[Num].Flutes),myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.225f;
	// CutDiameter is held in meters: 0.0127 prints as 12.700mm in metric units or as 0.500in
	// otherwise.
	if (PP.MetricUnits == 1) ev.Graphics.DrawString(String.Format("{0:F3}mm",Tool[Num].CutDiameter*1000),myFont,System.Drawing.Brushes.Black,rect,sf);
	else ev.Graphics.DrawString(String.Format("{0:F3}in",Tool[Num].CutDiameter/.0254),myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.25f;
	ev.Graphics.DrawString(Material[Num].Name,myFont,System.Drawing.Brushes.Black,rect,sf);

	rect.X = ev.MarginBounds.X;
	rect.Width = ev.MarginBounds.Width;
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.95f;
	rect.Height = ev.MarginBounds.Height*0.025f;
	// The footer shows the time of printing, not the time of the recording.
	ev.Graphics.DrawString(Convert.ToString(DateTime.Now),myFont,System.Drawing.Brushes.Black,rect,sf);
	rect.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.975f;
	ev.Graphics.DrawString("Copyright 1990-2018, Example Instruments, Inc.",myFont,System.Drawing.Brushes.Black,rect,sf);
	myFont.Dispose();
	sf.Dispose();

	// The first page holds the two live graphs: Graph[0], the frequency graph, from 27.5% to 69%
	// of the height, and Graph[1], the time graph, from 70% to 95%. Each area is set as the clip
	// region before painting, so neither graph draws over the other.
	if (PagesPrinted == 0) {
		ImageBounds.X = ev.MarginBounds.X;
		ImageBounds.Width = ev.MarginBounds.Width;
		ImageBounds.Y = ev.MarginBounds.Y+(int)(ev.MarginBounds.Height*0.275);
		ImageBounds.Height = (int)(ev.MarginBounds.Height*0.415);
		ev.Graphics.Clip = new Region(ImageBounds);
		graph1.Graph[0].AxisPaint(ImageBounds,ev.Graphics,1);
		ImageBounds.Y = ev.MarginBounds.Y+(int)(ev.MarginBounds.Height*0.700);
		ImageBounds.Height = (int)(ev.MarginBounds.Height*0.250);
		ev.Graphics.Clip = new Region(ImageBounds);
		graph1.Graph[1].AxisPaint(ImageBounds,ev.Graphics,1);
	}

	// Later pages replace the graphs with PaintHistory output in a single block from 27.5% to 95%
	// of the height, passing the current page number.
	if (PagesPrinted > 0) {
		ImageBounds.X = ev.MarginBounds.X;
		ImageBounds.Width = ev.MarginBounds.Width;
		ImageBounds.Y = (int)(ev.MarginBounds.Y+ev.MarginBounds.Height*0.275);
		ImageBounds.Height = (int)(ev.MarginBounds.Height*0.675);
		ev.Graphics.Clip = new Region(ImageBounds);
		PaintHistory(ev.Graphics,ImageBounds,PagesPrinted);
	}

	// A job has Num/4+2 pages in integer arithmetic, the graph page plus the history pages. Num 5
	// gives 3 pages, and Num 0 gives 2.
	PagesPrinted++;
	if (PagesPrinted < (Num/4)+2) {
		ev.HasMorePages = true;
	}
	else {
		ev.HasMorePages = false;
	}
  }

  #endregion

  //******************************************************************************************
  //******************************************************************************************
  /* File Menu (File>New) is pressed */
  private void MenuNew_Click(object sender, System.EventArgs e) {
	// Each menu action that discards data first checks Modified; FileModified returning 1 means
	// the user cancelled, so nothing is reset.
	if (Modified == 1) {
		if (FileModified() == 1) return;	/* Question and cancel selected */
	}

	/* Reset all setup variables to their initial values */
	ResetEverything();			/* Reset to initial values */
	// These calls follow the same recalculate-then-redraw order that FileOpen uses after loading.
	CalculateAllAlarms();		/* Calculate all of the alarm values */
	ScaleFFTGraph();			/* Scale FFT Graph */
	ScreenUpdate(1,0);			/* Screen Update */
	GraphUpdate(1,1);			/* Graph Update */
  }

  //******************************************************************************************
  //******************************************************************************************
  /* File Menu (File>Clear Data) is pressed */
  private void menuClearData_Click(object sender, System.EventArgs e) {
	// Unlike File>New, this action resets only the data and triggers no recalculation or redraw
	// here.
	if (Modified == 1) {
		if (FileModified() == 1) return;	/* Question and cancel selected */
	}
	/* Reset only data variables to their initial values */
	ResetData(0);				/* Reset data to initial values */
  }

  //******************************************************************************************
  //******************************************************************************************
  /* File Menu (File>Open) is pressed */
  private void MenuOpen_Click(object sender, System.EventArgs e) {
  	// The dialog opens in CurrentDirectory, which FileOpen updates after each interactive load
  	// that succeeds.
  	OpenFileDialog dialog1 = new OpenFileDialog();

	if (Modified == 1) {
		if (FileModified() == 1) return;	/* Question and cancel selected */
	}

	dialog1.Title = "Harmonizer - Open File";
	dialog1.Filter = "Harmonizer 4 files (*.hr4)|*.hr4|All files (*.*)|*.*";
	dialog1.FilterIndex = 0;
	dialog1.RestoreDirectory = true;
	dialog1.InitialDirectory = CurrentDirectory;

	if (dialog1.ShowDialog() == DialogResult.OK) {
		FileOpen(dialog1.FileName,0);
	}
  }

  //******************************************************************************************
  //******************************************************************************************
  private void FileOpen(string fname, int Startup) {
	// FileOpen tries the XML format first and falls back to the binary format only when the file
	// fails to parse as XML. A parsed XML file without the expected root element is rejected
	// rather than tried as binary. A nonzero Startup skips the recent-files and directory updates.
	XmlDocument doc;
	bool success;
	int NumOverride;
	int I,tpnum;
	BinaryReader reader;
	XmlNodeList nodelist;

	// A missing file returns silently, with no message.
	if (!File.Exists(fname)) return;
	success = false;
	doc = new XmlDocument();
	// Clearing XmlResolver stops the loader from fetching external DTDs or entities that the file
	// references.
	doc.XmlResolver = null;
	// A load exception only leaves success false, which routes the file to the binary reader
	// below.
	try {
		doc.Load(fname);
		success = true;
	} catch { }

	if (success) {
		/* See if this is proper Version 4 XML file format */
		nodelist = doc.GetElementsByTagName("HarmonizerDataFile");
		// The alternative root element is accepted only when CheckCopyProtection returns 0;
		// otherwise NumOverride stays 0 and the file gets the format error.
		if (nodelist.Count == 0) {
			/* See if it is in Virtual PC format? */
			nodelist = doc.GetElementsByTagName("VPHarmonizerDataFile");
			if (nodelist.Count > 0) {
				/* Is Virtual PC Hardware Key Installed? */
				if (CheckCopyProtection() == 0) NumOverride = 1;
				else NumOverride = 0;
			}
			else NumOverride = 0;
		}
		else NumOverride = 1;

		if (nodelist.Count > 0 && NumOverride == 1) {
			/* This is an Version 4 XML File */
			HP.FileRead(doc,0);
			BF.FileRead(doc,0);
			// The number of CuttingParameters elements sets how many runs are read. For run I, the
			// I-th machine, holder, tool and material elements are read only if that many exist,
			// so shorter lists leave later runs with their previous values.
			nodelist = doc.GetElementsByTagName("CuttingParameters");
			tpnum = nodelist.Count;
			for(I=0;I<tpnum;I++) {
				MP[I].FileRead(doc,I);
				nodelist = doc.GetElementsByTagName("MachineParameters");
				if (nodelist.Count > I) Machine[I].FileRead(nodelist[I]);
				nodelist = doc.GetElementsByTagName("HolderParameters");
				if (nodelist.Count > I) Holder[I].FileRead(nodelist[I]);
				nodelist = doc.GetElementsByTagName("ToolParameters");
				if (nodelist.Count > I) Tool[I].FileRead(nodelist[I]);
				nodelist = doc.GetElementsByTagName("MaterialParameters");
				if (nodelist.Count > I) Material[I].FileRead(nodelist[I]);
				// OldThreshold is set to -1 first so that a positive value after CP.FileRead can
				// be detected; a positive value becomes a one-element ThresholdValues array.
				CP[I].OldThreshold = -1;
				CP[I].FileRead(doc,I);
				if (CP[I].OldThreshold > 0) {
					CP[I].ThresholdValues = new double[1];
					CP[I].ThresholdValues[0] = CP[I].OldThreshold;
				}
				SP[I].FileRead(doc,I);
				// After the loop, Num is the last run index, so 3 runs leave Num at 2; with zero
				// runs, Num is left unchanged.
				Num = I;			/* Most recently set run number */
			}
			if (Startup == 0) {
				UpdateRecentFiles(1,fname);
				CurrentDirectory = Path.GetDirectoryName(fname);
			}

			/* Calculate all of the alarm values */
			CalculateAllAlarms();
			/* Scale FFT Graph */
			ScaleFFTGraph();
			/* Now update the screen */
			ScreenUpdate(1,0);
			GraphUpdate(1,1);
			// Clearing Modified marks the loaded state as matching the file on disk.
			Modified = 0;
		}
		else {
			ErrorMessage("FILE FORMAT ERROR: The file [" + fname + "] is not a valid Harmonizer Version 4.00 data file.");
		}
		return;
	}


	try {
		reader = new BinaryReader(File.OpenRead(fname));
	} catch {
		ErrorMessage("FILE OPEN ERROR: The file [" + fname + "] could not be opened.");
		return;
	}

	ErrorMessage("");
	// A short or foreign file ends before its header string does; it gets the format error below.
	string Header = "";
	try { Header = reader.ReadString(); } catch { }
	if (Header == "Harmonizer Version 4.00 Data File") {
		/* This is an Version 4 Binary File */
		HP.FileRead(reader);
		BF.FileRead(reader);
		// The binary format stores Num as the last run index, so the loop reads Num+1 runs; a
		// stored 2 reads runs 0, 1 and 2.
		Num = reader.ReadInt32();
		for(I=0;I<=Num;I++) {
			// Binary records carry tool, material and machine values inside the cutting and
			// control parameters, so they are unpacked through out arguments, and TunedSpeed
			// starts equal to the stored SpindleSpeed.
			MP[I].FileRead(reader,out Tool[I].CutDiameter,out Tool[I].Flutes,out Material[I]);
			MP[I].TunedSpeed = MP[I].SpindleSpeed;
			CP[I].FileRead(reader,out Material[I].SurfaceSpeed,out Machine[I]);
			SP[I].FileRead(reader);
			Tool[I].SetFlutes(Tool[I].Flutes);
			// A SpindleFilterWidth above 25 is converted to a percentage of SpindleSpeed and then
			// capped at 25. At a speed of 12000, a width of 600 becomes 5, while 6000 gives 50 and
			// is cut to 25.
			if (CP[I].SpindleFilterWidth > 25) CP[I].SpindleFilterWidth = (int)(CP[I].SpindleFilterWidth*100.0/MP[I].SpindleSpeed);
			if (CP[I].SpindleFilterWidth > 25) CP[I].SpindleFilterWidth = 25;
		}
		reader.Close();
		if (Startup == 0) UpdateRecentFiles(1,fname);
		if (Startup == 0) CurrentDirectory = Path.GetDirectoryName(fname);
		/* Calculate all of the alarm values */
		CalculateAllAlarms();
		/* Scale FFT Graph */
		ScaleFFTGraph();
		ScreenUpdate(1,0);
		GraphUpdate(1,1);
		Modified = 0;
	}
	else {
		reader.Close();
		ErrorMessage("FILE FORMAT ERROR: The file [" + fname + "] is not a valid Harmonizer Version 4.00 data file.");
	}
  }

  //******************************************************************************************
  //******************************************************************************************
  /* File Menu (File>Save) is pressed */
  private void MenuSave_Click(object sender, System.EventArgs e) {
	FileSave(FileName,0,0);
  }

  //******************************************************************************************
  //******************************************************************************************
  /* Save button is pressed */
  private void bnSave_Click(object sender, System.EventArgs e) {
	// When there is no current file name but QuickFileName is set, the save is passed an empty
	// name and a third argument of 1. Otherwise it is a plain save of FileName.
	if (FileName == null || FileName.Length < 1) {
		if (HP.QuickFileName != null && HP.QuickFileName.Length > 0) {
			FileSave("",0,1);
			return;
		}
	}
	FileSave(FileName,0,0);
  }


  //******************************************************************************************
  //******************************************************************************************
  /* File Menu (File>Save As) is pressed */
  private void MenuSaveAs_Click(object sender, System.EventArgs e) {
	// Save As from the menu and from the button both pass the current FileName with 1 as the
	// second argument.
	FileSave(FileName,1,0);
  }

  //******************************************************************************************
  //******************************************************************************************
  /* SaveAs button is pressed */
  private void bnSaveAs_Click(object sender, System.EventArgs e) {
	FileSave(FileName,1,0);
  }

  //******************************************************************************************
  //******************************************************************************************
  public void FileSaveDefaultSettings(string fname, int Data) {
	// FileSaveDefaultSettings writes only the current run, as Run_1, in the same XML layout
	// FileOpen reads, so the file loads back as a one-run document.
	XmlTextWriter writer;
	int I;

	try {
            	// If the writer cannot be created, the error is reported and nothing is written.
            	writer = new XmlTextWriter(fname,Encoding.UTF8);
        } catch  {
		ErrorMessage("FILE SAVE ERROR: The file [" + fname + "] could not be saved.");
		return;
        }
	/* Write the document in the Version 4.0 XML format */
        writer.Formatting=Formatting.Indented;
        writer.Namespaces=false;
        writer.WriteStartDocument();
        writer.WriteStartElement("","HarmonizerDataFile","");
	HP.FileWrite(writer);
	BF.FileWrite(writer);
	I = 0;
        writer.WriteStartElement("",String.Format("Run_{0:D}",I+1),"");
	MP[Num].FileWrite(writer);
	Machine[Num].FileWrite(writer);
	Holder[Num].FileWrite(writer);
	Tool[Num].FileWrite(writer);
	Material[Num].FileWrite(writer);
	CP[Num].FileWrite(writer);
	// When Data is 0, the current run's sample buffers are zeroed in memory before SP writes them.
	// As a result the saved file holds zeros, the loaded recording is cleared as well, and a
	// confirmation box is shown after saving.
	if (Data == 0) {
		if (SP[Num].SoundDataA != null) {
			for(I=0;I<SP[Num].SoundDataA.Length;I++) SP[Num].SoundDataA[I] = 0;
		}
		if (SP[Num].SoundDataB != null) {
			for(I=0;I<SP[Num].SoundDataB.Length;I++) SP[Num].SoundDataB[I] = 0;
		}
		if (SP[Num].SoundDataC != null) {
			for(I=0;I<SP[Num].SoundDataC.Length;I++) SP[Num].SoundDataC[I] = 0;
		}
		if (SP[Num].SoundDataD != null) {
			for(I=0;I<SP[Num].SoundDataD.Length;I++) SP[Num].SoundDataD[I] = 0;
		}
	}
	SP[Num].FileWrite(writer);
        // This end tag closes Run_1, and the next one closes the root HarmonizerDataFile element
        // before the writer is flushed and closed.
        writer.WriteEndElement();
	/* End of the document */
        writer.WriteEndElement();
        writer.Flush();
        writer.Close();

	if (Data == 0) {
		MessageBox.Show(fname,"Settings Saved To:");
	}
  }
}
}
