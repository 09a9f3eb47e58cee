/*
 * Holds one sound recording: two channels of 16-bit samples, the sample rate, an index, a
 * timestamp and per-channel scaling. The XML methods write and read one SoundParameters element
 * with the samples in base64. The binary pair writes and reads a versioned record. Copy moves only
 * the metadata and leaves this instance without samples.
 */
using System;

namespace IxmeLia
{
    public class SoundParams
    {
        public int RecordingComplete;
        public int SoundFreq;
        public int SoundIndex;
        public DateTime Time;
        public short[] SoundDataA;
        /// <summary>
        /// A null channel writes no samples in any format.
        /// </summary>
        public short[] SoundDataB;
        public double SoundScalingA;
        public double SoundScalingB;

        public SoundParams()
        {
            RecordingComplete = 0;
            SoundFreq = 44100;
            SoundIndex = 0;
            Time = DateTime.Now;
            SoundDataA = null;
            SoundDataB = null;
            // These defaults differ from the 32768 the binary reader gives records older than
            // version 1001.
            SoundScalingA = 3276.8;
            SoundScalingB = 3276.8;
        }

        /// <summary>
        /// The sample arrays are not copied: both are set to null, so the copy carries no sound
        /// until samples are assigned or loaded.
        /// </summary>
        public void Copy(SoundParams sp)
        {
            Time = sp.Time;
            RecordingComplete = sp.RecordingComplete;
            SoundFreq = sp.SoundFreq;
            SoundIndex = sp.SoundIndex;
            SoundDataA = null;
            SoundDataB = null;
            SoundScalingA = sp.SoundScalingA;
            SoundScalingB = sp.SoundScalingB;
        }

        public void FileWrite(System.Xml.XmlTextWriter w)
        {
            int i;
            byte[] bb;
            // This is currently UI-specific!
            System.Globalization.CultureInfo OldInfo = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            System.Globalization.CultureInfo CI = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            CI.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = CI;

            w.WriteStartElement("", "SoundParameters", "");
            w.WriteElementString("RecordingComplete", RecordingComplete.ToString());
            w.WriteElementString("SoundFreq", SoundFreq.ToString());
            w.WriteElementString("SoundIndex", SoundIndex.ToString());
            w.WriteElementString("SoundScalingA", SoundScalingA.ToString("F6"));
            w.WriteElementString("SoundScalingB", SoundScalingB.ToString("F6"));
            // The date and time are stored in sortable form, so reading it back gives the
            // recording's date and time.
            w.WriteElementString("Time", Time.ToString("s"));

            if (SoundDataA != null)
            {
                // Each sample becomes two bytes, low byte first: -2 (0xFFFE) is written as 0xFE,
                // 0xFF.
                bb = new byte[SoundDataA.Length * 2];
                for (i = 0; i < SoundDataA.Length; i++)
                {
                    bb[i * 2] = (byte)(SoundDataA[i] & 0xFF);
                    bb[i * 2 + 1] = (byte)((SoundDataA[i] & 0xFF00) >> 8);
                }
                w.WriteStartElement("", "SoundDataA", "");
                w.WriteBase64(bb, 0, SoundDataA.Length * 2);
                w.WriteEndElement();
            }
            if (SoundDataB != null)
            {
                bb = new byte[SoundDataB.Length * 2];
                for (i = 0; i < SoundDataB.Length; i++)
                {
                    bb[i * 2] = (byte)(SoundDataB[i] & 0xFF);
                    bb[i * 2 + 1] = (byte)((SoundDataB[i] & 0xFF00) >> 8);
                }
                w.WriteStartElement("", "SoundDataB", "");
                w.WriteBase64(bb, 0, SoundDataB.Length * 2);
                w.WriteEndElement();
            }
            w.WriteEndElement();
            System.Threading.Thread.CurrentThread.CurrentCulture = OldInfo;
        }

