/*
 * Drives an OpenLayers analog input subsystem as a DaqBase device. Connect2 picks a device by its
 * index in the manager's list and hooks the buffer and error events. Setup builds the channel
 * list, the clock and a queue of ten buffers, and Start allocates the Data ring and starts
 * sampling. DacCallback takes each filled buffer on the window's thread, copies it into Data at
 * positions that wrap modulo Samples, searches for the trigger and raises update, offset and
 * completion events. Sampling is the shared run state: 1 while running, and 2 once a capture ends
 * or StopNow runs. Preferences pass through XML in FileWrite and FileRead.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using OpenLayers.Base;

namespace IxmeLia
{
	/// <summary>
	/// Channel arrays have five slots. Indices 0 to 3 are analog inputs; index 4 is the counter
	/// channel, which Setup adds from the USER_COUNTER subsystem and DacCallback stores in the last
	/// Data row.
	/// </summary>
	public class DaqDT9837B : DaqBase
	{
		int[] OldIcp;
		int[] OldAgnd;
		int[] OldHighPass;
		/// <summary>
		/// Connect2 caches the manager here, so repeated connects reuse the same manager object.
		/// </summary>
		DeviceMgr deviceMgr;
		/// <summary>
		/// Holds the ten buffers that Setup allocates and queues; each holds BlockSize frames of
		/// NChannels interleaved values.
		/// </summary>
		OlBuffer[] daqBuffers;
		/// <summary>
		/// Connect2 sets this subsystem, and Setup, Start, StopNow and DacCallback all use it, so
		/// Connect2 must succeed before any of them.
		/// </summary>
		AnalogInputSubsystem A;
		/// <summary>
		/// Connect2 chooses this device. GetSerialNumber and GetModuleType read its hardware info
		/// and report failure while it is null.
		/// </summary>
		Device Dev;
		bool IgnoreBadData;

		public DaqDT9837B()
		{
			// Default Values
			Device="0";
			// With the default 44100 Hz clock this is two seconds of data per channel.
			Samples=88200;
			Frequency=44100;
			Looping=0;
			Sampling=0;
			ModuleType=5;

			ChanRange=new int[5];
			ChanEnable=new bool[5];
			ChanAgnd=new bool[5];

			OldIcp=new int[5];
			OldAgnd=new int[5];
			OldHighPass=new int[5];

			// Each slot gets its own SensorParams, so FileRead, Setup and EnforceLimits can use it
			// without null checks.
			ChanSensor=new SensorParams[5];
			for(int i=0;i<5;i++){ ChanSensor[i]=new SensorParams(); }

			DCOffset=new double[5];
			TrigUsed=0;
			TrigSlope=0;
			TrigRange=1;
			TrigSource=0;
			TrigLevel=0.1;
			// Number of frames kept before the trigger point; DacCallback subtracts it from the
			// triggering sample's position to get TriggerOffset.
			TrigPreSamples=2400;
		}

		~DaqDT9837B()
		{
			// The finalizer disconnects only when a connection was made.
			if(IsConnected){ Disconnect(); }
        }

        public void Disconnect2()
        {
        }

        public override int GetSmallestRange()
        {
			// The device offers one fixed range, so every range query and SetRange collapse to
			// range 0.
			return 0;
        }

        public override int GetLargestRange()
        {
		    return 0;
        }

        /// <summary>
        /// NewRange is always 0. The return is 0 when CurrentRange is above 0 and 1 otherwise, so
        /// CurrentRange 0 gives 1.
        /// </summary>
        public override int GetLargerRange(int CurrentRange, out int NewRange)
        {
            if (CurrentRange > 0)
            {
				NewRange=0;
				return 0;
			}
			NewRange=0;
			return 1;
        }

        public override int  SetRange(int Ch, int NewRange)
		{
		    // The requested NewRange is ignored and every channel stays on range 0, which
		    // DacCallback also uses to index RangeMax for the trigger limit.
		    ChanRange[Ch]=0;
            return ChanRange[Ch];
		}

        public override double SetFrequency(double NewFreq)
		{
			// Clamps to 200..105000 and truncates to whole hertz, so 50 becomes 200 and 44100.7
			// becomes 44100. The stored value is returned so callers see what was applied.
			if(NewFreq<200){ NewFreq=200; }
			if(NewFreq>105000){ NewFreq=105000; }
			Frequency=(int)NewFreq;
			return Frequency;
		}

        public override int Connect2(string DeviceNumber, out string ConnectMessage)
        {
            // Returns 0 on success and -1 with a reason in ConnectMessage. IsConnected becomes
            // true only after every step, including the event hookups, has passed.
            IsConnected = false;
            ConnectMessage = "DT9837B - Connected";

            Device = DeviceNumber;

            try
            {
                if (deviceMgr == null)
                {
                    deviceMgr = OpenLayers.Base.DeviceMgr.Get();
                }
                if (!deviceMgr.HardwareAvailable())
                {
                    ConnectMessage = "DT9837B - No devices found.  Check your connections.";
                    return -1;
                }
                
                String[] deviceNames;
                deviceNames = deviceMgr.GetDeviceNames();
                int deviceIndex;
                try
                {
                    // Device holds an index into the manager's name list, not a name. Non-numeric
                    // text lands in the catch below.
                    deviceIndex = Convert.ToInt32(Device);
                }
                catch (Exception)
                {
                    ConnectMessage = "DT9837B - Invalid entry for device number.";
                    return -1;
                }

                if (deviceIndex < 0)
                {
                    ConnectMessage = "DT9837B - Invalid entry for device number.";
                    return -1;
                }
                // With two devices attached, for example, only 0 and 1 are accepted.
                if (deviceIndex >= deviceNames.Length)
                {
                    ConnectMessage = "DT9837B - Device number specified is too large.";
                    return -1;
                }
                Dev = deviceMgr.GetDevice(deviceNames[deviceIndex]);

                // Subsystem 0 is the analog input subsystem that every later call uses.
                A = (AnalogInputSubsystem)Dev.AnalogInputSubsystem(0);

                A.SynchronousBufferDone = true;

                ((SubsystemBase)A).BufferDoneEvent += new BufferDoneHandler(DacCallback);
                // BufferDone delivers each filled buffer to DacCallback. The driver-error and
                // queue-done handlers only show a message box.
                A.DriverRunTimeErrorEvent += new DriverRunTimeErrorEventHandler(HandleDriverRunTimeErrorEvent);
                ((SubsystemBase)A).QueueDoneEvent += new QueueDoneHandler(QueueDoneEvent);

                IsConnected = true;
            }

            catch (OlException olError)
            {
                // Any OpenLayers failure during lookup or hookup returns -1 with the library's
                // message.
                string errorDescription = olError.Message;
                ConnectMessage = "DT9837B - " + errorDescription;
                return -1;
            }

            return 0;
        }

        private void QueueDoneEvent(object sender, GeneralEventArgs eventArgs)
        {
            System.Windows.Forms.MessageBox.Show("Data Tranlations Queue Error: " + eventArgs.ToString(), "Error Acquiring Data");
        }

        private void HandleDriverRunTimeErrorEvent(object sender, DriverRunTimeErrorEventArgs eventArgs)
        {
            System.Windows.Forms.MessageBox.Show("Data Translation Error: " + eventArgs.Message, "Error Acquiring Data");
        }

        public override int GetSerialNumber()
        {
            try
            {
                // Returns the board ID. Any exception, including one from Dev still being null
                // before Connect2, yields -1.
                return Dev.GetHardwareInfo().BoardId;
            }
            catch (Exception)
            {
            }

            return -1;
        }

        public override int GetModuleType(out string T)
        {
            try
            {
                HardwareInfo hardwareInfo = Dev.GetHardwareInfo();
                // Formats the product and board IDs as decimals. On any exception T is set to
                // Error! and -1 is returned.
                T = string.Format("Product ID: {0:D}, Device ID: {1:D}",
                    hardwareInfo.ProductId, hardwareInfo.BoardId);
                return 0;
            }
            catch (Exception)
            {
            }

            T = "Error!";
            return -1;
        }

        public override void Calibrate()
        {
            // Nothing is calibrated; the method only warns when no device has been connected.
            if (Dev == null)
            {
                MessageBox.Show("The DAQ card that you have selected is not available.  Try selecting a different DAQ card from the Preferences Menu.", "National Instruments DAQ Card Error", MessageBoxButtons.OK);
            }
        }

        public override uint ReadModuleType()
        {
            // new uint() is 0, so the module type always reads as 0.
            return new uint();
        }

        public override int ConfigureSimModule(bool DisplayDialog, bool DisplayErrorMessage)
        {

            // No simulation module is configured; both overloads report success.
            return 0;
        }

        public override int ConfigureSimModule(int ConfigType)
        {
            return 0;
        }

        /// <summary>
        /// Must run after Connect2 and before Start. It rebuilds the channel list from ChanEnable,
        /// sets the clock, sizes and queues the buffers, and applies everything with A.Config.
        /// Returns 0 on success, or -1 after showing a message.
        /// </summary>
        public override int Setup()
		{
            int i;
            short NChannels;
            short[] Chans = new short[5];
            short[] Ranges = new short[5];

            // Refuses while Sampling is 1 (running); states 0 and 2 both allow a fresh setup.
            if (Sampling == 1)
			{
				MessageBox.Show("Data Aquisition is already in progress.","Unable to Setup Data Aquisition",MessageBoxButtons.OK);
                return -1;
			}
            Sampling = 0;



            // To be sure our devices are all off
            NChannels = 0;

            // Reset the subsystem
            try
            {
                // Stop and Reset failures are swallowed so Setup works whether or not the
                // subsystem was running. A null A is not caught here and still throws.
                A.Stop();
            }
            catch (OlException)
            {
            }
            try
            {
                A.Reset();
            }
            catch (OlException) { }
            

            // Start with all channels disabled
            // Configure the channel list
            try
            {
                A.ChannelList.Clear();
                // Channels are added in index order, so the channel list and every buffer frame
                // hold the enabled channels in ascending order. TrigRow and the read methods count
                // enabled channels on that assumption.
                for (i = 0; i < 5; i++)
                {
                    if (ChanEnable[i] == true)
                    {
                        Chans[NChannels] = (short)i;

                        ChannelListEntry Ent;

                        if (i < 4)
                        {
                            // Setup all the details for the channel
                            SupportedChannelInfo ChanInfo =
                                A.SupportedChannels.GetChannelInfo(SubsystemType.AI, i);

                            // An ICP sensor gets internal excitation at the first supported
                            // current, with AC coupling. Other sensors have excitation off and get
                            // AC or DC coupling according to HighPass.
                            if (ChanSensor[i].ICP == 1)
                            {
                                ChanInfo.ExcitationCurrentValue = A.SupportedExcitationCurrentValues[0];
                                ChanInfo.ExcitationCurrentSource = ExcitationCurrentSource.Internal;
                                ChanInfo.Coupling = CouplingType.AC;
                            }
                            else
                            {
                                ChanInfo.ExcitationCurrentSource = ExcitationCurrentSource.Disabled;
                                if (ChanSensor[i].HighPass == 1)
                                {
                                    ChanInfo.Coupling = CouplingType.AC;
                                }
                                else
                                {
                                    ChanInfo.Coupling = CouplingType.DC;
                                }
                            }

                            Ent = new ChannelListEntry(A.SupportedChannels.GetChannelInfo(SubsystemType.AI, i));
                            // Gain is fixed at 1, matching the single range reported by the range
                            // methods.
                            Ent.Gain = 1;
                        }
                        else
                        {
                            // Setup all the details for the channel
                            SupportedChannelInfo ChanInfo =
                                A.SupportedChannels.GetChannelInfo(SubsystemType.USER_COUNTER, 0);
                            // Index 4 maps to counter 0. DacCallback pulls its raw counts out
                            // separately.
                            Ent = new ChannelListEntry(A.SupportedChannels.GetChannelInfo(SubsystemType.USER_COUNTER, 0));
                        }

                        A.ChannelList.Add(Ent);
                        NChannels++;
                    }
                }
             }
            catch (OlException oledaqe)
            {
                // Create a message
                MessageBox.Show(oledaqe.Message,"Data Translations DAQ Card Error A",MessageBoxButtons.OK);
                return -1;
            }
            // Zero enabled channels would make the buffer size zero and DacCallback divide by zero
            // per frame, so this case is rejected.
            if (NChannels == 0)
            {
                // Bad parameters
                MessageBox.Show("You must enable at least one channel for aquisition.","Unable to Setup Data Aquisition",MessageBoxButtons.OK);
                return -1;
            }
            BlockNumber = 0;

            // The clock must be set before A.Config applies the configuration at the end of Setup.
            A.Clock.Frequency = (float)Frequency;

            // In looping mode acquisition runs on forever into the Data ring; otherwise it stops
            // once Samples frames after the trigger are stored. Example for looping at 44100 Hz:
            // BlockSize is 8820 frames, so with three channels each buffer holds 26460 values.
            if (Looping == 1)
            {
                // Use 0.2 second buffers
                BlockSize = (int)(Frequency / 5);
                try
                {
                    // Buffers from an earlier setup are freed first, then ten new ones sized for
                    // BlockSize frames of NChannels values are queued.
                    A.BufferQueue.FreeAllQueuedBuffers();
                    daqBuffers = new OlBuffer[10];
                    for (i = 0; i < 10; i++)
                    {
                        daqBuffers[i] = new OlBuffer(BlockSize * NChannels, A);
                        A.BufferQueue.QueueBuffer(daqBuffers[i]);
                    }
                    // Data flows continuously in both modes. A single capture is ended by
                    // DacCallback stopping the subsystem.
                    A.DataFlow = DataFlow.Continuous;
                }
                catch (OlException oledaqe)
                {
                    // Create a message
                    MessageBox.Show(oledaqe.Message,"Data Translations DAQ Card Error B",MessageBoxButtons.OK);
                    return -1;
                }
            }
            else
            {
                // Pick 0.25 seconds, or we don't need the whole data
                // buffer if we are going to trigger and the Sample 
                // buffer isn't that big, or we read what we are 
                // showing if we hardly get 0.25 seconds worth.  
                BlockSize = (int)(Frequency / 4);
                // Example: at 44100 Hz BlockSize is 11025, but with Samples 5000 each block is cut
                // to 5000 frames so one block never laps the ring.
                if (BlockSize > Samples)
                {
                    BlockSize = (int)Samples;
                }
                try
                {
                    A.BufferQueue.FreeAllQueuedBuffers();
                    daqBuffers = new OlBuffer[10];
                    for (i = 0; i < 10; i++)
                    {
                        daqBuffers[i] = new OlBuffer(BlockSize * NChannels, A);
                        A.BufferQueue.QueueBuffer(daqBuffers[i]);
                    }
                    A.DataFlow = DataFlow.Continuous;
                }
                catch (OlException oledaqe)
                {
                    // Create a message
                    MessageBox.Show(oledaqe.Message, "Data Translations DAQ Card Error C", MessageBoxButtons.OK);
                    return -1;
                }

            }

            // Take over at this point
            A.Config();

			return 0;
		}

		/// <summary>
		/// Setup must have run first. This method only allocates storage, clears the trigger state
		/// and starts the subsystem with the configuration Setup applied.
		/// </summary>
		public override int Start()
		{
            int i;
            short NChannels;

            if (Sampling == 1)
			{
				MessageBox.Show("Data Aquisition is already in progress.","Unable to Start Data Aquisition",MessageBoxButtons.OK);
                return -1;
			}

            Sampling=0;

            // Assume we are collecting all channels
            NChannels = 0;
            // This count must equal the one Setup used, because Data gets one row per enabled
            // channel.
            for (i = 0; i < 5; i++)
            {
                if (ChanEnable[i] == true)
                {
                    NChannels++;
                }
                // Placeholder offset. For channels 0 and 1 and the trigger source the callback
                // replaces it with a block mean before the trigger search starts at block 3.
                DCOffset[i] = 1000;
            }

            // A fresh ring of Samples columns per enabled channel is built on every Start, so the
            // previous capture is lost.
            Data = new double[NChannels, Samples];

            TriggerFound = 0;
            TriggerOffset = 0;
            BlockTotal = 0;
            IgnoreBadData = false;

            // Sampling becomes 1 only after A.Start returns. An OlException from A.Start
            // propagates to the caller and leaves Sampling at 0.
            A.Start();

            Sampling=1;

            return 0;
		}

		/// <summary>
		/// Converts the hardware channel in TrigSource to its Data row by counting the enabled
		/// channels below it. For example, with only channels 1 and 2 enabled and TrigSource 2, the
		/// row is 1. The trigger source channel must be enabled for the row to be its own.
		/// </summary>
		private int TrigRow()
		{
			int row = 0;
			for (int c = 0; c < TrigSource; c++)
			{
				if (ChanEnable[c] == true) { row++; }
			}
			return row;
		}

		/// <summary>
		/// Runs once per filled buffer. It writes Data, BlockNumber, TriggerFound, TriggerOffset
		/// and DCOffset, which GetPosition and the read methods use, and it may end a single
		/// capture.
		/// </summary>
		public void DacCallback(object sender, BufferDoneEventArgs bufferDoneData)
		{
			// Notify calling parent that we received and updated
            if (bufferDoneData.OlBuffer.ValidSamples == 0)
            {
                // Empty buffers are dropped before any marshalling or requeueing.
                return;
            }

			int FileComplete2 = 0;
			uint BlockReturned;
            int CurChan;
            int i, j;
            int e;
            double[] HardData = null;
            int NChannels;

            double dacSum;
            int FileComplete = 0;

            {
                // Parent.Invoke blocks the driver thread until the UI-thread call of this same
                // method finishes, so Data and the events are touched only on the window's thread.
                if (Parent.InvokeRequired == true)
                {
                    // This is a call from the DAQ card's thread, so hand it
                    // over to the thread that owns the window handle
                    Parent.Invoke(new BufferDoneHandler(this.DacCallback), new object[] { sender, bufferDoneData });
                    return;
                }
            }

            try
            {
                // Values arrive interleaved by frame: value k of frame i sits at index i*NChannels
                // + k.
                HardData = bufferDoneData.OlBuffer.GetDataAsVolts();

                // 9837 - Get the tachometer data
                if (ChanEnable[4] == true)
                {
                    ChannelListEntry chanEntry = new ChannelListEntry(A.SupportedChannels.GetChannelInfo(SubsystemType.USER_COUNTER, 0));
                    // Raw counter counts replace the counter column, which is last in each frame
                    // because channel 4 is added last. Example: with three channels and 26460
                    // values there are 8820 frames, so 8820 counts are written at indices 2, 5, 8
                    // and on. A count array of any other length leaves the volts unchanged.
                    uint[] data_uint32 = bufferDoneData.OlBuffer.GetDataAsRawUInt32(chanEntry);
                    NChannels = 0;
                    for (CurChan = 0; CurChan < 5; CurChan++)
                    {
                        if (ChanEnable[CurChan] == true) { NChannels++; }
                    }
                    e = data_uint32.Length;
                    if (e == (int)(HardData.Length / NChannels))
                    {
                        for (i = 0; i < e; i++)
                        {
                            HardData[(i * NChannels) + (NChannels - 1)] = data_uint32[i];
                        }
                    }
                }

                // The buffer goes back to the queue for reuse right after its values have been
                // read out.
                A.BufferQueue.QueueBuffer(bufferDoneData.OlBuffer);

                if (HardData != null)
                {
                    NChannels = 0;
                    for (CurChan = 0; CurChan < 5; CurChan++)
                    {
                        if (ChanEnable[CurChan] == true)
                        {
                            NChannels++;
                        }
                    }
                    // A block of any other size is skipped without advancing BlockNumber, so block
                    // start positions stay multiples of BlockSize.
                    BlockReturned = (uint)(HardData.Length / NChannels);

                    // Sanity checks
                    if (BlockReturned != BlockSize)
                    {
                        // Incomplete block, skip it
                    }
                    else
                    {

                        if (FileComplete2 == 0)
                        {

                            // e is the number of frames to store; only a triggered single capture
                            // cuts the last block. Example: with Samples 88200, BlockSize 11025,
                            // TriggerOffset 5000 and BlockNumber 8, 88200 + 11025 exceeds 93200,
                            // so e = 93200 - 88200 = 5000.
                            e = (int)BlockSize;
                            if (Looping == 0)
                            {
                                if (TriggerFound == 1)
                                {
                                    if (((BlockSize * BlockNumber) + e) > (Samples + TriggerOffset))
                                    {
                                        e = (int)(Samples + TriggerOffset - (BlockSize * BlockNumber));
                                    }
                                }
                            }

                            for (i = 0; i < e; i++)
                            {
                                // Positions wrap modulo Samples, so Data is a ring; with Samples
                                // 88200 and BlockSize 11025, block 8 starts over at column 0.
                                // Values are narrowed to float before they are stored.
                                Data[0, ((i + (BlockSize * BlockNumber)) % Samples)] = (float)HardData[(i * NChannels)];
                            }
                            // Rows 1 to 4 are filled only when that many channels are enabled, and
                            // each row reads its own offset within the frame.
                            if (NChannels > 1)
                            {
                                for (i = 0; i < e; i++)
                                {
                                    Data[1, ((i + (BlockSize * BlockNumber)) % Samples)] = (float)HardData[1 + (i * NChannels)];
                                }
                            }
                            if (NChannels > 2)
                            {
                                for (i = 0; i < e; i++)
                                {
                                    Data[2, ((i + (BlockSize * BlockNumber)) % Samples)] = (float)HardData[2 + (i * NChannels)];
                                }
                            }
                            if (NChannels > 3)
                            {
                                for (i = 0; i < e; i++)
                                {
                                    Data[3, ((i + (BlockSize * BlockNumber)) % Samples)] = (float)HardData[3 + (i * NChannels)];
                                }
                            }
                            if (NChannels > 4)
                            {
                                for (i = 0; i < e; i++)
                                {
                                    Data[4, ((i + (BlockSize * BlockNumber)) % Samples)] = (float)HardData[4 + (i * NChannels)];
                                }
                            }

                            // retrigger if enabled and trigger not found
                            if (TrigUsed == 0)
                            {
                                // Without triggering, the capture counts from the very first
                                // block.
                                TriggerFound = 1;
                                TriggerOffset = 0;
                            }

                            if (TrigUsed == 1)
                            {
                                // We need to start looking
                                if ((TriggerFound == 0) && (BlockNumber > 2))
                                {
                                    // A sample triggers when it is above TrigLevel plus the
                                    // trigger channel's offset, or at least 90 percent of its
                                    // range maximum. Example: BlockSize 11025, BlockNumber 3 and a
                                    // hit at i 100 give TriggerOffset 33075 + 100 - 2400 = 30775.
                                    // Setting i to e stops the scan at the first hit.
                                    for (i = 0; i < e; i++)
                                    {
                                        double dataValue= Data[TrigRow(), ((i + (BlockSize * BlockNumber)) % Samples)];
                                        if ((dataValue > TrigLevel+DCOffset[TrigSource]) ||
                                            (dataValue >= (0.9*RangeMax[ChanRange[TrigSource]])))
                                        {
                                            TriggerFound = 1;
                                            // A hit fewer than TrigPreSamples frames into the
                                            // stream gives a negative TriggerOffset; the read
                                            // methods clamp their start to 0.
                                            TriggerOffset = i + (BlockSize * BlockNumber) - TrigPreSamples;
                                            i = e;
                                        }
                                    }
                                }

                                // Update DC Offset based on BlockSize*BlockNumber first samples, if 
                                // Trigger not yet found
                                if (TriggerFound == 0)
                                {
                                    // Offsets are refreshed after the search, so each block is
                                    // tested against the mean of the block before it. Blocks 0 to
                                    // 2 only prime these means.
                                    dacSum = 0;
                                    for (j = 0; j < e; j++)
                                    {
                                        dacSum = dacSum + Data[0, ((j + (BlockSize * BlockNumber)) % Samples)];
                                    }
                                    // This is the mean of the current block. Here e equals
                                    // BlockSize, because the cut only applies after a trigger.
                                    // Channels 0 and 1 and the trigger source get an offset.
                                    DCOffset[0] = dacSum / (BlockSize);

                                    if (NChannels >= 2)
                                    {
                                        dacSum = 0;
                                        for (j = 0; j < e; j++)
                                        {
                                            dacSum = dacSum + Data[1, ((j + (BlockSize * BlockNumber)) % Samples)];
                                        }
                                        DCOffset[1] = dacSum / (BlockSize);
                                    }
                                    dacSum = 0;
                                    for (j = 0; j < e; j++)
                                    {
                                        dacSum = dacSum + Data[TrigRow(), ((j + (BlockSize * BlockNumber)) % Samples)];
                                    }
                                    DCOffset[TrigSource] = dacSum / (BlockSize);
                                    if (DacOffsetEvent != null) DacOffsetEvent(null, null);
                                }
                            }

                            // BlockNumber counts only full blocks and keeps growing in looping
                            // mode; ring positions use it modulo Samples.
                            BlockNumber = BlockNumber + 1;
                            if (TriggerFound == 1)
                            {
                                // Raised for every stored block once the trigger has been found,
                                // in both modes.
                                if (DacUpdatedEvent != null) DacUpdatedEvent(this, null);
                                if (Looping == 0)
                                {
                                    // A single capture ends once Samples frames lie at or after
                                    // TriggerOffset. Example: TriggerOffset 30775 with Samples
                                    // 88200 needs 118975 frames, which BlockSize 11025 first
                                    // reaches at BlockNumber 11.
                                    if ((((BlockNumber) * BlockSize) - TriggerOffset) >= Samples)
                                    {
                                        FileComplete = 1;
                                    }
                                }
                            }
                        }

                        if (FileComplete == 1)
                        {
                            // The subsystem is stopped only if it is still running, then its
                            // buffers are freed. Sampling 2 marks the capture as complete for
                            // callers.
                            if (A.State == SubsystemState.Running)
                            {
                                A.Stop();
                                A.BufferQueue.FreeAllQueuedBuffers();
                            }
                            Sampling = 2;
                            if (DacCompleteEvent != null) DacCompleteEvent(this, null);

                        }
                    }
                }
            }
            catch (OlException oledaqe)
            {
                // Create a message
                MessageBox.Show(oledaqe.Message, "Data Translations DAQ Card Error D",MessageBoxButtons.OK);
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// Ends acquisition from any state. Stop and Reset failures are ignored, and Sampling is
		/// set to 2 and DacCompleteEvent raised even if nothing was running.
		/// </summary>
		public override void StopNow()
		{
            IgnoreBadData = true;
            try
            {
                A.Stop();
            }
            catch (OlException)
            {
               
            }
            try
            {
                A.Reset();
            }
            catch (OlException){}

            Sampling = 2;
            if (DacCompleteEvent != null) DacCompleteEvent(this,null);
		}

        /// <summary>
        ///Returns the number of samples gathered
        /// </summary>
        /// <returns>
        ///Always 0
        /// </returns>
        /// <param name="Retrieved">
        ///Number of samples gathered
        /// </param>
        public override int GetPosition(out uint Retrieved)
		{
            // Before the trigger nothing counts as gathered. Afterwards the count is the number of
            // frames past TriggerOffset: 11 blocks of 11025 with TriggerOffset 30775 give 90500.
            // In looping mode the count keeps growing past Samples.
            if (TriggerFound == 0)
            {
                Retrieved = 0;
            }
            else
            {
                Retrieved = (uint)((BlockSize * BlockNumber) - TriggerOffset);
            }
            return 0;
        }

        /// <summary>
        ///Returns the data for a specific Channel.
        /// </summary>
        /// <param name="Channel">
        ///Specifies which Channel to return data for
        /// </param>
        /// <param name="Result">
        ///Supplies an array of doubles with the channel's samples, or null on error
        /// </param>
        public override void GetChannelData(int Channel, out double[] Result)
        {
            int i, j, k;
            int e = 0;

            int NChannels = 0;
            // ArrChannels maps each hardware channel index to its Data row, or to -1 when the
            // channel is disabled; Channel must lie within 0 to 4.
            int[] ArrChannels = new int[5];
            int MaxElements = 0;
            for (i = 0; i < 5; i++)
            {
                ArrChannels[i] = -1;
            }
            for (i = 0; i < 5; i++)
            {
                if (ChanEnable[i] == true)
                {
                    ArrChannels[i] = NChannels;
                    NChannels++;
                }
            }
            int Ndim = Data.GetLength(0);
            MaxElements = Data.GetLength(1);
            // A mismatch between Data's shape and the current ChanEnable or Samples, or a disabled
            // channel, leaves e nonzero and returns null.
            if (Ndim != NChannels) { e = -1; }
            if (MaxElements != Samples) { e = -2; }
            if (ArrChannels[Channel] < 0) { e = -3; }

            if (e == 0)
            {
                Result = new double[Samples];
                // j and k bound the absolute frame positions to copy. They are read back through
                // the ring modulo Samples, so Result starts with the oldest sample.
                if (Looping == 1)
                {
                    // Example in looping mode: Samples 88200, BlockSize 8820, BlockNumber 15 and
                    // TriggerOffset 0 give 132300 frames, so the window is the last 88200, from
                    // 44100 to 132300.
                    if (((BlockSize * BlockNumber) - TriggerOffset) > Samples)
                    {
                        // The buffer is full and we are overwriting data
                        j = (int)((BlockSize * BlockNumber) - Samples);
                        k = (int)(BlockSize * BlockNumber);
                    }
                    else
                    {
                        // We have a full UTB and not yet overloaded
                        j = TriggerOffset;
                        k = (int)(TriggerOffset + Samples);
                    }
                }
                else
                {
                    j = TriggerOffset;
                    k = (int)(TriggerOffset + Samples);
                }
                // A negative TriggerOffset is clamped to 0 while k stays at TriggerOffset +
                // Samples, so fewer than Samples values are copied. For example, TriggerOffset
                // -900 fills 87300 entries and the last 900 stay 0.
                if (j < 0) { j = 0; }

                for (i = 0; i < (k - j); i++)
                {
                    Result[i] = (double)(Data[ArrChannels[Channel], ((i + j) % Samples)]);
                }
                return;
            }

            Result = null;
        }



		/// <summary>
		/// Copies Length values starting at absolute position FirstPoint, with no trigger
		/// adjustment and wrapping modulo Samples; FirstPoint must not be negative. Validation
		/// matches GetChannelData, plus e = -4 when Length exceeds Samples. Any error is shown with
		/// its code before null is returned.
		/// </summary>
		public override void  GetStreamingData(int Channel, int FirstPoint, int Length, out double[] Result)
		{
            int i;
            int j;
            int e = 0;

            int NChannels = 0;
            int[] ArrChannels = new int[5];
            int MaxElements = 0;

            for (i = 0; i < 5; i++)
            {
                ArrChannels[i] = -1;
            }
            for (i = 0; i < 5; i++)
            {
                if (ChanEnable[i] == true)
                {
                    ArrChannels[i] = NChannels;
                    NChannels++;
                }
            }
            int Ndim = Data.GetLength(0);
            MaxElements = Data.GetLength(1);
            if (Ndim != NChannels) { e = -1; }
            if (MaxElements != Samples) { e = -2; }
            if (ArrChannels[Channel] < 0) { e = -3; }
            if (Length > Samples) { e = -4; }

            if (e == 0)
            {
                Result = new double[Length];
                j = FirstPoint;
                for (i = 0; i < Length; i++)
                {
                    Result[i] = (double)(Data[ArrChannels[Channel], ((i + j) % Samples)]);
                }
                return;
            }
            MessageBox.Show("Data Streaming Error: " + e.ToString());
            Result = null;
		}

		/// <summary>
		/// Thins the same window that GetChannelData copies down to Length points, with the same
		/// validation as GetStreamingData but no message on error.
		/// </summary>
		public override void  GetPartialData(int Channel, int FirstPoint, int Length, out double[] Result)
		{
            int i, j, k;
            double m;

            int e = 0;

            int NChannels = 0;
            int[] ArrChannels = new int[5];
            int MaxElements = 0;
            for (i = 0; i < 5; i++)
            {
                ArrChannels[i] = -1;
            }
            for (i = 0; i < 5; i++)
            {
                if (ChanEnable[i] == true)
                {
                    ArrChannels[i] = NChannels;
                    NChannels++;
                }
            }
            int Ndim = Data.GetLength(0);
            MaxElements = Data.GetLength(1);
            if (Ndim != NChannels) { e = -1; }
            if (MaxElements != Samples) { e = -2; }
            if (ArrChannels[Channel] < 0) { e = -3; }
            if (Length > Samples) { e = -4; }

            if (e == 0)
            {
                Result = new double[Length];
                if (Looping == 1)
                {
                    if (((BlockSize * BlockNumber) - TriggerOffset) > Samples)
                    {
                        // The buffer is full and we are overwriting data
                        j = (int)((BlockSize * BlockNumber) - Samples);
                        k = (int)(BlockSize * BlockNumber);
                    }
                    else
                    {
                        // We have a full UTB and not yet overloaded
                        j = TriggerOffset;
                        k = (int)(TriggerOffset + Samples);
                    }
                }
                else
                {
                    j = TriggerOffset;
                    k = (int)(TriggerOffset + Samples);
                }
                if (j < 0) { j = 0; }
                // m is the ratio of output points to ring frames, and the stride is the whole part
                // of 1/m. Example: Samples 88200 and Length 882 give m 0.01 and a stride of 100,
                // so frame j + 100 fills slot 1. When Length is over half of Samples the stride is
                // 1, and neighbouring frames can share a slot, with the later one kept.
                m = (double)Length / (double)Samples;
                for (i = 0; i < (k - j); i = i + (int)(1 / m))
                {
                    Result[(int)(i * m)] = (double)(Data[ArrChannels[Channel], ((i + j) % Samples)]);
                }

                return;
            }

            Result = null;
		}

        /// <summary>
        /// Writes a DACPreferences element holding the device, the trigger settings and Channel1 to
        /// Channel4, which map to array indices 0 to 3, each with its sensor parameters nested. The
        /// counter slot, Frequency and Samples are not written here.
        /// </summary>
        public void FileWrite(XmlTextWriter w)
		{
			w.WriteStartElement("","DACPreferences","");
			w.WriteElementString("DACDevice",Device);
			
			// TrigUsed is written as its ToString text, which FileRead accepts either as a number
			// or as True or False.
			w.WriteElementString("DACTrigUsed",TrigUsed.ToString());
			w.WriteElementString("DACTrigRange",TrigRange.ToString("D"));
			w.WriteElementString("DACTrigSource",TrigSource.ToString("D"));

			for (int i=1;i<=4;i++)
			{
				w.WriteStartElement("","Channel"+i.ToString(),"");
				w.WriteElementString("ChanEnabled",ChanEnable[i-1].ToString());
				w.WriteElementString("ChanRange",ChanRange[i-1].ToString());
                w.WriteElementString("ChanAgnd", ChanAgnd[i - 1].ToString());

                ChanSensor[i - 1].FileWrite(w);

				w.WriteEndElement();
			}

			w.WriteEndElement();
		}

        /// <summary>
        /// Returns -1 for a node other than DACPreferences, or when any value fails to parse;
        /// fields read before the failure keep their new values. Unknown elements are skipped, and
        /// each ChannelN fills index N-1.
        /// </summary>
        public int FileRead(XmlNode Node)
		{
			if (Node.Name!="DACPreferences")
			{ 
				// Wrong type of XML node!
				return -1;
			}

            XmlNode n2 = Node.FirstChild;
            try
            {
                while (n2 != null)
                {
                    XmlNode n3;
                    switch (n2.Name)
                    {
                        case "DACDevice":
                            Device = n2.InnerText;
                            break;
                        case "DACTrigUsed":
                            // Accepts True or False as well as a number, so both boolean and
                            // integer text load.
                            if (n2.InnerXml == "False") { TrigUsed = 0; break; }
                            if (n2.InnerXml == "True") { TrigUsed = 1; break; }
                            TrigUsed = Convert.ToInt32(n2.InnerXml);
                            break;
                        case "DACTrigRange":
                            TrigRange = Convert.ToInt32(n2.InnerXml);
                            break;
                        case "DACTrigSource":
                            TrigSource = Convert.ToInt32(n2.InnerXml);
                            break;
                        case "Channel1":
                            n3 = n2.FirstChild;
                            while (n3 != null)
                            {
                                switch (n3.Name)
                                {
                                    case "ChanEnabled":
                                        // Only the exact text True enables the channel; any other
                                        // text disables it. ChanAgnd follows the same rule.
                                        if (n3.InnerXml == "True") { ChanEnable[0] = true; break; }
                                        ChanEnable[0] = false;
                                        break;
                                    case "ChanRange":
                                        ChanRange[0] = Convert.ToInt32(n3.InnerXml);
                                        break;
                                    case "ChanAgnd":
                                        if (n3.InnerXml == "True") { ChanAgnd[0] = true; break; }
                                        ChanAgnd[0] = false;
                                        break;
                                    case "SensorParameters":
                                        // SensorParams parses the sensor element, and its return
                                        // value is not checked.
                                        ChanSensor[0].FileRead(n3);
                                        break;
                                }
                                n3 = n3.NextSibling;
                            }
                            break;
                        case "Channel2":
                            n3 = n2.FirstChild;
                            while (n3 != null)
                            {
                                switch (n3.Name)
                                {
                                    case "ChanEnabled":
                                        if (n3.InnerXml == "True") { ChanEnable[1] = true; break; }
                                        ChanEnable[1] = false;
                                        break;
                                    case "ChanRange":
                                        ChanRange[1] = Convert.ToInt32(n3.InnerXml);
                                        break;
                                    case "ChanAgnd":
                                        if (n3.InnerXml == "True") { ChanAgnd[1] = true; break; }
                                        ChanAgnd[1] = false;
                                        break;
                                    case "SensorParameters":
                                        ChanSensor[1].FileRead(n3);
                                        break;
                                }
                                n3 = n3.NextSibling;
                            }
                            break;
                        case "Channel3":
                            n3 = n2.FirstChild;
                            while (n3 != null)
                            {
                                switch (n3.Name)
                                {
                                    case "ChanEnabled":
                                        if (n3.InnerXml == "True") { ChanEnable[2] = true; break; }
                                        ChanEnable[2] = false;
                                        break;
                                    case "ChanRange":
                                        ChanRange[2] = Convert.ToInt32(n3.InnerXml);
                                        break;
                                    case "ChanAgnd":
                                        if (n3.InnerXml == "True") { ChanAgnd[2] = true; break; }
                                        ChanAgnd[2] = false;
                                        break;
                                    case "SensorParameters":
                                        ChanSensor[2].FileRead(n3);
                                        break;
                                }
                                n3 = n3.NextSibling;
                            }
                            break;
                        case "Channel4":
                            n3 = n2.FirstChild;
                            while (n3 != null)
                            {
                                switch (n3.Name)
                                {
                                    case "ChanEnabled":
                                        if (n3.InnerXml == "True") { ChanEnable[3] = true; break; }
                                        ChanEnable[3] = false;
                                        break;
                                    case "ChanRange":
                                        ChanRange[3] = Convert.ToInt32(n3.InnerXml);
                                        break;
                                    case "ChanAgnd":
                                        if (n3.InnerXml == "True") { ChanAgnd[3] = true; break; }
                                        ChanAgnd[3] = false;
                                        break;
                                    case "SensorParameters":
                                        ChanSensor[3].FileRead(n3);
                                        break;
                                }
                                n3 = n3.NextSibling;
                            }
                            break;

                    }
                    n2 = n2.NextSibling;
                }
            }
            catch
            {
                // Malformed preferences
                return -1;
            }
			return 0;
		}

        /// <summary>
        /// Clamps settings to fixed ranges: Samples 100 becomes 256, and TrigSource 4 becomes 3,
        /// keeping the trigger on an analog channel. Frequency is bounded to 1..200000 here, which
        /// is wider than SetFrequency's 200..105000.
        /// </summary>
        public void EnforceLimits()
        {
            Frequency = Math.Min(Math.Max(Frequency, 1), 200000);
            Samples = Math.Min(Math.Max(Samples, 256), 1323000);
            TrigRange = Math.Min(Math.Max(TrigRange, 0), 7);
            TrigSource = Math.Min(Math.Max(TrigSource, 0), 3);

            for (int i = 0; i < 5; i++)
            {
                // Disabled channels have their sensor options cleared. ICP always implies
                // HighPass, so the stored settings agree with the AC coupling Setup gives ICP
                // channels.
                if (ChanEnable[i] == false)
                {
                    ChanSensor[i].ICP = 0; ChanSensor[i].HighPass = 0; ChanAgnd[i] = false;
                }
                if (ChanSensor[i].ICP == 1)
                {
                    ChanSensor[i].HighPass = 1;
                }
            }

        }

    }
}
