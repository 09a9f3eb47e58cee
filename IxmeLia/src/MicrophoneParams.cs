/*
 * Holds a recording device, a playback device and a full-scale value, and moves them to and from a
 * MicrophonePreferences XML element. FileWrite and FileRead each switch the thread culture to a
 * clone with a period decimal separator and restore the saved culture before returning. Numbers
 * are therefore written and read in the same form.
 */
using System;
using System.Xml;
using System.Threading;
using System.Globalization;

namespace IxmeLia
{
	public class MicrophoneParams
	{
		public Guid RecordingDevice;
		public Guid PlaybackDevice;
		/// <summary>
		/// Defaults to 100000.0 and is written with four decimals, for example "100000.0000".
		/// </summary>
		public double FullScaleValue;

		public MicrophoneParams()
		{
			//Set default values at start
			RecordingDevice = Guid.Empty;
			PlaybackDevice = Guid.Empty;
			FullScaleValue = 100000.0;
		}

		/// <summary>
		/// Guid and double are value types, so after the copy nothing is shared with mp.
		/// </summary>
		public void Copy(MicrophoneParams mp)
		{
			RecordingDevice = mp.RecordingDevice;
			PlaybackDevice = mp.PlaybackDevice;
			FullScaleValue = mp.FullScaleValue;
		}

		//Write to project file
		#region FileWrite
		public void FileWrite(XmlTextWriter w)
		{
			//Make sure we use a period as the decimal separator
			CultureInfo ciNumber = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo ciCurr = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			ciNumber.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = ciNumber;

			//Start the element
			w.WriteStartElement("","MicrophonePreferences","");
			w.WriteElementString("MikePlaybackDevice",PlaybackDevice.ToString());
			w.WriteElementString("MikeRecordDevice",RecordingDevice.ToString());
			w.WriteElementString("MikeFullScale",FullScaleValue.ToString("F4"));
			w.WriteEndElement();

			//Pop back the culture
			Thread.CurrentThread.CurrentCulture = ciCurr;
		}
		#endregion

		//Read from project file
		#region FileRead
		public int FileRead(XmlNode Node)
		{
			//Make sure we use a period as the decimal separator
			CultureInfo ciNumber = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo ciCurr = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			ciNumber.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = ciNumber;

			//Test for veracity
			if(Node.Name != "MicrophonePreferences")
			{
				Thread.CurrentThread.CurrentCulture = ciCurr;
				return -1;
			}

			//Read file header
			XmlNode Child = Node.FirstChild;
			try
			{
				// Children with other names are skipped. A missing child leaves its field at its
				// previous value.
				while(Child != null)
				{
					switch(Child.Name)
					{
						case "MikePlaybackDevice":
							PlaybackDevice = new Guid(Child.InnerXml);
							break;
						case "MikeRecordDevice":
							RecordingDevice = new Guid(Child.InnerXml);
							break;
						case "MikeFullScale":
							FullScaleValue = ParseXML.GetDouble(Child.InnerXml);
							break;
					}
					Child = Child.NextSibling;
				}
			}
			catch
			{
				Thread.CurrentThread.CurrentCulture = ciCurr;
				return -1;
			}
            Thread.CurrentThread.CurrentCulture = ciCurr;
            return 0;
		}
		#endregion
	}
}
