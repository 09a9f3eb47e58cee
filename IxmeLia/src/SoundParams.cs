/*
 * Holds one recorded sound: its time, sample rate, an index, a completion flag, up to four
 * channels of 16-bit samples and one scaling value per channel. It can be saved and loaded as a
 * SoundParameters XML element, where each non-null channel is stored as Base64 text of
 * little-endian bytes. It can also be saved and loaded as a versioned binary record that carries
 * only channels A and B and their scalings. The binary reader recognises records without a version
 * by the size of their first value.
 */
using System;
using System.Xml;
using System.IO;
using System.Threading;
using System.Globalization;

namespace IxmeLia
{
	public class SoundParams
	{
		public int RecordingComplete;
		public int SoundFreq;
		public int SoundIndex;
		public DateTime Time;
		public short[] SoundDataA;
		public short[] SoundDataB;
		public short[] SoundDataC;
		public short[] SoundDataD;
		/// <summary>
		/// Always has four entries, one per channel A to D, each 32768.0 by default. The readers
		/// index 0 to 3 directly.
		/// </summary>
		public double[] SoundScaling;

		public SoundParams()
		{
			RecordingComplete = 0;
			SoundFreq = 44100;
			SoundIndex = 0;
			Time = DateTime.Now;
			SoundDataA = null;
			SoundDataB = null;
			SoundDataC = null;
			SoundDataD = null;
			SoundScaling = new double[4];
			for(int i=0;i<4;i++)
			{
				SoundScaling[i] = 32768.0;
			}

		}

		// Copy information into this sound
		public void Copy(SoundParams sp)
		{
			Time = sp.Time;
			RecordingComplete = sp.RecordingComplete;
			SoundFreq = sp.SoundFreq;
			SoundIndex = sp.SoundIndex;
			// The sample arrays are not copied, so after Copy this object has sp's metadata and
			// scaling but no samples.
			SoundDataA = null;
			SoundDataB = null;
			SoundDataC = null;
			SoundDataD = null;
			// Values go into this object's own array, so the two objects do not share it.
			// sp.SoundScaling needs at least four entries.
			for(int i=0;i<4;i++)
			{
				SoundScaling[i] = sp.SoundScaling[i];
			}
		}

		//Write to Project file
		#region FileWrite
		public void FileWrite(XmlTextWriter w)
		{
			int i;
			byte[] Data;

			//Make sure we use a period as the decimal separator
			CultureInfo ciNumber = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo ciCurr = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			ciNumber.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = ciNumber;

			//Start the element
			w.WriteStartElement("","SoundParameters","");
			w.WriteElementString("RecordingComplete",RecordingComplete.ToString());
			w.WriteElementString("SoundFreq",SoundFreq.ToString());
			w.WriteElementString("SoundIndex",SoundIndex.ToString());
			w.WriteElementString("SoundScalingA",SoundScaling[0].ToString("F6"));
			w.WriteElementString("SoundScalingB",SoundScaling[1].ToString("F6"));
			w.WriteElementString("SoundScalingC",SoundScaling[2].ToString("F6"));
			w.WriteElementString("SoundScalingD",SoundScaling[3].ToString("F6"));
			// The date and time are stored in sortable form, so reading it back gives the
			// recording's date and time.
			w.WriteElementString("Time",Time.ToString("s"));
			// A null channel gets no element at all.
			if(SoundDataA != null)
			{
				Data = new byte[SoundDataA.Length * 2];
				for(i=0;i<SoundDataA.Length;i++)
				{
					// Each sample is split low byte first, so -2 (0xFFFE) becomes 0xFE then 0xFF.
					// The mask and shift act on the sample widened to int.
					Data[i*2] = (byte)(SoundDataA[i] & 0x00ff);
					Data[(i*2)+1] = (byte)((SoundDataA[i] & 0xff00) >> 8);
				}
				w.WriteStartElement("","SoundDataA","");
				// The byte count is twice the sample count.
				w.WriteBase64(Data,0,SoundDataA.Length * 2);
				w.WriteEndElement();
			}
			if(SoundDataB != null)
			{
				Data = new byte[SoundDataB.Length * 2];
				for(i=0;i<SoundDataB.Length;i++)
				{
					Data[i*2] = (byte)(SoundDataB[i] & 0x00ff);
					Data[(i*2)+1] = (byte)((SoundDataB[i] & 0xff00) >> 8);
				}
				w.WriteStartElement("","SoundDataB","");
				w.WriteBase64(Data,0,SoundDataB.Length * 2);
				w.WriteEndElement();
			}
			if(SoundDataC != null)
			{
				Data = new byte[SoundDataC.Length * 2];
				for(i=0;i<SoundDataC.Length;i++)
				{
					Data[i*2] = (byte)(SoundDataC[i] & 0x00ff);
					Data[(i*2)+1] = (byte)((SoundDataC[i] & 0xff00) >> 8);
				}
				w.WriteStartElement("","SoundDataC","");
				w.WriteBase64(Data,0,SoundDataC.Length * 2);
				w.WriteEndElement();
			}
			if(SoundDataD != null)
			{
				Data = new byte[SoundDataD.Length * 2];
				for(i=0;i<SoundDataD.Length;i++)
				{
					Data[i*2] = (byte)(SoundDataD[i] & 0x00ff);
					Data[(i*2)+1] = (byte)((SoundDataD[i] & 0xff00) >> 8);
				}
				w.WriteStartElement("","SoundDataD","");
				w.WriteBase64(Data,0,SoundDataD.Length * 2);
				w.WriteEndElement();
			}

			w.WriteEndElement();

			//Pop back the culture
			Thread.CurrentThread.CurrentCulture = ciCurr;
		}

