/*
 * Axis ranges and division counts for one plot, with an autoscale flag, stored as a PlotRange XML
 * element. FileWrite emits every field, while FileRead accepts only a PlotRange node and fills the
 * fields it finds.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace IxmeLia
{
	public struct PlotRangeStruct
	{
		public int Autoscale;

		public double XMin;
		public double XMax;

		public double YMin;
		public double YMax;

		public double YRMin;
		public double YRMax;

		public int XDivs;
		public int YDivs;
		public int YRDivs;

		//**********************************************************************
		public int FileRead(XmlNode N)
		{
			XmlNode n;

			if(N.Name != "PlotRange")
			{
				// Any other element is rejected without touching the fields.
				return(-1);
			}

			n= N.FirstChild ;
			// Autoscale falls back to 0 when PlotScaling is absent; other fields keep their
			// earlier values.
			Autoscale = 0;
			try
			{
				while(n!=null)
				{
					switch(n.Name)
					{
						case "PlotScaling":
							Autoscale = Convert.ToInt32(n.InnerXml);
							break;

						case "XMin":
							XMin = ParseXML.GetDouble(n.InnerXml);
							break;
						case "XMax":
							XMax = ParseXML.GetDouble(n.InnerXml);
							break;
						case "XDivs":
							// A non-integer count throws, and the read returns -1 while keeping
							// the values read so far.
							XDivs = Convert.ToInt32(n.InnerXml);
							break;

						case "YMin":
							YMin = ParseXML.GetDouble(n.InnerXml);
							break;
						case "YMax":
							YMax = ParseXML.GetDouble(n.InnerXml);
							break;
						case "YDivs":
							YDivs = Convert.ToInt32(n.InnerXml);
							break;

						case "YRMin":
							YRMin = ParseXML.GetDouble(n.InnerXml);
							break;
						case "YRMax":
							YRMax = ParseXML.GetDouble(n.InnerXml);
							break;
						case "YRDivs":
							YRDivs = Convert.ToInt32(n.InnerXml);
							break;
					}
					n = n.NextSibling ;
				}
			}
			catch
			{
				return(-1);
			}
			return(0);
		}

		public void FileWrite(XmlTextWriter w)
		{
			w.WriteStartElement("","PlotRange","");

			w.WriteElementString("PlotScaling",Autoscale.ToString());
			// Doubles use the current culture's default format. SaveToFile sets a dot separator
			// before calling this, and GetDouble accepts either a dot or a comma when reading.
			w.WriteElementString("XMin",XMin.ToString());
			w.WriteElementString("XMax",XMax.ToString());
			w.WriteElementString("XDivs",XDivs.ToString());
			w.WriteElementString("YMin",YMin.ToString());
			w.WriteElementString("YMax",YMax.ToString());
			w.WriteElementString("YDivs",YDivs.ToString());
			w.WriteElementString("YRMin",YRMin.ToString());
			w.WriteElementString("YRMax",YRMax.ToString());
			w.WriteElementString("YRDivs",YRDivs.ToString());

			w.WriteEndElement();
		}
	}
}
