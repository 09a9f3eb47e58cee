using System;
using System.Threading;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// Common layer of every data acquisition device. A plain DaqBase is the "Work Offline"
    /// device: it never connects, so nothing is ever sampled. The drivers override the device
    /// members; the ring buffer reads and the block store with its level trigger search are
    /// shared here.
    /// </summary>
    public class DaqBase
    {
        /// <summary>
        /// A yes/no value that reads as an int (1/0) and as a bool, as the driver code uses it
        /// for both.
        /// </summary>
        public struct YesNoValue
        {
            private readonly bool Value;
            public YesNoValue(bool V) { Value = V; }
            public static implicit operator int(YesNoValue V) { return V.Value ? 1 : 0; }
            public static implicit operator bool(YesNoValue V) { return V.Value; }
        }

        public static readonly YesNoValue YES = new YesNoValue(true);
        public static readonly YesNoValue NO = new YesNoValue(false);

        public const int SUCCESS = 0;
        public const int NO_TRIG = 0;
        public const int LEVEL_TRIG = 1;
        public const int TTL_TRIG = 2;
        public const int TRIG_SLOPE_RISING = 0;
        public const int TRIG_SOURCE_CHANNEL1 = 0;
        public const int SAMPLING = 1;
        public const int CALLBACK_DONE = 2;
        public const int ANALOG_IN_CHANNELS = 4;
        // Configuration levels, in rising order: trigger only, plus ground and high-pass, plus ICP.
        public const int SEND_TO_A = 1;
        public const int SEND_TO_B = 2;
        public const int SEND_TO_C = 3;
        // Signal conditioning module types read back from the module.
        public const int SIM_NOTYPE = 0;
        public const int SIM_NORMAL = 1;
        public const int SIM_RETROFIT = 2;
        public const int SIM_DEN1U = 3;
        public const int SIM_DEN3Q = 4;
        public const bool AUTO_START = true;

        /// <summary>
        /// Gain codes of trigger ranges 0..7 (10 V down to 0.05 V).
        /// </summary>
        public static int[] NIRangeID = new int[] { -1, 1, 2, 5, 10, 20, 50, 100 };
        /// <summary>
        /// Input limits of range codes 0..14. Codes 0-7 are bipolar, 8-14 unipolar.
        /// </summary>
        public double[] RangeMax = new double[] { 10, 5, 2.5, 1, 0.5, 0.25, 0.1, 0.05, 10, 5, 2, 1, 0.5, 0.2, 0.1 };
        public double[] RangeMin = new double[] { -10, -5, -2.5, -1, -0.5, -0.25, -0.1, -0.05, 0, 0, 0, 0, 0, 0, 0 };

        public string Device = "";
        public uint Samples = 88200;
        public double Frequency = 44100;
        public int Looping = 0;
        /// <summary>
        /// 0 idle, 1 sampling, 2 done.
        /// </summary>
        public int Sampling = 0;
        /// <summary>
        /// 1 NI6062E, 2 NI9234, 3 Photon+, 4 NI4431, 5 DT9837B, 6 Artifact, 7 Quattro, 8 Kistler.
        /// </summary>
        public int ModuleType = 0;
        public int[] ChanRange;
        public bool[] ChanEnable;
        public bool[] ChanAgnd;
        public SensorParams[] ChanSensor;
        public double[] DCOffset;

        /// <summary>
        /// 0 no trigger, 1 level trigger, 2 TTL trigger.
        /// </summary>
        public int TrigUsed = 0;
        public int TrigSlope = 0;
        public int TrigRange = 1;
        public int TrigSource = 0;
        public int TrigPreSamples = 1000;
        public double TrigLevel = 0.1;

        /// <summary>
        /// One row per enabled channel, Samples columns, written as a ring.
        /// </summary>
        public double[,] Data;
        public int BlockSize;
        public int BlockNumber;
        public int BlockTotal;
        public int TriggerFound;
        public int TriggerOffset;
        public bool IsConnected = false;
        /// <summary>
        /// The window that device callbacks are marshalled to.
        /// </summary>
        public Control Parent;

        public EventHandler DacCompleteEvent;
        public EventHandler DacUpdatedEvent;
        public EventHandler DacOffsetEvent;

        /// <summary>
        /// Counts the runs of StartReader, so a reader left from an earlier run stops.
        /// </summary>
        private int ReaderRun;

        public DaqBase()
        {
            ChanRange = new int[4];
            ChanEnable = new bool[4];
            ChanAgnd = new bool[4];
            ChanSensor = new SensorParams[4];
            DCOffset = new double[4];
            for (int i = 0; i < 4; i++)
                ChanSensor[i] = new SensorParams();
        }

        public int Connect(string DeviceNumber, out string ConnectMessage)
        {
            return Connect2(DeviceNumber, out ConnectMessage);
        }

        public virtual int Connect2(string DeviceNumber, out string ConnectMessage)
        {
            IsConnected = false;
            ConnectMessage = "No data acquisition hardware selected";
            return -1;
        }

        public virtual int Disconnect()
        {
            IsConnected = false;
            return SUCCESS;
        }

        public virtual int GetSmallestRange() { return 7; }
        public virtual int GetLargestRange() { return 0; }

        public virtual int GetLargerRange(int CurrentRange, out int NewRange)
        {
            if (CurrentRange <= 0)
            {
                NewRange = 0;
                return 1;
            }
            NewRange = CurrentRange - 1;
            return SUCCESS;
        }

        public virtual int SetRange(int Ch, int NewRange)
        {
            ChanRange[Ch] = NewRange;
            return ChanRange[Ch];
        }

        public virtual double SetFrequency(double NewFreq)
        {
            Frequency = NewFreq;
            return Frequency;
        }

        public virtual int GetSerialNumber() { return -1; }

        public virtual int GetModuleType(out string T)
        {
            T = "Work Offline";
            return -1;
        }

        public virtual void Calibrate() { }
        public virtual uint ReadModuleType() { return 0; }
        public virtual int ConfigureSimModule(bool DisplayDialog, bool DisplayErrorMessage) { return SUCCESS; }
        public virtual int ConfigureSimModule(int ConfigType) { return SUCCESS; }
        public virtual int Setup() { return -1; }
        public virtual int Start() { return -1; }

        public virtual void StopNow()
        {
            Sampling = CALLBACK_DONE;
            if (DacCompleteEvent != null)
                DacCompleteEvent(this, null);
        }

        /// <summary>
        /// Samples stored since TriggerOffset; 0 before the trigger.
        /// </summary>
        public virtual int GetPosition(out uint Retrieved)
        {
            if (TriggerFound == 0)
                Retrieved = 0;
            else
                Retrieved = (uint)((BlockSize * BlockNumber) - TriggerOffset);
            return SUCCESS;
        }

        public virtual int GetPosition(out uint Retrieved, out int FrameNumber)
        {
            FrameNumber = BlockNumber;
            return GetPosition(out Retrieved);
        }

        /// <summary>
        /// Row of Data that holds physical channel Channel, or -1 while Data does not match the
        /// enabled channels or the channel is off.
        /// </summary>
        protected int DataRow(int Channel)
        {
            int Row = -1, Rows = 0;
            for (int i = 0; i < ChanEnable.Length; i++)
                if (ChanEnable[i])
                {
                    if (i == Channel)
                        Row = Rows;
                    Rows++;
                }
            if (Data == null || Data.GetLength(0) != Rows || Data.GetLength(1) != Samples)
                return -1;
            return Row;
        }

        /// <summary>
        /// First and last absolute sample index of the record: from TriggerOffset, or once a
        /// looping run has wrapped, the latest Samples.
        /// </summary>
        private void RecordWindow(out int FirstIndex, out int LastIndex)
        {
            if ((Looping == 1) && (((BlockSize * BlockNumber) - TriggerOffset) > Samples))
            {
                FirstIndex = (int)((BlockSize * BlockNumber) - Samples);
                LastIndex = BlockSize * BlockNumber;
            }
            else
            {
                FirstIndex = TriggerOffset;
                LastIndex = (int)(TriggerOffset + Samples);
            }
            // A negative offset starts at 0 without moving LastIndex, so the tail stays 0.
            if (FirstIndex < 0) FirstIndex = 0;
        }

        /// <summary>
        /// The record of Channel (Samples values), or null on a mismatch.
        /// </summary>
        public virtual void GetChannelData(int Channel, out double[] Result)
        {
            int Row = DataRow(Channel);
            if (Row < 0)
            {
                Result = null;
                return;
            }
            int FirstIndex, LastIndex;
            RecordWindow(out FirstIndex, out LastIndex);
            Result = new double[Samples];
            for (int i = 0; i < LastIndex - FirstIndex; i++)
                Result[i] = Data[Row, (i + FirstIndex) % Samples];
        }

        /// <summary>
        /// The record of Channel reduced to Length values, one every Samples/Length samples.
        /// </summary>
        public virtual void GetPartialData(int Channel, int Start, int Length, out double[] Result)
        {
            int Row = DataRow(Channel);
            if (Row < 0 || Length > Samples)
            {
                Result = null;
                return;
            }
            int LastIndex;
            RecordWindow(out Start, out LastIndex);
            Result = new double[Length];
            double Scale = ((double)Length) / ((double)Samples);
            for (int i = 0; i < LastIndex - Start; i += (int)(1 / Scale))
                Result[(int)(i * Scale)] = Data[Row, (i + Start) % Samples];
        }

        /// <summary>
        /// Length values from absolute sample FirstPoint on, modulo Samples, with no trigger offset.
        /// </summary>
        public virtual void GetStreamingData(int Channel, int FirstPoint, int Length, out double[] Result)
        {
            int Row = DataRow(Channel);
            if (Row < 0 || Length > Samples)
            {
                Result = null;
                return;
            }
            Result = new double[Length];
            for (int i = 0; i < Length; i++)
                Result[i] = Data[Row, (i + FirstPoint) % Samples];
        }

        /// <summary>
        /// Starts a run: Data gets one row per enabled channel, the trigger search starts over, and
        /// a worker thread reads blocks with ReadBlock until the run ends. Each block is stored on
        /// the window thread of Parent (or on the worker without one); when the record is complete
        /// Finish stops the device and DacCompleteEvent is raised.
        /// </summary>
        protected void StartReader(Func<double[,]> ReadBlock, Action Finish)
        {
            int Rows = 0;
            for (int i = 0; i < ChanEnable.Length; i++)
                if (ChanEnable[i])
                    Rows++;
            Data = new double[Rows, Samples];
            BlockNumber = 0;
            BlockTotal = 0;
            TriggerFound = 0;
            TriggerOffset = 0;
            int Run = ++ReaderRun;
            Sampling = SAMPLING;
            Thread Reader = new Thread(delegate ()
            {
                while (Sampling == SAMPLING && Run == ReaderRun)
                {
                    double[,] Block;
                    try
                    {
                        Block = ReadBlock();
                    }
                    catch (Exception)
                    {
                        Block = null;
                    }
                    // A device that fails ends the run as StopNow does.
                    MethodInvoker Store = delegate
                    {
                        if (Sampling != SAMPLING || Run != ReaderRun)
                            return;
                        if (Block == null)
                        {
                            StopNow();
                            return;
                        }
                        if (StoreBlock(Block) == 0)
                            return;
                        Finish();
                        Sampling = CALLBACK_DONE;
                        if (DacCompleteEvent != null)
                            DacCompleteEvent(this, null);
                    };
                    if (Parent != null && Parent.IsHandleCreated)
                        Parent.Invoke(Store);
                    else
                        Store();
                }
            });
            Reader.IsBackground = true;
            Reader.Start();
        }

        /// <summary>
        /// Stores one block (one row per enabled channel, BlockSize columns) at
        /// BlockSize*BlockNumber in the ring and runs the trigger search. A level trigger is looked
        /// for from the fourth block on, in the row of TrigSource, above TrigLevel plus its DC
        /// offset or at 90% of its range; until it fires each block gives the DC offsets of rows 0
        /// and 1 and of TrigSource and raises DacOffsetEvent. Each triggered block raises
        /// DacUpdatedEvent. Returns 1 when a single run holds Samples samples from TriggerOffset on.
        /// </summary>
        protected int StoreBlock(double[,] Block)
        {
            int i, n;
            int Rows = Block.GetLength(0);
            int TrigRow = DataRow(TrigSource);
            int Width = BlockSize;
            // Once triggered a single run keeps no samples past TriggerOffset + Samples.
            if ((Looping == 0) && (TriggerFound == 1) && ((BlockSize * BlockNumber) + Width > Samples + TriggerOffset))
                Width = (int)(Samples + TriggerOffset - (BlockSize * BlockNumber));
            for (i = 0; i < Rows; i++)
                for (n = 0; n < Width; n++)
                    Data[i, (n + (BlockSize * BlockNumber)) % Samples] = Block[i, n];
            if (TrigUsed == NO_TRIG || TrigUsed == TTL_TRIG)
            {
                TriggerFound = 1;
                TriggerOffset = 0;
            }
            if ((TrigUsed == LEVEL_TRIG) && (TriggerFound == 0))
            {
                if (BlockNumber > 2)
                    for (n = 0; n < Width; n++)
                    {
                        double Value = Data[TrigRow, (n + (BlockSize * BlockNumber)) % Samples];
                        if ((Value > TrigLevel + DCOffset[TrigSource]) || (Value >= 0.9 * RangeMax[ChanRange[TrigSource]]))
                        {
                            TriggerFound = 1;
                            TriggerOffset = n + (BlockSize * BlockNumber) - TrigPreSamples;
                            break;
                        }
                    }
                if (TriggerFound == 0)
                {
                    for (i = 0; i < Math.Min(Rows, 2); i++)
                    {
                        double Sum = 0;
                        for (n = 0; n < Width; n++)
                            Sum += Data[i, (n + (BlockSize * BlockNumber)) % Samples];
                        DCOffset[i] = Sum / BlockSize;
                    }
                    double TrigSum = 0;
                    for (n = 0; n < Width; n++)
                        TrigSum += Data[TrigRow, (n + (BlockSize * BlockNumber)) % Samples];
                    DCOffset[TrigSource] = TrigSum / BlockSize;
                    if (DacOffsetEvent != null)
                        DacOffsetEvent(null, null);
                }
            }
            BlockNumber++;
            BlockTotal++;
            if (TriggerFound == 1)
            {
                if (DacUpdatedEvent != null)
                    DacUpdatedEvent(this, null);
                if ((Looping == 0) && (((BlockNumber * BlockSize) - TriggerOffset) >= Samples))
                    return 1;
            }
            return 0;
        }
    }
}
