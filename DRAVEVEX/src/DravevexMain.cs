using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using SharpGL;
using MySql.Data.MySqlClient;
using Microsoft.Office.Interop.Excel;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Application = System.Windows.Forms.Application;
using System.Media;

namespace IxmeLia
{
	public partial class DRAVEVEX : System.Windows.Forms.Form
	{
		#region ***** Menu Events: Plots, Prefs, Comparing *****

		// ********** Menu Item Events ***************************************************************
		/// <summary>
		/// This is the main menu event where the show plot events are decided by sender.
		/// It is called by the menu bar and any pop up menus.
		/// For each menu change, the Global variable "CurrentPlot" is changed to reflect
		/// the last plot selected from the menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuPlot_Click(object sender, System.EventArgs e)
		{
			// The dashboard is hidden first and is shown again only by the dashboard item below.
			ucDashboard.Visible = false;

			// RI, CM, FP, MP, MPC, FPC, RIC and CalcRI/CalcMP items set ActiveChannel before
			// drawing so the plot picks that channel. Rel, Oriented, All and stability items leave
			// ActiveChannel as it was.
			if (sender == menuPlotRI1 || sender == Pop.menuPopRI1)
			{
				P.ActiveChannel = 0;
				ShowNewMaxPlot(0);
			}
			
			if (sender == menuPlotRI2 || sender == Pop.menuPopRI2)
			{
				P.ActiveChannel = 1;
				ShowNewMaxPlot(1);
			}
			
			if (sender == menuPlotRI3 || sender == Pop.menuPopRI3)
			{
				P.ActiveChannel = 2;
				ShowNewMaxPlot(2);
			}
			
			if (sender == menuPlotRI4 || sender == Pop.menuPopRI4)
			{
				P.ActiveChannel = 3;
				ShowNewMaxPlot(3);
			}
			
			if (sender == menuPlotRI5 || sender == Pop.menuPopRI5)
			{
				P.ActiveChannel = 4;
				ShowNewMaxPlot(4);
			}
			
			if (sender == menuPlotRI6 || sender == Pop.menuPopRI6)
			{
				P.ActiveChannel = 5;
				ShowNewMaxPlot(5);
			}
			
			if (sender == menuPlotCM1 || sender == Pop.menuPopCM1)
			{
				P.ActiveChannel = 0;
				ShowNewMaxPlot(6);
			}
			
			if (sender == menuPlotCM2 || sender == Pop.menuPopCM2)
			{
				P.ActiveChannel = 1;
				ShowNewMaxPlot(7);
			}
			
			if (sender == menuPlotCM3 || sender ==  Pop.menuPopCM3)
			{
				P.ActiveChannel = 2;
				ShowNewMaxPlot(8);
			}
			
			if (sender == menuPlotCM4 || sender == Pop.menuPopCM4)
			{
				P.ActiveChannel = 3;
				ShowNewMaxPlot(9);
			}
			
			if (sender == menuPlotCM5 || sender == Pop.menuPopCM5)
			{
				P.ActiveChannel = 4;
				ShowNewMaxPlot(10);
			}
			
			if (sender == menuPlotCM6 || sender == Pop.menuPopCM6)
			{
				P.ActiveChannel = 5;
				ShowNewMaxPlot(11);
			}
			
			if (sender == menuPlotRel1 || sender == Pop.menuPopRel1)
			{
				ShowNewMaxPlot(12);
			}
			
			if (sender == menuPlotRel2 || sender == Pop.menuPopRel2)
			{
				ShowNewMaxPlot(13);
			}
			
			if (sender == menuPlotRel3 || sender == Pop.menuPopRel3)
			{
				ShowNewMaxPlot(14);
			}
			
			if (sender == menuPlotRel4 || sender == Pop.menuPopRel4)
			{
				ShowNewMaxPlot(15);
			}
			
			if (sender == menuPlotRel5 || sender == Pop.menuPopRel5)
			{
				ShowNewMaxPlot(16);
			}
			
			if (sender == menuPlotRel6 || sender == Pop.menuPopRel6)
			{
				ShowNewMaxPlot(17);
			}
			
			if (sender == menuPlotOriented || sender == Pop.menuPopOriented)
			{
				ShowNewMaxPlot(18);
			}

			if (sender == menuPlotRIAll || sender == Pop.menuPopRIAll)
			{
				ShowNewMaxPlot(25);
			}
			
			if (sender == menuPlotCMAll || sender == Pop.menuPopCMAll)
			{
				ShowNewMaxPlot(26);
			}
			
			if (sender == menuPlotRelAll || sender == Pop.menuPopRelAll)
			{
				ShowNewMaxPlot(27);
			}

			// Stability plots 28, 29, 30, 60 and 61 also switch the right-hand tab to the DOC
			// stability tab.
			if (sender == menuPlotDOC || sender == Pop.menuPopDOC || sender == MaxPlot1.bnMain6)
			{
				ShowNewMaxPlot(28);
                MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabStabilityDOC;
            }
			
			if (sender == menuPlotDashboard || sender == Pop.menuPopDashboard)
			{
				ucDashboard.Visible = true;
                ShowNewMaxPlot(28);
                MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabStabilityDOC;
            }
			
			if (sender == menuPlotPower || sender == Pop.menuPopPower)
			{
				ShowNewMaxPlot(29);
                MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabStabilityDOC;
            }

			if (sender == menuPlotArea || sender == Pop.menuPopArea)
			{
				ShowNewMaxPlot(60);
                MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabStabilityDOC;
            }
			
			if (sender == menuPlotFeedrate || sender == Pop.menuPopFeedrate)
			{
				ShowNewMaxPlot(61);
                MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabStabilityDOC;
            }

			if (sender == menuPlotMRR || sender == Pop.menuPopMRR)
			{
				ShowNewMaxPlot(30);
                MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabStabilityDOC;
            }
			
			if (sender == menuPlot3D || sender == Pop.menuPop3D)
			{
				// The lobing data is prepared through plot 28 before the 3D dialog opens. The
				// dialog is disposed after it closes and a new instance is made for the next use.
				NeedToCalcLobes = true;		// so each new instance gets the lobes
				ShowNewMaxPlot(28);
				Show3D.WriteToBoxes();
				Show3D.ShowDialog();
				Show3D.Dispose();
				Show3D = new IxmeLiaLobing3D();
			}
			
			if (sender == menuPlotFP1)
			{
				P.ActiveChannel = 0;
				ShowNewMaxPlot(31);
			}
			
			if (sender == menuPlotFP2)
			{
				P.ActiveChannel = 1;
				ShowNewMaxPlot(32);
			}
			
			if (sender == menuPlotFP3)
			{
				P.ActiveChannel = 2;
				ShowNewMaxPlot(33);
			}
			
			if (sender == menuPlotFP4)
			{
				P.ActiveChannel = 3;
				ShowNewMaxPlot(34);
			}
			
			if (sender == menuPlotFP5)
			{
				P.ActiveChannel = 4;
				ShowNewMaxPlot(35);
			}
			
			if (sender == menuPlotFP6)
			{
				P.ActiveChannel = 5;
				ShowNewMaxPlot(36);
			}
			
			if (sender == menuPlotMP1)
			{
				P.ActiveChannel = 0;
				ShowNewMaxPlot(37);
			}
			
			if (sender == menuPlotMP2)
			{
				P.ActiveChannel = 1;
				ShowNewMaxPlot(38);
			}
			
			if (sender == menuPlotMP3)
			{
				P.ActiveChannel = 2;
				ShowNewMaxPlot(39);
			}
			
			if (sender == menuPlotMP4)
			{
				P.ActiveChannel = 3;
				ShowNewMaxPlot(40);
			}
			
			if (sender == menuPlotMP5)
			{
				P.ActiveChannel = 4;
				ShowNewMaxPlot(41);
			}
			
			if (sender == menuPlotMP6)
			{
				P.ActiveChannel = 5;
				ShowNewMaxPlot(42);
			}
			
			if (sender == menuPlotMPC1)
			{
				P.ActiveChannel = 0;
				ShowNewMaxPlot(43);
			}
			
			if (sender == menuPlotMPC2)
			{
				P.ActiveChannel = 1;
				ShowNewMaxPlot(44);
			}
			
			if (sender == menuPlotMPC3)
			{
				P.ActiveChannel = 2;
				ShowNewMaxPlot(45);
			}
			
			if (sender == menuPlotMPC4)
			{
				P.ActiveChannel = 3;
				ShowNewMaxPlot(46);
			}
			
			if (sender == menuPlotMPC5)
			{
				P.ActiveChannel = 4;
				ShowNewMaxPlot(47);
			}
			
			if (sender == menuPlotMPC6)
			{
				P.ActiveChannel = 5;
				ShowNewMaxPlot(48);
			}
			
			if (sender == menuPlotFPC1)
			{
				P.ActiveChannel = 0;
				ShowNewMaxPlot(49);
			}
			
			if (sender == menuPlotFPC2)
			{
				P.ActiveChannel = 1;
				ShowNewMaxPlot(50);
			}
			
			if (sender == menuPlotFPC3)
			{
				P.ActiveChannel = 2;
				ShowNewMaxPlot(51);
			}
			
			if (sender == menuPlotFPC4)
			{
				P.ActiveChannel = 3;
				ShowNewMaxPlot(52);
			}
			
			if (sender == menuPlotFPC5)
			{
				P.ActiveChannel = 4;
				ShowNewMaxPlot(53);
			}
			
			if (sender == menuPlotFPC6)
			{
				P.ActiveChannel = 5;
				ShowNewMaxPlot(54);
			}

			if (sender == menuPlotCalcRI1 || sender == Pop.menuPlotCalcRI1)
			{
				P.ActiveChannel = 0;
				ShowNewMaxPlot(62);
			}
			
			if (sender == menuPlotCalcRI2 || sender == Pop.menuPlotCalcRI2)
			{
				P.ActiveChannel = 1;
				ShowNewMaxPlot(63);
			}
			
			if (sender == menuPlotCalcRIAll || sender == Pop.menuPlotCalcRIAll)
			{
				ShowNewMaxPlot(64);
			}

			if (sender == menuPlotCalcMP1 || sender == Pop.menuPlotCalcMP1)
			{
				P.ActiveChannel = 0;
				ShowNewMaxPlot(65);
			}
			
			if (sender == menuPlotCalcMP2 || sender == Pop.menuPlotCalcMP2)
			{
				P.ActiveChannel = 1;
				ShowNewMaxPlot(66);
			}
			
			if (sender == menuPlotCalcMPAll || sender == Pop.menuPlotCalcMPAll)
			{
				ShowNewMaxPlot(67);
			}

			// Set menus to show plot RIC of each channel of collet
			if (sender == menuPlotRIC1)
			{
				P.ActiveChannel = 0;
				ShowNewMaxPlot(74);
			}
			
			if (sender == menuPlotRIC2)
			{
				P.ActiveChannel = 1;
				ShowNewMaxPlot(75);
			}
			
			if (sender == menuPlotRIC3)
			{
				P.ActiveChannel = 2;
				ShowNewMaxPlot(76);
			}
			
			if (sender == menuPlotRIC4)
			{
				P.ActiveChannel = 3;
				ShowNewMaxPlot(77);
			}
			
			if (sender == menuPlotRIC5)
			{
				P.ActiveChannel = 4;
				ShowNewMaxPlot(78);
			}
			
			if (sender == menuPlotRIC6)
			{
				P.ActiveChannel = 5;
				ShowNewMaxPlot(79);
			}
		}

