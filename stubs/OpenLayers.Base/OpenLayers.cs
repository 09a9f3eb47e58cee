// Stand-in for OpenLayers.Base, the Data Translation device library (a device: the DT9837B
// module). It simulates one module whose analog inputs carry the computed signal of
// SimulatedDevice.TapSignal and whose counter counts tachometer pulses, filling the queued
// buffers in real time on a worker thread. Only the members that the project calls are here.
using System;
using System.Collections.Generic;
using System.Threading;
using SimulatedDevice;

namespace OpenLayers.Base
{
    public enum SubsystemType { AI, USER_COUNTER }
    public enum ExcitationCurrentSource { Internal, Disabled }
    public enum CouplingType { AC, DC }
    public enum DataFlow { Continuous, SingleValue }
    public enum SubsystemState { Initialized, ConfiguredForContinuous, Running, Stopping }

    public class OlException : Exception
    {
        public OlException(string Message) : base(Message) { }
    }

    public class GeneralEventArgs : EventArgs { }
    public class DriverRunTimeErrorEventArgs : EventArgs { public string Message = ""; }
    public class BufferDoneEventArgs : EventArgs
    {
        public OlBuffer OlBuffer;
        public BufferDoneEventArgs(OlBuffer Buffer) { OlBuffer = Buffer; }
    }
    public delegate void BufferDoneHandler(object sender, BufferDoneEventArgs e);
    public delegate void QueueDoneHandler(object sender, GeneralEventArgs e);
    public delegate void DriverRunTimeErrorEventHandler(object sender, DriverRunTimeErrorEventArgs e);

    public class DeviceMgr
    {
        static readonly DeviceMgr Manager = new DeviceMgr();
        public static DeviceMgr Get() { return Manager; }
        /// <summary>
        /// This stub always answers true and lists one fixed name, whereas the library reports the
        /// modules actually attached.
        /// </summary>
        public bool HardwareAvailable() { return true; }
        public string[] GetDeviceNames() { return new string[] { "DT9837(00)" }; }
        public Device GetDevice(string Name)
        {
            if (Name != "DT9837(00)")
                throw new OlException("No device named " + Name);
            return new Device();
        }
    }

    public class HardwareInfo
    {
        public int BoardId = 0x3817;
        public int ProductId = 0x9837;
    }

    public class Device
    {
        AnalogInputSubsystem Input;
        public AnalogInputSubsystem AnalogInputSubsystem(int Element)
        {
            if (Input == null) Input = new AnalogInputSubsystem();
            return Input;
        }
        public HardwareInfo GetHardwareInfo() { return new HardwareInfo(); }
    }

    public class SupportedChannelInfo
    {
        public SubsystemType Type;
        public int Number;
        public double ExcitationCurrentValue;
        /// <summary>
        /// Excitation and coupling are stored but never read in this stub, so the simulated signal
        /// is the same whatever they are, whereas the module applies them to its inputs.
        /// </summary>
        public ExcitationCurrentSource ExcitationCurrentSource = ExcitationCurrentSource.Disabled;
        public CouplingType Coupling = CouplingType.DC;
    }

    public class SupportedChannels
    {
        readonly Dictionary<string, SupportedChannelInfo> Infos = new Dictionary<string, SupportedChannelInfo>();
        public SupportedChannelInfo GetChannelInfo(SubsystemType Type, int Number)
        {
            if (Number < 0 || Number > (Type == SubsystemType.AI ? 3 : 0))
                throw new OlException("No such channel");
            string Key = Type + "/" + Number;
            if (!Infos.ContainsKey(Key))
                Infos[Key] = new SupportedChannelInfo { Type = Type, Number = Number };
            return Infos[Key];
        }
    }

    public class ChannelListEntry
    {
        public readonly SupportedChannelInfo Info;
        public double Gain = 1;
        public ChannelListEntry(SupportedChannelInfo Info) { this.Info = Info; }
    }

    public class ChannelList : List<ChannelListEntry> { }

    public class Clock { public double Frequency = 1000; }

