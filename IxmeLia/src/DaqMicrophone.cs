/*
 * Captures stereo sound through DirectSound and serves it as blocks of volts through the DaqBase
 * reader. Connect2 finds the recording device by its position in the system's list. Setup builds a
 * looping capture buffer of eight blocks of 16-bit stereo. Start runs that buffer and hands
 * ReadBlock to the shared reader, which walks the buffer as a ring through NextOffset. Setup must
 * come after Connect2 and before Start, since Start needs the buffer that Setup makes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace IxmeLia
{
    /// <summary>
    /// A sound capture device (the USB ICP conditioner that shows as a recording device): channel 0
    /// is the left input, channel 1 the right, taken as 16-bit samples whose full scale is the
    /// channel's range. Device is the number of the recording device in the system's list.
    /// </summary>
    public class DaqMicrophone : DaqBase
    {
        /// <summary>
        /// The capture buffer is this many blocks long, which gives the reader several blocks of
        /// slack before the capture position wraps round.
        /// </summary>
        private const int BufferBlocks = 8;
        private Capture Dev;
        private CaptureBuffer Buffer;
        /// <summary>
        /// Byte offset of the next block ReadBlock returns; Start resets it to 0 and it only ever
        /// moves by whole blocks.
        /// </summary>
        private int NextOffset;

        public DaqMicrophone()
        {
            Device = "0";
            Samples = 96000;
            Frequency = 48000;
            Looping = 0;
            Sampling = 0;
            ModuleType = 9;
            TrigPreSamples = 2400;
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
            ChanRange[Ch] = 0;
            return ChanRange[Ch];
        }

        public override int Connect2(string DeviceNumber, out string ConnectMessage)
        {
            IsConnected = false;
            Device = DeviceNumber;
            try
            {
                // Convert.ToInt32 throws on a non-numeric Device, which the catch reports; a
                // negative or too large index finds no device and returns -1 with its own message.
                int Index = Convert.ToInt32(Device), i = 0;
                DeviceInformation Found = null;
                // Walks the whole list and keeps the entry at position Index, so devices are
                // numbered from 0 in the order DirectSound lists them.
                foreach (DeviceInformation Info in new CaptureDevicesCollection())
                {
                    if (i == Index)
                        Found = Info;
                    i++;
                }
                if (Found == null)
                {
                    ConnectMessage = "Microphone - No recording device number " + Device;
                    return -1;
                }
                Dev = new Capture(Found.DriverGuid);
            }
            catch (Exception e)
            {
                Dev = null;
                ConnectMessage = "Microphone - " + e.Message;
                return -1;
            }
            IsConnected = true;
            ConnectMessage = "Microphone - Connected";
            return SUCCESS;
        }

        public override int Disconnect()
        {
            if (Sampling == SAMPLING)
                StopNow();
            if (Dev != null)
                Dev.Dispose();
            Dev = null;
            IsConnected = false;
            return SUCCESS;
        }

        public override int GetModuleType(out string T)
        {
            // T is filled even without a device; only the return value shows whether one is
            // connected.
            T = "Microphone, recording device " + Device;
            return Dev == null ? -1 : SUCCESS;
        }

        /// <summary>
        /// Blocks hold 0.25 s of stereo samples, no more than the record; the capture buffer holds
        /// eight blocks.
        /// </summary>
        public override int Setup()
        {
            if (Sampling == SAMPLING)
            {
                MessageBox.Show("Data Aquisition is already in progress.", "Unable to Setup Data Aquisition", MessageBoxButtons.OK);
                return -1;
            }
            if (Dev == null || (!ChanEnable[0] && !ChanEnable[1]))
            {
                MessageBox.Show("You must enable at least one channel for aquisition.", "Unable to Setup Data Aquisition", MessageBoxButtons.OK);
                return -1;
            }
            Sampling = 0;
            BlockNumber = 0;
            // With the defaults, 48000 Hz times 0.25 gives 12000 frames per block, under the
            // 96000-sample record.
            BlockSize = (int)Math.Min(Frequency * 0.25, Samples);
            WaveFormat Format = new WaveFormat();
            Format.FormatTag = WaveFormatTag.Pcm;
            // Both channels are always captured, even when one is disabled, and ReadBlock drops
            // the disabled one; a frame is two 16-bit samples, so BlockAlign is 4 and 48000 Hz
            // needs 192000 bytes per second.
            Format.Channels = 2;
            Format.SamplesPerSecond = (int)Frequency;
            Format.BitsPerSample = 16;
            Format.BlockAlign = 4;
            Format.AverageBytesPerSecond = 4 * Format.SamplesPerSecond;
            CaptureBufferDescription Description = new CaptureBufferDescription();
            Description.Format = Format;
            // Eight blocks of 12000 frames at 4 bytes each make 384000 bytes, two seconds at the
            // default rate.
            Description.BufferBytes = BlockSize * 4 * BufferBlocks;
            try
            {
                Buffer = new CaptureBuffer(Description, Dev);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Unable to Setup Data Aquisition", MessageBoxButtons.OK);
                return -1;
            }
            return SUCCESS;
        }

        public override int Start()
        {
            if (Sampling == SAMPLING || Buffer == null)
                return -1;
            CaptureBuffer Running = Buffer;
            NextOffset = 0;
            // Passing true makes the capture loop over the buffer, so it keeps filling the ring
            // until stopped.
            Running.Start(true);
            StartReader(delegate { return ReadBlock(Running); }, Running.Stop);
            return SUCCESS;
        }

        /// <summary>
        /// Waits until the next block is captured and returns the enabled channels in volts.
        /// </summary>
        private double[,] ReadBlock(CaptureBuffer Running)
        {
            // BlockBytes is one block in bytes and Size the whole ring; the wait below needs
            // ReadPosition to be at least one block ahead of NextOffset.
            int BlockBytes = BlockSize * 4, Size = BlockBytes * BufferBlocks, Captured, ReadPosition;
            do
            {
                Running.GetCurrentPosition(out Captured, out ReadPosition);
                // Adding Size before the modulo keeps the distance positive after the capture
                // position wraps: with Size 384000, BlockBytes 48000, NextOffset 336000 and
                // ReadPosition 10000, (10000 - 336000 + 384000) % 384000 is 58000, so the block is
                // ready.
                if ((ReadPosition - NextOffset + Size) % Size >= BlockBytes)
                    break;
                Thread.Sleep(10);
            } while (Sampling == SAMPLING);
            // Reads BlockSize frames as interleaved shorts, left then right; since Size is a whole
            // number of blocks, a block starting at NextOffset never runs past the end of the
            // buffer.
            short[] Pcm = (short[])Running.Read(NextOffset, typeof(short), LockFlag.None, BlockSize * 2);
            NextOffset = (NextOffset + BlockBytes) % Size;
            int Rows = (ChanEnable[0] ? 1 : 0) + (ChanEnable[1] ? 1 : 0), Row = 0;
            double[,] Block = new double[Rows, BlockSize];
            // Rows follow channel order, so with only channel 1 enabled, row 0 holds the right
            // input.
            for (int c = 0; c < 2; c++)
                if (ChanEnable[c])
                {
                    for (int n = 0; n < BlockSize; n++)
                        Block[Row, n] = Pcm[2 * n + c] / 32768.0 * RangeMax[ChanRange[c]];
                    Row++;
                }
            return Block;
        }

        public override void StopNow()
        {
            if (Buffer != null)
                Buffer.Stop();
            base.StopNow();
        }
    }
}
