/*
 * Draws a comparison plot on MaxPlot1: the current data is shown first, and then curves from each
 * enabled comparison file are added as extra series. ComparePlot decodes the request code and
 * calls ShowNewMaxPlot for the local series. It then loops over comparison slots 1 to 19, calling
 * LoadCompareFile to replace the Compare* fields from that file's XML. For each file it recomputes
 * FRF, coherence, relative and oriented FRF into series slots 100 to 145, then copies the
 * requested results into slots from 158 upward. Stability plots also build an envelope in slots
 * 198 and 199, which is added to the graphs only after every file is processed, before ranges are
 * set and the plot is redrawn.
 */
using System;
using IxmeLia;
using Excel = Microsoft.Office.Interop.Excel;

using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using MySql.Data.MySqlClient;

using System.Threading;
using System.Xml;                       // file i/o support for XML
using System.Runtime.InteropServices;   // DLL import support
    
namespace IxmeLia
{
    public partial class DRAVEVEX : System.Windows.Forms.Form
    {
		/// <summary>
		/// Num picks the plot type, and adding 1000 selects the speed-windowed lobe mode. For
		/// example, 1029 gives Lobe3DMode 1 and plot 29. Comparison curves use two series slots
		/// each: the first goes to graph 0 and the second to graph 1.
		/// </summary>
		public void ComparePlot(int Num)
		{
			int i;
			double JX, JY, KX, KY;
			double ZFactor=1;
			double FreqFactor=1;
			// First comparison series slot. It is shared across all files, so FRF-type plots keep
			// numbering where the previous file stopped. Stability plots instead use the fixed
			// slots sn+2n and sn+2n+1.
			int sn=158;
			int start_num,stop_num,j;
			RangeStruct range,range2;
			double Real,Imag,R,Ang;
			int lt;
			int ColorSeriesType;
			Color lcol,fcol;
			int Lobe3DMode=0;

			// LoadCompareFile fills the six entries of this array but never allocates it, so it
			// must exist before the file loop.
			CompareCh = new DravevexChannel[6];

		//  figure out if speed range should be orientation limited
			if(Num > 1000)
			{
				Lobe3DMode=1;
			}
			// Strips the mode flag. For example, 1029 % 1000 gives 29, and any Num below 1000 is
			// unchanged.
			Num = Num % 1000;

		//  plot local data first

		//  If inline mode, make MaxPlot1
			ShowNewMaxPlot(Num);

			// Flag recording that the comparison view is active.
			ShowingComparePlot=1;

			// Only plots 0 to 18 own a local series pair (2·Num, 2·Num+1) to rename. For example,
			// Num 5 renames series 10 and 11 with the data file's short name.
			if(FileName!=null && FileName.Length > 1)
			{
				string ShortName="";
				try
				{
					// GetFileName throws on malformed paths. The empty catch then leaves ShortName
					// empty rather than aborting the plot.
					ShortName=System.IO.Path.GetFileName(FileName);
				}
				catch{}
				int j2=Num;
				if(Num >= 0 && Num < 19)
				{
					MaxPlot1.SetSeriesName(j2*2,DravevexLabel.DataSeries(P.MachineType,j2*2)+": "+ShortName);
					MaxPlot1.SetSeriesName(j2*2+1,DravevexLabel.DataSeries(P.MachineType,j2*2+1)+": "+ShortName);
				}

			}

			// Stability plots seed slots 198 and 199 from the local lobe pair 50+2k and 51+2k,
			// where k = Num−28. For example, Num 29 reads 52 and 53. Each comparison file later
			// lowers or overwrites this envelope.
			if(Num==28 || Num==29 || Num==30)
			{
				lt=Prefs.PlotSeries[(Num-28)*2+50].LineThickness;
				ColorSeriesType=Prefs.PlotSeries[(Num-28)*2+50].LineType;
				fcol=Prefs.PlotSeries[(Num-28)*2+50].FillColor;
				MaxPlot1.SetSeriesName(198,"Minimum Lobe");
				MaxPlot1.SetSeriesLook(198,ColorSeriesType,Color.Blue,lt,Color.Blue);
				MaxPlot1.SetSeriesData(198,null,MaxPlot1.S[50+(Num-28)*2].YData,0,0,MaxPlot1.S[50+(Num-28)*2].XScale,MaxPlot1.S[50+(Num-28)*2].YScale);

				lt=Prefs.PlotSeries[(Num-28)*2+51].LineThickness;
				ColorSeriesType=Prefs.PlotSeries[(Num-28)*2+51].LineType;
				fcol=Prefs.PlotSeries[(Num-28)*2+51].FillColor;
				MaxPlot1.SetSeriesName(199,"Minimum Lobe Freq.");
				MaxPlot1.SetSeriesLook(199,ColorSeriesType,Color.Blue,lt,Color.Blue);
				MaxPlot1.SetSeriesData(199,null,MaxPlot1.S[51+(Num-28)*2].YData,0,0,MaxPlot1.S[51+(Num-28)*2].XScale,MaxPlot1.S[51+(Num-28)*2].YScale);

				// In windowed mode, a point's speed is i·XScale. Points outside slot 0's
				// CompareMinSpeed to CompareMaxSpeed get depth 1e6 and frequency 0, so only local
				// data inside the window survives. With XScale 20 and a minimum of 5000, every
				// point with i below 250 is masked this way.
				if(Lobe3DMode==1)
				{
					MaxPlot1.SetSeriesName(198,"Speed Dependent DOC");
					MaxPlot1.SetSeriesName(199,"Speed Dependent DOC Freq.");
					for(i=0;i<MaxPlot1.S[198].YData.Length;i++)
					{
						if( i*MaxPlot1.S[50+(Num-28)*2].XScale < P.CompareMinSpeed[0] ||
							i*MaxPlot1.S[50+(Num-28)*2].XScale > P.CompareMaxSpeed[0] )
						{
							MaxPlot1.S[198].YData[i]=1e6;
							MaxPlot1.S[199].YData[i]=0;
						}
					}
				}
			}

		//  make sure numbers use decent "."
			System.Globalization.CultureInfo custom;
			System.Globalization.CultureInfo currentCI;
			// The thread culture becomes a copy whose decimal separator is ".", so numbers read
			// from the comparison files parse with dots whatever the user's locale is.
			custom = (System.Globalization.CultureInfo) Thread.CurrentThread.CurrentCulture.Clone();
			currentCI = (System.Globalization.CultureInfo) Thread.CurrentThread.CurrentCulture.Clone();
			custom.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = custom;

			// Slot 0 stands for the local data (its speed window is used above), so comparison
			// files run from 1 to 19. A file that is disabled, unnamed, or fails to load is
			// skipped without a message.
			for(int n=1;n<20;n++)
			{

				if(P.CompareEnable[n]==1 && P.CompareFile[n].Length > 0)
				{
					if(LoadCompareFile(GetCompareFileName(P.CompareFile[n]))==0)
					{
						CompareP.ActiveChannel = P.ActiveChannel;

						CompareCut.Copy(Cut);
						CompareHolder.Copy(Holder);
						CompareMaterial.Copy(Material);
						CompareMachine.Copy(Machine);

					//  calc FRF curve
						for(i=0;i<6;i++)
						{
							// FRF for channel i goes into slots 100+2i and 101+2i. For example,
							// channel 2 fills 104 and 105.
							DravevexCalculations.CalcFreqResponse( i, CompareCh[i], CompareData, MaxPlot1.S[i*2+100], MaxPlot1.S[i*2+101]);
						}

					//  calculate coherence
						for(i=0;i<6;i++)
						{
							// Coherence for channel i goes into 112+2i and 113+2i. CalcFreqRange
							// then works from that channel's coherence curve.
							DravevexCalculations.CalcCoherence( i, CompareCh[i], CompareData, MaxPlot1.S[i*2+112], MaxPlot1.S[i*2+113]);
							DravevexCalculations.CalcFreqRange( i,Prefs, CompareStability, MaxPlot1.S[i*2+112].YData,CompareData.FreqRes, CompareP.MachineType==3);
						}

						// Cleared so the oriented FRF and SLE steps below take the measured-curve
						// branch rather than CompareModes, unless a called routine sets it again.
						CompareStability.UseModalFit=0;

						if(CompareP.MachineType==3)
						{
							// Machine type 3 gets fresh arrays in slots 138 to 145, each sized
							// like series 0, for the receptance coupling below to write into.
							for(i=138;i<146;i++)
							{
								MaxPlot1.S[i].YData = new double[MaxPlot1.S[0].YData.Length];
							}
						}
						// Coupling runs only for machine type 3 with a ReceptanceTool longer than
						// five. The five R2/I2 pairs come from the connection database, matched on
						// the current Holder and Tool. A nonzero current ReceptanceKTF or
						// ReceptanceCTF replaces pair 0.
						if(CompareP.MachineType==3 && CompareStability.ReceptanceTool.Length > 5)
						{
							double[] R2 = new double[5];
							double[] I2 = new double[5];
							ConnectionDatabase con =new ConnectionDatabase();
							con.Load();
							for(i=0;i<5;i++)
							{
								con.FindBestMatch(Holder.ToolStyle,Holder.ColletType,Holder.Manufacturer,Holder.CCWS,Holder.ConnectionDiameter,Tool.Stickout,out R2[i],out I2[i]);

								if(Stability.ReceptanceKTF[0]!=0 || Stability.ReceptanceCTF[0]!=0)
								{
									R2[0] = Stability.ReceptanceKTF[0];
									I2[0] = Stability.ReceptanceCTF[0];
								}
							}
							SpaCalculations.CalcReceptanceCoupling2( CompareData.FreqRes, CompareStability, MaxPlot1.S[100], MaxPlot1.S[101],
								MaxPlot1.S[102], MaxPlot1.S[103], MaxPlot1.S[104], MaxPlot1.S[105], MaxPlot1.S[106], MaxPlot1.S[107],
								MaxPlot1.S[138], MaxPlot1.S[139], MaxPlot1.S[140], MaxPlot1.S[141], MaxPlot1.S[142], MaxPlot1.S[143],
								MaxPlot1.S[144], MaxPlot1.S[145],CompareArtifactDirect, CompareArtifactCross,R2,I2,null);
						}

					//  calc relFRF reoriented 
						for(i=0;i<6;i++)
						{
							// Relative FRF for channel i goes into 124+2i and 125+2i. CalcRelFRF
							// is passed base index 70 for machine type 3 and 100 otherwise.
							if(CompareP.MachineType==3)
							{
								DravevexCalculations.CalcRelFRF( i,Prefs, CompareP, CompareCh, CompareCut, CompareStability, CompareData.FreqRes, MaxPlot1.S, 70,  MaxPlot1.S[i*2+124], MaxPlot1.S[i*2+125]);
							}
							else
							{
								DravevexCalculations.CalcRelFRF( i,Prefs,CompareP, CompareCh, CompareCut, CompareStability, CompareData.FreqRes, MaxPlot1.S, 100,  MaxPlot1.S[i*2+124], MaxPlot1.S[i*2+125]);
							}
						}

						// Plots 69 to 71 request fitted orientation factors. All other plots pass
						// 0.
						int fit=0;
						if(Num==69 || Num==70 || Num==71)
						{
							fit=1;
						}
						// JX, JY, KX and KY combine the relative FRFs into the single oriented FRF
						// held in slots 136 and 137.
						DravevexCalculations.CalcOrientationFactor( CompareP, CompareCut, CompareTool,fit, out JX, out JY, out KX, out KY);
						if(CompareStability.UseModalFit==0)
						{
							DravevexCalculations.CalcOrientedFRF(CompareStability, CompareData.FreqRes, JX, JY, KX, KY, MaxPlot1.S, 100, MaxPlot1.S[136], MaxPlot1.S[137]);
						}
						else
						{
							DravevexCalculations.CalcOrientedFrfFromFit( CompareStability, CompareData.FreqRes, JX, JY, KX, KY, CompareModes, MaxPlot1.S[136], MaxPlot1.S[137]);
						}

					//    if is stability type plot, calc lobes
						if(Num==28 || Num==29 || Num==30)
						{
							// The lobe results are read afterwards from slots 150+2k and 151+2k.
							// On failure only a message is shown, and this file adds no curves.
							if(DravevexCalculations.CalcStability( Prefs, CompareP, MaxPlot1.S, 100,CompareCut, CompareTool,
								CompareHolder, CompareMachine,CompareMaterial,CompareStability,CompareData.FreqRes,Show3D,null, Num)==false)
							{
								MessageBox.Show("Unable to calculate stability lobe","Compare Error");
							}
							else
							{
								// ZFactor scales lobe depth for display. In metric, Num 28 gives
								// ×1000, 29 gives ÷1000 and 30 gives ×60·10⁶. The other unit
								// system uses fixed factors, with Num 30 taking the cube of the
								// Num 28 factor times 60. Frequency stays unscaled in both.
								if(Prefs.MetricUnits==1)
								{
									if(Num==28){ ZFactor=1000;}
									if(Num==29){ ZFactor=1.0/1000;}
									if(Num==30){ ZFactor=60.0*1000*1000;}

									FreqFactor=1;
								}
								else
								{
									if(Num==28){ ZFactor=39.37007874015748;}
									if(Num==29){ ZFactor=0.00134048;}
									if(Num==30){ ZFactor=Math.Pow(39.37007874015748,3)*60;}
									FreqFactor=1;
								}

							//  modify DOC by SLE
								if(Stability.SLE>0)
								{
									double ML,MR;
									// The entry and exit angles ML and MR come from the cut
									// geometry and feed both of the SLE routines below.
									CompareCut.GetCutAngles( CompareTool.CutDiameter, out ML, out MR);
									// Slots 192 and 196 are rebuilt with 500 points, using both
									// step and offset of Machine.MaxSpeed/500. With MaxSpeed 20000
									// that is 40 per point.
									MaxPlot1.S[192] = new MaxPlotSeries();
									MaxPlot1.S[192].YData = new double[500];
									MaxPlot1.S[192].XScale = Machine.MaxSpeed/500.0;
									MaxPlot1.S[192].XOffset = Machine.MaxSpeed/500.0;
									MaxPlot1.S[196] = new MaxPlotSeries();
									MaxPlot1.S[196].YData = new double[500];
									MaxPlot1.S[196].XScale = Machine.MaxSpeed/500.0;
									MaxPlot1.S[196].XOffset = Machine.MaxSpeed/500.0;

									// ResonanceError works from the oriented FRF in 136 and 137
									// and writes its curve into slot 192.
									DravevexCalculations.ResonanceError( CompareData.FreqRes, MaxPlot1.S[136].YData, MaxPlot1.S[137].YData,
										CompareMaterial.Ks, 73.3, CompareTool.Flutes, CompareTool.HelixAngle, CompareTool.CutDiameter,
										ML, MR, CompareCut.DepthOfCut, CompareCut.ChipLoad, CompareCut.CutType, Machine.MaxSpeed, ref MaxPlot1.S[192].YData);

									double[] ReX, ImX, ReY, ImY;
									// Measured relative FRFs supply the X (124, 125) and Y (126,
									// 127) directions. In the fitted case, both directions are
									// synthesized from CompareModes instead.
									if(CompareStability.UseModalFit==0)
									{
										ReX = MaxPlot1.S[124].YData;
										ImX = MaxPlot1.S[125].YData;
										ReY = MaxPlot1.S[126].YData;
										ImY = MaxPlot1.S[127].YData;
									}
									else
									{
										DravevexCalculations.CalcFittedFRF(FRF_SIZE,CompareData.FreqRes,CompareModes.XModes,out ReX,out ImX);
										DravevexCalculations.CalcFittedFRF(FRF_SIZE,CompareData.FreqRes,CompareModes.YModes,out ReY,out ImY);
									}

									DravevexCalculations.CalcCDD(CompareData.FreqRes,ReX,ImX,ReY,ImY,
										CompareMaterial.Ks,73.3,CompareTool.Flutes,CompareTool.HelixAngle,CompareTool.CutDiameter,ML,MR,
										CompareCut.DepthOfCut,CompareCut.ChipLoad,CompareMachine.MaxSpeed,CompareCut.CutDirection,
										ref MaxPlot1.S[196].YData);
									// CDD is scaled by the width-to-diameter ratio: width 5 with
									// diameter 10 halves every point. CutDiameter must be nonzero.
									for(i=0;i<MaxPlot1.S[196].YData.Length;i++)
									{
										MaxPlot1.S[196].YData[i] = MaxPlot1.S[196].YData[i] * (CompareCut.WidthOfCut/CompareTool.CutDiameter);
									}
								}

								// The depth curve takes its style from CompareSeries[n, 50+2k] and
								// its data from slot 150+2k. For file n=3 it lands in slot 164 and
								// is named "File #4: " plus the file name.
								lt=Prefs.CompareSeries[n,(Num-28)*2+50].LineThickness;
								ColorSeriesType=Prefs.CompareSeries[n,(Num-28)*2+50].LineType;
								lcol=Prefs.CompareSeries[n,(Num-28)*2+50].LineColor;
								fcol=Prefs.CompareSeries[n,(Num-28)*2+50].FillColor;
								MaxPlot1.SetSeriesData(sn+n*2,null,MaxPlot1.S[150+(Num-28)*2].YData,0,0,MaxPlot1.S[150+(Num-28)*2].XScale,ZFactor);
								MaxPlot1.SetSeriesName(sn+n*2,String.Format("File #{0:D}: ",n+1) + System.IO.Path.GetFileNameWithoutExtension(P.CompareFile[n]));
								MaxPlot1.SetSeriesLook(sn+n*2,ColorSeriesType,lcol,lt,fcol);

								lt=Prefs.CompareSeries[n,(Num-28)*2+51].LineThickness;
								ColorSeriesType=Prefs.CompareSeries[n,(Num-28)*2+51].LineType;
								lcol=Prefs.CompareSeries[n,(Num-28)*2+51].LineColor;
								fcol=Prefs.CompareSeries[n,(Num-28)*2+51].FillColor;
								// The second curve depends on SLE. With 0 it shows lobe frequency,
								// with 1 the resonance error from 192, and with 2 the CDD from
								// 196. Modes 1 and 2 are scaled by 1000 and forced to line type 0.
								if(Stability.SLE==0)
								{
									MaxPlot1.SetSeriesData(sn+n*2+1,null,MaxPlot1.S[151+(Num-28)*2].YData,0,0,MaxPlot1.S[151+(Num-28)*2].XScale,FreqFactor);
								}
								if(Stability.SLE==1)
								{
									MaxPlot1.SetSeriesData(sn+n*2+1,null,MaxPlot1.S[192].YData,0,0,MaxPlot1.S[192].XScale,1000);
									ColorSeriesType=0;
								}
								if(Stability.SLE==2)
								{
									MaxPlot1.SetSeriesData(sn+n*2+1,null,MaxPlot1.S[196].YData,0,0,MaxPlot1.S[196].XScale,1000);
									ColorSeriesType=0;
								}
								MaxPlot1.SetSeriesName(sn+n*2+1,String.Format("File #{0:D}: ",n+1) + System.IO.Path.GetFileNameWithoutExtension(P.CompareFile[n]));
								MaxPlot1.SetSeriesLook(sn+n*2+1, ColorSeriesType,lcol,lt,fcol);

								MaxPlot1.GraphAddSeries(0,sn+n*2,true,0);
								MaxPlot1.GraphAddSeries(1,sn+n*2+1,true,0);

								// Envelope as a pointwise minimum: wherever this file's depth is
								// lower, it replaces both the depth and its frequency. For
								// example, an envelope of 3.0 against a file value of 2.5 becomes
								// 2.5. The loop runs over slot 198's length, so the file's lobe
								// array must be at least that long.
								if(Lobe3DMode==0)
								{
									for(i=0;i<MaxPlot1.S[198].YData.Length;i++)
									{
										if(MaxPlot1.S[198].YData[i] > MaxPlot1.S[150+(Num-28)*2].YData[i])
										{
											MaxPlot1.S[198].YData[i] = MaxPlot1.S[150+(Num-28)*2].YData[i];
											MaxPlot1.S[199].YData[i] = MaxPlot1.S[151+(Num-28)*2].YData[i];
										}
									}
								}

								// Windowed mode overwrites the envelope with this file's values
								// inside its own inclusive speed window. Where windows overlap,
								// the later file wins. Speed is measured on the local lobe series'
								// XScale.
								if(Lobe3DMode==1)
								{
									for(i=0;i<MaxPlot1.S[198].YData.Length;i++)
									{
										if( i*MaxPlot1.S[50+(Num-28)*2].XScale >= P.CompareMinSpeed[n] &&
											i*MaxPlot1.S[50+(Num-28)*2].XScale <= P.CompareMaxSpeed[n])
										{
											MaxPlot1.S[198].YData[i]= MaxPlot1.S[150+(Num-28)*2].YData[i];
											MaxPlot1.S[199].YData[i]= MaxPlot1.S[151+(Num-28)*2].YData[i];
										}
									}
								}
							}
						}
						else if(Num>=62 && Num <=64)  // FRF
						{
							// FRF plots 62 to 64 scale both axes by 1 in metric units and by a
							// fixed factor otherwise.
							if(Prefs.MetricUnits==1)
							{
								FreqFactor=1;
								ZFactor=1;
							}
							else
							{
								FreqFactor=175.127;
								ZFactor=175.127;
							}					

							int st_in;
							int en_in;
							st_in=-1;
							en_in=-1;
							// Machine type 0 plots raw FRF slots 100 to 103, and type 3 plots
							// coupled slots 138 to 141. Num 62 takes the first pair, 63 the
							// second, and 64 both. For any other machine type st_in stays −1, so
							// nothing is drawn.
							if(CompareP.MachineType==0)
							{
								st_in=100;
								en_in=103;
								if(Num==62){st_in=100; en_in=101;}
								if(Num==63){st_in=102; en_in=103;}
							}
							if(CompareP.MachineType==3)
							{
								st_in=138;
								en_in=141;
								if(Num==62){st_in=138; en_in=139;}
								if(Num==63){st_in=140; en_in=141;}
							}
							if(st_in >=0)
							{
								for(i=st_in;i<=en_in;i+=2)
								{
									// The bound keeps sn and sn+1 at or below 197, below the
									// envelope slots 198 and 199.
									if(sn <=(158+38))
									{
										MaxPlot1.SetSeriesData(sn,null,MaxPlot1.S[i].YData,0,0,CompareData.FreqRes,ZFactor);
										MaxPlot1.SetSeriesName(sn,String.Format("File #{0:D}: ",n+1) + System.IO.Path.GetFileNameWithoutExtension(P.CompareFile[n]));
										MaxPlot1.SetSeriesLook(sn,0,this.SeriesColor(n),1,Color.Black);
										MaxPlot1.GraphAddSeries(0,sn,true,0);

										sn++;

										MaxPlot1.SetSeriesData(sn,null,MaxPlot1.S[i+1].YData,0,0,CompareData.FreqRes,FreqFactor);
										MaxPlot1.SetSeriesName(sn,String.Format("File #{0:D}: ",n+1) + System.IO.Path.GetFileNameWithoutExtension(P.CompareFile[n]));
										MaxPlot1.SetSeriesLook(sn,0,this.SeriesColor(n),1,Color.Black);
										MaxPlot1.GraphAddSeries(1,sn,true,0);
										sn++;
									}
								}
							}
						}
						else if(Num>=65 && Num <=67)  // FRF mag and phase
						{
							if(Prefs.MetricUnits==1)
							{
								FreqFactor=1;
								ZFactor=1;
							}
							else
							{
								FreqFactor=175.127;
								ZFactor=175.127;
							}					

							int st_in;
							int en_in;

							// Num 65 uses pair 142/143, Num 66 uses 144/145, and other values use
							// both. For each target i, the pair four slots below (i−4, i−3) is
							// converted to magnitude and phase in degrees. For example, real −1
							// and imaginary 0 give magnitude 1 and phase 180. S[i] must already
							// hold an array, which only the machine type 3 branch allocates.
							st_in=142;
							en_in=145;
							if(Num==65){st_in=142; en_in=143;}
							if(Num==66){st_in=144; en_in=145;}

							for(i=st_in;i<=en_in;i+=2)
							{
								if(sn <=(158+38))
								{
									for(j=0;j<MaxPlot1.S[i].YData.Length;j++)
									{
										Real = MaxPlot1.S[i-4].YData[j];
										Imag = MaxPlot1.S[i-4+1].YData[j];
										R = Math.Sqrt( Real*Real + Imag*Imag);
										Ang = Math.Atan2(Imag,Real)*180/Math.PI;
										MaxPlot1.S[i].YData[j]=R;
										MaxPlot1.S[i+1].YData[j] = Ang;
									}

									MaxPlot1.SetSeriesData(sn,null,MaxPlot1.S[i].YData,0,0,CompareData.FreqRes,ZFactor);
									MaxPlot1.SetSeriesName(sn,String.Format("File #{0:D}: ",n+1) + System.IO.Path.GetFileNameWithoutExtension(P.CompareFile[n]));
									MaxPlot1.SetSeriesLook(sn,0,this.SeriesColor(n),1,Color.Black);
									MaxPlot1.GraphAddSeries(0,sn,true,0);
									sn++;

									MaxPlot1.SetSeriesData(sn,null,MaxPlot1.S[i+1].YData,0,0,CompareData.FreqRes,FreqFactor);
									MaxPlot1.SetSeriesName(sn,String.Format("File #{0:D}: ",n+1) + System.IO.Path.GetFileNameWithoutExtension(P.CompareFile[n]));
									MaxPlot1.SetSeriesLook(sn,0,this.SeriesColor(n),1,Color.Black);
									MaxPlot1.GraphAddSeries(1,sn,true,0);
									sn++;
								}
							}
						}
						else
						{

							if(Prefs.MetricUnits==1)
							{
								FreqFactor=1;
								ZFactor=1;
	
								// Plots 6 to 11 and 26 show coherence (slots 112 to 123), so the
								// ×100 factor stretches 0..1 onto 0..100. This matches the fixed
								// 0..100 range set further down.
								if( (Num>=6 && Num<=11) || Num==26)
								{
									ZFactor=100;
								}
							}
							else
							{
								ZFactor=175.127;
								FreqFactor=175.127;

								if( (Num>=6 && Num<=11) || Num==26)
								{
									ZFactor=100;
								}
							}					
						
							start_num = Num;
							stop_num = Num;
							int ch_type=-1;

							// Groups: 0 to 5 and 25 are FRF (slots 100+), 6 to 11 and 26 coherence
							// (112+), and 12 to 17 and 27 relative FRF (124+). Other plot numbers
							// leave ch_type at −1, so no local series are restyled.
							if( (Num>=0 && Num<= 5) || (Num==25))
							{
								ch_type=0;
							}
							if( (Num>=6 && Num<=11) || (Num==26))
							{
								ch_type=6;
							}
							if( (Num>=12 && Num<=17) || (Num==27))
							{
								ch_type=12;
							}
							if(ch_type >= 0)
							{
								// All six local series pairs in the group are restyled from the
								// group's first preference entries.
								for(i=ch_type;i<ch_type+6;i++)
								{
									MaxPlot1.SetSeriesLook(i*2,  Prefs.PlotSeries[ch_type*2].LineType,   Prefs.PlotSeries[ch_type*2].LineColor,   LT(Prefs.PlotSeries[ch_type*2].LineThickness),   Prefs.PlotSeries[ch_type*2].FillColor);
									MaxPlot1.SetSeriesLook(i*2+1,Prefs.PlotSeries[1].LineType,   Prefs.PlotSeries[1].LineColor,   LT(Prefs.PlotSeries[ch_type*2+1].LineThickness),   Prefs.PlotSeries[ch_type*2+1].FillColor);
								}

							}
							// Plots 25 to 27 overlay all six channels of a group. Other plots draw
							// the single channel Num.
							if(Num==25)
							{
								start_num = 0;
								stop_num = 5;
							}
							if(Num==26)
							{
								start_num = 6;
								stop_num = 11;
							}
							if(Num==27)
							{
								start_num = 12;
								stop_num = 17;
							}

							for(i=start_num;i<=stop_num;i++)
							{
								// Channel enable is taken from the current data's Ch, indexed by
								// i%6, not from the comparison file.
								if(sn <=(158+38) && Ch[i%6].Enable==1)
								{						
								
								//   set forge data, if available
									int forge_offset=0;
									// For i in 0 to 5, the first curve reads slot 2i+113 instead
									// of 2i+100. So i=0 reads 113 while the second curve still
									// reads 101.
									if(i>=0 && i<= 5)
									{
										forge_offset=13;
									}

								//  get line/color data
									lt=1;
									ColorSeriesType=0;
									fcol=Color.Black;
									lcol=Color.Black;
									// Single-channel plots use their own style pair (2·Num,
									// 2·Num+1). Group plots use channel i's pair, so Num 25 with
									// i=3 uses CompareSeries[n,6] and [n,7].
									if(Num<=18)
									{
										lt      =Prefs.CompareSeries[n,Num*2].LineThickness;
										ColorSeriesType=Prefs.CompareSeries[n,Num*2].LineType;
										lcol    =Prefs.CompareSeries[n,Num*2].LineColor;
										fcol    =Prefs.CompareSeries[n,Num*2].FillColor;
									}
									else
									{
										lt      =Prefs.CompareSeries[n,i*2].LineThickness;
										ColorSeriesType=Prefs.CompareSeries[n,i*2].LineType;
										lcol    =Prefs.CompareSeries[n,i*2].LineColor;
										fcol    =Prefs.CompareSeries[n,i*2].FillColor;
									}
									MaxPlot1.SetSeriesData(sn,null,MaxPlot1.S[i*2+100+forge_offset].YData,0,0,CompareData.FreqRes,ZFactor);
									MaxPlot1.SetSeriesName(sn,String.Format("File #{0:D}: ",n+1) + System.IO.Path.GetFileNameWithoutExtension(P.CompareFile[n]));
									MaxPlot1.SetSeriesLook(sn,ColorSeriesType,lcol,LT(lt),fcol);
									MaxPlot1.GraphAddSeries(0,sn,true,0);
									sn++;

								//  get line/color data
									lt=1;
									ColorSeriesType=0;
									fcol=Color.Black;
									lcol=Color.Black;
									if(Num<=18)
									{
										lcol    =Prefs.CompareSeries[n,Num*2+1].LineColor;
										lt      =Prefs.CompareSeries[n,Num*2+1].LineThickness;
										ColorSeriesType=Prefs.CompareSeries[n,Num*2+1].LineType;
										fcol    =Prefs.CompareSeries[n,Num*2+1].FillColor;
									}
									else
									{
										lcol    =Prefs.CompareSeries[n,i*2+1].LineColor;
										lt      =Prefs.CompareSeries[n,i*2+1].LineThickness;
										ColorSeriesType=Prefs.CompareSeries[n,i*2+1].LineType;
										fcol    =Prefs.CompareSeries[n,i*2+1].FillColor;
									}
									MaxPlot1.SetSeriesData(sn,null,MaxPlot1.S[i*2+101].YData,0,0,CompareData.FreqRes,FreqFactor);
									MaxPlot1.SetSeriesName(sn,String.Format("File #{0:D}: ",n+1) + System.IO.Path.GetFileNameWithoutExtension(P.CompareFile[n]));
									MaxPlot1.SetSeriesLook(sn,ColorSeriesType,lcol,LT(lt),fcol);
									MaxPlot1.GraphAddSeries(1,sn,true,0);
									sn++;
								}
							}
						}
					}
				}
			}

		//  postpone graph compute stability until all data have been loaded
			if(Num==28 || Num==29 || Num==30)
			{
				// Adding the envelope only after the loop makes it reflect every loaded file.
				MaxPlot1.GraphAddSeries(0,198,true,0);
				MaxPlot1.GraphAddSeries(1,199,true,0);
			}

		//  Compute range of data
			if(Plot[Num].Autoscale==0)
			{
				range = new RangeStruct();
				range2 = new RangeStruct();
				if(Num==0 || Num==1 || Num==6 || Num==7 || Num==12 || Num==13 || Num==25 || Num==26 || Num==27 || Num==62 || Num==63 || Num==64 || Num==65 || Num==66 || Num==67)
				{
					MaxPlot1.GraphComputeRange(0, out range, P.AutoScaleToolMin,  P.AutoScaleToolMax);
					MaxPlot1.GraphComputeRange(1, out range2 ,P.AutoScaleToolMin, P.AutoScaleToolMax );
				}
				else if(Num==2 || Num==3 || Num==8 || Num==9 || Num==14 || Num==15)
				{
					MaxPlot1.GraphComputeRange(0, out range, P.AutoScaleWorkMin,  P.AutoScaleWorkMax);
					MaxPlot1.GraphComputeRange(1, out range2 ,P.AutoScaleWorkMin, P.AutoScaleWorkMax );
				}
				else if(Num==4 || Num==5 || Num==10 || Num==11 || Num==16 || Num==17 || Num==18 )
				{
					MaxPlot1.GraphComputeRange(0, out range, P.AutoScaleCrossMin,  P.AutoScaleCrossMax);
					MaxPlot1.GraphComputeRange(1, out range2 ,P.AutoScaleCrossMin, P.AutoScaleCrossMax );
				}
				// Coherence plots get a fixed 0..100 primary range.
				if(Num==6 || Num==7 || Num==8 || Num==9 || Num==10 || Num==11 || Num==26)
				{
					range.YMax=100;
					range.YMin=0;
				}
				// Phase, which Atan2 keeps within ±180, gets a fixed ±360 secondary axis.
				if(Num==65 || Num==66 || Num==67)
				{
					range2.YMax=360;
					range2.YMin=-360;
				}
				// Stability plots keep whatever ranges the graphs already have. All other plots
				// get both ranges adjusted by FudgeRange before they are applied.
				if(Num!=28 && Num!=29 && Num!=30)
				{
					FudgeRange(ref range);
					FudgeRange(ref range2);
					MaxPlot1.GraphSetRange(0,0,range);
					MaxPlot1.GraphSetRange(1,0,range2);
				}
			}

			// Redraws after every series and range change has been made.
			MaxPlot1.RedrawAll(true);
		}

