// Stand-in for the NationalInstruments.DAQmx driver library (a device: the NI acquisition cards).
// It simulates four devices and delivers the computed signal of SimulatedDevice.TapSignal, paced
// in real time, so that the NI drivers connect, set up, start and read samples. Only the members
// that the project calls are here.
using System;
using System.Collections.Generic;
using System.Threading;
using SimulatedDevice;

namespace NationalInstruments.DAQmx
{
    public enum AITerminalConfiguration { Differential, Rse, Nrse, Pseudodifferential }
    public enum AIVoltageUnits { Volts }
    public enum AICoupling { AC, DC }
    public enum ChannelLineGrouping { OneChannelForAllLines }
    public enum COPulseFrequencyUnits { Hz }
    public enum COPulseIdleState { Low, High }
    public enum SampleQuantityMode { ContinuousSamples, FiniteSamples }
    public enum SampleClockActiveEdge { Rising, Falling }
    public enum TaskAction { Verify, Abort }
    public enum DigitalEdgeStartTriggerEdge { Rising, Falling }

    public class DaqException : Exception
    {
        public int Error;
        public DaqException(string Message, int Error) : base(Message) { this.Error = Error; }
    }

    public class DaqSystem
    {
        public static readonly DaqSystem Local = new DaqSystem();
        // Simulated devices: name, product type, product number, serial number.
        static readonly string[] Names = { "Dev1", "Dev2", "cDAQ1Mod1", "cDAQ1Mod2" };
        static readonly string[] Types = { "DAQCard-6062E", "USB-4431", "NI 9234", "NI 9233" };

        public string[] Devices { get { return (string[])Names.Clone(); } }

        public Device LoadDevice(string Name)
        {
            int i = Array.IndexOf(Names, Name);
            if (i < 0)
                throw new DaqException("Device identifier is invalid: " + Name, -200220);
            return new Device(Types[i], 0x1000 + i, 0x12340000 + i);
        }
    }

    public class Device
    {
        public string ProductType;
        public long ProductNumber;
        public long SerialNumber;
        public Device(string Type, long Number, long Serial) { ProductType = Type; ProductNumber = Number; SerialNumber = Serial; }
        /// <summary>
        /// Both do nothing in this stub, whereas DAQmx resets the device and runs its
        /// self-calibration.
        /// </summary>
        public void Reset() { }
        public void SelfCalibrate() { }
    }

    public class AIChannel
    {
        public int Input;
        public double ExcitationValue;
        public AICoupling Coupling = AICoupling.DC;
    }

    public class AIChannelCollection
    {
        internal readonly List<AIChannel> Channels = new List<AIChannel>();
        public AIChannel this[int Index] { get { return Channels[Index]; } }

        /// <summary>
        /// PhysicalName is "device/aiN"; the device must be one of the simulated ones.
        /// </summary>
        public AIChannel CreateVoltageChannel(string PhysicalName, string Name, AITerminalConfiguration Terminal, double Min, double Max, AIVoltageUnits Units)
        {
            string[] Parts = PhysicalName.Split('/');
            DaqSystem.Local.LoadDevice(Parts[0]);
            int Input;
            if (Parts.Length != 2 || !Parts[1].StartsWith("ai") || !int.TryParse(Parts[1].Substring(2), out Input) || Min >= Max)
                throw new DaqException("Physical channel or range is invalid: " + PhysicalName, -200170);
            AIChannel C = new AIChannel();
            C.Input = Input;
            Channels.Add(C);
            return C;
        }
    }

    public class LineChannelCollection
    {
        public void CreateChannel(string Lines, string Name, ChannelLineGrouping Grouping) { DaqSystem.Local.LoadDevice(Lines.Split('/')[0]); }
    }

    public class COChannelCollection
    {
        public void CreatePulseChannelFrequency(string Counter, string Name, COPulseFrequencyUnits Units, COPulseIdleState Idle, double InitialDelay, double Frequency, double DutyCycle) { DaqSystem.Local.LoadDevice(Counter.Split('/')[0]); }
    }

    public class Timing
    {
        internal double Rate;
        public void ConfigureImplicit(SampleQuantityMode Mode) { }
        public void ConfigureSampleClock(string Source, double Rate, SampleClockActiveEdge Edge, SampleQuantityMode Mode, int SamplesPerChannel) { this.Rate = Rate; }
    }

    public class StartTrigger
    {
        public void ConfigureNone() { }
        /// <summary>
        /// The edge trigger is ignored here, so reads start their pacing at once instead of waiting
        /// for the edge as DAQmx does.
        /// </summary>
        public void ConfigureDigitalEdgeTrigger(string Source, DigitalEdgeStartTriggerEdge Edge) { }
    }
    public class Triggers
    {
        public StartTrigger StartTrigger = new StartTrigger();
    }

