/*
 * One vibration mode, described by frequency, stiffness and damping ratio, with mass and a damping
 * coefficient derived from them, plus frequency bounds and flags. It is read from and written to a
 * Mode XML element. FileRead and FileWrite each install a culture with a dot decimal separator and
 * restore the previous one before returning.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace IxmeLia
{
	public struct ModeShape
	{
		public double Frequency;
		/// <summary>
		/// Mass is not stored: m = k/(2*pi*f)^2, and setting Mass rewrites Stiffness, so Frequency
		/// must be set first. Example: f = 100 Hz and k = 1e6 N/m give (2*pi*100)^2 ≈ 394784, so m
		/// ≈ 2.53 kg.
		/// </summary>
		public double Mass{get{return(Stiffness/Math.Pow(2.0*Math.PI*Frequency,2.0));}set{Stiffness=(value*Math.Pow(2.0*Math.PI*Frequency,2.0));}}
		public double Stiffness;
		public double Damping;
		/// <summary>
		/// Damping is the ratio; this converts to c = zeta*2*m*(2*pi*f), uses the derived Mass, and
		/// divides by zero when Frequency or Stiffness is zero.
		/// </summary>
		public double DampingValue {get{return(Damping*(2.0*Mass*(2.0*Math.PI*Frequency)));}set{Damping=(value/(2.0*Mass*(2.0*Math.PI*Frequency)));}}
		public int Enabled;
		public int RotatingFrame;
		public double UpperBound;
		public double LowerBound;
		public int AutoCalculate;

		//**********************************************************************
		public int FileRead(XmlNode N)
		{
			XmlNode n = N.FirstChild;
			// Enabled defaults to 1 when its element is absent. Other fields keep their previous
			// values, and unknown elements are ignored.
			Enabled=1;

			System.Globalization.CultureInfo saveculture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo culture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			culture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = culture;	
			try
			{
				while(n!=null)
				{
					switch(n.Name)
					{
						case "Enabled":
							// Integer fields throw on bad text, which ends the read with -1 and
							// leaves any fields already read changed. Doubles go through
							// ParseXML.GetDouble, which yields 0 instead of throwing.
							Enabled = Convert.ToInt32(n.InnerXml);
							break;
						case "Frequency_Hz":
							Frequency = ParseXML.GetDouble(n.InnerXml);
							break;
						case "Stiffness_Nperm":
							Stiffness = ParseXML.GetDouble(n.InnerXml);
							break;
						case "DampingRatio":
							Damping = ParseXML.GetDouble(n.InnerXml);
							break;
						case "RotatingFrame":
							RotatingFrame = Convert.ToInt32(n.InnerXml);
							break;
						case "UpperBound_Hz":
							UpperBound = ParseXML.GetDouble(n.InnerXml);
							break;
						case "LowerBound_Hz":
							LowerBound = ParseXML.GetDouble(n.InnerXml);
							break;
						case "AutoCalculate":
							AutoCalculate = Convert.ToInt32(n.InnerXml);
							break;
					}
					n = n.NextSibling ;
				}
			}
			catch
			{
				System.Threading.Thread.CurrentThread.CurrentCulture= saveculture;
				return(-1);
			}
			// After a successful read the bounds are widened to contain Frequency; e.g. Frequency
			// 120 with UpperBound 100 makes UpperBound 120.
			if(UpperBound<Frequency){UpperBound=Frequency;}
			if(LowerBound>Frequency){LowerBound=Frequency;}
			System.Threading.Thread.CurrentThread.CurrentCulture= saveculture;
			return(0);
		}
		//**********************************************************************
		public void FileWrite(XmlTextWriter w)
		{
			System.Globalization.CultureInfo save = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo culture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			culture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = culture;	

			w.WriteStartElement("","Mode","");
			w.WriteElementString("Enabled",Enabled.ToString());
			// F2 keeps two decimals, so frequency, stiffness and bounds are rounded across a save
			// and reload. The damping ratio gets six, e.g. 0.0123456 is written as 0.012346.
			w.WriteElementString("Frequency_Hz",Frequency.ToString("F2"));
			w.WriteElementString("Stiffness_Nperm",Stiffness.ToString("F2"));
			w.WriteElementString("DampingRatio",Damping.ToString("F6"));
			w.WriteElementString("RotatingFrame",RotatingFrame.ToString());
			w.WriteElementString("UpperBound_Hz",UpperBound.ToString("F2"));
			w.WriteElementString("LowerBound_Hz",LowerBound.ToString("F2"));
			w.WriteElementString("AutoCalculate",AutoCalculate.ToString());
			w.WriteEndElement();
			
			System.Threading.Thread.CurrentThread.CurrentCulture= save;
		}
	}
}
