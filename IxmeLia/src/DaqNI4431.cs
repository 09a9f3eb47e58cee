/*
 * Drives a four-input NI-DAQmx analog input device through the DaqBase interface. Connect2 loads
 * and resets the device, Setup builds a voltage-input task from each channel's enable, range, ICP
 * and high-pass settings, and Start begins block-by-block asynchronous reads. Each block arrives
 * in DacCallback, which writes it into the Data ring buffer indexed modulo Samples, watches for
 * the trigger while tracking DC levels, raises the update, offset and completion events, and
 * queues the next read until enough post-trigger samples are held. The Get…Data methods then copy
 * a channel out of that ring in time order. Completion disposes the task, so Setup must run again
 * before every Start.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using NationalInstruments.DAQmx;
using Microsoft.Win32;

namespace IxmeLia {
    public class DaqNI4431 : DaqBase {
        // Private Variables
        private int OldInit;
        /// <summary>
        /// Per-channel copies of ICP, AGND (as 0/1) and high-pass from the last applied
        /// configuration, compared against the live settings to detect a change.
        /// </summary>
        private int[] OldIcp, OldAgnd, OldHighPass;
        private int OldTrigRange, OldTrigSource;
        /// <summary>
        /// Built once in the constructor so every BeginReadMultiSample call routes to DacCallback.
        /// </summary>
        private AsyncCallback AC;
        /// <summary>
        /// AnaInTask is the task Setup builds; RunningTask marks which task's callbacks are still
        /// wanted, and DacCallback ignores any result whose state is a different task.
        /// </summary>
        private Task RunningTask, AnaInTask;
        /// <summary>
        /// Created in Start or AcquireData over AnaInTask's stream and shared with DacCallback,
        /// which ends each pending read on it and starts the next.
        /// </summary>
        private AnalogMultiChannelReader A;

        //NI_ DAQmx variables
        public Device Dev;

        /**************************
        *** Public Functions *****
        **************************/
        public DaqNI4431() {
            // Default device name; Connect2 replaces it with the name it is given.
            Device = "1";
            // 88200 samples at the 44100 Hz default below is two seconds of data per channel.
            Samples = 88200;
            Frequency = 44100;
            // Looping 0 means acquisition stops once Samples post-trigger points are held; 1 keeps
            // overwriting the ring until stopped.
            Looping = 0;
            // Sampling is 0 when idle, 1 while an asynchronous acquisition runs and 2 after it
            // ends.
            Sampling = 0;
            ModuleType = 4;
            // All per-channel arrays have four entries, one per physical input, indexed by input
            // number and not by position among enabled channels.
            ChanRange = new int[4];
            ChanEnable = new bool[4];
            ChanAgnd = new bool[4];
            OldIcp = new int[4];
            OldAgnd = new int[4];
            OldHighPass = new int[4];
            ChanSensor = new SensorParams[4];
            DCOffset = new double[4];

            // TrigUsed 0 makes the first block count as triggered at offset 0; 1 makes DacCallback
            // search the TrigSource channel for a level crossing.
            TrigUsed = 0;
            TrigSlope = 0;
            TrigRange = 1;
            TrigSource = 0;
            TrigLevel = 0.1;
            // Number of samples kept before the trigger point; DacCallback subtracts it when it
            // computes TriggerOffset.
            TrigPreSamples = 1000;
            // Each channel needs its own SensorParams object because FileRead, EnforceLimits and
            // Setup write and read them in place.
            for (int i = 0; i < 4; i++) ChanSensor[i] = new SensorParams();

            OldInit = 0;
            OldTrigSource = 0; OldTrigRange = 1;
            // The delegate is stored so the same instance is reused for every queued read.
            AC = new AsyncCallback(DacCallback);
        }

        /// <summary>
        /// Releases the device connection through the base Disconnect when the object is finalized
        /// while still connected.
        /// </summary>
        ~DaqNI4431() {
            if (IsConnected) Disconnect();
        }

        // This function disconnects the DAQ settings.
        public void Disconnect2() {
            try {
                // Disposes the task only after a configuration has been recorded; any exception
                // from Dispose is swallowed.
                if (OldInit == 1 && AnaInTask != null) AnaInTask.Dispose();
            }
            catch { }
        }

        // These functions get the smallest and largest ranges of the DAQ card.  
        public override int GetSmallestRange() { return (0); }
        /// <summary>
        /// Range index 0 is the only one these range methods hand out.
        /// </summary>
        public override int GetLargestRange() { return (0); }

        // This function returns range variables corresponding to a range change.
        public override int GetLargerRange(int CurrentRange, out int NewRange) {
            // A current range above 0 reports success (0) with range 0; range 0 or below reports
            // 1, meaning no larger range was found.
            if (CurrentRange > 0) { NewRange = 0; return 0; }
            NewRange = 0;
            return 1;
        }

        // This function sets the range of a specified channel.
        public override int SetRange(int Ch, int NewRange) {
            // The requested range is not stored: the channel is always set to range 0 and that
            // value is returned.
            ChanRange[Ch] = 0;
            return ChanRange[Ch];
        }

        //Sets the frequency of the DAQ card.
        public override double SetFrequency(double NewFreq) {
            // Clamps the request into 1000–102400 Hz and truncates it to an integer, so 44100.7
            // becomes 44100 and 500 becomes 1000; the stored value is returned.
            if (NewFreq < 1000) NewFreq = 1000;
            if (NewFreq > 102400) NewFreq = 102400;
            Frequency = (int) NewFreq;
            return Frequency;
        }

        //Connects to the DAQ card.
        public override int Connect2(String DeviceNumber, out String ConnectMessage) {
            // Gets a list of the DAQ Cards.
            IsConnected = false;
            // Preset to the success text so only the failure paths below need to overwrite it.
            ConnectMessage = "NI4431 - Connected";

            int i;
            string DAQmxVersion = "X", DeviceName;
            try {
                // Reads the installed driver's SoftwareName value; if the key or value is absent,
                // or access throws, the text stays "X" and fails the version check below.
                DAQmxVersion = (string)Registry.LocalMachine.CreateSubKey(
                @"Software\National Instruments\NI-DAQmx\CurrentVersion",
                RegistryKeyPermissionCheck.ReadSubTree).GetValue("SoftwareName", "X");
            }
            catch {
                DAQmxVersion = "X";
            
            }

            // Only driver names beginning with one of these five version prefixes are accepted;
            // anything else returns -1 before the device is touched.
            if (!DAQmxVersion.StartsWith("NI-DAQmx 8") && !DAQmxVersion.StartsWith("NI-DAQmx 9") && !DAQmxVersion.StartsWith("NI-DAQmx 14") && !DAQmxVersion.StartsWith("NI-DAQmx 17") && !DAQmxVersion.StartsWith("NI-DAQmx 18")) {
                ConnectMessage = "NI4431 - Check Software Drivers";
                return -1;
            }
            Device = DeviceNumber;
            DeviceName = Device;

            try {
                // Loads the device by the given name and resets it, so an unknown name or a
                // missing device raises DaqException and takes the failure path.
                Dev = DaqSystem.Local.LoadDevice(DeviceName);
                Dev.Reset();
                Sampling = 0;
                IsConnected = true;
            }
            catch (DaqException) {
                Dev = null;
                ConnectMessage = "NI4431 - Check USB Connection and Device Name.\r\n";
                ConnectMessage = ConnectMessage + "Searching for: " + DeviceName + "\r\n";
                ConnectMessage = ConnectMessage + "Available:";
                IsConnected = false;
                try {
                    // Appends at most the first five device names the driver reports, so the user
                    // can see which names exist.
                    for (i = 0; i < Math.Min(5, DaqSystem.Local.Devices.Length); i++) ConnectMessage = ConnectMessage + " " + DaqSystem.Local.Devices[i];
                }
                catch { }
                return -1;
            }

            return 0;
        }

        // This function returns the serial number of the DAQ Card.
        public override int GetSerialNumber() {
            // Returns -1 whenever the serial number can't be read, including when Dev is null
            // because connecting failed.
            try { return (int)Dev.SerialNumber; }
            catch { }
            return (-1);
        }

        // This function returns the message corresponding to the module number of the DAQ Card.
        public override int GetModuleType(out string T) {
            try {
                // Rejects any device whose product type differs from the expected string and
                // reports what was found; any exception, such as a null Dev, leads to "Error!" and
                // -1.
                if (Dev.ProductType != "USB-4431") {
                    T = "Expected: USB-4431, Found: " + Dev.ProductType;
                    return -1;
                }
                T = String.Format("{0:S}, Product Number: {1:D}, Serial Number: {2:D}", Dev.ProductType, Dev.ProductNumber, Dev.SerialNumber);
                return 0;
            }
            catch { }
            T = "Error!";
            return -1;
        }

        // This function warns when no DAQ card is available.
        public override void Calibrate() {
            // Only warns the user when no device is loaded; otherwise it does nothing.
            if (Dev == null) MessageBox.Show("The DAQ card that you have selected is not available.  Try selecting a different DAQ card from the Preferences Menu.", "National Instruments DAQ Card Error", MessageBoxButtons.OK);
        }

        public override uint ReadModuleType() { return (0); }

        // This function configures the DAQ Card.
        public override int ConfigureSimModule(Boolean DisplayDialog, Boolean DisplayErrorMessage) {
            // Limits run first so the comparisons below see normalized values, for example a
            // disabled channel's ICP already cleared.
            EnforceLimits();
            int ErrorCode = 0, Perform = 0;
            int i;

            // Later checks overwrite earlier ones, so Perform ends as the value of the last
            // matching test; for example, on a first call with channel 0's AGND newly set and no
            // ICP change, the loop leaves Perform at 2.
            if (OldTrigRange != TrigRange) Perform = 1;
            if (OldTrigSource != TrigSource) Perform = 1;
            if (OldInit == 0) Perform = 3;

            for (i = 0; i < 4; i++) {
                if (OldAgnd[i] == 0 && ChanAgnd[i] == true) Perform = 2;
                if (OldAgnd[i] == 1 && ChanAgnd[i] == false) Perform = 2;
                if (OldHighPass[i] != ChanSensor[i].HighPass) Perform = 2;
                if (OldIcp[i] != ChanSensor[i].ICP) Perform = 3;
            }

            // Nothing changed since the last applied configuration, so no work is done and 0 is
            // returned.
            if (Perform == 0) return 0;
            if (Perform == 1) ErrorCode = ConfigureSimModule(Perform);
            if (Perform == 2 || Perform == 3)
            {
                if (Perform == 2) ErrorCode = ConfigureSimModule(2);
                if (Perform == 3) ErrorCode = ConfigureSimModule(3);
            }

            // The error message box is shown only when requested and a nonzero code came back.
            if (DisplayErrorMessage && ErrorCode != 0) MessageBox.Show("Unable to Configure SIM Module", "Data Aquisition Error", MessageBoxButtons.OK);
            return ErrorCode;
        }


        // This function stores the current settings as the last configured ones.
        public override int ConfigureSimModule(int ConfigType) {
            int i;

            // Records every current trigger and channel setting as the new baseline, so a later
            // ConfigureSimModule(bool, bool) with unchanged settings returns at once.
            OldInit = 1;
            OldTrigRange = TrigRange;
            OldTrigSource = TrigSource;
            for (i = 0; i < 4; i++) {
                OldIcp[i] = ChanSensor[i].ICP;
                if (ChanAgnd[i] == true) OldAgnd[i] = 1; else OldAgnd[i] = 0;
                OldHighPass[i] = ChanSensor[i].HighPass;
            }

            return 0;
        }

        /// <summary>
        /// Builds a fresh NI-DAQmx task for the enabled channels and sets its sample clock; it must
        /// run before Start, and it returns -1 while sampling is under way or when no channel could
        /// be added.
        /// </summary>
        public override int Setup() {
            int i;
            string NIChannelString;
            short ChannelNumber;
            short[] ChanIndex = new short[4];

            
            // Refuses to rebuild the task while DacCallback may still be using it.
            if (Sampling == 1) {
                MessageBox.Show("Data Aquisition is already in progress.", "Unable to Setup Data Aquisition", MessageBoxButtons.OK);
                return -1;
            }

            Sampling = 0;
            ChannelNumber = 0;

            // Stores channel setup parameters
            if (AnaInTask != null) AnaInTask.Dispose();
            // Any earlier task is disposed before a new one is created, so only one task holds the
            // device's inputs at a time.
            AnaInTask = new Task();
            try {
                for (i = 0; i < 4; i++) {
                    if (ChanEnable[i] == true) {
                        // ChannelNumber counts only enabled inputs, so it is both the next row in
                        // ChanIndex and the index of the channel just created in AIChannels.
                        ChanIndex[ChannelNumber] = (short)i;
                        NIChannelString = Device + "/ai" + i.ToString();
                        // Builds a pseudodifferential voltage channel named device/aiN, with
                        // limits taken from the RangeMin and RangeMax tables at the channel's
                        // range index.
                        AnaInTask.AIChannels.CreateVoltageChannel(NIChannelString, "", AITerminalConfiguration.Pseudodifferential, RangeMin[ChanRange[i]], RangeMax[ChanRange[i]], AIVoltageUnits.Volts);

                        // ICP sensors get the excitation value and AC coupling; other sensors get
                        // zero excitation, with AC coupling only when high-pass is set.
                        if (ChanSensor[i].ICP == 1) {
                            AnaInTask.AIChannels[ChannelNumber].ExcitationValue = 0.0021;
                            AnaInTask.AIChannels[ChannelNumber].Coupling = AICoupling.AC;
                        }
                        else {
                            AnaInTask.AIChannels[ChannelNumber].ExcitationValue = 0.0f;
                            if (ChanSensor[i].HighPass == 1) AnaInTask.AIChannels[ChannelNumber].Coupling = AICoupling.AC;
                            else AnaInTask.AIChannels[ChannelNumber].Coupling = AICoupling.DC;
                        }
                        // A timeout of -1 lets each block read wait without limit, and with no
                        // start trigger the hardware starts at once; triggering is done in
                        // software in DacCallback.
                        AnaInTask.Stream.Timeout = -1;
                        AnaInTask.Triggers.StartTrigger.ConfigureNone();

                        ChannelNumber++;
                    }
                }
            }
            catch (DaqException Ex) {
                // A driver error stops channel creation; channels already added stay in the task,
                // and if none were added the check below returns -1.
                MessageBox.Show(Ex.Message, "National Instruments DAQ Card Error", MessageBoxButtons.OK);
            }
            if (ChannelNumber == 0) {
                MessageBox.Show("You must enable at least one channel for aquisition.", "Unable to Setup Data Aquisition", MessageBoxButtons.OK);
                return -1;
            }

            // BlockNumber counts completed blocks since Start; DacCallback uses it to place each
            // block in the ring.
            BlockNumber = 0;
            if (Looping == 1) {
                // Set block up and put in timing stuff
                BlockSize = (int) (Frequency * 0.2);
                try {
                    // Both modes run a continuous sample clock, with the block size passed as the
                    // buffer size; only Looping and Samples decide when acquisition stops.
                    AnaInTask.Timing.ConfigureSampleClock("", Frequency, SampleClockActiveEdge.Rising, SampleQuantityMode.ContinuousSamples, BlockSize);
                }
                catch (DaqException Ex) {
                    MessageBox.Show(Ex.Message, "National Instruments DAQ Card Error", MessageBoxButtons.OK);
                }
            }
            else {
                // Single acquisitions use 0.25 s blocks, for example 11025 at 44100 Hz, capped at
                // Samples so one block never exceeds the ring.
                BlockSize = (int) (Frequency * 0.25);
                if (BlockSize > Samples) BlockSize = (int) Samples;
                AnaInTask.Timing.ConfigureSampleClock("", Frequency, SampleClockActiveEdge.Rising, SampleQuantityMode.ContinuousSamples, BlockSize);
            }

            // Verify makes the driver check the whole configuration now, so settings it rejects
            // fail here instead of at Start.
            AnaInTask.Control(TaskAction.Verify);
            return 0;
        }

        // This function starts the DAQ card scan.
        public override int Start() {
            // Allocates the ring, resets trigger state and queues the first asynchronous read;
            // AnaInTask must come from a Setup made after the last acquisition ended.
            int i;
            short ChanCount = 0;
            if (Sampling == 1) {
                MessageBox.Show("Data Aquisition is already in progress.", "Unable to Start Data Aquisition", MessageBoxButtons.OK);
                return -1;
            }
            Sampling = 0;

            for (i = 0; i < 4; i++) {
                if (ChanEnable[i] == true) ChanCount++;
                // Every offset starts at 1000 so the level test can't fire before real block
                // averages exist; the trigger search waits until blocks 0–2 have replaced these
                // values.
                DCOffset[i] = 1000;
            }

            // One row per enabled channel in input order, each Samples long; DacCallback writes
            // into it modulo Samples.
            Data = new double[ChanCount, Samples];

            A = new AnalogMultiChannelReader(AnaInTask.Stream);
            // Callbacks are synchronized with the caller's context; DacCallback shows message
            // boxes and raises events from there.
            A.SynchronizeCallbacks = true;
            TriggerFound = 0; TriggerOffset = 0;
            BlockTotal = 0;
            // The task is passed as the callback state so DacCallback can tell its own reads apart
            // from those of a stopped or replaced task.
            A.BeginReadMultiSample(BlockSize, AC, AnaInTask);
            Sampling = 1;
            RunningTask = AnaInTask;
            return 0;
        }


        // This function acquires data from the DAQ card.
        public int AcquireData() {

            int i, j;
            int ChanCount;
            double[,] ReadResult;

            if (Sampling == 1) {
                MessageBox.Show("Data Aquisition is already in progress.", "Unable to Start Data Aquisition", MessageBoxButtons.OK);
                return -1;
            }
            Sampling = 0;

            ChanCount = 0;
            for (i = 0; i < 4; i++) if (ChanEnable[i] == true) ChanCount++;
            if (ChanCount == 0) return -1;

            Data = new double[ChanCount, Samples];

            A = new AnalogMultiChannelReader(AnaInTask.Stream);
            A.SynchronizeCallbacks = true;
            // ReadMultiSample returns a channels-by-samples array, so row j matches the j-th
            // enabled input, the same layout as Data.
            ReadResult = A.ReadMultiSample((int)Samples);

            for (j = 0; j < ChanCount; j++) {
                for (i = 0; i < Samples; i++) Data[j, i] = ReadResult[j, i];
            }
            Sampling = 2;
            return 0;

        }

        /// <summary>
        /// Handles one finished block: it checks the block's shape, copies it into the ring,
        /// searches for the trigger or updates DC offsets, raises events, then either queues the
        /// next read or ends the acquisition.
        /// </summary>
        private void DacCallback(IAsyncResult ar) {
            int i, Finished, Iter, ErrorCode, ChanCount, TrigRow;
            double[,] ReadResult;
            double DCBlockOffset;
            Finished = 0; ErrorCode = 0;
            // Results belonging to any task other than RunningTask are ignored, which is what lets
            // StopNow cancel by clearing RunningTask first.
            if (RunningTask == (Task) ar.AsyncState) {
                try {
                    ReadResult = A.EndReadMultiSample(ar);
                    if (ReadResult != null) {

                        ChanCount = 0;
                        for (i = 0; i < 4; i++)
                            if (ChanEnable[i] == true)
                                ChanCount++;

                        int ReadResultDIM0 = ReadResult.GetLength(0);
                        int ReadResultDIM1 = ReadResult.GetLength(1);
                        
                        // A block whose row count differs from the enabled channel count, or whose
                        // length differs from BlockSize, ends the acquisition with an error code
                        // instead of being stored.
                        if (ReadResultDIM0 != ChanCount) {
                            MessageBox.Show("Dac callback returned an incorrect channel count", "Data Aquisition Callback Error", MessageBoxButtons.OK);
                            ErrorCode = -1;
                        }
                        if (ReadResultDIM1 != BlockSize) {
                            MessageBox.Show("Dac callback returned an incorrect block size", "Data Aquisition Callback Error", MessageBoxButtons.OK);
                            ErrorCode = -2;
                        }

                        if (ErrorCode == 0) {
                            Iter = BlockSize;

                            // After the trigger, a single acquisition keeps only up to Samples
                            // points past TriggerOffset; for example, with BlockSize 11025,
                            // Samples 88200 and TriggerOffset 32175, block 10 is cut to 88200 +
                            // 32175 − 110250 = 10125 points.
                            if (Looping == 0 && TriggerFound == 1 && BlockSize * (long)BlockNumber + Iter > (long)Samples + TriggerOffset) Iter = (int)((long)Samples + TriggerOffset - BlockSize * (long)BlockNumber);
                            for (i = 0; i < Iter; i++) {
                                // Each sample goes to ring slot (position since start) modulo
                                // Samples, so after Samples points new data overwrites the oldest.
                                Data[0, (i + BlockSize * (long)BlockNumber) % (long)Samples] = ReadResult[0, i];
                            }
                            if (ChanCount > 1) {
                                for (i = 0; i < Iter; i++)
                                    Data[1, (i + BlockSize * (long)BlockNumber) % (long)Samples] = ReadResult[1, i];
                            }
                            if (ChanCount > 2) {
                                for (i = 0; i < Iter; i++) 
                                    Data[2, (i + BlockSize * (long)BlockNumber) % (long)Samples] = ReadResult[2, i];
                            }
                            if (ChanCount > 3) {
                                for (i = 0; i < Iter; i++) 
                                    Data[3, (i + BlockSize * (long)BlockNumber) % (long)Samples] = ReadResult[3, i];
                            }
                            
                            // Checks for a triggering event.
                            if (TrigUsed == 0) { TriggerFound = 1; TriggerOffset = 0; }
                            if (TrigUsed == 1) {
                                TrigRow = 0;
                                // TrigRow is the trigger input's row in Data, which is the number
                                // of enabled inputs before it; with inputs 0, 2 and 3 enabled and
                                // TrigSource 2, TrigRow is 1.
                                for (i = 0; i < TrigSource; i++) if (ChanEnable[i] == true) TrigRow++;
                                // The search starts only from the fourth block, after three blocks
                                // have set the DC offsets.
                                if (TriggerFound == 0 && BlockNumber > 2) {
                                    for (i = 0; i < Iter; i++) {
                                        DCBlockOffset = Data[TrigRow, (i + BlockSize * (long)BlockNumber) % (long)Samples];
                                        // Fires when the sample exceeds TrigLevel above the
                                        // trigger channel's DC offset, or reaches 90% of that
                                        // channel's range maximum.
                                        if (DCBlockOffset > (TrigLevel + DCOffset[TrigSource]) || DCBlockOffset >= 0.9 * RangeMax[ChanRange[TrigSource]]) {
                                            TriggerFound = 1;
                                            // TriggerOffset is the absolute sample position of the
                                            // crossing minus TrigPreSamples; for example, sample
                                            // 100 of block 3 with 11025-point blocks and 1000
                                            // pre-samples gives 100 + 33075 − 1000 = 32175.
                                            TriggerOffset = i + (int)BlockSize * BlockNumber - (int)TrigPreSamples;
                                            // Setting i to Iter ends the scan at the first
                                            // crossing.
                                            i = Iter;
                                        }
                                    }
                                }
                                if (TriggerFound == 0) {
                                    // Until the trigger fires, each block's mean becomes the new
                                    // DC reference. Rows 0 and 1 are averaged, and the trigger
                                    // channel's row is averaged into its own offset.
                                    DCBlockOffset = 0;
                                    for (i = 0; i < Iter; i++) 
                                        DCBlockOffset += Data[0, (i + BlockSize * (long)BlockNumber) % (long)Samples];
                                    // Division uses BlockSize; Iter equals BlockSize here because
                                    // the cut above applies only once the trigger is found.
                                    DCOffset[0] = DCBlockOffset / BlockSize;
                                    if (ChanCount >= 2) {
                                        DCBlockOffset = 0;
                                        for (i = 0; i < Iter; i++) DCBlockOffset += Data[1, (i + BlockSize * (long)BlockNumber) % (long)Samples];
                                        DCOffset[1] = DCBlockOffset / BlockSize;
                                    }
                                    DCBlockOffset = 0;
                                    for (i = 0; i < Iter; i++) DCBlockOffset += Data[TrigRow, (i + BlockSize * (long)BlockNumber) % (long)Samples];
                                    DCOffset[TrigSource] = DCBlockOffset / BlockSize;
                                    // DacOffsetEvent is raised with null sender and arguments
                                    // after each offset update.
                                    if (DacOffsetEvent != null) DacOffsetEvent(null, null);
                                }
                            }

                            BlockNumber++;
                            if (TriggerFound == 1) {
                                if (DacUpdatedEvent != null) DacUpdatedEvent(this, null);

                                // A single acquisition ends once the completed blocks reach
                                // Samples past TriggerOffset; in the example above, 11 × 11025 −
                                // 32175 = 89100 ≥ 88200 finishes after block 10.
                                if (Looping == 0 && BlockNumber * BlockSize - TriggerOffset >= Samples) Finished = 1;
                            }
                        }
                    }
                    else {
                        MessageBox.Show("Dac callback returned a null block of data", "Data Aquisition Callback Error", MessageBoxButtons.OK);
                        ErrorCode = -3;
                    }

                    // Completion or any error drops the task and sets Sampling to 2 before
                    // DacCompleteEvent, so handlers see a finished state; otherwise the next block
                    // is queued on the same reader.
                    if (Finished == 1 || ErrorCode != 0) {
                        RunningTask = null;
                        if (AnaInTask != null) {
                            AnaInTask.Dispose();
                            AnaInTask = null;
                        }
                        Sampling = 2;
                        if (DacCompleteEvent != null) DacCompleteEvent(this, null);
                    }
                    else {
                        A.BeginReadMultiSample(BlockSize, AC, AnaInTask);
                    }
                }
                catch (DaqException ex) {
                    // Every driver error ends the acquisition the same way; only error -200088
                    // skips the message box.
                    if (ex.Error != -200088)
                        MessageBox.Show(ex.Message);
                    RunningTask = null;
                    if (AnaInTask != null) {
                        AnaInTask.Dispose();
                        AnaInTask = null;
                    }
                    Sampling = 2;
                    if (DacCompleteEvent != null) DacCompleteEvent(this, null);
                }
            }
        }

        // This function stops the DAQ card from scanning.
        public override void StopNow() {
            // Clearing RunningTask first makes any callback still in flight ignore its result,
            // then the task is aborted and disposed and completion is raised.
            RunningTask = null;
            if (AnaInTask != null) {
                AnaInTask.Control(TaskAction.Abort);
                AnaInTask.Dispose();
                AnaInTask = null;
            }
            Sampling = 2;
            if (DacCompleteEvent != null) DacCompleteEvent(this, null);
        }

        //This function gets the acquisition position of the data from the DAQ.
        public override int GetPosition(out uint Retrieved) {
            // Reports the total samples taken per channel since Start, counted in whole blocks and
            // not wrapped to the ring length.
            Retrieved = (uint) (BlockSize * BlockNumber);
            return 0;
        }

        //This function gets the channel data from the DAQ.
        public override void GetChannelData(int Channel, out double[] Result) {
            // Copies one input's Samples points out of the ring in time order; Result is null when
            // Data's shape no longer matches the enabled channels or Samples, or the input is
            // disabled.
            int i;
            int ErrorCode = 0;
            int Start, Finish;
            int ChanCount = 0;
            int DIM1;
            int[] ChanSearch = new int[4];

            // ChanSearch maps input number to row in Data, with -1 for disabled inputs.
            for (i = 0; i < 4; i++) ChanSearch[i] = -1;
            for (i = 0; i < 4; i++) {
                if (ChanEnable[i] == true) {
                    ChanSearch[i] = ChanCount;
                    ChanCount++;
                }
            }

            int DIM0 = Data.GetLength(0);
            DIM1 = Data.GetLength(1);
            if (DIM0 != ChanCount) ErrorCode = -1;
            if (DIM1 != Samples) ErrorCode = -2;
            if (ChanSearch[Channel] < 0) ErrorCode = -3;

            if (ErrorCode == 0) {
                Result = new double[Samples];
                // When looping has wrapped past Samples since the trigger, the window is the
                // newest Samples points; for example, 12 blocks of 8820 with Samples 88200 gives
                // Start 17640 and Finish 105840, so reading begins at the oldest slot. Otherwise
                // the window starts at TriggerOffset.
                if (Looping == 1 && BlockSize * BlockNumber - TriggerOffset > Samples) { Start = (int)(BlockSize * (long)BlockNumber - Samples); Finish = (int)BlockSize * BlockNumber; }
                else { Start = TriggerOffset; Finish = (int)(TriggerOffset + Samples); }
                // A negative TriggerOffset is clamped to 0 while Finish stays, so fewer than
                // Samples points are copied and the tail of Result remains 0.
                if (Start < 0) Start = 0;
                for (i = 0; i < Finish - Start; i++) Result[i] = Data[ChanSearch[Channel], (i + Start) % (long)Samples];
            }
            else Result = null;
        }

        //This function gets streaming data from the DAQ.
        public override void GetStreamingData(int Channel, int FirstPoint, int Length, out double[] Result) {
            // Copies Length points of one input starting at FirstPoint, wrapping modulo Samples,
            // with no trigger adjustment; on any error it shows the error code in a message box
            // and returns null.
            int i;
            int ErrorCode = 0;
            int Start;
            int ChanCount = 0;
            int DIM1;
            int[] ChanSearch = new int[4];

            for (i = 0; i < 4; i++) ChanSearch[i] = -1;
            for (i = 0; i < 4; i++) {
                if (ChanEnable[i] == true) {
                    ChanSearch[i] = ChanCount;
                    ChanCount++;
                }
            }

            int DIM0 = Data.GetLength(0);
            DIM1 = Data.GetLength(1);
            if (DIM0 != ChanCount) ErrorCode = -1;
            if (DIM1 != Samples) ErrorCode = -2;
            if (ChanSearch[Channel] < 0) ErrorCode = -3;
            // Length can't exceed Samples, so no slot is read twice in one call.
            if (Length > Samples) ErrorCode = -4;

            if (ErrorCode == 0) {
                Result = new double[Length];
                Start = FirstPoint;
                for (i = 0; i < Length; i++) Result[i] = Data[ChanSearch[Channel], (i + Start) % (long)Samples];
            }
            else {
                MessageBox.Show("Data Streaming Error: " + ErrorCode);
                Result = null;
            }
        }

        //This function gets some of the data from a specified channel.
        public override void GetPartialData(int Channel, int Start, int Length, out double[] Result) {
            // Returns one input's trigger-aligned window, as in GetChannelData, thinned to Length
            // points; the Start argument is replaced by the computed window start.
            int i;
            int ErrorCode = 0;
            int Finish;
            int ChanCount = 0;
            int DIM1;
            int[] ChanSearch = new int[4];

            for (i = 0; i < 4; i++) ChanSearch[i] = -1;
            for (i = 0; i < 4; i++) {
                if (ChanEnable[i] == true) {
                    ChanSearch[i] = ChanCount;
                    ChanCount++;
                }
            }

            int DIM0 = Data.GetLength(0);
            DIM1 = Data.GetLength(1);
            if (DIM0 != ChanCount) ErrorCode = -1;
            if (DIM1 != Samples) ErrorCode = -2;
            if (ChanSearch[Channel] < 0) ErrorCode = -3;
            if (Length > Samples) ErrorCode = -4;

            if (ErrorCode == 0) {
                Result = new double[Length];
                if (Looping == 1 && BlockSize * BlockNumber - TriggerOffset > Samples) { Start = (int)(BlockSize * BlockNumber - Samples); Finish = (int)BlockSize * BlockNumber; }
                else { Start = TriggerOffset; Finish = TriggerOffset + (int)Samples; }
                if (Start < 0) Start = 0;
                // Step is the output-to-input ratio and the loop walks the window in strides of
                // (int)(1/Step); for example, Length 44100 and Samples 88200 give Step 0.5, stride
                // 2, and input i goes to Result[i/2].
                double Step = Length / (double) Samples;
                for (i = 0; i < Finish - Start;  i+=(int)(1/Step)) Result[(int)(i*Step)] = Data[ChanSearch[Channel], (i + Start) % (long)Samples];
            }
            else Result = null;
        }


        /******************************
        *** Private Functions *********
        ******************************/
        public void FileWrite(XmlTextWriter w) {
            // Writes the device name, trigger settings and a Channel1–Channel4 element per input;
            // element names are 1-based while the arrays are 0-based.
            w.WriteStartElement("", "DACPreferences", "");
            w.WriteElementString("DACDevice", Device);
            // TrigUsed is written as a number; FileRead also accepts True or False here.
            w.WriteElementString("DACTrigUsed", TrigUsed.ToString());
            w.WriteElementString("DACTrigRange", TrigRange.ToString("D"));
            w.WriteElementString("DACTrigSource", TrigSource.ToString("D"));
            for (int i = 1; i <= 4; i++) {
                w.WriteStartElement("", "Channel" + i.ToString(), "");
                w.WriteElementString("ChanEnabled", ChanEnable[i - 1].ToString());
                w.WriteElementString("ChanRange", ChanRange[i - 1].ToString());
                w.WriteElementString("ChanAgnd", ChanAgnd[i - 1].ToString());
                // Each channel's sensor settings are written inside its own Channel element.
                ChanSensor[i - 1].FileWrite(w);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        public int FileRead(XmlNode Node) {
            // Returns -1 for a node with another name; unknown child elements are skipped.
            if (Node.Name != "DACPreferences") return -1;
            XmlNode Child = Node.FirstChild;
            try {
                while (Child != null) {
                    switch (Child.Name) {
                        case "DACDevice": Device = Child.InnerText; break;
                        case "DACTrigUsed":
                            // Accepts True or False as well as an integer, so both formats load.
                            if (Child.InnerXml == "False") TrigUsed = 0;
                            else if (Child.InnerXml == "True") TrigUsed = 1;
                            else TrigUsed = Convert.ToInt32(Child.InnerXml);
                            break;
                        case "DACTrigRange": TrigRange = Convert.ToInt32(Child.InnerXml); break;
                        case "DACTrigSource": TrigSource = Convert.ToInt32(Child.InnerXml); break;
                        case "Channel1":
                            XmlNode ChildChild1 = Child.FirstChild;
                            while (ChildChild1 != null) {
                                switch (ChildChild1.Name) {
                                    case "ChanEnabled": 
                                        // Any text other than exactly True loads as false.
                                        if (ChildChild1.InnerXml == "True") ChanEnable[0] = true; else ChanEnable[0] = false; break;
                                    case "ChanRange": ChanRange[0] = Convert.ToInt32(ChildChild1.InnerXml); break;
                                    case "ChanAgnd":
                                        if (ChildChild1.InnerXml == "True") ChanAgnd[0] = true; else ChanAgnd[0] = false; break;
                                    case "SensorParameters": ChanSensor[0].FileRead(ChildChild1); break;
                                }
                                ChildChild1 = ChildChild1.NextSibling;
                            }
                            break;
                        case "Channel2":
                            XmlNode ChildChild2 = Child.FirstChild;
                            while (ChildChild2 != null) {
                                switch (ChildChild2.Name) {
                                    case "ChanEnabled":
                                        if (ChildChild2.InnerXml == "True") ChanEnable[1] = true; else ChanEnable[1] = false; break;
                                    case "ChanRange": ChanRange[1] = Convert.ToInt32(ChildChild2.InnerXml); break;
                                    case "ChanAgnd":
                                        if (ChildChild2.InnerXml == "True") ChanAgnd[1] = true; else ChanAgnd[1] = false; break;
                                    case "SensorParameters": ChanSensor[1].FileRead(ChildChild2); break;
                                }
                                ChildChild2 = ChildChild2.NextSibling;
                            }
                            break;
                        case "Channel3":
                            XmlNode ChildChild3 = Child.FirstChild;
                            while (ChildChild3 != null) {
                                switch (ChildChild3.Name) {
                                    case "ChanEnabled":
                                        if (ChildChild3.InnerXml == "True") ChanEnable[2] = true; else ChanEnable[2] = false; break;
                                    case "ChanRange": ChanRange[2] = Convert.ToInt32(ChildChild3.InnerXml); break;
                                    case "ChanAgnd":
                                        if (ChildChild3.InnerXml == "True") ChanAgnd[2] = true; else ChanAgnd[2] = false; break;
                                    case "SensorParameters": ChanSensor[2].FileRead(ChildChild3); break;
                                }
                                ChildChild3 = ChildChild3.NextSibling;
                            }
                            break;
                            
                        case "Channel4":
                            XmlNode ChildChild4 = Child.FirstChild;
                            while (ChildChild4 != null) {
                                switch (ChildChild4.Name) {
                                    case "ChanEnabled":
                                        if (ChildChild4.InnerXml == "True") ChanEnable[3] = true; else ChanEnable[3] = false; break;
                                    case "ChanRange": ChanRange[3] = Convert.ToInt32(ChildChild4.InnerXml); break;
                                    case "ChanAgnd":
                                        if (ChildChild4.InnerXml == "True") ChanAgnd[3] = true; else ChanAgnd[3] = false; break;
                                    case "SensorParameters": ChanSensor[3].FileRead(ChildChild4); break;
                                }
                                ChildChild4 = ChildChild4.NextSibling;
                            }
                            break;
                    }
                    Child = Child.NextSibling;
                }
            }
            catch { return -1; }
            return 0;
        }

        // This function enforces the range for the Frequency, Samples, TrigRange, and TrigSource variables.
        public void EnforceLimits() {
            // These bounds are wider than SetFrequency's 1000–102400, so a frequency loaded from a
            // file can land outside the SetFrequency range.
            Frequency = Math.Min(Math.Max(Frequency, 1), 200000);
            Samples = Math.Min(Math.Max(Samples, 256), 1323000);
            TrigRange = Math.Min(Math.Max(TrigRange, 0), 7);
            TrigSource = Math.Min(Math.Max(TrigSource, 0), 3);
            for (int i = 0; i < 4; i++) {
                // A disabled channel has ICP, high-pass and AGND cleared, so it can't trigger a
                // reconfiguration in ConfigureSimModule.
                if (ChanEnable[i] == false) {
                    ChanSensor[i].ICP = 0;
                    ChanSensor[i].HighPass = 0;
                    ChanAgnd[i] = false;
                }
                // ICP implies high-pass, matching Setup, which gives ICP channels AC coupling.
                if (ChanSensor[i].ICP == 1) ChanSensor[i].HighPass = 1;
            }
        }
    }
}
