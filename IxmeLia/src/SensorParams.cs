using System;
using System.Xml;
using System.Threading;
using System.Globalization;

namespace IxmeLia
{
	/// <summary>
	/// One sensor: the class form of SensorStruct. UnitNum and UnitDen index SensorInfo.Units, so
	/// a sensor of 100 mV/G has UnitNum 0 (mV) and UnitDen 20 (G). CalFactor is stored in base
	/// units per volt (98.1 m/s² per V for that sensor), so a voltage times CalFactor gives the
	/// base value. Offset is in the user's units, Delay in seconds. ICP and HighPass are 1 or 0.
	/// </summary>
	public class SensorParams
	{
		public string Name;
		public double CalFactor;
		public int UnitNum;
		public int UnitDen;
		public int ICP;
		public int HighPass;
		public double Offset;
		public double Delay;

		// A sensor of 1 V/V, which the sensor editor accepts as valid.
		public SensorParams()
		{
			Name = "Default";
			CalFactor = 1.0;
			UnitNum = 1;
			UnitDen = 1;
			ICP = 0;
			HighPass = 0;
			Offset = 0.0;
			Delay = 0.0;
		}

		public void Copy(SensorParams S)
		{
			Name = S.Name;
			CalFactor = S.CalFactor;
			UnitNum = S.UnitNum;
			UnitDen = S.UnitDen;
			ICP = S.ICP;
			HighPass = S.HighPass;
			Offset = S.Offset;
			Delay = S.Delay;
		}

		public override bool Equals(object obj)
		{
			if (Compare(obj) == 3)
				return true;
			else
				return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Same codes as the other parameter sets: 3 identical, 2 same values with another name,
		/// 1 same name with other values, 0 neither.
		/// </summary>
		public int Compare(object obj)
		{
			int Equal = 1;
			int Same = 1;
			SensorParams S = (SensorParams)obj;
			double Min = 0.9999;
			double Max = 1.0001;

			if (S.Name != Name)
				Equal = 0;

			if (S.UnitNum != UnitNum || S.UnitDen != UnitDen || S.ICP != ICP || S.HighPass != HighPass)
				Same = 0;

			if (S.CalFactor < CalFactor*Min || S.CalFactor > CalFactor*Max)
				Same = 0;

			if (Math.Abs(S.Offset - Offset) > Math.Abs(Offset)*0.0001 || Math.Abs(S.Delay - Delay) > Math.Abs(Delay)*0.0001)
				Same = 0;

			if (Equal == 1 && Same == 1)
				return 3;
			else if (Equal == 0 && Same == 1)
				return 2;
			else if (Equal == 1 && Same == 0)
				return 1;
			else
				return 0;
		}

		// Index of the side of the ratio that is not a voltage (0 and 1 are mV and V).
		private int PhysicalUnit()
		{
			if (UnitNum >= 2)
				return UnitNum;
			else
				return UnitDen;
		}

		private static double Conversion(int Index)
		{
			if (Index >= 0 && Index < SensorInfo.Conversion.Length)
				return SensorInfo.Conversion[Index];
			return 1.0;
		}

		// The calibration in the user's units, e.g. 100 for a 100 mV/G sensor.
		public double GetUserCalibration()
		{
			if (UnitNum >= 2)
				return CalFactor*Conversion(UnitDen)/Conversion(UnitNum);
			else
				return Conversion(UnitDen)/(CalFactor*Conversion(UnitNum));
		}

		// Store a calibration given in the user's units as base units per volt.
		public void SetUserCalibration(double UserCalibration)
		{
			if (UnitNum >= 2)
				CalFactor = UserCalibration*Conversion(UnitNum)/Conversion(UnitDen);
			else
				CalFactor = Conversion(UnitDen)/(UserCalibration*Conversion(UnitNum));
		}

		// The unit of the measured quantity as the user chose it, e.g. "G".
		public string GetUserUnits()
		{
			int Index = PhysicalUnit();
			if (Index >= 0 && Index < SensorInfo.Units.Length)
				return SensorInfo.Units[Index];
			return "";
		}

		// The base unit of the measured quantity, e.g. "m/s²".
		public string GetBaseUnits()
		{
			int Index = PhysicalUnit();
			if (Index >= 0 && Index < SensorInfo.BaseUnits.Length)
				return SensorInfo.BaseUnits[Index];
			return "Invalid Calibration";
		}

		// The offset in base units, to add after scaling with CalFactor.
		public double BaseOffset()
		{
			return Offset*Conversion(PhysicalUnit());
		}

		public int FileRead(XmlNode Node)
		{
			if (Node == null || Node.Name != "SensorParameters")
				return -1;

			CultureInfo OldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo NewCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			NewCulture.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = NewCulture;

			try
			{
				for (XmlNode N = Node.FirstChild; N != null; N = N.NextSibling)
				{
					switch (N.Name)
					{
						case "Name":
							Name = N.InnerText;
							break;
						case "CalFactor_BasePerVolt":
							CalFactor = Convert.ToDouble(N.InnerXml);
							break;
						case "UnitNum":
							UnitNum = Convert.ToInt32(N.InnerXml);
							break;
						case "UnitDen":
							UnitDen = Convert.ToInt32(N.InnerXml);
							break;
						case "ICP":
							ICP = Convert.ToInt32(N.InnerXml);
							break;
						case "HighPass":
							HighPass = Convert.ToInt32(N.InnerXml);
							break;
						case "Offset":
							Offset = Convert.ToDouble(N.InnerXml);
							break;
						case "Delay_s":
							Delay = Convert.ToDouble(N.InnerXml);
							break;
					}
				}
			}
			catch
			{
				Thread.CurrentThread.CurrentCulture = OldCulture;
				return -1;
			}

			Thread.CurrentThread.CurrentCulture = OldCulture;
			return 0;
		}

		public void FileWrite(XmlTextWriter w)
		{
			CultureInfo OldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo NewCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			NewCulture.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = NewCulture;

			w.WriteStartElement("", "SensorParameters", "");
			w.WriteElementString("Name", Name);
			w.WriteElementString("CalFactor_BasePerVolt", CalFactor.ToString("E8"));
			w.WriteElementString("UnitNum", UnitNum.ToString());
			w.WriteElementString("UnitDen", UnitDen.ToString());
			w.WriteElementString("ICP", ICP.ToString());
			w.WriteElementString("HighPass", HighPass.ToString());
			w.WriteElementString("Offset", Offset.ToString("E8"));
			w.WriteElementString("Delay_s", Delay.ToString("E8"));
			w.WriteEndElement();

			Thread.CurrentThread.CurrentCulture = OldCulture;
		}
	}
}