		//Read from project file
		public int FileRead(XmlDocument Doc,int Index)
		{
			// Reads the Index-th SoundParameters element in document order. Returns -1 if there
			// are not more than Index such elements, 1 if any child failed to parse, and 0
			// otherwise.
			int i;
			int Ret = 0;
			byte[] Data;

			//Make sure we use a period as the decimal separator
			CultureInfo ciNumber = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo ciCurr = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			ciNumber.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = ciNumber;

			//Clear the sound data
			 SoundDataA = null;
			 SoundDataB = null;

			//Get the sound data nodes
			XmlNodeList StartNodes = Doc.GetElementsByTagName("SoundParameters");
			if( StartNodes != null && StartNodes.Count > Index)
			{
				XmlNode Child = StartNodes[Index].FirstChild;
				while(Child != null)
				{
					// The try wraps each child on its own, so a bad value sets Ret to 1 while the
					// remaining children are still read. The failed field keeps its prior value.
					try
					{
						switch(Child.Name)
						{
							case "RecordingComplete":
								RecordingComplete = Convert.ToInt32(Child.InnerXml);
								break;
							case "SoundFreq":
								SoundFreq = Convert.ToInt32(Child.InnerXml);
								break;
							case "SoundIndex":
								SoundIndex = Convert.ToInt32(Child.InnerXml);
								break;
							case "SoundScalingA":
								SoundScaling[0] = ParseXML.GetDouble(Child.InnerXml);
								break;
							case "SoundScalingB":
								SoundScaling[1] = ParseXML.GetDouble(Child.InnerXml);
								break;
							case "SoundScalingC":
								SoundScaling[2] = ParseXML.GetDouble(Child.InnerXml);
								break;
							case "SoundScalingD":
								SoundScaling[3] = ParseXML.GetDouble(Child.InnerXml);
								break;
							case "Time":
								// Convert.ToDateTime parses with the current thread culture, which
								// here is the clone with a period separator.
								Time = Convert.ToDateTime(Child.InnerXml);
								break;
							case "SoundDataA":
								Data = Convert.FromBase64String(Child.InnerXml);
								if(Data == null)
								{
									SoundDataA = null;
								}
								else
								{
									SoundDataA = new short[Data.Length / 2];
									for(i=0;i<Data.Length / 2;i++)
									{
										// Rebuilds each sample from its low and high byte: 0xFE +
										// 0xFF*256 = 65534, which the cast to short turns back
										// into -2 under default unchecked arithmetic. With an odd
										// byte count the last byte is dropped, since the loop
										// stops at Data.Length / 2.
										SoundDataA[i] = (short)(Data[i * 2] + (Data[(i*2)+1] * 256));
									}
								}
								break;
							case "SoundDataB":
								Data = Convert.FromBase64String(Child.InnerXml);
								if(Data == null)
								{
									SoundDataB = null;
								}
								else
								{
									SoundDataB = new short[Data.Length / 2];
									for(i=0;i<Data.Length / 2;i++)
									{
										SoundDataB[i] = (short)(Data[i * 2] + (Data[(i*2)+1] * 256));
									}
								}
								break;
							case "SoundDataC":
								Data = Convert.FromBase64String(Child.InnerXml);
								if(Data == null)
								{
									SoundDataC = null;
								}
								else
								{
									SoundDataC = new short[Data.Length / 2];
									for(i=0;i<Data.Length / 2;i++)
									{
										SoundDataC[i] = (short)(Data[i * 2] + (Data[(i*2)+1] * 256));
									}
								}
								break;
							case "SoundDataD":
								Data = Convert.FromBase64String(Child.InnerXml);
								if(Data == null)
								{
									SoundDataD = null;
								}
								else
								{
									SoundDataD = new short[Data.Length / 2];
									for(i=0;i<Data.Length / 2;i++)
									{
										SoundDataD[i] = (short)(Data[i * 2] + (Data[(i*2)+1] * 256));
									}
								}
								break;
						}
					}
					catch
					{
						Ret = 1;
					}
					Child = Child.NextSibling;
				}
			}
			else
			{
				Ret = -1;
			}
			Thread.CurrentThread.CurrentCulture = ciCurr;
			return Ret;
		}
		#endregion