        /// <summary>
        /// Same walk as ChatterParams.FileRead. It returns -1 when the document has too few
        /// SoundParameters elements, 1 when some child failed to parse, and 0 otherwise.
        /// </summary>
        public int FileRead(System.Xml.XmlDocument Doc, int Index)
        {
            int i;
            int ret = 0;
            byte[] bb;
            // This is currently UI-specific
            System.Globalization.CultureInfo OldInfo = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            System.Globalization.CultureInfo CI = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            CI.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = CI;

            // Both channels are cleared first, so a channel without its own element in the file
            // ends as null.
            SoundDataA = null;
            SoundDataB = null;
            System.Xml.XmlNodeList xn = Doc.GetElementsByTagName("SoundParameters");
            if (xn != null && xn.Count > Index)
            {
                System.Xml.XmlNode X = xn[Index].FirstChild;
                while (X != null)
                {
                    try
                    {
                        switch (X.Name)
                        {
                            case "RecordingComplete":RecordingComplete = System.Convert.ToInt32(X.InnerXml);break;
                            case "SoundFreq":SoundFreq = System.Convert.ToInt32(X.InnerXml);break;
                            case "SoundIndex":SoundIndex = System.Convert.ToInt32(X.InnerXml);break;
                            case "SoundScalingA":SoundScalingA = ParseXML.GetDouble(X.InnerXml);break;
                            case "SoundScalingB":SoundScalingB = ParseXML.GetDouble(X.InnerXml);break;
                            case "Time": Time = System.Convert.ToDateTime(X.InnerXml); break;
                            case "SoundDataA":
                                bb = System.Convert.FromBase64String(X.InnerXml);
                                if (bb == null)
                                    SoundDataA = null;
                                else
                                {
                                    // An odd trailing byte is ignored by the halving. Each pair is
                                    // rebuilt as low + high × 256, and the cast keeps the low 16
                                    // bits, so bytes 0xFE, 0xFF give 65534, which wraps to -2
                                    // under the default unchecked arithmetic.
                                    SoundDataA = new short[bb.Length / 2];
                                    for (i = 0; i < bb.Length / 2; i++)
                                        SoundDataA[i] = (short)(bb[i * 2] + bb[i * 2 + 1] * 256);
                                }
                                break;
                            case "SoundDataB":
                                bb = System.Convert.FromBase64String(X.InnerXml);
                                if (bb == null)
                                    SoundDataB = null;
                                else
                                {
                                    SoundDataB = new short[bb.Length / 2];
                                    for (i = 0; i < bb.Length / 2; i++)
                                        SoundDataB[i] = (short)(bb[i * 2] + bb[i * 2 + 1] * 256);
                                }
                                break;
                        }
                    }
                    catch
                    {
                        ret = 1;
                    }
                    X = X.NextSibling;
                }
            }
            else
                ret = -1;
            System.Threading.Thread.CurrentThread.CurrentCulture = OldInfo;
            return ret;
        }

        /// <summary>
        /// Writes Version, then the time as six ints with no milliseconds, then the three integers,
        /// then channel A as a count followed by Int16 samples. Version 1001 or higher adds channel
        /// B and both scalings. A null array and an empty array are both written as count 0.
        /// </summary>
        public void FileWrite(System.IO.BinaryWriter bw, int Version)
        {
            int j, n;
            bw.Write(Version);
            bw.Write(Time.Year);
            bw.Write(Time.Month);
            bw.Write(Time.Day);
            bw.Write(Time.Hour);
            bw.Write(Time.Minute);
            bw.Write(Time.Second);
            bw.Write(RecordingComplete);
            bw.Write(SoundFreq);
            bw.Write(SoundIndex);
            if (SoundDataA == null)
            {
                n = 0;
                bw.Write(n);
            }
            else
            {
                n = SoundDataA.Length;
                bw.Write(n);
                for (j = 0; j < n; j++)
                    bw.Write(SoundDataA[j]);
            }
            if (Version >= 1001)
            {
                if (SoundDataB == null)
                {
                    n = 0;
                    bw.Write(n);
                }
                else
                {
                    n = SoundDataB.Length;
                    bw.Write(n);
                    for (j = 0; j < n; j++)
                        bw.Write(SoundDataB[j]);
                }
                bw.Write(SoundScalingA);
                bw.Write(SoundScalingB);
            }
            return;
        }

        /// <summary>
        /// Mirrors the binary FileWrite. Records without a version field start directly with the
        /// year: a first int of 1500 or more is taken as that year, and the record is treated as
        /// version 1000. The DateTime constructor throws on an impossible month, day or time.
        /// </summary>
        public void FileRead(System.IO.BinaryReader br)
        {
            int j, n;
            int Version = br.ReadInt32();
            int Year;
            if (Version >= 1500)
            {
                Year = Version;
                Version = 1000;
            }
            else
                Year = br.ReadInt32();
            int Month = br.ReadInt32();
            int Day = br.ReadInt32();
            int Hour = br.ReadInt32();
            int Minute = br.ReadInt32();
            int Second = br.ReadInt32();
            Time = new DateTime(Year, Month, Day, Hour, Minute, Second, 0);
            RecordingComplete = br.ReadInt32();
            SoundFreq = br.ReadInt32();
            SoundIndex = br.ReadInt32();
            n = br.ReadInt32();
            // A count of 0 reads back as null, even when an empty array was written.
            if (n == 0)
                SoundDataA = null;
            else
            {
                SoundDataA = new short[n];
                for (j = 0; j < n; j++)
                    SoundDataA[j] = br.ReadInt16();
            }
            if (Version >= 1001)
            {
                n = br.ReadInt32();
                if (n == 0)
                    SoundDataB = null;
                else
                {
                    SoundDataB = new short[n];
                    for (j = 0; j < n; j++)
                        SoundDataB[j] = br.ReadInt16();
                }
                SoundScalingA = br.ReadDouble();
                SoundScalingB = br.ReadDouble();
            }
            else
            {
                // Records older than version 1001 carry only channel A, so B is null and both
                // scalings are set to 32768.
                SoundDataB = null;
                SoundScalingA = 32768;
                SoundScalingB = 32768;
            }

            return;
        }
    }
}
