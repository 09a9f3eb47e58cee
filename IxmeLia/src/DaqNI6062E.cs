/*
 * Drives a data-acquisition card and an external signal-conditioning module through the DAQmx
 * library. Connect2 must run first: it creates the digital-line tasks that carry a bit-serial link
 * to the module, which ReadModuleType, Download and ConfigureSimModule all use. The Old* fields
 * remember what was last sent, so that ConfigureSimModule sends only the parts that changed. Setup
 * builds a fresh analog-input task, and Start queues block reads whose callback, DacCallback,
 * fills the circular Data buffer, detects the trigger and queues the next read until the capture
 * is done. The finished task is then disposed, so Setup is needed again before each Start, and XML
 * save and load cover the device, trigger and per-channel settings.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Xml;
using NationalInstruments.DAQmx;

namespace IxmeLia
{
    public class DaqNI6062E : DaqBase {
        /// <summary>
        /// Becomes YES after the first successful module configuration; until then
        /// ConfigureSimModule forces a full send, and Disconnect2 only steps the ICP lines down
        /// once it is set.
        /// </summary>
        int OldInit;
        /// <summary>
        /// Per-channel copies of the ICP, AGND and high-pass states last sent to the module,
        /// indexed by physical channel 0..3; ConfigureSimModule compares them with the current
        /// settings to decide how much to resend.
        /// </summary>
        int[] OldIcp;
        int[] OldAgnd;
        int[] OldHighPass;
        /// <summary>
        /// Trigger range and source last sent to the module; a difference from TrigRange or
        /// TrigSource calls for at least a SEND_TO_A update.
        /// </summary>
        int OldTrigRange, OldTrigSource;
        /// <summary>
        /// Module type read back in Connect2; it selects the protocol in ConfigureSimModule(int)
        /// and the analog terminal configuration in Setup.
        /// </summary>
        int SimType;
        /// <summary>
        /// Created once and passed to every BeginReadMultiSample, so each completed block lands in
        /// DacCallback.
        /// </summary>
        AsyncCallback AC;
        /// <summary>
        /// RunningTask marks the task whose reads are still live; DacCallback drops any result
        /// whose AsyncState is not this task, so clearing it stops late callbacks from touching
        /// Data.
        /// </summary>
        NationalInstruments.DAQmx.Task RunningTask, AnaInTask;
        /// <summary>
        /// Reader on AnaInTask's stream, replaced on each Start or AcquireData; DacCallback ends
        /// and restarts reads through it.
        /// </summary>
        AnalogMultiChannelReader A;
		public Device Dev;
        NationalInstruments.DAQmx.Task DigOutTask;
        NationalInstruments.DAQmx.Task DigInTask;
        /// <summary>
        /// Continuous pulse train started in Connect2 and left running except while Calibrate runs.
        /// </summary>
        public NationalInstruments.DAQmx.Task CounterTask;

        public DaqNI6062E() {
            // Default Values
            Device = "Dev1";
            // 88200 samples at the 44100 Hz default frequency is a two-second capture.
            Samples = 88200;
            Frequency = 44100;
            Looping = 0;
            Sampling = 0;
            ModuleType = 1;
            SimType = 2;
            // Every per-channel array has four entries, indexed by physical channel 0..3.
            ChanRange = new int[4];
            ChanEnable = new bool[4];
            ChanAgnd = new bool[4];
            OldIcp = new int[4];
            OldAgnd = new int[4];
            OldHighPass = new int[4];
            ChanSensor = new SensorParams[4];
            DCOffset = new double[4];
            TrigUsed = NO_TRIG;
            TrigSlope = TRIG_SLOPE_RISING;
            TrigRange = 1;
            TrigSource = TRIG_SOURCE_CHANNEL1;
            TrigLevel = 0.1;
            TrigPreSamples = 1000;
            for (int i = 0; i < 4; i++)
                ChanSensor[i] = new SensorParams();

            // unknow values
            OldInit = NO;
            OldTrigSource = TRIG_SOURCE_CHANNEL1;
            OldTrigRange = 1;
            AC = new AsyncCallback(DacCallback);
        }
        /// <summary>
        /// Runs during finalization and sends the ICP shutdown sequence only when Connect2 had
        /// succeeded.
        /// </summary>
        ~DaqNI6062E() {
            if (IsConnected)
                Disconnect2();
        }

        /// <summary>
        /// Switches the module's ICP lines off one channel at a time, lowest channel first, with
        /// about 500 ms between steps. Each command is 16 plus a mask of the channels still on:
        /// with OldIcp {1,1,1,1} it sends 30, 28, 24 and then 16. Every exception is swallowed, so
        /// a missing device does not stop shutdown.
        /// </summary>
        public void Disconnect2 () {
            try {
                if (OldInit == YES) {
                    Download ((uint)(16 + OldIcp[3] * 8 + OldIcp[2] * 4 + OldIcp[1] * 2));
                    int StartTick = Environment.TickCount;
                    // Busy-waits about 500 ms on the tick counter before the next channel is
                    // switched off.
                    do {} while (Environment.TickCount - StartTick < 500);
                    Download ((uint)(16 + OldIcp[3] * 8 + OldIcp[2] * 4));
                    StartTick = Environment.TickCount;
                    do { } while (Environment.TickCount - StartTick < 500);
                    Download ((uint)(16 + OldIcp[3] * 8));
                    StartTick = Environment.TickCount;
                    do { } while (Environment.TickCount - StartTick < 500);
                    Download ((uint)16);
                    // The analog task is released here only inside the OldInit check, so it is not
                    // disposed if the module was never configured.
                    if (AnaInTask != null)
                        AnaInTask.Dispose();
                }
            } catch {}

        }
        /// <summary>
        /// Range indices run from 0 (largest) to 7 (smallest), so a larger range means a lower
        /// index.
        /// </summary>
        public override int GetSmallestRange() {
            return (7);
        }
        public override int GetLargestRange() {
            return (0);
        }
        /// <summary>
        /// Steps one index toward the larger range: 3 gives 2 and SUCCESS. At 0 or below there is
        /// no larger range, so NewRange stays 0 and 1 is returned; any input of 8 or more yields 7.
        /// </summary>
        public override int GetLargerRange(int CurrentRange, out int NewRange) {
            if (CurrentRange <= 0) {
                NewRange = 0;
                return (1);
            }
            NewRange = CurrentRange-1;
            if (NewRange >= 7)
                NewRange = 7;
            return (SUCCESS);
        }
        /// <summary>
        /// Stores the range clamped to 0..14 and returns the stored value; this clamp is wider than
        /// the 0..7 that GetSmallestRange and GetLargerRange use.
        /// </summary>
        public override int SetRange(int Ch, int NewRange) {
            ChanRange[Ch] = NewRange;
            if (ChanRange[Ch] < 0)
                ChanRange[Ch] = 0;
            if (ChanRange[Ch] > 14)
                ChanRange[Ch] = 14;
            return (ChanRange[Ch]);
        }
        /// <summary>
        /// Truncates to a whole number of hertz and caps it at 250000 with no lower bound;
        /// EnforceLimits later narrows Frequency to 1..200000.
        /// </summary>
        public override double SetFrequency(double NewFreq) {
            Frequency = (int)NewFreq;
            if (Frequency > 250000)
                Frequency = 250000;
            return ((double)Frequency);
        }

		/// <summary>
		/// Checks the installed DAQmx software name, loads and resets the device, creates the
		/// digital and counter tasks, and reads the module type over the serial link. Only
		/// DaqException is caught, and it gives -1 with a connection message; other exceptions
		/// propagate to the caller.
		/// </summary>
		public override int Connect2 (String DeviceNumber, out String ConnectMessage) {
            IsConnected = false;
			ConnectMessage = "NI6062E - Connected";
			String SWN = "X";
			try {
				// A missing key, a missing value or a registry error all leave SWN as "X", which
				// fails the prefix check below.
				RegistryKey mKey = Registry.LocalMachine.CreateSubKey (@"Software\National Instruments\NI-DAQmx\CurrentVersion", RegistryKeyPermissionCheck.ReadSubTree);
				SWN = (String)mKey.GetValue("SoftwareName", "X");
			}
			catch {
				SWN = "X";
			}
			// Only software names that start with one of these four prefixes are accepted;
			// anything else returns -1 before the device is touched.
			if (! SWN.StartsWith("NI-DAQmx 8") && ! SWN.StartsWith("NI-DAQmx 9") && ! SWN.StartsWith("NI-DAQmx 14") && ! SWN.StartsWith("NI-DAQmx 17")) {
				ConnectMessage = "NI6062E - Check Software Drivers";
				return (-1);
			}
			Device = DeviceNumber;
			try {
				Dev = DaqSystem.Local.LoadDevice(Device);

				// The reset clears any tasks left on the device, so Sampling is set back to NO to
				// match.
				Dev.Reset();
				Sampling = NO;

				DigOutTask = new NationalInstruments.DAQmx.Task();
				DigOutTask.DOChannels.CreateChannel(Device + "/Port0/line0:3", "", ChannelLineGrouping.OneChannelForAllLines);
				DigInTask = new NationalInstruments.DAQmx.Task();
				DigInTask.DIChannels.CreateChannel(Device + "/Port0/line4", "", ChannelLineGrouping.OneChannelForAllLines);

				CounterTask = new NationalInstruments.DAQmx.Task();
				// Counter 1 outputs an 800 kHz square wave with 0.5 duty cycle and runs
				// continuously from here on.
				CounterTask.COChannels.CreatePulseChannelFrequency (Device + "/ctr1", "ContinuousPulseTrain", COPulseFrequencyUnits.Hz, COPulseIdleState.Low, 0, 800000, 0.5);
				CounterTask.Timing.ConfigureImplicit (SampleQuantityMode.ContinuousSamples);
                CounterTask.Start();

				// Needs DigOutTask and DigInTask, which is why it comes after they are created. A
				// read of 0xFF is taken as 1, and any value outside SIM_NORMAL..SIM_RETROFIT
				// becomes 0.
				SimType = (int)(ReadModuleType());
				if (SimType == 0xFF)
					SimType = 1;
				if (SimType < SIM_NORMAL || SimType > SIM_RETROFIT)
					SimType = 0;
				IsConnected = true;
			}
			catch (DaqException) {
				Dev = null;
	            ConnectMessage = "NI6062E - Check PCMCIA Connection";
	            IsConnected = false;
	            return (-1);
			}
			return (SUCCESS);
		}

        /// <summary>
        /// Returns -1 when Dev is null or the property read fails, because the catch swallows every
        /// exception.
        /// </summary>
        public override int GetSerialNumber() {
            try {
    			return ((int)Dev.SerialNumber);
            }
            catch {}
			return (-1);
        }

        /// <summary>
        /// The product type and numbers come from the device, but the trailing module text is
        /// fixed; on any failure T is "Error!" and the result is -1.
        /// </summary>
        public override int GetModuleType(out String T) {
            try {
                T = String.Format("{0:S}, Product Number: {1:D}, Serial Number: {2:D}, SIM2 Module",
                  Dev.ProductType, Dev.ProductNumber, Dev.SerialNumber);
                return (SUCCESS);
            }
            catch {}
            T = "Error!";
			return (-1);
        }

        /// <summary>
        /// Shows a message and returns when no device is loaded; DAQmx errors during calibration
        /// are shown rather than thrown.
        /// </summary>
        public override void Calibrate() {
            if (Dev == null) {
                MessageBox.Show("The DAQ card that you have selected is not available.  Try selecting a different DAQ card from the Preferences Menu.",
                    "National Instruments DAQ Card Error", MessageBoxButtons.OK);
                return;
            }
            try {
                // The counter task is stopped around SelfCalibrate and started again afterwards,
                // so the pulse output resumes once calibration finishes.
                CounterTask.Stop();
                Dev.SelfCalibrate();
                CounterTask.Start();
            }
			catch (DaqException e) {
                MessageBox.Show(e.Message,
                    "National Instruments DAQ Card Error", MessageBoxButtons.OK);
			}
        }
        public override uint ReadModuleType () {
            uint i, uTmp;
            bool[] bData = new bool[4];
            bool bTmp1;
            DigitalSingleChannelWriter DWriter = new DigitalSingleChannelWriter(DigOutTask.Stream);
            DigitalSingleChannelReader DReader = new DigitalSingleChannelReader(DigInTask.Stream);

			try {
                bData[0] = NO;
                bData[1] = NO;
                bData[2] = NO;
                bData[3] = NO;
                DWriter.WriteSingleSampleMultiLine (AUTO_START, bData);

                bData[0] = NO;
                bData[1] = NO;
                bData[2] = NO;
                bData[3] = NO;
                DWriter.WriteSingleSampleMultiLine (AUTO_START, bData);

                bData[0] = NO;
                bData[1] = NO;
                bData[2] = YES;
                bData[3] = NO;
                DWriter.WriteSingleSampleMultiLine (AUTO_START, bData);

                uTmp = 0;
                for (i=0; i<8; i++) {
                    bData[0] = NO;
                    bData[1] = NO;
                    bData[2] = NO;
                    bData[3] = NO;
                    DWriter.WriteSingleSampleMultiLine (AUTO_START, bData);

                    // Shifting before adding builds the byte MSB first: reading 0,0,0,0,0,0,1,0
                    // gives 2.
                    uTmp = uTmp << 1;
                    bTmp1 = DReader.ReadSingleSampleSingleLine();
                    if (bTmp1)
                      uTmp++;

                    // Clock high
                    bData[0] = YES;
                    bData[1] = NO;
                    bData[2] = NO;
                    bData[3] = NO;
                    DWriter.WriteSingleSampleMultiLine (AUTO_START, bData);
                }
                return (uTmp);
            }
			catch {
                // 1000 cannot come from eight bits, so callers can tell a failed read from any
                // real byte.
                return (1000);
			}
        }
		/// <summary>
		/// Works out the smallest update that covers what changed since the last send, then sends
		/// it directly or through SimMessageDlg. A trigger range or source change alone needs
		/// SEND_TO_A, an AGND or high-pass change needs SEND_TO_B, and an ICP change or the first
		/// call needs SEND_TO_C. It returns SUCCESS at once when nothing changed, and otherwise the
		/// result of the send.
		/// </summary>
		public override int ConfigureSimModule (bool DisplayDialog, bool DisplayErrorMessage) {

            // Clamping first keeps out-of-range values from being compared with or written to the
            // module, and it clears the ICP, high-pass and AGND settings of disabled channels.
            EnforceLimits();

            int i, CfgType, Resp;

            Resp = 0;
            CfgType = NO;

            if (OldTrigRange != TrigRange)
                CfgType = SEND_TO_A;
            if (OldTrigSource != TrigSource)
                CfgType = SEND_TO_A;
            // The first configuration overrides any trigger-only level so the whole state is sent.
            if (OldInit == NO)
                CfgType = SEND_TO_C;
            for (i=0; i<4; i++) {
                // Math.Max keeps whichever of the current level and SEND_TO_B is larger, so an
                // earlier SEND_TO_C from the first call or an ICP change is not lowered.
                if ((OldAgnd[i] == NO) && ChanAgnd[i])
                    CfgType = Math.Max(CfgType, SEND_TO_B);
                if ((OldAgnd[i] == YES) && !ChanAgnd[i])
                    CfgType = Math.Max(CfgType, SEND_TO_B);
                if (OldHighPass[i] != ChanSensor[i].HighPass)
                    CfgType = Math.Max(CfgType, SEND_TO_B);
                if (OldIcp[i] != ChanSensor[i].ICP)
                    CfgType = SEND_TO_C;
            }
            // With nothing changed, no hardware write happens and the Old* fields stay as they
            // are.
            if (CfgType == NO)
                return (SUCCESS);

            if ((CfgType == SEND_TO_A)) {
                try {
                    Resp = ConfigureSimModule(CfgType);
                }
    			catch {
                    Resp = -1;
    			}
            }
            // SEND_TO_B and SEND_TO_C updates can take seconds because of the ICP step delays, so
            // when a dialog is wanted SimMessageDlg performs the action and its Result is used as
            // the response.
            if ((CfgType == SEND_TO_B)||(CfgType == SEND_TO_C)) {
                // Delay message dialog so that other parts of program can update
                if (DisplayDialog) {
                    SimMessageDlg Dlg = new SimMessageDlg();
        			Dlg.NI = this;
                    if (CfgType == SEND_TO_B)
					    Dlg.Action = "Configure2";
                    if (CfgType == SEND_TO_C)
                        Dlg.Action = "Configure3";
                    Dlg.ShowDialog();
			        Resp = Dlg.Result;
                    Dlg.Dispose();
            	}
				else {
                    // Without a dialog the same level is sent inline, and any exception becomes
                    // -1.
                    if (CfgType == SEND_TO_B) {
                        try {
                            Resp = ConfigureSimModule(SEND_TO_B);
                        }
                        catch {
                            Resp = -1;
                        }
                    }
                    if (CfgType == SEND_TO_C) {
                        try {
                            Resp = ConfigureSimModule(SEND_TO_C);
                        }
                        catch {
                            Resp = -1;
                        }
                    }
				}
            }

            // The message box appears only when the caller asked for it; the response is returned
            // either way.
            if (DisplayErrorMessage && (Resp != SUCCESS))
				MessageBox.Show ("Unable to Configure SIM Module", "Data Aquisition Error", MessageBoxButtons.OK);

			return (Resp);
        }
		/// <summary>
		/// Sends the module state up to the level ConfigType gives and then records it in the Old*
		/// fields. For a SimType other than SIM_NORMAL and SIM_RETROFIT nothing is sent, but the
		/// state is still recorded and 0 is returned.
		/// </summary>
		public override int ConfigureSimModule(int ConfigType) {
			int i;
            bool[] bData = new bool[4];

      
            DigitalSingleChannelWriter DWriter;
			switch (SimType) {
				case SIM_NORMAL:
                    // digital I/O config for SIM type SIM_NORMAL.
                    DWriter = new DigitalSingleChannelWriter(DigOutTask.Stream);
                    for (i=0; i<3; i++) {
                        bData[0] = NO;
                        if ((DaqBase.NIRangeID[TrigRange] & (1<<i)) > 0)
                            bData[1] = YES;
                        else
                            bData[1] = NO;
                        bData[2] = NO;
                        bData[3] = NO;    
                        DWriter.WriteSingleSampleMultiLine (AUTO_START, bData);
                    }
					break;
				case SIM_RETROFIT:
	                try {
    					// Command bytes carry a type in their upper bits: 48 plus the 3-bit range
    					// code, then 64 plus the 3-bit trigger source. With source 2, for example,
    					// the second byte is 66.
    					Download ((uint)(48 + (DaqBase.NIRangeID[TrigRange] & 0x07)));
    					Download ((uint)(64 + (TrigSource & 0x07)));
    					if (ConfigType > SEND_TO_A) {
    						// The AGND byte is a 4-bit mask with channel 0 in bit 0: AGND on
    						// channels 0 and 2 gives 5.
    						Download ((uint)( ((ChanAgnd [3]? 8: 0) + (ChanAgnd[2]? 4: 0) + (ChanAgnd [1]? 2: 0) + (ChanAgnd[0]? 1: 0))));
   							// With HighPass values of 0 or 1 this is 32 plus a 4-bit mask, channel
   							// 0 in bit 0.
   							Download ((uint)(32 + ChanSensor[3].HighPass * 8 + ChanSensor[2].HighPass * 4 + ChanSensor[1].HighPass * 2 + ChanSensor[0].HighPass));
        					if (ConfigType > SEND_TO_B) {
        						// ICP is changed one channel at a time, starting from the previous
        						// state, with about 500 ms between steps. Turning all four
        						// channels on from all off sends 17, 19, 23 and then 31.
        						Download ((uint)(16 + OldIcp[3] * 8 + OldIcp[2] * 4 + OldIcp[1] * 2 + (ChanSensor[0].ICP)));
                                int StartTick = Environment.TickCount;
                                do {} while (Environment.TickCount - StartTick < 500);
        						Download ((uint)(16 + OldIcp[3] * 8 + OldIcp[2] * 4 + ChanSensor[1].ICP * 2 + ChanSensor[0].ICP));
                                StartTick = Environment.TickCount;
                                do {} while (Environment.TickCount - StartTick < 500);
        						Download ((uint)(16 + OldIcp[3] * 8 + ChanSensor[2].ICP * 4 + ChanSensor[1].ICP * 2 + ChanSensor[0].ICP));
                                StartTick = Environment.TickCount;
                                do {} while (Environment.TickCount - StartTick < 500);
        						Download ((uint)(16 + ChanSensor[3].ICP * 8 + ChanSensor[2].ICP * 4 + ChanSensor[1].ICP * 2 + ChanSensor[0].ICP));
        						}
                    	}
					}
        			catch {
						// Returning before the Old* fields are updated keeps the previous state
						// recorded, so the next call finds the same changes and tries again.
						return (-1);
					}
					break;
			}

            // Stores what was just sent so later calls can detect changes; ChanAgnd is saved as
            // YES/NO to match how OldAgnd is compared.
            OldInit = YES;
            OldTrigRange = TrigRange;
            OldTrigSource = TrigSource;
            for (i=0; i<4; i++) {
                OldIcp[i] = ChanSensor[i].ICP;
                if (ChanAgnd[i])
                    OldAgnd[i] = YES;
                else
                    OldAgnd[i] = NO;
                OldHighPass[i] = ChanSensor[i].HighPass;
            }
			return (0);
        }
        public void Download(uint uData) {
			int i;
            bool[] bData = new bool[4];
            DigitalSingleChannelWriter DWriter = new DigitalSingleChannelWriter(DigOutTask.Stream);
            DigitalSingleChannelReader DReader = new DigitalSingleChannelReader(DigInTask.Stream);

            bData[0] = NO;
            bData[1] = NO;
            bData[2] = NO;
            bData[3] = NO;
            // The link begins each byte from a state with all four lines low.
            DWriter.WriteSingleSampleMultiLine (AUTO_START, bData);
            DigitalDelay();

			// For each bit the clock goes low, the data line is set, and then the clock goes high
			// while the data line holds its value.
			for (i=7; i>=0; i--) {
                bData[0] = NO;
                DWriter.WriteSingleSampleMultiLine (AUTO_START, bData);
				DigitalDelay();
				if (((ushort)(uData >> i) & 0x01) > 0)
                    bData[3] = YES;
				else
                    bData[3] = NO;
                DWriter.WriteSingleSampleMultiLine (AUTO_START, bData);
				DigitalDelay();
                bData[0] = YES;
                DWriter.WriteSingleSampleMultiLine (AUTO_START, bData);
				DigitalDelay();
			}
            bData[1] = YES;
            DWriter.WriteSingleSampleMultiLine (AUTO_START, bData);
			DigitalDelay();
            bData[1] = NO;
            DWriter.WriteSingleSampleMultiLine (AUTO_START, bData);
			DigitalDelay();
		}
		/// <summary>
		/// Counts to 100 between digital writes to space them apart; the time this takes is not
		/// fixed.
		/// </summary>
		private void DigitalDelay() {
			int i, j;
			j = 0;
			for (i=0; i<100; i++)
				j++;
        }

		/// <summary>
		/// Rebuilds the analog input task from the enabled channels, their ranges, the module type
		/// and the trigger settings, and sets BlockSize for the sampling clock. It refuses to run
		/// during sampling, shows a message and returns -1 when no channel is enabled, and lets
		/// DaqException from Verify reach the caller.
		/// </summary>
		public override int Setup() {
			int i;
            String PhysicalName;
            AITerminalConfiguration ATC = default(AITerminalConfiguration);
            short NumberOfChannels = 0;
            short[] PhysChanID = new short[4];

			if (Sampling == SAMPLING) {
				MessageBox.Show ("Data Aquisition is already in progress.", "Unable to Setup Data Aquisition", MessageBoxButtons.OK);
				return (-1);
			}
            Sampling = NO;
            NumberOfChannels = 0;
            // Each Setup replaces any previous task, which DacCallback or StopNow may already have
            // disposed and set to null.
            if (AnaInTask != null)
                AnaInTask.Dispose();
            AnaInTask= new NationalInstruments.DAQmx.Task();
			for (i=0; i<ANALOG_IN_CHANNELS; i++) {
				if (ChanEnable[i]) {
                    PhysChanID[NumberOfChannels] = (short)(i);
                    // A SimType outside these five cases leaves ATC at its previous value, or at
                    // the enum default for the first enabled channel.
                    switch (SimType){
                        case SIM_NORMAL:
                            ATC = AITerminalConfiguration.Differential;
                            break;
                        case SIM_RETROFIT:
                            ATC = AITerminalConfiguration.Differential;
                            break;
                        case SIM_NOTYPE:
                            ATC = AITerminalConfiguration.Differential;
                            break;
                        case SIM_DEN1U:
                            ATC = AITerminalConfiguration.Rse;
                            break;
                        case SIM_DEN3Q:
                            ATC = AITerminalConfiguration.Nrse;
                            break;
                    }
                    PhysicalName = Device + "/ai" + i.ToString();
                    // The voltage limits come from the RangeMin and RangeMax tables at the
                    // channel's range index.
                    AnaInTask.AIChannels.CreateVoltageChannel(PhysicalName, "", ATC, RangeMin[ChanRange[i]], RangeMax[ChanRange[i]], AIVoltageUnits.Volts);
                    AnaInTask.Stream.Timeout = -1; // Infinite Timeout 
                    AnaInTask.Triggers.StartTrigger.ConfigureNone();
                    // The start trigger is set again after each ConfigureNone above, and fires on
                    // PFI1.
                    if (TrigUsed == TTL_TRIG) {
                        if (TrigSlope == TRIG_SLOPE_RISING) {
                            AnaInTask.Triggers.StartTrigger.ConfigureDigitalEdgeTrigger("PFI1",DigitalEdgeStartTriggerEdge.Rising);
                        }
                        else {
                            AnaInTask.Triggers.StartTrigger.ConfigureDigitalEdgeTrigger("PFI1",DigitalEdgeStartTriggerEdge.Falling);
                        }
                    }
                    NumberOfChannels++;
				}
            }
			// At this point the task has been created but has no channels; Start cannot be used
			// until a later Setup succeeds.
			if (NumberOfChannels == 0) {
				MessageBox.Show ("You must enable at least one channel for aquisition.", "Unable to Setup Data Aquisition", MessageBoxButtons.OK);
				return (-1);
			}

			// BlockNumber is reset only here, not in Start, so every Start needs its own Setup.
			BlockNumber = 0;
			if (Looping == YES) {
				// A looping block is 0.2 s of samples: 44100 Hz gives 8820.
				BlockSize = (int)(Frequency * .2);
                AnaInTask.Timing.ConfigureSampleClock("", Frequency, SampleClockActiveEdge.Rising, SampleQuantityMode.ContinuousSamples, BlockSize);
            }
			else {
				// A one-shot block is 0.25 s, 11025 at 44100 Hz, capped at Samples. The clock is
				// still continuous, and DacCallback ends the capture once enough samples follow
				// the trigger.
				BlockSize = (int)(Frequency * .25);
				if (BlockSize > Samples) BlockSize = (int)Samples;
                AnaInTask.Timing.ConfigureSampleClock("", Frequency, SampleClockActiveEdge.Rising, SampleQuantityMode.ContinuousSamples, BlockSize);
            }
            // Verify checks the configuration now, so errors surface here rather than on the first
            // read.
            AnaInTask.Control(TaskAction.Verify); // Check for Errors
            return (NO);
        }
		/// <summary>
		/// Sizes Data to [enabled channels, Samples], resets the trigger state and queues the first
		/// block read on the task Setup created. It returns -1 only when sampling is already
		/// running.
		/// </summary>
		public override int Start() {
			int i;
            short NumChan=0;

			if (Sampling == SAMPLING) {
				MessageBox.Show ("Data Aquisition is already in progress.", "Unable to Start Data Aquisition", MessageBoxButtons.OK);
				return (-1);
			}
            Sampling = NO;
			for (i=0; i<ANALOG_IN_CHANNELS; i++){
				if (ChanEnable[i]){
                    NumChan++;
                }
            }
			// Data is a circular buffer: DacCallback writes block k starting at column (k *
			// BlockSize) mod Samples.
			Data = new double[NumChan,Samples];
            A = new AnalogMultiChannelReader(AnaInTask.Stream);
            A.SynchronizeCallbacks = true;
            TriggerFound = 0;
			TriggerOffset = 0;
			BlockTotal = 0;
            // The task itself is passed as the async state so DacCallback can compare it with
            // RunningTask.
            A.BeginReadMultiSample (BlockSize,AC,AnaInTask);
            Sampling = SAMPLING;
            RunningTask = AnaInTask;

			return (0);
        }

        /// <summary>
        /// Takes Samples values per enabled channel in one blocking read, with no trigger logic and
        /// no block counting, and marks sampling done. It needs a task from Setup and returns -1
        /// when no channel is enabled.
        /// </summary>
        public int AcquireData() {
			int i,j;
            short NumChan = 0;
            double [,] Read_Block;

			if (Sampling == SAMPLING) {
				MessageBox.Show ("Data Aquisition is already in progress.", "Unable to Start Data Aquisition", MessageBoxButtons.OK);
				return (-1);
			}
            Sampling = NO;

			for (i=0; i<ANALOG_IN_CHANNELS; i++){
				if (ChanEnable[i]){
                    NumChan++;
                }
            }
            if (NumChan == 0) {
                return (-1);
            }

			Data = new double[NumChan,Samples];
            A = new AnalogMultiChannelReader(AnaInTask.Stream);
            A.SynchronizeCallbacks = true;

            // With the infinite stream timeout set in Setup, this waits until all Samples values
            // are available.
            Read_Block = A.ReadMultiSample((int)(Samples));

			for (j=0;j<NumChan;j++)
				for(i=0;i<Samples;i++)
					Data[j,i]=Read_Block[j,i];
            Sampling = CALLBACK_DONE;
			return (0);
		}
        /// <summary>
        /// Handles each completed block: it checks the block's shape, copies it into the circular
        /// buffer and updates trigger detection. Once enough samples follow the trigger, or on an
        /// error, it disposes the task and raises DacCompleteEvent; otherwise it queues the next
        /// read. Looping captures never complete here and run until StopNow or an error.
        /// </summary>
        void DacCallback (IAsyncResult ar) {
			int i,n,Idx,CompleteSampling;
			int Error;
            double[,] vRead;
            double vTmp = 0;
			Error = 0;
            CompleteSampling = 0;
            // A callback from a task that StopNow cleared or a new Start replaced is ignored,
            // leaving the current state untouched.
            if (RunningTask == (NationalInstruments.DAQmx.Task)ar.AsyncState) {
                try {
                    vRead = A.EndReadMultiSample(ar);
                    if (vRead != null) {
                        // Idx counts enabled channels, which is the number of rows the reader
                        // returns and the number of rows in Data.
                        Idx = 0;
                        for (i=0; i<ANALOG_IN_CHANNELS; i++)
                            if (ChanEnable[i])
                                Idx++;

                        int dim1 = vRead.GetLength(0);
                        int dim2 = vRead.GetLength(1);
                        if (dim1 != Idx) {
                            MessageBox.Show("Dac callback returned an incorrect channel count", "Data Aquisition Callback Error", MessageBoxButtons.OK);
                            Error = -1;
                        }
                        if (dim2 != BlockSize) {
                            MessageBox.Show("Dac callback returned an incorrect block size", "Data Aquisition Callback Error", MessageBoxButtons.OK);
                            Error = -2;
                        }
					    if (Error == NO) {
						    int Width = BlockSize;
						    // Test for non-looping with BlockSize that doesn't divide Samples evenly
						    if (Looping == NO) {
							    if (TriggerFound == YES) {
								    if (((BlockSize*BlockNumber)+Width) > Samples+TriggerOffset) {
									    // Only the samples needed to reach Samples past the
									    // trigger are kept. With Samples 100000, BlockSize 11025
									    // and TriggerOffset 0, block 9 starts at 99225, so Width
									    // becomes 775.
									    Width = (int)(Samples+TriggerOffset-(BlockSize*BlockNumber));
								    }
							    }
						    }
					        for (i=0; i<Idx; i++) {
						        for (n=0; n<Width; n++) {
							        // The modulo wraps writes around the buffer: with Samples
							        // 88200 and BlockSize 11025, block 8 writes again from column
							        // 0.
							        Data[i,(n+(BlockSize*BlockNumber))%Samples] = vRead[i,n];
					            }
                            }
						    // Without a level trigger the capture counts from the first block; a
						    // TTL trigger is already applied by the hardware start trigger from
						    // Setup.
						    if (TrigUsed == NO_TRIG) {		// Test no trig
							    TriggerFound = YES;
							    TriggerOffset = 0;
						    }
						    if (TrigUsed == TTL_TRIG) {		// Test TTL trig
							    TriggerFound = YES;
							    TriggerOffset = 0;
						    }
						    if (TrigUsed == LEVEL_TRIG) {
							    // Watch for Triggering
							    if (TriggerFound == NO) {
								    // The first three blocks, BlockNumber 0..2, are only used to
								    // estimate the DC offset; the level scan begins with block 3.
								    if (BlockNumber > 2) {
									    for (n=0; n<Width; n++) {
									    	double Value = Data[0, (n+(BlockSize*BlockNumber))%Samples];
						    				// Row 0 of Data is the first enabled channel. It
						    				// triggers above TrigLevel plus the measured offset,
						    				// or at 90% or more of its range's maximum.
						    				if ((Value > TrigLevel+DCOffset[0]) || (Value >= 0.9*RangeMax[ChanRange[0]])) {
								    			TriggerFound = YES;
												// The offset is moved back by TrigPreSamples so
												// samples before the trigger are kept. With
												// BlockSize 11025, block 3 and n = 500, it is 33575
												// - 1000 = 32575; setting n to Width ends the scan.
												TriggerOffset = n+(BlockSize*BlockNumber)-TrigPreSamples;
												n = Width;
											}
									    }
								    }
								    // Watch for DC offset	
								    if (TriggerFound == NO) {
								    	vTmp = 0;
					    	    		for (n=0; n<Width; n++) {
							    		    vTmp += Data[0, (n+(BlockSize*BlockNumber))%Samples];
									    }
								    	// Width equals BlockSize here, because the truncation
								    	// above applies only after a trigger, so this is the
								    	// block's mean.
								    	DCOffset[0] = vTmp/BlockSize;
                                        // A second offset is measured only when at least two
                                        // channels are enabled, and it comes from row 1, the
                                        // second enabled channel.
                                        if (Idx >= 2) {
    								    	vTmp = 0;
    						    	    		for (n=0; n<Width; n++) {
    								    		    vTmp += Data[1, (n+(BlockSize*BlockNumber))%Samples];
    										    }
    									    	DCOffset[1] = vTmp/BlockSize;
                                        }
                                        if (DacOffsetEvent != null)
                                            DacOffsetEvent(null, null);
								    }
							    }
						    }
						    // Counted only after a block's shape checks pass.
						    BlockNumber+=1;
						    if (TriggerFound == YES){
							    if (DacUpdatedEvent != null)
                                    DacUpdatedEvent(this, null);
							    if (Looping == NO) {
								    // Complete when the samples counted from the trigger offset
								    // reach Samples: with BlockSize 11025, offset 0 and Samples
								    // 88200, that happens after block 8.
								    if (((BlockNumber*BlockSize)-TriggerOffset) >= Samples) {
									    CompleteSampling = 1;
								    }
							    }
					        }
						}
                    }
                    else {
                        MessageBox.Show("Dac callback returned a null block of data", "Data Aquisition Callback Error", MessageBoxButtons.OK);
                        Error = -3;
                    }
					// The task is disposed and cleared before DacCompleteEvent, so handlers see
					// the run finished and Setup must run before the next Start.
					if ((CompleteSampling == 1) || (Error != NO)) {
                        RunningTask = null;
                        AnaInTask.Dispose();
                        AnaInTask = null;
                        Sampling = CALLBACK_DONE;
                        if (DacCompleteEvent != null)
                            DacCompleteEvent(this, null);
                    }
                    else {
                        // Queuing the next read from inside the callback keeps one read
                        // outstanding for the life of the run.
                        A.BeginReadMultiSample (BlockSize,AC,AnaInTask);
                    }
				}
                catch (DaqException e) {
                    // After any DaqException no read is queued, so the run ends as on a bad
                    // block. Only error -200088 is kept from the user.
                    if (e.Error != -200088)
                        MessageBox.Show(e.Message);
                    RunningTask = null;
                    AnaInTask.Dispose();
                    AnaInTask = null;
                    Sampling = CALLBACK_DONE;
                    if (DacCompleteEvent != null)
                        DacCompleteEvent(this, null);
                }
			}
        }
		/// <summary>
		/// Clearing RunningTask before aborting makes any late callback for this task return
		/// without touching Data. DacCompleteEvent is raised even if no task was running.
		/// </summary>
		public override void StopNow() {
			RunningTask = null;
            if (AnaInTask != null) {
                AnaInTask.Control(TaskAction.Abort);
                AnaInTask.Dispose();
                AnaInTask = null;
            }
            Sampling = CALLBACK_DONE;
            if (DacCompleteEvent != null)
                DacCompleteEvent(this, null);
		}
		/// <summary>
		/// Reports how many samples have arrived since the trigger offset, 0 before a trigger. In
		/// looping mode the count keeps growing past Samples.
		/// </summary>
		public override int GetPosition(out uint Retrieved) {	// Returns Samples
			if (TriggerFound == 0) {
				Retrieved = 0;
				return (0);
			}
// Note must mod by Samples (size of data array) when converting to index
			Retrieved = (uint)((BlockSize*BlockNumber) - TriggerOffset);
			return (0);
		}
		/// <summary>
		/// Returns Samples values for Channel (0..3). Returns null if Data no longer matches the
		/// enabled channels or Channel is disabled. ChanMap maps a physical channel to its row in Data.
		/// </summary>
		public override void GetChannelData(int Channel, out double[] Result) {
			// Builds ChanMap from ChanEnable, then copies one channel's window out of the circular
			// buffer in time order.
			int i, Error, FirstIndex, LastIndex, Idx;
            int[] ChanMap = new int[4];
            for (Idx=0; Idx<4; Idx++)
                ChanMap[Idx] = -1;
			Idx = 0;
            for (i=0; i<ANALOG_IN_CHANNELS; i++)
                if (ChanEnable[i]) {
                ChanMap[i] = Idx;
                    Idx++;
                }
			Error = 0;
            int dim0 = Data.GetLength(0);
            int dim1 = Data.GetLength(1);
			// Data's shape must still match the enabled channels and Samples; a changed channel
			// setup after the capture returns null instead of the wrong row.
			if (dim0 != Idx) Error = -1;
			if (dim1 != Samples) Error = -2;
            if (ChanMap[Channel]<0) Error = -3;
            if (Error == 0) {

					Result = new double[Samples];
                // Once a looping run has written more than Samples values past the trigger, the
                // window is the newest Samples values. With BlockSize 8820, BlockNumber 12 and
                // Samples 88200, it starts at column 17640 and reads oldest to newest.
                if ((Looping == 1) && (((BlockSize*BlockNumber)-TriggerOffset)>Samples)) {
						FirstIndex = (int)((BlockSize*BlockNumber)-Samples);
						LastIndex = (int)(BlockSize*BlockNumber);
				}
				else {
						FirstIndex = TriggerOffset;
						LastIndex = (int)(TriggerOffset+Samples);
				}
					// A negative trigger offset is clamped to 0; fewer than Samples values are
					// then copied, and the tail of Result stays 0.
					if (FirstIndex < 0) FirstIndex = 0;
					for (i=0; i<LastIndex-FirstIndex; i++) {
					Result[i]=Data[ChanMap[Channel],(i+FirstIndex)%Samples];
				}
            }
            else {
				Result = null;
			}
		}
		/// <summary>
		/// Picks the same window as GetChannelData and decimates it to Length values. The caller's
		/// Start is always replaced by the window start, and a Length larger than Samples returns
		/// null.
		/// </summary>
		public override void GetPartialData(int Channel, int Start, int Length, out double[] Result) {
            int i,LastIndex;
            int Error = 0;
            int Idx = 0;
            int[] ChanMap = new int[4];
            double Scale;
            for (i=0; i<4; i++)
                ChanMap[i] = -1;
			Idx = 0;
            for (i=0; i<ANALOG_IN_CHANNELS; i++)
                if (ChanEnable[i]) {
                    ChanMap[i] = Idx;
                    Idx++;
                }
            int dim0 = Data.GetLength(0);
            int dim1 = Data.GetLength(1);
			if (dim0 != Idx) Error = -1;
			if (dim1 != Samples) Error = -2;
			if (ChanMap[Channel]<0) Error = -3;
			if (Length>Samples) Error = -4;
            if (Error == 0) {
                Result = new double[Length];
				if ((Looping == 1) && (((BlockSize*BlockNumber)-TriggerOffset)>Samples)) {
                    Start = (int)((BlockSize*BlockNumber)-Samples);
					LastIndex = (int)(BlockSize*BlockNumber);
				}
				else {
					Start = TriggerOffset;
					LastIndex = (int)(TriggerOffset+Samples);
				}
				if (Start < 0) Start = 0;
				// With Samples 88200 and Length 882, Scale is 0.01 and the stride (int)(1 / Scale)
				// is 100, so each output slot takes about one sample in every 100.
				Scale = ((double)Length) / ((double)Samples);
				i = 0;
				while (i<LastIndex-Start) {
					Result[(int)(i*Scale)]=Data[ChanMap[Channel],(i+Start)%Samples];
					i += (int)(1/Scale);
				}
            }
            else {
				Result = null;
			}
		}
		/// <summary>
		/// Writes the device, trigger settings and four Channel1..Channel4 elements, each holding
		/// its enable, range, AGND and sensor settings. Frequency, Samples, slope and level are not
		/// written.
		/// </summary>
		public void FileWrite(XmlTextWriter w) {
            w.WriteStartElement("", "DACPreferences", "");
            w.WriteElementString("DACDevice", Device);
            w.WriteElementString("DACTrigUsed", TrigUsed.ToString());
            w.WriteElementString("DACTrigRange", TrigRange.ToString());
            w.WriteElementString("DACTrigSource", TrigSource.ToString());
            for (int Ch=1; Ch<5; Ch++) {
                w.WriteStartElement("", "Channel" + Ch.ToString(), "");
                // bool.ToString gives "True" or "False", the exact strings FileRead compares
                // against.
                w.WriteElementString("ChanEnabled", ChanEnable[Ch-1].ToString());
                w.WriteElementString("ChanRange", ChanRange[Ch-1].ToString());
                w.WriteElementString("ChanAgnd", ChanAgnd[Ch-1].ToString());
                ChanSensor[Ch-1].FileWrite(w);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        /// <summary>
        /// Reads the element written by FileWrite and returns -1 if the node has another name.
        /// Unknown child elements are skipped, and a bad number stops reading with -1 while keeping
        /// the values already read. Values are stored unclamped; EnforceLimits clamps only some of
        /// them later.
        /// </summary>
        public int FileRead(XmlNode Node) {
            if (Node.Name != "DACPreferences")
                return (-1);
            XmlNode Child = Node.FirstChild;
            try {
                while (Child != null) {
                    switch (Child.Name) {
                    	case "DACDevice":
                    		Device = Child.InnerText;
							break;
                        case "DACTrigUsed":
                            // Accepts "False" and "True" as 0 and 1 as well as a plain integer.
                            if (Child.InnerXml == "False")
                                TrigUsed = 0;
                            else if (Child.InnerXml == "True")
                                    TrigUsed = 1;
                                  else TrigUsed = Convert.ToInt32(Child.InnerXml);
                            break;
                        case "DACTrigRange":
                            TrigRange = Convert.ToInt32(Child.InnerXml);
                            break;
                        case "DACTrigSource":
                            TrigSource = Convert.ToInt32(Child.InnerXml);
                            break;
                        // Each ChannelN block fills index N-1 the same way; any text other than
                        // "True" reads as false.
                        case "Channel1":
                            XmlNode Chan1 = Child.FirstChild;
                            while (Chan1 != null) {
                                switch (Chan1.Name){
                                    case "ChanEnabled":
                                        if (Chan1.InnerXml == "True")
                                            ChanEnable[0] = true;
                                        else
                                            ChanEnable[0] = false;
                                        break;
                                    case "ChanRange":
                                        ChanRange[0] = Convert.ToInt32(Chan1.InnerXml);
                                        break;
                                    case "ChanAgnd":
                                        if (Chan1.InnerXml == "True")
                                            ChanAgnd[0] = true;
                                        else
                                            ChanAgnd[0] = false;
                                        break;
                                    case "SensorParameters":
                                        ChanSensor[0].FileRead(Chan1);
                                        break;
                                }
                                Chan1 = Chan1.NextSibling;
                            }
                            break;
                        case "Channel2":
                            XmlNode Chan2 = Child.FirstChild;
                            while (Chan2 != null) {
                                switch (Chan2.Name){
                                    case "ChanEnabled":
                                        if (Chan2.InnerXml == "True")
                                            ChanEnable[1] = true;
                                        else
                                            ChanEnable[1] = false;
                                        break;
                                    case "ChanRange":
                                        ChanRange[1] = Convert.ToInt32(Chan2.InnerXml);
                                        break;
                                    case "ChanAgnd":
                                        if (Chan2.InnerXml == "True")
                                            ChanAgnd[1] = true;
                                        else
                                            ChanAgnd[1] = false;
                                        break;
                                    case "SensorParameters":
                                        ChanSensor[1].FileRead(Chan2);
                                        break;
                                }
                                Chan2 = Chan2.NextSibling;
                            }
                            break;
                        case "Channel3":
                            XmlNode Chan3 = Child.FirstChild;
                            while (Chan3 != null) {
                                switch (Chan3.Name){
                                    case "ChanEnabled":
                                        if (Chan3.InnerXml == "True")
                                            ChanEnable[2] = true;
                                        else
                                            ChanEnable[2] = false;
                                        break;
                                    case "ChanRange":
                                        ChanRange[2] = Convert.ToInt32(Chan3.InnerXml);
                                        break;
                                    case "ChanAgnd":
                                        if (Chan3.InnerXml == "True")
                                            ChanAgnd[2] = true;
                                        else
                                            ChanAgnd[2] = false;
                                        break;
                                    case "SensorParameters":
                                        ChanSensor[2].FileRead(Chan3);
                                        break;
                                }
                                Chan3 = Chan3.NextSibling;
                            }
                            break;
                        case "Channel4":
                            XmlNode Chan4 = Child.FirstChild;
                            while (Chan4 != null) {
                                switch (Chan4.Name){
                                    case "ChanEnabled":
                                        if (Chan4.InnerXml == "True")
                                            ChanEnable[3] = true;
                                        else
                                            ChanEnable[3] = false;
                                        break;
                                    case "ChanRange":
                                        ChanRange[3] = Convert.ToInt32(Chan4.InnerXml);
                                        break;
                                    case "ChanAgnd":
                                        if (Chan4.InnerXml == "True")
                                            ChanAgnd[3] = true;
                                        else
                                            ChanAgnd[3] = false;
                                        break;
                                    case "SensorParameters":
                                        ChanSensor[3].FileRead(Chan4);
                                        break;
                                }
                                Chan4 = Chan4.NextSibling;
                            }
							break;
                    }
                    Child = Child.NextSibling;
                }
            }
            catch {
				return (-1);
			}
			return (0);
		}
		/// <summary>
		/// Clamps frequency, sample count, trigger range and trigger source, and makes the
		/// per-channel module settings consistent before they are sent.
		/// </summary>
		public void EnforceLimits() {
			int i;
            // Frequency is held to 1..200000 Hz and Samples to 256..1323000.
            Frequency = Math.Min (Math.Max(Frequency, 1d), 200000d);
            Samples = Math.Min (Math.Max(Samples, 256u), 1323000u);
            TrigRange = Math.Min(Math.Max(TrigRange, 0), 7);
            TrigSource = Math.Min(Math.Max(TrigSource, 0), 3);
            for (i=0; i<4; i++) {
                // Disabled channels are sent to the module with ICP, high-pass and AGND all off.
                if (!ChanEnable[i]) {
                    ChanSensor[i].ICP = 0;
                    ChanSensor[i].HighPass = 0;
                    ChanAgnd[i] = false;
                }
                // ICP on always brings high-pass on with it, so the two are sent together.
                if (ChanSensor[i].ICP == 1)
                    ChanSensor[i].HighPass = 1;
            }
        }
    }
};