    public class OlBuffer
    {
        internal readonly double[] Values;
        internal readonly AnalogInputSubsystem Owner;
        public int ValidSamples;
        public OlBuffer(int Size, AnalogInputSubsystem Subsystem) { Values = new double[Size]; Owner = Subsystem; }
        public double[] GetDataAsVolts()
        {
            double[] V = new double[ValidSamples];
            Array.Copy(Values, V, ValidSamples);
            return V;
        }
        /// <summary>
        /// The raw values of the given entry, one per frame.
        /// </summary>
        public uint[] GetDataAsRawUInt32(ChannelListEntry Entry)
        {
            int Channels = Owner.ChannelList.Count, Slot = 0;
            for (int c = 0; c < Channels; c++)
                if (Owner.ChannelList[c].Info.Type == Entry.Info.Type && Owner.ChannelList[c].Info.Number == Entry.Info.Number)
                    Slot = c;
            uint[] R = new uint[ValidSamples / Channels];
            for (int i = 0; i < R.Length; i++)
                R[i] = (uint)Values[i * Channels + Slot];
            return R;
        }
    }

    public class BufferQueue
    {
        readonly Queue<OlBuffer> Buffers = new Queue<OlBuffer>();
        public void QueueBuffer(OlBuffer Buffer) { lock (Buffers) Buffers.Enqueue(Buffer); }
        public void FreeAllQueuedBuffers() { lock (Buffers) Buffers.Clear(); }
        internal OlBuffer Next() { lock (Buffers) return Buffers.Count > 0 ? Buffers.Dequeue() : null; }
    }

    public class SubsystemBase
    {
        public event BufferDoneHandler BufferDoneEvent;
        public event QueueDoneHandler QueueDoneEvent;
        protected void RaiseBufferDone(OlBuffer Buffer) { if (BufferDoneEvent != null) BufferDoneEvent(this, new BufferDoneEventArgs(Buffer)); }
        protected void RaiseQueueDone() { if (QueueDoneEvent != null) QueueDoneEvent(this, new GeneralEventArgs()); }
    }

    /// <summary>
    /// Fills one queued buffer after another with interleaved frames (one value per channel list
    /// entry) while running, on the worker of the latest Start. The counter entry counts 20
    /// tachometer pulses a second.
    /// </summary>
    public class AnalogInputSubsystem : SubsystemBase
    {
        public bool SynchronousBufferDone;
        /// <summary>
        /// This stub never raises the event, so driver run-time errors never reach the handlers.
        /// </summary>
        public event DriverRunTimeErrorEventHandler DriverRunTimeErrorEvent;
        public ChannelList ChannelList = new ChannelList();
        public SupportedChannels SupportedChannels = new SupportedChannels();
        public double[] SupportedExcitationCurrentValues = { 0.0042 };
        public Clock Clock = new Clock();
        public BufferQueue BufferQueue = new BufferQueue();
        public DataFlow DataFlow = DataFlow.SingleValue;
        public SubsystemState State = SubsystemState.Initialized;
        Thread Worker;

        public void Config()
        {
            if (ChannelList.Count == 0)
                throw new OlException("The channel list is empty");
            State = SubsystemState.ConfiguredForContinuous;
        }

        public void Start()
        {
            if (State != SubsystemState.ConfiguredForContinuous)
                throw new OlException("The subsystem is not configured");
            State = SubsystemState.Running;
            Worker = new Thread(Acquire);
            Worker.IsBackground = true;
            Worker.Start();
        }

        public void Stop()
        {
            if (State == SubsystemState.Running)
                State = SubsystemState.Stopping;
        }

        public void Reset()
        {
            Stop();
            State = SubsystemState.Initialized;
        }

        void Acquire()
        {
            BlockClock Timer = new BlockClock();
            long Position = 0;
            double Rate = Clock.Frequency;
            while (State == SubsystemState.Running && Worker == Thread.CurrentThread)
            {
                OlBuffer Buffer = BufferQueue.Next();
                if (Buffer == null)
                {
                    State = SubsystemState.ConfiguredForContinuous;
                    RaiseQueueDone();
                    return;
                }
                int Channels = ChannelList.Count, Frames = Buffer.Values.Length / Channels;
                for (int i = 0; i < Frames; i++)
                    for (int c = 0; c < Channels; c++)
                    {
                        SupportedChannelInfo Info = ChannelList[c].Info;
                        Buffer.Values[i * Channels + c] = Info.Type == SubsystemType.AI
                            ? TapSignal.Value(Info.Number, Position + i, Rate)
                            : Math.Floor((Position + i) * 20.0 / Rate);
                    }
                Position += Frames;
                Thread.Sleep(Timer.WaitFor(Position, Rate));
                if (State != SubsystemState.Running || Worker != Thread.CurrentThread)
                    return;
                Buffer.ValidSamples = Buffer.Values.Length;
                RaiseBufferDone(Buffer);
            }
        }
    }
}
