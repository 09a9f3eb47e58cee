using System;
using System.Xml;
using System.Threading;
using System.Globalization;

namespace IxmeLia
{
	/// <summary>
	/// The tool parameters describe a tool in detail, including:
	/// number of flutes, type, length, diameter, imbalance, eccentricity,
	/// geometry angles, flute angles and runout.
	/// </summary>
	public class ToolParams
	{
		public string Name;
		public int Flutes;
		public string ToolType;

		public double Length;
		public double GageLength;
		public double Diameter;

		public double Imbalance;
		public double ImbAngle;
		public double Eccentricity;
		public double EccAngle;

		public double HelixAngle;
		public double ReliefAngle;
		public double LeadAngle;
		public double SideAngle;
		public double BackAngle;
		public double NoseRadius;

		public double[] FluteAngles;
		public double[] Runout;

		// Constructor initializes all of the parameters to typical defaults.
		// Flutes are evenly spaced around the tool.
		public ToolParams() 
		{
			Name = "Default Tool";
			Flutes = 4;
			ToolType = "";

			Length = 0.1;
			GageLength = 0.2;
			Diameter = 0.01;

			Imbalance = 0.0;
			ImbAngle = 0.0;
			Eccentricity = 0.0;
			EccAngle = 0.0;
		
			HelixAngle = 0.0;
			ReliefAngle = 3.0;
			LeadAngle = 17.5;
			SideAngle = 0.0;
			BackAngle = 0.0;
			NoseRadius = 0.0;
			
			// Flutes start evenly spaced over 360 degrees, e.g. 4 flutes give 0, 90, 180 and 270.
			FluteAngles = new double[Flutes];
			for (int i = 0; i < Flutes; i++)
				FluteAngles[i] = 360.0*i/Flutes;

			Runout = new double[Flutes];
			for (int i = 0; i < Flutes; i++)
				Runout[i] = 0.0;
		}

		// Resize the arrays for flute angles (FluteAngles)and runout (Runout)
		public void SetFlutes(int F)
		{
			Flutes = F;

			// Replaces both arrays, so any earlier angles and runout are lost. F = 0 gives empty
			// arrays, and a negative F throws.
			FluteAngles = new double[F];
			Runout = new double[F];

			for (int i = 0; i < Flutes; i++)
			{
				FluteAngles[i] = 360.0*i/Flutes;
				Runout[i] = 0.0;
			}
		}

