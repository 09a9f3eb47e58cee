using System;
using System.Threading;
using System.Windows.Forms;
using IxmeLia;
using Microsoft.Win32;
using Xunit;

namespace IxmeLia.Tests
{
    public class DaqTests
    {
        static DaqTests()
        {
            // What the NI-DAQmx installer leaves in the registry; the NI drivers check it.
            Registry.LocalMachine.CreateSubKey(@"Software\National Instruments\NI-DAQmx\CurrentVersion")
                .SetValue("SoftwareName", "NI-DAQmx 17.6");
        }

        /// <summary>
        /// Connects, sets up channels 0 and 1 as DRAVEVEX does (or the channels of Enable),
        /// starts and waits for the run to end.
        /// </summary>
        static void Acquire(DaqBase Daq, string Device, double Frequency, uint Samples, int TrigUsed, double TrigLevel, bool[] Enable = null, int TrigSource = 0)
        {
            // Mono posts every WinForms synchronization context to the one thread that made the
            // first, which in a parallel test run need not be this one: callbacks that are not
            // marshalled through Parent run on the device's thread here.
            SynchronizationContext.SetSynchronizationContext(null);
            string Message;
            Assert.Equal(0, Daq.Connect(Device, out Message));
            Assert.True(Daq.IsConnected, Message);
            for (int c = 0; c < 4; c++)
                Daq.ChanEnable[c] = Enable == null ? c < 2 : Enable[c];
            Daq.TrigSource = TrigSource;
            Daq.Frequency = Frequency;
            Daq.Samples = Samples;
            Daq.Looping = 0;
            Daq.TrigUsed = TrigUsed;
            Daq.TrigLevel = TrigLevel;
            Daq.TrigPreSamples = 100;
            Daq.ChanRange[0] = Daq.GetLargestRange();
            Daq.ChanRange[1] = Daq.GetLargestRange();
            Assert.Equal(0, Daq.ConfigureSimModule(false, false));
            Assert.Equal(0, Daq.Setup());
            Assert.Equal(0, Daq.Start());
            for (int i = 0; i < 100 && Daq.Sampling != 2; i++)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Starts the Kistler coupler's stand-in on a free port; Coupler is its host:port.
        /// </summary>
        static KistlerCoupler.CouplerServer StartCoupler(out string Coupler)
        {
            System.Net.Sockets.TcpListener Free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            Free.Start();
            Coupler = "127.0.0.1:" + ((System.Net.IPEndPoint)Free.LocalEndpoint).Port;
            Free.Stop();
            KistlerCoupler.CouplerServer Server = new KistlerCoupler.CouplerServer("http://" + Coupler + "/");
            Server.Start();
            return Server;
        }

        [Fact]
        public void EachDriverRecordsTheSimulatedTapThroughItsStandIn()
        {
            string Coupler;
            KistlerCoupler.CouplerServer Server = StartCoupler(out Coupler);
            try
            {
                using (Form Window = new Form())
                {
                    IntPtr Handle = Window.Handle;
                    DaqBase[] Drivers = { new DaqNI6062E(), new DaqNI9234(), new DaqNI4431(), new DaqPhotonPlus(), new DaqDT9837B(), new DaqQuattro(), new DaqKistler5165A4(), new DaqNI9233(), new DaqArtifact(), new DaqMicrophone() };
                    string[] Devices = { "Dev1", "cDAQ1Mod1", "Dev2", "0", "0", "0", Coupler, "cDAQ1Mod2", "COM1", "0" };
                    for (int i = 0; i < Drivers.Length; i++)
                    {
                        Drivers[i].Parent = Window;
                        Drivers[i].DacOffsetEvent += delegate { };
                        Drivers[i].DacUpdatedEvent += delegate { };
                        // The Quattro does not shorten its blocks to the record, so its record
                        // must hold a whole block.
                        Acquire(Drivers[i], Devices[i], Drivers[i] is DaqQuattro ? 51200 : 10000, Drivers[i] is DaqQuattro ? 40000u : 4000u, 1, 0.5);
                        AssertTapRecorded(Drivers[i]);
                        Drivers[i].Disconnect();
                    }
                }
            }
            finally
            {
                Server.Stop();
            }
        }

        [Fact]
        public void LevelTriggerOnChannelOneWithChannelZeroOffFiresAtTheResponse()
        {
            string Coupler;
            KistlerCoupler.CouplerServer Server = StartCoupler(out Coupler);
            try
            {
                using (Form Window = new Form())
                {
                    IntPtr Handle = Window.Handle;
                    DaqBase[] Drivers = { new DaqDT9837B(), new DaqNI4431(), new DaqKistler5165A4(), new DaqArtifact() };
                    string[] Devices = { "0", "Dev2", Coupler, "COM1" };
                    for (int i = 0; i < Drivers.Length; i++)
                    {
                        Drivers[i].Parent = Window;
                        // Channel 1 is the first row of Data; channel 2 carries a small sine.
                        Acquire(Drivers[i], Devices[i], 10000, 4000, 1, 0.5, new bool[] { false, true, true, false }, 1);
                        Assert.Equal(2, Drivers[i].Sampling);
                        // The response starts with the tap at sample 11250.
                        Assert.InRange(Drivers[i].TriggerOffset, 11250 - 100, 11260 - 100);
                        double[] Response;
                        Drivers[i].GetChannelData(1, out Response);
                        Assert.InRange(Max(Response), 0.8, 1.2);
                        Drivers[i].Disconnect();
                    }
                }
            }
            finally
            {
                Server.Stop();
            }
        }

        [Fact]
        public void QuattroStartFailsWhileTheUnitIsNotConnected()
        {
            DaqQuattro Daq = new DaqQuattro();
            Daq.ChanEnable[0] = true;
            Assert.Equal(0, Daq.Setup());
            Assert.Equal(-1, Daq.Start());
            Assert.Equal(0, Daq.Sampling);
        }

        [Fact]
        public void LevelTriggerKeepsThePreTriggerSamplesOfTheRing()
        {
            DaqArtifact Daq = new DaqArtifact();
            int Offsets = 0, Completes = 0;
            Daq.DacOffsetEvent += delegate { Offsets++; };
            Daq.DacCompleteEvent += delegate { Completes++; };
            Acquire(Daq, "COM1", 10000, 4000, 1, 0.5);
            Assert.Equal(2, Daq.Sampling);
            Assert.Equal(1, Completes);
            // Blocks of 2500 samples: blocks 0-3 only give the DC offset, the tap comes at sample
            // 11250 (the first sample above 0.5 + offset is 11251) and 100 samples are kept before it.
            Assert.Equal(4, Offsets);
            Assert.InRange(Daq.DCOffset[0], 0.004, 0.006);
            Assert.Equal(11251 - 100, Daq.TriggerOffset);
            uint Retrieved;
            Daq.GetPosition(out Retrieved);
            Assert.True(Retrieved >= Daq.Samples);
            double[] Force, Response;
            Daq.GetChannelData(0, out Force);
            Daq.GetChannelData(1, out Response);
            // The record runs across the end of the ring (11151 % 4000 = 3151).
            for (int i = 0; i < Force.Length; i++)
            {
                Assert.Equal(SimulatedDevice.TapSignal.Value(0, Daq.TriggerOffset + i, 10000), Force[i], 12);
                Assert.Equal(SimulatedDevice.TapSignal.Value(1, Daq.TriggerOffset + i, 10000), Response[i], 12);
            }
            Daq.Disconnect();
        }

        [Fact]
        public void WithoutACrossingTheRunWaitsUntilStopped()
        {
            DaqArtifact Daq = new DaqArtifact();
            int Offsets = 0, Completes = 0;
            Daq.DacOffsetEvent += delegate { Offsets++; };
            Daq.DacCompleteEvent += delegate { Completes++; };
            string Message;
            Daq.Connect("COM1", out Message);
            Daq.ChanEnable[0] = true;
            Daq.ChanEnable[1] = true;
            Daq.Frequency = 10000;
            Daq.Samples = 4000;
            Daq.TrigUsed = 1;
            Daq.TrigLevel = 3;
            Assert.Equal(0, Daq.Setup());
            Assert.Equal(0, Daq.Start());
            Thread.Sleep(1800);
            Assert.Equal(1, Daq.Sampling);
            Assert.Equal(0, Daq.TriggerFound);
            Assert.True(Offsets >= 6);
            uint Retrieved;
            Daq.GetPosition(out Retrieved);
            Assert.Equal(0u, Retrieved);
            Daq.StopNow();
            Assert.Equal(2, Daq.Sampling);
            Assert.Equal(1, Completes);
            Daq.Disconnect();
        }

        /// <summary>
        /// The record holds the tap after the pre-trigger samples, and the response to it.
        /// </summary>
        static void AssertTapRecorded(DaqBase Daq)
        {
            Assert.Equal(2, Daq.Sampling);
            double[] Force, Response;
            Daq.GetChannelData(0, out Force);
            Daq.GetChannelData(1, out Response);
            Assert.Equal((int)Daq.Samples, Force.Length);
            Assert.True(Array.IndexOf(Force, Max(Force)) >= Daq.TrigPreSamples, Daq.GetType().Name + ": tap at " + Array.IndexOf(Force, Max(Force)));
            Assert.InRange(Max(Force), 1.5, 2.5);
            Assert.InRange(Max(Response), 0.8, 1.2);
        }

        static double Max(double[] X)
        {
            double M = double.MinValue;
            foreach (double V in X) M = Math.Max(M, V);
            return M;
        }
    }
}