		/// <summary>
		/// The user can take the current channels and change the lines style and set
		/// this line styles to all other channels.  For instance, a thick red dashed
		/// line on a plot for SN1703's channel 1 will show the same thick red dashed line
		/// for all other collets of the current type when that plot type is shown, unless
		/// it is a plot type that is specific to a certain channel.  All line styles are
		/// saved including the line type, line color, line width and fill color.  This
		/// event is called form the save plot line styles button on the plot window.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bnSaveStyles_Click(object sender, System.EventArgs e)
		{
			int i;
			int n;
			
			// Plot numbers above 30 and the three "All" overlays 25-27 have no slot in the saved
			// style tables. They are refused here before any indexing.
			if (CurrentPlot < 0 || CurrentPlot > 30 || CurrentPlot == 25 || CurrentPlot == 26 ||CurrentPlot == 27)
			{
				// These are plots that can't be saved
				MessageBox.Show("The line styles for this plot can not be saved.",
							"Save Styles Error",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;
			}

			// A plot has at most two graphs. G may be null or shorter than two, so each graph is
			// checked before use.
			for (int g=0; g<2; g++) 
			{
				if (MaxPlot1.G != null && MaxPlot1.G.Length > g)	// The need to check this is a Pascal anomaly
				{
					// Loop on all possible series (2 in a graph) of the current graph and determine if it is used
					for (n=0; n<MaxPlot1.G[g].Ser.Length; n++) 
					{
						// Only slots 0 to 199 of G[g].Ser are treated as series that map onto
						// saved styles. The upper bound is tested on graph 0 even when g is 1, so
						// graph 1 entries are filtered by graph 0's value at the same slot.
						if (MaxPlot1.G[g].Ser[n] >= 0 && MaxPlot1.G[0].Ser[n] < 200) 
						{
							// This is a used alternate series, get its alternate series plot
							i = MaxPlot1.G[g].Ser[n];
			
							// The bound excludes Length itself, so only indexes inside
							// PlotSeries pass this test.
							if (i >= 0  && i < Prefs.PlotSeries.Length ) 
							{
								int j = i;
								// While a compare plot is shown, channels share one style per
								// series pair. Indexes 0-11 fold onto 0 or 1, 12-23 onto 12 or 13,
								// and 24-35 onto 24 or 25 by odd/even. For example, series 7 saves
								// into slot 1 and series 18 into slot 12.
								if (ShowingComparePlot == 1 && i >= 0 && i <= 11)
									j = i % 2;
								if (ShowingComparePlot == 1 && i >= 12 && i <= 23)
									j = i % 2 + 12;
								if (ShowingComparePlot == 1 && i >= 24 && i <= 35)
									j = i % 2 + 24;
								Prefs.PlotSeries[j].LineType = MaxPlot1.S[i].LineType;
								Prefs.PlotSeries[j].LineColor = MaxPlot1.S[i].LineColor;
								Prefs.PlotSeries[j].FillColor = MaxPlot1.S[i].FillColor;
								Prefs.PlotSeries[j].LineThickness = MaxPlot1.S[i].LineThickness;
							}
							// Compare series sit past the end of PlotSeries and are keyed by the
							// sample number in their name. The text between '#' and the next ':'
							// is read as a 1-based collection number. For example, "#3:" gives row
							// 2 of CompareSeries.
							if (ShowingComparePlot == 1 && i > Prefs.PlotSeries.Length)
							{
								// Any failure while parsing the name or indexing CompareSeries is
								// swallowed, so that series simply keeps its style unsaved. A name
								// with '#' but no later ':' lands here too.
								try {	// On the date axis there are two series of the same color without sample numbers
										// that need to be changed so they will show up in the compare plots
									int collect;
									string tmp = MaxPlot1.S[i].Name;
									if (tmp.Contains("#")) 
									{
										tmp = tmp.Substring(tmp.IndexOf('#')+1);
										tmp = tmp.Substring(0,tmp.IndexOf(':'));
										collect = Convert.ToInt32(tmp) - 1;
										int j = -1;
										// The CompareSeries column is two per plot, one per graph.
										// Plots 0-18 use CurrentPlot*2+g, so plot 5 graph 1 gives
										// 11. Plots 28-30 shift down by 6 to follow on, so plot 28
										// graph 0 gives 50. Any other plot leaves j at -1 and
										// nothing is stored.
										if (CurrentPlot >= 0 && CurrentPlot <= 18)
											j = CurrentPlot*2 + g;
										if (CurrentPlot >= 28 && CurrentPlot <= 30)
											j = CurrentPlot*2 + g - 6;
										if (j >= 0)
										{
											Prefs.CompareSeries[collect,j].LineType = MaxPlot1.S[i].LineType;
											Prefs.CompareSeries[collect,j].LineColor = MaxPlot1.S[i].LineColor;
											Prefs.CompareSeries[collect,j].FillColor = MaxPlot1.S[i].FillColor;
											Prefs.CompareSeries[collect,j].LineThickness = MaxPlot1.S[i].LineThickness;
										}
									}
								}
								catch 
								{}
							}
						}
					}
				}
			}

			// Styles go only into Prefs in memory. They are persisted when preferences are saved
			// elsewhere.
			MessageBox.Show("The line styles for this plot have been saved in Setup->Preferences [F12].",
						"Save Styles",MessageBoxButtons.OK);

		}

		/// <summary>
		/// This routine restores the plot line styles back to the defaults.
		/// it is called from the plot dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bnDefaultStyles_Click(object sender, System.EventArgs e)
		{
			int i, j, k, g;
			// A fresh DravevexPreferenceParams holds the default styles, and these are copied back slot
			// by slot.
			DravevexPreferenceParams temp = new DravevexPreferenceParams();

			if (CurrentPlot < 0 || CurrentPlot > 30 || CurrentPlot == 25 || CurrentPlot == 26 || CurrentPlot == 27)
			{
				MessageBox.Show("The line styles for this plot are not saved.",
							"Restore Default Styles Error",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;
			}
			
			for (g=0; g<2; g++) 
			{
				if (MaxPlot1.G != null && MaxPlot1.G.Length > g)	// The need to check this is a Pascal anomaly
				{
					for (j=0; j<MaxPlot1.G[g].Ser.Length; j++) 
					{
						// This uses the same series filter and the same compare-mode folding as
						// bnSaveStyles_Click, so a restore hits the slots a save wrote.
						if (MaxPlot1.G[g].Ser[j] >= 0 && MaxPlot1.G[0].Ser[j] < 200) 
						{
							i = MaxPlot1.G[g].Ser[j];
							if (i >= 0  && i < Prefs.PlotSeries.Length ) 
							{
								int l;
								l = i;
								if (ShowingComparePlot == 1 && i >= 0 && i <= 11)
									l = i % 2;
								if (ShowingComparePlot == 1 && i >= 12 && i <= 23)
									l = i % 2 + 12;
								if (ShowingComparePlot == 1 && i >= 24 && i <= 35)
									l = i % 2 + 24;
								Prefs.PlotSeries[l].LineType = temp.PlotSeries[l].LineType;
								Prefs.PlotSeries[l].LineColor = temp.PlotSeries[l].LineColor;
								Prefs.PlotSeries[l].FillColor = temp.PlotSeries[l].FillColor;
								Prefs.PlotSeries[l].LineThickness = temp.PlotSeries[l].LineThickness;
							}
							if (ShowingComparePlot == 1 && i > Prefs.PlotSeries.Length)
							{
								try {	// On the date axis there are two series of the same color without sample numbers
									// that need to be changed so they will show up in the compare plots
									string tmp = MaxPlot1.S[i].Name;
									if (tmp.Contains("#")) 
									{
										tmp = tmp.Substring(tmp.IndexOf('#')+1);
										tmp = tmp.Substring(0,tmp.IndexOf(':'));
										k = Convert.ToInt32(tmp) - 1;
										int l = -1;
										if (CurrentPlot >= 0 && CurrentPlot <= 18)
											l = CurrentPlot*2 + g;
										if (CurrentPlot >= 28 && CurrentPlot <= 30)
											l = CurrentPlot*2 + g - 6;
										if (l >= 0)
										{
											Prefs.CompareSeries[k,l].LineType = temp.CompareSeries[k,l].LineType;
											Prefs.CompareSeries[k,l].LineColor = temp.CompareSeries[k,l].LineColor;
											Prefs.CompareSeries[k,l].FillColor = temp.CompareSeries[k,l].FillColor;
											Prefs.CompareSeries[k,l].LineThickness = temp.CompareSeries[k,l].LineThickness;
										}
									}
								}
								catch 
								{}
							}
						}
					}
				}
			}
			
			// Redraw in whichever mode is active so the restored styles appear at once.
			if (ShowingComparePlot == 1)
				ComparePlot(CurrentPlot);
			else
				ShowNewMaxPlot(CurrentPlot);
			
			MessageBox.Show("The line styles for this plot have been restored to their defaults.",
				"Restore Default Styles",MessageBoxButtons.OK);
		}

		/// <summary>
		/// Shows a message with the current date and time that the last measurement was taken.
		/// It is called by the menu item under the edit menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuDateTime_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(P.Time.ToString(),"Date / Time of Measurement",MessageBoxButtons.OK);
		}

		/// <summary>
		/// This shows the preferences dialog where a user can change many different setting for
		/// this profile.  If the DAQ type is changed, then routines are called to change the
		/// data acquisition device.
		/// It is called from the preferences item under the setup menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuPreferences_Click(object sender, System.EventArgs e)
		{
			// Preferences cannot change while the Setup screen is open, because both would edit
			// the same settings.
			if (SetupDlg != null)
			{
				MessageBox.Show("Please close the Setup screen before proceeding.",
					"Unable to change preferences while the Setup screen is open.",MessageBoxButtons.OK);
				return;
			}

			DlgPreferences d = new DlgPreferences();
			// The dialog edits a copy. Prefs changes only on OK, through Prefs.Copy below.
			d.Pp = new DravevexPreferenceParams();
			d.Plot = MaxPlot1;	// The line styles are shown in GdiPlotControl during preferences testing
			d.Pp.Copy(Prefs);
			d.lbSite.Text = "MillMax Site";
			d.lbFolder.Text = "MillMax Folder";
			if (d.ShowDialog() == DialogResult.OK)
			{
				// The device is reconnected when its type or name changed, or when it is currently
				// not connected.
				if (Prefs.DaqType != d.Pp.DaqType || Prefs.DaqName != d.Pp.DaqName || NewDAQ.IsConnected == false)
				{
					ChangeDAC(d.Pp.DaqType);
					string msg;
					// DaqType 0 means no device, so a connect failure is not reported for it.
					if (NewDAQ.Connect(d.Pp.DaqName,out msg) != 0 && d.Pp.DaqType != 0)	// 0 is No Device
						MessageBox.Show(msg,"Unable to Connect to Data Acquisition Device");
				}
				// The copy happens after the DAQ check, because the check compares old Prefs with
				// the edited values.
				Prefs.Copy(d.Pp);
				NeedToCalcLobes = true; NeedToCalcRentero = true;	// computed again from the new preferences
				MaxPlot1.tabControl1.Width = Prefs.RHPWidth;
			}
			d.Dispose();			// with the message boxes it owns (Mono's finalizer fails on them)
			// The steps from here run even on Cancel, so plots, tooltips and units are refreshed
			// from Prefs either way.
			Sampling = 0;
			SetMachineType(P.MachineType);	// This updates the type of machine and shows a picture on the plot window
			if (Prefs.Balloons == 1)
				tTip.Active = true;
			else
				tTip.Active = false;
			MaxPlot1.SetUnits(Prefs.MetricUnits);
			MaxPlot1.HoverFocus = Prefs.HoverOverGraphs;
			ShowNewMaxPlot(CurrentPlot);

            // An empty or "Default" data directory is replaced by a IxmeLia\DravevexDataCollector
            // folder under shell special folder 46.
            if (Prefs.DataDirectory.Length == 0 || Prefs.DataDirectory == "Default")
                Prefs.DataDirectory = ShellFunctions.GetSpecialFolderPath(46) + "\\IxmeLia\\DravevexDataCollector";
			if (!System.IO.Directory.Exists(Prefs.DataDirectory))
			{
				if(MessageBox.Show("Do you want to create this Data Directory now?\r\n\r\n" + Prefs.DataDirectory,
					"The Data Directory does not exist.", MessageBoxButtons.YesNo) == DialogResult.Yes)
					System.IO.Directory.CreateDirectory(Prefs.DataDirectory);
			}
			// Artifact holders work from the artifact directory instead of the data directory.
			CurrentDirectory = Prefs.DataDirectory;
			if (Holder.ToolStyle == "Artifact")
				CurrentDirectory = Prefs.ArtifactDirectory;
		}

		/// <summary>
		/// This shows the compare dialog box that lists all of the results that can be
		/// compared from all files in the current data directory.
		/// It is called from the show comparison list menu under the compare menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuCompareList_Click(object sender, System.EventArgs e)
		{
			DlgCompare d = new DlgCompare();
			d.P = P;
			d.CurrentFilename = FileName;
			if (Prefs.MetricUnits == 1)
				d.MetricUnits = 1;
			else
				d.MetricUnits = 0;
			d.DataDirectory = Prefs.DataDirectory;
			d.ShowDialog();
		}

		/// <summary>
		/// This is the main routine to show a compare type plot.  It only makes the compare at thime of
		/// ShowPlotMaxSingle() and leaves the rest of the work to that routine.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuCompareRI1_Click(object sender, System.EventArgs e)
		{
			// The value -1 means the sender matched no compare menu item, and the method returns
			// without plotting.
			int i = -1;

			if (sender == menuCompareRI1) i = 0;
			if (sender == menuCompareRI2) i = 1;
			if (sender == menuCompareRI3) i = 2;
			if (sender == menuCompareRI4) i = 3;
			if (sender == menuCompareRI5) i = 4;
			if (sender == menuCompareRI6) i = 5;
			if (sender == menuCompareCM1) i = 6;
			if (sender == menuCompareCM2) i = 7;
			if (sender == menuCompareCM3) i = 8;
			if (sender == menuCompareCM4) i = 9;
			if (sender == menuCompareCM5) i = 10;
			if (sender == menuCompareCM6) i = 11;
			if (sender == menuCompareRel1) i = 12;
			if (sender == menuCompareRel2) i = 13;
			if (sender == menuCompareRel3) i = 14;
			if (sender == menuCompareRel4) i = 15;
			if (sender == menuCompareRel5) i = 16;
			if (sender == menuCompareRel6) i = 17;
			if (sender == menuCompareOriented) i = 18;
			if (sender == menuCompareRIAll) i = 25;
			if (sender == menuCompareCMAll) i = 26;
			if (sender == menuCompareRelAll) i = 27;
			if (sender == menuCompareDOC) i = 28;
			if (sender == menuComparePower) i = 29;
			if (sender == menuCompareMRR) i = 30;
			if (sender == menuCompareRcsaRI1) i = 62;
			if (sender == menuCompareRcsaRI2) i = 63;
			if (sender == menuCompareRcsaRIAll) i = 64;
			if (sender == menuCompareRcsaMP1) i = 65;
			if (sender == menuCompareRcsaMP2) i = 66;
			if (sender == menuCompareRcsaMPAll) i = 67;
			// Speed/DOC compare uses plot id 1028, which lies outside the normal plot numbers.
			if (sender == menuCompareSpeedDOC) i = 1028;
			if (i < 0) return;

			ComparePlot(i);
		}

		/// <summary>
		/// This is the event that decides which heatmap should be made, normal of heatmap etc.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuHeatMap_Click(object sender, EventArgs e)
		{
			if (sender == menuHeatMapFreq) 
			{
				// TrendPlotsNormalized is set before drawing because ShowNewMaxPlot reads it for
				// plots 72 and 73.
				TrendPlotsNormalized = 0;
				ShowNewMaxPlot(72);
			}

			if (sender == menuHeatMapFreqN) 
			{
				TrendPlotsNormalized = 1;
				ShowNewMaxPlot(72);
			}

			if (sender == menuHeatMapMag) 
			{
				TrendPlotsNormalized = 0;
				ShowNewMaxPlot(73);
			}

			if (sender == menuHeatMapMagN) 
			{
				TrendPlotsNormalized = 1;
				ShowNewMaxPlot(73);
			}
		}

		/// <summary>
		/// This is the event that decides which comparison of trend should be made
		/// normal of heatmap etc.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuCompareTrend_Click(object sender, System.EventArgs e)
		{
			// Each trend plot (57, 58, 59, 68) has four menu variants. They are the combinations
			// of normalized and time-spaced: 1 = neither, 2 = normalized, 3 = time-spaced, 4 =
			// both.
			if (sender == menuCompareTrendFreq) 
			{
				TrendPlotsNormalized = 0;
				TrendPlotsTimeSpaced = 0;
				ShowNewMaxPlot(57);
			}

			if (sender == menuCompareTrendFreq2)
			{
				TrendPlotsNormalized = 1;
				TrendPlotsTimeSpaced = 0;
				ShowNewMaxPlot(57);
			}

			if (sender == menuCompareTrendFreq3) 
			{
				TrendPlotsNormalized = 0;
				TrendPlotsTimeSpaced = 1;
				ShowNewMaxPlot(57);
			}

			if (sender == menuCompareTrendFreq4) 
			{
				TrendPlotsNormalized = 1;
				TrendPlotsTimeSpaced = 1;
				ShowNewMaxPlot(57);
			}

			if (sender == menuCompareTrendStiffness) 
			{
				TrendPlotsNormalized = 0;
				TrendPlotsTimeSpaced = 0;
				ShowNewMaxPlot(58);
			}

			if (sender == menuCompareTrendStiffness2) 
			{
				TrendPlotsNormalized = 1;
				TrendPlotsTimeSpaced = 0;
				ShowNewMaxPlot(58);
			}

			if (sender == menuCompareTrendStiffness3) 
			{
				TrendPlotsNormalized = 0;
				TrendPlotsTimeSpaced = 1;
				ShowNewMaxPlot(58);
			}

			if (sender == menuCompareTrendStiffness4) 
			{
				TrendPlotsNormalized = 1;
				TrendPlotsTimeSpaced = 1;
				ShowNewMaxPlot(58);
			}

			if (sender == menuCompareTrendDamping) 
			{
				TrendPlotsNormalized = 0;
				TrendPlotsTimeSpaced = 0;
				ShowNewMaxPlot(59);
			}

			if (sender == menuCompareTrendDamping2) 
			{
				TrendPlotsNormalized = 1;
				TrendPlotsTimeSpaced = 0;
				ShowNewMaxPlot(59);
			}

			if (sender == menuCompareTrendDamping3) 
			{
				TrendPlotsNormalized = 0;
				TrendPlotsTimeSpaced = 1;
				ShowNewMaxPlot(59);
			}

			if (sender == menuCompareTrendDamping4) 
			{
				TrendPlotsNormalized = 1;
				TrendPlotsTimeSpaced = 1;
				ShowNewMaxPlot(59);
			}

			if (sender == menuCompareTrendMag) 
			{
				TrendPlotsNormalized = 0;
				TrendPlotsTimeSpaced = 0;
				ShowNewMaxPlot(68);
			}

			if (sender == menuCompareTrendMag2) 
			{
				TrendPlotsNormalized = 1;
				TrendPlotsTimeSpaced = 0;
				ShowNewMaxPlot(68);
			}

			if (sender == menuCompareTrendMag3) 
			{
				TrendPlotsNormalized = 0;
				TrendPlotsTimeSpaced = 1;
				ShowNewMaxPlot(68);
			}

			if (sender == menuCompareTrendMag4) 
			{
				TrendPlotsNormalized = 1;
				TrendPlotsTimeSpaced = 1;
				ShowNewMaxPlot(68);
			}
		}

		/// <summary>
		/// This is the event that opens the window to show compare 3d.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuCompare3D_Click(object sender, System.EventArgs e)
		{
			ModeShapePopup();
		}
		#endregion

		#region ***** Menu Events: Mtgp, Ftp, Merge and Help  *****
		/// <summary>
		/// This menu event sends data to the MTGP Global User Account
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void menuSendToMtgp_Click(object sender, System.EventArgs e)
		{
			DlgMTGP d = new DlgMTGP();
			
			d.PP = Prefs;
			d.Machine = Machine;
			d.Tool = Tool;
			d.Holder = Holder;
			d.Material = Material;
			d.Filename = FileName;

			d.ShowDialog();
			d.Dispose();
		}
		/// <summary>
		/// This menu event sends data to the GARVIREL Global User Account
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void menuFtp_Click(object sender, System.EventArgs e)
		{
			DlgFtp d = new DlgFtp();

			// On first use, a folder name is suggested from the DAQ serial number. A failed serial
			// read leaves SN at 0.
			if (Prefs.FtpFolder.Length == 0 || Prefs.FtpFolder == "default") 
			{
				if (SN == 0) 
				{
					try 
					{
                        SN = NewDAQ.GetSerialNumber();
					}
					catch 
					{};
				}

				DlgStringQuery s = new DlgStringQuery();
				s.Text = "Enter the name of your GARVIREL Online Folder";
				s.lbQuestion.Text = "Suggested format: FirstName_LastName_DC[DaqSerialNumber]";
				s.tbAnswer.Text = string.Format("John_Doe_DC{0:00000000}",SN);
				if (s.ShowDialog() == DialogResult.OK)
					Prefs.FtpFolder = s.tbAnswer.Text;
				else 
				{
					s.Dispose();
					return;
				}
				s.Dispose();
				// An empty answer is stored as "default", so the prompt appears again next time.
				if (Prefs.FtpFolder.Length == 0)
					Prefs.FtpFolder = "default";
			}
			d.FtpFolder = Prefs.FtpFolder;
			d.Directory = Prefs.DataDirectory;
			d.Text = "Send Data to GARVIREL";
			d.bnUpload.Text = "Send File to GARVIREL";
			d.bnDir.Text = "Show Files at GARVIREL";
			d.lbFtpSite.Text = "MY FOLDER AT GARVIREL: " + Prefs.FtpFolder;
			d.FtpSite = "ftp://files.vendor.example/Shared Folders/MILLMAX/" + Prefs.FtpFolder + "/";
			d.UserName = "<FTP_USER>";
			d.Password = "<FTP_PASSWORD>";
			d.ShowDialog();
			d.Dispose();
		}

		/******************************************************************************
		 * Routine:	menuMerge_Click
		 *  
		 * Description: This routine calls MergeFiles() so the user can select data files
		 * and merge them together.
		 * 
		 ******************************************************************************/
		private void menuMerge_Click(object sender, System.EventArgs e)
		{
			// A nonzero result from CheckCopyProtection blocks the merge.
			if (CheckCopyProtection() != 0) return;		// Do not let user run unless valid
			
			MergeFiles();
		}

		/// <summary>
		/// This starts up a web browser and shows the company web page.
		/// It is called from the menu item under the help menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuHelpGARVIREL_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.StartInfo.FileName = "http://www.vendor.example";	// the scheme lets every desktop handler, not only Windows' shell, see a web address
			process.StartInfo.Arguments = "";
			UseDesktopOpener(process.StartInfo);
			process.Start();
			process.Dispose();
		}

