/*
 * Holds the recording and playback device GUIDs and a full-scale value, copies them from another
 * instance, and writes and reads them as one MicrophonePreferences XML element. FileRead is given
 * the element node itself rather than a document.
 */
using System;

namespace IxmeLia
{
    public class MicrophoneParams
    {
        public System.Guid RecordingDevice;
        public System.Guid PlaybackDevice;
        /// <summary>
        /// The default full scale is 1000; the XML holds it with four decimals.
        /// </summary>
        public double FullScaleValue;

        public MicrophoneParams()
        {
            // Guid.Empty marks a device that has not been chosen.
            RecordingDevice = System.Guid.Empty;
            PlaybackDevice = System.Guid.Empty;
            FullScaleValue = 1000;
        }

        public void Copy(MicrophoneParams mp)
        {
            RecordingDevice = mp.RecordingDevice;
            PlaybackDevice = mp.PlaybackDevice;
            FullScaleValue = mp.FullScaleValue;
        }

        public void FileWrite(System.Xml.XmlTextWriter w)
        {
            // This is currently UI-specific!
            System.Globalization.CultureInfo OldInfo = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            System.Globalization.CultureInfo CI = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            CI.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = CI;

            w.WriteStartElement("", "MicrophonePreferences", "");
            // Guid.ToString() gives the hyphenated 32-digit form, which the Guid(string)
            // constructor in FileRead parses.
            w.WriteElementString("MikePlaybackDevice", PlaybackDevice.ToString());
            w.WriteElementString("MikeRecordDevice", RecordingDevice.ToString());
            w.WriteElementString("MikeFullScale", FullScaleValue.ToString("F4"));
            w.WriteEndElement();
            System.Threading.Thread.CurrentThread.CurrentCulture = OldInfo;
        }

        /// <summary>
        /// Returns -1 when Node is not a MicrophonePreferences element, or when any child fails to
        /// parse. One try wraps the whole walk, so a failure stops reading and keeps only the
        /// fields already assigned. Returns 0 otherwise.
        /// </summary>
        public int FileRead(System.Xml.XmlNode Node)
        {
            // This is UI-Specific at the moment!
            System.Globalization.CultureInfo OldInfo = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            System.Globalization.CultureInfo CI = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            CI.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = CI;
            if (Node.Name != "MicrophonePreferences")
            {
                // Each early return restores the caller's culture first.
                System.Threading.Thread.CurrentThread.CurrentCulture = OldInfo;
                return -1;
            }
            System.Xml.XmlNode X = Node.FirstChild;
            try
            {
                while (X != null)
                {
                    switch (X.Name)
                    {
                        case "MikePlaybackDevice": PlaybackDevice = new Guid(X.InnerXml); break;
                        case "MikeRecordDevice": RecordingDevice = new Guid(X.InnerXml); break;
                        case "MikeFullScale": FullScaleValue = ParseXML.GetDouble(X.InnerXml); break;
                    }
                    X = X.NextSibling;
                }
            }
            catch
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = OldInfo;
                return -1;
            }
            System.Threading.Thread.CurrentThread.CurrentCulture = OldInfo;
            return 0;
        }
    }
}