    public class DaqStream
    {
        internal Task Owner;
        /// <summary>
        /// Timeout is never read in this stub, so reads never time out.
        /// </summary>
        public int Timeout = 10000;
    }

    public class Task : IDisposable
    {
        public AIChannelCollection AIChannels = new AIChannelCollection();
        public LineChannelCollection DOChannels = new LineChannelCollection();
        public LineChannelCollection DIChannels = new LineChannelCollection();
        public COChannelCollection COChannels = new COChannelCollection();
        public Timing Timing = new Timing();
        public Triggers Triggers = new Triggers();
        public DaqStream Stream = new DaqStream();
        internal bool Stopped;

        public Task() { Stream.Owner = this; }
        public void Control(TaskAction Action)
        {
            if (Action == TaskAction.Abort) Stopped = true;
            else if (AIChannels.Channels.Count > 0 && Timing.Rate <= 0)
                throw new DaqException("Sample clock rate must be positive", -200077);
        }
        /// <summary>
        /// Start and Stop do nothing in this stub, unlike DAQmx, which starts and stops the task;
        /// only Control(Abort) and Dispose set Stopped.
        /// </summary>
        public void Start() { }
        public void Stop() { }
        public void Dispose() { Stopped = true; }
    }

    class ReadResult : IAsyncResult
    {
        public object AsyncState { get; set; }
        /// <summary>
        /// This stub gives null instead of a wait handle, unlike the IAsyncResult contract, which
        /// expects one that signals on completion, so callers can only use the callback or
        /// IsCompleted.
        /// </summary>
        public WaitHandle AsyncWaitHandle { get { return null; } }
        public bool CompletedSynchronously { get { return false; } }
        public bool IsCompleted { get; set; }
        public double[,] Block;
    }

    /// <summary>
    /// Reads the simulated inputs of the task's channels. The first read starts the clock; a read
    /// ends when its last sample would have been taken.
    /// </summary>
    public class AnalogMultiChannelReader
    {
        readonly DaqStream Stream;
        readonly SynchronizationContext Context = SynchronizationContext.Current;
        BlockClock Clock;
        long Position;
        public bool SynchronizeCallbacks;

        public AnalogMultiChannelReader(DaqStream Stream) { this.Stream = Stream; }

        double[,] NextBlock(int Count, out int Wait)
        {
            Task T = Stream.Owner;
            if (T.Stopped)
                throw new DaqException("The task has been stopped", -200088);
            int[] Inputs = new int[T.AIChannels.Channels.Count];
            for (int i = 0; i < Inputs.Length; i++)
                Inputs[i] = T.AIChannels.Channels[i].Input;
            if (Clock == null) Clock = new BlockClock();
            Wait = Clock.WaitFor(Position + Count, T.Timing.Rate);
            double[,] B = TapSignal.Block(Inputs, Position, Count, T.Timing.Rate);
            Position += Count;
            return B;
        }

        public double[,] ReadMultiSample(int Count)
        {
            int Wait;
            double[,] B = NextBlock(Count, out Wait);
            Thread.Sleep(Wait);
            return B;
        }

        public IAsyncResult BeginReadMultiSample(int Count, AsyncCallback Callback, object State)
        {
            int Wait;
            ReadResult R = new ReadResult();
            R.AsyncState = State;
            R.Block = NextBlock(Count, out Wait);
            Thread Worker = new Thread(delegate ()
            {
                Thread.Sleep(Wait);
                R.IsCompleted = true;
                if (SynchronizeCallbacks && Context != null)
                    Context.Post(delegate { Callback(R); }, null);
                else
                    Callback(R);
            });
            Worker.IsBackground = true;
            Worker.Start();
            return R;
        }

        public double[,] EndReadMultiSample(IAsyncResult Result)
        {
            // Unlike DAQmx, which blocks until the read completes, this returns the block at once,
            // even before the worker's delay has passed and the callback has run.
            if (Stream.Owner.Stopped)
                throw new DaqException("The task has been stopped", -200088);
            return ((ReadResult)Result).Block;
        }
    }

    public class DigitalSingleChannelWriter
    {
        public DigitalSingleChannelWriter(DaqStream Stream) { }
        /// <summary>
        /// The data is ignored here; DAQmx drives the lines with it.
        /// </summary>
        public void WriteSingleSampleMultiLine(bool AutoStart, bool[] Data) { }
    }

    /// <summary>
    /// No signal conditioning module answers on the simulated lines, so they read low.
    /// </summary>
    public class DigitalSingleChannelReader
    {
        public DigitalSingleChannelReader(DaqStream Stream) { }
        public bool ReadSingleSampleSingleLine() { return false; }
    }
}