		//Write to binary file
		#region FileWrite
		//------------------------------------------------------------
		// This function writes to the open file (if it is open)
		// the parameters associated with this sound
		//------------------------------------------------------------

		public void FileWrite(BinaryWriter bw,int Version)
		{
			// Writes Version, then six Int32 time parts from year to second (milliseconds are
			// dropped), then RecordingComplete, SoundFreq and SoundIndex. Channel A follows as an
			// Int32 count and that many Int16 samples. Version must stay below 1500, because
			// FileRead takes a larger first value as a year.
			int i,k;

			//Write the version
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

			// Now write the sound data contained in each sound

			// If the pointer to the sound data is null, then
			// indicate that by writing out a count of zero

			if(SoundDataA == null)
			{
				// A null channel writes a count of zero, and FileRead turns zero back into null.
				i = 0;
				bw.Write(i);
			}
			else
			{
				i = SoundDataA.Length;
				bw.Write(i);
				for(k=0;k<i;k++)
				{
					bw.Write(SoundDataA[k]);
				}
			}
			// Channel B and scalings 0 and 1 (as doubles) follow only for version 1001 and up.
			// Channels C and D and scalings 2 and 3 are never written.
			if(Version >= 1001)
			{
				if(SoundDataB == null)
				{
					i = 0;
					bw.Write(i);
				}
				else
				{
					i = SoundDataB.Length;
					bw.Write(i);
					for(k=0;k<i;k++)
					{
						bw.Write(SoundDataB[k]);
					}
				}
				bw.Write(SoundScaling[0]);
				bw.Write(SoundScaling[1]);
			}
		}
		#endregion

		//Read from binary file
		#region FileRead
		public void FileRead(BinaryReader br)
		{
			int i,n;
			int Version;
			int Year;

			//Read Version
			Version = br.ReadInt32();
			// A first value of 1500 or more is the year of a record with no version, so the record
			// is read as version 1000 and no separate year is read.
			if(Version >= 1500)
			{
				//Old files have no version, the first value is the year
				Year = Version;
				Version = 1000;
			}
			else
			{
				Year = br.ReadInt32();
			}

			int Month = br.ReadInt32();
			int Day = br.ReadInt32();
			int Hour = br.ReadInt32();
			int Minute = br.ReadInt32();
			int Second = br.ReadInt32();

			//Get Time
			Time = new DateTime(Year,Month,Day,Hour,Minute,Second,0);

			RecordingComplete = br.ReadInt32();
			SoundFreq = br.ReadInt32();
			SoundIndex = br.ReadInt32();
			
			// Get the Sound Data
			i = br.ReadInt32();
			// A zero count gives null rather than an empty array.
			if(i == 0)
			{
				SoundDataA = null;
			}
			else
			{
				SoundDataA = new short[i];
				for(n=0;n<i;n++)
				{
					SoundDataA[n] = br.ReadInt16();
				}
			}
			// This test must match the writer's, or the reads fall out of step with the stream,
			// since B and its two scalings exist only from version 1001.
			if(Version >= 1001)
			{
				i = br.ReadInt32();
				if(i == 0)
				{
					SoundDataB = null;
				}
				else
				{
					SoundDataB = new short[i];
					for(n=0;n<i;n++)
					{
						SoundDataB[n] = br.ReadInt16();
					}
				}
				SoundScaling[0] = br.ReadDouble();
				SoundScaling[1] = br.ReadDouble();
			}
			else
			{
				// Older records carry no B channel or scaling, so both return to their defaults.
				SoundDataB = null;
				SoundScaling[0] = 32768.0;
				SoundScaling[1] = 32768.0;
			}

			// For the time being, do not allow more than 2 channels per sound file
			SoundDataC = null;
			SoundDataD = null;
			SoundScaling[2] = 32768.0;
			SoundScaling[3] = 32768.0;
		}
		#endregion
	}
}
