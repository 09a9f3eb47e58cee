/*
 * Drives the automated artifact through the Artifact class of the AutomatedArtifact library, with
 * its own defaults and a single fixed range. Connect2 opens the port named by Device, and
 * Disconnect stops any run and closes it. Setup checks the channel choice and sizes the blocks.
 * Start begins the device at Frequency and hands the shared reader a function that reads one block
 * from the enabled inputs, together with the device's Stop. StopNow stops the device before the
 * base class's own stop.
 */
using System;
using System.Windows.Forms;
using AutomatedArtifact;

namespace IxmeLia
{
    /// <summary>
    /// The automated artifact on a serial port (Device is the port name): it strikes its test
    /// structure with the stored 20000-point waveform and measures the excitation (channel 0) and
    /// the response (channel 1). It has one range, index 0.
    /// </summary>
    public class DaqArtifact : DaqBase
    {
        private Artifact Dev;

        public DaqArtifact()
        {
            Device = "COM1";
            Samples = 20000;
            Frequency = 20000;
            Looping = 0;
            Sampling = 0;
            ModuleType = 6;
            TrigPreSamples = 1000;
        }

        public override int GetSmallestRange() { return 0; }
        public override int GetLargestRange() { return 0; }

        public override int GetLargerRange(int CurrentRange, out int NewRange)
        {
            NewRange = 0;
            return CurrentRange > 0 ? 0 : 1;
        }

        public override int SetRange(int Ch, int NewRange)
        {
            // The requested range is ignored; every channel is held at range 0, the only one.
            ChanRange[Ch] = 0;
            return ChanRange[Ch];
        }

        public override int Connect2(string DeviceNumber, out string ConnectMessage)
        {
            // IsConnected is cleared first, so a failed open leaves the object marked not
            // connected, with Dev null and the exception text in ConnectMessage.
            IsConnected = false;
            Device = DeviceNumber;
            try
            {
                Dev = new Artifact(Device);
                Dev.Open();
            }
            catch (Exception e)
            {
                Dev = null;
                ConnectMessage = "Artifact - " + e.Message;
                return -1;
            }
            IsConnected = true;
            ConnectMessage = "Artifact - Connected";
            return SUCCESS;
        }

        /// <summary>
        /// Frees the serial port, so that other commands can use it.
        /// </summary>
        public override int Disconnect()
        {
            // A running acquisition is stopped before the port is closed, so the reader is not
            // left reading from a closed device.
            if (Sampling == SAMPLING)
                StopNow();
            if (Dev != null)
                Dev.Close();
            Dev = null;
            IsConnected = false;
            return SUCCESS;
        }

        public override int GetSerialNumber()
        {
            return Dev == null ? -1 : Dev.SerialNumber;
        }

        public override int GetModuleType(out string T)
        {
            if (Dev == null)
            {
                T = "Error!";
                return -1;
            }
            T = string.Format("Automated Artifact on {0}, Serial Number: {1:D}", Dev.PortName, Dev.SerialNumber);
            return SUCCESS;
        }

        /// <summary>
        /// Blocks hold 0.25 s of samples, and no more than the record.
        /// </summary>
        public override int Setup()
        {
            if (Sampling == SAMPLING)
            {
                MessageBox.Show("Data Aquisition is already in progress.", "Unable to Setup Data Aquisition", MessageBoxButtons.OK);
                return -1;
            }
            if (!ChanEnable[0] && !ChanEnable[1])
            {
                MessageBox.Show("You must enable at least one channel for aquisition.", "Unable to Setup Data Aquisition", MessageBoxButtons.OK);
                return -1;
            }
            Sampling = 0;
            BlockNumber = 0;
            // With the defaults, 20000 Hz times 0.25 gives 5000 samples per block, below the
            // 20000-sample record; a record shorter than 0.25 s caps the block at Samples.
            BlockSize = (int)Math.Min(Frequency * 0.25, Samples);
            return SUCCESS;
        }

        public override int Start()
        {
            // Setup does not check Dev, so a missing connection is caught here.
            if (Sampling == SAMPLING || Dev == null)
                return -1;
            // Inputs lists the enabled channel numbers in order: both enabled gives {0, 1}, only
            // channel 1 gives {1}, and only channel 0 gives {0} from the array's zero default.
            int[] Inputs = new int[(ChanEnable[0] ? 1 : 0) + (ChanEnable[1] ? 1 : 0)];
            if (ChanEnable[1])
                Inputs[Inputs.Length - 1] = 1;
            // The device and block size are copied to locals, so the reader delegate keeps the
            // values it started with even if Disconnect later sets Dev to null.
            Artifact Running = Dev;
            int Count = BlockSize;
            Running.Start(Frequency);
            StartReader(delegate { return Running.ReadBlock(Inputs, Count); }, Running.Stop);
            return SUCCESS;
        }

        public override void StopNow()
        {
            if (Dev != null)
                Dev.Stop();
            base.StopNow();
        }
    }
}
