/*
 * Drives the form's acquisition workflow: calibration, a settling pass that picks input ranges,
 * practice hits and measurement polling, along with colour and plot-tab helpers. The integer field
 * Sampling records which stage owns the running acquisition. PracticeStart sets it to 1 and
 * SettlingStart to 4, while values 2 and 3 are handled in timer1_Tick. DacCompleted, DacOffset and
 * timer1_Tick branch on this field together with NewDAQ.Sampling, clear both to 0 before handing
 * off, and then start the next stage. Settling loops between SettlingStart and SettlingAcquire
 * until both channels stay within ±1000 or seven attempts are used, then stores the ranges and
 * calls PracticeStart.
 */
namespace IxmeLia
{
	using System;
	using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.IO;
    using System.Diagnostics;


	public partial class DRAVEVEX : Form
	{
		/// <summary>
		/// Maps v linearly onto a blue-to-green-to-red scale between Min and Max. For example,
		/// v=75, Min=0, Max=100 gives f=0.75 and c=(0.25*2*255)=127, so the colour is (127,128,0).
		/// Values at or beyond either end clamp to pure red or pure blue.
		/// </summary>
		public Color GetGradientColor(double v, double Min, double Max)
			{
			int c;
			double f;

			/* Calc delta */
			f = (v - Min) / (Max - Min);

			// Tests run from the top of the scale down, so each later branch only sees f below the
			// previous threshold.
			if (f >= 1)
				return Color.FromArgb(255, 0, 0);
			if (f > 0.5)
				{
				// The upper half fades green into red: f=0.5 gives pure green and f near 1 gives
				// nearly pure red.
				c = (int)((f - 0.5) * 2.0 * 255.0);
				return Color.FromArgb(c, 255 - c, 0);
				}
			if (f > 0)
				{
				// The lower half fades blue into green; f at or below 0 falls through to pure
				// blue.
				c = (int)(f * 2.0 * 255.0);
				return Color.FromArgb(0, c, 255 - c); 
				}

			return Color.FromArgb(0, 0, 255);
			}

