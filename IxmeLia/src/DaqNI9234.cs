/*
 * Drives a four-input cDAQ analog module through the NI-DAQmx .NET library, built on the shared
 * settings in DaqBase. Connect2 checks the installed driver version, then loads and resets the
 * device. ConfigureSimModule compares the live settings with a snapshot kept in the Old fields.
 * Setup builds a DAQmx task with one voltage channel per enabled input, and Start queues
 * asynchronous block reads; their callback, DacCallback, can wait for a level trigger on the first
 * channel and then fills Data block by block. Setup must run before Start or AcquireData, because
 * both read from AnaInTask, and StopNow, an error or a full non-looping buffer ends the run by
 * disposing the task, setting Sampling to 2 and raising DacCompleteEvent.
 */
using System;
using Microsoft.Win32;
using NationalInstruments.DAQmx;
using NationalInstruments;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Threading;

namespace IxmeLia
    {
    /// <summary>
    /// This is the specific DAQ layer for a the NI9234 cDAQ device.
    /// </summary>
    public class DaqNI9234 : DaqBase
        {

        /// <summary>
        /// Snapshot of the settings last recorded by ConfigureSimModule(int).
        /// ConfigureSimModule(bool, bool) compares the live settings with these to decide how much
        /// reconfiguring is needed. OldInit stays 0 until the first snapshot is taken, and the
        /// per-channel arrays hold 0/1 flags.
        /// </summary>
        private int OldInit;
        private int[] OldIcp;
        private int[] OldAgnd;
        private int[] OldHighPass;
        private int OldTrigRange;
        private int OldTrigSource;

        /// <summary>
        /// Built once in the constructor and passed to every BeginReadMultiSample call, so each
        /// finished block read arrives in DacCallback.
        /// </summary>
        private AsyncCallback AC;
        /// <summary>
        /// Marks the task whose callbacks are still wanted. DacCallback drops any result whose
        /// AsyncState is not this task, so clearing it in StopNow or at the end of a run turns a
        /// pending callback into a no-op.
        /// </summary>
        private NationalInstruments.DAQmx.Task RunningTask;
        /// <summary>
        /// Rebuilt by each Setup call and disposed when a run ends or in StopNow, after which it is
        /// null until the next Setup.
        /// </summary>
        private NationalInstruments.DAQmx.Task AnaInTask;
        /// <summary>
        /// Reader over AnaInTask's stream, created anew by Start and by AcquireData.
        /// </summary>
        private NationalInstruments.DAQmx.AnalogMultiChannelReader A;
        /// <summary>
        /// Set by Connect2 when the device loads, and null after a failed connect.
        /// </summary>
        public Device Dev;

        /// <summary>
        /// Default constructor, IsConnected is false, DevInfo is null and parameters
        /// are initialized with pre-determined defaults.
        /// </summary>
        public DaqNI9234()
            {

            Device = "Dev1";
            Samples = 88200;        // default is 2 seconds @44.1kHz
            Frequency = 44100.0;    // default is 44.1kHz
            Looping = 0;            // looping off
            Sampling = 0;           // not sampling
            ModuleType = 2;

            // Every per-channel array has four entries indexed by physical input 0 to 3; only the
            // enabled inputs get a task channel and a row in Data.
            ChanRange = new int[4];
            ChanEnable = new bool[4];	// one set of parameters per channel
            ChanAgnd = new bool[4];
            OldIcp = new int[4];
            OldAgnd = new int[4];
            OldHighPass = new int[4];
            ChanSensor = new SensorParams[4];
            DCOffset = new double[4];
            TrigUsed = 0;
            TrigSlope = 0;
            TrigRange = 1;
            TrigSource = 0;
            TrigLevel = 0.1;
            TrigPreSamples = 1000;
            // Each channel gets its own SensorParams object, which FileRead and EnforceLimits
            // later change in place.
            for(int i=0; i<4; i++)
                ChanSensor[i] = new SensorParams();

            // With OldInit at 0, the first ConfigureSimModule(bool, bool) call sees a change.
            // OldTrigRange and OldTrigSource start equal to the trigger defaults set above.
            OldInit = 0;
            OldTrigSource = 0;
            OldTrigRange = 1;
            AC = new AsyncCallback(this.DacCallback);

            }

        /// <summary>
        /// Destructor, disconnects the device if necessary.
        /// </summary>
        ~DaqNI9234()
            {
            // Runs during garbage collection, so a device still connected is disconnected without
            // an explicit call.
            if (IsConnected)
                Disconnect();
            }

        public void Disconnect2()
            {

            try
                {
                // Disposes only after a configuration snapshot has been taken; an exception from
                // Dispose is swallowed.
                if (OldInit == 1 && AnaInTask != null)
                    AnaInTask.Dispose();
                }
            catch { }

            }

        /// <summary>
        /// Always return the smallest channel range, there is only one range.
        /// </summary>
        public override int GetSmallestRange()
            {
            // Range index 1 is the only one used, and SetRange pins every channel to it.
            return 1;
            }

        /// <summary>
        /// Always return the largest channel range, there is only one range.
        /// </summary>
        public override int GetLargestRange()
            {
            return 1;
            }

        /// <summary>
        /// Always return the largest channel range, there is only one range.
        /// </summary>
        public override int GetLargerRange(int CurrentRange, out int NewRange)
            {
            // NewRange is 1 in both branches. The return value is 0 when the current index is
            // above 1 and 1 otherwise, so 2 gives 0 and 1 gives 1.
            if(CurrentRange>1)
                {
                NewRange=1;
                return (0);
                }
            else
                {
                NewRange=1;
                return(1);
                }
            }


        /// <summary>
        /// Does nothing 
        /// </summary>
        public override int SetRange(int Ch, int NewRange)
            {
            // NewRange is ignored and the channel is pinned to index 1; Setup then uses that index
            // to look up RangeMin and RangeMax.
            ChanRange[Ch] = 1;
            return ChanRange[Ch];
            }

        /// <summary>
        /// Sets the sampling frequency.
        /// </summary>
        public override double SetFrequency(double NewFreq)
            {

            // First make sure that our sample frequency is an even 
            // subdivision of actual ADC sampling frequency ( 13.1072Mhz )

            for (int Dec = 31; Dec >= 1; --Dec)
                {
                // Dec runs downward from 31, so the first rate 51200/Dec that exceeds the request
                // wins, which is the smallest available rate strictly above it. For 20000, Dec 3
                // gives 17066.67, which is not above it, and Dec 2 gives 25600, which is taken. A
                // request exactly equal to a rate moves up to the next one, so 25600 becomes
                // 51200, and anything below 1651.6 becomes 1651.6.
                if (NewFreq < (13107200.0 / (256 * Dec)))
                    {
                    NewFreq = 13107200.0 / (256 * Dec);
                    // The decrement makes Dec 0, so the loop condition fails and the search ends.
                    Dec = 0; // exit for loop
                    }
                }

            // Requests of 51200 or more never match inside the loop and are capped here.
            if (NewFreq > 51200)
                NewFreq = 51200;

            // The fraction is dropped, so 17066.67 is stored and returned as 17066.
            this.Frequency = (int)NewFreq;

            return (double)this.Frequency;
            }

        /// <summary>
        /// Connect to some module on the cDAQ.
        /// <param name="DeviceNumber">This module defines the cDAQ, so this number comes out of Configure.</param>
        /// </summary>
        public override int Connect2(string DeviceNumber, out string ConnectMessage)
            {
            IsConnected = false;
            ConnectMessage = "NI9234 - Connected";
            string SoftVersion = "X";

            // Check Version of NI-DAQmx on the computer

            try
                {
                // CreateSubKey opens the key, or creates it if it is absent. A missing
                // SoftwareName value yields X and any exception yields XX, and both fail the
                // prefix check below.
                SoftVersion = (string)Registry.LocalMachine.CreateSubKey("Software\\National Instruments\\NI-DAQmx\\CurrentVersion", RegistryKeyPermissionCheck.ReadSubTree).
                                    GetValue("SoftwareName", "X");
                }
            catch { SoftVersion = "XX"; }

            // Only version strings that begin with one of these prefixes pass. A string starting
            // NI-DAQmx 15, for example, is refused, and Connect2 returns -1 before touching the
            // device.
            if( !SoftVersion.StartsWith("NI-DAQmx 8") &&
                !SoftVersion.StartsWith("NI-DAQmx 9") &&
                !SoftVersion.StartsWith("NI-DAQmx 14") &&
                !SoftVersion.StartsWith("NI-DAQmx 17") &&
                !SoftVersion.StartsWith("NI-DAQmx 18")  )
                {
                MessageBox.Show("NI Driver Sofware Version: " + SoftVersion);
                ConnectMessage = "NI9234E - Check Software Drivers";
                return -1;
                }

            // From this point on we assume that the driver is new enough to support this device

            Device = DeviceNumber; 

            try
                {
                // The device is reset on every successful connect. Sampling goes back to 0 so that
                // Setup and Start, which refuse while it is 1, will accept new work.
                Dev = DaqSystem.Local.LoadDevice(Device);
                Dev.Reset();
                Sampling = 0;
                IsConnected = true;
                }
            catch (DaqException ex)
                {

                // Only DaqException is caught here; other exceptions from loading reach the
                // caller.
                Dev = null;
                MessageBox.Show(ex.Message);
                ConnectMessage = "NI9234 - Check Connection";
                IsConnected = false;
                return -1;
                }

            return 0;
            }

        public override int GetSerialNumber()
            {
            try
                {
                // Any exception, including one caused by a null Dev before a successful connect,
                // gives -1.
                return (int)Dev.SerialNumber;
                }
            catch { }

            return -1;
            }


        /// <summary>
        /// Confirms that the module exists and sets the type field to that read from the module.
        /// </summary>
        /// <returns>The type of simulatenous data acquisiton module.</returns>
        public override int GetModuleType(out string T)
            {
            try
                {
                // Any failure, such as Dev being null, falls through to the Error! text and a
                // return of -1.
                T = string.Format("{0:S}, Product Number: {1:D}, Serial Number: {2:D}",
                                    Dev.ProductType, Dev.ProductNumber, Dev.SerialNumber);
                return 0;
                }
            catch { }

            T = "Error!";
            return -1;
            }

        public override void Calibrate()
            {
            // Only reports a missing device; no calibration is done here.
            if (Dev == null)
                MessageBox.Show("The DAQ card that you have selected is not available.  Try selecting a different DAQ card from the Preferences Menu.",
                                    "National Instruments DAQ Card Error", MessageBoxButtons.OK);
            }

        public override uint ReadModuleType()
            {
            return 0;
            }

        /// <summary>
        /// Checks parameter values and configures the module if any parameter
        /// has changed.
        /// </summary>
        public override int ConfigureSimModule(bool DisplayDialog, bool DisplayErrorMessage)
            {

            // This can be called from many places to get the module 
            // configured in a short cut manner

            EnforceLimits();

            int result2 = 0;

            // Reconfigure levels mean: 0 nothing changed, 1 only trigger settings changed, 2 a
            // channel's grounding or high-pass flag changed, and 3 no snapshot yet or a channel's
            // ICP flag changed. Each check assigns its level instead of keeping the maximum, so
            // the last matching check in this order decides. An ICP change on channel 0 followed
            // by a grounding change on channel 3 therefore leaves the level at 2.
            int Reconfigure = 0;

            if (OldTrigRange != TrigRange) Reconfigure = 1;
            if (OldTrigSource != TrigSource) Reconfigure = 1;
            if( OldInit==0) Reconfigure=3;

            for (int i = 0; i < 4; i++)
                {
                if (OldAgnd[i] == 0 && ChanAgnd[i]) Reconfigure = 2;
                if (OldAgnd[i] == 1 && !ChanAgnd[i]) Reconfigure = 2;
                if (OldHighPass[i] != ChanSensor[i].HighPass) Reconfigure = 2;
                if (OldIcp[i] != ChanSensor[i].ICP) Reconfigure = 3;
                }

            // demand a reconfigure for stuff that can change as a function of frequency

            if (Reconfigure == 0) return 0;
            // Level 1 only refreshes the snapshot and shows no dialog.
            if (Reconfigure == 1) result2 = ConfigureSimModule(Reconfigure);

            if (Reconfigure == 2 || Reconfigure==3)
                {
                if (DisplayDialog)
                    {

                    // The dialog receives this object and an action name, and its Result becomes
                    // the return value; what runs is up to SimMessageDlg.
                    using (SimMessageDlg MDlg = new SimMessageDlg())
                        {
                        MDlg.NI = this;
                        if(Reconfigure==2)
                            MDlg.Action = "Configure2";
                        if(Reconfigure==3)
                            MDlg.Action = "Configure3";
                    
                        MDlg.ShowDialog();
                        result2 = MDlg.Result;
                        MDlg.Dispose();
                        }
                    }

                else
                    {
                    // Without a dialog, the matching ConfigureSimModule(int) is called directly;
                    // in this class every level only records the snapshot.
                    if(Reconfigure==2) result2 = ConfigureSimModule(2);
                    if(Reconfigure==3) result2 = ConfigureSimModule(3);
                    }

                }

            // return whatever the last result was

            if (DisplayErrorMessage && result2!=0)
                MessageBox.Show("Unable to Configure SIM Module", "Data Aquisition Error", 
                                    MessageBoxButtons.OK);

            return result2;
            }

        /// <summary>
        /// Records the parameters that have been set and are stored internally
        /// in the object as the current configuration.
        /// ConfigType is not used in this driver.
        /// </summary>
        public override int ConfigureSimModule(int ConfigType)
            {

            // After this snapshot, ConfigureSimModule(bool, bool) finds no difference until a
            // setting changes again. This method always returns 0, so the path without a dialog
            // never reports an error.
            OldInit = 1;
            OldTrigRange = TrigRange;
            OldTrigSource = TrigSource;

            for (int i = 0; i < 4; ++i)
                {
                OldIcp[i] = ChanSensor[i].ICP;
                if (ChanAgnd[i])
                    OldAgnd[i] = 1;
                else
                    OldAgnd[i] = 0;
                OldHighPass[i] = ChanSensor[i].HighPass; 
                }

            return 0;
            }

        /// <summary>
        /// Uses the sampling parameters from the object to set up the 
        /// data aquisition card to run in a certain way. 
        /// May return some negative error code if unsuccessful.
        /// </summary>
        public override int Setup()
            {

            string convStr;
            // Refuses while a read loop is running (Sampling 1). Values 0 and 2 are both accepted
            // and reset to 0.
            if (Sampling == 1)
                {
                MessageBox.Show("Data Aquisition is already in progress.","Unable to Setup Data Aquisition",MessageBoxButtons.OK);
                return -1;
                }
            Sampling = 0;
           
            // set up filters, devices, and channels

            short ChCount = 0;
            short[] ChIndex = new short[4];
            
            // The previous task is disposed before its replacement is built, and AnaInTask is
            // replaced even if no channel turns out to be enabled.
            if(AnaInTask!=null)
                AnaInTask.Dispose();
            AnaInTask=new NationalInstruments.DAQmx.Task();
             
            for (int i=0; i<4; i++) 
                if(ChanEnable[i])
                    {
                    ChIndex[ChCount]=(short) i;

                    // Physical channel names take the form Device/aiN, for example Dev1/ai2 for
                    // input 2 with the default device.
                    convStr = Device + "/ai" + i.ToString();

                    // Channels are added in enable order, so index ChCount in AIChannels is the
                    // channel just created, and the rows of Data later follow the same order.
                    AnaInTask.AIChannels.CreateVoltageChannel(convStr,"",
                            AITerminalConfiguration.Pseudodifferential,
                            this.RangeMin[this.ChanRange[i]],
                            this.RangeMax[this.ChanRange[i]],
                            AIVoltageUnits.Volts);

                    // An ICP sensor gets excitation and AC coupling. Otherwise excitation is off
                    // and coupling follows the HighPass flag. EnforceLimits sets HighPass whenever
                    // ICP is on, so the two settings agree.
                    if(ChanSensor[i].ICP==1)
                        {
                        // ICP
                        AnaInTask.AIChannels[ChCount].ExcitationValue=0.0021;
                        AnaInTask.AIChannels[ChCount].Coupling = AICoupling.AC;
                        }

                    else
                        {
                        AnaInTask.AIChannels[ChCount].ExcitationValue=0.0;
                        if(ChanSensor[i].HighPass==1)
                            AnaInTask.AIChannels[ChCount].Coupling = AICoupling.AC;
                        else
                            AnaInTask.AIChannels[ChCount].Coupling = AICoupling.DC;
                        }
               
                    AnaInTask.Stream.Timeout = -1;
                    // No hardware start trigger is configured; triggering is done in software by
                    // DacCallback.
                    AnaInTask.Triggers.StartTrigger.ConfigureNone();

                    ChCount++;
                    }
                 
            // With no enabled channel, the empty task stays in AnaInTask and -1 is returned.
            if (ChCount == 0)
                {
                 MessageBox.Show("You must enable at least one channel for aquisition.","Unable to Setup Data Aquisition",MessageBoxButtons.OK);
                 return -1;
                 }     
                      
            // A block is a fraction of a second of samples: 0.2 s when looping (8820 at 44100 Hz)
            // and 0.25 s otherwise (11025). The same figure is passed as the buffer size for
            // continuous sampling, and every read in DacCallback asks for exactly BlockSize
            // samples.
            BlockNumber = 0;

            //Sampling rate of card is 13.1072MHz.

            if (Looping == 1)
                {
                BlockSize = (int)(Frequency * 0.2);
                AnaInTask.Timing.ConfigureSampleClock("", this.Frequency, SampleClockActiveEdge.Rising, SampleQuantityMode.ContinuousSamples, BlockSize);
                }
            else
                {
                BlockSize = (int)(Frequency * 0.25);
                // A block never exceeds the requested capture, so Samples 5000 at 44100 Hz gives a
                // BlockSize of 5000 instead of 11025.
                if(BlockSize>Samples) BlockSize=(int) Samples;
                AnaInTask.Timing.ConfigureSampleClock("", this.Frequency, SampleClockActiveEdge.Rising, SampleQuantityMode.ContinuousSamples, BlockSize);
                }  

            // Verify makes DAQmx check the channel and timing setup now, so bad settings throw
            // here rather than at Start.
            AnaInTask.Control(TaskAction.Verify);
            return 0;
            }


        /// <summary>
        /// Starts the data aquisition process using the current parameters.
        /// May return some negative error code if unsuccessful.
        /// </summary>
        public override int Start()
            {

            if (Sampling == 1)
                {
                MessageBox.Show("Data Aquisition is already in progress.","Unable to Start Data Aquisition",MessageBoxButtons.OK);
                return -1;
                }
            Sampling = 0;         

            int i;
            short ChCount =0;
            // DCOffset is set to 1000 on every channel, so the first block cannot cross TrigLevel
            // + DCOffset[0] unless the signal exceeds 1000 plus the level. That block instead
            // measures the mean offset in DacCallback.
            for (i=0; i<4; i++) 
                {
                if(ChanEnable[i])
                    ChCount++;
                DCOffset[i] = 1000.0;
                }

            // Data gets one row per enabled channel, in input order, and Samples columns; a new
            // array is assigned on every Start.
            Data = new double[ChCount, Samples];

            // AnaInTask.Stream throws NullReferenceException if Setup has not run or a finished
            // run has already disposed the task.
            A = new AnalogMultiChannelReader(AnaInTask.Stream);
            A.SynchronizeCallbacks=true;

            // Only one block read is outstanding at a time, and DacCallback queues the next one.
            // RunningTask is set to the same task that is passed here as AsyncState, so callbacks
            // from this task are accepted.
            TriggerFound = 0;
            TriggerOffset = 0;
            A.BeginReadMultiSample(BlockSize,AC,AnaInTask);
            Sampling = 1;
            RunningTask = AnaInTask;     
            
            return 0;
            }

        /// <summary>
        /// Starts the data aquisition process using the current parameters.
        /// May return some negative error code if unsuccessful.
        /// </summary>
        public int AcquireData()
            {

            if (Sampling == 1)
                {
                MessageBox.Show("Data Aquisition is already in progress.","Unable to Start Data Aquisition",MessageBoxButtons.OK);
                return -1;
                }
            Sampling = 0;  

            int i;
            short ChCount =0;
            for (i=0; i<4; i++) 
                if(ChanEnable[i])
                    ChCount++;

            // Unlike Start, this method checks for an empty channel set and returns -1.
            if(ChCount==0) return -1;

            Data = new double[ChCount, Samples];

            A = new AnalogMultiChannelReader(AnaInTask.Stream);
            A.SynchronizeCallbacks=true;

            // A single blocking read of Samples samples per channel replaces the block loop. No
            // trigger search or offset estimate is done, and no events are raised.
            double[,] Block = A.ReadMultiSample((int) Samples);

            for(int j=0; j<ChCount; j++)
                {  
                double Gain = 4096.0/(RangeMax[ChanRange[j]] - RangeMin[ChanRange[j]]);
                for(i=0; i<Samples; i++)
                    Data[j, i] =  Block[j, i];
                }

            // Sampling 2 marks the capture as finished, the same value the asynchronous path sets
            // on completion.
            Sampling = 2;      
            return 0;

            }

        /// <summary>
        /// Acquires available data and writes it into the data array.
        /// </summary>
        private void DacCallback(IAsyncResult ar)
            { 

            int i;
            int Completed = 0;
            double[,] Block;
            int ErrorCode =0;

            double DCAmount =0;

            // Results for any task other than RunningTask are dropped, which covers callbacks that
            // arrive after StopNow or after a run has ended.
            if (RunningTask == ar.AsyncState)
                {
                try{

                    Block = A.EndReadMultiSample(ar);
                    if (Block != null)
                        {
                        // The enabled count is recomputed from ChanEnable, so changing the enable
                        // flags during a run makes each later block fail the check below.
                        int ChCount = 0;
                        for(i=0; i<4; i++)
                            if (ChanEnable[i])
                                ChCount++;

                        int ReturnedChCount = Block.GetLength(0);
                        int ReturnedSampleCount = Block.GetLength(1);

                        // A block whose shape differs from what Setup and Start expect sets a
                        // nonzero ErrorCode, which ends the run at the bottom instead of queuing
                        // another read; if both checks fail, -2 is kept.
                        if (ReturnedChCount != ChCount)
                            {
                            MessageBox.Show("Dac callback returned an incorrect channel count", "Data Aquisition Callback Error", MessageBoxButtons.OK);
                            ErrorCode = -1;
                            }

                        if (ReturnedSampleCount != BlockSize)
                            {
                            MessageBox.Show("Dac callback returned an incorrect block size", "Data Aquisition Callback Error", MessageBoxButtons.OK);
                            ErrorCode = -2;
                            }

                        if (ErrorCode == 0)
                            {

                            // With triggering off, the first block counts as already triggered at
                            // offset 0, so it goes to the storing branch below with BlockNumber 0.
                            if(TrigUsed==0) 
                                {
                                TriggerFound=1;
                                TriggerOffset=0;
                                }

                            if (TriggerFound == 0)  // this block has no Trigger
                                {  

                                // Only channel row 0 is scanned, for the first sample above
                                // TrigLevel plus that row's mean offset. The stored start moves
                                // back 1200 samples and is clamped at 0, so a crossing at sample
                                // 5000 gives TriggerOffset 3800 and one at 700 gives 0. Setting i
                                // to BlockSize ends the scan. A TrigUsed value other than 0 or 1
                                // skips the scan, so no trigger is ever found.
                                if (TrigUsed==1)       
                                    for (i = 0; i < BlockSize; i++)
                                        {
                                        DCAmount = DCAmount + Block[0, i];
                                        if (Block[0, i] > TrigLevel + DCOffset[0])
                                            {
                                            TriggerFound = 1;
                                            TriggerOffset = i;
                                            TriggerOffset = TriggerOffset - 1200;
                                            if (TriggerOffset < 0) TriggerOffset = 0;
                                            i = (int)BlockSize;
                                            }
                                        }

                                // The triggering block is copied from TriggerOffset onward into
                                // the start of Data: samples 3800 to 11024 of an 11025-sample
                                // block fill columns 0 to 7224. BlockNumber becomes 1, so the next
                                // block continues at column 7225. No DacUpdatedEvent is raised for
                                // this block.
                                if (TriggerFound == 1)
                                    {
                                    for (int ChIn = 0; ChIn < ChCount; ChIn++)
                                        {
                                        double Gain = 4096.0/(RangeMax[ChanRange[ChIn]] - RangeMin[ChanRange[ChIn]]);                                   
                                        for (i = TriggerOffset; i < BlockSize; i++)
                                            Data[ChIn, i-TriggerOffset] = Block[ChIn, i];
                                        }
                                    BlockNumber = 1;
                                    }

                                else
                                    {
                                    // subtract the mean DC offset from this and all future scans
                                    DCOffset[0] = DCAmount/BlockSize;
                                    // Because the scan found no crossing, DCAmount summed every
                                    // sample of row 0, so the line above stores that row's mean.
                                    // The second enabled channel's mean goes into DCOffset[1], but
                                    // only DCOffset[0] feeds the trigger test.
                                    if(ChCount>=2)
                                        {
                                        DCAmount=0.0;
                                        for (i = 0; i < BlockSize; i++)
                                            DCAmount = DCAmount + Block[1, i];
                                        DCOffset[1] = DCAmount/BlockSize;
                                        }

                                    // trigger a display update and return so we can acquire more data
                                    if (DacOffsetEvent != null) 
                                        DacOffsetEvent(null, null);
                                    }

                                }   
    
                            else 
                                {
                                // Later blocks land at column i - TriggerOffset +
                                // BlockSize*BlockNumber. With BlockSize 11025, TriggerOffset 3800
                                // and Samples 88200, block number 8 would run past the end, so
                                // Length is cut to 88200 + 3800 - 88200 = 3800 and the block fills
                                // columns 84400 to 88199.
                                for (int ChIn = 0; ChIn < ChCount; ChIn++)
                                    {
                                    double Gain = 4096.0/(RangeMax[ChanRange[ChIn]] - RangeMin[ChanRange[ChIn]]);                                    
                                    int Length = (int) BlockSize;
                                    if( Length - TriggerOffset + BlockSize*BlockNumber > Samples)
                                        Length = (int)(Samples + TriggerOffset - BlockSize*BlockNumber);
                                    for (i = 0; i < Length; i++)
                                        Data[ChIn, i-TriggerOffset + BlockSize*BlockNumber] = Block[ChIn, i];
                                    }
                                BlockNumber++;
                                if (DacUpdatedEvent != null) 
                                     DacUpdatedEvent(this, null);
                                // A non-looping run completes once the stored span reaches
                                // Samples; in the example above, BlockNumber 9 gives 99225 - 3800
                                // = 95425, which is at least 88200. In looping mode this test is
                                // skipped, and reads continue until StopNow or an error.
                                if(Looping == 0 && BlockNumber*BlockSize - TriggerOffset >= Samples) Completed = 1;
                                }
                            }

                        }
                        
                    else
                        {
                        MessageBox.Show("Dac callback returned a null block of data", "Data Aquisition Callback Error", MessageBoxButtons.OK);
                        ErrorCode = -3;
                        }

                    // On completion or a bad block, the task is released and RunningTask is
                    // cleared before DacCompleteEvent fires. Otherwise the next read is queued
                    // with AnaInTask as AsyncState, so the RunningTask check keeps matching.
                    if(Completed == 1 || ErrorCode != 0)          
                        {
                        RunningTask = null;
                        AnaInTask.Dispose();
                        AnaInTask = null;
                        Sampling = 2;
                        if (DacCompleteEvent != null) 
                            DacCompleteEvent(this, null);
                        }
                    else
                        A.BeginReadMultiSample((int)BlockSize,AC,AnaInTask);
                    }

                catch(DaqException ex)
                    {
                    // A caught DAQ exception queues no further read, so the run ends as on a bad
                    // block. Code -200088 is swallowed without a message box.
                    if (ex.Error != -200088) MessageBox.Show(ex.Message);
                    RunningTask = null;
                    AnaInTask.Dispose();
                    AnaInTask = null;
                    Sampling = 2;
                    if (DacCompleteEvent != null)
                        DacCompleteEvent(this, null);
                    }
                }    
            }

        /// <summary>
        /// Stops the data aquisition process even if it has not completed.    
        /// </summary>
        public override void StopNow()
            {
            // RunningTask is cleared first, so DacCallback ignores a read that is still in flight.
            // DacCompleteEvent fires even when no task existed.
            RunningTask=null;
            if(AnaInTask!=null)
                {
                // Abort stops the running read before the task is disposed.
                AnaInTask.Control(TaskAction.Abort);
                AnaInTask.Dispose();
                AnaInTask=null;
                }
            Sampling = 2;
            if (DacCompleteEvent != null) 
                DacCompleteEvent(this, null);
            }

        /// <summary>
        /// Retrieves and the maximum number of points available to the host,
        /// which is BlockSize times the number of completed blocks.
        /// </summary>
        public override int GetPosition(out uint Retrieved)
            {
            // Counts whole blocks, including the TriggerOffset samples skipped before the trigger.
            // Three blocks of 11025 report 33075, although Data then holds 33075 - 3800 samples.
            Retrieved = (uint)(BlockSize*BlockNumber);
            return 0;
            }

        /// <summary>
        /// Get all available data from a specific channel.
        /// </summary>
        public override void GetChannelData(int Channel, out double[] Result)
            {

            int i;
            int Error = 0;
            short ChCount =0;
            int[] ChanMap = new int[4];

            // ChanMap turns a physical input into its row in Data, or -1 when the input is
            // disabled; with inputs 0 and 2 enabled it is {0, -1, 1, -1}.
            for (i=0; i<4; i++) 
                ChanMap[i]=-1;

            for (i=0; i<4; i++) 
                if(ChanEnable[i])
                    {
                    ChanMap[i]=ChCount;
                    ChCount++;
                    }

            // Data must match the current enable flags and Samples, so if the settings changed
            // since Start, Result is null. A null Data or a Channel outside 0 to 3 throws.
            int MChCount = Data.GetLength(0);
            int MCSamp = Data.GetLength(1);

            if (MChCount != ChCount)
                Error = -1;

            if (MCSamp != Samples)
                Error = -2;

            if (ChanMap[Channel] < 0)
                Error = -3;

            if (Error == 0)
                {
                Result = new double[Samples];
                for (i = 0; i < MCSamp; i++)
                    Result[i] = Data[ChanMap[Channel], i];
                }
            else
                {
                Result = null;
                }
            }

        /// <summary>
        /// Get a specified range of data from a specific channel.
        /// </summary>
        public override void GetPartialData(int Channel, int Start, int Length, out double[] Result)
            {

            int i;
            int Error = 0;
            short ChCount =0;
            int[] ChanMap = new int[4];

            for (i=0; i<4; i++) 
                ChanMap[i]=-1;

            for (i=0; i<4; i++) 
                if(ChanEnable[i])
                    {
                    ChanMap[i]=ChCount;
                    ChCount++;
                    }

            int MChCount = Data.GetLength(0);
            int MCSamp = Data.GetLength(1);

            if (MChCount != ChCount)
                Error = -1;

            if (MCSamp != Samples)
                Error = -2;

            if (ChanMap[Channel] < 0)
                Error = -3;

            if (Error == 0)
                {
                Result = new double[Length];
                int Count = (int)Length;
                // Positions wrap modulo the sample count, and negative positions read as 0. With
                // 88200 samples, Start -2 and Length 5 give 0, 0 and then columns 0 to 2, while
                // Start 88199 and Length 3 give columns 88199, 0 and 1.
                for (i = 0; i < Count; i++)
                    if ((i+Start) >= 0)
                        Result[i] = Data[ChanMap[Channel], (i+Start)%MCSamp];
                    else
                        Result[i] = (double) 0.0;
                }
            else
                {
                Result = null;
                }

            }


        /// <summary>
        /// Write the setup parameters to the supplied xml file.
        /// </summary>
        public void FileWrite(XmlTextWriter w)
            {
            // Only the device, the trigger selection and the per-channel settings are written, and
            // FileRead reads back the same set. Channel elements are numbered 1 to 4 while the
            // arrays are indexed 0 to 3. Booleans are written with ToString, giving True or False,
            // the exact text FileRead tests for.
            w.WriteStartElement("", "DACPreferences", "");

            w.WriteElementString("DACDevice", Device);
            w.WriteElementString("DACTrigUsed", TrigUsed.ToString());
            w.WriteElementString("DACTrigRange", TrigRange.ToString("D"));
            w.WriteElementString("DACTrigSource", TrigSource.ToString("D"));
 
            for (int i = 1; i <= 4; i++)
                {
                w.WriteStartElement("", "Channel" + i.ToString(), "");
                w.WriteElementString("ChanEnabled", ChanEnable[i - 1].ToString());
                w.WriteElementString("ChanRange", ChanRange[i - 1].ToString());
                w.WriteElementString("ChanAgnd", ChanAgnd[i - 1].ToString());

                // FileRead hands a SensorParameters node found inside each ChannelN element back
                // to that channel's SensorParams.FileRead.
                ChanSensor[i - 1].FileWrite(w);

                w.WriteEndElement(); //Turning off Channel
                }
            w.WriteEndElement(); // Turning off DACPreferences

            }

        /// <summary>
        /// Read the setup parameters from the supplied xml file, returns 0 on success
        /// and -1 on failure.
        /// </summary>
        public int FileRead(XmlNode Node)
            {

            // Anything other than a DACPreferences node is rejected before any field changes.
            if (Node.Name != "DACPreferences") return -1;

            XmlNode Child = Node.FirstChild;

            // An exception anywhere, for example Convert.ToInt32 on non-numeric text, returns -1
            // but keeps the fields already read from earlier elements. Unknown element names are
            // skipped, and values are not range-checked here; EnforceLimits clamps the trigger
            // fields later.
            try
                {

                while (Child != null) // look at all the other nodes at the same level
                    {

                    switch (Child.Name)
                        {

                        case "DACDevice": Device = Child.InnerText; break;

                        // TrigUsed accepts the words True or False as well as an integer.
                        case "DACTrigUsed": if(Child.InnerXml=="False") TrigUsed=0; 
                                            else if(Child.InnerXml=="True") TrigUsed=1; 
                                            else TrigUsed=Convert.ToInt32(Child.InnerXml); break;

                        case "DACTrigRange": TrigRange = Convert.ToInt32(Child.InnerXml); break;
                        case "DACTrigSource": TrigSource = Convert.ToInt32(Child.InnerXml); break;

                        // The four Channel cases differ only in the array index they write.
                        case "Channel1":
                            XmlNode ChildChan1 = Child.FirstChild;
                            while (ChildChan1 != null) // look at all the other nodes at the same level
                                {
                                switch (ChildChan1.Name)
                                    {
                                    // Any text other than exactly True reads as false, including
                                    // lowercase true.
                                    case "ChanEnabled": if(ChildChan1.InnerXml=="True") ChanEnable[0]=true; else ChanEnable[0]=false; break;
                                    case "ChanRange": ChanRange[0] = Convert.ToInt32(ChildChan1.InnerXml); break;
                                    case "ChanAgnd": if(ChildChan1.InnerXml=="True") ChanAgnd[0]=true; else ChanAgnd[0]=false; break;
                                    case "SensorParameters": ChanSensor[0].FileRead(ChildChan1); break;
                                    }
                                ChildChan1 = ChildChan1.NextSibling;
                            }
                            break;

                        case "Channel2":
                            XmlNode ChildChan2 = Child.FirstChild;
                            while (ChildChan2 != null) // look at all the other nodes at the same level
                                {
                                switch (ChildChan2.Name)
                                    {
                                    case "ChanEnabled": if(ChildChan2.InnerXml=="True") ChanEnable[1]=true; else ChanEnable[1]=false; break;
                                    case "ChanRange": ChanRange[1] = Convert.ToInt32(ChildChan2.InnerXml); break;
                                    case "ChanAgnd": if(ChildChan2.InnerXml=="True") ChanAgnd[1]=true; else ChanAgnd[1]=false; break;
                                    case "SensorParameters": ChanSensor[1].FileRead(ChildChan2); break;
                                    }
                                ChildChan2 = ChildChan2.NextSibling;
                            }
                            break;

                        case "Channel3":
                            XmlNode ChildChan3 = Child.FirstChild;
                            while (ChildChan3 != null) // look at all the other nodes at the same level
                                {
                                switch (ChildChan3.Name)
                                    {
                                    case "ChanEnabled": if(ChildChan3.InnerXml=="True") ChanEnable[2]=true; else ChanEnable[2]=false; break;
                                    case "ChanRange": ChanRange[2] = Convert.ToInt32(ChildChan3.InnerXml); break;
                                    case "ChanAgnd": if(ChildChan3.InnerXml=="True") ChanAgnd[2]=true; else ChanAgnd[2]=false; break;
                                    case "SensorParameters": ChanSensor[2].FileRead(ChildChan3); break;
                                    }
                                ChildChan3 = ChildChan3.NextSibling;
                            }
                            break;

                        case "Channel4":
                            XmlNode ChildChan4 = Child.FirstChild;
                            while (ChildChan4 != null) // look at all the other nodes at the same level
                                {
                                switch (ChildChan4.Name)
                                    {
                                    case "ChanEnabled": if(ChildChan4.InnerXml=="True") ChanEnable[3]=true; else ChanEnable[3]=false; break;
                                    case "ChanRange": ChanRange[3] = Convert.ToInt32(ChildChan4.InnerXml); break;
                                    case "ChanAgnd": if(ChildChan4.InnerXml=="True") ChanAgnd[3]=true; else ChanAgnd[3]=false; break;
                                    case "SensorParameters": ChanSensor[3].FileRead(ChildChan4); break;
                                    }
                                ChildChan4 = ChildChan4.NextSibling;
                            }
                            break;

                        }

                    Child = Child.NextSibling;
                    }

                }
            catch
                {
                return -1;
                }

            return 0;
            }

        public void EnforceLimits()
            {

            // Clamps into fixed ranges, so Samples 100 becomes 256 and 2,000,000 becomes
            // 1,323,000. Frequency is clamped here without SetFrequency's rounding.
            Frequency = Math.Min(Math.Max(Frequency, 1.0), 200000.0);
            Samples = Math.Min(Math.Max(Samples, 256u), 1323000u);
            TrigRange = Math.Min(Math.Max(TrigRange, (int)0), (int)7);
            TrigSource = Math.Min(Math.Max(TrigSource, (int)0), (int)3);

            // A disabled channel has ICP, high-pass and grounding cleared, so disabling a channel
            // can itself change the snapshot comparison in ConfigureSimModule. An ICP channel
            // always gets HighPass 1, which matches the AC coupling Setup gives it.
            for (int i = 0; i < 4; i++)
                {
                if (ChanEnable[i] == false)
                    {
                    ChanSensor[i].ICP = 0;
                    ChanSensor[i].HighPass = 0;
                    ChanAgnd[i] = false;
                    }

                if (ChanSensor[i].ICP == 1)
                    ChanSensor[i].HighPass = 1;
                }
            }
        }

    }
