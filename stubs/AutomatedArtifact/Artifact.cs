// Stand-in for the automated artifact (a device on a serial port: a test structure that a built-in
// exciter strikes with a stored waveform, measuring the excitation and the structure's response).
// It answers on any port name and delivers inputs 0 (excitation) and 1 (response) from
// SimulatedDevice.TapSignal, paced in real time. Only what DaqArtifact calls is here.
using System;
using System.IO;
using System.Threading;
using SimulatedDevice;

namespace AutomatedArtifact
{
    public class Artifact
    {
        public readonly string PortName;
        bool Opened;
        BlockClock Clock;
        double Rate;
        long Position;

        public Artifact(string PortName) { this.PortName = PortName; }

        public int SerialNumber { get { return 6001; } }

        public void Open()
        {
            if (string.IsNullOrEmpty(PortName))
                throw new IOException("No serial port named");
            Opened = true;
        }

        public void Close() { Opened = false; Clock = null; }

        /// <summary>
        /// Starts the excitation waveform and the measurement at Frequency samples a second.
        /// </summary>
        public void Start(double Frequency)
        {
            if (!Opened)
                throw new IOException("The port " + PortName + " is not open");
            Rate = Frequency;
            Position = 0;
            Clock = new BlockClock();
        }

        public void Stop() { Clock = null; }

        /// <summary>
        /// The next Count samples of the given inputs (0 excitation, 1 response), once taken.
        /// </summary>
        public double[,] ReadBlock(int[] Inputs, int Count)
        {
            BlockClock Running = Clock;
            if (Running == null)
                throw new IOException("The artifact is not running");
            foreach (int Input in Inputs)
                if (Input > 1)
                    throw new IOException("The artifact has inputs 0 and 1 only");
            Thread.Sleep(Running.WaitFor(Position + Count, Rate));
            double[,] Block = TapSignal.Block(Inputs, Position, Count, Rate);
            Position += Count;
            return Block;
        }
    }
}