		/// <summary>
		/// Rebuilds the plot control's tab pages and the matching menu items for the given mode.
		/// The mode is remembered in PrevMode. A mode other than the three handled strings leaves
		/// the tab control empty and the menus untouched.
		/// </summary>
		public void MaxPlotTabUpdate(string Mode)
			{
			PrevMode = Mode;

			// Layout is suspended so the pages can be removed and re-added without repainting in
			// between; ResumeLayout at the end restores it.
			MaxPlot1.tabControl1.SuspendLayout();
			
			MaxPlot1.tabControl1.Select();		// the focus leaves the pages before they go (Mono throws otherwise)
			MaxPlot1.tabControl1.TabPages.Clear();
			// In this mode the range tab is optional through Prefs.ShowRange, and the modal menu
			// is always hidden.
			if (Mode == "DRAVEVEX")
				{
                MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabMain);
                MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabLegend);
				MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabCursors);
				// Only the value 1 enables the range page; any other preference value hides both
				// the page and its menu item.
				if (Prefs.ShowRange == 1)
					{
					MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabRange);
					this.menuRange.Visible = true;
					}
				else
					{
					this.menuRange.Visible = false;
					}
				this.menuModal.Visible = false;
				this.menuDRAVEVEX.Visible = true;
                this.menuLegend.Visible = true;
				this.menuCursors.Visible = true;
				}
            // Practice and Measure differ only in their first page; both can add the range and
            // modal tabs depending on preferences.
            if (Mode == "Practice")
            {
                MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabDravevexPractice);
                MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabLegend);
                MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabCursors);
                if (Prefs.ShowRange == 1)
                {
                    MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabRange);
                    this.menuRange.Visible = true;
                }
                else
                {
                    this.menuRange.Visible = false;
                }
                if (Prefs.ShowModal == 1)
                {
                    MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabModal);
                    this.menuModal.Visible = true;
                }
                else
                {
                    this.menuModal.Visible = false;
                }
                this.menuDRAVEVEX.Visible = false;
                this.menuLegend.Visible = true;
                this.menuCursors.Visible = true;
                this.menuModal.Visible = false;
            }
            // Each mode test is a separate if rather than else-if, so exactly one block runs for a
            // recognised mode string.
            if (Mode == "Measure")
            {
                MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabDravevexMeas);
                MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabLegend);
                MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabCursors);
                if (Prefs.ShowRange == 1)
                {
                    MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabRange);
                    this.menuRange.Visible = true;
                }
                else
                {
                    this.menuRange.Visible = false;
                }
                if (Prefs.ShowModal == 1)
                {
                    MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabModal);
                    this.menuModal.Visible = true;
                }
                else
                {
                    this.menuModal.Visible = false;
                }
                this.menuDRAVEVEX.Visible = false;
                this.menuLegend.Visible = true;
                this.menuCursors.Visible = true;
                this.menuModal.Visible = false;
            }
            MaxPlot1.tabControl1.ResumeLayout();
			}

		/// <summary>
		/// Picks a fixed colour for a series index, cycling every 20 indices, so 23 gives Goldenrod
		/// just as 3 does.
		/// </summary>
		public Color SeriesColor(int C)
			{
            // A negative C keeps its sign under C#'s %, so for example -1 stays -1 and falls to
            // the default Black.
            C = C % 20;

            switch (C)
			    {
				case 0: return Color.Blue;
				case 1: return Color.Magenta;
				case 2: return Color.Red;
				case 3: return Color.Goldenrod;
				case 4: return Color.Green;
				case 5: return Color.Aqua;
				case 6: return Color.DarkViolet;
				case 7: return Color.SeaGreen;
				case 8: return Color.Firebrick;
				case 9: return Color.Black;
				case 10: return Color.SkyBlue;
				case 11: return Color.Plum;
				case 12: return Color.Pink;
				case 13: return Color.Orange;
				case 14: return Color.Lime;
				case 15: return Color.Teal;
				case 16: return Color.Salmon;
				case 17: return Color.MidnightBlue;
				case 18: return Color.Chocolate;
				case 19: return Color.Gray;
				default: return Color.Black;
				}
			}


		/// <summary>
		/// Various range/axis/autoscale command buttons
		/// </summary>
		private void bnRangeFix_Click(object sender, System.EventArgs e)
			{
			// Both range buttons share this handler and tell each other apart by comparing sender
			// with the two button instances.
			bool OK;

			// The document is marked modified before the plot check, so a click on an unsupported
			// plot still sets the flag.
			Modified = 1;

			OK = false;
			// Only plots 0 to 31, 55, 60 and 69 to 71 take part in range handling; any other
			// CurrentPlot returns here.
			if (CurrentPlot >= 0 && CurrentPlot <= 31) OK = true;
			if (CurrentPlot == 55) OK = true;
			if (CurrentPlot == 60) OK = true;
			if (CurrentPlot == 69 || CurrentPlot == 70 || CurrentPlot == 71) OK = true;

			if (!OK) return;

			// Freezes the axes shown right now: the live range of graph 0 is copied into the
			// plot's stored X and Y limits, with Autoscale stored as 1.
			if (sender == this.MaxPlot1.bnRangeFix)
				{
				Plot[CurrentPlot].Autoscale = 1;
				Plot[CurrentPlot].XMin = this.MaxPlot1.G[0].AxisRange.XMin;
				Plot[CurrentPlot].XMax = this.MaxPlot1.G[0].AxisRange.XMax;
				Plot[CurrentPlot].XDivs = this.MaxPlot1.G[0].AxisRange.XDivs;
				Plot[CurrentPlot].YMin = this.MaxPlot1.G[0].AxisRange.YMin;
				Plot[CurrentPlot].YMax = this.MaxPlot1.G[0].AxisRange.YMax;
				Plot[CurrentPlot].YDivs = this.MaxPlot1.G[0].AxisRange.YDivs;
				
				this.MaxPlot1.GraphSetRange(0, 0, this.MaxPlot1.G[0].AxisRange);
				// A second graph carries the right-hand Y axis, so its Y range goes into the YR
				// fields and is reapplied to that graph as well.
				if (this.MaxPlot1.G.Length > 1)
					{
					Plot[CurrentPlot].YRMin = this.MaxPlot1.G[1].AxisRange.YMin;
					Plot[CurrentPlot].YRMax = this.MaxPlot1.G[1].AxisRange.YMax;
					Plot[CurrentPlot].YRDivs = this.MaxPlot1.G[1].AxisRange.YDivs;
					this.MaxPlot1.GraphSetRange(1, 0, this.MaxPlot1.G[1].AxisRange);
					}
				this.MaxPlot1.RedrawAll(true);
				}
			// Stores Autoscale as 0 and lets ShowNewMaxPlot rebuild the plot, recomputing the
			// ranges instead of copying them.
			if (sender == this.MaxPlot1.bnRangeAuto)
				{
				Plot[CurrentPlot].Autoscale = 0;
				this.ShowNewMaxPlot(CurrentPlot, false, true);
				}
			}
		
		
		/// DAQmx Events
		private void DacCompleted(object sender, System.EventArgs e)
			{

			// Completion handler for the DAQ device, subscribed in Calibrate. It acts only when
			// the device reports Sampling 2, and routes by this form's own Sampling stage.
			if (NewDAQ == null) return;

			if (NewDAQ.Sampling == 2)
				{
				switch(this.Sampling)
					{
					// A practice capture has finished. Both flags are cleared before
					// PracticeAcquire, so a stage started from there can set them again without
					// being overwritten. TimeDelay records the current tick count.
					case 1:
						this.TimeDelay = DateTime.Now.Ticks;
						NewDAQ.Sampling = 0;
						this.Sampling = 0;
						PracticeAcquire();
						break;
					// A settling capture has finished; SettlingAcquire either retries settling or
					// moves on to practice.
					case 4:
						NewDAQ.Sampling = 0;
						this.Sampling = 0;
						SettlingAcquire();
						break;
					}
				}
			}

		/// <summary>
		/// Offset-update handler, also subscribed in Calibrate. During practice (Sampling 1) it
		/// shows live DC offsets and tells the user whether to wait, strike, or stop.
		/// </summary>
		private void DacOffset(object sender, System.EventArgs e)
			{

			if (NewDAQ == null) return;
			if (NewDAQ.Sampling == 1)
				{
				switch(this.Sampling)
					{
					case 1:
						// Both channels must sit within ±0.05 of zero before a hit is requested;
						// an offset exactly at ±0.05 still counts as settled.
						if ((NewDAQ.DCOffset[0] > 0.05) || 
							(NewDAQ.DCOffset[0] < -0.05) || 
							(NewDAQ.DCOffset[1] > 0.05) || 
							(NewDAQ.DCOffset[1] < -0.05))
							{
                                this.MaxPlot1.lbDravevexAutoLabel.Text = "WAIT FOR SETTLING";
                                MaxPlot1.lbDravevexAutoLabel.BackColor = Color.FromArgb(255, 50, 50);
							}
						else
							{
							// Two good hits complete practice; GoodHits is reset to 0 in
							// SettlingAcquire before practice begins.
							if (this.GoodHits < 2)
								{
                                this.MaxPlot1.lbDravevexAutoLabel.Text = "HIT NOW!";
                                MaxPlot1.lbDravevexAutoLabel.BackColor = Color.FromArgb(255, 255, 50);
							    }
							else
								{
                                this.MaxPlot1.lbDravevexAutoLabel.Text = "PRACTICE COMPLETE";
                                MaxPlot1.lbDravevexAutoLabel.BackColor = Color.FromArgb(50, 255, 50);
								}
							}

                        // The raw offsets are shown with three decimals whichever message was
                        // chosen above.
                        this.MaxPlot1.lbDravevexAutoHammer2.Text = "Hammer: " + NewDAQ.DCOffset[0].ToString("F3") + " V";
                        this.MaxPlot1.lbDravevexAutoAccel2.Text = "Response: " + NewDAQ.DCOffset[1].ToString("F3") + " V";
						break;
					}
				}
			}
		
        /// <summary>
        /// Periodic poll that handles a driver-failure shutdown and the acquisition stages that
        /// have no completion event here (Sampling 2 and 3).
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs ex)
            {
			double[] y1, y2;
			int i, peak1;

			// Any value from 1 to 99 triggers shutdown. Only 1 also launches the installer.
			// Setting the field to 100 makes later ticks skip this block.
			if (FailedDrivers > 0 && FailedDrivers < 100)
				{
				if (FailedDrivers == 1)
					{
					this.FailedDrivers = 100;
                    Process ps = new Process();
                    ps.StartInfo.FileName = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

                    // When the program runs from a folder ending in DataCollector, the installer
                    // is looked for in a sibling folder ending in NI. For example,
                    // ...\Apps\DataCollector becomes ...\Apps\NI\setup.exe.
                    if (ps.StartInfo.FileName.EndsWith("DataCollector"))
                    {
                        ps.StartInfo.FileName = ps.StartInfo.FileName.Substring(0, ps.StartInfo.FileName.Length - "DataCollector".Length);
                        ps.StartInfo.FileName = ps.StartInfo.FileName + "NI";
                    }

                    ps.StartInfo.FileName += "\\setup.exe";
                    ps.StartInfo.Arguments = "";
                    try
                        { ps.Start(); }
                    catch
                        { MessageBox.Show(ps.StartInfo.FileName, "Unable to launch the driver installation files.", MessageBoxButtons.OK); }
					// The Process object is disposed whether or not Start succeeded; disposing it
					// does not stop a process that was launched.
					ps.Dispose();
					}
				this.FailedDrivers = 100;
				Close();
				return;
				}

			if (this.NewDAQ == null) return;

			if (NewDAQ.Sampling == 2)
				{
				// While the device reports Sampling 2 and module type 6 is in use, the frequency
				// is set again to 20000 on every tick.
				if (NewDAQ.ModuleType == 6)
					NewDAQ.SetFrequency(20000.0);

				switch(this.Sampling)
					{
					case 2:
						NewDAQ.Sampling = 0;
						this.Sampling = 0;
						// Both channels must hold exactly DCOFFTIME*SAMPFREQ samples; otherwise
						// the capture is dropped silently and the flags stay cleared.
						NewDAQ.GetChannelData(0, out y1);
						NewDAQ.GetChannelData(1, out y2);
						if (y1.Length == (this.DCOFFTIME * this.SAMPFREQ) &&
							y2.Length == (this.DCOFFTIME * this.SAMPFREQ))
							{
							// These series are plotted with a fixed spacing of 1/100000 per
							// sample, not 1/SAMPFREQ.
							this.MaxPlot1.SetSeriesData(42, null, y1, 0.0, 0.0, 1.0 / 100000.0, 1.0);
							this.MaxPlot1.SetSeriesData(43, null, y2, 0.0, 0.0, 1.0 / 100000.0, 1.0);
							ShowNewMaxPlot(21);

							// Finds the largest channel-0 sample, truncated to an int, starting
							// from -1000 so that any real reading replaces it.
							i = -1000;
							for (peak1 = 0; peak1 < (this.DCOFFTIME *this.SAMPFREQ); peak1++)
								{ if (y1[peak1] > i) i = (int)y1[peak1]; }

							if (DCTest == 1) 
								{ 
								// The peak is scaled by 10/2048 for display, so a peak of 1024
								// shows as 5.000.
								MessageBox.Show(string.Format("DC Offset Max: {0:F3}Volts", ((double)i * 10.0) / 2048.0), "DC Offset Test Results"); 
								}
							else
								{
								// Outside the offset test, the hit counter is reset and a
								// measurement run begins.
								this.Hit = 0;
								MeasureStart();
								}
							}
						break;
					case 3:
						NewDAQ.Sampling = 0;
						this.Sampling = 0;

						if(NewDAQ.ModuleType == 6)
						{
							MessageBox.Show("Success", NewDAQ.Samples.ToString());
						}

						// A progress dialog stays up while the capture is acquired, processed and
						// redrawn. It is then closed, disposed and the field set to null.
						this.ProgressDlg = new DlgProcessData();
						this.ProgressDlg.Show();
						MeasureAcquire();
						MeasureCalculate();
						maxPlotDomain_Click(null, null);
						this.ProgressDlg.Close();
						this.ProgressDlg.Dispose();
						this.ProgressDlg = null;
						// Measurement keeps re-arming itself after each capture until Hit reaches
						// 49.
						if (this.Hit < 49) MeasureStart();
						break;
					}
				}
			}
		
		/// <summary>
		/// Configures the four DAQ inputs for the active channel. Inputs 0 and 1 carry the stimulus
		/// and response settings, and inputs 2 and 3 are disabled and given fresh SensorParams.
		/// Callers set ChanRange first and call this before Setup.
		/// </summary>
		public void DaqSetup()
			{
			// Channel SETUP
			this.NewDAQ.ChanEnable[0] = true;
			this.NewDAQ.ChanEnable[1] = true;
			this.NewDAQ.ChanEnable[2] = false;
			this.NewDAQ.ChanEnable[3] = false;

			// Any positive StimAgnd or RespAgnd value turns on the analog ground flag for that
			// input.
			if (this.Ch[P.ActiveChannel].StimAgnd > 0) this.NewDAQ.ChanAgnd[0] = true;
			else this.NewDAQ.ChanAgnd[0] = false;
			if (this.Ch[P.ActiveChannel].RespAgnd > 0) this.NewDAQ.ChanAgnd[1] = true;
			else this.NewDAQ.ChanAgnd[1] = false;
			this.NewDAQ.ChanAgnd[2] = false;
			this.NewDAQ.ChanAgnd[3] = false;
			this.NewDAQ.ChanSensor[0].Copy(this.Ch[P.ActiveChannel].StimSensor);
			this.NewDAQ.ChanSensor[1].Copy(this.Ch[P.ActiveChannel].RespSensor);
			this.NewDAQ.ChanSensor[2] = new SensorParams();
			this.NewDAQ.ChanSensor[3] = new SensorParams();
			}

		/// <summary>
		/// Runs the calibration dialog on the current device, then re-wires this form's DAQ event
		/// handlers. If the device is not connected, this call at most connects it and returns, so
		/// the user has to start calibration again.
		/// </summary>
		public void Calibrate(int ShowGraph)
			{
			int result;
			string error;
			DlgCalibrate DlgCal;

			if (!this.NewDAQ.IsConnected)
				{
				if (this.Prefs.DaqType == 0)
					{
					MessageBox.Show("You have not selected any data acquisition hardware.  Use the 'Preferences' menu to select a hardware device.", "Unable to Calibrate!", MessageBoxButtons.OK);
					return;
					}
				else
					{
					if (MessageBox.Show("Do you want to connect now?", "Not connected to data acquisition hardware.", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
						this.ChangeDAC((int)this.Prefs.DaqType);
						System.Threading.Thread.Sleep(1000);
						// After ChangeDAC, the one-second sleep comes before Connect. The method
						// returns whether or not Connect succeeded.
						result = (int)this.NewDAQ.Connect(this.Prefs.DaqName, out error);
						if (result != 0) MessageBox.Show(error, "Unable to Connect to Data Acquisition Device");
                        return;
						}
					return;
					}
				}

			// Calibration is refused while the setup dialog is open or while any acquisition stage
			// is running.
			if (this.SetupDlg != null)
				{
				System.Windows.Forms.MessageBox.Show("Please close the Setup screen before proceeding.", "Unable to Calibrate while the Setup screen is open.", System.Windows.Forms.MessageBoxButtons.OK);
				return;
				}

			if (this.Sampling > 0)
				{
				System.Windows.Forms.MessageBox.Show("Sampling already in progress.", "Unable to Calibrate!", System.Windows.Forms.MessageBoxButtons.OK);
				return;
				}

			// The main workflow buttons stay disabled until the modal dialog returns, so no other
			// stage can start during calibration. bnMain2 doubles as the busy indicator and is
			// handed to the dialog.
			this.MaxPlot1.bnMain2.Enabled = false;
			this.MaxPlot1.bnMain3.Enabled = false;
			this.MaxPlot1.bnMain4.Enabled = false;
			this.MaxPlot1.bnMain5.Enabled = false;
			this.MaxPlot1.bnMain6.Enabled = false;
			this.MaxPlot1.bnMain7.Enabled = false;
			this.MaxPlot1.bnMain8.Enabled = false;
			this.MaxPlot1.bnMain9.Enabled = false;
			this.MaxPlot1.bnMain10.Enabled = false;

			this.MaxPlot1.bnMain2.BackColor = System.Drawing.Color.Red;
			this.MaxPlot1.bnMain2.Text = "Please wait...";
			this.MaxPlot1.bnMain2.Update();

            // Input 0 is fixed at range index 3, while the other inputs use the device's largest
            // range.
            NewDAQ.ChanRange[0] = 3;
            NewDAQ.ChanRange[1] = this.NewDAQ.GetLargestRange();
            NewDAQ.ChanRange[2] = this.NewDAQ.GetLargestRange();
            NewDAQ.ChanRange[3] = this.NewDAQ.GetLargestRange();
			DaqSetup();

			DlgCal = new DlgCalibrate();
			DlgCal.FlashButton = this.MaxPlot1.bnMain2;
			DlgCal.DAC = this.NewDAQ;
            DlgCal.ShowGraph = ShowGraph;
			DlgCal.ShowDialog();
			DlgCal.Dispose();

			// A finished-state flag left by the dialog is cleared so that the timer and
			// DacCompleted do not treat it as a new capture.
			if (this.NewDAQ.Sampling == 2) this.NewDAQ.Sampling = 0;

            // Assigning null drops every existing subscriber, so only the two handlers added below
            // remain. DacUpdatedEvent is left with no handler.
            NewDAQ.DacOffsetEvent = null;
            NewDAQ.DacUpdatedEvent = null;
            NewDAQ.DacCompleteEvent = null;

			NewDAQ.DacCompleteEvent += new EventHandler(DacCompleted);
			NewDAQ.DacOffsetEvent +=new EventHandler(DacOffset);

			this.MaxPlot1.bnMain2.Enabled = true;
			this.MaxPlot1.bnMain3.Enabled = true;
			this.MaxPlot1.bnMain4.Enabled = true;
			this.MaxPlot1.bnMain5.Enabled = true;
			this.MaxPlot1.bnMain6.Enabled = true;
			this.MaxPlot1.bnMain7.Enabled = true;
			this.MaxPlot1.bnMain8.Enabled = true;
			this.MaxPlot1.bnMain9.Enabled = true;
			this.MaxPlot1.bnMain10.Enabled = true;

			this.MaxPlot1.bnMain2.BackColor = System.Drawing.SystemColors.Control;
			this.MaxPlot1.bnMain2.Text = "1. &Initialize";
			this.MaxPlot1.bnMain2.Update();
			}

		/// <summary>
		/// Starts or repeats one settling pass, which measures both inputs with no trigger to
		/// choose working ranges before practice. SettlingAttempts of -1 marks the first pass.
		/// SettlingAcquire calls this again for each retry.
		/// </summary>
		public void SettlingStart()
			{
			int i;

			if (!this.NewDAQ.IsConnected)
				{
				if (this.Prefs.DaqType == 0)
					{
					MessageBox.Show("You have not selected any data acquisition hardware.  Use the 'Preferences' menu to select a hardware device.", "Unable to Calibrate!", MessageBoxButtons.OK);
					return;
					}
				else
					{
					if (MessageBox.Show("Do you want to connect now?", "Not connected to data acquisition hardware.", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
						ChangeDAC((int)Prefs.DaqType);
						System.Threading.Thread.Sleep(1000);
						int result = (int)NewDAQ.Connect(Prefs.DaqName, out string error);
						if (result != 0)
						{
							MessageBox.Show(error, "Unable to Connect to Data Acquisition Device");
						}

						return;
						}
					return;
					}
				}

			if (this.Sampling > 0)
				{
				System.Windows.Forms.MessageBox.Show("Sampling already in progress.", "Unable to start Practice!", System.Windows.Forms.MessageBoxButtons.OK);
				return;
				}

			// The window title comes from MachineType; values outside 1 to 10 get the default
			// title.
			VerifyActiveChannel();

			switch (this.P.MachineType)
				{
				case 1:
					this.MaxPlot1.lbDravevexAutoTitle.Text = "DRAVEVEX - Turning"; 
					break;
				case 2:
					this.MaxPlot1.lbDravevexAutoTitle.Text = "DRAVEVEX - Boring"; 
					break;
				case 3:
					this.MaxPlot1.lbDravevexAutoTitle.Text = "FENLEVEL MillMax™ 2-Point"; 
					break;
				case 4:
					this.MaxPlot1.lbDravevexAutoTitle.Text = "DRAVEVEX - Small Tool";
					break;
				case 5:
					this.MaxPlot1.lbDravevexAutoTitle.Text = "DRAVEVEX - Helical";
					break;
                case 6:
                    this.MaxPlot1.lbDravevexAutoTitle.Text = "DRAVEVEX - Plunge Milling";
                    break;
                case 7:
                    this.MaxPlot1.lbDravevexAutoTitle.Text = "DRAVEVEX - Trochoidal";
                    break;
				case 8:
					this.MaxPlot1.lbDravevexAutoTitle.Text = "DRAVEVEX - Face/Feed Milling";
					break;
                case 9:
                    this.MaxPlot1.lbDravevexAutoTitle.Text = "DRAVEVEX - Thin Wall Milling";
                    break;
                case 10:
                    this.MaxPlot1.lbDravevexAutoTitle.Text = "DRAVEVEX - Blade Milling";
                    break;
                default:
					this.MaxPlot1.lbDravevexAutoTitle.Text = "FENLEVEL MillMax™"; 
					break;
				}			
			
			// Only on the first pass are both levels reset to the smallest range and the spectrum
			// series 40 and 41 cleared to FRF_SIZE zeros.
			if (SettlingAttempts == -1) 
				{
				StimPracticeLevel = NewDAQ.GetSmallestRange() ;
				RespPracticeLevel = NewDAQ.GetSmallestRange();

				this.MaxPlot1.SetSeriesData(40, null, new double[this.FRF_SIZE], 0.0, 0.0, 1.0, 1.0);
				this.MaxPlot1.SetSeriesData(41, null, new double[this.FRF_SIZE], 0.0, 0.0, 1.0, 1.0);
				}
			
			// Module type 1 captures DCOFFTIME*SAMPFREQ samples with no trigger and no looping.
			// Sampling 4 makes DacCompleted pass the result to SettlingAcquire.
			if (NewDAQ.ModuleType == 1)
				{
				NewDAQ.Frequency = (int)SAMPFREQ;
				NewDAQ.Samples = (uint)(DCOFFTIME * SAMPFREQ);
				NewDAQ.Looping = 0;
				NewDAQ.TrigUsed = 0;
				NewDAQ.TrigRange = StimPracticeLevel ;
				NewDAQ.ChanRange[0] = StimPracticeLevel ;
				NewDAQ.ChanRange[1] = RespPracticeLevel ;
				for (i = 2; i < 4; i++) NewDAQ.ChanRange[i] = 0;
				DaqSetup();
				// Any failing step returns at once, leaving Sampling unchanged and the labels not
				// updated.
				if (NewDAQ.ConfigureSimModule(true, true) != 0) return;
				if (NewDAQ.Setup() != 0) return;
				if (NewDAQ.Start() != 0) return;

				this.Sampling = 4;
				}

			// First-pass UI setup switches the tabs to Practice, selects the time domain and
			// zeroes series 38 and 39. Setting SettlingAttempts to 0 keeps later retries from
			// repeating this.
			if (SettlingAttempts == -1)
				{
				MaxPlotTabUpdate("Practice");
				this.PracticeHit = 0;
                this.Domain = 0;
				this.MaxPlot1.rbDravevexAutoTime.Checked = true;
				this.MaxPlot1.rbDravevexAutoSpectrum.Checked = false;
				this.MaxPlot1.rbDravevexAutoTime.Enabled = true;
				this.MaxPlot1.rbDravevexAutoPSD.Enabled = true;
				this.MaxPlot1.SetSeriesData(38, null, new double[(int)(this.DCOFFTIME * this.SAMPFREQ)], 0.0, 0.0, 1.0 / this.SAMPFREQ, 1.0);
				this.MaxPlot1.SetSeriesData(39, null, new double[(int)(this.DCOFFTIME * this.SAMPFREQ)], 0.0, 0.0, 1.0 / this.SAMPFREQ, 1.0);

                ShowNewMaxPlot(19);		

				SettlingAttempts = 0;
				}
				
			// Other module types do not capture here. SettlingAcquire is called directly and sees
			// zero extremes, so it goes straight to practice.
			if (this.NewDAQ.ModuleType != 1) SettlingAcquire();
			
			MaxPlot1.lbDravevexAutoLabel.Text = "Settling..." + SettlingAttempts.ToString();
            MaxPlot1.lbDravevexAutoLabel.BackColor = System.Drawing.Color.Transparent ;
            MaxPlot1.lbDravevexAutoLabel.Invalidate();
            MaxPlot1.lbDravevexAutoLabel.Update();
			// ADCRANGE is indexed by the chosen level to show each input's current range.
			MaxPlot1.lbDravevexAutoHammer.Text = string.Format("Hammer: {0:F2}V", ADCRANGE[StimPracticeLevel]);
			MaxPlot1.lbDravevexAutoHammer.Invalidate();
			MaxPlot1.lbDravevexAutoHammer.Update();
			MaxPlot1.lbDravevexAutoAccel.Text = string.Format("Response: {0:F2}V", ADCRANGE[RespPracticeLevel]);
			MaxPlot1.lbDravevexAutoAccel.Invalidate();
			MaxPlot1.lbDravevexAutoAccel.Update();
			}

		/// <summary>
		/// Evaluates a settling capture. If either input went beyond ±1000, that input's level
		/// drops by one and settling is retried, up to seven attempts. Otherwise the levels are
		/// stored on the active channel and practice begins.
		/// </summary>
		public void SettlingAcquire()
			{
			int i;
			double[] y1, y2;
			double max1, max2, min1, min2;

			if (NewDAQ.ModuleType == 1)
				{
				// The attempt is counted before the length check, so a short capture still uses up
				// one of the seven tries.
				this.SettlingAttempts++;
				NewDAQ.GetChannelData(0, out y1);
				NewDAQ.GetChannelData(1, out y2);
				if ((y1.Length != this.DCOFFTIME * this.SAMPFREQ) || (y2.Length != this.DCOFFTIME * this.SAMPFREQ))
					{
					MessageBox.Show("Fatal Error During Practice Settling!", "DRAVEVEX Error", MessageBoxButtons.OK);
					this.PracticeCancel();
					return;
					}
				this.MaxPlot1.SetSeriesData(38, null, y1, 0.0, 0.0, 1.0 / this.SAMPFREQ, 1.0);
				this.MaxPlot1.SetSeriesData(39, null, y2, 0.0, 0.0, 1.0 / this.SAMPFREQ, 1.0);
				ShowNewMaxPlot(19);

				/* First Check to see if it's saturated */
				max1 = -1000.0;
				min1 = 1000.0;
				max2 = -1000.0;
				min2 = 1000.0;
				// The loop tracks min and max of both inputs over the whole capture; they start at
				// ±1000 so any sample updates them.
				for (i = 0; i < this.DCOFFTIME * this.SAMPFREQ; i++)
					{
					max1 = Math.Max(max1, y1[i]);
					min1 = Math.Min(min1, y1[i]);
					max2 = Math.Max(max2, y2[i]);
					min2 = Math.Min(min2, y2[i]);
					}

				// Each saturated input lowers its own level by one. The floor of 4 means level 6
				// saturating three times goes 5, 4, 4.
				if (max1 > 1000 || min1 < -1000) { StimPracticeLevel--; }
				if (max2 > 1000 || min2 < -1000) { RespPracticeLevel--; }

				if (StimPracticeLevel < 4) StimPracticeLevel = 4;
				if (RespPracticeLevel < 4) RespPracticeLevel = 4;

				// A half-second pause follows each type-1 capture before the next step.
				System.Threading.Thread.Sleep(500);
				}
			else
				{
				min1 = 0;
				max1 = 0;
				min2 = 0;
				max2 = 0;
				}
			
				
			// The retry test repeats the saturation bounds. At SettlingAttempts 7 or more the user
			// is warned and practice is cancelled.
			if (max1 > 1000.0 || min1 < -1000.0 || min2 < -1000.0 || max2 > 1000.0)
				{
				if (this.SettlingAttempts < 7)
					{
					SettlingStart();
					}
				else
					{
                    System.Windows.Forms.MessageBox.Show("Check connections to all sensors and be sure to wait 15 seconds for the sensor readings to settle.", "Sensor readings failed to settle below 0.50 volts.", System.Windows.Forms.MessageBoxButtons.OK);
					this.PracticeCancel();
					}
				return;
				}

			MaxPlot1.lbDravevexAutoLabel.Text = "WAIT FOR SETTLING";
			this.MaxPlot1.lbDravevexAutoHammer2.Text = "Hammer: ---";
			this.MaxPlot1.lbDravevexAutoAccel2.Text = "Response: ---";
			this.MaxPlot1.lbDravevexAutoHammer.Text = "Hammer: ---";
			this.MaxPlot1.lbDravevexAutoHammer.BackColor = System.Drawing.Color.Transparent ;
			this.MaxPlot1.lbDravevexAutoAccel.Text = "Response: ---";
			this.MaxPlot1.lbDravevexAutoAccel.BackColor = System.Drawing.Color.Transparent ;
			// The settled levels become the active channel's ranges, which PracticeStart reads for
			// the triggered capture.
			Ch[P.ActiveChannel].StimRange = this.StimPracticeLevel;
			Ch[P.ActiveChannel].RespRange = this.RespPracticeLevel;
			this.GoodHits = 0;
			PracticeStart();
			}

		/// <summary>
		/// Arms one triggered practice capture on the active channel using the ranges chosen by
		/// settling. Sampling 1 routes the DAQ offset and completion events to the practice
		/// handlers.
		/// </summary>
		public void PracticeStart()
			{
			// Put out the label
			MaxPlot1.lbDravevexAutoHits.Text = PracticeHit.ToString() ;
            MaxPlot1.lbDravevexAutoHits.Invalidate();
            MaxPlot1.lbDravevexAutoHits.Update();

			int i;
			double trig;

			// Trigger is stored in thousandths and clamped to ±5, so 7500 gives 7.5, which is
			// clamped to 5.0.
			trig = (this.Ch[this.P.ActiveChannel].Trigger * 0.001);
			if (trig > 5.0) trig = 5.0;
			if (trig < -5.0) trig = -5.0;

			this.NewDAQ.Frequency = (int)this.SAMPFREQ;
			this.NewDAQ.Samples = (uint)this.PRACTICESAMPLES;
			this.NewDAQ.Looping = 0;
			this.NewDAQ.TrigUsed = 1;
			this.NewDAQ.TrigRange = Ch[P.ActiveChannel].StimRange;
			// A quarter of the capture is kept before the trigger, so 4000 samples gives 1000
			// pre-trigger samples.
			this.NewDAQ.TrigPreSamples = (int)(0.25 * this.PRACTICESAMPLES);
			this.NewDAQ.TrigLevel = trig;
			this.NewDAQ.ChanRange[0] = Ch[P.ActiveChannel].StimRange;
			this.NewDAQ.ChanRange[1] = Ch[P.ActiveChannel].RespRange;
			for (i = 2; i < 4; i++) this.NewDAQ.ChanRange[i] = 0;
			DaqSetup();
			// If any step fails, the method returns without setting Sampling, so no practice stage
			// is recorded.
			if (this.NewDAQ.ConfigureSimModule(true, true) != 0) return; // trig, sendsoftwaretrigger
			if (this.NewDAQ.Setup() != 0) return;
			if (this.NewDAQ.Start() != 0) return;

			this.Sampling = 1;
			}
		}
	}
