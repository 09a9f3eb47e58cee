// Stand-in for the ME4R measurement engine (the COM server behind the ME4RLib interop assembly in
// ME4RLib/, Windows only) and the Photon+ hardware it drives. A managed engine with the members
// DaqPhotonPlus calls: it takes frames of MeasSetup.BlockSize samples of the enabled inputs from
// SimulatedDevice.TapSignal in real time and raises DataAvailable for each, as the engine does.
using System;
using System.Threading;
using SimulatedDevice;

namespace ME4RLib
{
    public enum ME_MeasStateType { ME_MAS_None, ME_MAS_Measuring, ME_MAS_Finished }

    public delegate void _IMeasEngineEvents_DataAvailableEventHandler();
    public delegate void _IMeasEngineEvents_MeasEndedEventHandler();
    public delegate void _IMeasEngineEvents_RecordDoneEventHandler(int nFlag);

    public interface IHardware
    {
        int SerialNumber { get; }
        string HardwareType { get; }
        int HardwareVersion { get; }
    }

    public interface IAverage { int Number { get; set; } }

    public interface IMeasSetup
    {
        string Window { get; set; }
        double SamplingFreq { get; set; }
        int BlockSize { get; set; }
    }

    public interface IArmTrigger
    {
        string ArmMode { get; set; }
        string TriggerMode { get; set; }
    }

    /// <summary>
    /// Inputs are numbered 1..4.
    /// </summary>
    public interface IInput
    {
        int get_Enable(int channel);
        void set_Enable(int channel, int pVal);
        void set_Range(int channel, double pVal);
        void set_Coupling(int channel, string pVal);
        void set_EUScale(int channel, double pVal);
    }

    class Settings : IHardware, IAverage, IMeasSetup, IArmTrigger, IInput
    {
        public int SerialNumber { get { return 30117; } }
        public string HardwareType { get { return "Photon+"; } }
        public int HardwareVersion { get { return 2; } }
        public int Number { get; set; }
        public string Window { get; set; }
        public double SamplingFreq { get; set; }
        public int BlockSize { get; set; }
        public string ArmMode { get; set; }
        public string TriggerMode { get; set; }
        public readonly int[] Enable = new int[4];
        public int get_Enable(int channel) { return Enable[channel - 1]; }
        public void set_Enable(int channel, int pVal) { Enable[channel - 1] = pVal; }
        public void set_Range(int channel, double pVal) { if (pVal <= 0) throw new ArgumentException("Range"); }
        public void set_Coupling(int channel, string pVal)
        {
            if (pVal != "ICP" && pVal != "AC" && pVal != "DC") throw new ArgumentException("Coupling " + pVal);
        }
        public void set_EUScale(int channel, double pVal) { }
    }

    public class MeasEngineClass
    {
        readonly Settings Setup = new Settings();
        readonly object Lock = new object();
        SynchronizationContext Context;
        bool Opened, Running;
        int Generation;
        float[][] Frame = new float[4][];

        public object Hardware { get { return Setup; } }
        public object Average { get { return Setup; } }
        public object MeasSetup { get { return Setup; } }
        public object Input { get { return Setup; } }
        public object ArmTrigger { get { return Setup; } }
        public bool SingleFrame;
        public int DataAvailable;
        public int MeasFrameNbr;
        public ME_MeasStateType MeasState = ME_MeasStateType.ME_MAS_None;

        public event _IMeasEngineEvents_DataAvailableEventHandler _IMeasEngineEvents_Event_DataAvailable;
        public event _IMeasEngineEvents_MeasEndedEventHandler MeasEnded;
        public event _IMeasEngineEvents_RecordDoneEventHandler RecordDone;

        public MeasEngineClass()
        {
            Setup.SamplingFreq = 48000;
            Setup.BlockSize = 2048;
        }

        /// <summary>
        /// Events are raised on the thread that opens the engine when it has a message loop.
        /// </summary>
        public void Open()
        {
            Opened = true;
            Context = SynchronizationContext.Current;
        }

        public void Close() { Abort(); Opened = false; }
        public void Initialize()
        {
            if (!Opened) throw new InvalidOperationException("The engine is not open");
        }

        public void Start()
        {
            if (!Opened) throw new InvalidOperationException("The engine is not open");
            lock (Lock)
            {
                Running = true;
                Generation++;
                MeasFrameNbr = 0;
                DataAvailable = 0;
                MeasState = ME_MeasStateType.ME_MAS_Measuring;
            }
            int Run = Generation;
            Thread Worker = new Thread(delegate () { Acquire(Run); });
            Worker.IsBackground = true;
            Worker.Start();
        }

        public void Stop()
        {
            lock (Lock)
            {
                Running = false;
                MeasState = ME_MeasStateType.ME_MAS_Finished;
            }
            if (MeasEnded != null) MeasEnded();
        }

        public void Abort()
        {
            lock (Lock)
            {
                Running = false;
                MeasState = ME_MeasStateType.ME_MAS_None;
            }
        }

        public void ReadDone() { DataAvailable = 0; }

        /// <summary>
        /// The latest frame of input nChannel (1..4), indexed from 1.
        /// </summary>
        public object get_yData(int nChannel)
        {
            float[] F = Frame[nChannel - 1];
            Array R = Array.CreateInstance(typeof(float), new int[] { F.Length }, new int[] { 1 });
            for (int i = 0; i < F.Length; i++)
                R.SetValue(F[i], i + 1);
            return R;
        }

        void Acquire(int Run)
        {
            BlockClock Clock = new BlockClock();
            double Rate = Setup.SamplingFreq;
            int Count = Setup.BlockSize;
            int[] Inputs = { 0, 1, 2, 3 };
            for (long Position = Count; ; Position += Count)
            {
                Thread.Sleep(Clock.WaitFor(Position, Rate));
                double[,] Block = TapSignal.Block(Inputs, Position - Count, Count, Rate);
                lock (Lock)
                {
                    if (!Running || Run != Generation) return;
                    for (int c = 0; c < 4; c++)
                    {
                        Frame[c] = new float[Setup.Enable[c] == 1 ? Count : 0];
                        for (int n = 0; n < Frame[c].Length; n++)
                            Frame[c][n] = (float)Block[c, n];
                    }
                    MeasFrameNbr++;
                    DataAvailable = 1;
                }
                if (Context != null)
                    Context.Send(delegate { RaiseDataAvailable(Run); }, null);
                else
                    RaiseDataAvailable(Run);
            }
        }

        void RaiseDataAvailable(int Run)
        {
            if (Running && Run == Generation && _IMeasEngineEvents_Event_DataAvailable != null)
                _IMeasEngineEvents_Event_DataAvailable();
        }
    }
}
