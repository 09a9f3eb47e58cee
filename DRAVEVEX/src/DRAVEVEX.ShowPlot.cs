/*
 * Builds the chart for a numbered plot and runs the calculations that plot needs. Frequency
 * responses, coherence, receptance coupling, relative FRFs and the oriented FRF are refreshed
 * first, into fixed slots of MaxPlot1.S. Lobe, Rentero, heat-map or trend calculations follow when
 * the chosen plot needs them, and the graphs, series looks, unit scales and axis ranges are set
 * last. NeedToCalcLobes, NeedToCalcRentero and NeedToCalcRC gate the costly steps: callers set
 * them after data changes, and this method clears them after a successful run. CurrentPlot holds
 * the previously shown plot until the very end, and Plot[] stores each plot's autoscale mode and
 * saved ranges.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace IxmeLia
{
	public partial class DRAVEVEX : Form {
		// Show a plot and perform any required calculations
		public void ShowNewMaxPlot(int NewPlot, bool KeepRange, bool KeepEnabled) {
			// Chooses, computes and draws one plot. NewPlot is the plot number. When KeepRange is
			// true, the graph ranges already on screen are kept and the ranges computed here are
			// discarded. Series slots in MaxPlot1.S are fixed by number, and several blocks below
			// share them. For each axis, real/imag or flex/phase sit at 2*axis and 2*axis+1.
			// Coherence sits at 12+2*axis. Relative FRFs sit at 24+2*axis. The oriented FRF is
			// 36/37, the lobe results are 50..67, and the coupled results are 68..75.
			int i, axis, ser, n, n2, ocount, j, SSOffset;
			// gain and phase hold the polar values in the rectangular-to-polar loops, where a and
			// b are the real and imaginary inputs.
			double gain, phase, a, b;
			double OrientA, OrientB, OrientC, OrientD;
			double Opt;
			double[] XOut;
			double[] YOut;
			RangeStruct Range1 = new RangeStruct();		// Store computed range of the primary series axis
			RangeStruct Range2 = new RangeStruct();		// Store computed range of the secondary series axis
			// Range of the third graph, used only by plots 43..54 and 74..79 and applied to graph
			// 2 directly.
			RangeStruct Range3 = new RangeStruct();
			double YScale1 = 1;						// Store yscale value for the primary series
			double YScale2 = 1;						// Store yscale value for the secondary series
			// Number of leading channels that plot 27 overlays, taken from P.MachineType in the
			// switch below.
			int NDir;
			// Reused in turn: for the CheckMeasurementSettings result, the orientation selector,
			// an empty-FRF flag and the first hit shown on plot 22.
			int offset;
			int OldPlot;
			// Largest absolute value of the right-hand graph's range, used to size the SLE axis.
			double ULDset;
			// Only carries division counts through chained assignments such as Range2.XDivs = NCOL
			// = 5.
			int NCOL = 0;

			// The message panel is cleared and rewritten on every call with the four setup names
			// and the file type. Data.LicenseTier 0 shows DRAVEVEX, and any other tier shows DC
			// plus the number.
			ClearMessage();
			LogMessage("Machine: " + Machine.CustName);
			LogMessage("Holder: " + Holder.CustName);
			LogMessage("Tool: " + Tool.CustName);
			LogMessage("Material: " + Material.CustName);
			LogMessage("");
			if(Data.LicenseTier == 0) {
				LogMessage("File Type: DRAVEVEX");
			} else {
				LogMessage("File Type: DC" + Data.LicenseTier.ToString());
			}
			LogMessage("");

			FixErrors();
			ShowingComparePlot = 0;
			// time and OldPlot serve as 0/1 flags here: time for whether the previous plot was
			// 69..71, OldPlot for whether the new one is.
			int time;

			time = 0;
			OldPlot = 0;
			// The dashboard is hidden for every plot but 28. Further down it is filled only while
			// visible.
			if(NewPlot != 28) ucDashboard.Visible = false;

			// Plots 69-71 use the alternate orientation offset (see below). Crossing into or out
			// of that group changes the oriented FRF, so the cached lobe and Rentero results no
			// longer match and must be recomputed.
			if(CurrentPlot == 69 || CurrentPlot == 70 || CurrentPlot == 71) time = 1;

			if(NewPlot == 69 || NewPlot == 70 || NewPlot == 71) OldPlot = 1;

			// Example: going from plot 28 to 69 gives time 0 and OldPlot 1, so lobes and Rentero
			// are recomputed. Going from 69 to 70 leaves both flags as they were.
			if(time != OldPlot) { NeedToCalcLobes = true; NeedToCalcRentero = true; }

			#region Collect Axis Data
			NDir = 0;
			// NDir is the number of directions used for plot 27. Machine types not listed leave it
			// at 0.
			switch(P.MachineType) {
				case 0: // Turning
					NDir = 2;
					break;
				case 1: // Face Milling
					NDir = 3;
					break;
				case 2: // Boring
					NDir = 4;
					break;
				case 3: // Milling
					NDir = 2;
					break;
				case 4:// Grinding
					NDir = 2;
					break;
				case 6: // Peripheral Milling
					NDir = 3;
					break;
				case 7:// Holemaking
					NDir = 2;
					break;
				case 8:// Drilling
					NDir = 3;
					break;
				case 9:   // Reaming
					NDir = 2;
					break;
				case 10:   // Tapping
					NDir = 3;
					break;
			}
			#endregion Collect Axis Data

			#region Plot 0-11 (light)
			// This whole block, including coupling and the oriented FRF, is skipped for plot 19.
			// Slots 0..37 and 68..75 then keep whatever the previous call left.
			if(NewPlot != 19) {
				// Calculate Flexibility for all 6 axes
				for(axis = 0; axis < 6; axis++) {
					// Frequency responses are filled for all six axes on every call except plot
					// 19, because later blocks read them whatever plot is shown.
					DravevexCalculations.CalcFreqResponse(axis, Ch[axis], Data, MaxPlot1.S[axis * 2], MaxPlot1.S[(axis * 2) + 1]);
				}
				// Calculate Coherence for all 6 axes
				for(axis = 0; axis < 6; axis++) {
					// The second output slot, 13+2*axis, receives the flexibility magnitude that
					// plots 0..5 and 25 show. The first, 12+2*axis, receives the coherence.
					DravevexCalculations.CalcCoherence(axis, Ch[axis], Data, MaxPlot1.S[(axis * 2) + 12], MaxPlot1.S[(axis * 2) + 13]);
					// The final flag is true only for milling (type 3).
					DravevexCalculations.CalcFreqRange(axis, Prefs, Stability, MaxPlot1.S[(axis * 2) + 12].YData, Data.FreqRes, P.MachineType == 3);
				}

				#region RCSA

				// Set to 1 when any of the three model names is too short. All three checks always
				// run, so every failure is logged.
				int error = 0;
				// When the flag is clear, 68..75 keep the results of the last successful coupling
				// untouched.
				if (NeedToCalcRC) {
					// Zero out S[68] through S[75]
					for (ser = 68; ser <= 75; ser++) {
						// Series 68..75 are reset to the frequency length of S[0], so the coupling
						// writes into arrays of matching size and none of the previous results
						// remain.
						MaxPlot1.S[ser].YData = new System.Double[MaxPlot1.S[0].YData.Length];
					}


					// CalculationLog is optional, and every append to it is guarded by a null
					// test.
					if (CalculationLog != null)
						CalculationLog.Append("RCSA Calculation Started.\r\n");

					// Only milling (type 3) couples. For other machine types, 68..75 stay as the
					// zero arrays made just above.
					if (P.MachineType == 3) // Milling
					{

                            // Holder, adapter 1, adapter 2, adapter 3, adapter 4
                            double[] KTFfinal = new double[5];
                            double[] CTFfinal = new double[5];

							// The artifact name needs at least one character; the holder and tool
							// names need at least five.
							if (Stability.ReceptanceArtifact.Length < 1)
							{
								error = 1;
								if (CalculationLog != null)
									CalculationLog.Append("  ERROR: Invalid Artifact Model Filename!\r\n");
							}

							if (Stability.ReceptanceHolder.Length < 5)
							{
								error = 1;
								if (CalculationLog != null)
									CalculationLog.Append("  ERROR: Invalid Holder Model Filename!\r\n");
							}

							if (Stability.ReceptanceTool.Length < 5)
							{
								error = 1;
								if (CalculationLog != null)
									CalculationLog.Append("  ERROR: Invalid Tool Model Filename!\r\n");
							}

							if (error == 0)
							{
								// The connection database is loaded on every coupling run, before
								// the five connections are resolved.
								ConnectionDatabase ConnDb = new ConnectionDatabase();
								ConnDb.Load();
								// Connection 0 is the holder and 1..4 the adapters. Each result
								// goes into KTFfinal and CTFfinal at the same index.
								for (i = 0; i < 5; i++)
								{
									string ConnName;
									// ConnName only labels log lines. Example: i = 2 gives
									// "Adapter2".
									if (i == 0)
										ConnName = "Holder";
									else
										ConnName = "Adapter" + i.ToString();

									// A connection parameter pair entered by the user takes
									// precedence. Only when both values are exactly 0 is the
									// connection database searched.
									if (Stability.ReceptanceKTF[i] != 0.0 || Stability.ReceptanceCTF[i] != 0.0)
									{
										// Entered values are used exactly as given and logged with
										// two decimals.
										KTFfinal[i] = Stability.ReceptanceKTF[i];
										CTFfinal[i] = Stability.ReceptanceCTF[i];
										if (CalculationLog != null)
											CalculationLog.Append("  " + ConnName + " Connection Parameters Input: [" + KTFfinal[i].ToString("F2") + ", " + CTFfinal[i].ToString("F2") + "].\r\n");
									}
									else
									{
										// Length from the connection to the tool tip
										double StickLength = Tool.Stickout;
										// The stick length for connection i adds the gage length
										// of every adapter beyond it that has a holder number.
										// Adapter j-1 lies between connection j-1 and j. Example:
										// i = 0 with adapters 0 and 1 populated gives Stickout +
										// GageLength0 + GageLength1.
										for (j = i + 1; j < 5; j++)
										{
											if (Adapters[j - 1].HolderNumber.Length > 0)
												StickLength += Adapters[j - 1].GageLength;
										}

										int Match;
										ConnectionParams Entry;
										// Connection 0 is matched on the holder's fields and
										// connection i on Adapters[i - 1]. The StickLength found
										// above goes in as the length.
										if (i == 0)
											Match = ConnDb.FindBestMatch(Holder.ToolStyle, Holder.ColletType, Holder.Manufacturer, Holder.CCWS, Holder.ConnectionDiameter, StickLength, out KTFfinal[i], out CTFfinal[i], out Entry);
										else
											Match = ConnDb.FindBestMatch(Adapters[i - 1].ToolStyle, Adapters[i - 1].ColletType, Adapters[i - 1].Manufacturer, Adapters[i - 1].CCWS, Adapters[i - 1].ConnectionDiameter, StickLength, out KTFfinal[i], out CTFfinal[i], out Entry);

										if (CalculationLog != null)
										{
											// Both values coming back as 0 means no database
											// match, and the coupling is treated as rigid.
											if (KTFfinal[i] == 0.0 && CTFfinal[i] == 0.0)
												CalculationLog.Append("  " + ConnName + " Connection Parameter Calculation Failed: Rigid Coupling!\r\n");
											else
												CalculationLog.Append("  " + ConnName + " Connection Parameters Calculated: [" + KTFfinal[i].ToString("F2") + ", " + CTFfinal[i].ToString("F2") + "].\r\n");

											// The chosen entry is logged only when FindBestMatch
											// returns 0, with diameter and stick length multiplied
											// by 1000.
											if (Match == 0)
												CalculationLog.Append("      Using Entry: " + Entry.ToolStyle + ", " + Entry.Manufacturer + ", " + Entry.ColletType + ", " + Entry.CCWS + ", " + (Entry.ConnectionDiameter * 1000).ToString("F2") + ", " + (StickLength * 1000).ToString("F2") + "\r\n");
										}
									}
								}

								// Inputs are slots 0..7, the real and imaginary pairs of axes 0..3
								// from CalcFreqResponse, plus both artifact modal sets and the
								// five connection pairs. RigidToWall is passed through unchanged.
								SpaCalculations.CalcReceptanceCoupling2(Data.FreqRes, Stability, MaxPlot1.S[0],
											MaxPlot1.S[1], MaxPlot1.S[2], MaxPlot1.S[3], MaxPlot1.S[4],
											MaxPlot1.S[5], MaxPlot1.S[6], MaxPlot1.S[7], MaxPlot1.S[68],
											MaxPlot1.S[69], MaxPlot1.S[70], MaxPlot1.S[71], MaxPlot1.S[72],
											MaxPlot1.S[73], MaxPlot1.S[74], MaxPlot1.S[75], ArtifactDirect,
											ArtifactCross, KTFfinal, CTFfinal, CalculationLog, RigidToWall); // Perform calculation and update info in plots 68-75

								// Cleared only after a successful coupling. If a filename check
								// fails, or the machine is not milling, the flag stays true and
								// coupling is tried again on the next call.
								NeedToCalcRC = false;
							}

					}

					// Logged whether or not the coupling actually ran.
					if (CalculationLog != null)
						CalculationLog.Append("RCSA Calculation Completed.\r\n");
				}

				#endregion

				// Calculate the frf ratio/phase for all 6 axes
                if ((NewPlot >= 12) && (NewPlot <= 17)) {
                    // Works on a copy whose frequency window is widened to 0..100000 Hz, so
                    // single-FRF plots 12-17 show the full band. The shared Stability limits are
                    // left untouched for the lobe calculations.
                    StabilityParams MyStability = new StabilityParams();
                    MyStability.Copy(Stability);
                    for (i = 0; i < MyStability.FreqMax.Length; i++) {
                        MyStability.FreqMax[i] = 100000;
                        MyStability.FreqMin[i] = 0;
                    }
                    for (axis = 0; axis < 6; axis++) {
						// CalcRelFRF writes the relative FRF of each axis into 24+2*axis and
						// 25+2*axis, and its return value is kept per axis in RelFRFValid.
						RelFRFValid[axis] = DravevexCalculations.CalcRelFRF(axis, Prefs, P, Ch, Cut, MyStability, Data.FreqRes,
																MaxPlot1.S, 0, MaxPlot1.S[(axis * 2) + 24], MaxPlot1.S[(axis * 2) + 25]);
					}
				}
				else {
					for (axis = 0; axis < 6; axis++) {
						// Every other plot uses the shared Stability window unchanged.
						RelFRFValid[axis] = DravevexCalculations.CalcRelFRF(axis, Prefs, P, Ch, Cut, Stability, Data.FreqRes,
																MaxPlot1.S, 0, MaxPlot1.S[(axis * 2) + 24], MaxPlot1.S[(axis * 2) + 25]);
					}
				}

				// Plot 61 is not in this list, so it never goes through CheckMeasurementSettings,
				// unlike the other lobe plots.
				if((NewPlot == 18) || (NewPlot == 28) || (NewPlot == 29) || (NewPlot == 30) || (NewPlot == 60) || (NewPlot == 69) || (NewPlot == 70) || (NewPlot == 71)) {

					// CheckMeasurementSettings returns 1 when the relative FRFs must be recomputed
					// with the current settings.
					offset = CheckMeasurementSettings();
					if(offset == 1) {
						for (axis = 0; axis < 6; axis++) {
							RelFRFValid[axis] = DravevexCalculations.CalcRelFRF(axis, Prefs, P, Ch, Cut, Stability, Data.FreqRes,
																	MaxPlot1.S, 0, MaxPlot1.S[(axis * 2) + 24], MaxPlot1.S[(axis * 2) + 25]);
						}
					};
					if(offset == 2) {
						// A return value of 2 replaces the requested plot with plot 0. Every later
						// branch keys off NewPlot, so from here on plot 0 is drawn.
						NewPlot = 0;	// Don't allow the original plot to be shown
					};
				}

				// Calculate the oriented frf - This needs to be done for ALL view types because Rotation Speed is used for Modal Tuning
				offset = 0;
				// Plots 69-71 ask CalcOrientationFactor for the alternate orientation (offset 1).
				if((NewPlot == 69) || (NewPlot == 70) || (NewPlot == 71)) offset = 1;

				// The four factors come from P, Cut, Tool and the offset chosen above. Both
				// oriented-FRF calls below use them and write to 36/37.
				DravevexCalculations.CalcOrientationFactor(P, Cut, Tool, offset, out OrientA, out OrientB, out OrientC, out OrientD);

				// UseModalFit 0 builds 36/37 from the measured series in S. Any other value builds
				// them from the fitted Modes.
				if(Stability.UseModalFit == 0) {
					DravevexCalculations.CalcOrientedFRF(Stability, Data.FreqRes, OrientA, OrientB, OrientC, OrientD, MaxPlot1.S, 0, MaxPlot1.S[36], MaxPlot1.S[37]);
				} else {
					DravevexCalculations.CalcOrientedFrfFromFit(Stability, Data.FreqRes, OrientA, OrientB, OrientC, OrientD, Modes, MaxPlot1.S[36], MaxPlot1.S[37]);
				}

				// Validate that the oriented FRF has some content
				offset = 1;
				// Setting n to the length ends the scan at the first non-zero sample.
				for(n = 0; n < MaxPlot1.S[36].YData.Length; n++) {
					if(MaxPlot1.S[36].YData[n] != 0) {
						offset = 0;
						n = MaxPlot1.S[36].YData.Length;
					}
				}
				if(offset == 1) LogMessage("WARNING:  The Oriented FRF does not contain any data.  Check that you have enabled a valid measurement on the Stability Tab.");
			}
			#endregion

			#region Plot 28-30 Stability Lobes

			if((NewPlot == 28) || (NewPlot == 29) || (NewPlot == 30)) {
				// Holemaking (type 7) reruns this width sweep on every call for plots 28..30,
				// whatever NeedToCalcLobes says. It clears the flag at its end, which keeps the
				// general lobe block below from running again for these plots.
				if(P.MachineType == 7) {
					// Example: MaxSpeed 8000 with autoscale 1 and a stored XMax of 12000 sweeps up
					// to 12000.
					double MaxFreq = Machine.MaxSpeed;
					if(Plot[NewPlot].Autoscale == 1) MaxFreq = System.Math.Max(MaxFreq, Plot[NewPlot].XMax);
					// A maximum speed under 10 rpm is treated as unset and replaced with 10000.
					if(MaxFreq < 10) MaxFreq = 10000;

					ocount = 1;
					double[] HS = new System.Double[5];
					// 1x1 placeholders, resized on the first width pass once the number of speed
					// points is known.
					double[,] Buffer = new double[1, 1];
					double[,] Buffer2 = new double[1, 1];
					double[,] Buffer3 = new double[1, 1];
					double[,] Buffer4 = new double[1, 1];
					double Width;

					// A modeless progress box. Invalidate and Update force its label to repaint
					// while the loop runs.
					DlgWait P1 = null;
					P1 = new DlgWait();
					P1.Text = "Calculating Stability Lobes...(Hold ESC to cancel.)";
					P1.lbMessage.Text = "0%";
					P1.Show();

					MaxPlot1.S[92].YData = new double[500];
					// 500 points. XOffset equals one step, so the first point sits at one step
					// rather than at 0. Example: 12000 rpm gives 24 rpm per point, starting at 24.
					MaxPlot1.S[92].XScale = Machine.MaxSpeed / 500.0;
					MaxPlot1.S[92].XOffset = Machine.MaxSpeed / 500.0;
					MaxPlot1.S[96].YData = new double[500];
					MaxPlot1.S[96].XScale = Machine.MaxSpeed / 500.0;
					MaxPlot1.S[96].XOffset = Machine.MaxSpeed / 500.0;

					// ESC is polled with GetAsyncKeyState once per pass, so a running
					// CalcStability call always finishes before the key is noticed.
					Keys ESCKEY = Keys.Escape;
					// Holemaking lobes are swept over 20 radial widths, from 5% to 100% of the
					// cutter diameter. Example: with D = 10 mm, n = 0 gives 0.5 mm and n = 19
					// gives 10 mm.
					for(n = 0; n < 20; n++) {

						// Each pass works on a copy, so the sweep never changes Cut.WidthOfCut
						// itself.
						CutParams NewCut = new CutParams();
						Width = Tool.CutDiameter * (0.05 + (n * 0.05));
						NewCut.Copy(Cut);
						NewCut.WidthOfCut = Width;
						if(Stability.UseModalFit == 0) {
							// Both branches differ only in whether Modes is passed. The results
							// are read back from S[50] and S[51] right after.
							DravevexCalculations.CalcStability(Prefs, P, MaxPlot1.S, 0, NewCut, Tool, Holder, Machine, Material, Stability, Data.FreqRes, Show3D, null, NewPlot, MaxFreq);
						} else {
							DravevexCalculations.CalcStability(Prefs, P, MaxPlot1.S, 0, NewCut, Tool, Holder, Machine, Material, Stability, Data.FreqRes, Show3D, Modes, NewPlot, MaxFreq);
						}
						// SLE and CDD depend only on the current cut, so they are computed once,
						// on the first width pass.
						if((Stability.SLE > 0) && (n == 0)) {
							double An, Ap1;
							// The angles come from the unmodified Cut, not from NewCut, which
							// matches the one-time computation on pass 0.
							Cut.GetCutAngles(Tool.CutDiameter, out An, out Ap1);
                            DravevexCalculations.ResonanceError(Data.FreqRes, MaxPlot1.S[36].YData,
								MaxPlot1.S[37].YData, Material.Ks, 73.3, Tool.Flutes, Tool.HelixAngle, Tool.CutDiameter, An, Ap1, Cut.DepthOfCut, Cut.ChipLoad, Cut.CutType, Machine.MaxSpeed, ref MaxPlot1.S[92].YData);

							double[] XFRFRealCCD, XFRFImagCCD, YFRFRealCCD, YFRFImagCCD;
							if(Stability.UseModalFit == 0) { // No Modal Fit
								// Without a modal fit, CDD uses the relative FRFs of axes 0 and 1
								// (slots 24..27). With one, X and Y FRFs are synthesised from
								// Modes over FRF_SIZE points.
								XFRFRealCCD = MaxPlot1.S[24].YData;
								XFRFImagCCD = MaxPlot1.S[25].YData;
								YFRFRealCCD = MaxPlot1.S[26].YData;
								YFRFImagCCD = MaxPlot1.S[27].YData;
							} else { // Use Modal Fit to generate FRF
								DravevexCalculations.CalcFittedFRF(FRF_SIZE, Data.FreqRes, Modes.XModes, out XFRFRealCCD, out XFRFImagCCD);
								DravevexCalculations.CalcFittedFRF(FRF_SIZE, Data.FreqRes, Modes.YModes, out YFRFRealCCD, out YFRFImagCCD);
							}
							DravevexCalculations.CalcCDD(Data.FreqRes, XFRFRealCCD, XFRFImagCCD, YFRFRealCCD, YFRFImagCCD, Material.Ks, 73.3,
										Tool.Flutes, Tool.HelixAngle, Tool.CutDiameter, An, Ap1, Cut.DepthOfCut, Cut.ChipLoad,
										Machine.MaxSpeed, Cut.CutDirection, ref MaxPlot1.S[96].YData);
							for(i = 0; i < MaxPlot1.S[96].YData.Length; i++) {
								// The CDD result is scaled by the radial immersion Ae/D. Example:
								// Ae = 5 mm and D = 10 mm halve it.
								MaxPlot1.S[96].YData[i] *= (Cut.WidthOfCut / Tool.CutDiameter);
							}
						}

						// The buffers are sized from the first pass. Every later pass is expected
						// to return the same number of speed points in S[50].
						if(n == 0) {
							ocount = MaxPlot1.S[50].YData.Length;
							// Buffer and Buffer2 take S[50] and S[51] per pass, and Buffer3 and
							// Buffer4 the 500-point SLE and CDD series.
							Buffer = new double[20, ocount];
							Buffer2 = new double[20, ocount];
							Buffer3 = new double[20, 500];
							Buffer4 = new double[20, 500];
						}
						for(i = 0; i < ocount; i++) {
							Buffer[n, i] = MaxPlot1.S[50].YData[i];
							// Every pass copies ocount points, the count taken from pass 0.
							Buffer2[n, i] = MaxPlot1.S[51].YData[i];
						}
						for(i = 0; i < 500; i++) {
							Buffer3[n, i] = MaxPlot1.S[92].YData[i];	// SLE
							Buffer4[n, i] = MaxPlot1.S[96].YData[i];	// CDD
						}

						// Example: after pass n = 9 the label reads 50%.
						P1.lbMessage.Text = (100 * (n + 1) / 20.0).ToString("F0") + "%";
						P1.lbMessage.Invalidate();
						P1.lbMessage.Update();
						// Holding ESC pushes n to 20 and ends the sweep early. Rows not yet filled
						// keep their default zeros.
						if(WindowsFunctions.GetAsyncKeyState(ESCKEY) < 0) n = 20;
					}
					P1.Close();
					P1.Dispose();
					P1 = null;

					// Selection state: S[200] gets the chosen width per speed, and HS the swept
					// width of the pass it came from. The 1e50 and -1e50 fills are overwritten by
					// pass 0.
					HS = new double[ocount];
					MaxPlot1.S[200].YData = new double[ocount];
					MaxPlot1.S[201].YData = new double[ocount];
					MaxPlot1.S[202].YData = new double[ocount];
					for(j = 0; j < ocount; j++) MaxPlot1.S[200].YData[j] = 1e50;
					for(j = 0; j < ocount; j++) HS[j] = -1e50;
					// The result series share S[50]'s speed spacing.
					MaxPlot1.S[200].XScale = MaxPlot1.S[50].XScale;
					MaxPlot1.S[201].XScale = MaxPlot1.S[50].XScale;
					MaxPlot1.S[202].XScale = MaxPlot1.S[50].XScale;

					for(n = 0; n < 20; n++) {
						Width = Tool.CutDiameter * (0.05 + (n * 0.05));
						for(i = 0; i < ocount; i++) {
							// Converts the axial limit from pass n into a width measure: Opt = D *
							// limit / Ap. Example: D = 10 mm, limit = 2 mm and Ap = 4 mm give Opt
							// = 5 mm.
							Opt = Tool.CutDiameter * Buffer[n, i] / Cut.DepthOfCut;
							if(n == 0) {
								MaxPlot1.S[200].YData[i] = Opt;		// Axial DOC
								// The chatter frequency stored with the choice comes from the same
								// pass, through Buffer2.
								MaxPlot1.S[51].YData[i] = Buffer2[n, i];
								HS[i] = Width;
							} else {
								// At each speed, keeps the pass whose own swept width is closest
								// to the limit it produced. HS holds the width of the pass
								// currently kept.
								if(System.Math.Abs(Opt - Width) < System.Math.Abs(Opt - HS[i])) {
									// Example with D = 10 mm: pass 3 sweeps 2 mm and gives Opt
									// 2.4, and pass 4 sweeps 2.5 mm and gives Opt 2.6. Since |2.6
									// - 2.5| = 0.1 beats |2.4 - 2.0| = 0.4, pass 4 is kept.
									MaxPlot1.S[200].YData[i] = Opt;		// Axial DOC
									MaxPlot1.S[51].YData[i] = Buffer2[n, i];
									HS[i] = Width;
								}
							}
							// A width can never exceed the cutter diameter.
							if(MaxPlot1.S[200].YData[i] > Tool.CutDiameter) MaxPlot1.S[200].YData[i] = Tool.CutDiameter;
						}
					}
					// S[50] is overwritten with the selected widths, so the power and MRR curves
					// below are scaled from widths.
					for(i = 0; i < ocount; i++) MaxPlot1.S[50].YData[i] = MaxPlot1.S[200].YData[i];

					double HS_Speed;
					int Num;
					double SSstep;

					Num = 10001;
					// There are 10001 speed points from 0 to MaxFreq. Example: 20000 rpm gives a
					// step of 2 rpm.
					SSstep = MaxFreq / (Num - 1);

					// Power = Ks * Ap * fz * z * rpm / 60 * width. Index i maps to speed i*SSstep.
					HS_Speed = Material.Ks * Cut.DepthOfCut * Cut.ChipLoad * Tool.Flutes / 60;
					for(i = 0; i < MaxPlot1.S[50].YData.Length; i++) {
						// S[52] and S[54] are written in place, so CalcStability must already have
						// sized them to at least S[50].Length. Example: Ks 2e9, Ap 0.004, fz
						// 0.0001 and 4 flutes give 53.3 per rpm. At 6000 rpm and width 0.005 that
						// makes 1600.
						MaxPlot1.S[52].YData[i] = MaxPlot1.S[50].YData[i] * (HS_Speed * (i * SSstep));
					}

					// MRR uses the same product without Ks, which gives volume per second.
					HS_Speed = Cut.DepthOfCut * Cut.ChipLoad * Tool.Flutes / 60;
					for(i = 0; i < MaxPlot1.S[50].YData.Length; i++) {
						// Example with the same cut: 0.004 * 0.0001 * 4 / 60 = 2.67e-8, so 6000
						// rpm at width 0.005 gives 8e-7 m³/s.
						MaxPlot1.S[54].YData[i] = MaxPlot1.S[50].YData[i] * (HS_Speed * (i * SSstep));
					}

					// Cleared even when ESC ended the sweep early, so a partial sweep stays cached
					// until something sets the flag again.
					NeedToCalcLobes = false;

				}
			}
			#endregion

			#region Plot 25-30 Stability Lobes
			if ((NewPlot == 28) || (NewPlot == 29) || (NewPlot == 30) || (NewPlot == 60) || (NewPlot == 61) || (NewPlot == 69) || (NewPlot == 70) || (NewPlot == 71))
			{
				// When the flag is clear, S[50..67] and 92..99 keep their previous results and
				// only CalcCampbell below runs again.
				if (NeedToCalcLobes)
				{
					bool basicCalc = false;
					double mS;
					double DOCAngle;
					double RIAngle;

					// Same speed-ceiling rule as the holemaking sweep: the stored XMax can raise
					// it, and under 10 rpm becomes 10000.
					mS = Machine.MaxSpeed;
					if (Plot[NewPlot].Autoscale == 1) mS = System.Math.Max(mS, Plot[NewPlot].XMax);
					if (mS < 10) mS = 10000;

					// The CC pass must run before the main CalcStability call. Both write into
					// series 50/52/54. The CC results are copied to 97/98/99 here, before the
					// regular parameters overwrite them.
					if (MaxPlot1.ckShowCCPlot.Checked == true)
					{
						CutParams CCCutParams = new CutParams();
						CCCutParams.Copy(Cut);
						// The CC pass takes P's current chip load, width and plunge stepover, and
						// copies everything else from Cut.
						CCCutParams.ChipLoad = P.CurrentChipload;
						CCCutParams.WidthOfCut = P.CurrentWidth;
						CCCutParams.PlungeStepover = P.CurrentPlungeStepover;

						if (Stability.UseModalFit == 0)
						{
							basicCalc = DravevexCalculations.CalcStability(Prefs, P, MaxPlot1.S, 0, CCCutParams, Tool, Holder, Machine, Material, Stability, Data.FreqRes, Show3D, null, NewPlot, mS);
							// Copy computed values to opposite plot (97, 98, 99)
							// Do not calculate SLE and CDD...just copy that computed with regular parameters
							MaxPlot1.S[97].Copy(MaxPlot1.S[50]);
							MaxPlot1.S[98].Copy(MaxPlot1.S[52]);
							MaxPlot1.S[99].Copy(MaxPlot1.S[54]);

						}
						else
						{
							basicCalc = DravevexCalculations.CalcStability(Prefs, P, MaxPlot1.S, 0, CCCutParams, Tool, Holder, Machine, Material, Stability, Data.FreqRes, Show3D, Modes, NewPlot, mS);
							// Copy computed values to opposite plot (97, 98, 99)
							// Do not calculate SLE and CDD...just copy that computed with regular parameters
							MaxPlot1.S[97].Copy(MaxPlot1.S[50]);
							MaxPlot1.S[98].Copy(MaxPlot1.S[52]);
							MaxPlot1.S[99].Copy(MaxPlot1.S[54]);

						}
					}
					if (Stability.UseModalFit == 0)
					{
						// basicCalc from the CC pass is overwritten here, so only the main pass
						// decides whether the lobes are kept.
						basicCalc = DravevexCalculations.CalcStability(Prefs, P, MaxPlot1.S, 0, Cut, Tool, Holder, Machine, Material, Stability, Data.FreqRes, Show3D, null, NewPlot, mS);
					}
					else
					{
						basicCalc = DravevexCalculations.CalcStability(Prefs, P, MaxPlot1.S, 0, Cut, Tool, Holder, Machine, Material, Stability, Data.FreqRes, Show3D, Modes, NewPlot, mS);
					}
					// The cut angles feed the SLE and CDD calls below. They are taken after
					// CalcStability, from the same Cut.
					Cut.GetCutAngles(Tool.CutDiameter, out DOCAngle, out RIAngle);

					// 92 and 96 are reset to 500 zeros on every recalculation, so with SLE 0 they
					// hold zeros rather than old values.
					MaxPlot1.S[92].YData = new double[500];
					MaxPlot1.S[92].XScale = Machine.MaxSpeed / 500.0;
					MaxPlot1.S[92].XOffset = Machine.MaxSpeed / 500.0;
					MaxPlot1.S[96].YData = new double[500];
					MaxPlot1.S[96].XScale = Machine.MaxSpeed / 500.0;
					MaxPlot1.S[96].XOffset = Machine.MaxSpeed / 500.0;

					if (Stability.SLE > 0)
					{
						// ResonanceError fills the SLE series 92 and CalcCDD the CDD series 96.
						// Both run for SLE 1 and 2 alike, and the right graph later shows only the
						// selected one.
						DravevexCalculations.ResonanceError(Data.FreqRes, MaxPlot1.S[36].YData,
							MaxPlot1.S[37].YData, Material.Ks, 73.3, Tool.Flutes, Tool.HelixAngle, Tool.CutDiameter, DOCAngle, RIAngle, Cut.DepthOfCut, Cut.ChipLoad, Cut.CutType, Machine.MaxSpeed, ref MaxPlot1.S[92].YData);

						double[] XFRFRealCCD, XFRFImagCCD, YFRFRealCCD, YFRFImagCCD;
						if (Stability.UseModalFit == 0)
						{ // No Modal Fit
							XFRFRealCCD = MaxPlot1.S[24].YData;
							XFRFImagCCD = MaxPlot1.S[25].YData;
							YFRFRealCCD = MaxPlot1.S[26].YData;
							YFRFImagCCD = MaxPlot1.S[27].YData;
						}
						else { // Use Modal Fit to generate FRF
							DravevexCalculations.CalcFittedFRF(FRF_SIZE, Data.FreqRes, Modes.XModes, out XFRFRealCCD, out XFRFImagCCD);
							DravevexCalculations.CalcFittedFRF(FRF_SIZE, Data.FreqRes, Modes.YModes, out YFRFRealCCD, out YFRFImagCCD);
						}


						DravevexCalculations.CalcCDD(Data.FreqRes, XFRFRealCCD, XFRFImagCCD, YFRFRealCCD, YFRFImagCCD, Material.Ks, 73.3,
									Tool.Flutes, Tool.HelixAngle, Tool.CutDiameter, DOCAngle, RIAngle, Cut.DepthOfCut, Cut.ChipLoad,
									Machine.MaxSpeed, Cut.CutDirection, ref MaxPlot1.S[96].YData);
						for (i = 0; i < MaxPlot1.S[96].YData.Length; i++)
						{
							// Same radial-immersion scaling as in the holemaking sweep.
							MaxPlot1.S[96].YData[i] *= (Cut.WidthOfCut / Tool.CutDiameter);
						}

					}

					// A failed calculation leaves the flag set, so the lobes are tried again next
					// time.
					if (basicCalc == true)
					{
						NeedToCalcLobes = false;
					}
					else
					{
						NeedToCalcLobes = true;

						// n counts the directions that hold at least one fitted mode.
						n = 0;
						if ((Modes.XModes != null) && (Modes.XModes.Length > 0)) n++;
						if ((Modes.YModes != null) && (Modes.YModes.Length > 0)) n++;
						if ((Modes.ZModes != null) && (Modes.ZModes.Length > 0)) n++;
						// With no fitted modes in any direction, nothing is drawn and the method
						// returns before any graph is rebuilt.
						if (n == 0) return;

						// Answering No also returns early and leaves the previous plot on screen.
						if (MessageBox.Show("Do you still want to show the stability plot without the chatter limit data series?", "Unable to Calculate Chatter Limit Data", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;
					}
				}

				// Runs for every lobe plot on every call, even when the lobes came from the cache.
				DravevexCalculations.CalcCampbell(NewPlot, MaxPlot1.S, Tool, Stability, Modes);
			}
			#endregion

			#region Single FRF Plots 12-18
			if ((NewPlot >= 12) && (NewPlot <= 17)) {

				double SpeedMin, SpeedMax;
				// The direction index is NewPlot - 12, so plot 12 is 0 and plot 17 is 5. The
				// window returned bounds the modal display.
				DravevexCalculations.CalcFreqRangeForDir(P, NewPlot - 12, Stability, out SpeedMin, out SpeedMax);
				MaxPlot1.ModalFreqMin = SpeedMin;
				MaxPlot1.ModalFreqMax = SpeedMax;

				// Only plots 12..14 have fitted modes to show, and 15..17 clear them.
				if (NewPlot == 12) MaxPlot1.Modes = Modes.XModes;
				if (NewPlot == 13) MaxPlot1.Modes = Modes.YModes;
				if (NewPlot == 14) MaxPlot1.Modes = Modes.ZModes;
				if (NewPlot == 15) MaxPlot1.Modes = null;
				if (NewPlot == 16) MaxPlot1.Modes = null;
				if (NewPlot == 17) MaxPlot1.Modes = null;
			}
            else  {

                // Other plots detach the modes and leave the modal tab, which only applies to
                // plots 12..17.
                MaxPlot1.Modes = null;
                if (MaxPlot1.tabControl1.SelectedTab == MaxPlot1.tabModal) {
                    MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabMain;
                }    
            }

			#endregion

			#region Save A Range For The Plot?
			// Allow user to manually scale the previously shown plot
			if ((CurrentPlot >= 0) && (CurrentPlot <= 30) && (Plot[CurrentPlot].Autoscale != 1)) {
				// Must run before the graphs are rebuilt below, while G[] still holds the previous
				// plot's axes.
				if((MaxPlot1.G != null) && (MaxPlot1.G.Length >= 1)) {
					// G[0] supplies the X range and the left Y range. G[1], when present, supplies
					// only its Y range, stored as YR. Plots above 30 never store a range here.
					Plot[CurrentPlot].XMin = MaxPlot1.G[0].AxisRange.XMin;
					Plot[CurrentPlot].XMax = MaxPlot1.G[0].AxisRange.XMax;
					Plot[CurrentPlot].XDivs = MaxPlot1.G[0].AxisRange.XDivs;
					Plot[CurrentPlot].YMin = MaxPlot1.G[0].AxisRange.YMin;
					Plot[CurrentPlot].YMax = MaxPlot1.G[0].AxisRange.YMax;
					Plot[CurrentPlot].YDivs = MaxPlot1.G[0].AxisRange.YDivs;
				}
				if((MaxPlot1.G != null) && (MaxPlot1.G.Length >= 2)) {
					Plot[CurrentPlot].YRMin = MaxPlot1.G[1].AxisRange.YMin;
					Plot[CurrentPlot].YRMax = MaxPlot1.G[1].AxisRange.YMax;
					Plot[CurrentPlot].YRDivs = MaxPlot1.G[1].AxisRange.YDivs;
				}
			}
			#endregion

			#region Plot 0-5
			// Show Flexibility
			if((NewPlot >= 0) && (NewPlot <= 5)) {
				// One graph. Example: NewPlot 2 shows series 17, the flexibility of axis 2.
				MaxPlot1.SetGraphCount(1);
				MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
				MaxPlot1.G[0].XTitle = "Frequency (Hz)";
				MaxPlot1.G[0].XAxisFormat = 1;
				if (Prefs.MetricUnits == 1) {
					MaxPlot1.G[0].YTitle = "Flexibility, m/N";
					YScale1 = 1.0;
				} else {
					MaxPlot1.G[0].YTitle = "Flexibility, in/lb";
					// 175.127 converts m/N to in/lb (39.37 in/m times 4.448 N/lbf).
					YScale1 = 175.127;			// m/N -> in/lb
				}
				MaxPlot1.SetSeriesName(((NewPlot * 2) + 13), DravevexLabel.DataSeries(P.MachineType, (NewPlot * 2) + 13));
				MaxPlot1.SetSeriesLook(((NewPlot * 2) + 13), 0, Color.Blue, 1, Color.Black);
				MaxPlot1.GraphAddSeries(0, ((NewPlot * 2) + 13), true, 0);
				MaxPlot1.S[(NewPlot * 2) + 13].YScale = YScale1;		// Do not modify the actual data
				// Autoscale 0 computes ranges here. Autoscale 1 and 2 are replaced by stored
				// ranges near the end of the method.
				if(Plot[NewPlot].Autoscale == 0) {
					// Plots 0/1 use P's tool limits, 2/3 the work limits and 4/5 the cross limits.
					// The same grouping by pairs recurs in the other FRF blocks.
					if((NewPlot == 0) || (NewPlot == 1)) MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleToolMin, P.AutoScaleToolMax);
					else if((NewPlot == 2) || (NewPlot == 3)) MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleWorkMin, P.AutoScaleWorkMax);
					else MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleCrossMin, P.AutoScaleCrossMax);
					FudgeRange(ref Range1);
				}
			}
			#endregion

			#region Plot 6-11
			// Show Coherence and Flexibility
			if((NewPlot >= 6) && (NewPlot <= 11)) {
				// Two graphs, coherence left and flexibility right. Example: NewPlot 7 shows
				// series 14 and 15, both of axis 1.
				MaxPlot1.SetGraphCount(2);

				MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
				MaxPlot1.G[0].XTitle = "Frequency (Hz)";
				MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2);
				MaxPlot1.G[1].XTitle = "Frequency (Hz)";
				MaxPlot1.G[0].XAxisFormat = 0;
				MaxPlot1.G[1].XAxisFormat = 0;
				if (Prefs.MetricUnits == 1) {
					MaxPlot1.G[0].YTitle = "Coherence (Percent)";
					MaxPlot1.G[1].YTitle = "Flexibility, m/N";
					// Coherence is stored as a fraction, so a scale of 100 shows it as percent.
					YScale1 = 100.0;
					YScale2 = 1.0;
				} else {
					MaxPlot1.G[0].YTitle = "Coherence (Percent)";
					MaxPlot1.G[1].YTitle = "Flexibility, in/lb";
					YScale1 = 100.0;
					YScale2 = 175.127;		// m/N -> in/lb
				}
				MaxPlot1.SetSeriesName(NewPlot * 2, DravevexLabel.DataSeries(P.MachineType, NewPlot * 2));
				MaxPlot1.SetSeriesLook(NewPlot * 2, Prefs.PlotSeries[NewPlot * 2].LineType,
					Prefs.PlotSeries[NewPlot * 2].LineColor, LT(Prefs.PlotSeries[NewPlot * 2].LineThickness), Prefs.PlotSeries[NewPlot * 2].FillColor);
				MaxPlot1.SetSeriesName((NewPlot * 2) + 1, DravevexLabel.DataSeries(P.MachineType, (NewPlot * 2) + 1));
				MaxPlot1.SetSeriesLook((NewPlot * 2) + 1, Prefs.PlotSeries[(NewPlot * 2) + 1].LineType,
					Prefs.PlotSeries[(NewPlot * 2) + 1].LineColor, LT(Prefs.PlotSeries[(NewPlot * 2) + 1].LineThickness), Prefs.PlotSeries[(NewPlot * 2) + 1].FillColor);
				MaxPlot1.GraphAddSeries(0, NewPlot * 2, true, 0);
				MaxPlot1.GraphAddSeries(1, (NewPlot * 2) + 1, true, 0);
				MaxPlot1.S[NewPlot * 2].YScale = YScale1;			// Do not modify the actual data
				MaxPlot1.S[(NewPlot * 2) + 1].YScale = YScale2;	// Do not modify the actual data
				if(Plot[NewPlot].Autoscale == 0) {
					if((NewPlot == 6) || (NewPlot == 7)) {
						MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleToolMin, P.AutoScaleToolMax);
						MaxPlot1.GraphComputeRange(1, out Range2, P.AutoScaleToolMin, P.AutoScaleToolMax);
					} else if((NewPlot == 8) || (NewPlot == 9)) {
						MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleWorkMin, P.AutoScaleWorkMax);
						MaxPlot1.GraphComputeRange(1, out Range2, P.AutoScaleWorkMin, P.AutoScaleWorkMax);
					} else {
						MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleCrossMin, P.AutoScaleCrossMax);
						MaxPlot1.GraphComputeRange(1, out Range2, P.AutoScaleCrossMin, P.AutoScaleCrossMax);
					};

					// Coherence is always shown over the full 0..100 percent, whatever the
					// autoscale produced.
					Range1.YMax = 100.0;
					Range1.YMin = 0.0;
					FudgeRange(ref Range1);
					FudgeRange(ref Range2);
				}
			}
			#endregion

			#region Plot 12-19
			// Show Receptance for (XX, YY, ZZ, XY, YX, YZ, ZX, ZY)
			if((NewPlot >= 12) && (NewPlot <= 18)) {
				// The magnitude view applies only to plots 12..17 with the modal-magnitude option
				// checked. Plot 18 always takes the real/imaginary branch.
				if ((NewPlot >= 12) && (NewPlot <= 17) && (MaxPlot1.rbModalMag.Checked == true))
				{
					MaxPlot1.SetGraphCount(1);

					// The first five characters of the title are dropped. Line 683 does the same
					// for the series name.
					MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1).Remove(0, 5);
					MaxPlot1.G[0].XTitle = "Frequency (Hz)";

					MaxPlot1.G[0].XAxisFormat = 0;

					if (Prefs.MetricUnits == 1)
					{
						MaxPlot1.G[0].YTitle = "Flexibility, m/N";
						YScale1 = 1.0;
					}
					else
					{
						MaxPlot1.G[0].YTitle = "Flexibility, in/lb";
						YScale1 = 175.127;		// m/N -> in/lb
					}

					// SData takes the length of the real series, so the imaginary series must be
					// at least as long.
					double[] SData = new double[MaxPlot1.S[(NewPlot * 2)].YData.Length];
					for (i = 0; i < SData.Length; i++)
					{
						// Magnitude is sqrt(re² + im²). Example: 3 and 4 give 5.
						SData[i] = System.Math.Sqrt(System.Math.Pow(MaxPlot1.S[(NewPlot * 2)].YData[i], 2) + System.Math.Pow(MaxPlot1.S[(NewPlot * 2) + 1].YData[i], 2));
					}

					MaxPlot1.SetSeriesName(NewPlot * 2, DravevexLabel.DataSeries(P.MachineType, NewPlot * 2));
					MaxPlot1.SetSeriesLook(NewPlot * 2, Prefs.PlotSeries[NewPlot * 2].LineType,
						Prefs.PlotSeries[NewPlot * 2].LineColor, LT(Prefs.PlotSeries[NewPlot * 2].LineThickness), Prefs.PlotSeries[NewPlot * 2].FillColor);
					// Series 34 is a scratch slot that holds the computed magnitude.
					MaxPlot1.SetSeriesData(34, null, SData, 0, 0, MaxPlot1.S[NewPlot * 2].XScale, YScale1);
					// The magnitude series is named after the real series, with its first five
					// characters removed.
					MaxPlot1.SetSeriesName(34, DravevexLabel.DataSeries(P.MachineType, NewPlot * 2).Remove(0,5));
					MaxPlot1.SetSeriesLook(34, Prefs.PlotSeries[34].LineType,
						Prefs.PlotSeries[34].LineColor, LT(Prefs.PlotSeries[34].LineThickness), Prefs.PlotSeries[34].FillColor);

					MaxPlot1.SetSeriesName((NewPlot * 2) + 1, DravevexLabel.DataSeries(P.MachineType, (NewPlot * 2) + 1));
					MaxPlot1.SetSeriesLook((NewPlot * 2) + 1, Prefs.PlotSeries[(NewPlot * 2) + 1].LineType,
						Prefs.PlotSeries[(NewPlot * 2) + 1].LineColor, LT(Prefs.PlotSeries[(NewPlot * 2) + 1].LineThickness), Prefs.PlotSeries[(NewPlot * 2) + 1].FillColor);
					// All three go on one graph: real and imaginary with the flag false, the
					// magnitude in 34 with true. The real series gets YScale1 here, and 34 gets it
					// through SetSeriesData.
					MaxPlot1.GraphAddSeries(0, NewPlot * 2, false, 0);
					MaxPlot1.GraphAddSeries(0, (NewPlot * 2) + 1, false, 0);
					MaxPlot1.GraphAddSeries(0, 34, true, 0);
					MaxPlot1.S[NewPlot * 2].YScale = YScale1;			// Do not modify the actual data
				}
				else
				{
					// Example: plot 18 lands on series 36/37, the oriented FRF, and plot 12 on
					// 24/25, the relative FRF of axis 0.
					MaxPlot1.SetGraphCount(2);

					MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
					MaxPlot1.G[0].XTitle = "Frequency (Hz)";
					MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2);
					MaxPlot1.G[1].XTitle = "Frequency (Hz)";
					MaxPlot1.G[0].XAxisFormat = 0;
					MaxPlot1.G[1].XAxisFormat = 0;
					if (Prefs.MetricUnits == 1)
					{
						MaxPlot1.G[0].YTitle = "Real, m/N";
						MaxPlot1.G[1].YTitle = "Imaginary, m/N";
						YScale1 = 1.0;
						YScale2 = 1.0;
					}
					else
					{
						MaxPlot1.G[0].YTitle = "Real, in/lb";
						MaxPlot1.G[1].YTitle = "Imaginary, in/lb";
						YScale1 = 175.127;		// m/N -> in/lb
						YScale2 = 175.127;		// m/N -> in/lb
					}

					MaxPlot1.SetSeriesName(NewPlot * 2, DravevexLabel.DataSeries(P.MachineType, NewPlot * 2));
					MaxPlot1.SetSeriesLook(NewPlot * 2, Prefs.PlotSeries[NewPlot * 2].LineType,
						Prefs.PlotSeries[NewPlot * 2].LineColor, LT(Prefs.PlotSeries[NewPlot * 2].LineThickness), Prefs.PlotSeries[NewPlot * 2].FillColor);
					MaxPlot1.SetSeriesName((NewPlot * 2) + 1, DravevexLabel.DataSeries(P.MachineType, (NewPlot * 2) + 1));
					MaxPlot1.SetSeriesLook((NewPlot * 2) + 1, Prefs.PlotSeries[(NewPlot * 2) + 1].LineType,
						Prefs.PlotSeries[(NewPlot * 2) + 1].LineColor, LT(Prefs.PlotSeries[(NewPlot * 2) + 1].LineThickness), Prefs.PlotSeries[(NewPlot * 2) + 1].FillColor);
					MaxPlot1.GraphAddSeries(0, NewPlot * 2, true, 0);
					MaxPlot1.GraphAddSeries(1, (NewPlot * 2) + 1, true, 0);
					MaxPlot1.S[NewPlot * 2].YScale = YScale1;			// Do not modify the actual data
					MaxPlot1.S[(NewPlot * 2) + 1].YScale = YScale2;	// Do not modify the actual data
				}
				if(Plot[NewPlot].Autoscale == 0) {
					// Plots 12/13 use the tool limits, 14/15 the work limits and 16..18 the cross
					// limits.
					if((NewPlot == 12) || (NewPlot == 13)) {
						MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleToolMin, P.AutoScaleToolMax);
						MaxPlot1.GraphComputeRange(1, out Range2, P.AutoScaleToolMin, P.AutoScaleToolMax);
					} else if((NewPlot == 14) || (NewPlot == 15)) {
						MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleWorkMin, P.AutoScaleWorkMax);
						MaxPlot1.GraphComputeRange(1, out Range2, P.AutoScaleWorkMin, P.AutoScaleWorkMax);
					} else {
						MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleCrossMin, P.AutoScaleCrossMax);
						MaxPlot1.GraphComputeRange(1, out Range2, P.AutoScaleCrossMin, P.AutoScaleCrossMax);
					}
					FudgeRange(ref Range1);
					FudgeRange(ref Range2);
				}
                if ((NewPlot >= 12) && (NewPlot <= 17) && (MaxPlot1.rbModalMag.Checked == true)) {
					// The magnitude is never negative, so the axis starts at 0.
					Range1.YMin = 0;
				}

				// Set here already, so AddModalFitToPlot runs with the new plot number. The end of
				// the method sets it again.
				CurrentPlot = NewPlot;
				if (MaxPlot1.tabControl1.SelectedTab == MaxPlot1.tabModal)
				{
					AddModalFitToPlot();
				}
			}
			#endregion

			#region Plot 19
			// Show Hammer and Accelerometer Input
			if(NewPlot == 19) {
				MaxPlot1.SetGraphCount(2);

				MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
				MaxPlot1.G[0].XTitle = "Time (Seconds)";
				MaxPlot1.G[0].YTitle = "Hammer (V)";
				MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2);
				MaxPlot1.G[1].XTitle = "Time (Seconds)";
				MaxPlot1.G[1].YTitle = "Accelerometer (V)";

				MaxPlot1.G[0].XAxisFormat = 0;
				MaxPlot1.G[1].XAxisFormat = 0;

				MaxPlot1.SetSeriesName(38, DravevexLabel.DataSeries(P.MachineType, 38));
				MaxPlot1.SetSeriesLook(38, Prefs.PlotSeries[38].LineType,
					Prefs.PlotSeries[38].LineColor, Prefs.PlotSeries[38].LineThickness, Prefs.PlotSeries[38].FillColor);
				MaxPlot1.GraphAddSeries(0, 38, true, 0);

				MaxPlot1.SetSeriesName(39, DravevexLabel.DataSeries(P.MachineType, 39));
				MaxPlot1.SetSeriesLook(39, Prefs.PlotSeries[39].LineType,
					Prefs.PlotSeries[39].LineColor, Prefs.PlotSeries[39].LineThickness, Prefs.PlotSeries[39].FillColor);
				MaxPlot1.GraphAddSeries(1, 39, true, 0);

				// The ranges are computed first only to find the peak voltage, and the divisions
				// are then fixed at 5 and 10.
				MaxPlot1.GraphComputeRange(0, out Range1);
				MaxPlot1.GraphComputeRange(1, out Range2);
				Range2.XDivs = NCOL = 5;
				Range1.XDivs = NCOL;
				Range2.YDivs = NCOL = 10;
				Range1.YDivs = NCOL;

				double vmax;
				// The voltage axis is made symmetric and snapped to ±1, ±5 or ±10 V, then capped
				// at the ADC range of the selected level. Example: a peak of 3.2 V gives ±5 V.
				vmax = System.Math.Max(System.Math.Abs(Range1.YMin), System.Math.Abs(Range1.YMax));
				if(vmax > 5) vmax = 10;
				else if(vmax > 1) vmax = 5;
				else vmax = 1;
				// Example: a peak snapped to ±10 V with an ADC range of 5 at the selected level
				// ends at ±5 V.
				if(vmax > ADCRANGE[StimPracticeLevel]) vmax = ADCRANGE[StimPracticeLevel];
				Range1.YMin = -vmax;
				Range1.YMax = vmax;

				vmax = System.Math.Max(System.Math.Abs(Range2.YMin), System.Math.Abs(Range2.YMax));
				if(vmax > 5) vmax = 10;
				else if(vmax > 1) vmax = 5;
				else vmax = 1;
				if(vmax > ADCRANGE[RespPracticeLevel]) vmax = ADCRANGE[RespPracticeLevel];
				Range2.YMin = -vmax;
				Range2.YMax = vmax;
			}
			#endregion

			#region Plot 20
			// Show Frequency Domain Hammer and Accelerometer Input
			if(NewPlot == 20) {
				MaxPlot1.SetGraphCount(2);

				MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
				MaxPlot1.G[0].XTitle = "Frequency (Hz)";
				MaxPlot1.G[0].YTitle = "Hammer (V)";
				MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2);
				MaxPlot1.G[1].XTitle = "Frequency (Hz)";
				MaxPlot1.G[1].YTitle = "Accelerometer (V)";

				MaxPlot1.G[0].XAxisFormat = 1;
				MaxPlot1.G[1].XAxisFormat = 1;

				MaxPlot1.SetSeriesName(40, DravevexLabel.DataSeries(P.MachineType, 40));
				MaxPlot1.SetSeriesLook(40, Prefs.PlotSeries[40].LineType,
					Prefs.PlotSeries[40].LineColor, Prefs.PlotSeries[40].LineThickness, Prefs.PlotSeries[40].FillColor);
				MaxPlot1.GraphAddSeries(0, 40, true, 0);

				MaxPlot1.SetSeriesName(41, DravevexLabel.DataSeries(P.MachineType, 41));
				MaxPlot1.SetSeriesLook(41, Prefs.PlotSeries[41].LineType,
					Prefs.PlotSeries[41].LineColor, Prefs.PlotSeries[41].LineThickness, Prefs.PlotSeries[41].FillColor);
				MaxPlot1.GraphAddSeries(1, 41, true, 0);

				MaxPlot1.GraphComputeRange(0, out Range1, 100, 40000);
				MaxPlot1.GraphComputeRange(1, out Range2, 100, 40000);

				Range2.XDivs = NCOL = 5;
				Range1.XDivs = NCOL;
				Range2.YDivs = NCOL = 10;
				Range1.YDivs = NCOL;
			}
			#endregion

			#region Plot 21
			// Show Time Domain Hammer and Accelerometer Input - For only 1 HIT
			if(NewPlot == 21) {
				MaxPlot1.SetGraphCount(2);
				MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
				MaxPlot1.G[0].XTitle = "Time (Seconds)";
				MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2);
				MaxPlot1.G[1].XTitle = "Time (Seconds)";
				MaxPlot1.G[0].XAxisFormat = 0;
				MaxPlot1.G[1].XAxisFormat = 0;

				MaxPlot1.SetSeriesName(42, DravevexLabel.DataSeries(P.MachineType, 42));
				MaxPlot1.SetSeriesLook(42, Prefs.PlotSeries[42].LineType,
					Prefs.PlotSeries[42].LineColor, Prefs.PlotSeries[42].LineThickness, Prefs.PlotSeries[42].FillColor);
				MaxPlot1.GraphAddSeries(0, 42, true, 0);

				MaxPlot1.SetSeriesName(43, DravevexLabel.DataSeries(P.MachineType, 43));
				MaxPlot1.SetSeriesLook(43, Prefs.PlotSeries[43].LineType,
					Prefs.PlotSeries[43].LineColor, Prefs.PlotSeries[43].LineThickness, Prefs.PlotSeries[43].FillColor);
				MaxPlot1.GraphAddSeries(1, 43, true, 0);

				MaxPlot1.GraphComputeRange(0, out Range1);
				MaxPlot1.GraphComputeRange(1, out Range2);

				// Only the first 0.05 s of the single hit is shown, on both graphs.
				Range2.XMax = 0.05;
				Range1.XMax = 0.05;
				Range2.XDivs = NCOL = 5;
				Range1.XDivs = NCOL;
				Range2.YDivs = NCOL = 10;
				Range1.YDivs = NCOL;
			}
			#endregion

			#region Plot 22
			// Show Hammer and Accelerometer Input for each hit
			MaxPlot1.lbDravevexHits.Text = "Hits: " + Hit.ToString();
			// The hits label above is updated for every plot, the rest only for plot 22. Plot 22
			// forces its Autoscale to 0, so a stored range is never applied to it.
			if(NewPlot == 22) {
				Plot[22].Autoscale = 0;
				MaxPlot1.SetGraphCount(2);

				MaxPlot1.G[0].DravevexArrowWidth = 1.0;
				MaxPlot1.G[1].DravevexArrowWidth = 1.0;
				MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
				if(!MaxPlot1.ckDravevexShowAll.Checked) {
					MaxPlot1.G[0].XTitle = "Time (Seconds)";
					MaxPlot1.G[1].XTitle = "Time (Seconds)";
					MaxPlot1.G[0].XAxisFormat = 0;
					MaxPlot1.G[1].XAxisFormat = 0;
				} else {
					MaxPlot1.G[0].XTitle = "Hit Number";
					MaxPlot1.G[1].XTitle = "Response Number";
					MaxPlot1.G[0].XAxisFormat = 1;
					MaxPlot1.G[1].XAxisFormat = 1;
				}
				MaxPlot1.G[0].YTitle = "Impact, N";
				MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2);
				MaxPlot1.G[0].XAxisFormat = 0;
				MaxPlot1.G[1].XAxisFormat = 0;
				if (Prefs.MetricUnits == 1) {
					MaxPlot1.G[0].YTitle = "Stimulus, N";
					// Integration 0, 1 and 2 title the response in displacement, velocity or
					// acceleration units.
					if (Ch[P.ActiveChannel].Integration == 0)
						MaxPlot1.G[1].YTitle = "Response, m";
					if (Ch[P.ActiveChannel].Integration == 1)
						MaxPlot1.G[1].YTitle = "Response, m/s";
					if (Ch[P.ActiveChannel].Integration == 2)
						MaxPlot1.G[1].YTitle = "Response, m/s²";
					YScale1 = 1;
					YScale2 = 1;
				} else {
					MaxPlot1.G[0].YTitle = "Stimulus, lbf";
					if (Ch[P.ActiveChannel].Integration == 0)
						MaxPlot1.G[1].YTitle = "Response, in";
					if (Ch[P.ActiveChannel].Integration == 1)
						MaxPlot1.G[1].YTitle = "Response, in/s";
					if (Ch[P.ActiveChannel].Integration == 2)
						MaxPlot1.G[1].YTitle = "Response, in/s²";
					YScale1 = ENGLISH_FORCE;
					YScale2 = ENGLISH_LENGTH;
				}

				// The window shapes, 48 for stimulus and 49 for response, are overlaid only when
				// the active channel uses a window and the data exists.
				if ((Ch[P.ActiveChannel].StimWindow == 1) && (MaxPlot1.S[48].YData != null))
					MaxPlot1.GraphAddSeries(0, 48, true, 0);
				if ((Ch[P.ActiveChannel].RespWindow == 1) && (MaxPlot1.S[49].YData != null))
					MaxPlot1.GraphAddSeries(1, 49, true, 0);

				offset = 0;
				if(!MaxPlot1.ckDravevexShowAll.Checked) {
					// Unchecked, only the latest hit is shown: offset = Hit - 1, never below 0.
					offset = Hit - 1;
					if(offset < 0) offset = 0;
					MaxPlot1.S[48].XOffset = 0;
					MaxPlot1.S[49].XOffset = 0;
					// DECFACTOR[P.Bandwidth] / SAMPFREQ is the time between decimated samples, and
					// XOffset 0 starts every hit at 0 s.
					MaxPlot1.S[48].XScale = DECFACTOR[P.Bandwidth] / SAMPFREQ;
					MaxPlot1.S[49].XScale = DECFACTOR[P.Bandwidth] / SAMPFREQ;
				} else {
					// Checked, at most the last 10 hits are shown. Example: Hit = 15 gives offset
					// 5, which shows hits 6..15.
					if(Hit >= 10) offset = Hit - 10;
					// The windows take XOffset Hit, the position of the latest hit, because hit n
					// = Hit - 1 is placed at Hit.
					MaxPlot1.S[48].XOffset = Hit;
					MaxPlot1.S[49].XOffset = Hit;
					// In show-all mode the time axis is compressed tenfold, and hit n is placed at
					// x = n+1, so hits line up by number.
					MaxPlot1.S[48].XScale = (10 * DECFACTOR[P.Bandwidth]) / SAMPFREQ;
					MaxPlot1.S[49].XScale = (10 * DECFACTOR[P.Bandwidth]) / SAMPFREQ;
				}
				MaxPlot1.S[48].YScale = YScale1;
				MaxPlot1.S[49].YScale = YScale2;


				// Hit n has its stimulus in 100 + 2n and its response in 101 + 2n. Example: Hit =
				// 3 with show-all unchecked gives offset 2, so only 104/105 are drawn.
				for(n = offset; n < Hit; n++) {
					MaxPlot1.GraphAddSeries(0, 100 + (n * 2), true, 0);
					MaxPlot1.GraphAddSeries(1, 101 + (n * 2), true, 0);
					MaxPlot1.S[100 + (n * 2)].YScale = YScale1;
					MaxPlot1.S[101 + (n * 2)].YScale = YScale2;
					if(!MaxPlot1.ckDravevexShowAll.Checked) {
						MaxPlot1.S[100 + (n * 2)].XOffset = 0;
						MaxPlot1.S[101 + (n * 2)].XOffset = 0;
						MaxPlot1.S[100 + (n * 2)].XScale = DECFACTOR[P.Bandwidth] / SAMPFREQ;
						MaxPlot1.S[101 + (n * 2)].XScale = DECFACTOR[P.Bandwidth] / SAMPFREQ;
					} else {
						MaxPlot1.S[100 + (n * 2)].XOffset = n + 1;
						MaxPlot1.S[101 + (n * 2)].XOffset = n + 1;
						MaxPlot1.S[100 + (n * 2)].XScale = (10 * DECFACTOR[P.Bandwidth]) / SAMPFREQ;
						MaxPlot1.S[101 + (n * 2)].XScale = (10 * DECFACTOR[P.Bandwidth]) / SAMPFREQ;
					}
				}
				MaxPlot1.GraphComputeRange(0, out Range1);
				MaxPlot1.GraphComputeRange(1, out Range2);
				Range2.YDivs = NCOL = 10;
				Range1.YDivs = NCOL;
				if(!MaxPlot1.ckDravevexShowAll.Checked) {
					// The single-hit view shows 0..0.1 s in ten divisions.
					Range2.XMin = 0;
					Range1.XMin = 0;
					Range2.XMax = 0.1;
					Range1.XMax = 0.1;
					Range2.XDivs = NCOL = 10;
					Range1.XDivs = NCOL;
				} else {
					// With Hit = 15 and offset 5, the X axis runs from 6 to 16.
					Range2.XMin = offset + 1;
					Range1.XMin = offset + 1;
					Range2.XMax = Hit + 1;
					Range1.XMax = Hit + 1;
					// Uses one division per hit, up to 10.
					Range2.XDivs = NCOL = System.Math.Min(Hit, 10);
					Range1.XDivs = NCOL;
				}
			}
			#endregion

			#region Plot 23
            // Show Frequency Domain Hammer and Accelerometer Input for each hit
            if (NewPlot == 23) {
				// Magnitude spectra are in 44/45, and each is added only when its data exists, so
				// a graph can stay empty.
				MaxPlot1.SetGraphCount(2);
				MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
				MaxPlot1.G[0].XTitle = "Frequency, Hz";
				MaxPlot1.G[0].YTitle = "Impact, N";
				MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2);
				MaxPlot1.G[1].XTitle = "Frequency, Hz";

				MaxPlot1.G[0].XAxisFormat = 1;
				MaxPlot1.G[1].XAxisFormat = 1;
				if (Prefs.MetricUnits == 1) {
					MaxPlot1.G[0].YTitle = "Stimulus Mag, N";
					MaxPlot1.G[1].YTitle = "Response Mag, m/s²";
					YScale1 = 1.0;
					YScale2 = 1.0;
				} else {
					MaxPlot1.G[0].YTitle = "Stimulus Mag., lbf";
					MaxPlot1.G[1].YTitle = "Response Mag., in/s²";
					YScale1 = ENGLISH_FORCE;		// N -> lbf
					YScale2 = ENGLISH_LENGTH;		// m/s² -> in/s²
				}

				MaxPlot1.SetSeriesName(44, DravevexLabel.DataSeries(P.MachineType, 44));
				MaxPlot1.SetSeriesLook(44, Prefs.PlotSeries[44].LineType,
					Prefs.PlotSeries[44].LineColor, Prefs.PlotSeries[44].LineThickness, Prefs.PlotSeries[44].FillColor);

				MaxPlot1.SetSeriesName(45, DravevexLabel.DataSeries(P.MachineType, 45));
				MaxPlot1.SetSeriesLook(45, Prefs.PlotSeries[45].LineType,
					Prefs.PlotSeries[45].LineColor, Prefs.PlotSeries[45].LineThickness, Prefs.PlotSeries[45].FillColor);
				// Add trace to graph windows
				if(MaxPlot1.S[44].YData != null) {
					MaxPlot1.GraphAddSeries(0, 44, true, 0);
					MaxPlot1.S[44].YScale = YScale1;
				}
				if(MaxPlot1.S[45].YData != null) {
					MaxPlot1.GraphAddSeries(1, 45, true, 0);
					MaxPlot1.S[45].YScale = YScale2;
				}

				MaxPlot1.GraphComputeRange(0, out Range1);
				MaxPlot1.GraphComputeRange(1, out Range2);

				Range2.XDivs = NCOL = 5;
				Range1.XDivs = NCOL;
				Range2.YDivs = NCOL = 10;
				Range1.YDivs = NCOL;
			}
			#endregion

			#region Plot 24
            // Show Frequency Domain PSD of Hammer and Accelerometer Input for each hit
            if (NewPlot == 24) {
				MaxPlot1.SetGraphCount(2);
				MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
				MaxPlot1.G[0].XTitle = "Frequency, Hz";
				MaxPlot1.G[0].YTitle = "Impact, N";
				MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2);
				MaxPlot1.G[1].XTitle = "Frequency, Hz";

				MaxPlot1.G[0].XAxisFormat = 1;
				MaxPlot1.G[1].XAxisFormat = 1;
				if (Prefs.MetricUnits == 1) {
					MaxPlot1.G[0].YTitle = "Stimulus Mag, N²";
					MaxPlot1.G[1].YTitle = "Response Mag, m²/s^4";
					YScale1 = 1.0;
					YScale2 = 1.0;
				} else {
					MaxPlot1.G[0].YTitle = "Stimulus Mag., lbf²";
					MaxPlot1.G[1].YTitle = "Response Mag., in²/s^4";
					// Power spectra are in squared units, so the imperial conversion factors are
					// squared as well.
					YScale1 = ENGLISH_FORCE * ENGLISH_FORCE;		// N -> lbf
					YScale2 = ENGLISH_LENGTH * ENGLISH_LENGTH;		// m/s² -> in/s²
				}

				MaxPlot1.SetSeriesName(46, DravevexLabel.DataSeries(P.MachineType, 46));
				MaxPlot1.SetSeriesLook(46, Prefs.PlotSeries[46].LineType,
					Prefs.PlotSeries[46].LineColor, Prefs.PlotSeries[46].LineThickness, Prefs.PlotSeries[46].FillColor);

				MaxPlot1.SetSeriesName(47, DravevexLabel.DataSeries(P.MachineType, 47));
				MaxPlot1.SetSeriesLook(47, Prefs.PlotSeries[47].LineType,
					Prefs.PlotSeries[47].LineColor, Prefs.PlotSeries[47].LineThickness, Prefs.PlotSeries[47].FillColor);
				// Add trace to graph windows
				if(MaxPlot1.S[46].YData != null) {
					MaxPlot1.GraphAddSeries(0, 46, true, 0);
					MaxPlot1.S[46].YScale = YScale1;
				}
				if(MaxPlot1.S[47].YData != null) {
					MaxPlot1.GraphAddSeries(1, 47, true, 0);
					MaxPlot1.S[47].YScale = YScale2;
				}

				MaxPlot1.GraphComputeRange(0, out Range1);
				MaxPlot1.GraphComputeRange(1, out Range2);

				Range2.XDivs = NCOL = 5;
				Range1.XDivs = NCOL;
				Range2.YDivs = NCOL = 10;
				Range1.YDivs = NCOL;
			}
			#endregion

			#region Plot 25-27
			if((NewPlot == 25) || (NewPlot == 26) || (NewPlot == 27)) {
				if(NewPlot == 25) {
					// Base 12 plus the odd offset selects the series at 13+2i, the flexibility
					// series that plots 0-5 show.
					axis = 12;
					MaxPlot1.SetGraphCount(1);
					if(Prefs.MetricUnits == 1) {
						YScale1 = 1.0;
						MaxPlot1.G[0].YTitle = "Flexibility, m/N";
					} else {
						YScale1 = 175.127;		// m/N -> in/lb
						MaxPlot1.G[0].YTitle = "Flexibility, in/lb";
					}
					MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
					MaxPlot1.G[0].XTitle = "Frequency (Hz)";
					MaxPlot1.G[0].XAxisFormat = 1;
					// Only enabled channels are overlaid, each coloured by SeriesColor of its
					// channel index.
					for(i = 0; i < 6; i++) {
						if(Ch[i].Enable == 1) {
							// Plot 27 limits the overlay to the first NDir channels. This test
							// never fails for plots 25 and 26.
							if((NewPlot != 27) || (i < NDir)) {
								MaxPlot1.SetSeriesName((i * 2) + 1 + axis, DravevexLabel.DataSeries(P.MachineType, (i * 2) + 1 + axis));
								MaxPlot1.SetSeriesLook((i * 2) + 1 + axis, 0, SeriesColor(i), 1, Color.Black);
								MaxPlot1.GraphAddSeries(0, (i * 2) + 1 + axis, true, 0);
								MaxPlot1.S[(i * 2) + 1 + axis].YScale = YScale1;		// Do not modify the actual data
							}
						}
					}
					if(Plot[NewPlot].Autoscale == 0) {
						MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleToolMin, P.AutoScaleToolMax);
						FudgeRange(ref Range1);
					}
				} else {
					axis = 0;
					// Plot 26 overlays coherence (12+2i) and flexibility (13+2i), and plot 27 the
					// relative FRFs (24+2i, 25+2i).
					if(NewPlot == 26) axis = 12;
					if(NewPlot == 27) axis = 24;
					MaxPlot1.SetGraphCount(2);
					if(Prefs.MetricUnits == 1) {
						MaxPlot1.G[0].YTitle = "Real, m/N";
						MaxPlot1.G[1].YTitle = "Imaginary, m/N";
						YScale1 = 1.0;
						YScale2 = 1.0;
						if(NewPlot == 26) {
							MaxPlot1.G[0].YTitle = "Coherence (Percent)";
							MaxPlot1.G[1].YTitle = "Flexibility, m/N";
							YScale1 = 100.0;
						}
					} else {
						MaxPlot1.G[0].YTitle = "Real, in/lb";
						MaxPlot1.G[1].YTitle = "Imaginary, in/lb";
						YScale1 = 175.127;		// m/N -> in/lb
						YScale2 = 175.127;		// m/N -> in/lb
						if(NewPlot == 26) {
							MaxPlot1.G[0].YTitle = "Coherence (Percent)";
							MaxPlot1.G[1].YTitle = "Flexibility, in/lb";
							YScale1 = 100.0;
						}
					}
					MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
					MaxPlot1.G[0].XTitle = "Frequency (Hz)";
					MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2);
					MaxPlot1.G[1].XTitle = "Frequency (Hz)";
					MaxPlot1.G[0].XAxisFormat = 1;
					MaxPlot1.G[1].XAxisFormat = 1;
					for(i = 0; i < 6; i++) {
						if(Ch[i].Enable == 1) {
							// With NDir at 0, as for machine types outside the switch above, plot
							// 27 adds no series at all.
							if((NewPlot != 27) || (i < NDir)) {
								MaxPlot1.SetSeriesName((i * 2) + axis, DravevexLabel.DataSeries(P.MachineType, (i * 2) + axis));
								MaxPlot1.SetSeriesLook((i * 2) + axis, 0, SeriesColor(i), 1, Color.Black);
								MaxPlot1.SetSeriesName((i * 2) + 1 + axis, DravevexLabel.DataSeries(P.MachineType, (i * 2) + 1 + axis));
								MaxPlot1.SetSeriesLook((i * 2) + 1 + axis, 0, SeriesColor(i), 1, Color.Black);
								MaxPlot1.GraphAddSeries(0, (i * 2) + axis, true, 0);
								MaxPlot1.GraphAddSeries(1, (i * 2) + 1 + axis, true, 0);
								MaxPlot1.S[(i * 2) + axis].YScale = YScale1;		// Do not modify the actual data
								MaxPlot1.S[(i * 2) + 1 + axis].YScale = YScale2;		// Do not modify the actual data
							}
						}
					}
					if(Plot[NewPlot].Autoscale == 0) {
						MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleToolMin, P.AutoScaleToolMax);
						MaxPlot1.GraphComputeRange(1, out Range2, P.AutoScaleToolMin, P.AutoScaleToolMax);
						FudgeRange(ref Range1);
						FudgeRange(ref Range2);
					}
					// Plot 26 forces its coherence axis to 0..100 under any autoscale mode. With
					// autoscale 1 or 2, the stored range replaces it later.
					if(NewPlot == 26) {
						Range1.YMax = 100.0;
						Range1.YMin = 0.0;
					}
				}
			}
			#endregion

			#region Plot 28-30 Stability Lobes

			if((NewPlot == 28) || (NewPlot == 29) || (NewPlot == 30)) {
				if(P.MachineType == 7) { // Holemaking
					string sweepText;
					string sweepText2;

					// axis is reused as a series number: 50 for plot 28, 52 for 29 and 54 for 30.
					axis = 50;
					MaxPlot1.SetGraphCount(2);
					MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);

					for(i = 50; i <= 67; i++) {
						MaxPlot1.SetSeriesName(i, DravevexLabel.DataSeries(P.MachineType, i));
						MaxPlot1.SetSeriesLook(i, Prefs.PlotSeries[i].LineType,
							Prefs.PlotSeries[i].LineColor, Prefs.PlotSeries[i].LineThickness, Prefs.PlotSeries[i].FillColor);
					}
					for(i = 78; i <= 96; i++) {
						MaxPlot1.SetSeriesName(i, DravevexLabel.DataSeries(P.MachineType, i));
						MaxPlot1.SetSeriesLook(i, Prefs.PlotSeries[i].LineType,
							Prefs.PlotSeries[i].LineColor, Prefs.PlotSeries[i].LineThickness, Prefs.PlotSeries[i].FillColor);
					}
					for (i = 201; i <= 201; i++)
					{
						MaxPlot1.SetSeriesName(i, DravevexLabel.DataSeries(P.MachineType, i));
						MaxPlot1.SetSeriesLook(i, Prefs.PlotSeries[i].LineType,
							Prefs.PlotSeries[i].LineColor, Prefs.PlotSeries[i].LineThickness, Prefs.PlotSeries[i].FillColor);
					}
					SetMachiningParameters(NewPlot);

					// 81 and 91 are added first, so they take graph slots 0 and 1.
					MaxPlot1.GraphAddSeries(0, 81, true, 0);
					MaxPlot1.GraphAddSeries(0, 91, true, 0);

					if (Prefs.MetricUnits == 1)
					{
						sweepText = string.Format("Axial DOC, Ap={0:F2}mm", (Cut.DepthOfCut * 1000));
					}
					else
					{
						sweepText = string.Format("Axial DOC, Ap={0:F3}in", (Cut.DepthOfCut * ENGLISH_LENGTH));
					}

					sweepText2 = string.Format("Direction={0:F2}deg", (Cut.CutDirection));

					MaxPlot1.UncertainSpeed = Stability.UncertainSpeed;
					// Uncertainty width is forced to 0, and speed and depth come from Stability.
					MaxPlot1.UncertainDepth = Stability.UncertainDepth;
					MaxPlot1.UncertainWidth = 0;

					MaxPlot1.G[0].XTitle = "Spindle Speed (rpm)";
					MaxPlot1.G[0].YTitle = "Width of Cut (Ae)";
					if(NewPlot == 29) {
						axis = 52;
						MaxPlot1.G[0].YTitle = "Power";
					}
					if(NewPlot == 30) {
						axis = 54;
						MaxPlot1.G[0].YTitle = "Metal Removal Rate";
					}
					MaxPlot1.G[0].Title = MaxPlot1.G[0].YTitle + " (" + sweepText + ", " + sweepText2 + ")";
					MaxPlot1.GraphAddSeries(0, axis, true, 0);
					// The series is named Width of Cut whichever of 50, 52 or 54 is shown.
					MaxPlot1.SetSeriesName(axis, "Width of Cut");
					MaxPlot1.SetSeriesLook(axis, Prefs.PlotSeries[axis].LineType,
						Prefs.PlotSeries[axis].LineColor, Prefs.PlotSeries[axis].LineThickness, Prefs.PlotSeries[axis].FillColor);
					if(NewPlot == 28) {
						// On plot 28 the depth-type flute-length (59) and interface (65) series
						// are added when they already hold data.
						if(MaxPlot1.S[59].YData != null) MaxPlot1.GraphAddSeries(0, 59, ShowFluteLength, 0);
						if(MaxPlot1.S[65].YData != null) MaxPlot1.GraphAddSeries(0, 65, ShowFluteLength, 0);
					}
					if(NewPlot == 29) {
						if(MaxPlot1.S[60].YData != null) MaxPlot1.GraphAddSeries(0, 60, ShowFluteLength, 0);
						if(MaxPlot1.S[66].YData != null) MaxPlot1.GraphAddSeries(0, 66, ShowFluteLength, 0);
					}
					if(NewPlot == 30) {
						if(MaxPlot1.S[61].YData != null) MaxPlot1.GraphAddSeries(0, 61, ShowFluteLength, 0);
						if(MaxPlot1.S[67].YData != null) MaxPlot1.GraphAddSeries(0, 67, ShowFluteLength, 0);
					}
					// SLE 0, 1 and 2 put the chatter frequency (51), the surface location error
					// (92) or CDD (96) on the right graph.
					if (Stability.SLE == 0)
					{
						MaxPlot1.GraphAddSeries(1, 51, true, 0);
						MaxPlot1.SetSeriesName(51, "Chatter Frequency");
					}
					if (Stability.SLE == 1)
					{
						MaxPlot1.GraphAddSeries(1, 92, true, 0);
						MaxPlot1.SetSeriesName(92, "Surface Location Error");
					}
					if (Stability.SLE == 2)
					{
						MaxPlot1.GraphAddSeries(1, 96, true, 0);
						MaxPlot1.SetSeriesName(96, "Cutter Dynamic Displacement");
					}
					double MaxSpeed = Machine.MaxSpeed;
					if(Plot[NewPlot].Autoscale == 1) MaxSpeed = System.Math.Max(MaxSpeed, Plot[NewPlot].XMax);
					if(MaxSpeed < 10) MaxSpeed = 10000;
					int Num = 10001;
					double SSstep = MaxSpeed / (Num - 1);

					// The flute-length and interface-limit series are rebuilt on the same
					// 10001-point speed grid as the sweep.
					DravevexCalculations.AddFluteLengthSeries(P, Tool, Cut, Material, SSstep, MaxPlot1.S);
					DravevexCalculations.AddInterfaceLimitSeries(P, Machine, Holder, Tool, Cut, Material, SSstep, MaxPlot1.S);

					if(Prefs.MetricUnits == 1) {
						// Display scales: metres to mm (1000), W to kW (0.001), and m³/s to
						// cm³/min (1e6 * 60 = 60000000).
						MaxPlot1.S[50].YScale = 1000;
						MaxPlot1.S[59].YScale = 1000;
						MaxPlot1.S[65].YScale = 1000;

						MaxPlot1.S[52].YScale = 0.001;
						MaxPlot1.S[60].YScale = 0.001;
						MaxPlot1.S[66].YScale = 0.001;

						MaxPlot1.S[54].YScale = 60000000;
						MaxPlot1.S[61].YScale = 60000000;
						MaxPlot1.S[67].YScale = 60000000;

						MaxPlot1.S[92].YScale = 1000;
						MaxPlot1.S[96].YScale = 1000;
					} else {
						MaxPlot1.S[50].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[59].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[65].YScale = ENGLISH_LENGTH;

						// Converts W to hp: 1 W = 0.00134048 hp.
						MaxPlot1.S[52].YScale = 0.00134048;
						MaxPlot1.S[60].YScale = 0.00134048;
						MaxPlot1.S[66].YScale = 0.00134048;

						// Converts m³/s to in³/min: ENGLISH_LENGTH cubed times 60 seconds.
						MaxPlot1.S[54].YScale = Math.Pow(ENGLISH_LENGTH, 3) * 60;
						MaxPlot1.S[61].YScale = Math.Pow(ENGLISH_LENGTH, 3) * 60;
						MaxPlot1.S[67].YScale = Math.Pow(ENGLISH_LENGTH, 3) * 60;

						MaxPlot1.S[92].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[96].YScale = ENGLISH_LENGTH;
					}

					MaxPlot1.GraphComputeRange(0, out Range1, 25.0, 100000);
					// The width axis tops out at 1.25 cutter diameters in display units. Example:
					// D = 0.01 m in metric gives 12.5.
					Range1.YMax = Tool.CutDiameter * 1.25 * MaxPlot1.S[50].YScale;
					Range1.YMin = 0;
					Range1.XMin = 0;
					// An X range under 10 means no usable data, so the axes fall back to at least
					// the machine's speed range and a depth of 1.
					if(Range1.XMax < 10) {
						Range1.YMax = Math.Max(Range1.YMax, 1);
						Range1.XMax = Math.Max(Range1.XMax, (double)Machine.MaxSpeed);
					}

					// The right graph takes the left graph's X range, so both share one speed
					// axis.
					MaxPlot1.GraphComputeRange(1, out Range2, 25.0, 100000);
					Range2.XMin = Range1.XMin;
					Range2.XMax = Range1.XMax;

					Range2.YMin = 0;
					Range2.XDivs = NCOL = 5;
					Range1.XDivs = NCOL;
					Range2.YDivs = NCOL = 10;
					Range1.YDivs = NCOL;
					if (Stability.SLE == 1)
					{
						MaxPlot1.G[1].Title = "Surface Location Error";
						if (Prefs.MetricUnits == 1)
						{
							MaxPlot1.G[1].YTitle = "Surface Location Error (mm), Pos.=UnderCut";
						}
						else
						{
							MaxPlot1.G[1].YTitle = "Surface Location Error (in), Pos.=UnderCut";
						}
					}
					else if (Stability.SLE == 2)
					{
						MaxPlot1.G[1].Title = "Cutter Dynamic Displacement";
						if (Prefs.MetricUnits == 1)
						{
							MaxPlot1.G[1].YTitle = "Cutter Dynamic Displacement (mm)";
						}
						else
						{
							MaxPlot1.G[1].YTitle = "Cutter Dynamic Displacement (in)";
						}
					}
					else
					{
						MaxPlot1.G[1].Title = "Chatter Frequency";
						MaxPlot1.G[1].YTitle = "Frequency (Hz)";
					}

					StabilityParamsSet();								// Load Stability structure into UI

					MaxPlot1.cbLobeType.Text = CutModule.GetLobingPlotName(NewPlot);

					// Resonance bands (80) are added to both graphs.
					if (MaxPlot1.S[80].YData != null)
						MaxPlot1.GraphAddSeries(0, 80, ShowResonanceBands, 0);
					if (MaxPlot1.S[78].YData != null)
						MaxPlot1.GraphAddSeries(1, 78, ShowNaturalFreqs, 0);
					if (MaxPlot1.S[79].YData != null)
						MaxPlot1.GraphAddSeries(1, 79, ShowToothHarmonics, 0);
					if (MaxPlot1.S[80].YData != null)
						MaxPlot1.GraphAddSeries(1, 80, ShowResonanceBands, 0);
					if (MaxPlot1.S[201].YData != null)
						MaxPlot1.GraphAddSeries(1, 201, ShowNaturalFreqs, 0);

					// Applied directly, so these ranges reach the graphs even when KeepRange is
					// true. With autoscale 1 or 2 and KeepRange false, the stored ranges replace
					// them at the end.
					MaxPlot1.GraphSetRange(0, 0, Range1);
					MaxPlot1.GraphSetRange(1, 0, Range2);
				}
			}
			#endregion

			#region Plot 28-30, 60-61
			// Show Lobing Chart and Limits
			if((NewPlot == 28) || (NewPlot == 29) || (NewPlot == 30) || (NewPlot == 60) || (NewPlot == 61) || (NewPlot == 69) || (NewPlot == 70) || (NewPlot == 71)) {
				// Covers every other machine type, for plots 28..30, 60, 61 and 69..71.
				if(P.MachineType != 7) { // NOT Holemaking
					MaxPlot1.SetGraphCount(2);

					StabilityParamsSet();     // Load Stability structure into UI

					// Plot 28 with the dashboard visible shows Dashboard in the lobe-type box. The
					// dashboard itself is filled further down.
					if ((NewPlot == 28) && (ucDashboard.Visible == true))
						MaxPlot1.cbLobeType.Text = "Dashboard";
					else
						MaxPlot1.cbLobeType.Text = CutModule.GetLobingPlotName(NewPlot);

					string sweepText;
					// WidthSweepEnable and DirectionSweepEnable turn the title values into Varies.
					// Type 6 then replaces both texts.
					if (Cut.WidthSweepEnable == 0)
					{
						if (Prefs.MetricUnits == 1)
						{
							sweepText = string.Format("Radial DOC, Ae={0:F2}mm", (Cut.WidthOfCut * 1000));
						}
						else
						{
							sweepText = string.Format("Radial DOC, Ae={0:F3}in", (Cut.WidthOfCut * ENGLISH_LENGTH));
						}
					}
					else
					{
						sweepText = "Radial DOC, Ae=Varies";
					}
					if (P.MachineType == 6)
					{
						// Peripheral milling replaces the width and direction text with its angles
						// and stepover.
						sweepText = string.Format("Start Angle={0:F0}deg, End Angle={1:F0}deg", (Cut.PlungeEndAngle), (Cut.PlungeStartAngle));
					}

					string sweepText2;
					if (Cut.DirectionSweepEnable == 0)
					{
						sweepText2 = string.Format("Direction={0:F2}deg", (Cut.CutDirection));
					}
					else
					{
						sweepText2 = "Direction=Varies";
					}
					if (P.MachineType == 6)
					{
						if (Prefs.MetricUnits == 1)
						{
							sweepText2 = string.Format("StepOver={0:F3}mm", (Cut.PlungeStepover * 1000));
						}
						else
						{
							sweepText2 = string.Format("StepOver={0:F4}inches", (Cut.PlungeStepover * ENGLISH_LENGTH));
						}
					}

					MaxPlot1.UncertainSpeed = Stability.UncertainSpeed;
					MaxPlot1.UncertainDepth = Stability.UncertainDepth;
					MaxPlot1.UncertainWidth = 0;

					MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1) + " (" + sweepText + ", " + sweepText2 + ")";
					MaxPlot1.G[0].XTitle = "Spindle Speed (rpm)";
					
					MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2) + " (" + sweepText + ", " + sweepText2 + ")";
					MaxPlot1.G[1].XTitle = "Spindle Speed (rpm)";

					// Boring (type 2) titles the SLE graph Bore Tolerance and face milling (type
					// 1) Tolerance. The Y title stays Surface Location Error for all types.
					if (Stability.SLE == 1)
					{
						if(P.MachineType == 2)
						{
							MaxPlot1.G[1].Title = MaxPlot1.G[1].Title.Replace("Chatter Frequency", "Bore Tolerance");
						}
						else if(P.MachineType == 1)
						{
							MaxPlot1.G[1].Title = MaxPlot1.G[1].Title.Replace("Chatter Frequency", "Tolerance");
						}
						else
						{
							MaxPlot1.G[1].Title = MaxPlot1.G[1].Title.Replace("Chatter Frequency", "Surface Location Error");
						}

						if (Prefs.MetricUnits == 1)
						{
							MaxPlot1.G[1].YTitle = "Surface Location Error (mm), Pos.=UnderCut";
						}
						else
						{
							MaxPlot1.G[1].YTitle = "Surface Location Error (in), Pos.=UnderCut";
						}
					}
					else if (Stability.SLE == 2)
					{
						MaxPlot1.G[1].Title = MaxPlot1.G[1].Title.Replace("Chatter Frequency", "Cutter Dynamic Displacement");
						if (Prefs.MetricUnits == 1)
						{
							MaxPlot1.G[1].YTitle = "Cutter Dynamic Displacement (mm)";
						}
						else
						{
							MaxPlot1.G[1].YTitle = "Cutter Dynamic Displacement (in)";
						}
					}
					else
					{
						MaxPlot1.G[1].YTitle = "Frequency (Hz)";
					}

					MaxPlot1.G[0].XAxisFormat = 1;
					MaxPlot1.G[1].XAxisFormat = 1;
					// Names and looks for 50..67, 78..96 and 201 are reset from the style
					// preferences on every call, before SetMachiningParameters.
					for(i = 50; i <= 67; i++) {
						MaxPlot1.SetSeriesName(i, DravevexLabel.DataSeries(P.MachineType, i));
						MaxPlot1.SetSeriesLook(i, Prefs.PlotSeries[i].LineType,
							Prefs.PlotSeries[i].LineColor, Prefs.PlotSeries[i].LineThickness, Prefs.PlotSeries[i].FillColor);
					}
					for(i = 78; i <= 96; i++) {
						MaxPlot1.SetSeriesName(i, DravevexLabel.DataSeries(P.MachineType, i));
						MaxPlot1.SetSeriesLook(i, Prefs.PlotSeries[i].LineType,
							Prefs.PlotSeries[i].LineColor, Prefs.PlotSeries[i].LineThickness, Prefs.PlotSeries[i].FillColor);
					}
					for (i = 201; i <= 201; i++)
					{
						MaxPlot1.SetSeriesName(i, DravevexLabel.DataSeries(P.MachineType, i));
						MaxPlot1.SetSeriesLook(i, Prefs.PlotSeries[i].LineType,
							Prefs.PlotSeries[i].LineColor, Prefs.PlotSeries[i].LineThickness, Prefs.PlotSeries[i].FillColor);
					}
					SetMachiningParameters(NewPlot);

					// Same first two slots as the holemaking chart, here added with the flag
					// false. Their enable state is taken from ShowMachineParams and
					// ShowCurrentConditions further down.
					MaxPlot1.GraphAddSeries(0, 81, false, 0);
					MaxPlot1.GraphAddSeries(0, 91, false, 0);

					if(Prefs.MetricUnits == 1) {
						// Each limit has three consecutive slots, one per chart: depth (plots 28,
						// 60, 69), power (29, 71) and MRR (30, 70). Example: torque 56/57/58,
						// flute length 59/60/61, interface 65/66/67. 50/52/54 are the chatter
						// limits themselves.
						MaxPlot1.S[50].YScale = 1000;
						MaxPlot1.S[56].YScale = 1000;
						MaxPlot1.S[59].YScale = 1000;
						MaxPlot1.S[62].YScale = 1000;
						MaxPlot1.S[65].YScale = 1000;
						MaxPlot1.S[82].YScale = 1000;
						MaxPlot1.S[85].YScale = 1000;
						MaxPlot1.S[88].YScale = 1000;

						MaxPlot1.S[52].YScale = 0.001;
						MaxPlot1.S[57].YScale = 0.001;
						MaxPlot1.S[60].YScale = 0.001;
						MaxPlot1.S[63].YScale = 0.001;
						MaxPlot1.S[66].YScale = 0.001;
						MaxPlot1.S[83].YScale = 0.001;
						MaxPlot1.S[86].YScale = 0.001;
						MaxPlot1.S[89].YScale = 0.001;

						MaxPlot1.S[54].YScale = 60000000;
						MaxPlot1.S[58].YScale = 60000000;
						MaxPlot1.S[61].YScale = 60000000;
						MaxPlot1.S[64].YScale = 60000000;
						MaxPlot1.S[67].YScale = 60000000;
						MaxPlot1.S[84].YScale = 60000000;
						MaxPlot1.S[87].YScale = 60000000;
						MaxPlot1.S[90].YScale = 60000000;

						// The SLE, CDD and force series 92, 93, 95 and 96 are shown in mm. 94
						// keeps its scale.
						MaxPlot1.S[92].YScale = 1000;
						MaxPlot1.S[93].YScale = 1000;
						MaxPlot1.S[95].YScale = 1000;
						MaxPlot1.S[96].YScale = 1000;

						// The CC copies take the same scales as the series they were copied from.
						MaxPlot1.S[97].YScale = MaxPlot1.S[50].YScale;
						MaxPlot1.S[98].YScale = MaxPlot1.S[52].YScale;
						MaxPlot1.S[99].YScale = MaxPlot1.S[54].YScale;

					} else {
						MaxPlot1.S[50].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[56].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[59].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[62].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[65].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[82].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[85].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[88].YScale = ENGLISH_LENGTH;

						MaxPlot1.S[52].YScale = 0.00134048;
						MaxPlot1.S[57].YScale = 0.00134048;
						MaxPlot1.S[60].YScale = 0.00134048;
						MaxPlot1.S[63].YScale = 0.00134048;
						MaxPlot1.S[66].YScale = 0.00134048;
						MaxPlot1.S[83].YScale = 0.00134048;
						MaxPlot1.S[86].YScale = 0.00134048;
						MaxPlot1.S[89].YScale = 0.00134048;

						MaxPlot1.S[54].YScale = Math.Pow(ENGLISH_LENGTH, 3) * 60;
						MaxPlot1.S[58].YScale = Math.Pow(ENGLISH_LENGTH, 3) * 60;
						MaxPlot1.S[61].YScale = Math.Pow(ENGLISH_LENGTH, 3) * 60;
						MaxPlot1.S[64].YScale = Math.Pow(ENGLISH_LENGTH, 3) * 60;
						MaxPlot1.S[67].YScale = Math.Pow(ENGLISH_LENGTH, 3) * 60;
						MaxPlot1.S[84].YScale = Math.Pow(ENGLISH_LENGTH, 3) * 60;
						MaxPlot1.S[87].YScale = Math.Pow(ENGLISH_LENGTH, 3) * 60;
						MaxPlot1.S[90].YScale = Math.Pow(ENGLISH_LENGTH, 3) * 60;

						MaxPlot1.S[92].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[93].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[95].YScale = ENGLISH_LENGTH;
						MaxPlot1.S[96].YScale = ENGLISH_LENGTH;

						MaxPlot1.S[97].YScale = MaxPlot1.S[50].YScale;
						MaxPlot1.S[98].YScale = MaxPlot1.S[52].YScale;
						MaxPlot1.S[99].YScale = MaxPlot1.S[54].YScale;
					}
					// Plots 28 and 69 chart axial depth. 93 is added with ShowAvgForce, and the CC
					// copy 97 only when the CC option is checked.
					if((NewPlot == 28) || (NewPlot == 69)) {
						MaxPlot1.GraphAddSeries(0, 50, ShowChatterLimit, 0);
						MaxPlot1.GraphAddSeries(0, 93, ShowAvgForce, 0);
						if(MaxPlot1.ckShowCCPlot.Checked == true)
							MaxPlot1.GraphAddSeries(0, 97, ShowChatterLimit, 0);
                        if (Stability.SLE == 0) {
                            MaxPlot1.GraphAddSeries(1, 51, ShowChatterLimit, 0);
                            MaxPlot1.GraphAddSeries(1, 94, ShowAvgForce, 0);
                        }
                        if (Stability.SLE == 1)
                            MaxPlot1.GraphAddSeries(1, 92, true, 0);
                        if (Stability.SLE == 2)
                            MaxPlot1.GraphAddSeries(1, 96, true, 0);

                        if (Prefs.MetricUnits == 1)
                        {
                            MaxPlot1.G[0].YTitle = "Axial Depth of Cut, Ap (mm)";
                        }
                        else
                        {
                            MaxPlot1.G[0].YTitle = "Axial Depth of Cut, Ap (inches)";
                        }

                        // Types 6 and 2 retitle the depth axis as feed per revolution, and plot 69
                        // then overrides the title again for types 6, 8 and 2.
                        if ((P.MachineType == 6) || (P.MachineType == 2))
                        {
                            if (Prefs.MetricUnits == 1)
                            {
                                MaxPlot1.G[0].YTitle = "Feed per Revolution (mm)";
                            }
                            else
                            {
                                MaxPlot1.G[0].YTitle = "Feed per Revolution (inches)";
                            }
                        }

                        if ((NewPlot == 69) && (P.MachineType == 6))
                        {
                            if (Prefs.MetricUnits == 1)
                            {
                                MaxPlot1.G[0].YTitle = "Width of Cut (mm)";
                            }
                            else
                            {
                                MaxPlot1.G[0].YTitle = "Width of Cut (inches)";
                            }
                        }

                        if ((NewPlot == 69) && (P.MachineType == 8))
                        {
                            if (Prefs.MetricUnits == 1)
                            {
                                MaxPlot1.G[0].YTitle = "Feed per Tooth (mm)";
                            }
                            else
                            {
                                MaxPlot1.G[0].YTitle = "Feed per Tooth (inches)";
                            }
                        }

                        if ((NewPlot == 69) && (P.MachineType == 2))
                        {
                            if (Prefs.MetricUnits == 1)
                            {
                                MaxPlot1.G[0].YTitle = "Diametral Stock Removal (mm)";
                            }
                            else
                            {
                                MaxPlot1.G[0].YTitle = "Diametral Stock Removal (inches)";
                            }
                        }
                    }
					// Plot 61 charts 95 as feedrate and has no limit series in the switch below.
					if(NewPlot == 61) {
						MaxPlot1.GraphAddSeries(0, 95, ShowChatterLimit, 0);
						if(Stability.SLE == 0)
							MaxPlot1.GraphAddSeries(1, 51, ShowChatterLimit, 0);
						if(Stability.SLE == 1)
							MaxPlot1.GraphAddSeries(1, 92, true, 0);
						if (Stability.SLE == 2)
							MaxPlot1.GraphAddSeries(1, 96, true, 0);

						if (Prefs.MetricUnits == 1)
						{
							MaxPlot1.G[0].YTitle = "Feedrate (mm/min)";
						}
						else
						{
							MaxPlot1.G[0].YTitle = "Feedrate (ipm)";
						}
					}
					// Plots 29 and 71 chart power, and 98 is the CC copy of 52.
					if((NewPlot == 29) || (NewPlot == 71)) {
						MaxPlot1.GraphAddSeries(0, 52, ShowChatterLimit, 0);
						if(MaxPlot1.ckShowCCPlot.Checked == true)
							MaxPlot1.GraphAddSeries(0, 98, ShowChatterLimit, 0);
						if (Stability.SLE == 0)
							MaxPlot1.GraphAddSeries(1, 51, ShowChatterLimit, 0);
						if (Stability.SLE == 1)
							MaxPlot1.GraphAddSeries(1, 92, true, 0);
						if (Stability.SLE == 2)
							MaxPlot1.GraphAddSeries(1, 96, true, 0);

						if (Prefs.MetricUnits == 1)
						{
							MaxPlot1.G[0].YTitle = "Power (kW)";
						}
						else
						{
							MaxPlot1.G[0].YTitle = "Power (hp)";
						}
					}
					// Plots 30 and 70 chart MRR, and 99 is the CC copy of 54.
					if((NewPlot == 30) || (NewPlot == 70)) {
						MaxPlot1.GraphAddSeries(0, 54, ShowChatterLimit, 0);
						if (MaxPlot1.ckShowCCPlot.Checked == true)
							MaxPlot1.GraphAddSeries(0, 99, ShowChatterLimit, 0);
						if (Stability.SLE == 0)
							MaxPlot1.GraphAddSeries(1, 51, ShowChatterLimit, 0);
						if (Stability.SLE == 1)
							MaxPlot1.GraphAddSeries(1, 92, true, 0);
						if (Stability.SLE == 2)
							MaxPlot1.GraphAddSeries(1, 96, true, 0);

						if (Prefs.MetricUnits == 1)
						{
							MaxPlot1.G[0].YTitle = "MRR (cm^3/min)";
						}
						else
						{
							MaxPlot1.G[0].YTitle = "MRR (in^3/min)";
						}
					}
                    // Plot 60 adds the same depth and force series as plot 28, then rescales them
                    // below.
                    if (NewPlot == 60) {
                        MaxPlot1.GraphAddSeries(0, 50, ShowChatterLimit, 0);
                        MaxPlot1.GraphAddSeries(0, 93, ShowAvgForce, 0);
                        if (Stability.SLE == 0) {
                            MaxPlot1.GraphAddSeries(1, 51, ShowChatterLimit, 0);
                            MaxPlot1.GraphAddSeries(1, 94, ShowAvgForce, 0);
                        }
                        if (Stability.SLE == 1)
                            MaxPlot1.GraphAddSeries(1, 92, true, 0);
                        if (Stability.SLE == 2)
                            MaxPlot1.GraphAddSeries(1, 96, true, 0);

                        if (Prefs.MetricUnits == 1)
                        {
                            MaxPlot1.G[0].YTitle = "Cross Section Area (mm^2)";
                            // Plot 60 multiplies the depth series' scale by the radial width, so
                            // the depth axis reads as cross-section area. Example: Ap = 2 mm with
                            // Ae = 5 mm (0.005 m) gives a scale of 1000 * 5 = 5000, and 2 mm of
                            // depth plots as 10 mm². This multiplies the scale set just above, so
                            // that assignment must come first.
                            MaxPlot1.S[50].YScale *= Cut.WidthOfCut * 1000;
                            MaxPlot1.S[56].YScale *= Cut.WidthOfCut * 1000;
                            MaxPlot1.S[59].YScale *= Cut.WidthOfCut * 1000;
                            MaxPlot1.S[62].YScale *= Cut.WidthOfCut * 1000;
                            MaxPlot1.S[65].YScale *= Cut.WidthOfCut * 1000;
                            MaxPlot1.S[82].YScale *= Cut.WidthOfCut * 1000;
                            MaxPlot1.S[85].YScale *= Cut.WidthOfCut * 1000;
                            MaxPlot1.S[88].YScale *= Cut.WidthOfCut * 1000;
                            MaxPlot1.S[93].YScale *= Cut.WidthOfCut * 1000;
                        }
                        else
                        {
                            MaxPlot1.G[0].YTitle = "Cross Section Area (inches^2)";
                            MaxPlot1.S[50].YScale *= Cut.WidthOfCut * ENGLISH_LENGTH;
                            MaxPlot1.S[56].YScale *= Cut.WidthOfCut * ENGLISH_LENGTH;
                            MaxPlot1.S[59].YScale *= Cut.WidthOfCut * ENGLISH_LENGTH;
                            MaxPlot1.S[62].YScale *= Cut.WidthOfCut * ENGLISH_LENGTH;
                            MaxPlot1.S[65].YScale *= Cut.WidthOfCut * ENGLISH_LENGTH;
                            MaxPlot1.S[82].YScale *= Cut.WidthOfCut * ENGLISH_LENGTH;
                            MaxPlot1.S[85].YScale *= Cut.WidthOfCut * ENGLISH_LENGTH;
                            MaxPlot1.S[88].YScale *= Cut.WidthOfCut * ENGLISH_LENGTH;
                            MaxPlot1.S[93].YScale *= Cut.WidthOfCut * ENGLISH_LENGTH;
                        }

                    }

					// The CC copies borrow the name of their source series and the colours of 91.
					MaxPlot1.S[97].Name = "CC " + MaxPlot1.S[50].Name;
					MaxPlot1.S[98].Name = "CC " + MaxPlot1.S[52].Name;
					MaxPlot1.S[99].Name = "CC " + MaxPlot1.S[54].Name;
					MaxPlot1.S[97].LineColor = MaxPlot1.S[91].LineColor;
					MaxPlot1.S[97].FillColor = MaxPlot1.S[91].FillColor;
					MaxPlot1.S[98].LineColor = MaxPlot1.S[91].LineColor;
					MaxPlot1.S[98].FillColor = MaxPlot1.S[91].FillColor;
					MaxPlot1.S[99].LineColor = MaxPlot1.S[91].LineColor;
					MaxPlot1.S[99].FillColor = MaxPlot1.S[91].FillColor;

                    // Both graphs are ranged over a 25..100000 window before the rules below
                    // replace the Y limits.
                    MaxPlot1.GraphComputeRange(0, out Range1, 25.0, 100000);
                    MaxPlot1.GraphComputeRange(1, out Range2, 25.0, 100000);

                    // Slots 0 and 1 of graph 0 hold series 81 and 91 because they are added first,
                    // right after SetMachiningParameters. That order must be kept for these
                    // toggles to hit the right series.
                    if (MaxPlot1.G[0].Ser[0] == 81)
                        MaxPlot1.G[0].Ena[0] = ShowMachineParams;
  
                    if (MaxPlot1.G[0].Ser[1] == 91)
                        MaxPlot1.G[0].Ena[1] = ShowCurrentConditions;

                    // Depth and feed plots (28, 60, 61, 69) start from five times the computed
                    // bottom, and power and MRR plots from 250 times, before the power-of-ten
                    // rounding.
                    switch (NewPlot)  {
                        case 28:
						case 60:
						case 61:
						case 69:
							Range1.YMax = Range1.YMin * 5;
							if (Range1.YMax > Range1.YMin * 20)
								Range1.YMax = Range1.YMax * 0.2;
							if (Range1.YMax > Range1.YMin * 8)
								Range1.YMax = Range1.YMax * 0.5;
							break;
						default:
							Range1.YMax = Range1.YMin * 250;
							break;
					}
					// Rounds the top of the depth axis up to a power of ten. Example: 42 gives
					// log10 1.62 + 1 = 2.62, truncated to 2, so 100.
					Range1.YMax = Math.Pow(10, (int)(Math.Log10(Range1.YMax) + 1));

                    if (Stability.SLE > 0)
                    {
                        ULDset = System.Math.Max(System.Math.Abs(Range2.YMax), System.Math.Abs(Range2.YMin));
                        // Picks a power of ten, then tightens it to a quarter or a half when that
                        // still covers the data. Example: 1.8 gives 10, then 2.5 because 10 > 7.2,
                        // and 2.5 stays because 2.5 < 3.6.
                        Opt = System.Math.Pow(10, (int)(System.Math.Log10(ULDset) + 1));
                        if (Opt > ULDset * 4.0) Opt = Opt * 0.25;
                        if (Opt > ULDset * 2.0) Opt = Opt * 0.5;
                        Range2.YMax = Opt;
                        // SLE is signed (positive means undercut), so its axis is symmetric. CDD
                        // is not signed and starts at 0.
                        Range2.YMin = -Opt;
                        if (Stability.SLE == 2)
                        {
                            Range2.YMin = 0;
                        }
                    }
					else
                    {
                        // Chatter frequency uses the same pick on YMax alone. Example: 3200 Hz
                        // gives 10000, which passes the 12800 test unchanged and is halved to 5000
                        // because 10000 > 6400.
                        Opt = System.Math.Pow(10, (int)(System.Math.Log10(Range2.YMax) + 1));
                        if (Opt > Range2.YMax * 4.0) Opt = Opt * 0.25;
                        if (Opt > Range2.YMax * 2.0) Opt = Opt * 0.5;
                        Range2.YMax = Opt;
                        Range2.YMin = 0;
                    }
                    // The depth axis always starts at 0 once its top is chosen.
                    Range1.YMin = 0;

					Range1.XMin = 0;
					Range2.XMin = 0;
					// An X range under 10 means no usable data. The axes fall back to the
					// machine's speed range and a depth of at least 1.
					if(Range1.XMax < 10) {
						Range1.YMax = Math.Max(Range1.YMax, 1);
						Range1.XMax = Math.Max(Range1.XMax, (double)Machine.MaxSpeed);
						Range2.XMax = Math.Max(Range1.XMax, (double)Machine.MaxSpeed);
					}
					Range2.XDivs = NCOL = 5;
					Range1.XDivs = NCOL;
					Range2.YDivs = NCOL = 10;
					Range1.YDivs = NCOL;
					switch (NewPlot) {
						case 28:
						case 60:
						case 69:
							// Limit series are added only when filled, each with its own Show
							// flag. Plots 28, 60 and 69 use the depth slots.
							if(MaxPlot1.S[56].YData != null)
                                MaxPlot1.GraphAddSeries(0, 56, ShowTorqueLimit, 0);
							if(MaxPlot1.S[59].YData != null)
                                MaxPlot1.GraphAddSeries(0, 59, ShowFluteLength, 0);
							if(MaxPlot1.S[62].YData != null)
                                MaxPlot1.GraphAddSeries(0, 62, ShowSpeedLimit, 0);
							if(MaxPlot1.S[65].YData != null)
                                MaxPlot1.GraphAddSeries(0, 65, ShowInterfaceLimit, 0);
							if(MaxPlot1.S[82].YData != null)
                                MaxPlot1.GraphAddSeries(0, 82, ShowShrinkFit, 0);
							if(MaxPlot1.S[85].YData != null)
                                MaxPlot1.GraphAddSeries(0, 85, ShowToolBending, 0);
							if(MaxPlot1.S[88].YData != null)
                                MaxPlot1.GraphAddSeries(0, 88, ShowSpindleBending, 0);

                            // The cursor series follow the chart: 50/51 for depth, 52/53 for
                            // power, 54/55 for MRR.
                            MaxPlot1.G[0].CursorSeries = 50;
                            MaxPlot1.G[1].CursorSeries = 51;

							// The dashboard shares the DOC, SLE and CDD arrays by reference.
							if(ucDashboard.Visible) {
								ucDashboard.DOC = MaxPlot1.S[50].YData;
								if(Stability.SLE > 0) {
									ucDashboard.SLE = MaxPlot1.S[92].YData;
									ucDashboard.CDD = MaxPlot1.S[96].YData;
								} else {
									ucDashboard.SLE = null;
									ucDashboard.CDD = null;
								}
								// The dashboard's depth curve spans 0..MaxSpeed like the lobe
								// series, and its depth limit comes from Cut.LimitDepth.
								// InitControls runs only after every property is assigned, and
								// ResizeDashboard runs last.
								ucDashboard.DOC_MinSpeed = 0;
								ucDashboard.DOC_MaxSpeed = Machine.MaxSpeed;
								ucDashboard.MinSpeed = Machine.MinSpeed;
								ucDashboard.MaxSpeed = Machine.MaxSpeed;
								ucDashboard.DepthMax = Cut.LimitDepth;
								ucDashboard.UpdateDepth(Cut.DepthOfCut);
								ucDashboard.UpdateSpeed((double)Cut.SpindleSpeed);
								ucDashboard.Prefs = Prefs;
								ucDashboard.DravevexP = P;
								ucDashboard.Material = Material;
								ucDashboard.Machine = Machine;
								ucDashboard.Holder = Holder;
								ucDashboard.Tool = Tool;
								ucDashboard.FileName = FileName;
								ucDashboard.Cut = Cut;
								ucDashboard.InitControls();
								ResizeDashboard();
							}
							break;
						case 29:
						case 71:
							if(MaxPlot1.S[57].YData != null)
                                MaxPlot1.GraphAddSeries(0, 57, ShowTorqueLimit, 0);
							if(MaxPlot1.S[60].YData != null)
                                MaxPlot1.GraphAddSeries(0, 60, ShowFluteLength, 0);
							if(MaxPlot1.S[63].YData != null)
                                MaxPlot1.GraphAddSeries(0, 63, ShowSpeedLimit, 0);
							if(MaxPlot1.S[66].YData != null)   // Interface Limit
                                MaxPlot1.GraphAddSeries(0, 66, ShowInterfaceLimit, 0);
							if(MaxPlot1.S[83].YData != null)
                                MaxPlot1.GraphAddSeries(0, 83, ShowShrinkFit, 0);
							if(MaxPlot1.S[86].YData != null)
                                MaxPlot1.GraphAddSeries(0, 86, ShowToolBending, 0);
							if(MaxPlot1.S[89].YData != null)
                                MaxPlot1.GraphAddSeries(0, 89, ShowSpindleBending, 0);

                            MaxPlot1.G[0].CursorSeries = 52;
                            MaxPlot1.G[1].CursorSeries = 53;
							break;
						case 30:
						case 70:
							if(MaxPlot1.S[58].YData != null)
                                MaxPlot1.GraphAddSeries(0, 58, ShowTorqueLimit, 0);
							if(MaxPlot1.S[61].YData != null)
                                MaxPlot1.GraphAddSeries(0, 61, ShowFluteLength, 0);
							if(MaxPlot1.S[64].YData != null)
                                MaxPlot1.GraphAddSeries(0, 64, ShowSpeedLimit, 0);
							if(MaxPlot1.S[67].YData != null)
                                MaxPlot1.GraphAddSeries(0, 67, ShowInterfaceLimit, 0);
							if(MaxPlot1.S[84].YData != null)
                                MaxPlot1.GraphAddSeries(0, 84, ShowShrinkFit, 0);
							if(MaxPlot1.S[87].YData != null)
                                MaxPlot1.GraphAddSeries(0, 87, ShowToolBending, 0);
							if(MaxPlot1.S[90].YData != null)
                                MaxPlot1.GraphAddSeries(0, 90, ShowSpindleBending, 0);

                            MaxPlot1.G[0].CursorSeries = 54;
                            MaxPlot1.G[1].CursorSeries = 55;
							break;
						case 61:
							break;
					}
					// Band, natural-frequency and tooth-harmonic series are added last when
					// present, so they follow the limit series in the graph's slots.
					if(MaxPlot1.S[80].YData != null)
                        MaxPlot1.GraphAddSeries(0, 80, ShowResonanceBands, 0);
					if(MaxPlot1.S[78].YData != null)
                        MaxPlot1.GraphAddSeries(1, 78, ShowNaturalFreqs, 0);
					if(MaxPlot1.S[79].YData != null)
                        MaxPlot1.GraphAddSeries(1, 79, ShowToothHarmonics, 0);
					if(MaxPlot1.S[80].YData != null)
                        MaxPlot1.GraphAddSeries(1, 80, ShowResonanceBands, 0);
					if (MaxPlot1.S[201].YData != null)
						MaxPlot1.GraphAddSeries(1, 201, ShowNaturalFreqs, 0);
				}
			}
			#endregion

			#region Plot 31-54, 74-79
			// Show Cutting Force (FRF is continuous)
			if(((NewPlot >= 31) && (NewPlot <= 54)) || ((NewPlot >= 74) && (NewPlot <= 79))) {
				// axis selects which of the six FRF pairs (2*axis, 2*axis+1) is shown. Example:
				// plot 45 gives axis 2, series 4/5 and three graphs.
				axis = 0;
				if((NewPlot >= 31) && (NewPlot <= 36)) {
					axis = NewPlot - 31;
					MaxPlot1.SetGraphCount(2);
				}

				if((NewPlot >= 37) && (NewPlot <= 42)) {
					axis = NewPlot - 37;
					MaxPlot1.SetGraphCount(2);
				}

				if((NewPlot >= 43) && (NewPlot <= 48)) {
					axis = NewPlot - 43;
					MaxPlot1.SetGraphCount(3);
				}

				if((NewPlot >= 49) && (NewPlot <= 54)) {
					axis = NewPlot - 49;
					MaxPlot1.SetGraphCount(3);
				}

				if ((NewPlot >= 74) && (NewPlot <= 79)) {
					axis = NewPlot - 74;
					MaxPlot1.SetGraphCount(3);
				}

				MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
				MaxPlot1.G[0].XTitle = "Frequency (Hz)";
				// Plots 74..79 keep real and imaginary parts, 31..36 and 49..54 show flexibility
				// magnitude, and 37..48 show stiffness.
				if ((NewPlot >= 74) && (NewPlot <= 79)) {
					MaxPlot1.SetSeriesName(axis * 2, "Real");
					if (Prefs.MetricUnits == 1) {
						YScale1 = 1.0;
						MaxPlot1.G[0].YTitle = "Real, m/N";
					} else {
						YScale1 = 175.127;		// m/N -> in/lb
						MaxPlot1.G[0].YTitle = "Real, in/lb";
					}
				} else if((NewPlot <= 36) || (NewPlot >= 49)) {
					MaxPlot1.SetSeriesName(axis * 2, "Flexibility");
					if(Prefs.MetricUnits == 1) {
						YScale1 = 1.0;
						MaxPlot1.G[0].YTitle = "Flexibility, m/N";
					} else {
						YScale1 = 175.127;		// m/N -> in/lb
						MaxPlot1.G[0].YTitle = "Flexibility, in/lb";
					}
				} else {
					MaxPlot1.SetSeriesName(axis * 2, "Stiffness");
					if(Prefs.MetricUnits == 1) {
						YScale1 = 1.0;
						MaxPlot1.G[0].YTitle = "Stiffness, N/m";
					} else {
						YScale1 = 1.0 / 175.127;		// N/m -> lb/in
						MaxPlot1.G[0].YTitle = "Stiffness, lb/in";
					}
				}
				MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2);
				MaxPlot1.G[1].XTitle = "Frequency (Hz)";
				if ((NewPlot >= 74) && (NewPlot <= 79)) {
					MaxPlot1.SetSeriesName(axis * 2 + 1, "Imag");
					if (Prefs.MetricUnits == 1) {
						YScale2 = 1.0;
						MaxPlot1.G[1].YTitle = "Imag, m/N";
					} else {
						YScale2 = 175.127;		// m/N -> in/lb
						MaxPlot1.G[1].YTitle = "Imag, in/lb";
					}
				} else {
					MaxPlot1.SetSeriesName(axis * 2 + 1, "Phase");
					MaxPlot1.G[1].YTitle = "Phase, deg";
				}
				MaxPlot1.G[0].XAxisFormat = 0;
				MaxPlot1.G[1].XAxisFormat = 0;
				// Plots from 43 on (43..54 and 74..79) add a coherence graph.
				if(NewPlot >= 43) {
					MaxPlot1.G[2].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 3);
					MaxPlot1.G[2].XTitle = "Frequency (Hz)";
					MaxPlot1.G[2].YTitle = "Coherence (Percent)";
				}

				// Line looks are fixed to blue here instead of coming from the style preferences.
				MaxPlot1.SetSeriesLook(axis * 2, 0, Color.Blue, LT(1), Color.Black);
				MaxPlot1.SetSeriesLook(axis * 2 + 1, 0, Color.Blue, LT(1), Color.Black);
				MaxPlot1.GraphAddSeries(0, axis * 2, true, 0);
				MaxPlot1.GraphAddSeries(1, axis * 2 + 1, true, 0);
				// Convert from Rect to Polar (Mag and Phase)
				if ((NewPlot < 74) || (NewPlot > 79)) {
					// Overwrites the real/imag data in place with magnitude/phase. The raw values
					// are refilled by CalcFreqResponse at the top of each call, except when
					// NewPlot is 19.
					for (i = 0; i < MaxPlot1.S[axis * 2].YData.Length; i++)
					{
						a = MaxPlot1.S[axis * 2].YData[i];
						b = MaxPlot1.S[axis * 2 + 1].YData[i];
						// Example: a = -1 and b = 1 give gain 1.414 and phase 135 degrees. On
						// plots 37..48 the gain becomes 0.707.
						gain = System.Math.Sqrt(a * a + b * b);
						if (NewPlot >= 37 && NewPlot <= 48)
						{
							// Plots 37-48 show dynamic stiffness, the reciprocal of the
							// flexibility magnitude. A zero magnitude gives infinity.
							gain = 1.0 / (gain);
						}
						phase = System.Math.Atan2(b, a) * 180 / Math.PI;

						MaxPlot1.S[axis * 2].YData[i] = gain;
						MaxPlot1.S[axis * 2 + 1].YData[i] = phase;
					}
				}
				MaxPlot1.S[axis * 2].YScale = YScale1;
				MaxPlot1.S[axis * 2 + 1].YScale = YScale2;
				// Axes 0/1 use the tool limits, 2/3 the work limits and 4/5 the cross limits.
				if((axis == 0) || (axis == 1)) {
					MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleToolMin, P.AutoScaleToolMax);
					MaxPlot1.GraphComputeRange(1, out Range2, P.AutoScaleToolMin, P.AutoScaleToolMax);
				} else if((axis == 2) || (axis == 3)) {
					MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleWorkMin, P.AutoScaleWorkMax);
					MaxPlot1.GraphComputeRange(1, out Range2, P.AutoScaleWorkMin, P.AutoScaleWorkMax);
				} else {
					MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleCrossMin, P.AutoScaleCrossMax);
					MaxPlot1.GraphComputeRange(1, out Range2, P.AutoScaleCrossMin, P.AutoScaleCrossMax);
				}
				// Only the polar plots get a zero bottom and a ±180 phase axis, and 74..79 keep
				// their computed ranges.
				if ((NewPlot < 74) || (NewPlot > 79)) {
					Range1.YMin = 0;
					// Phase from Atan2 always lies within ±180 degrees.
					Range2.YMax = 180;
					Range2.YMin = -180;
				}
				if(NewPlot >= 43) {
					MaxPlot1.G[2].XTitle = "Frequency (Hz)";
					MaxPlot1.G[2].YTitle = "Coherence (Percent)";
					// Coherence of the same axis, from 12+2*axis, shown on 0..100 with the first
					// graph's X range. GraphSetRange applies it at once, whatever KeepRange says.
					MaxPlot1.S[12 + (axis * 2)].YScale = 100.0;
					MaxPlot1.SetSeriesLook(12 + (axis * 2), 0, Color.Blue, LT(1), Color.Black);
					MaxPlot1.SetSeriesName(12 + (axis * 2), "Coherence");
					MaxPlot1.GraphAddSeries(2, 12 + (axis * 2), true, 0);
					Range3.XMin = Range1.XMin;
					Range3.XMax = Range1.XMax;
					Range3.YMin = 0.0;
					Range3.YMax = 100.0;
					Range3.XDivs = Range1.XDivs;
					Range3.YDivs = Range1.YDivs;
					MaxPlot1.GraphSetRange(2, 0, Range3);
				}
			}
			#endregion

			#region Plot 55-56
			// Show Rentero Charts
			if((NewPlot == 55) || (NewPlot == 56)) {
				if(NeedToCalcRentero) {
					// CalcRentero fills RenteroDepthArray once per change, and CalcRentero2 below
					// rebuilds the shown curves from it on every call.
					DravevexCalculations.CalcRentero(P, MaxPlot1.S, 0, Cut, Tool, Holder, Machine, Material, Stability, Data.FreqRes, NewPlot, ref RenteroDepthArray);
					// After a fresh Rentero calculation, the stored best and worst picks are reset.
					// CalcRentero2 is expected to fill them again.
					Cut.RenteroDownBestMRR = 0;
					Cut.RenteroDownBestDepth = 0;
					Cut.RenteroDownBestWidth = 0;
					Cut.RenteroDownBestDirection = 0;
					Cut.RenteroDownBestSS = 0;
					Cut.RenteroDownWorstMRR = null;
					Cut.RenteroDownWorstDepth = null;
					Cut.RenteroDownWorstDirection = 0;
					Cut.RenteroDownWorstSS = 0;
					Cut.RenteroUpBestMRR = 0;
					Cut.RenteroUpBestDepth = 0;
					Cut.RenteroUpBestWidth = 0;
					Cut.RenteroUpBestDirection = 0;
					Cut.RenteroUpBestSS = 0;
					Cut.RenteroUpWorstMRR = null;
					Cut.RenteroUpWorstDepth = null;
					Cut.RenteroUpWorstDirection = 0;
					Cut.RenteroUpWorstSS = 0;
					NeedToCalcRentero = false;
				}
				// The selector is 0 for plot 55 (depth) and 1 for plot 56 (MRR), matching the
				// titles below.
				if(NewPlot == 55) DravevexCalculations.CalcRentero2(P, MaxPlot1.S, 0, Cut, Tool, Holder, Machine, Material, ref RenteroDepthArray);
				if(NewPlot == 56) DravevexCalculations.CalcRentero2(P, MaxPlot1.S, 1, Cut, Tool, Holder, Machine, Material, ref RenteroDepthArray);
				// Switches the plot window to the Rentero tab on every call.
				MaxPlot1.tabControl1.SelectedTab = RenteroTab.tabRentero;
				MaxPlot1.SetGraphCount(2);
				MaxPlot1.G[0].Title = "Conventional/Up Milling";
				MaxPlot1.G[0].XTitle = "Radial Immersion Percent";
				MaxPlot1.G[1].Title = "Climb/Down Milling";
				MaxPlot1.G[1].XTitle = "Radial Immersion Percent";
				if(Prefs.MetricUnits == 1) {
					if(NewPlot == 55) {
						MaxPlot1.G[0].YTitle = "Axial Depth of Cut, Ap (mm)";
						MaxPlot1.G[1].YTitle = "Axial Depth of Cut, Ap (mm)";
					};
					if(NewPlot == 56) {
						MaxPlot1.G[0].YTitle = "MRR (cm^3/min)";
						MaxPlot1.G[1].YTitle = "MRR (cm^3/min)";
					};
				} else {
					if(NewPlot == 55) {
						MaxPlot1.G[0].YTitle = "Axial Depth of Cut, Ap (inches)";
						MaxPlot1.G[1].YTitle = "Axial Depth of Cut, Ap (inches)";
					};
					if(NewPlot == 56) {
						MaxPlot1.G[0].YTitle = "MRR (in^3/min)";
						MaxPlot1.G[1].YTitle = "MRR (in^3/min)";
					};
				}
				MaxPlot1.G[0].XAxisFormat = 1;
				MaxPlot1.G[1].XAxisFormat = 1;
				// The limit series are renamed and restyled here for the Rentero charts,
				// overriding the lobe-chart names.
				MaxPlot1.SetSeriesName(56, "Power Limit");
				MaxPlot1.SetSeriesLook(56, 1, Color.Violet, 1, Color.Violet);
				MaxPlot1.SetSeriesName(59, "Tool Length Limit");
				MaxPlot1.SetSeriesLook(59, 1, Color.YellowGreen, 1, Color.YellowGreen);
				MaxPlot1.SetSeriesName(65, "Interface Limit");
				MaxPlot1.SetSeriesLook(65, 1, Color.Blue, 1, Color.Blue);
				MaxPlot1.SetSeriesName(85, "Holder Bending Limit");
				MaxPlot1.SetSeriesLook(85, 1, Color.DarkGray, 1, Color.DarkGray);
				MaxPlot1.SetSeriesName(88, "Spindle Bending Limit");
				MaxPlot1.SetSeriesLook(88, 1, Color.Orange, 1, Color.Orange);

				MaxPlot1.SetSeriesName(196, "Upmilling Best");
				MaxPlot1.SetSeriesLook(196, 7, Color.Lime, 3, Color.Lime);
				// Best points are one-point series whose X is immersion percent. They are added
				// only when the best spindle speed is positive.
				MaxPlot1.S[196].YData = new double[1];
				MaxPlot1.S[196].YData[0] = Cut.RenteroUpBestDepth;
				MaxPlot1.S[196].XData = new double[1];
				// The best point's X is radial immersion as a percentage. Example: Ae = 4 mm with
				// D = 10 mm gives 40.
				MaxPlot1.S[196].XData[0] = 100 * Cut.RenteroUpBestWidth / Tool.CutDiameter;

				MaxPlot1.SetSeriesName(198, "Downmilling Best");
				MaxPlot1.SetSeriesLook(198, 7, Color.Lime, 3, Color.Lime);
				MaxPlot1.S[198].YData = new double[1];
				MaxPlot1.S[198].YData[0] = Cut.RenteroDownBestDepth;
				MaxPlot1.S[198].XData = new double[1];
				MaxPlot1.S[198].XData[0] = 100 * Cut.RenteroDownBestWidth / Tool.CutDiameter;


				// Only depth uncertainty is drawn on these charts.
				MaxPlot1.UncertainSpeed = 0;
				MaxPlot1.UncertainWidth = 0;
				MaxPlot1.UncertainDepth = Stability.UncertainDepth;

				if(NewPlot == 55) {
					if(Cut.RenteroUpBestSS > 0) MaxPlot1.GraphAddSeries(0, 196, true, 0);
					// 197 and 199 are drawn only when the worst-depth arrays are non-null. Their
					// bands, 106/108 for up and 107/109 for down, start as copies of them.
					// AddUncertainty's copy is named the lower limit and SubUncertainty's the
					// upper.
					if(Cut.RenteroUpWorstDepth != null) {
						MaxPlot1.SetSeriesName(197, "Upmilling Worst");
						MaxPlot1.SetSeriesLook(197, 0, Color.Red, 3, Color.Red);
						MaxPlot1.SetSeriesData(197, null, Cut.RenteroUpWorstDepth, 0, 0, 1, 1);

						// Lower Uncertainty Boundary
						MaxPlot1.S[106].YData = new double[101];
						// Copies 101 points, one per immersion percent from 0 to 100. The
						// worst-depth array is expected to hold at least 101.
						for(i = 0; i <= 100; i++) MaxPlot1.S[106].YData[i] = MaxPlot1.S[197].YData[i];
						// The cap passed is the smaller of the flute length and Cut.LimitDepth.
						DravevexCalculations.AddUncertainty(MaxPlot1.S[106].YData, Stability.UncertainWidth, Stability.UncertainDepth, Math.Min(Tool.CutLength, Cut.LimitDepth));
						MaxPlot1.SetSeriesName(106, "Lower Uncertainty Limit");
						MaxPlot1.SetSeriesLook(106, (int)TraceType.ttHorzLine, Color.Pink, 1, Color.Pink);

						// Upper Uncertainty Boundary
						MaxPlot1.S[108].YData = new double[101];
						for(i = 0; i <= 100; i++) MaxPlot1.S[108].YData[i] = MaxPlot1.S[197].YData[i];
						DravevexCalculations.SubUncertainty(MaxPlot1.S[108].YData, Stability.UncertainWidth, Stability.UncertainDepth, Math.Min(Tool.CutLength, Cut.LimitDepth));
						MaxPlot1.SetSeriesName(108, "Upper Uncertainty Limit");
						MaxPlot1.SetSeriesLook(108, (int)TraceType.ttUpperLine, Color.Pink, 1, Color.Pink);
	
						MaxPlot1.GraphAddSeries(0, 197, true, 0);
					}
					if(Cut.RenteroDownBestSS > 0) MaxPlot1.GraphAddSeries(1, 198, true, 0);
					if(Cut.RenteroDownWorstDepth != null) {
						MaxPlot1.SetSeriesName(199, "Downmilling Worst");
						MaxPlot1.SetSeriesLook(199, 0, Color.Red, 3, Color.Red);
						MaxPlot1.SetSeriesData(199, null, Cut.RenteroDownWorstDepth, 0, 0, 1, 1);

						// Lower Uncertainty Boundary
						MaxPlot1.S[107].YData = new double[101];
						for(i = 0; i <= 100; i++) MaxPlot1.S[107].YData[i] = MaxPlot1.S[199].YData[i];
						DravevexCalculations.AddUncertainty(MaxPlot1.S[107].YData, Stability.UncertainWidth, Stability.UncertainDepth, Math.Min(Tool.CutLength, Cut.LimitDepth));
						MaxPlot1.SetSeriesName(107, "Lower Uncertainty Limit");
						MaxPlot1.SetSeriesLook(107, (int)TraceType.ttHorzLine, Color.Pink, 1, Color.Pink);

						// Upper Uncertainty Boundary
						MaxPlot1.S[109].YData = new double[101];
						for(i = 0; i <= 100; i++) MaxPlot1.S[109].YData[i] = MaxPlot1.S[199].YData[i];
						DravevexCalculations.SubUncertainty(MaxPlot1.S[109].YData, Stability.UncertainWidth, Stability.UncertainDepth, Math.Min(Tool.CutLength, Cut.LimitDepth));
						MaxPlot1.SetSeriesName(109, "Upper Uncertainty Limit");
						MaxPlot1.SetSeriesLook(109, (int)TraceType.ttUpperLine, Color.Pink, 1, Color.Pink);
	
						MaxPlot1.GraphAddSeries(1, 199, true, 0);
					}
					// For plot 55 only, the limit lines go on both graphs.
					if(MaxPlot1.S[56].YData != null) {
						MaxPlot1.GraphAddSeries(0, 56, true, 0);
						MaxPlot1.GraphAddSeries(1, 56, true, 0);
					}
					if(MaxPlot1.S[59].YData != null) {
						MaxPlot1.GraphAddSeries(0, 59, true, 0);
						MaxPlot1.GraphAddSeries(1, 59, true, 0);
					}
					if(MaxPlot1.S[65].YData != null) {
						MaxPlot1.GraphAddSeries(0, 65, true, 0);
						MaxPlot1.GraphAddSeries(1, 65, true, 0);
					}
					if(MaxPlot1.S[85].YData != null) {
						MaxPlot1.GraphAddSeries(0, 85, true, 0);
						MaxPlot1.GraphAddSeries(1, 85, true, 0);
					}
					if(MaxPlot1.S[88].YData != null) {
						MaxPlot1.GraphAddSeries(0, 88, true, 0);
						MaxPlot1.GraphAddSeries(1, 88, true, 0);
					}
				}
				// Single-speed mode uses 110 (up) and 111 (down) with bands 112..115. The sweep
				// modes below reuse 110..191 for 41 curves per side.
				if(RenteroTab.rbSingle.Checked) {
					MaxPlot1.SetSeriesName(110, "Speed = " + Cut.SpindleSpeed.ToString());
					MaxPlot1.SetSeriesLook(110, 0, Color.Blue, 3, Color.Blue);
					MaxPlot1.SetSeriesName(111, "Speed = " + Cut.SpindleSpeed.ToString());
					MaxPlot1.SetSeriesLook(111, 0, Color.Blue, 3, Color.Blue);

					// Add uncertainty lines
					MaxPlot1.S[112].YData = new double[101];
					for(i = 0; i <= 100; i++) MaxPlot1.S[112].YData[i] = MaxPlot1.S[110].YData[i];
					DravevexCalculations.AddUncertainty(MaxPlot1.S[112].YData, Stability.UncertainWidth, Stability.UncertainDepth, Math.Min(Tool.CutLength, Cut.LimitDepth));
					MaxPlot1.SetSeriesName(112, "Speed = " + Cut.SpindleSpeed.ToString() + " Lower Uncertainty Limit");
					MaxPlot1.SetSeriesLook(112, (int)TraceType.ttHorzLine, Color.LightBlue, 1, Color.LightBlue);

					MaxPlot1.S[114].YData = new double[101];
					for(i = 0; i <= 100; i++) MaxPlot1.S[114].YData[i] = MaxPlot1.S[110].YData[i];
					DravevexCalculations.SubUncertainty(MaxPlot1.S[114].YData, Stability.UncertainWidth, Stability.UncertainDepth, Math.Min(Tool.CutLength, Cut.LimitDepth));
					MaxPlot1.SetSeriesName(114, "Speed = " + Cut.SpindleSpeed.ToString() + " Upper Uncertainty Limit");
					MaxPlot1.SetSeriesLook(114, (int)TraceType.ttUpperLine, Color.LightBlue, 1, Color.LightBlue);

					MaxPlot1.S[113].YData = new double[101];
					for(i = 0; i <= 100; i++) MaxPlot1.S[113].YData[i] = MaxPlot1.S[111].YData[i];
					DravevexCalculations.AddUncertainty(MaxPlot1.S[113].YData, Stability.UncertainWidth, Stability.UncertainDepth, Math.Min(Tool.CutLength, Cut.LimitDepth));
					MaxPlot1.SetSeriesName(113, "Speed = " + Cut.SpindleSpeed.ToString() + " Lower Uncertainty Limit");
					MaxPlot1.SetSeriesLook(113, (int)TraceType.ttHorzLine, Color.LightBlue, 1, Color.LightBlue);

					MaxPlot1.S[115].YData = new double[101];
					for(i = 0; i <= 100; i++) MaxPlot1.S[115].YData[i] = MaxPlot1.S[111].YData[i];
					DravevexCalculations.SubUncertainty(MaxPlot1.S[115].YData, Stability.UncertainWidth, Stability.UncertainDepth, Math.Min(Tool.CutLength, Cut.LimitDepth));
					MaxPlot1.SetSeriesName(115, "Speed = " + Cut.SpindleSpeed.ToString() + " Upper Uncertainty Limit");
					MaxPlot1.SetSeriesLook(115, (int)TraceType.ttUpperLine, Color.LightBlue, 1, Color.LightBlue);


					MaxPlot1.GraphAddSeries(0, 110, true, 0);
					MaxPlot1.GraphAddSeries(0, 114, true, 0);
					MaxPlot1.GraphAddSeries(0, 112, true, 0);

					MaxPlot1.GraphAddSeries(1, 111, true, 0);
					MaxPlot1.GraphAddSeries(1, 115, true, 0);
					MaxPlot1.GraphAddSeries(1, 113, true, 0);
				}
				if(Cut.RenteroSweepSS == 1) {
					for(i = 0; i <= 40; i++) {
						// Speed is interpolated across 41 steps. Example: 1000 to 5000 rpm at i =
						// 20 gives 3000.
						MaxPlot1.SetSeriesName(110 + (i * 2), string.Format("Speed = {0:F0}", (Cut.RenteroSweepSS1 + ((Cut.RenteroSweepSS2 - Cut.RenteroSweepSS1) * (i / 40.0)))));
						// The colour runs from red at i = 0 (255,0,0) to blue at i = 40 (0,0,255).
						MaxPlot1.SetSeriesLook(110 + (i * 2), 0, Color.FromArgb((int)((40 - i) * 0.025 * 255), 0, (int)(i * 0.025 * 255)), 1, Color.Blue);
						MaxPlot1.SetSeriesName(111 + (i * 2), string.Format("Speed = {0:F0}", (Cut.RenteroSweepSS1 + ((Cut.RenteroSweepSS2 - Cut.RenteroSweepSS1) * (i / 40.0)))));
						MaxPlot1.SetSeriesLook(111 + (i * 2), 0, Color.FromArgb((int)((40 - i) * 0.025 * 255), 0, (int)(i * 0.025 * 255)), 1, Color.Blue);
						MaxPlot1.GraphAddSeries(0, 110 + (i * 2), true, 0);
						MaxPlot1.GraphAddSeries(1, 111 + (i * 2), true, 0);
					}
				}
				if(Cut.RenteroSweepChip == 1) {
					for(i = 0; i <= 40; i++) {
						// Shows chip loads from 0 to the full value in 40 steps. Example: 0.1 mm
						// at i = 20 gives 0.050 mm.
						MaxPlot1.SetSeriesName(110 + (i * 2), string.Format("ChipLoad={0:F3}mm", (Cut.ChipLoad * i * 1000 / 40.0)));
						MaxPlot1.SetSeriesLook(110 + (i * 2), 0, Color.FromArgb((int)((40 - i) * 0.025 * 255), 0, (int)(i * 0.025 * 255)), 1, Color.Blue);
						MaxPlot1.SetSeriesName(111 + (i * 2), string.Format("ChipLoad={0:F3}mm", (Cut.ChipLoad * i * 1000 / 40.0)));
						MaxPlot1.SetSeriesLook(111 + (i * 2), 0, Color.FromArgb((int)((40 - i) * 0.025 * 255), 0, (int)(i * 0.025 * 255)), 1, Color.Blue);
						MaxPlot1.GraphAddSeries(0, 110 + (i * 2), true, 0);
						MaxPlot1.GraphAddSeries(1, 111 + (i * 2), true, 0);
					}
				}
				// Example: a sweep from 0 to 90 degrees at i = 10 gives Direction=22.50deg.
				if(Cut.RenteroSweepDir == 1) {
					for(i = 0; i <= 40; i++) {
						MaxPlot1.SetSeriesName(110 + (i * 2), string.Format("Direction={0:F2}deg", (Cut.RenteroSweepDir1 + ((Cut.RenteroSweepDir2 - Cut.RenteroSweepDir1) * (i / 40.0)))));
						MaxPlot1.SetSeriesLook(110 + (i * 2), 0, Color.FromArgb((int)((40 - i) * 0.025 * 255), 0, (int)(i * 0.025 * 255)), 1, Color.Blue);
						MaxPlot1.SetSeriesName(111 + (i * 2), string.Format("Direction={0:F2}deg", (Cut.RenteroSweepDir1 + ((Cut.RenteroSweepDir2 - Cut.RenteroSweepDir1) * (i / 40.0)))));
						MaxPlot1.SetSeriesLook(111 + (i * 2), 0, Color.FromArgb((int)((40 - i) * 0.025 * 255), 0, (int)(i * 0.025 * 255)), 1, Color.Blue);
						MaxPlot1.GraphAddSeries(0, 110 + (i * 2), true, 0);
						MaxPlot1.GraphAddSeries(1, 111 + (i * 2), true, 0);
					}
				}
				if(NewPlot == 55) {
					if(Cut.RenteroUpWorstDepth != null) {
						MaxPlot1.GraphAddSeries(0, 108, true, 0);	    // Upper Worst Up - Uncertainty Limits
						MaxPlot1.GraphAddSeries(0, 106, true, 0);	    // Lower Worst Up - Uncertainty Limits
					}
					if(Cut.RenteroDownWorstDepth != null) {
						MaxPlot1.GraphAddSeries(1, 109, true, 0);	    // Upper Worst Down - Uncertainty Limits
						MaxPlot1.GraphAddSeries(1, 107, true, 0);	    // Lower Worst Down - Uncertainty Limits
					}
				}
				// Scales apply to every Rentero series at once, showing metres as mm. The fixed
				// series are simply reassigned on each of the 41 passes.
				if(Prefs.MetricUnits == 1) {
					for(i = 0; i <= 40; i++) {
						MaxPlot1.S[110 + (i * 2)].YScale = 1000;		// Speed = ...
						MaxPlot1.S[111 + (i * 2)].YScale = 1000;		// Speed = ...
						MaxPlot1.S[56].YScale = 1000;		// Power limit
						MaxPlot1.S[59].YScale = 1000;		// Flute length
						MaxPlot1.S[65].YScale = 1000;		// Interface limit
						MaxPlot1.S[85].YScale = 1000;		// Holder Bending
						MaxPlot1.S[88].YScale = 1000;		// Spindle Bending
						MaxPlot1.S[106].YScale = 1000;		// Lower Worst Up - Uncertainty Limits
						MaxPlot1.S[107].YScale = 1000;		// Lower Worst Down - Uncertainty Limits
						MaxPlot1.S[108].YScale = 1000;		// Upper Worst Up - Uncertainty Limits
						MaxPlot1.S[109].YScale = 1000;		// Upper Worst Down - Uncertainty Limits
						MaxPlot1.S[196].YScale = 1000;		// Upmilling Best
						MaxPlot1.S[197].YScale = 1000;		// Upmilling Worst
						MaxPlot1.S[198].YScale = 1000;		// Downmilling Best
						MaxPlot1.S[199].YScale = 1000;		// Downmilling Worst
					}
				} else {
					for(i = 0; i <= 40; i++) {
						// 39.37007874015748 converts metres to inches.
						MaxPlot1.S[110 + (i * 2)].YScale = 39.37007874015748;		// Speed = ...
						MaxPlot1.S[111 + (i * 2)].YScale = 39.37007874015748;		// Speed = ...
						MaxPlot1.S[56].YScale = 39.37007874015748;		// Power limit
						MaxPlot1.S[59].YScale = 39.37007874015748;		// Flute length
						MaxPlot1.S[65].YScale = 39.37007874015748;		// Interface limit
						MaxPlot1.S[85].YScale = 39.37007874015748;		// Holder Bending
						MaxPlot1.S[88].YScale = 39.37007874015748;		// Spindle Bending
						MaxPlot1.S[106].YScale = 39.37007874015748;		// Lower Worst Up - Uncertainty Limits
						MaxPlot1.S[107].YScale = 39.37007874015748;		// Lower Worst Down - Uncertainty Limits
						MaxPlot1.S[108].YScale = 39.37007874015748;		// Upper Worst Up - Uncertainty Limits
						MaxPlot1.S[109].YScale = 39.37007874015748;		// Upper Worst Down - Uncertainty Limits
						MaxPlot1.S[196].YScale = 39.37007874015748;		// Upmilling Best
						MaxPlot1.S[197].YScale = 39.37007874015748;		// Upmilling Worst
						MaxPlot1.S[198].YScale = 39.37007874015748;		// Downmilling Best
						MaxPlot1.S[199].YScale = 39.37007874015748;		// Downmilling Worst
					}
				}
				MaxPlot1.GraphComputeRange(0, out Range1, 1.0, 100000);
				MaxPlot1.GraphComputeRange(1, out Range2, 1.0, 100000);
				// Plot 55 tops out at Cut.LimitDepth in display units, so 0.02 m shows as 20 mm.
				// Plot 56 adds 10% headroom.
				if(NewPlot == 55) {
					if(Prefs.MetricUnits == 1) {
						Range1.YMax = Cut.LimitDepth * 1000;
						Range2.YMax = Cut.LimitDepth * 1000;
					} else {
						Range1.YMax = Cut.LimitDepth * ENGLISH_LENGTH;
						Range2.YMax = Cut.LimitDepth * ENGLISH_LENGTH;
					}
				} else {
					Range1.YMax = Range1.YMax * 1.1;
					Range2.YMax = Range2.YMax * 1.1;
				}
				Range1.YMin = 0;
				Range1.YDivs = 5;
				Range2.YMin = 0;
				Range2.YDivs = 5;
				RenteroWrite();
			}
			#endregion

			#region Plot 72-73
			// Show Heat Map Plot for Modes
			if((NewPlot == 72) || (NewPlot == 73)) {
				// Per direction, the current file goes in seriesStart (150, 175 or 200), compare
				// files in seriesStart + 1..j, and the per-mode bars from seriesStart + 75.
				int seriesStart = 150;
				int axis_count = 1;
				int seriesCount, MCount;
				ModeShape[] Fitted = null;
				ModeShape[] CompareFitted = null;

				MaxPlotSeries Coh = new MaxPlotSeries();
				MaxPlotSeries FrfMag = new MaxPlotSeries();

				// Z modes alone are enough to open three graphs, even when Y is null.
				if(Modes.YModes != null) axis_count = 2;
				if(Modes.ZModes != null) axis_count = 3;
				MaxPlot1.SetGraphCount(axis_count);
				// seriesCount here is the direction index, 0..axis_count-1, and also the graph
				// number.
				for(seriesCount = 0; seriesCount < axis_count; seriesCount++) {
					Fitted = null;
					double sizeMax = 0;
					double sizeMin = 1e50;

					switch(seriesCount) {
						case 0:
							MaxPlot1.G[seriesCount].Title = "Modal Frequency Heat Map (X-Direction)";
							if(Modes.XModes != null) Fitted = Modes.XModes;
							seriesStart = 150;
							break;
						case 1:
							MaxPlot1.G[seriesCount].Title = "Modal Frequency Heat Map (Y-Direction)";
							if(Modes.YModes != null) Fitted = Modes.YModes;
							seriesStart = 175;
							break;
						case 2:
							MaxPlot1.G[seriesCount].Title = "Modal Frequency Heat Map (Z-Direction)";
							if(Modes.ZModes != null) Fitted = Modes.ZModes;
							seriesStart = 200;
							break;
					}
					MaxPlot1.G[seriesCount].YTitle = "Frequency, Hz";
					MaxPlot1.G[seriesCount].XTitle = "Mode Number";
					MaxPlot1.G[seriesCount].XAxisFormat = 1;

					// Decide if normalized or not
					if(TrendPlotsNormalized == 1) {
						MaxPlot1.G[seriesCount].Title = MaxPlot1.G[seriesCount].Title + ", Normalized)";
					} else {
						MaxPlot1.G[seriesCount].Title = MaxPlot1.G[seriesCount].Title + ")";
					}

					if(NewPlot == 73) {
						// Plot 73 swaps the title word Frequency for Magnitude and shows
						// flexibility units.
						MaxPlot1.G[seriesCount].Title = MaxPlot1.G[seriesCount].Title.Replace("Frequency", "Magnitude");
						if(Prefs.MetricUnits == 0) {
							MaxPlot1.G[seriesCount].YTitle = "Flexibility, in/lbf";
						} else {
							MaxPlot1.G[seriesCount].YTitle = "Flexibility, m/N";
						}
					}

					// A direction with no fitted modes still gets titles and a range, but no
					// series.
					MCount = 0;
					if(Fitted != null) MCount = Fitted.Length;
					if(MCount > 0) {
						double[] XData = new double[MCount];
						double[] HeatData = new double[MCount];
						for(i = 0; i < MCount; i++) {
							// The direction's flexibility series (13+2*dir) is set to scale 1 so
							// GetMagnitude reads m/N. The imperial conversion is then applied by
							// hand.
							MaxPlot1.S[(seriesCount * 2) + 13].YScale = 1.0;
							if(NewPlot == 72) {
								// Plot 72 plots mode frequencies and colours the bars by
								// flexibility, while plot 73 plots the flexibility itself.
								XData[i] = Fitted[i].Frequency;
								HeatData[i] = GetMagnitude(Fitted[i].Frequency, MaxPlot1.S[(seriesCount * 2) + 13]);
								if(Prefs.MetricUnits != 1) {
									// Converts m/N to in/lbf: ENGLISH_LENGTH in per metre times
									// 4.4482204893932185 N per lbf.
									HeatData[i] = HeatData[i] * ENGLISH_LENGTH * Units.lbfToN;
								}
							} else {
								XData[i] = GetMagnitude(Fitted[i].Frequency, MaxPlot1.S[(seriesCount * 2) + 13]);
								if(Prefs.MetricUnits != 1) {
									XData[i] = XData[i] * ENGLISH_LENGTH * Units.lbfToN;
								}
								HeatData[i] = GetMagnitude(Fitted[i].Frequency, MaxPlot1.S[(seriesCount * 2) + 13]);
								if(Prefs.MetricUnits != 1) {
									HeatData[i] = HeatData[i] * ENGLISH_LENGTH * Units.lbfToN;
								}
							}
							// sizeMin and sizeMax track each direction's heat range for the bar
							// colours.
							if(HeatData[i] > sizeMax) sizeMax = HeatData[i];
							if(HeatData[i] < sizeMin) sizeMin = HeatData[i];
						}
						MaxPlot1.SetSeriesName(seriesStart, "Current File");
						// XData is passed as the Y array, so mode number runs along X.
						MaxPlot1.SetSeriesData(seriesStart, null, XData, 1, 0, 1, 1);
						MaxPlot1.SetSeriesLook(seriesStart, 7, SeriesColor(0), 2, Color.Blue);
						MaxPlot1.GraphAddSeries(seriesCount, seriesStart, true, 0);

						// Comparison Files
						CompareCh = new DravevexChannel[6];
						j = 0;
						for(axis = 1; axis < 20; axis++)  // For each DataSet Child Node
						{
							// A compare slot counts only when it is enabled and has a name.
							if((P.CompareEnable[axis] == 1) && (P.CompareFile[axis].Length > 0)) {
								// A non-zero return means the compare file failed to load, and it
								// is skipped.
								if(LoadCompareFile(GetCompareFileName(P.CompareFile[axis])) == 0) // non-zero indicates file load failed
								{
									CompareFitted = null;
									XData = new System.Double[MCount];
									switch(seriesCount) {
										case 0:
											// A compare file counts only if it has the same number
											// of modes in that direction, so index i refers to the
											// same mode.
											if((CompareModes.XModes != null) && (Modes.XModes != null) && (CompareModes.XModes.Length == Modes.XModes.Length)) CompareFitted = CompareModes.XModes;
											// Compare flexibility comes from CalcCoherence on
											// compare channel 0..2 into the local Coh and FrfMag.
											// Only FrfMag is read afterwards.
											DravevexCalculations.CalcCoherence(0, CompareCh[0], CompareData, Coh, FrfMag);
											break;
										case 1:
											if((CompareModes.YModes != null) && (Modes.YModes != null) && (CompareModes.YModes.Length == Modes.YModes.Length)) CompareFitted = CompareModes.YModes;
											DravevexCalculations.CalcCoherence(1, CompareCh[1], CompareData, Coh, FrfMag);
											break;
										case 2:
											if((CompareModes.ZModes != null) && (Modes.ZModes != null) && (CompareModes.ZModes.Length == Modes.ZModes.Length)) CompareFitted = CompareModes.ZModes;
											DravevexCalculations.CalcCoherence(2, CompareCh[2], CompareData, Coh, FrfMag);
											break;
									}
									if(CompareFitted != null) {
										j++;
										FrfMag.YScale = 1.0;
										for(i = 0; i < CompareFitted.Length; i++) {
											if(NewPlot == 72) {
												XData[i] = CompareFitted[i].Frequency;
											} else {
												// Plot 73 reads the compare FRF at the current
												// file's mode frequencies, not at the compare file's
												// own.
												XData[i] = GetMagnitude(Fitted[i].Frequency, FrfMag);
												if(Prefs.MetricUnits != 1) {
													XData[i] = XData[i] * ENGLISH_LENGTH * Units.lbfToN;
												}
											}
										}
										MaxPlot1.SetSeriesName(seriesStart + j, "File: " + P.CompareFile[axis]);
										MaxPlot1.SetSeriesData(seriesStart + j, null, XData, 1, 0, 1, 1);
										MaxPlot1.SetSeriesLook(seriesStart + j, 7, SeriesColor(j), 2, Color.Blue);
										MaxPlot1.GraphAddSeries(seriesCount, seriesStart + j, true, 0);
									}
								}
							}
						}
						XOut = new double[4];
						YOut = new double[4];
						for(i = 0; i < MCount; i++) {
							if(TrendPlotsNormalized == 1) {
								for(n = j; n >= 0; n--) {
									// Runs n from j down to 0 so that the current file (n = 0) is
									// divided by itself last. Dividing it first would turn the
									// divisor into 1.0, and every compare series would then stay
									// unnormalized.
									MaxPlot1.S[seriesStart + n].YData[i] = MaxPlot1.S[seriesStart + n].YData[i] / MaxPlot1.S[seriesStart].YData[i];
								}
							}
							double Mean = 0;
							// Mean and population standard deviation across the current file and
							// the j compare files.
							for(n = 0; n <= j; n++) Mean += MaxPlot1.S[seriesStart + n].YData[i];

							double iMean = Mean / (j + 1);
							Mean = 0;
							for(n = 0; n <= j; n++) Mean += Math.Pow((MaxPlot1.S[seriesStart + n].YData[i] - iMean), 2);

							double sd = Math.Pow(Mean / (j + 1), 0.5);
							// Each mode's band spans from i+0.5 to i+1.5, centred on mode number
							// i+1, and runs from mean-sd to mean+sd.
							XOut[0] = i + 0.5;
							XOut[1] = i + 0.5;
							XOut[2] = i + 1.5;
							XOut[3] = i + 1.5;
							YOut[0] = iMean - sd;
							YOut[1] = iMean + sd;
							YOut[2] = iMean - sd;
							YOut[3] = iMean + sd;
							// Bar names carry the current file's mode frequency, rounded to whole
							// hertz.
							MaxPlot1.SetSeriesName(seriesStart + 75 + i, "Mode " + (i + 1) + " (" + Fitted[i].Frequency.ToString("F0") + " Hz)");
							MaxPlot1.SetSeriesData(seriesStart + 75 + i, XOut, YOut, 0, 0, 1, 1);
							// The bar colour is interpolated between the smallest and largest heat
							// values of this direction.
							Color HColor = GetGradientColor(HeatData[i], sizeMin, sizeMax);
							MaxPlot1.SetSeriesLook(seriesStart + 75 + i, (int)TraceType.ttCenteredBar, HColor, 2, HColor);
							MaxPlot1.GraphAddSeries(seriesCount, seriesStart + 75 + i, true, 0);
						}
					} // End if MCount
					// These plots always set their own ranges here, so autoscale is forced off for
					// them.
					Plot[NewPlot].Autoscale = 0;
					// Each graph's X axis runs from 0 to one past its mode count, but never
					// narrower than the graph before. Example: 4 X modes give 0..5, and 2 Y modes
					// still get 0..5.
					if(seriesCount == 0) {
						MaxPlot1.GraphComputeRange(0, out Range1);
						Range1.XMin = 0;
						Range1.XMax = MCount + 1;
						Range1.XDivs = MCount + 1;
						// Leaves a 5% margin above and below the data.
						Range1.YMax = Range1.YMax * 1.05;
						Range1.YMin = Range1.YMin * 0.95;
						if(TrendPlotsNormalized == 1) {
							// Normalized values are ratios to the current file, so they are shown
							// from 0 to 2.
							Range1.YMax = 2.0;
							Range1.YMin = 0.0;
						}
						Range1.YDivs = 10;
						MaxPlot1.GraphSetRange(0, 0, Range1);
					}
					if(seriesCount == 1) {
						MaxPlot1.GraphComputeRange(1, out Range2);
						Range2.XMin = 0;
						Range2.XMax = System.Math.Max(MCount + 1, (int)Range1.XMax);
						Range2.XDivs = System.Math.Max(MCount + 1, (int)Range1.XMax);
						Range2.YMax = Range2.YMax * 1.05;
						Range2.YMin = Range2.YMin * 0.95;
						if(TrendPlotsNormalized == 1) {
							Range2.YMax = 2.0;
							Range2.YMin = 0.0;
						};
						Range2.YDivs = 10;
						MaxPlot1.GraphSetRange(1, 0, Range2);
					}
					if(seriesCount == 2) {
						RangeStruct Range4 = new RangeStruct();

						MaxPlot1.GraphComputeRange(2, out Range4);
						Range4.XMin = 0;
						Range4.XMax = System.Math.Max(MCount + 1, (int)Range2.XMax);
						Range4.XDivs = System.Math.Max(MCount + 1, (int)Range2.XMax);
						Range4.YMax = Range4.YMax * 1.05;
						Range4.YMin = Range4.YMin * 0.95;
						if(TrendPlotsNormalized == 1) {
							Range4.YMax = 2.0;
							Range4.YMin = 0.0;
						}
						Range4.YDivs = 10;
						MaxPlot1.GraphSetRange(2, 0, Range4);
					}
				}
			}
			#endregion

			#region Plot 57-59,68
			// Show Trend Plot for Modes
			if((NewPlot == 57) || (NewPlot == 58) || (NewPlot == 59) || (NewPlot == 68)) {
				// ysc scales graph 0 and ysc2 graph 1 when the trends are not normalized.
				double ysc = 1.0;
				double ysc2 = 1.0;

				// Calc number of measurements
				SSOffset = 1;
				// The count is the current file plus every enabled compare file with a name.
				// Example: two compare files give 3.
				for(i = 1; i < 20; i++) {
					if((P.CompareEnable[i] == 1) && (P.CompareFile[i].Length > 0)) {
						SSOffset++;
					}
				}
				// Only element 0, the current file, is filled in this method. XData2 and YData2
				// hold two points per measurement for the bands.
				double[] XData = new System.Double[SSOffset];
				double[] YData = new System.Double[SSOffset];
				double[] XData2 = new System.Double[SSOffset * 2];
				double[] YData2 = new System.Double[SSOffset * 2];
				double YMax;
				YMax = 0;
				if(NewPlot == 68) {
					MaxPlot1.SetGraphCount(2);
				} else {
					MaxPlot1.SetGraphCount(1);
				}

				// YMax holds the band's tolerance fraction: UncertainSpeed for frequency,
				// UncertainDepth for stiffness and UncertainResonance for damping.
				if((NewPlot == 57) || (NewPlot == 68)) {
					YMax = Stability.UncertainSpeed;
					MaxPlot1.G[0].Title = "Modal Frequency Trend";
					if(TrendPlotsNormalized == 1) {
						MaxPlot1.G[0].YTitle = "Frequency, (Normalized)";
					} else {
						MaxPlot1.G[0].YTitle = "Frequency, Hz";
					}
				}
				if(NewPlot == 58) {
					MaxPlot1.G[0].Title = "Modal Stiffness Trend";
					YMax = Stability.UncertainDepth;
					if(TrendPlotsNormalized == 1) {
						ysc = 1.0;
						MaxPlot1.G[0].YTitle = "Stiffness, (Normalized)";
					} else {
						if(Prefs.MetricUnits == 1) {
							ysc = 1.0;
							MaxPlot1.G[0].YTitle = "Stiffness, N/m";
						} else {
							ysc = 1.0 / 175.127;
							MaxPlot1.G[0].YTitle = "Stiffness, lb/in";
						}
					}
				}
				if(NewPlot == 59) {
					YMax = Stability.UncertainResonance;
					MaxPlot1.G[0].Title = "Modal Damping Trend";
					if(TrendPlotsNormalized == 1) {
						MaxPlot1.G[0].YTitle = "Damping, (Normalized)";
					} else {
						MaxPlot1.G[0].YTitle = "Damping, Percent";
					}
					// Damping is multiplied by 100 to show it as percent.
					ysc = 100;
				}
				if(NewPlot == 68) {
					MaxPlot1.G[1].Title = "Measured Magnitude Trend";

					if(TrendPlotsNormalized == 1) {
						ysc2 = 1.0;
						MaxPlot1.G[1].YTitle = "Flexibility, (Normalized)";
					} else {
						if(Prefs.MetricUnits == 1) {
							ysc2 = 1.0;
							MaxPlot1.G[1].YTitle = "Flexibility, m/N";
						} else {
							ysc2 = 175.127;
							MaxPlot1.G[1].YTitle = "Flexibility, in/lb";
						}
					}
				}
				// Measurement-number axes start at 1, and time-spaced axes at 0 hours.
				if(TrendPlotsTimeSpaced == 0) {
					MaxPlot1.G[0].XTitle = "Measurement Number";
					MaxPlot1.G[0].XAxisFormat = 1;
					XData[0] = 1;
					XData2[0] = 1;
					if(NewPlot == 68) {
						MaxPlot1.G[1].XTitle = "Measurement Number";
						MaxPlot1.G[1].XAxisFormat = 1;
					}
				} else {
					MaxPlot1.G[0].XTitle = "Time (Hours)";
					MaxPlot1.G[0].XAxisFormat = 0;
					XData[0] = 0;
					XData2[0] = 0;
					if(NewPlot == 68) {
						MaxPlot1.G[1].XTitle = "Time (Hours)";
						MaxPlot1.G[1].XAxisFormat = 0;
					}
				}
				// Series numbers start at 150 and grow by up to four per mode (value, magnitude,
				// two bands). MAXSERIES stops the allocation.
				int seriesStart = 150;
				for(axis = 0; axis < 3; axis++) {
					string tag = "?";
					ModeShape[] Fitted = null;
					switch(axis) {
						case 0:
							tag = "X";
							if(Modes.XModes != null) Fitted = Modes.XModes;
							else Fitted = null;
							break;
						case 1:
							tag = "Y";
							if(Modes.YModes != null) Fitted = Modes.YModes;
							else Fitted = null;
							break;
						case 2:
							tag = "Z";
							if(Modes.ZModes != null) Fitted = Modes.ZModes;
							else Fitted = null;
							break;
					}
					int seriesCount = 1;
					if(Fitted != null) {
						for(i = 0; i < Fitted.Length; i++) {
							if(seriesStart < MaxPlot1.MAXSERIES) {
								MaxPlot1.SetSeriesName(seriesStart, tag + " Mode #" + seriesCount.ToString() + " (" + Fitted[i].Frequency.ToString("F0") + " Hz)");
								if((NewPlot == 57) || (NewPlot == 68)) YData[0] = Fitted[i].Frequency;
								// Stiffness is plotted as an absolute value.
								if(NewPlot == 58) YData[0] = Math.Abs(Fitted[i].Stiffness);
								if(NewPlot == 59) YData[0] = Fitted[i].Damping;
								if(TrendPlotsNormalized == 1) {
									// Normalized data is scaled by 1/first value, so the current
									// file plots at 1.0.
									MaxPlot1.SetSeriesData(seriesStart, XData, YData, 0, 0, 1, 1 / YData[0]);
								} else {
									MaxPlot1.SetSeriesData(seriesStart, XData, YData, 0, 0, 1, ysc);
								}
								// Colours step per mode through SeriesColor, and the magnitude and
								// band series reuse the colour of their mode.
								MaxPlot1.SetSeriesLook(seriesStart, (int)TraceType.ttLine, SeriesColor(seriesCount - 1), 2, Color.Blue);
								MaxPlot1.GraphAddSeries(0, seriesStart, true, 0);
								seriesStart++;
								seriesCount++;
							}
							if((seriesStart < MaxPlot1.MAXSERIES) && (NewPlot == 68)) {
								MaxPlot1.SetSeriesName(seriesStart, tag + " Mode #" + (seriesCount - 1).ToString() + " (" + Fitted[i].Frequency.ToString("F0") + " Hz)");
								// Plot 68's second graph shows the flexibility at the mode
								// frequency, read from 13+2*axis.
								YData[0] = GetMagnitude(Fitted[i].Frequency, MaxPlot1.S[(axis * 2) + 13]);
								if(TrendPlotsNormalized == 1) {
									MaxPlot1.SetSeriesData(seriesStart, XData, YData, 0, 0, 1, 1 / YData[0]);
								} else {
									MaxPlot1.SetSeriesData(seriesStart, XData, YData, 0, 0, 1, ysc2);
								}
								MaxPlot1.SetSeriesLook(seriesStart, (int)TraceType.ttLine, SeriesColor(seriesCount - 2), 2, Color.Blue);
								MaxPlot1.GraphAddSeries(1, seriesStart, true, 0);
								seriesStart++;
							}
							if(seriesStart < MaxPlot1.MAXSERIES) {
								MaxPlot1.SetSeriesName(seriesStart, tag + " Mode #" + (seriesCount - 1).ToString() + " Tolerance Band");
								for(j = 0; j < YData.Length; j++) {
									// The tolerance band is ±YMax as a fraction. Example: 1000 Hz
									// with 0.05 gives 950 to 1050.
									YData2[j * 2] = YData[0] * (1 + YMax);
									YData2[(j * 2) + 1] = YData[0] * (1 - YMax);
								}
								if(TrendPlotsNormalized == 1) {
									MaxPlot1.SetSeriesData(seriesStart, XData2, YData2, 0, 0, 1, 1 / YData[0]);
									MaxPlot1.SetSeriesLook(seriesStart, (int)TraceType.ttVerticalBand, SeriesColor(seriesCount - 2), 1, SeriesColor(seriesCount - 2));
								} else {
									MaxPlot1.SetSeriesData(seriesStart, XData2, YData2, 0, 0, 1, ysc);
									MaxPlot1.SetSeriesLook(seriesStart, (int)TraceType.ttCenteredBar, SeriesColor(seriesCount - 2), 1, SeriesColor(seriesCount - 2));
								}
								// Bands are added with the flag false, unlike the value series.
								MaxPlot1.GraphAddSeries(0, seriesStart, false, 0);
								seriesStart++;
							}
							if((seriesStart < MaxPlot1.MAXSERIES) && (NewPlot == 68)) {
								MaxPlot1.SetSeriesName(seriesStart, tag + " Mode #" + (seriesCount - 1).ToString() + " Tolerance Band");
								for(j = 0; j < YData.Length; j++) {
									YData2[j * 2] = YData[0] * (1 + YMax);
									YData2[(j * 2) + 1] = YData[0] * (1 - YMax);
								}
								if(TrendPlotsNormalized == 1) {
									MaxPlot1.SetSeriesData(seriesStart, XData2, YData2, 0, 0, 1, 1 / YData[0]);
									MaxPlot1.SetSeriesLook(seriesStart, (int)TraceType.ttVerticalBand, SeriesColor(seriesCount - 2), 1, SeriesColor(seriesCount - 2));
								} else {
									MaxPlot1.SetSeriesData(seriesStart, XData2, YData2, 0, 0, 1, ysc2);
									MaxPlot1.SetSeriesLook(seriesStart, (int)TraceType.ttCenteredBar, SeriesColor(seriesCount - 2), 1, SeriesColor(seriesCount - 2));
								}
								MaxPlot1.GraphAddSeries(1, seriesStart, false, 0);
								seriesStart++;

							}
						}
					}
				}
				TrendPlot(NewPlot);

				// The same count as at the top, computed again for the X range.
				SSOffset = 1;
				for(i = 1; i < 20; i++) {
					if((P.CompareEnable[i] == 1) && (P.CompareFile[i].Length > 0)) {
						SSOffset++;
					}
				}

				Plot[NewPlot].Autoscale = 0;
				MaxPlot1.GraphComputeRange(0, out Range1);
				if(TrendPlotsTimeSpaced == 0) {
					Range1.XMin = 1;
					Range1.XMax = SSOffset;
					// One division per measurement. With a single measurement this is 0.
					Range1.XDivs = SSOffset - 1;
				} else {
					Range1.XDivs = 10;
				}
				Range1.YDivs = 10;
				if(TrendPlotsNormalized == 1) {
					Range1.YMin = 0.0;
					// Normalized trends show 0..3 in 12 divisions of 0.25.
					Range1.YMax = 3.0;
					Range1.YDivs = 12;
				}

				if(NewPlot == 68) {
					MaxPlot1.GraphComputeRange(1, out Range2);
					if(TrendPlotsTimeSpaced == 0) {
						Range2.XMin = 1;
						Range2.XMax = SSOffset;
						Range2.XDivs = SSOffset - 1;
					} else {
						Range2.XDivs = 10;
					}
					Range2.YDivs = 10;
					if(TrendPlotsNormalized == 1) {
						Range2.YMin = 0.0;
						Range2.YMax = 3.0;
						Range2.YDivs = 12;
					}
				}
			}
			#endregion

			#region Plot 62-64
			// Show Fus Plots
			if((NewPlot >= 62) && (NewPlot <= 64)) {
				// Two graphs, real and imaginary, with coupled and measured pairs overlaid.
				MaxPlot1.SetGraphCount(2);

				MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
				MaxPlot1.G[0].XTitle = "Frequency (Hz)";
				MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2);
				MaxPlot1.G[1].XTitle = "Frequency (Hz)";
				MaxPlot1.G[0].XAxisFormat = 0;
				MaxPlot1.G[1].XAxisFormat = 0;

				if(Prefs.MetricUnits == 1) {
					MaxPlot1.G[0].YTitle = "Real, m/N";
					MaxPlot1.G[1].YTitle = "Imaginary, m/N";
					YScale1 = 1.0;
					YScale2 = 1.0;
				} else {
					MaxPlot1.G[0].YTitle = "Real, in/lb";
					MaxPlot1.G[1].YTitle = "Imaginary, in/lb";
					YScale1 = 175.127;		// m/N -> in/lb
					YScale2 = 175.127;		// m/N -> in/lb
				}
				// Plot 62 shows coupled pair 68/69, plot 63 shows 70/71, and plot 64 both.
				// Measured pairs follow i - n: plot 63 pairs 70 with 0/1, and plot 64 pairs 68
				// with 0/1 and 70 with 2/3.
				n = 68;
				n2 = 71;
				if(NewPlot == 62) {
					n = 68;
					n2 = 69;
				} else if(NewPlot == 63) {
					n = 70;
					n2 = 71;
				}
				// Plot Fus for X, Y, Z in dir of tool only (0 and 1)
				for(i = n; i < n2; i+=2) {
					MaxPlot1.SetSeriesName(i, DravevexLabel.DataSeries(P.MachineType, i));
					MaxPlot1.SetSeriesLook(i, Prefs.PlotSeries[i].LineType,
						Prefs.PlotSeries[i].LineColor, Prefs.PlotSeries[i].LineThickness, Prefs.PlotSeries[i].FillColor);
					MaxPlot1.SetSeriesName(i + 1, DravevexLabel.DataSeries(P.MachineType, i + 1));
					MaxPlot1.SetSeriesLook(i + 1, Prefs.PlotSeries[i + 1].LineType,
						Prefs.PlotSeries[i + 1].LineColor, Prefs.PlotSeries[i + 1].LineThickness, Prefs.PlotSeries[i + 1].FillColor);
					MaxPlot1.GraphAddSeries(0, i, true, 0);
					MaxPlot1.GraphAddSeries(1, i + 1, true, 0);
					MaxPlot1.S[i].YScale = YScale1;
					MaxPlot1.S[i + 1].YScale = YScale2;

					// Plot Compliance for Work Systems
					MaxPlot1.SetSeriesName(i - n, DravevexLabel.DataSeries(P.MachineType, i - n));
					MaxPlot1.SetSeriesLook(i - n, Prefs.PlotSeries[i - n].LineType,
						Prefs.PlotSeries[i - n].LineColor, Prefs.PlotSeries[i - n].LineThickness, Prefs.PlotSeries[i - n].FillColor);
					MaxPlot1.SetSeriesName(i + 1 - n, DravevexLabel.DataSeries(P.MachineType, i + 1 - n));
					MaxPlot1.SetSeriesLook(i + 1 - n, Prefs.PlotSeries[i + 1 - n].LineType,
						Prefs.PlotSeries[i + 1 - n].LineColor, Prefs.PlotSeries[i + 1 - n].LineThickness, Prefs.PlotSeries[i + 1 - n].FillColor);
					MaxPlot1.GraphAddSeries(0, i - n, true, 0);
					MaxPlot1.GraphAddSeries(1, i + 1 - n, true, 0);
					MaxPlot1.S[i - n].YScale = YScale1;
					MaxPlot1.S[i + 1 - n].YScale = YScale2;
				}
				if(Plot[NewPlot].Autoscale == 0) {
					MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleToolMin, P.AutoScaleToolMax);
					MaxPlot1.GraphComputeRange(1, out Range2, P.AutoScaleToolMin, P.AutoScaleToolMax);
					FudgeRange(ref Range1);
					FudgeRange(ref Range2);
				};
			}
			#endregion

			#region Plot 65-67
			// Show Fus Plots
			if((NewPlot >= 65) && (NewPlot <= 67)) {
				MaxPlot1.SetGraphCount(2);

				MaxPlot1.G[0].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 1);
				MaxPlot1.G[0].XTitle = "Frequency (Hz)";
				MaxPlot1.G[1].Title = DravevexLabel.PlotTitle(P.MachineType, NewPlot, 2);
				MaxPlot1.G[1].XTitle = "Frequency (Hz)";
				MaxPlot1.G[0].XAxisFormat = 0;
				MaxPlot1.G[1].XAxisFormat = 0;

				if(Prefs.MetricUnits == 1) {
					MaxPlot1.G[0].YTitle = "Flexibility, m/N";
					YScale1 = 1.0;
				} else {
					MaxPlot1.G[0].YTitle = "Flexibility, in/lb";
					YScale1 = 175.127;		// m/N -> in/lb
				}
				MaxPlot1.G[1].YTitle = "Phase";
				YScale2 = 1.0;
				// Plot 65 builds 72/73 from 68/69, plot 66 builds 74/75 from 70/71, and plot 67
				// both. Measured pairs follow the same i - n rule as plots 62..64.
				n = 72;
				n2 = 75;
				if(NewPlot == 65) {
					n = 72;
					n2 = 73;
				} else if(NewPlot == 66) {
					n = 74;
					n2 = 75;
				}
				// Convert from Rect to Polar (Mag and Phase)
				for(i = n; i < n2; i+=2) {
					// Plots 65-67 derive magnitude/phase from the coupled real/imag pairs four
					// slots lower, 68..71, into 72..75. Example: slot 72 is built from 68/69.
					MaxPlot1.S[i].YData = new double[MaxPlot1.S[i - 4].YData.Length];
					MaxPlot1.S[i + 1].YData = new double[MaxPlot1.S[i - 4].YData.Length];
					MaxPlot1.S[i].XScale = MaxPlot1.S[i - 4].XScale;
					MaxPlot1.S[i + 1].XScale = MaxPlot1.S[i - 4].XScale;
					for(j = 0; j < MaxPlot1.S[i].YData.Length; j++) {
						a = MaxPlot1.S[i - 4].YData[j];
						b = MaxPlot1.S[(i - 4) + 1].YData[j];
						gain = System.Math.Sqrt((a * a) + (b * b));
						phase = System.Math.Atan2(b, a) * 180 / Math.PI;
						MaxPlot1.S[i].YData[j] = gain;
						MaxPlot1.S[i + 1].YData[j] = phase;
					};
					MaxPlot1.SetSeriesName(i, DravevexLabel.DataSeries(P.MachineType, i));
					MaxPlot1.SetSeriesLook(i, Prefs.PlotSeries[i].LineType,
						Prefs.PlotSeries[i].LineColor, Prefs.PlotSeries[i].LineThickness, Prefs.PlotSeries[i].FillColor);
					MaxPlot1.SetSeriesName(i + 1, DravevexLabel.DataSeries(P.MachineType, i + 1));
					MaxPlot1.SetSeriesLook(i + 1, Prefs.PlotSeries[i + 1].LineType,
						Prefs.PlotSeries[i + 1].LineColor, Prefs.PlotSeries[i + 1].LineThickness, Prefs.PlotSeries[i + 1].FillColor);
					MaxPlot1.GraphAddSeries(0, i, true, 0);
					MaxPlot1.GraphAddSeries(1, i + 1, true, 0);
					MaxPlot1.S[i].YScale = YScale1;
					MaxPlot1.S[i + 1].YScale = YScale2;

					// Plot Compliance for Work Systems
					MaxPlot1.SetSeriesName(i - n, DravevexLabel.DataSeries(P.MachineType, i - n));
					MaxPlot1.SetSeriesLook(i - n, Prefs.PlotSeries[i - n].LineType,
						Prefs.PlotSeries[i - n].LineColor, Prefs.PlotSeries[i - n].LineThickness, Prefs.PlotSeries[i - n].FillColor);
					MaxPlot1.SetSeriesName(i + 1 - n, DravevexLabel.DataSeries(P.MachineType, i + 1 - n));
					MaxPlot1.SetSeriesLook(i + 1 - n, Prefs.PlotSeries[i + 1 - n].LineType,
						Prefs.PlotSeries[i + 1 - n].LineColor, Prefs.PlotSeries[i + 1 - n].LineThickness, Prefs.PlotSeries[i + 1 - n].FillColor);
					MaxPlot1.GraphAddSeries(0, i - n, true, 0);
					MaxPlot1.GraphAddSeries(1, i + 1 - n, true, 0);
					MaxPlot1.S[i - n].YScale = YScale1;
					MaxPlot1.S[i + 1 - n].YScale = YScale2;
					// The matching work series (i-n, i-n+1) are converted to magnitude/phase in
					// place as well. Their lengths are taken to equal the coupled series length.
					for(j = 0; j < MaxPlot1.S[i].YData.Length; j++) {
						a = MaxPlot1.S[i - n].YData[j];
						b = MaxPlot1.S[(i - n) + 1].YData[j];
						gain = System.Math.Sqrt((a * a) + (b * b));
						phase = System.Math.Atan2(b, a) * 180 / Math.PI;
						MaxPlot1.S[i - n].YData[j] = gain;
						MaxPlot1.S[(i - n) + 1].YData[j] = phase;
					};
				}
				if(Plot[NewPlot].Autoscale == 0) {
					MaxPlot1.GraphComputeRange(0, out Range1, P.AutoScaleToolMin, P.AutoScaleToolMax);
					MaxPlot1.GraphComputeRange(1, out Range2, P.AutoScaleToolMin, P.AutoScaleToolMax);
					FudgeRange(ref Range1);
					// This phase axis is widened to ±360 degrees.
					Range2.YMax = 360;
					Range2.YMin = -360;
				}
			}
			#endregion

			#region Update Displayed Ranges
			// Autoscale 1 and 2 take the stored ranges. The right-hand graph uses the YR values.
			if((Plot[NewPlot].Autoscale == 1) || (Plot[NewPlot].Autoscale == 2)) {
				Range1.XMin = Plot[NewPlot].XMin;
				Range1.XMax = Plot[NewPlot].XMax;
				Range1.XDivs = Plot[NewPlot].XDivs;
				Range1.YMin = Plot[NewPlot].YMin;
				Range1.YMax = Plot[NewPlot].YMax;
				Range1.YDivs = Plot[NewPlot].YDivs;

				Range2.XMin = Plot[NewPlot].XMin;
				Range2.XMax = Plot[NewPlot].XMax;
				Range2.XDivs = Plot[NewPlot].XDivs;
				Range2.YMin = Plot[NewPlot].YRMin;
				Range2.YMax = Plot[NewPlot].YRMax;
				Range2.YDivs = Plot[NewPlot].YRDivs;
			}
			// KeepRange leaves graphs 0 and 1 as they are. Ranges applied directly above, such as
			// holemaking, heat-map and third-graph ranges, are not held back by it.
			if(!KeepRange) {
				MaxPlot1.GraphSetRange(0, 0, Range1);
				MaxPlot1.GraphSetRange(1, 0, Range2);
			}
			#endregion

			#region 25-27 Do Not Save
			// Plots 25-27 colour their series with SeriesColor rather than the style preferences,
			// so saving styles is disabled for them.
			if((NewPlot == 25) || (NewPlot == 26) || (NewPlot == 27)) {
				MaxPlot1.bnSaveStyles.Enabled = false;
				MaxPlot1.bnDefaultStyles.Enabled = false;
			} else {
				MaxPlot1.bnSaveStyles.Enabled = true;
				MaxPlot1.bnDefaultStyles.Enabled = true;
			}

			// Redraws once, after every series, scale and range is in place.
			MaxPlot1.RedrawAll(true);

			// Recorded last. On the next call, the manual-range save near the top writes the
			// on-screen range back into this plot's settings before the graphs are rebuilt.
			CurrentPlot = NewPlot;
			#endregion
		}
	}
}
