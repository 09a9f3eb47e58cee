/*
 * Compares fitted vibration modes across the current measurement and up to 19 comparison XML
 * files. TrendPlot and ModeShapePopup load each enabled file's XML sections into fresh parameter
 * objects. The thread culture uses "." as decimal separator while they run. TrendPlot writes each
 * old file's mode values into plot series 150 and up, one point per file. ModeShapePopup
 * recomputes frequency responses into the shared MaxPlot1 series 0–37 for every file, estimates
 * stiffness and damping inside each current mode's frequency band, and shows the results in a
 * modal dialog before redrawing the plot. Small helpers find a band's peak magnitude and the
 * nearest mode, round an axis limit and pick a line width.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Data.Odbc;
using Microsoft.Win32;
using SharpGL;
using SharpGL.Enumerations;
using IxmeLia;
using System.Threading;
using System.Globalization;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Excel;
using System.Xml.Xsl;



namespace IxmeLia
{
	public partial class DRAVEVEX : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds trend points from each enabled comparison file (slots 1 to 19; slot 0 is not read
		/// here). Point index n counts only enabled slots, so a file that fails to load still takes
		/// a point. Series written start at 150 and advance per mode; Num 57/68 plot frequency, 58
		/// stiffness, 59 damping, and 68 also adds a measured-magnitude series and a second marker
		/// series per mode.
		/// </summary>
		void TrendPlot(int Num)
		{
			int i, j, n;
			XmlDocument OpenDoc;
			XmlNodeList ParentNode;

			DravevexParams OldP;
			DravevexChannel[] OldCh;
			ToolParams OldTool;
			HolderParams OldHolder;
			MaterialParams OldMaterial;
			MachineParams OldMachine;
			CutParams OldCut;
			DravevexData OldData;
			StabilityParams OldStability;
			ModalParams OldModes, OldArtifact;

			// Formatting and parsing on this thread use "." as decimal separator until the loop
			// ends; SwapCI is an untouched clone of the original culture and is restored
			// afterwards.
			CultureInfo CI = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo SwapCI = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CI.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = CI;

			n = 0;
			// One channel array is allocated here and refilled for every file, so it holds only
			// the file being read.
			OldCh = new DravevexChannel[6];

			for (i = 1; i < 20; i++)
			{
				if (P.CompareEnable[i] == 1 && P.CompareFile[i].Length > 0)
				{
					n++;
					OpenDoc = new XmlDocument();

					// The empty catch drops the rest of this file on any exception; series entries
					// already written for point n stay in place.
					try
					{
						OpenDoc.Load(GetCompareFileName(P.CompareFile[i])); // ---------------------- LOAD THE NEXT DOC FOR TREND PLOTTING

						ParentNode = OpenDoc.GetElementsByTagName("DravevexDataFile");
						if (ParentNode.Count != 0)
						{
							ParentNode = OpenDoc.GetElementsByTagName("DravevexParameters");
							OldP = new DravevexParams();
							if (ParentNode.Count != 0)
								OldP.FileRead(ParentNode[0]);

							// Index j reads tag "Channel" + (j+1); a missing tag leaves that
							// channel at its defaults.
							for (j = 0; j < 6; j++)
							{
								OldCh[j] = new DravevexChannel();
								if (j == 0)
									ParentNode = OpenDoc.GetElementsByTagName("Channel1");
								if (j == 1)
									ParentNode = OpenDoc.GetElementsByTagName("Channel2");
								if (j == 2)
									ParentNode = OpenDoc.GetElementsByTagName("Channel3");
								if (j == 3)
									ParentNode = OpenDoc.GetElementsByTagName("Channel4");
								if (j == 4)
									ParentNode = OpenDoc.GetElementsByTagName("Channel5");
								if (j == 5)
									ParentNode = OpenDoc.GetElementsByTagName("Channel6");
								if (ParentNode.Count != 0)
									OldCh[j].FileRead(ParentNode[0], j);
							}

							ParentNode = OpenDoc.GetElementsByTagName("ToolParameters");
							OldTool = new ToolParams();
							if (ParentNode.Count != 0)
								OldTool.FileRead(ParentNode[0]);

							ParentNode = OpenDoc.GetElementsByTagName("HolderParameters");
							OldHolder = new HolderParams();
							if (ParentNode.Count != 0)
								OldHolder.FileRead(ParentNode[0]);

							ParentNode = OpenDoc.GetElementsByTagName("MaterialParameters");
							OldMaterial = new MaterialParams();
							if (ParentNode.Count != 0)
								OldMaterial.FileRead(ParentNode[0]);

							ParentNode = OpenDoc.GetElementsByTagName("MachineParameters");
							OldMachine = new MachineParams();
							if (ParentNode.Count != 0)
								OldMachine.FileRead(ParentNode[0]);

							ParentNode = OpenDoc.GetElementsByTagName("CuttingParameters");
							OldCut = new CutParams();
							if (ParentNode.Count != 0)
								OldCut.FileRead(ParentNode[0]);

							ParentNode = OpenDoc.GetElementsByTagName("StabilityParameters");
							OldStability = new StabilityParams();
							if (ParentNode.Count != 0)
								OldStability.FileRead(ParentNode[0]);

							ParentNode = OpenDoc.GetElementsByTagName("ModalParameters");
							OldModes = new ModalParams();
							// Nulling the mode arrays before FileRead keeps a direction absent
							// from the file at null, which the mode loop treats as a count
							// mismatch.
							OldModes.XModes = null;
							OldModes.YModes = null;
							OldModes.ZModes = null;
							if (ParentNode.Count != 0)
								OldModes.FileRead(ParentNode[0]);

							ParentNode = OpenDoc.GetElementsByTagName("ArtifactModalParameters");
							OldArtifact = new ModalParams();
							OldArtifact.XModes = null;
							OldArtifact.YModes = null;
							OldArtifact.ZModes = null;
							if (ParentNode.Count != 0)
								OldArtifact.FileRead(ParentNode[0]);

							ParentNode = OpenDoc.GetElementsByTagName("DravevexData");
							OldData = new DravevexData();
							if (ParentNode.Count != 0)
								OldData.FileRead(ParentNode[0], LicenseDC, LicenseDRAVEVEX);

							// The old parameters take the current active channel rather than the
							// stored one.
							OldP.ActiveChannel = P.ActiveChannel;
							OldCut.Copy(Cut);
							OldHolder.Copy(Holder);
							OldMaterial.Copy(Material);
							OldMachine.Copy(Machine);

							int Series;
							string Direction;

							// Series restarts at 150 for every file, so a given mode always lands
							// in the same series and each file fills only its own index n. With
							// Num 57 and two X modes plus one Y mode, X uses 150–153 and Y uses
							// 154–155, value then marker.
							Series = 150;
							// Both series are new for each file and refilled for each direction by
							// CalcCoherence before GetMagnitude reads FrfMag.
							MaxPlotSeries Coh = new MaxPlotSeries();
							MaxPlotSeries FrfMag = new MaxPlotSeries();
							for (int D = 0; D < 3; D++)
							{
								Direction = "?";

								ModeShape[] MX = null;
								ModeShape[] OX = null;

								if (D == 0)
								{
									Direction = "X";
									if (Modes.XModes != null)
										MX = Modes.XModes;
									else
										MX = null;
									if (OldModes.XModes != null)
										OX = OldModes.XModes;
									else
										OX = null;
									// Coherence of the old file's channel in this direction goes
									// to Coh and its FRF magnitude to FrfMag. GetMagnitude below reads
									// FrfMag for the peak value.
									DravevexCalculations.CalcCoherence(0, OldCh[0], OldData, Coh, FrfMag);
								}
								if (D == 1)
								{
									Direction = "Y";
									if (Modes.YModes != null)
										MX = Modes.YModes;
									else
										MX = null;
									if (OldModes.YModes != null)
										OX = OldModes.YModes;
									else
										OX = null;
									DravevexCalculations.CalcCoherence(1, OldCh[1], OldData, Coh, FrfMag);
								}
								if (D == 2)
								{
									Direction = "Z";
									if (Modes.ZModes != null)
										MX = Modes.ZModes;
									else
										MX = null;
									if (OldModes.ZModes != null)
										OX = OldModes.ZModes;
									else
										OX = null;
									DravevexCalculations.CalcCoherence(2, OldCh[2], OldData, Coh, FrfMag);
								}
								// Only the count of the current file's modes (MX) is compared; the
								// plotted values come from the old file's OX at the same index. If
								// MX is null nothing is written for that direction.
								if (MX != null)
								{
									for (j = 0; j < MX.Length; j++)
									{
										// The message reports i+1 for slot i. Setting i to 20 and
										// D to 3 and breaking ends all three loops, so no later
										// file is read; the culture is still restored below.
										if (OX == null || OX.Length != MX.Length)
										{
											MessageBox.Show(String.Format("File {0:D} does not have the same number of fitted modes in the " + Direction + " -Direction as the current file.", i + 1),
												"Trending Plot Error");
											i = 20;
											D = 3;
											break;
										}
										else if (Series < MaxPlot1.MAXSERIES)
										{
											if (Num == 57 || Num == 68)
											{
												MaxPlot1.S[Series].YData[n] = OX[j].Frequency;
											}
											if (Num == 58)
											{
												MaxPlot1.S[Series].YData[n] = Math.Abs(OX[j].Stiffness);
											}
											if (Num == 59)
											{
												MaxPlot1.S[Series].YData[n] = OX[j].Damping;
											}

											if (TrendPlotsTimeSpaced == 0)
											{
												MaxPlot1.S[Series].XData[n] = n + 1;
											}
											else
											{
												// Ticks are 100 ns units, so 36E9 ticks is one hour;
												// a file recorded 2 hours before the current one
												// gets x = -2.
												MaxPlot1.S[Series].XData[n] = (OldP.Time.Ticks - P.Time.Ticks) / 36E9;
											}
											Series++;

											// For Num 68 an extra series holds the largest FRF
											// magnitude within 2.5% of the mode frequency, taken
											// from GetMagnitude.
											if (Series <= 199 && Num == 68)
											{
												MaxPlot1.S[Series].YData[n] = GetMagnitude(OX[j].Frequency, FrfMag);

												if (TrendPlotsTimeSpaced == 0)
												{
													MaxPlot1.S[Series].XData[n] = n + 1;
												}
												else
												{
													MaxPlot1.S[Series].XData[n] = (OldP.Time.Ticks - P.Time.Ticks) / 36E9;
												}
												Series++;
											}

											// Marker series store two X entries per point, at 2n
											// and 2n+1, with the same x value; their Y entries are
											// not set here.
											if (Series < MaxPlot1.MAXSERIES)
											{
												if (TrendPlotsTimeSpaced == 0)
												{
													MaxPlot1.S[Series].XData[n * 2] = n + 1;
												}
												else
												{
													MaxPlot1.S[Series].XData[n * 2] = (OldP.Time.Ticks - P.Time.Ticks) / 36E9;
												}
												MaxPlot1.S[Series].XData[n * 2 + 1] = MaxPlot1.S[Series].XData[n * 2];
												Series++;
											}

											// Num 68 adds a second marker series with the same
											// two-entry layout.
											if (Series < MaxPlot1.MAXSERIES && Num == 68)
											{
												if (TrendPlotsTimeSpaced == 0)
												{
													MaxPlot1.S[Series].XData[n * 2] = n + 1;
												}
												else
												{
													MaxPlot1.S[Series].XData[n * 2] = (OldP.Time.Ticks - P.Time.Ticks) / 36E9;
												}
												MaxPlot1.S[Series].XData[n * 2 + 1] = MaxPlot1.S[Series].XData[n * 2];
												Series++;
											}
										}
									}
								}
							}
						}
					}
					catch { }
				}
			}
			Thread.CurrentThread.CurrentCulture = SwapCI;

			// All files write first, then the plot redraws once.
			MaxPlot1.RedrawAll(true);
		}


		/// <summary>
		/// Scans the magnitude bins within ±2.5% of Freq and returns the largest value scaled by
		/// YScale. Returns 0 for null or empty data.
		/// </summary>
		public double GetMagnitude(double Freq, MaxPlotSeries Mag)
		{
			int i;
			// Bins are Freq / XScale: Freq 1000 with XScale 1 gives bins 975 to 1025, both
			// inclusive after clamping to the array.
			int MinReal = (int)((Freq * 0.975) / Mag.XScale);
			int MaxReal = (int)((Freq * 1.025) / Mag.XScale);
			
			if (Mag.YData == null || Mag.YData.Length == 0)
				return 0;

			if (MinReal < 0)
				MinReal = 0;
			if (MaxReal < 0)
				MaxReal = 0;
			if (MinReal >= Mag.YData.Length)
				MinReal = Mag.YData.Length - 1;
			if (MaxReal >= Mag.YData.Length)
				MaxReal = Mag.YData.Length - 1;

			// M starts at 0, so a window of only non-positive values returns 0.
			double M = 0;
			for (i = MinReal; i <= MaxReal; i++)
			{
				if (Mag.YData[i] > M)
					M = Mag.YData[i];
			}

			return M * Mag.YScale;
		}


		/// <summary>
		/// Linear search for the mode whose frequency is closest to Freq; ties keep the earliest
		/// index. M must hold at least one entry, since M[0] is read first.
		/// </summary>
		public void FindNearestPeak(ModeShape[] M, double Freq, out double Frequency, out double Stiffness, out double Damping)
		{
			int i;

			int p = 0;
			double x = Math.Abs(M[0].Frequency - Freq);
			for (i = 1; i < M.Length; i++)
			{
				if (Math.Abs(M[i].Frequency - Freq) < x)
				{
					x = Math.Abs(M[i].Frequency - Freq);
					p = i;
				}
			}
			Frequency = M[p].Frequency;
			Stiffness = M[p].Stiffness;
			Damping = M[p].Damping;
		}



		/// <summary>
		/// Builds a stiffness/damping/imaginary-peak matrix with one column per file (current file
		/// first) and one row per current-file mode, then shows it in a modal dialog.
		/// </summary>
		private void ModeShapePopup() 
		{
			int i, j, k, fmax, fmin, n, CS, Bin;
			double r, mag, si, m, fwi, fp;
			int[] ModeCount = new int[3];
			double[] Smax = new double[3];
			double[] Smin = new double[3];

			XmlDocument OpenDoc;
			XmlNodeList ParentNode;

			DravevexParams OldP;
			DravevexChannel[] OldCh = new DravevexChannel[6];

			n = 0;
			// Slot 0, the current file, is always counted; slots 1–19 only when enabled with a
			// file name.
			for (i = 0; i < 20; i++)
			{
				if (i == 0 || P.CompareEnable[i] == 1 && P.CompareFile[i].Length > 0)
					n++;
			}

			for (j = 0; j < 3; j++)
			{
				Smax[j] = 0;
				Smin[j] = 1;
				ModeCount[j] = 0;
				if (j == 0 && Modes.XModes != null)
					ModeCount[j] = Modes.XModes.Length;
				if (j == 1 && Modes.YModes != null)
					ModeCount[j] = Modes.YModes.Length;
				if (j == 2 && Modes.ZModes != null)
					ModeCount[j] = Modes.ZModes.Length;

				// More than 25 modes in any direction leaves before the culture change and without
				// showing the dialog.
				if (ModeCount[j] > 25)
					return;
			}


			ToolParams OldTool;
			HolderParams OldHolder;
			MaterialParams OldMaterial;
			MachineParams OldMachine;
			CutParams OldCut;
			StabilityParams OldStability;
			ModalParams OldModes, OldArtifact;
			DravevexData OldData;

			IxmeLiaViewModes MP = new IxmeLiaViewModes();
			MP.MetricUnits = Prefs.MetricUnits;
			// Arrays are sized by each direction's current mode count by n columns.
			MP.SetArrays(ModeCount[0], ModeCount[1], ModeCount[2], n);

			CultureInfo CI = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo SwapCI = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CI.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = CI;

			// n is reused from here on as the column being filled.
			n = 0;

			for (i = 0; i < 20; i++)
			{
				if (i == 0 || P.CompareEnable[i] == 1 && P.CompareFile[i].Length > 0)
				{
					// Slot 0 stands for the current file, whose name is stored in CompareFile[0].
					if (i == 0)
						P.CompareFile[0] = FileName;

                    ModeShape[] Fit;
					if (i == 0)
					{
						// Series layout used below: FRF pairs in 0–11, coherence pairs in 12–23,
						// relative FRF pairs in 24–35, oriented FRF in 36–37.
						for (j = 0; j < 6; j++)
						{
							DravevexCalculations.CalcFreqResponse(j, Ch[j], Data, MaxPlot1.S[j * 2], MaxPlot1.S[j * 2 + 1]);
						}

						for (j = 0; j < 6; j++)
						{
							DravevexCalculations.CalcCoherence(j, Ch[j], Data, MaxPlot1.S[j * 2 + 12], MaxPlot1.S[j * 2 + 13]);
							DravevexCalculations.CalcFreqRange(j, Prefs, Stability, MaxPlot1.S[j * 2 + 12].YData, Data.FreqRes, P.MachineType == 3);
						}

						//RECEPTANCE COUPLING CHECK
						if (P.MachineType == 3)
						{
							// Receptance coupling runs only for machine type 3, a ReceptanceTool
							// string longer than 5 and NeedToCalcRC set; the flag is cleared
							// afterwards, so later calls skip it until it is set again.
							if (Stability.ReceptanceTool.Length > 5)
							{
								if (NeedToCalcRC == true)
								{
									double[] KTF = new double[5];
									double[] CTF = new double[5];

									ConnectionDatabase CDB = new ConnectionDatabase();
									CDB.Load();
									for (j = 0; j < 5; j++)
									{
										CDB.FindBestMatch(Holder.ToolStyle, Holder.ColletType, Holder.Manufacturer, Holder.CCWS,
											Holder.ConnectionDiameter, Tool.Stickout, out KTF[j], out CTF[j]);

										// A stored nonzero KTF or CTF at an index replaces the
										// database match for that index.
										if (Stability.ReceptanceKTF[j] != 0 || Stability.ReceptanceCTF[j] != 0)
										{
											KTF[j] = Stability.ReceptanceKTF[j];
											CTF[j] = Stability.ReceptanceCTF[j];
										}
									}

                                    // Besides series 0–7, this call writes series 68–75.
                                    SpaCalculations.CalcReceptanceCoupling2(Data.FreqRes, 
                                                                            Stability, 
                                                                            MaxPlot1.S[0], MaxPlot1.S[1], 
                                                                            MaxPlot1.S[2], MaxPlot1.S[3], 
                                                                            MaxPlot1.S[4], MaxPlot1.S[5], 
                                                                            MaxPlot1.S[6], MaxPlot1.S[7],
                                                                            MaxPlot1.S[68], MaxPlot1.S[69], 
                                                                            MaxPlot1.S[70], MaxPlot1.S[71], 
                                                                            MaxPlot1.S[72], MaxPlot1.S[73], 
                                                                            MaxPlot1.S[74], MaxPlot1.S[75],
                                                                            ArtifactDirect, ArtifactCross, KTF, CTF, null);
								}
								NeedToCalcRC = false;
							}
						}

						for (j = 0; j < 6; j++)
						{
							DravevexCalculations.CalcRelFRF(j, Prefs, P, Ch, Cut, Stability,
								Data.FreqRes, MaxPlot1.S, 0, MaxPlot1.S[j * 2 + 24], MaxPlot1.S[j * 2 + 25]);
						}

                        // CurrentPlot 69, 70 or 71 passes 1 as Smallest to CalcOrientationFactor.
                        int Smallest = 0;
                        if (CurrentPlot == 69 || CurrentPlot == 70 || CurrentPlot == 71)
                            Smallest = 1;
                        DravevexCalculations.CalcOrientationFactor(P, Cut, Tool, Smallest, out mag, out fwi, out m, out si);
						DravevexCalculations.CalcOrientedFRF(Stability, Data.FreqRes, mag, fwi, m, si, MaxPlot1.S, 0, MaxPlot1.S[36], MaxPlot1.S[37]);
					}
					else
					{
						OpenDoc = new XmlDocument();

						try
						{
							OpenDoc.Load(GetCompareFileName(P.CompareFile[i]));

							ParentNode = OpenDoc.GetElementsByTagName("DravevexDataFile");
							if (ParentNode.Count != 0)
							{
								ParentNode = OpenDoc.GetElementsByTagName("DravevexParameters");
								OldP = new DravevexParams();
								if (ParentNode.Count != 0)
									OldP.FileRead(ParentNode[0]);

								for (j = 0; j < 6; j++)
								{
									OldCh[j] = new DravevexChannel();
									if (j == 0)
										ParentNode = OpenDoc.GetElementsByTagName("Channel1");
									if (j == 1)
										ParentNode = OpenDoc.GetElementsByTagName("Channel2");
									if (j == 2)
										ParentNode = OpenDoc.GetElementsByTagName("Channel3");
									if (j == 3)
										ParentNode = OpenDoc.GetElementsByTagName("Channel4");
									if (j == 4)
										ParentNode = OpenDoc.GetElementsByTagName("Channel5");
									if (j == 5)
										ParentNode = OpenDoc.GetElementsByTagName("Channel6");
									if (ParentNode.Count != 0)
										OldCh[j].FileRead(ParentNode[0], j);
								}

								ParentNode = OpenDoc.GetElementsByTagName("ToolParameters");
								OldTool = new ToolParams();
								if (ParentNode.Count != 0)
									OldTool.FileRead(ParentNode[0]);

								ParentNode = OpenDoc.GetElementsByTagName("HolderParameters");
								OldHolder = new HolderParams();
								if (ParentNode.Count != 0)
									OldHolder.FileRead(ParentNode[0]);

								ParentNode = OpenDoc.GetElementsByTagName("MaterialParameters");
								OldMaterial = new MaterialParams();
								if (ParentNode.Count != 0)
									OldMaterial.FileRead(ParentNode[0]);

								ParentNode = OpenDoc.GetElementsByTagName("MachineParameters");
								OldMachine = new MachineParams();
								if (ParentNode.Count != 0)
									OldMachine.FileRead(ParentNode[0]);

								ParentNode = OpenDoc.GetElementsByTagName("ModalParameters");
								OldModes = new ModalParams();
								OldModes.XModes = null;
								OldModes.YModes = null;
								OldModes.ZModes = null;
								if (ParentNode.Count != 0)
									OldModes.FileRead(ParentNode[0]);

								ParentNode = OpenDoc.GetElementsByTagName("ArtifactModalParameters");
								OldArtifact = new ModalParams();
								OldArtifact.XModes = null;
								OldArtifact.YModes = null;
								OldArtifact.ZModes = null;
								if (ParentNode.Count != 0)
									OldArtifact.FileRead(ParentNode[0]);

								ParentNode = OpenDoc.GetElementsByTagName("DravevexData");
								OldData = new DravevexData();
								if (ParentNode.Count != 0)
									OldData.FileRead(ParentNode[0], LicenseDC, LicenseDRAVEVEX);

								// These refer to the current Cut and Stability objects, so compare
								// files are evaluated with current cutting and stability settings;
								// no receptance coupling is done for them.
								OldCut = Cut;
								OldStability = Stability;

								OldP.ActiveChannel = P.ActiveChannel;
								for (j = 0; j < 6; j++)
								{
									DravevexCalculations.CalcFreqResponse(j, OldCh[j], OldData, MaxPlot1.S[j * 2], MaxPlot1.S[j * 2 + 1]);
								}

								for (j = 0; j < 6; j++)
								{
									DravevexCalculations.CalcCoherence(j, OldCh[j], OldData, MaxPlot1.S[j * 2 + 12], MaxPlot1.S[j * 2 + 13]);
									DravevexCalculations.CalcFreqRange(j, Prefs, OldStability, MaxPlot1.S[j * 2 + 12].YData, OldData.FreqRes, OldP.MachineType == 3);
								}

								for (j = 0; j < 6; j++)
								{
									DravevexCalculations.CalcRelFRF(j, Prefs, OldP, OldCh, OldCut, OldStability,
										OldData.FreqRes, MaxPlot1.S, 0, MaxPlot1.S[j * 2 + 24], MaxPlot1.S[j * 2 + 25]);
								}

								int Smallest = 0;
								if (CurrentPlot == 69 || CurrentPlot == 70 || CurrentPlot == 71)
									Smallest = 1;
								DravevexCalculations.CalcOrientationFactor(OldP, OldCut, OldTool, Smallest, out mag, out fwi, out m, out si);
								DravevexCalculations.CalcOrientedFRF(OldStability, OldData.FreqRes, mag, fwi, m, si, MaxPlot1.S, 0, MaxPlot1.S[36], MaxPlot1.S[37]);
							}
						}
						catch
						{
							// After this message the mode extraction below still runs for this
							// column, on series as they were left.
							MessageBox.Show("Error Loading Compare File: " + P.CompareFile[i], "Compare File Error");
						}
					}

					// Fit is always the current file's modes, so every column uses the current
					// file's frequency bands.
					for (k = 0; k < 3; k++)
					{
						Fit = Modes.XModes;
						if (k == 1)
							Fit = Modes.YModes;
						if (k == 2)
							Fit = Modes.ZModes;
						if (Fit != null)
						{
							for (j = 0; j < Fit.Length; j++)
							{
								MaxPlotSeries MP1 = MaxPlot1.S[24 + k * 2];
								MaxPlotSeries MP2 = MaxPlot1.S[25 + k * 2];

								// Within the band, fmax ends at the bin of the largest MP1 value,
								// CS at the smallest MP1 value, and fmin at the largest absolute
								// MP2 value.
								fmax = Math.Max(0, (int)(Fit[j].LowerBound / MP1.XScale + 0.5));
                                CS = fmax;
                                fmin = fmax;

								for (Bin = Math.Max(0, (int)(Fit[j].LowerBound / MP1.XScale + 0.5));
									Bin < Math.Min(MP1.YData.Length, (int)(Fit[j].UpperBound / MP1.XScale + 0.5));
									Bin++) 
								{
                                    if (Math.Abs(MP2.YData[Bin]) > Math.Abs(MP2.YData[fmin]))
                                        fmin = Bin;
									if (MP1.YData[Bin] > MP1.YData[fmax])
										fmax = Bin;
									if (MP1.YData[Bin] < MP1.YData[CS])
										CS = Bin;
								}

								// Swapping makes fmax the lower of the two extreme bins.
								if (fmax > CS) 
								{
									Bin = fmax;
									fmax = CS;
									CS = Bin;
								}

								fwi = 0;
								r = 0;
								fp = 0;

								// If both extremes fall on one bin, fwi, r and fp stay 0. Bins 95
								// and 105 give fwi = (11025 - 9025) / (2 × 20050) ≈ 0.0499.
								if (fmax != CS) 
								{
									fwi = (double)(CS * CS - fmax * fmax) / (double)(2 * (fmax * fmax + CS * CS));
									mag = (fmin * MP2.XScale) / Math.Sqrt(1.0F - (fwi * fwi));
									fp = MP2.YData[fmin];
									// With fp = -0.5 and fwi = 0.05, r = -1 / (2 × -0.5 × 0.05 ×
									// 0.9975) ≈ 20.05.
									r = -1.0F / (2.0F * fp * fwi * (1.0F - (fwi * fwi)));
								}

								if (k == 0)
								{
									// The current file keeps its stored fit unless AutoCalculate
									// is 1; compare files always use the band estimates. Frequency
									// always comes from the current fit.
									if (Fit[j].AutoCalculate == 1 || i > 0)
									{
										MP.KX[j, n] = r;
										MP.FreqX[j] = Fit[j].Frequency;
										MP.DX[j, n] = fwi;
									}
									else
									{
										MP.KX[j, n] = Fit[j].Stiffness;
										MP.FreqX[j] = Fit[j].Frequency;
										MP.DX[j, n] = Fit[j].Damping;
									}
									MP.ImagX[j, n] = fp;
								}
								if (k == 1) 
								{
									if (Fit[j].AutoCalculate == 1 || i > 0)
									{
										MP.KY[j, n] = r;
										MP.FreqY[j] = Fit[j].Frequency;
										MP.DY[j, n] = fwi;
									}
									else
									{
										MP.KY[j, n] = Fit[j].Stiffness;
										MP.FreqY[j] = Fit[j].Frequency;
										MP.DY[j, n] = Fit[j].Damping;
									}
									MP.ImagY[j, n] = fp;
								}
								if (k == 2)
								{
									if (Fit[j].AutoCalculate == 1 || i > 0)
									{
										MP.KZ[j, n] = r;
										MP.FreqZ[j] = Fit[j].Frequency;
										MP.DZ[j, n] = fwi;
									}
									else
									{
										MP.KZ[j, n] = Fit[j].Stiffness;
										MP.FreqZ[j] = Fit[j].Frequency;
										MP.DZ[j, n] = Fit[j].Damping;
									}
									MP.ImagZ[j, n] = fp;
								}
								// Positions are CompareXDist/CompareYDist × 0.001 and are set only
								// inside the mode loop, so a slot without any modes gets none.
								// Normal is 1-based.
								MP.X[n] = P.CompareXDist[i] * 0.001;
								MP.Y[n] = P.CompareYDist[i] * 0.001;
								if (P.CompareNormalPoint == i)
									MP.Normal = n + 1;
							}
						}
					}

					n++;
				}
			}
			// The dialog is modal and runs under the "." culture. Afterwards the plot is rebuilt
			// because series 0–37 now hold the last slot's data.
			MP.SortArrays();
			MP.ShowDialog();
			MP.Dispose();
			ShowNewMaxPlot(CurrentPlot);
			Thread.CurrentThread.CurrentCulture = SwapCI;
		}


		/// <summary>
		/// Snaps XMax to the nearest multiple of 500 when within 5% of it. 980 gives i = 2 and
		/// becomes 1000; 1200 also gives 1000 but lies outside 1140–1260 and is unchanged.
		/// </summary>
		public void FudgeRange(ref RangeStruct R)
		{
			int i = (int)((R.XMax + 250) / 500);
			if (i * 500 > R.XMax * 0.95 && i * 500 < R.XMax * 1.05)
				R.XMax = i * 500;
		}


		/// <summary>
		/// Machine type 0 with cut type 0 forces the width of cut to the tool's cutting diameter.
		/// </summary>
		public void FixErrors()
		{
			if (P.MachineType == 0 && Cut.CutType == 0)
				Cut.WidthOfCut = Tool.CutDiameter;
		}


		/// <summary>
		/// With PlotLineWidth 0 the caller's thickness is used; otherwise width follows the client
		/// area: up to 1300 px gives 1, up to 2000 gives 2, wider gives 3. A 1920 px window gets 2.
		/// </summary>
		public int LT(int UserPrefsLineThickness) 
		{
			int r = 1;
			if (Prefs.PlotLineWidth == 0)
				return UserPrefsLineThickness;
			else if (ClientSize.Width <= 1300)
				return r;
			else if (ClientSize.Width <= 2000)
				return 2;
			else
				return 3;
		}

		/// <summary>
		/// These overloads forward to the three-argument form, passing false for each omitted flag.
		/// </summary>
		public void ShowNewMaxPlot()
		{
			ShowNewMaxPlot(CurrentPlot, false);
		}

		public void ShowNewMaxPlot(int NewPlot)
		{
			ShowNewMaxPlot(NewPlot, false, false);
		}

		public void ShowNewMaxPlot(int NewPlot, bool KeepRange)
		{
			ShowNewMaxPlot(NewPlot, KeepRange, false);
		}
	}
}
