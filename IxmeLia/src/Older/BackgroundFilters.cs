/*
 * Holds settings for ten background filters as three parallel arrays indexed by slot, and moves
 * them between memory, XML and a binary stream. The XML writer and reader switch the thread
 * culture to one with a period decimal separator and put the saved culture back at the end. The
 * binary writer and reader use the same fixed order per slot, so data must be read in the sequence
 * it was written. EnforceLimits clamps values into range.
 */
namespace IxmeLia
{
	using System;
	using System.IO;
    using System.Xml;
	using System.Windows;
	using System.Threading;
	using System.Windows.Forms;
	using System.Globalization;
	using System.ComponentModel.Design.Serialization;
    using System.Runtime.CompilerServices;

	public class BackgroundFilters
	{
		/// <summary>
		/// Slot i of Type, Frequency and Width together describes one filter; Copy and every reader
		/// and writer assume all three arrays hold ten entries.
		/// </summary>
		public int[] Type;
		public double[] Frequency;
		public double[] Width;

		public BackgroundFilters()
		{
			Type = new int[10];
			Frequency = new double[10];
			Width = new double[10];
		}

		public void Copy(BackgroundFilters bf)
		{
			for ( int i = 0; i < 10; i++ )
			{
				Type[i] = bf.Type[i];
				Frequency[i] = bf.Frequency[i];
				Width[i] = bf.Width[i];
			}
		}

		public void FileWrite(System.Xml.XmlTextWriter w)
		{
			int i;
			
			// UCsave keeps the original culture so it can be restored after writing.
			CultureInfo UCinfo = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo UCsave = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			UCinfo.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = UCinfo;
			
			w.WriteStartElement("", "BackgroundFilters", "");

			for ( i=0; i<10; i++)
			{
				w.WriteStartElement("", "BackgroundFilter", "");

				w.WriteElementString("Type", Type[i].ToString());
				// F3 with the period separator writes 50 as "50.000".
				w.WriteElementString("Frequency_Hz", Frequency[i].ToString("F3"));
				w.WriteElementString("Width_Hz", Width[i].ToString("F3"));

				w.WriteEndElement();
			}

			w.WriteEndElement();

			Thread.CurrentThread.CurrentCulture = UCsave;
		}

		public void FileWrite(System.IO.BinaryWriter bw)
		{
			for (int i=0; i<10; i++)
			{
				bw.Write(Type[i]);
				bw.Write(Frequency[i]);
				bw.Write(Width[i]);
			}
		}

		/// <summary>
		/// Index counts BackgroundFilters elements from zero. Returns 0 on success, -1 if that
		/// element is missing, or 1 if any filter failed to parse; filters past the tenth are
		/// skipped and unread slots keep old values.
		/// </summary>
		public int FileRead(XmlDocument Doc, int Index)
		{
			int Count = 0;
			int Status = 0;

			CultureInfo UCinfo = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo UCsave = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			UCinfo.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = UCinfo;

			XmlNodeList MyNodes = Doc.GetElementsByTagName("BackgroundFilters");

			if (MyNodes != null && MyNodes.Count > Index )
			{
				XmlNode n = MyNodes[Index].FirstChild;

				for (; n != null; n = n.NextSibling)
				{
					try
					{
						// If parsing throws, Count is not advanced, so the next filter overwrites
						// the same slot.
						if ( n.Name == "BackgroundFilter" && Count < 10 )
						{
							XmlNode m = n.FirstChild;

							for (; m != null; m = m.NextSibling)
							{
								if ( m.Name == "Type" )
									Type[Count] = Convert.ToInt32(m.InnerXml);

								if ( m.Name == "Frequency_Hz" )
									Frequency[Count] = ParseXML.GetDouble(m.InnerXml);

								if ( m.Name == "Width_Hz" )
									Width[Count] = ParseXML.GetDouble(m.InnerXml);
							}

							Count++;
						}
					}
					catch
					{
						Status = 1;
					}
				}
			}
			else
			{
				Status = -1;
			}


			Thread.CurrentThread.CurrentCulture = UCsave;

			return(Status);
		}

		/// <summary>
		/// Reads ten records of 20 bytes (one int32, two doubles), 200 bytes in all.
		/// </summary>
		public void FileRead(BinaryReader br)
		{
			for (int i=0; i<10; i++)
			{
				Type[i] = br.ReadInt32();
				Frequency[i] = br.ReadDouble();
				Width[i] = br.ReadDouble();
			}
		}

		public void EnforceLimits()
		{
			for (int i=0; i<10; i++)
			{
				// Type ends up 0 or 1, so 5 becomes 1 and -2 becomes 0.
				Type[i] = Math.Min(Math.Max(Type[i],0),1);
				Frequency[i] = Math.Min(Math.Max(Frequency[i],0.0), 100000.0);
				Width[i] = Math.Min(Math.Max(Width[i],0.0),100.0);
			}
		}
	}
}
