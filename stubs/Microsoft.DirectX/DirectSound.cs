// Stand-in for Microsoft.DirectX.DirectSound (the sound device of the Managed DirectX 1.1
// assemblies). There is no sound device here: the capture list holds only the primary capture
// driver entry, whose capture buffer fills in real time with the simulated signal the other
// device stand-ins deliver (SimulatedDevice.TapSignal: in stereo, as through an ICP conditioner,
// the hammer, input 0, on the left and the response, input 1, on the right, 10 V at full scale;
// in mono, as from a microphone, the response at 2 V full scale), and nothing is heard: a buffer made to be played plays for its length in silence. Loading a wave file into a SecondaryBuffer is real work and
// hands on to NAudio's WaveFileReader.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Normal = 1, Priority = 2, WritePrimary = 4 }
    [Flags] public enum LockFlag { None = 0, FromWriteCursor = 1, EntireBuffer = 2 }
    public enum WaveFormatTag : short { Pcm = 1, IeeeFloat = 3 }
    public enum BufferPlayFlags { Default = 0, Looping = 1 }
    public struct BufferStatus { public bool Playing; }

    public struct WaveFormat
    {
        public WaveFormatTag FormatTag;
        public short Channels;
        public int SamplesPerSecond;
        public int AverageBytesPerSecond;
        public short BlockAlign;
        public short BitsPerSample;
    }

    public class DeviceInformation
    {
        public Guid DriverGuid;
        public string Description;
    }

    public class CaptureDevicesCollection : IEnumerable
    {
        private readonly DeviceInformation[] devices =
        {
            new DeviceInformation { DriverGuid = Guid.Empty, Description = "Primary Sound Capture Driver" }
        };
        public int Count { get { return devices.Length; } }
        public IEnumerator GetEnumerator() { return devices.GetEnumerator(); }
    }

    public class Device : IDisposable
    {
        public void SetCooperativeLevel(Control owner, CooperativeLevel level) { }
        public void Dispose() { }
    }

    public class BufferCaps
    {
        public int BufferBytes;
    }

    /// <summary>A sound buffer loaded from a wave file; Read hands out its sample data.</summary>
    public class SecondaryBuffer : IDisposable
    {
        public WaveFormat Format;
        public BufferCaps Caps = new BufferCaps();
        private readonly byte[] data;
        private readonly System.Diagnostics.Stopwatch clock = new System.Diagnostics.Stopwatch();

        public SecondaryBuffer(BufferDescription desc, Device parent)
        {
            Format = desc.Format;
            data = new byte[desc.BufferBytes];
            Caps.BufferBytes = desc.BufferBytes;
        }

        public SecondaryBuffer(string fileName, Device parent)
        {
            using (NAudio.Wave.WaveFileReader reader = new NAudio.Wave.WaveFileReader(fileName))
            {
                NAudio.Wave.WaveFormat f = reader.WaveFormat;
                Format.FormatTag = (WaveFormatTag)f.Encoding;
                Format.Channels = (short)f.Channels;
                Format.SamplesPerSecond = f.SampleRate;
                Format.AverageBytesPerSecond = f.AverageBytesPerSecond;
                Format.BlockAlign = (short)f.BlockAlign;
                Format.BitsPerSample = (short)f.BitsPerSample;
                data = new byte[reader.Length];
                int read = 0;
                while (read < data.Length)
                {
                    int n = reader.Read(data, read, data.Length - read);
                    if (n <= 0) break;
                    read += n;
                }
                Caps.BufferBytes = read;
            }
        }

        /// <summary>Copies ranks[0] elements of returnedDataType from the buffer, starting at byte bufferStartingLocation.</summary>
        public Array Read(int bufferStartingLocation, Type returnedDataType, LockFlag flag, params int[] ranks)
        {
            Array result = Array.CreateInstance(returnedDataType, ranks[0]);
            int bytes = Math.Min(Buffer.ByteLength(result), Caps.BufferBytes - bufferStartingLocation);
            Buffer.BlockCopy(data, bufferStartingLocation, result, 0, Math.Max(0, bytes));
            return result;
        }

        public void Write(int bufferStartingLocation, Array source, LockFlag flag)
        {
            Buffer.BlockCopy(source, 0, data, bufferStartingLocation, Math.Min(Buffer.ByteLength(source), data.Length - bufferStartingLocation));
        }

        public void Play(int priority, BufferPlayFlags flags) { clock.Restart(); }
        public void Stop() { clock.Stop(); }

        /// <summary>Playing until the buffer's bytes have passed at the format's byte rate.</summary>
        public BufferStatus Status
        {
            get { return new BufferStatus { Playing = clock.IsRunning && clock.Elapsed.TotalSeconds * Format.AverageBytesPerSecond < Caps.BufferBytes }; }
        }

        public void Dispose() { }
    }

    public class BufferDescription
    {
        public WaveFormat Format;
        public int BufferBytes;
        public BufferDescription(WaveFormat format) { Format = format; }
    }
    public struct CaptureEffectDescription { }

    public class Capture : IDisposable
    {
        public Capture(Guid driverGuid) { }
        public void Dispose() { }
    }

    public class CaptureBufferDescription
    {
        public WaveFormat Format;
        public int BufferBytes;
    }

    /// <summary>
    /// Circular capture buffer. Once started, the capture position moves on with the clock at the
    /// format's byte rate, and the samples it passes are written from the simulated signal.
    /// </summary>
    public class CaptureBuffer : IDisposable
    {
        private readonly WaveFormat format;
        private readonly byte[] data;
        private readonly System.Diagnostics.Stopwatch clock = new System.Diagnostics.Stopwatch();
        private long filled;

        public CaptureBuffer(CaptureBufferDescription desc, Capture parent)
        {
            format = desc.Format;
            data = new byte[desc.BufferBytes - desc.BufferBytes % Math.Max(1, (int)format.BlockAlign)];
        }

        public void Start(bool looping) { clock.Start(); }
        public void Stop() { Fill(); clock.Stop(); }

        public void GetCurrentPosition(out int capturePosition, out int readPosition)
        {
            Fill();
            capturePosition = readPosition = (int)(filled * format.BlockAlign % data.Length);
        }

        /// <summary>Copies ranks[0] elements of returnedDataType from byte bufferStartingLocation on, wrapping at the end.</summary>
        public Array Read(int bufferStartingLocation, Type returnedDataType, LockFlag flag, params int[] ranks)
        {
            Fill();
            Array result = Array.CreateInstance(returnedDataType, ranks[0]);
            int bytes = Buffer.ByteLength(result), first = Math.Min(bytes, data.Length - bufferStartingLocation);
            Buffer.BlockCopy(data, bufferStartingLocation, result, 0, first);
            if (bytes > first) Buffer.BlockCopy(data, 0, result, first, Math.Min(bytes - first, data.Length));
            return result;
        }

        private void Fill()
        {
            long now = (long)(clock.Elapsed.TotalSeconds * format.SamplesPerSecond);
            long frames = data.Length / format.BlockAlign;
            for (long s = Math.Max(filled, now - frames); s < now; s++)
            {
                int at = (int)(s % frames) * format.BlockAlign;
                for (int c = 0; c < format.Channels; c++)
                {
                    double v = format.Channels == 2 ? SimulatedDevice.TapSignal.Value(c, s, format.SamplesPerSecond) / 10.0 * 32768
                        : SimulatedDevice.TapSignal.Value(c + 1, s, format.SamplesPerSecond) / 2.0 * 32767;
                    short pcm = (short)Math.Max(-32768, Math.Min(32767, Math.Round(v)));
                    data[at + 2 * c] = (byte)pcm;
                    data[at + 2 * c + 1] = (byte)(pcm >> 8);
                }
            }
            filled = Math.Max(filled, now);
        }

        public void Dispose() { }
    }
}
