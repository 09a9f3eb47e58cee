// Stand-in: the signal that the simulated acquisition devices in stubs/ deliver in place of real
// sensors (shared by the NationalInstruments.DAQmx, OpenLayers.Base, ME4RLib engine, Kistler coupler,
// automated artifact and DirectSound capture stand-ins; DP210's C code repeats the formula, with
// the same noise in every acquisition). Not a real package.
using System;

namespace SimulatedDevice
{
    /// <summary>
    /// A repeated hammer tap on a lightly damped structure, computed from the sample index: input 0
    /// is the force (a 0.2 ms half-sine of 2 V, flat over the 5 kHz band), input 1 the response (an 800 Hz mode with 2 %
    /// damping), the further inputs a small sine each. Every input carries a 5 mV offset and 2 mV
    /// of noise. The first tap comes 1.125 s after the start, then one every 2 s: inside the
    /// drivers' 0.2 s and 0.25 s blocks, as a real tap falls anywhere in a block.
    /// </summary>
    public static class TapSignal
    {
        public const double FirstTap = 1.125;
        public const double TapPeriod = 2.0;
        const double PulseWidth = 0.0002, ForcePeak = 2.0, ResponsePeak = 1.0;
        const double ModeFrequency = 800.0, Damping = 0.02, Offset = 0.005, NoiseLevel = 0.002;

        public static double Value(int Input, long Index, double Frequency)
        {
            double Time = Index / Frequency;
            double Since = Time < FirstTap ? -1.0 : (Time - FirstTap) % TapPeriod;
            double V = Offset + NoiseLevel * Noise(Input, Index);
            double Omega = 2.0 * Math.PI * ModeFrequency;
            if (Input == 0)
            {
                if (Since >= 0 && Since < PulseWidth)
                    V += ForcePeak * Math.Sin(Math.PI * Since / PulseWidth);
            }
            else if (Input == 1)
            {
                if (Since >= 0)
                    V += ResponsePeak * Math.Exp(-Damping * Omega * Since) * Math.Sin(Omega * Math.Sqrt(1 - Damping * Damping) * Since);
            }
            else
                V += 0.1 * Math.Sin(2.0 * Math.PI * 100.0 * Input * Time);
            return V;
        }

        /// <summary>
        /// Block of Count samples of each input, starting at sample First.
        /// </summary>
        public static double[,] Block(int[] Inputs, long First, int Count, double Frequency)
        {
            double[,] B = new double[Inputs.Length, Count];
            for (int i = 0; i < Inputs.Length; i++)
                for (int n = 0; n < Count; n++)
                    B[i, n] = Value(Inputs[i], First + n, Frequency);
            return B;
        }

        /// <summary>
        /// Counts the acquisitions started (each BlockClock is one), so that every acquisition gets
        /// noise of its own, as a real sensor's differs from tap to tap.
        /// </summary>
        internal static long Run;

        /// <summary>
        /// Even noise in -1..1, fixed by acquisition, input and sample index.
        /// </summary>
        static double Noise(int Input, long Index)
        {
            ulong X = (ulong)(Index * 2654435761L + Input * 40503L + System.Threading.Interlocked.Read(ref Run) * 7919L + 1);
            X ^= X >> 33; X *= 0xff51afd7ed558ccdUL; X ^= X >> 33; X *= 0xc4ceb9fe1a85ec53UL; X ^= X >> 33;
            return (X % 20001) / 10000.0 - 1.0;
        }
    }

    /// <summary>
    /// Paces simulated blocks in real time: a block of Count samples is ready when its last sample
    /// would have been taken.
    /// </summary>
    public class BlockClock
    {
        readonly DateTime StartTime = DateTime.UtcNow;

        public BlockClock() { System.Threading.Interlocked.Increment(ref TapSignal.Run); }

        public int WaitFor(long LastSample, double Frequency)
        {
            double Due = LastSample / Frequency - (DateTime.UtcNow - StartTime).TotalSeconds;
            return Due > 0 ? (int)(Due * 1000) : 0;
        }
    }
}
