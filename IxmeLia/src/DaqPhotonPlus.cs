/*
 * Drives a four-channel measurement engine from the ME4R COM library as a DaqBase acquisition
 * backend. Connect2 opens the engine and hooks its events, Start configures every input and the
 * sampling and begins free-run capture, and each DataAvailable event runs DacCallback, which
 * copies the newest block of every enabled channel into the shared Data ring buffer. BlockNumber,
 * TriggerFound and TriggerOffset are reset by Start, advanced by the callback and read by the
 * retrieval methods, which unwrap the ring into per-channel arrays measured from the trigger
 * point. Range and frequency setters snap requests to supported values, and FileWrite and FileRead
 * store channel and trigger settings as XML. Connect2 must run before Start, and Start before any
 * data retrieval, because Dev and Data are created there.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ME4RLib; // Interop.ME4RLib.dll generated from the ME4R Software SDK


namespace IxmeLia
{
    /// <summary>
    /// Class that interfaces to and controls Data Aquisition via TekTronix Photon Plus hardware.
    /// </summary>
    public class DaqPhotonPlus : DaqBase
    {
        #region Variables

        public int ZeroData;		// Value of 2048 represents zero Volts
        /// <summary>
        /// Measurement engine through which every hardware call goes; created by Connect2 and set
        /// back to null when connecting fails.
        /// </summary>
        public ME4RLib.MeasEngineClass Dev;
        /// <summary>
        /// Frame number of the last block handled, compared with each new MeasFrameNbr to detect a
        /// gap; Start resets it to 0.
        /// </summary>
        public int LatestFrame;     // ME4R frame number
        /// <summary>
        /// Once set by the data event it stays 1 until the next Start, and GetPosition reports it
        /// by negating the frame number.
        /// </summary>
        public int MissedFrame;     // Value of 1 if we missed a frame earlier
        /// <summary>
        /// Must stay in ascending order, because SetFrequency picks the first entry that is not
        /// below the request by scanning upward.
        /// </summary>
        public double[] Freqs;		// Valid sampling frequencies:
        public int BLOCK; //size of data frame that ME4R is grabbing at a time
        #endregion

        #region Construction, Destruction, etc.
        // Constructor
        public DaqPhotonPlus()
        {
            Device = "0";
            // With these defaults one capture holds 88200 / 44100 = 2 seconds per channel.
            Samples = 88200;
            Frequency = 44100.0;
            Looping = 0;
            Sampling = 0;
            ModuleType = 3; //for ADICH ME4R module
            TrigUsed = 0;
            TrigSlope = 0;
            TrigRange = 1;
            TrigSource = 0;
            TrigLevel = 0.1;
            TrigPreSamples = 0;
            BLOCK = 8192;
            LatestFrame = 0;
            MissedFrame = 0;
            // Forty-one rates from 20 Hz to 192000 Hz; the trailing comments give the running
            // entry count at the end of each row.
            Freqs = new double[] {20.0, 23.4375, 32.0, 40.0, 46.875, 64.0, 80.0,
                93.75,128.0,160.0,187.5,256.0,320.0,375.0,512.0,640.0,750.0,    // 17
                1024.0,1280.0,1500.0,2048.0,2560.0,3000.0,4096.0,5120.0,6000.0, // 26
                8192.0,10240.0,12000.0,16384.0,20480.0,24000.0,32768.0,40960.0, // 34
                48000.0,65536.0,81920.0,96000.0,131072.0,163840.0,192000.0 };   // 41

            
        }

        // Destructor
        ~DaqPhotonPlus()
        {
        }

        #endregion

        #region Range Control

        /// <summary>
        /// Range indices run backwards: a higher index is a smaller input range, and only indices 0
        /// and 3 are used by this hardware.
        /// </summary>
        public override int GetSmallestRange()
        {
            return 3;
        }
        public override int GetLargestRange()
        {
            return 0;
        }
        /// <summary>
        /// Steps to the next larger supported range: any index above 3 becomes 3 and 1 to 3 become
        /// 0, both returning 0; at 0 or below NewRange stays 0 and the return of 1 says no larger
        /// range exists.
        /// </summary>
        public override int GetLargerRange(int CurrentRange,
            out int NewRange)
        {

            if (CurrentRange > 3)
            {
                NewRange = 3;
                return 0;
            }
            if (CurrentRange > 0)
            {
                NewRange = 0;
                return 0;
            }
            NewRange = 0;
            return 1;
        }

        /// <summary>
        /// Snaps any request onto the two supported indices, so 1 becomes 0 and 5 becomes 3; Start
        /// later uses the stored index to look up RangeMax.
        /// </summary>
        public override int SetRange(int Ch, int NewRange )
        {
            ChanRange[Ch] = NewRange;
            if (ChanRange[Ch] < 3)
            {
                ChanRange[Ch] = 0;
            }
            if (ChanRange[Ch] >= 3)
            {
                ChanRange[Ch] = 3;
            }

            return ChanRange[Ch];
        }
        #endregion

        #region Frequency Control
        /// <summary>
        /// Chooses the smallest table rate not below NewFreq, limited to the table ends. For 44100
        /// the last true test is 44100 &gt; 40960, so Frequency becomes 48000; an exact 48000 is
        /// kept, anything at or below 20 gives 20 and anything above 163840 gives 192000.
        /// </summary>
        public override double SetFrequency(double NewFreq) 
        {
            Frequency = Freqs[0];
            for (int i = 1; i < Freqs.Length; i++)
            {
                if (NewFreq > Freqs[i - 1])
                {
                    Frequency = Freqs[i];
                }
            }
            return Frequency;
        }
        #endregion

        #region Module Access

        /// <summary>
        /// Opens the measurement engine and subscribes to its events.
        /// </summary>
        public override int Connect2(string DeviceNumber, out string ConnectMessage)
        {
            // Cleared first so that a failure at any step below leaves the module reported as
            // disconnected.
            IsConnected = false;
            ConnectMessage = "Photon+ - Connected";
            Device = DeviceNumber;
            try
            {
                // Any exception while creating, opening or subscribing is caught below, leaving
                // Dev null and returning -1.
                Dev = new MeasEngineClass();
                Dev.Open();
                // The DataAvailable event is the only path by which captured blocks reach
                // DacCallback.
                Dev._IMeasEngineEvents_Event_DataAvailable += new _IMeasEngineEvents_DataAvailableEventHandler(Dev__IMeasEngineEvents_Event_DataAvailable);
                Dev.MeasEnded += new _IMeasEngineEvents_MeasEndedEventHandler(Dev_MeasEnded);
                Dev.RecordDone += new _IMeasEngineEvents_RecordDoneEventHandler(Dev_RecordDone);
                IsConnected = true;
            }
            catch (Exception)
            {
                Dev = null;
                ConnectMessage = "Photon+ - Check Connection";
                return -1;
            }
            return 0;
        }

        public override int Disconnect()
        {
            // Guarded by IsConnected, so a second call or a call after a failed connect does
            // nothing.
            if (IsConnected)
            {
                Dev.Close();
                IsConnected = false;
            }
            return 0;
        }

        public override int GetSerialNumber()
        {
            try
            {
                // Any failure, including Dev still being null before Connect2, returns -1 instead
                // of throwing.
                return ((IHardware)Dev.Hardware).SerialNumber;
            }
            catch 
            {
                return -1;
            }

        }

        public override int GetModuleType(out string T)
        {
		    try
            {
                // Builds one line from the hardware type, version and serial number; on any
                // exception T becomes "Error!" and -1 is returned.
                T = String.Format("{0:S}, Version: {1:D}, Serial Number: {2:D}",
                    ((IHardware)Dev.Hardware).HardwareType, ((IHardware)Dev.Hardware).HardwareVersion, ((IHardware)Dev.Hardware).SerialNumber );
                return 0;
            }
            catch
            {
                T = "Error!";
                return -1;
            }
        }

        public UInt32 ReadModuleType()
        {
            return 0;
        }
		#endregion

        #region Module Configuration
        /// <summary>
        /// Both flags are ignored; this only clamps the current settings through EnforceLimits.
        /// </summary>
        public override int ConfigureSimModule(bool DisplayDialog, bool DisplayErrorMessage)
        {
			EnforceLimits( );
            return 0;
        }

        public override int ConfigureSimModule(int ConfigType)
        {
            return 0;
        }
        #endregion

        #region Data Aquisition
        public override int Setup()
        {
            // Only the block counter is reset here; Start resets it again together with the
            // trigger and frame state.
            BlockNumber = 0;
            return 0;
        }

        public override int Start()
        {
            // Sampling is 1 while capturing and is set to 2 by either stop path.
            if (Sampling == 1)
            {
                MessageBox.Show("Data Aquisition is already in progress.",
                    "Unable to Start Data Aquisition", MessageBoxButtons.OK);
                return -1;
            }

            Sampling = 0;
            int i;

            // Determine number of channels required
            short NumChan = 0;
            // Data gets one row per enabled channel, in channel order, so DacCallback and the
            // retrieval methods must count channels the same way.
            for (i = 0; i < 4; i++)
            {
                if (ChanEnable[i])
                    NumChan++;
            }

            // Replaces the previous capture; for example two enabled channels with 88200 samples
            // give a 2 by 88200 array.
            Data = new double[NumChan, Samples];

            // Any running measurement is aborted and the loop waits, processing pending window
            // messages, until the engine is idle or finished, so the setup below is not applied
            // mid-measurement.
            Dev.Abort();
            while (Dev.MeasState != ME_MeasStateType.ME_MAS_None  &&
                Dev.MeasState != ME_MeasStateType.ME_MAS_Finished)
                Application.DoEvents();

            // Disable averaging
            ((IAverage)Dev.Average).Number = 0;
            ((IMeasSetup)Dev.MeasSetup).Window = "Uniform";
            ((IMeasSetup)Dev.MeasSetup).SamplingFreq = Frequency;
            ((IMeasSetup)Dev.MeasSetup).BlockSize = 2048;
            // The engine numbers inputs from 1, so channel i is addressed as i + 1; each input
            // gets its enable flag, range, coupling and unit scale.
            for (i = 0; i < 4; i++)
            {
                if (ChanEnable[i])
                {
                    ((IInput)Dev.Input).set_Enable((short)(i + 1), 1);
                }
                else
                    ((IInput)Dev.Input).set_Enable((short)(i + 1), 0);
                ((IInput)Dev.Input).set_Range((short)(i + 1), this.RangeMax[ChanRange[i]]);
                // ICP coupling takes precedence over the high-pass flag; EnforceLimits also forces
                // HighPass on whenever ICP is set.
                if (ChanSensor[i].ICP == 1)
                {
                    ((IInput)Dev.Input).set_Coupling((short)(i + 1), "ICP"); 
                }
                else if (ChanSensor[i].HighPass == 1)
                {
                    ((IInput)Dev.Input).set_Coupling((short)(i + 1), "AC");
                }
                else
                {
                    ((IInput)Dev.Input).set_Coupling((short)(i + 1), "DC");
                }
                ((IInput)Dev.Input).set_EUScale((short)(i + 1), 1.0);
            }

            // Clearing the trigger state makes the callback search again; with TrigUsed 0 the
            // first stored block sets TriggerFound at once.
            TriggerFound = 0;
            TriggerOffset = 0;

            ((IArmTrigger)Dev.ArmTrigger).ArmMode = "Free Run";
            ((IArmTrigger)Dev.ArmTrigger).TriggerMode = "Auto";
            // Continuous frames are requested, so capture continues until DacCallback or StopNow
            // ends it.
            Dev.SingleFrame = false;
            Dev.Initialize();

            // Counters are reset before starting so the first frame is compared against frame 0.
            BlockNumber = 0;
            LatestFrame = 0;
            MissedFrame = 0;

            Dev.Start();
            // Set only after Dev.Start, so a block that arrives before this line is released by
            // the event handler but not stored.
            Sampling = 1;
            return 0;
        }

        /// <summary>
        /// Subscribed in Connect2; takes no action.
        /// </summary>
        void Dev_RecordDone(int nFlag)
        {
        }

        /// <summary>
        /// Runs only when the engine reports data. Before the trigger any frame is accepted;
        /// afterwards a frame that is not LatestFrame + 1, such as 7 after 5, is still stored but
        /// latches MissedFrame. ReadDone is called whether or not the block was stored.
        /// </summary>
        void Dev__IMeasEngineEvents_Event_DataAvailable()
        {
            if (Dev.DataAvailable == 1)
            {
                if (Sampling == 1)
                {
                    int MyFrameNbr = Dev.MeasFrameNbr;

                    if (MyFrameNbr == LatestFrame + 1 || TriggerFound == 0)
                    {
                        DacCallback(0);
                    }
                    else
                    {
                        DacCallback(1);
                        this.MissedFrame = 1;
                    }
                    LatestFrame = MyFrameNbr;
                }
                Dev.ReadDone();
            }
        }
        /// <summary>
        /// Subscribed in Connect2; takes no action.
        /// </summary>
        void Dev_MeasEnded()
        {

        }




        #region Data Input Callback
        public int AcquireData()
        {
            return 0;
        }

        // Called by the DAQ engine whenever a new block of data is available
        // Valid data is in the Data array and **Samples indicates the number of
        // data points in the array.

        private void DacCallback(int BadFrame)
        {
            int i;
            int Stopping = 0;
            int ReturnCode = 0;

            int NumChan = 0;			// Number of active channels (enabled)
            int BSize;
            double tmp = 0.0;

            int[] ChanMap = new int[4];	// Channel for a data index, or -1 if unused

            // Set up array for channel mapping
            for (i = 0; i < 4; i++)
                ChanMap[i] = -1;
            // This map goes from data row to engine channel and is read from the engine's own
            // enable flags; with channels 1 and 3 enabled it becomes {0, 2, -1, -1}.
            for (i = 0; i < 4; i++)
            {
                if ((short)((IInput)Dev.Input).get_Enable((short)i+1)== 1)
                {
                    ChanMap[NumChan] = i;
                    NumChan++;
                }
            }
            int VerifyNumChan = NumChan;

            BSize = (int)((IMeasSetup)Dev.MeasSetup).BlockSize; //number of *pairs* of ad data (including skip pairs for multichannel modes)
            // BlockSize is read back from the engine (Start sets 2048) and is the unit for all
            // position arithmetic below and in the retrieval methods.
            BlockSize =  (int)((IMeasSetup)Dev.MeasSetup).BlockSize;


            if ( VerifyNumChan != NumChan)
            {
                MessageBox.Show("Dac callback returned an incorrect channel count",
                    "Data Aquisition Callback Error", MessageBoxButtons.OK);
                ReturnCode = -1;
            }
            if (BSize != (int)BlockSize)
            {
                MessageBox.Show("Dac callback returned an incorrect block size",
                    "Data Aquisition Callback Error", MessageBoxButtons.OK);
                ReturnCode = -2;
            }

            if (ReturnCode == 0)
            {
                // Each enabled channel's block is fetched once; elements are read by GetValue(i +
                // 1), starting at index 1.
                Array tmp1 = (Array)Dev.get_yData((short)(ChanMap[0] + 1));
                Array tmp2;
                Array tmp3;
                Array tmp4;
                if (NumChan > 1)
                {
                    tmp2 = (Array)Dev.get_yData((short)(ChanMap[1] + 1));
                }
                else
                {
                    tmp2 = null;
                }
                if (NumChan > 2)
                {
                    tmp3 = (Array)Dev.get_yData((short)(ChanMap[2] + 1));
                }
                else
                {
                    tmp3 = null;
                }
                if (NumChan > 3)
                {
                    tmp4 = (Array)Dev.get_yData((short)(ChanMap[3] + 1));
                }
                else
                {
                    tmp4 = null;
                }
                int DataCount = BlockSize;

                // In one-shot mode after the trigger the last block is cut so writing stops at
                // Samples + TriggerOffset. With BlockSize 2048, Samples 88200, offset 0 and
                // BlockNumber 43, 88064 + 2048 exceeds 88200, so only 136 points are kept.
                if (Looping == 0 && TriggerFound == 1 && ((long)BlockSize) * BlockNumber + DataCount > Samples + TriggerOffset)
                {
                    DataCount = (int)(Samples + TriggerOffset - (long)BlockSize * BlockNumber);
                }
                for (i = 0; i < DataCount; i++)
                {
                    // Block n lands at positions n * BlockSize onward, modulo Samples, making Data
                    // a ring buffer indexed by absolute sample count.
                    Data[0, (i + (long)BlockSize * BlockNumber) % Samples] = (float)tmp1.GetValue(i + 1);
                }
                if (NumChan > 1)
                {
                    for (i = 0; i < DataCount; i++)
                    {
                        Data[1, (i + (long)BlockSize * BlockNumber) % Samples] = (float)tmp2.GetValue(i + 1);
                    }
                }
                if (NumChan > 2)
                {
                    for (i = 0; i < DataCount; i++)
                    {
                        Data[2, (i + (long)BlockSize * BlockNumber) % Samples] = (float)tmp3.GetValue(i + 1);
                    }
                }
                if (NumChan > 3)
                {
                    for (i = 0; i < DataCount; i++)
                    {
                        Data[3, (i + (long)BlockSize * BlockNumber) % Samples] = (float)tmp4.GetValue(i + 1);
                    }
                }
                // Without a trigger the first stored block marks the start, at offset 0.
                if (TrigUsed == 0)
                {
                    TriggerFound = 1;
                    TriggerOffset = 0;
                }
                if (TrigUsed == 1)
                {
                    // The search starts only from the fourth block and looks at channel 0 alone
                    // for a sample above TrigLevel plus the measured DC offset, or at 90 percent
                    // or more of the range maximum. For block 5, point 100 and no pre-samples,
                    // TriggerOffset is 5 * 2048 + 100 = 10340; setting i to DataCount ends the
                    // loop.
                    if (TriggerFound == 0 && this.BlockNumber > 2)
                    {
                        for (i = 0; i < DataCount; i++)
                        {

                            double t = Data[0, (i + (long)BlockSize * BlockNumber) % Samples]; ;
                            if (t > (TrigLevel + DCOffset[0]) ||
                                t >= 0.90 * RangeMax[ChanRange[0]])
                            {
                                TriggerFound = 1; // We Found It!
                                TriggerOffset = ((int)(i + (long)BlockSize * BlockNumber)) - TrigPreSamples;
                                i = DataCount; // end the loop
                            }
                        }
                    }
                    // While untriggered the mean of this block becomes the DC offset of channels 0
                    // and 1, so the threshold follows the baseline. DataCount is cut only after a
                    // trigger, so here it equals BlockSize and the division gives a true mean.
                    if (TriggerFound == 0)
                    {
                        tmp = 0.0;
                        for (i = 0; i < DataCount; i++)
                        {
                            tmp += Data[0, (i + (long)BlockSize * BlockNumber) % Samples];
                        }
                        DCOffset[0] = tmp / BlockSize;

                        if (NumChan >= 2)
                        {
                            tmp = 0.0;
                            for (i = 0; i < DataCount; i++)
                            {
                                tmp += Data[1, (i + (long)BlockSize * BlockNumber) % Samples];
                            }
                            DCOffset[1] = tmp / BlockSize;
                        }
                        if (DacOffsetEvent != null)
                            DacOffsetEvent(null, null);
                    }

                }

                // Counts every block since Start, including those before the trigger, so BlockSize
                // * BlockNumber is the absolute number of samples received.
                BlockNumber++;
                if (TriggerFound == 1)
                {
                    if (DacUpdatedEvent != null)
                        DacUpdatedEvent(this, null);

                    // One-shot capture ends once Samples points follow the trigger; with offset
                    // 10340 and Samples 88200 that needs 98540 samples, first reached at block 49
                    // (100352).
                    if (Looping == 0 && ((long)BlockSize) * BlockNumber - TriggerOffset >= Samples)
                    {
                        Stopping = 1;
                    }
                }
            }

            // The stop path sets Sampling to 2 and raises DacCompleteEvent, the same signals
            // StopNow gives.
            if (Stopping == 1)
            {
                Dev.Stop();
                this.Sampling = 2;
                if (DacCompleteEvent != null)
                    DacCompleteEvent(this, null);
            }
        }

        public override void StopNow()
        {
            // Aborts instead of stopping, but reports completion the same way as the automatic
            // stop in DacCallback.
            Dev.Abort();
            Sampling = 2;

            if (DacCompleteEvent != null)
                DacCompleteEvent(this, null);

        }
        #endregion

        #region Data Retrieval
        public override int GetPosition(out uint Retrieved)
        {
            // Reports samples received since the trigger, or 0 before it; whole blocks are
            // counted, so the value can exceed Samples.
            if ( this.TriggerFound == 0)
                Retrieved = 0;
            else
                Retrieved = (uint)((long)BlockSize * BlockNumber - TriggerOffset);
            return 0;
        }

        /// <summary>
        /// A missed frame is signalled by negating the frame number, so frame 57 after a gap is
        /// returned as -57.
        /// </summary>
        public override int GetPosition(out uint Retrieved, out int FrameNumber)
        {
            if (this.TriggerFound == 0)
                Retrieved = 0;
            else
                Retrieved = (uint)((long) BlockSize * BlockNumber - TriggerOffset);
            if (MissedFrame == 0)
                FrameNumber = this.LatestFrame;
            else
                FrameNumber = -this.LatestFrame;
            return 0;
        }


        // Get a single channel of retreived data
        public override void GetChannelData( int Channel, out double [] Result)
        {
            int i, j;
            int Error = 0;

            int NumChan = 0;		// Number of active channels (enabled)
            int DSize;				// Size of available data (points per channel)
            int FirstPoint;			// Index of first data point available

            int[] ChanMap = new int[4];	// Data index for a channel, or -1 if inactive

            // Set up array for channel mapping
            for (i = 0; i < 4; i++) 
                ChanMap[i] = -1;
            // Unlike DacCallback, this map goes from physical channel to data row and uses
            // ChanEnable; with channels 1 and 3 enabled it is {0, -1, 1, -1}. Channel must be 0 to
            // 3.
            for (i = 0; i < 4; i++)
            {
                if (ChanEnable[i])
                {
                    ChanMap[i] = NumChan;
                    NumChan++;
                }
            }
            DSize = Data.GetLength(1);

            // Checks run in turn and the last failing one sets Error; any error returns a null
            // Result.
            if (Data.GetLength(0) != NumChan)
                Error = -1;
            if (DSize != Samples)
                Error = -2;
            if (ChanMap[Channel] < 0)
                Error = -3;

            if (Error == 0)
            {
                Result = new double[Samples];

                // In looping mode with more than Samples points after the trigger, the newest
                // Samples points are returned oldest first: after 50 blocks (102400 points)
                // copying starts at ring position 14200 and wraps modulo 88200.
                if (Looping == 1 && ((long)BlockSize * BlockNumber- TriggerOffset) > Samples) 
                {
                    FirstPoint = (int)(((long)BlockSize * BlockNumber) - (long)Samples);
                    DSize = (int)((long)BlockSize * BlockNumber);
                }
                else
                {
                    // Otherwise the window is Samples points starting at the trigger; ring
                    // positions not yet written since the trigger return whatever they hold, zero
                    // in a fresh buffer or older samples.
                    FirstPoint = TriggerOffset;
                    DSize = (int)((long)TriggerOffset + (long)Samples);
                }
                // A negative start, from pre-samples reaching back before capture began, is moved
                // to 0, which shortens the copied span by the same amount.
                if (FirstPoint < 0)
                    FirstPoint = 0;
 
                for (j = 0; j < (DSize - FirstPoint);j++)
                {
                    Result[j] = Data[ChanMap[Channel], (j + FirstPoint) % Samples];
                }
                return;
            }
            Result = null;
            return;
        }

        // Get a single channel of retreived data
        public override void GetPartialData(int Channel, int FirstPoint, 
            int Length, out double[] Result)
        {
            // Takes the same trigger-aligned window as GetChannelData but shrinks it to Length
            // points by keeping every (1 / Ratio)th sample.
            int i, j;
            int Error = 0;

            int NumChan = 0;		// Number of active channels (enabled)
            int DSize;				// Size of available data (points per channel)
            int FP;			// Index of first data point available

            int[] ChanMap = new int[4];	// Data index for a channel, or -1 if inactive

            // Set up array for channel mapping
            for (i = 0; i < 4; i++) 
                ChanMap[i] = -1;
            for (i = 0; i < 4; i++)
            {
                if (ChanEnable[i])
                {
                    ChanMap[i] = NumChan;
                    NumChan++;
                }
            }
            DSize = Data.GetLength(1);

            if (Data.GetLength(0) != NumChan)
                Error = -1;
            if (DSize != Samples)
                Error = -2;
            if (ChanMap[Channel] < 0)
                Error = -3;
            if (Length > Samples)
                Error = -4;

            if (Error == 0)
            {
                Result = new double[Length];

                if (Looping == 1 && ((long)BlockSize * BlockNumber- TriggerOffset) > Samples) 
                {
                    FP = (int)(((long)BlockSize * BlockNumber) - (long)Samples);
                    DSize = (int)((long)BlockSize * BlockNumber);
                }
                else
                {
                    FP = TriggerOffset;
                    DSize = (int)((long)TriggerOffset + (long)Samples);
                }
                if (FP < 0)
                    FP = 0;
                // With Samples 88200 and Length 44100, Ratio is 0.5 and the step is 2, so source
                // points 0, 2, 4 fill Result[0], Result[1], Result[2].
                double Ratio =  (double)Length/ (double) Samples;

                j = 0;
                while (j < (DSize - FP))
                {
                    Result[(int) (j * Ratio ) ] = 
                        Data[ChanMap[Channel], (j + FP) % Samples];
                    j += (int)(1.0 / Ratio);
                }
                return;
            }
            Result = null;
            return;
        }

        /// <summary>
        /// Copies Length consecutive points starting at the absolute position FirstPoint with no
        /// trigger alignment, wrapping in the ring: FirstPoint 88000 and Length 400 with Samples
        /// 88200 read positions 88000 to 88199, then 0 to 199.
        /// </summary>
        public override void GetStreamingData(int Channel, int FirstPoint, 
            int Length, out double[] Result)
        {
            int i, j;
            int Error = 0;

            int NumChan = 0;		// Number of active channels (enabled)
            int DSize;				// Size of available data (points per channel)
            int FP;			// Index of first data point available

            int[] ChanMap = new int[4];	// Data index for a channel, or -1 if inactive

            // Set up array for channel mapping
            for (i = 0; i < 4; i++) 
                ChanMap[i] = -1;
            for (i = 0; i < 4; i++)
            {
                if (ChanEnable[i])
                {
                    ChanMap[i] = NumChan;
                    NumChan++;
                }
            }
            DSize = Data.GetLength(1);

            if (Data.GetLength(0) != NumChan)
                Error = -1;
            if (DSize != Samples)
                Error = -2;
            if (ChanMap[Channel] < 0)
                Error = -3;
            if (Length > Samples)
                Error = -4;

            if (Error == 0)
            {
                Result = new double[Length];
                FP = FirstPoint;
                
                for (j = 0; j < Length;j++)
                {
                    Result[j] = 
                        Data[ChanMap[Channel], (j + FP) % Samples];
                }
                return;
            }
            Result = null;
            return;
        }
        #endregion
        #endregion

        #region File Access
        /// <summary>
        /// Writes a DACPreferences element with the device and trigger settings, then one Channel1
        /// to Channel4 child per channel; FileRead expects this same layout.
        /// </summary>
        public void FileWrite(XmlTextWriter w)
        {
            w.WriteStartElement("", "DACPreferences", "");
            w.WriteElementString("DACDevice", this.Device);
            w.WriteElementString("DACTrigUsed", this.TrigUsed.ToString());
            w.WriteElementString("DACTrigRange", this.TrigRange.ToString("D"));
            w.WriteElementString("DACTrigSource", this.TrigSource.ToString("D"));
            for (int i = 1; i <= 4; i++)
            {
                w.WriteStartElement("", "Channel" + i.ToString(), "");
                w.WriteElementString("ChanEnabled", this.ChanEnable[i - 1].ToString());
                w.WriteElementString("ChanRange", this.ChanRange[i - 1].ToString());
                w.WriteElementString("ChanAgnd", this.ChanAgnd[i - 1].ToString());
                this.ChanSensor[i - 1].FileWrite(w);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
        /// <summary>
        /// Returns -1 if the node is not DACPreferences.
        /// </summary>
        public int FileRead(XmlNode Node)
        {
            if (Node.Name != "DACPreferences")
                return -1; // This isn't for us!

            XmlNode N1;

            N1 = Node.FirstChild;
            // Children are matched by name and unknown names are skipped. A conversion failure
            // stops reading and returns -1, leaving any values already read in place.
            while (N1 != null)
            {
                try
                {
                    switch (N1.Name)
                    {
                        case "DACDevice":
                            this.Device = N1.InnerText;
                            break;
                        case "DACTrigUsed":
                            // Accepts "True" or "False" as well as an integer, so either form of
                            // stored value loads.
                            if (N1.InnerXml == "False")
                                this.TrigUsed = 0;
                            else if (N1.InnerXml == "True")
                                this.TrigUsed = 1;
                            else
                                TrigUsed = Convert.ToInt32(N1.InnerXml);
                            break;
                        case "DACTrigRange":
                            this.TrigRange = Convert.ToInt32(N1.InnerXml);
                            break;
                        case "DACTrigSource":
                            this.TrigSource = Convert.ToInt32(N1.InnerXml);
                            break;
                        case "Channel1":
                            {
                                XmlNode N2 = N1.FirstChild;

                                while (N2 != null)
                                {
                                    switch (N2.Name)
                                    {
                                        // Any text other than exactly "True" counts as false; the
                                        // same rule applies to ChanAgnd and to every channel
                                        // block.
                                        case "ChanEnabled":
                                            if (N2.InnerXml == "True")
                                                this.ChanEnable[0] = true;
                                            else
                                                this.ChanEnable[0] = false;
                                            break;
                                        case "ChanRange":
                                            this.ChanRange[0] = Convert.ToInt32(N2.InnerXml);
                                            break;
                                        case "ChanAgnd":
                                            if (N2.InnerXml == "True")
                                                this.ChanAgnd[0] = true;
                                            else
                                                this.ChanAgnd[0] = false;
                                            break;
                                        case "SensorParameters":
                                            // Sensor settings are parsed by the sensor object
                                            // itself from its SensorParameters element.
                                            this.ChanSensor[0].FileRead(N2);
                                            break;
                                    }
                                    N2 = N2.NextSibling;
                                }
                            }
                            break;
                        case "Channel2":
                            {
                                XmlNode N2 = N1.FirstChild;

                                while (N2 != null)
                                {
                                    switch (N2.Name)
                                    {
                                        case "ChanEnabled":
                                            if (N2.InnerXml == "True")
                                                this.ChanEnable[1] = true;
                                            else
                                                this.ChanEnable[1] = false;
                                            break;
                                        case "ChanRange":
                                            this.ChanRange[1] = Convert.ToInt32(N2.InnerXml);
                                            break;
                                        case "ChanAgnd":
                                            if (N2.InnerXml == "True")
                                                this.ChanAgnd[1] = true;
                                            else
                                                this.ChanAgnd[1] = false;
                                            break;
                                        case "SensorParameters":
                                            this.ChanSensor[1].FileRead(N2);
                                            break;
                                    }
                                    N2 = N2.NextSibling;
                                }
                            }
                            break;
                        case "Channel3":
                            {
                                XmlNode N2 = N1.FirstChild;

                                while (N2 != null)
                                {
                                    switch (N2.Name)
                                    {
                                        case "ChanEnabled":
                                            if (N2.InnerXml == "True")
                                                this.ChanEnable[2] = true;
                                            else
                                                this.ChanEnable[2] = false;
                                            break;
                                        case "ChanRange":
                                            this.ChanRange[2] = Convert.ToInt32(N2.InnerXml);
                                            break;
                                        case "ChanAgnd":
                                            if (N2.InnerXml == "True")
                                                this.ChanAgnd[2] = true;
                                            else
                                                this.ChanAgnd[2] = false;
                                            break;
                                        case "SensorParameters":
                                            this.ChanSensor[2].FileRead(N2);
                                            break;
                                    }
                                    N2 = N2.NextSibling;
                                }
                            }
                            break;
                        case "Channel4":
                            {
                                XmlNode N2 = N1.FirstChild;

                                while (N2 != null)
                                {
                                    switch (N2.Name)
                                    {
                                        case "ChanEnabled":
                                            if (N2.InnerXml == "True")
                                                this.ChanEnable[3] = true;
                                            else
                                                this.ChanEnable[3] = false;
                                            break;
                                        case "ChanRange":
                                            this.ChanRange[3] = Convert.ToInt32(N2.InnerXml);
                                            break;
                                        case "ChanAgnd":
                                            if (N2.InnerXml == "True")
                                                this.ChanAgnd[3] = true;
                                            else
                                                this.ChanAgnd[3] = false;
                                            break;
                                        case "SensorParameters":
                                            this.ChanSensor[3].FileRead(N2);
                                            break;
                                    }
                                    N2 = N2.NextSibling;
                                }
                            }
                            break;
                    } // switch
                }
                catch
                {
                    return -1;
                }

                N1 = N1.NextSibling;
            }
            return 0;
        }


        #endregion
        public void EnforceLimits()
        {
			// Frequency is only clamped to 1 to 200000 Hz here, not snapped to the Freqs table;
			// Samples is kept between 256 and 1323000, which is 30 seconds at 44100 Hz.
			this.Frequency = Math.Min( Math.Max( this.Frequency, 1.0), 200000.0);
			this.Samples = Math.Min( Math.Max( this.Samples, (uint) 256), (uint) 1323000);
			this.TrigRange = Math.Min( Math.Max( this.TrigRange, 0), 7);
			this.TrigSource = Math.Min( Math.Max( this.TrigSource, 0), 3);
			for (int i = 0; i < 4; i++)
			{
				// Coupling and ground options are cleared on disabled channels so Start configures
				// them as plain DC inputs.
				if (! this.ChanEnable[ i ])
				{
					this.ChanSensor[ i ].ICP = 0;
					this.ChanSensor[ i ].HighPass = 0;
					this.ChanAgnd[ i ] = false;
				}
				// ICP coupling implies the high-pass flag, matching the precedence Start uses when
				// choosing the coupling.
				if (this.ChanSensor[ i ].ICP == 1)
					this.ChanSensor[ i ].HighPass = 1;
			}
        }
    }
}