		/// <summary>
		/// Fills the Compare* fields from an XML file. It returns 0 only when a DravevexDataFile element
		/// exists. A missing element or any exception during load or parse returns -1.
		/// </summary>
		private int LoadCompareFile(string FileName)
		{
			int i;
			// Stays −1 unless the root element is found and every section is read without an
			// exception.
			int result=-1;
			XmlDocument doc;
			XmlNodeList PNode;

		//  make sure numbers use decent "."
			System.Globalization.CultureInfo custom;
			System.Globalization.CultureInfo currentCI;
			// Parses with a "." decimal separator. The culture in effect on entry is restored
			// after the try block, on both the success and the failure path.
			custom = (System.Globalization.CultureInfo) Thread.CurrentThread.CurrentCulture.Clone();
			currentCI = (System.Globalization.CultureInfo) Thread.CurrentThread.CurrentCulture.Clone();
			custom.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = custom;

			doc = new XmlDocument();

			try
			{
				// A missing file or malformed XML throws here, and the catch turns that into −1.
				doc.Load(FileName);
			
				// Only the presence of this tag anywhere in the document is checked, not its
				// position.
				PNode = doc.GetElementsByTagName("DravevexDataFile");
				if(PNode.Count!=0)
				{
					PNode = doc.GetElementsByTagName("DravevexParameters");
					// Each Compare* object is created fresh even when its section is absent, so a
					// file missing a section gets defaults rather than the previous file's values.
					CompareP = new DravevexParams();
					if(PNode.Count!=0)
					{
						CompareP.FileRead(PNode[0]);
					}

					for(i=0;i<6;i++)
					{
						CompareCh[i]=new DravevexChannel();
						// Channel sections are named Channel1 to Channel6, and only the first
						// match of each is read. CompareCh must already be allocated by the
						// caller.
						if(i==0){PNode = doc.GetElementsByTagName("Channel1");}
						if(i==1){PNode = doc.GetElementsByTagName("Channel2");}
						if(i==2){PNode = doc.GetElementsByTagName("Channel3");}
						if(i==3){PNode = doc.GetElementsByTagName("Channel4");}
						if(i==4){PNode = doc.GetElementsByTagName("Channel5");}
						if(i==5){PNode = doc.GetElementsByTagName("Channel6");}
						if(PNode.Count!=0)
						{
							CompareCh[i].FileRead(PNode[0], i);
						}
					}

					CompareTool = new ToolParams();
					PNode = doc.GetElementsByTagName("ToolParameters");
					if(PNode.Count!=0)
					{
						CompareTool.FileRead(PNode[0]);
					}

					CompareHolder = new HolderParams();
					PNode = doc.GetElementsByTagName("HolderParameters");
					if(PNode.Count!=0)
					{
						CompareHolder.FileRead(PNode[0]);
					}

					CompareMaterial = new MaterialParams();
					PNode = doc.GetElementsByTagName("MaterialParameters");
					if(PNode.Count!=0)
					{
						CompareMaterial.FileRead(PNode[0]);
					}

					CompareMachine = new MachineParams();
					PNode = doc.GetElementsByTagName("MachineParameters");
					if(PNode.Count!=0)
					{
						CompareMachine.FileRead(PNode[0]);
					}

					CompareCut = new CutParams();
					PNode = doc.GetElementsByTagName("CuttingParameters");
					if(PNode.Count!=0)
					{
						CompareCut.FileRead(PNode[0]);
					}

					CompareStability = new StabilityParams();
					PNode = doc.GetElementsByTagName("StabilityParameters");
					if(PNode.Count!=0)
					{
						CompareStability.FileRead(PNode[0]);
					}

					// Mode lists start null, so a file without this section leaves them null for
					// the fitted-FRF callers.
					CompareModes = new ModalParams();
					CompareModes.XModes=null;
					CompareModes.YModes=null;
					CompareModes.ZModes=null;
					PNode = doc.GetElementsByTagName("ModalParameters");
					if(PNode.Count!=0)
					{
						CompareModes.FileRead(PNode[0]);
					}

					CompareArtifactDirect = new ModalParams();
					CompareArtifactDirect.XModes=null;
					CompareArtifactDirect.YModes=null;
					CompareArtifactDirect.ZModes=null;
					CompareArtifactCross = new ModalParams();
					CompareArtifactCross.XModes=null;
					CompareArtifactCross.YModes=null;
					CompareArtifactCross.ZModes=null;
					// Direct and cross artifact modes come from separate sections and are used
					// later by receptance coupling.
					PNode = doc.GetElementsByTagName("ArtifactModalParameters");
					if(PNode.Count!=0)
					{
						CompareArtifactDirect.FileRead(PNode[0]);
					}
					PNode = doc.GetElementsByTagName("ArtifactModalCrossParameters");
					if(PNode.Count!=0)
					{
						CompareArtifactCross.FileRead(PNode[0]);
					}

					CompareData = new DravevexData();
					PNode = doc.GetElementsByTagName("DravevexData");
					if(PNode.Count!=0)
					{
						// The measurement data reader is also handed the two license objects.
						CompareData.FileRead(PNode[0], LicenseDC, LicenseDRAVEVEX);
					}
					// An exception before this point returns −1, but any Compare* fields already
					// replaced stay replaced.
					result=0;
				}
			}
			catch
			{
				result=-1;
			}
		//  restore current info
			Thread.CurrentThread.CurrentCulture = currentCI;

			return result;
		}
    }
}
