using System;
using System.IO;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// Settings of the ten background filters.
	/// </summary>
	public class BackgroundFilters
	{
		public int[] Type;
		public double[] Frequency;
		public double[] Width;

		/// <summary>
		/// Constructor. Set everything to default.
		/// </summary>
		public BackgroundFilters()
		{
			Type = new int[10];
			Frequency = new double[10];
			Width = new double[10];
		}

		/// <summary>
		/// Duplicates one structure onto another. (I did this to make explicit what default =
		/// does: not much, if anything.)
		/// </summary>
		/// <param name="bf">The structure to be duplicated</param>
		public void Copy(BackgroundFilters bf)
		{
			for (int i = 0; i < 10; i++)
			{
				Type[i] = bf.Type[i];
				Frequency[i] = bf.Frequency[i];
				Width[i] = bf.Width[i];
			}
		}

		/// <summary>
		/// Writes the content of this object to an Xml file.
		/// </summary>
		/// <param name="w">The .Net Xml stream writer being used to create the file.</param>
		public void FileWrite(System.Xml.XmlTextWriter w)
		{
			// Write the BackgroundFilters Start tag:
			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();

			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			w.WriteStartElement("", "BackgroundFilters", "");

			for (int i = 0; i < 10; i++)
			{
				// Write the BackgroundFilter Start tag:
				w.WriteStartElement("", "BackgroundFilter", "");
			
				w.WriteElementString("Type", Type[i].ToString());
				w.WriteElementString("Frequency_Hz", Frequency[i].ToString("F3"));
				w.WriteElementString("Width_Hz", Width[i].ToString("F3"));

				// Write the BackgroundFilter End Tag:
				w.WriteEndElement();
			}

			// Write the BackgroundFilters End Tag
			w.WriteEndElement();

			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
		}
		
		/// <summary>
		/// Writes the content of this object to a binary file.
		/// </summary>
		/// <param name="bw">The .Net binary stream writer being used to create the file</param>
		public void FileWrite(BinaryWriter bw)
		{
			for (int i = 0; i < 10; i++)
			{
				bw.Write(Type[i]);
				bw.Write(Frequency[i]);
				bw.Write(Width[i]);
			}
		}

		/// <summary>
		/// Reads the content of this object from an Xml file.
		/// </summary>
		/// <param name="Doc">The .Net Xml document being read.</param>
		/// <param name="Index">Which BackgroundFilters element of the document to read.</param>
		/// <returns>0 if all went well, 1 if a value could not be read, -1 if the element was not found.</returns>
		public int FileRead(System.Xml.XmlDocument Doc, int Index)
		{
			int
				i = 0,
				RetVal = 0;

			// Set us up for standardized interpretation the file:
			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();

			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			// Get all the BackgroundFilters structures in the file:
			System.Xml.XmlNodeList Parameters = Doc.GetElementsByTagName("BackgroundFilters");

			// Did we get any?
			if ((Parameters != null) && (Parameters.Count > Index))
			{
				// Loop through to parameters: (and the tags inside them)
				for (System.Xml.XmlNode Node=Parameters[Index].FirstChild; Node!=null; Node=Node.NextSibling)
				{
					try
					{
						if (Node.Name == "BackgroundFilter" && i < 10)
						{
							// Loop through to pick out the parameters:
							for (System.Xml.XmlNode ChildNode=Node.FirstChild; ChildNode!=null; ChildNode=ChildNode.NextSibling)
							{
								// Get the values:
								if (ChildNode.Name == "Type") Type[i] = System.Convert.ToInt32(ChildNode.InnerXml);
								if (ChildNode.Name == "Frequency_Hz") Frequency[i] = ParseXML.GetDouble(ChildNode.InnerXml);
								if (ChildNode.Name == "Width_Hz") Width[i] = ParseXML.GetDouble(ChildNode.InnerXml);
							}

							i++;
						}
					}
					catch
					{
						if (RetVal == 0) RetVal = 1;
					}
				}
			}
			else
			{
				RetVal = -1;
			}

			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;

			// Return our status value:
			return(RetVal);
		}
		
		/// <summary>
		/// Reads the content of this object from a binary file.
		/// </summary>
		/// <param name="br">The .Net binary stream reader being read from</param>
		public void FileRead(BinaryReader br)
		{
			for (int i = 0; i < 10; i++)
			{
				Type[i] = br.ReadInt32();
				Frequency[i] = br.ReadDouble();
				Width[i] = br.ReadDouble();
			}
		}

		/// <summary>
		/// Enforces limits.
		/// </summary>
		public void EnforceLimits()
		{
			for (int i = 0; i < 10; i++)
			{
				Type[i] = Math.Min(Math.Max(Type[i], 0), 1);
				Frequency[i] = Math.Min(Math.Max(Frequency[i], 0.0), 1E5);
				Width[i] = Math.Min(Math.Max(Width[i], 0.0), 1E2);
			}
		}
		
	}
}
