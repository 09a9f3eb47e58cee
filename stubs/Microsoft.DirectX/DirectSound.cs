// Stand-in for Microsoft.DirectX.DirectSound (the sound device of the Managed DirectX 1.1
// assemblies). There is no sound device here: the capture list holds only the primary capture
// driver entry, and nothing is played. Loading a wave file into a SecondaryBuffer is real work
// and hands on to NAudio's WaveFileReader.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Normal = 1, Priority = 2, WritePrimary = 4 }
    [Flags] public enum LockFlag { None = 0, FromWriteCursor = 1, EntireBuffer = 2 }
    public enum WaveFormatTag : short { Pcm = 1, IeeeFloat = 3 }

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
        public string ModuleName;
    }

    public class CaptureDevicesCollection : IEnumerable
    {
        private readonly DeviceInformation[] devices =
        {
            new DeviceInformation { DriverGuid = Guid.Empty, Description = "Primary Sound Capture Driver", ModuleName = "" }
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

        public SecondaryBuffer(string fileName, Device parent)
        {
            using (NAudio.Wave.WaveFileReader reader = new NAudio.Wave.WaveFileReader(fileName))
            {
                NAudio.Wave.WaveFormat f = reader.WaveFormat;
                Format.FormatTag = (WaveFormatTag)(short)f.Encoding;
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

        public void Dispose() { }
    }

    public class BufferDescription { }
    public class Capture { }
    public class CaptureBuffer { }
    public class CaptureBufferDescription { }
    public struct CaptureEffectDescription { }
}