		// Test whether two tool parameter sets describe the same tool.
		public override bool Equals(object obj)
		{
			// Only code 3 counts as equal, so both the name and every geometry value must match.
			if (Compare(obj) == 3)
				return true;
			else
				return false;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Returns the name match plus twice the geometry match: 3 means identical, 2 means same
		/// geometry with another name, 1 means same name with other geometry, 0 means neither. obj
		/// must be a non-null ToolParams or the cast or access throws.
		/// </summary>
		public int Compare(object obj)
		{
			int i;
			int Equal = 1;
			int Same = 1;
			ToolParams ToolCmp = (ToolParams)obj;
			// Relative tolerance of plus or minus 0.01%. For example, a Length of 0.1 accepts
			// 0.09999 to 0.10001.
			double Min = 0.9999;
			double Max = 1.0001;

			if (ToolCmp.Name != Name)
				Equal = 0;

			if (ToolCmp.Flutes != Flutes)
				Same = 0;

			if (ToolCmp.ToolType != ToolType)
				Same = 0;

			if (ToolCmp.Length < Length*Min || ToolCmp.Length > Length*Max)
				Same = 0;

			if (ToolCmp.GageLength < GageLength*Min || ToolCmp.GageLength > GageLength*Max)
				Same = 0;

			if (ToolCmp.Diameter < Diameter*Min || ToolCmp.Diameter > Diameter*Max)
				Same = 0;

			if (!Near(ToolCmp.Imbalance, Imbalance, Min, Max))
				Same = 0;

			if (!Near(ToolCmp.ImbAngle, ImbAngle, Min, Max))
				Same = 0;

			if (!Near(ToolCmp.Eccentricity, Eccentricity, Min, Max))
				Same = 0;

			if (!Near(ToolCmp.EccAngle, EccAngle, Min, Max))
				Same = 0;

			if (!Near(ToolCmp.HelixAngle, HelixAngle, Min, Max))
				Same = 0;

			if (!Near(ToolCmp.ReliefAngle, ReliefAngle, Min, Max))
				Same = 0;

			if (!Near(ToolCmp.LeadAngle, LeadAngle, Min, Max))
				Same = 0;

			if (!Near(ToolCmp.SideAngle, SideAngle, Min, Max))
				Same = 0;

			if (!Near(ToolCmp.BackAngle, BackAngle, Min, Max))
				Same = 0;

			if (!Near(ToolCmp.NoseRadius, NoseRadius, Min, Max))
				Same = 0;

			// Per-flute arrays are compared only when the counts agree. Otherwise Same is already
			// 0 and the indexes could run past the shorter array.
			if (ToolCmp.Flutes == Flutes)
			{
				for (i = 0; i < Flutes; i++)
				{
					if (!Near(ToolCmp.Runout[i], Runout[i], Min, Max))
						Same = 0;

					if (!Near(ToolCmp.FluteAngles[i], FluteAngles[i], Min, Max))
						Same = 0;
				}
			}

			if (Equal == 1 && Same == 1)
				return 3;		// Identical
			else if (Equal == 0 && Same == 1)
				return 2;		// The same tool, but a different name
			else if (Equal == 1 && Same == 0)
				return 1;		// Not the same tool, but the same name
			else
				return 0;		// Not identical, not the same name
						
		}

		// Subroutine to check whether two values are close.
		// Allow for negative numbers.
		private bool Near(double Val1, double Val2, double Min, double Max)
		{
			if (Val1 >= 0.0)
			{
				if (Val1 < Val2*Min)
					return false;

				if (Val1 > Val2*Max)
					return false;
			}
			else
			{
				// For negative values, multiplying by Min moves toward zero, so the bounds swap.
				// For example, Val2 = -10 accepts -10.001 to -9.999.
				if (Val1 > Val2*Min)
					return false;

				if (Val1 < Val2*Max)
					return false;
			}
		
			return true;
		}

		// Copy the tool parameter set
		public void Copy(ToolParams T)
		{
			Name = T.Name;
			Flutes = T.Flutes;
			ToolType = T.ToolType;

			Length = T.Length;
			GageLength = T.GageLength;
			Diameter = T.Diameter;

			Imbalance = T.Imbalance;
			ImbAngle = T.ImbAngle;
			Eccentricity = T.Eccentricity;
			EccAngle = T.EccAngle;

			HelixAngle = T.HelixAngle;
			ReliefAngle = T.ReliefAngle;
			LeadAngle = T.LeadAngle;
			SideAngle = T.SideAngle;
			BackAngle = T.BackAngle;
			NoseRadius = T.NoseRadius;
				
			// With no flutes the arrays become null, and the loop below does nothing.
			if (Flutes==0)
			{
				FluteAngles = null;
				Runout = null;
			}
			else
			{
				// New arrays are made so this copy never shares arrays with T. Sort relies on this
				// when it swaps through a temporary. T's arrays must hold at least Flutes entries.
				FluteAngles = new double[Flutes];
				Runout = new double[Flutes];
			}

			for (int i = 0; i < Flutes; i++)
			{
				FluteAngles[i] = T.FluteAngles[i];
				Runout[i] = T.Runout[i];
			}
		}

		// Read the tool parameter set from an XML file.
		public int FileRead(XmlNode Node)
		{
			// Returns -1 without changing anything if the node is not a tool element.
			if (Node.Name != "ToolParameters")
				return -1;

			int i;
			XmlNode NParam = Node.FirstChild;
			XmlNode N;

			//                  Save the current culture
			// ---------------------------------------------------------
			CultureInfo OldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			// Numbers are parsed with the current culture, so the decimal separator is forced to
			// "." to match what FileWrite writes in any locale.
			CultureInfo NewCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			NewCulture.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = NewCulture;
			// ---------------------------------------------------------

			try
			{
				while (NParam != null)
				{
					switch (NParam.Name)
					{
						case "Name":
							Name = NParam.InnerXml;
							break;

						case "Flutes":
							// Reallocates zeroed arrays. FluteAngles and RunoutDistances must
							// therefore follow Flutes in the file, or their values are wiped.
							Flutes = Convert.ToInt32(NParam.InnerXml);
							FluteAngles = new double[Flutes];
							Runout = new double[Flutes];
							break;

						case "ToolType":
							ToolType = NParam.InnerXml;
							break;

						case "Length_m":
							Length = Convert.ToDouble(NParam.InnerXml);
							break;

						case "GageLength_m":
							GageLength = Convert.ToDouble(NParam.InnerXml);
							break;

						case "Diameter_m":
							Diameter = Convert.ToDouble(NParam.InnerXml);
							break;

						case "Imbalance_kg":
							Imbalance = Convert.ToDouble(NParam.InnerXml);
							break;

						case "ImbalanceAngle_deg":
							ImbAngle = Convert.ToDouble(NParam.InnerXml);
							break;

						case "Eccentricity_m":
							Eccentricity = Convert.ToDouble(NParam.InnerXml);
							break;

						case "EccentricityAngle_deg":
							EccAngle = Convert.ToDouble(NParam.InnerXml);
							break;

						case "HelixAngle_deg":
							HelixAngle = Convert.ToDouble(NParam.InnerXml);
							break;

						case "ReliefAngle_deg":
							ReliefAngle = Convert.ToDouble(NParam.InnerXml);
							break;

						case "LeadAngle_deg":
							LeadAngle = Convert.ToDouble(NParam.InnerXml);
							break;

						case "SideAngle_deg":
							SideAngle = Convert.ToDouble(NParam.InnerXml);
							break;

						case "BackAngle_deg":
							BackAngle = Convert.ToDouble(NParam.InnerXml);
							break;

						case "NoseRadius_m":
							NoseRadius = Convert.ToDouble(NParam.InnerXml);
							break;

						case "FluteAngles":
							i = 0;
							N = NParam.FirstChild;
							while (N != null)
							{
								// Entries beyond Flutes are ignored. Missing entries stay 0.
								if (N.Name == "Angle_deg" && i < Flutes)
								{
									FluteAngles[i] = Convert.ToDouble(N.InnerXml);
									i++;
								}
								N = N.NextSibling;
							}
							break;

						case "RunoutDistances":
							i = 0;
							N = NParam.FirstChild;
							while (N != null)
							{
								if (N.Name == "Runout_m" && i < Flutes)
								{
									Runout[i] = Convert.ToDouble(N.InnerXml);
									i++;
								}
								N = N.NextSibling;
							}
							break;
					}
					
					NParam = NParam.NextSibling;

				}
			}
			catch
			{
				// On any parse failure the culture is restored and -1 is returned. Fields read
				// before the failure keep their new values.
				Thread.CurrentThread.CurrentCulture = OldCulture;
				return(-1);
			}

            Thread.CurrentThread.CurrentCulture = OldCulture;
			return 0;
		}

		// Write out the tool parameter set to an XML file.
		public void FileWrite(XmlTextWriter w)
		{
			int i;

            //                  Save the current culture
            // ---------------------------------------------------------
            CultureInfo OldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            CultureInfo NewCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            // Forces "." as the decimal separator so the file reads back the same under any
            // culture.
            NewCulture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = NewCulture;
            // ---------------------------------------------------------

			w.WriteStartElement("", "ToolParameters", "");
			w.WriteElementString("Name", Name);
			// Flutes is written before the arrays because FileRead sizes the arrays when it reads
			// this element.
			w.WriteElementString("Flutes", Flutes.ToString());
			w.WriteElementString("ToolType", ToolType);

			// F6 rounds to six decimals, e.g. 0.0123456789 is written as 0.012346, so a reloaded
			// tool can differ slightly from the one saved.
			w.WriteElementString("Length_m", Length.ToString("F6"));
			w.WriteElementString("GageLength_m", GageLength.ToString("F6"));
			w.WriteElementString("Diameter_m", Diameter.ToString("F6"));

			w.WriteElementString("Imbalance_kg", Imbalance.ToString("F6"));
			w.WriteElementString("ImbalanceAngle_deg", ImbAngle.ToString("F3"));
			w.WriteElementString("Eccentricity_m", Eccentricity.ToString("F6"));
			w.WriteElementString("EccentricityAngle_deg", EccAngle.ToString("F3"));
		
			w.WriteElementString("HelixAngle_deg", HelixAngle.ToString("F3"));
			w.WriteElementString("ReliefAngle_deg", ReliefAngle.ToString("F3"));
			w.WriteElementString("LeadAngle_deg", LeadAngle.ToString("F3"));
			w.WriteElementString("SideAngle_deg", SideAngle.ToString("F3"));
			w.WriteElementString("BackAngle_deg", BackAngle.ToString("F3"));
			w.WriteElementString("NoseRadius_m", NoseRadius.ToString("F3"));

			w.WriteStartElement("", "FluteAngles", "");
			for (i = 0; i < Flutes; i++)
				w.WriteElementString("Angle_deg", FluteAngles[i].ToString("F3"));
			w.WriteEndElement();

			w.WriteStartElement("", "RunoutDistances", "");
			for (i = 0; i < Flutes; i++)
				w.WriteElementString("Runout_m", Runout[i].ToString("F6"));
			w.WriteEndElement();
				
			w.WriteEndElement();

            // ---------------------------------------------------------
            Thread.CurrentThread.CurrentCulture = OldCulture;
            // ---------------------------------------------------------
		}
	}
}