		/// <summary>
		/// Mono on Linux tries to run a shell-executed page instead of opening it; the desktop's
		/// opener does what the Windows shell does.
		/// </summary>
		private static void UseDesktopOpener(System.Diagnostics.ProcessStartInfo StartInfo)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix) { StartInfo.Arguments = "\"" + StartInfo.FileName.Replace('\\', '/') + "\""; StartInfo.FileName = "xdg-open"; }
		}

		/// <summary>
		/// This starts up a web browser to show the support web site with a Help FAQ.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuFAQ_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.StartInfo.FileName = "http://support.partner.example/";
			process.StartInfo.Arguments = "";
			UseDesktopOpener(process.StartInfo);
			process.Start();
			process.Dispose();
		}

		/// <summary>
		/// This starts up a web browser to show the web site with the training videos.
		/// 
		/// This Link is for MTGP Only
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuHelpTraining_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.StartInfo.FileName = "http://partner.example/learning-center.html";
			process.StartInfo.Arguments = "";
			UseDesktopOpener(process.StartInfo);
			process.Start();
			process.Dispose();
		}

		/// <summary>
		/// This links to the training web page.
		/// 
		/// This Link is for SpeedCast only
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuHelpTrainingSpeedCast_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.StartInfo.FileName = "https://www.training.example/training.html";
			process.StartInfo.Arguments = "";
			UseDesktopOpener(process.StartInfo);
			process.Start();
			process.Dispose();
		}

		/// <summary>
		/// This opens up the PDF user's manual in the root directory of the application.
		/// It is called from the help menu item.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuHelpManual_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.StartInfo.FileName = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Help\\FENLEVEL MillMax(TM) User Manual.pdf";
			process.StartInfo.Arguments = "";
			UseDesktopOpener(process.StartInfo);
			// A missing manual file makes Start throw, so the path is shown to the user instead.
			try
			{
				process.Start();
			}
			catch
			{
				MessageBox.Show(process.StartInfo.FileName,
                    "Error opening user's manual file:", MessageBoxButtons.OK);
			}
			process.Dispose();
		}
		#endregion

		#region ***** Menu Events: Setup - Wizard Help, Files, Cut Module Selection *****

		/// <summary>
		/// This starts the wizard help system so the user can see again what each
		/// wizard has to offer.  It is called from the menu item show wizard
		/// under the setup menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuWizardStart_Click(object sender, System.EventArgs e)
		{
			W.Show();
			W.Opacity = 1.0;
			W.SetState(Wiz.InsertCard);
		}

		/// <summary>
		/// This turns off the wizard help system.  It is called from the
		/// menu item hide wizard under the setup menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuWizardDisable_Click(object sender, System.EventArgs e)
		{
			int i;
			// Fade out over about half a second, in ten 50 ms steps, before hiding.
			for (i=9; i>=0; i--)
			{
				W.Opacity = i * .1;
				W.Invalidate();
				W.Update();
				System.Threading.Thread.Sleep(50);
			}
			W.Hide();
		}

		/// <summary>
		/// This turns the wizard help system back on again.  It is called from the
		/// menu item show wizard under the setup menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuWizardEnable_Click(object sender, System.EventArgs e)
		{
			int i;
			// Show at the current opacity first, then fade in over ten steps to full opacity.
			W.Show();
			for (i=1; i<=10; i++)
			{
				W.Opacity = i * .1;
				W.Invalidate();
				W.Update();
				System.Threading.Thread.Sleep(50);
			}
		}

		/// <summary>
		/// This is an event to select the cut module when more than one is available
		/// for test.  It is no longer used since other options are available during
		/// the screw step of the wizard.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectCutModule_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// This is the main close routine called when the user hits escape, clicks close,
		/// and calls this from other routines.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion
	}
}
