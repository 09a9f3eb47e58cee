/*
 * Holds one cutting condition as plain public fields, sets them to defaults on construction, and
 * moves them between instances and the saved XML. Copy takes every field, the Rentero results
 * included, but Compare, FileWrite and FileRead cover only the inputs. A record read back from a
 * file therefore keeps whatever Rentero results the object already had. GetCutAngles turns
 * WidthOfCut and CutType into the cutter's engagement arc for a given diameter. FileWrite and
 * FileRead both swap the thread's culture for one with a dot as decimal separator and put the old
 * one back afterwards, so numbers saved under one locale read back under another.
 */
using System;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// The cutting condition used for the stability calculations, the lobe sweeps and the
	/// Rentero (best/worst cut) search. Saved as "CuttingParameters" in the .dravevex file.
	/// Lengths are in m, angles in degrees.
	/// </summary>
	public class CutParams
	{
		public int SpindleSpeed;			// rpm
		public double ChipLoad;				// m/tooth
		public double WidthOfCut;			// radial, m
		public double DepthOfCut;			// axial, m
		public double LimitDepth;			// m
		/// <summary>
		/// GetCutAngles treats 1, 2 and 3 as up, down and facing; 0, 4 and any other value all give
		/// the full -90 to +90 arc.
		/// </summary>
		public int CutType;					// milling: 0 slot, 1 up (conventional), 2 down (climb), 3 facing, 4 channel
		/// <summary>
		/// Free text written and read as is; Compare matches it by string equality, so null and an
		/// empty string count as different.
		/// </summary>
		public string CutType2;
		public double CutDirection;			// deg
		public int DisplayFeedrate;			// 1: feed shown as feedrate, 0: as chip load
		public double MaxWocPct;			// %
		public double PlungeStepover;		// m
		public double PlungeStartAngle;		// deg
		public double PlungeEndAngle;		// deg

		// Lobe sweeps
		public int DirectionSweepEnable;
		public int DirectionSweepSteps;
		public int WidthSweepEnable;
		public int WidthSweepSteps;

		// Rentero sweep: each enabled range is swept from ...1 to ...2
		public int RenteroSweepSS;
		/// <summary>
		/// The constructor enables only the spindle-speed range, from 1000 to 20000 rpm; the flags
		/// are ints written with ToString and read with Convert.ToInt32.
		/// </summary>
		public double RenteroSweepSS1;		// rpm
		public double RenteroSweepSS2;
		public int RenteroSweepChip;
		public double RenteroSweepChip1;	// m/tooth
		public double RenteroSweepChip2;
		public int RenteroSweepDir;
		public double RenteroSweepDir1;		// deg
		public double RenteroSweepDir2;

		// Rentero results (calculated, not saved)
		public double RenteroUpBestMRR;
		public double RenteroUpBestDepth;
		public double RenteroUpBestWidth;
		public double RenteroUpBestSS;
		public double RenteroUpBestDirection;
		/// <summary>
		/// The worst-case results are arrays while the best-case ones are scalars; Copy clones
		/// these arrays so two CutParams never share them.
		/// </summary>
		public double[] RenteroUpWorstMRR;
		public double[] RenteroUpWorstDepth;
		public double RenteroUpWorstSS;
		public double RenteroUpWorstDirection;
		public double RenteroDownBestMRR;
		public double RenteroDownBestDepth;
		public double RenteroDownBestWidth;
		public double RenteroDownBestSS;
		public double RenteroDownBestDirection;
		public double[] RenteroDownWorstMRR;
		public double[] RenteroDownWorstDepth;
		public double RenteroDownWorstSS;
		public double RenteroDownWorstDirection;

		/// <summary>
		/// Constructor. Set everything to default.
		/// </summary>
		public CutParams()
		{
			// Defaults in SI units: 10000 rpm, 0.1 mm per tooth, 10 mm radial and 1 mm axial, a
			// slot (CutType 0) in direction 0, and a plunge arc from -90 to +90 degrees.
			SpindleSpeed = 10000;
			ChipLoad = 0.0001;
			WidthOfCut = 0.01;
			DepthOfCut = 0.001;
			LimitDepth = 0.1;
			CutType = 0;
			CutType2 = "";
			CutDirection = 0.0;
			DisplayFeedrate = 0;
			MaxWocPct = 100.0;
			PlungeStepover = 0.001;
			PlungeStartAngle = -90.0;
			PlungeEndAngle = 90.0;

			DirectionSweepEnable = 0;
			DirectionSweepSteps = 12;
			WidthSweepEnable = 0;
			WidthSweepSteps = 10;

			// Only the spindle-speed range starts enabled; the chip-load and direction ranges keep
			// their bounds but are off.
			RenteroSweepSS = 1;
			RenteroSweepSS1 = 1000.0;
			RenteroSweepSS2 = 20000.0;
			RenteroSweepChip = 0;
			RenteroSweepChip1 = 0.00005;
			RenteroSweepChip2 = 0.0002;
			RenteroSweepDir = 0;
			RenteroSweepDir1 = 0.0;
			RenteroSweepDir2 = 360.0;
		}

		/// <summary>
		/// Duplicates one structure onto another (the Rentero result arrays are cloned).
		/// </summary>
		public void Copy(CutParams c)
		{
			// Copies field by field rather than sharing the reference, so later edits to either
			// object do not reach the other; c must not be null, or the first read throws
			// NullReferenceException.
			SpindleSpeed = c.SpindleSpeed;
			ChipLoad = c.ChipLoad;
			WidthOfCut = c.WidthOfCut;
			DepthOfCut = c.DepthOfCut;
			LimitDepth = c.LimitDepth;
			CutType = c.CutType;
			CutType2 = c.CutType2;
			CutDirection = c.CutDirection;
			DisplayFeedrate = c.DisplayFeedrate;
			MaxWocPct = c.MaxWocPct;
			PlungeStepover = c.PlungeStepover;
			PlungeStartAngle = c.PlungeStartAngle;
			PlungeEndAngle = c.PlungeEndAngle;

			DirectionSweepEnable = c.DirectionSweepEnable;
			DirectionSweepSteps = c.DirectionSweepSteps;
			WidthSweepEnable = c.WidthSweepEnable;
			WidthSweepSteps = c.WidthSweepSteps;

			RenteroSweepSS = c.RenteroSweepSS;
			RenteroSweepSS1 = c.RenteroSweepSS1;
			RenteroSweepSS2 = c.RenteroSweepSS2;
			RenteroSweepChip = c.RenteroSweepChip;
			RenteroSweepChip1 = c.RenteroSweepChip1;
			RenteroSweepChip2 = c.RenteroSweepChip2;
			RenteroSweepDir = c.RenteroSweepDir;
			RenteroSweepDir1 = c.RenteroSweepDir1;
			RenteroSweepDir2 = c.RenteroSweepDir2;

			RenteroUpBestMRR = c.RenteroUpBestMRR;
			RenteroUpBestDepth = c.RenteroUpBestDepth;
			RenteroUpBestWidth = c.RenteroUpBestWidth;
			RenteroUpBestSS = c.RenteroUpBestSS;
			RenteroUpBestDirection = c.RenteroUpBestDirection;
			// The worst-case arrays go through Clone so each object owns its own array; plain
			// assignment would let a later write to one show up in the other.
			RenteroUpWorstMRR = Clone(c.RenteroUpWorstMRR);
			RenteroUpWorstDepth = Clone(c.RenteroUpWorstDepth);
			RenteroUpWorstSS = c.RenteroUpWorstSS;
			RenteroUpWorstDirection = c.RenteroUpWorstDirection;
			RenteroDownBestMRR = c.RenteroDownBestMRR;
			RenteroDownBestDepth = c.RenteroDownBestDepth;
			RenteroDownBestWidth = c.RenteroDownBestWidth;
			RenteroDownBestSS = c.RenteroDownBestSS;
			RenteroDownBestDirection = c.RenteroDownBestDirection;
			RenteroDownWorstMRR = Clone(c.RenteroDownWorstMRR);
			RenteroDownWorstDepth = Clone(c.RenteroDownWorstDepth);
			RenteroDownWorstSS = c.RenteroDownWorstSS;
			RenteroDownWorstDirection = c.RenteroDownWorstDirection;
		}

		/// <summary>
		/// Null stays null; otherwise Array.Clone gives a new array, and for double elements that
		/// shallow copy is a full copy of the values.
		/// </summary>
		private static double[] Clone(double[] a)
		{
			return a == null ? null : (double[])a.Clone();
		}

		/// <summary>
		/// Compares the saved cutting condition with another one.
		/// </summary>
		/// <returns>3: identical; 0: different.</returns>
		public int Compare(CutParams c)
		{
			// Doubles are compared with exact equality, and the Rentero results are left out; the
			// result is 3 on a full match and 0 on any mismatch, never another value.
			if (SpindleSpeed != c.SpindleSpeed || ChipLoad != c.ChipLoad || WidthOfCut != c.WidthOfCut ||
				DepthOfCut != c.DepthOfCut || LimitDepth != c.LimitDepth || CutType != c.CutType ||
				CutType2 != c.CutType2 || CutDirection != c.CutDirection || DisplayFeedrate != c.DisplayFeedrate ||
				MaxWocPct != c.MaxWocPct || PlungeStepover != c.PlungeStepover ||
				PlungeStartAngle != c.PlungeStartAngle || PlungeEndAngle != c.PlungeEndAngle ||
				DirectionSweepEnable != c.DirectionSweepEnable || DirectionSweepSteps != c.DirectionSweepSteps ||
				WidthSweepEnable != c.WidthSweepEnable || WidthSweepSteps != c.WidthSweepSteps ||
				RenteroSweepSS != c.RenteroSweepSS || RenteroSweepSS1 != c.RenteroSweepSS1 || RenteroSweepSS2 != c.RenteroSweepSS2 ||
				RenteroSweepChip != c.RenteroSweepChip || RenteroSweepChip1 != c.RenteroSweepChip1 || RenteroSweepChip2 != c.RenteroSweepChip2 ||
				RenteroSweepDir != c.RenteroSweepDir || RenteroSweepDir1 != c.RenteroSweepDir1 || RenteroSweepDir2 != c.RenteroSweepDir2)
			{
				return(0);
			}
			return(3);
		}

		/// <summary>
		/// Entry and exit angles of the cutter in degrees, measured from the feed direction's
		/// normal so that a slot runs from -90 to +90, for a cutter of the given diameter and the
		/// radial width of cut. Example: up milling with a width of a quarter diameter gives -90
		/// and -30.
		/// </summary>
		public void GetCutAngles(double Diameter, out double StartAngle, out double EndAngle)
		{
			// ratio is WidthOfCut over Diameter, clamped to 0..1; a Diameter of zero or less
			// leaves it at 1, which makes every cut type a full -90 to +90 arc.
			double ratio = 1.0;
			if (Diameter > 0.0) ratio = Math.Max(0.0, Math.Min(1.0, WidthOfCut / Diameter));
			// partial is the angle of the cut edge, asin(2*ratio-1) in degrees: ratio 0.25 gives
			// asin(-0.5) = -30, ratio 0.5 gives 0 and ratio 1 gives 90.
			double partial = (180.0 / Math.PI) * Math.Asin(2.0 * ratio - 1.0);

			switch (CutType)
			{
				case 1:		// up milling: enters at -90
					StartAngle = -90.0;
					EndAngle = partial;
					break;
				case 2:		// down milling: leaves at +90
					// Down milling mirrors up milling: ratio 0.25 gives partial -30, so the arc
					// runs from 30 to 90 degrees.
					StartAngle = -partial;
					EndAngle = 90.0;
					break;
				case 3:		// facing: centred on the cutter
					// Facing is symmetric about the cutter centre, so half the width over the
					// radius, which equals ratio, gives the edge angle: ratio 0.25 gives about
					// 14.5, so the arc is -14.5 to 14.5.
					EndAngle = (180.0 / Math.PI) * Math.Asin(ratio);
					StartAngle = -EndAngle;
					break;
				default:	// slot and channel cutting: full immersion
					StartAngle = -90.0;
					EndAngle = 90.0;
					break;
			}
		}

		/// <summary>
		/// Saves the cutting condition to a .Net Xml stream writer.
		/// </summary>
		public void FileWrite(XmlTextWriter w)
		{
			// The culture is cloned because a CultureInfo in use may be read-only, while a clone
			// can have its decimal separator changed; the second clone is kept to restore
			// afterwards.
			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			// The ToString calls below format with the thread culture, so setting it here makes
			// every number come out with a dot whatever the user's locale.
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			// Only the inputs are written, not the Rentero results, and FileRead looks for exactly
			// these element names.
			w.WriteStartElement("", "CuttingParameters", "");
			w.WriteElementString("SpindleSpeed_rpm", SpindleSpeed.ToString());
			// The "R" round-trip format writes enough digits for the exact double to be recovered
			// by a round-trip parse.
			w.WriteElementString("ChipLoad_m", ChipLoad.ToString("R"));
			w.WriteElementString("WidthOfCut_m", WidthOfCut.ToString("R"));
			w.WriteElementString("DepthOfCut_m", DepthOfCut.ToString("R"));
			w.WriteElementString("LimitDepth_m", LimitDepth.ToString("R"));
			w.WriteElementString("CutType", CutType.ToString());
			w.WriteElementString("CutType2", CutType2);
			w.WriteElementString("CutDirection_deg", CutDirection.ToString("R"));
			w.WriteElementString("DisplayFeedrate", DisplayFeedrate.ToString());
			w.WriteElementString("MaxWocPct", MaxWocPct.ToString("R"));
			w.WriteElementString("PlungeStepover_m", PlungeStepover.ToString("R"));
			w.WriteElementString("PlungeStartAngle_deg", PlungeStartAngle.ToString("R"));
			w.WriteElementString("PlungeEndAngle_deg", PlungeEndAngle.ToString("R"));
			w.WriteElementString("DirectionSweepEnable", DirectionSweepEnable.ToString());
			w.WriteElementString("DirectionSweepSteps", DirectionSweepSteps.ToString());
			w.WriteElementString("WidthSweepEnable", WidthSweepEnable.ToString());
			w.WriteElementString("WidthSweepSteps", WidthSweepSteps.ToString());
			w.WriteElementString("RenteroSweepSS", RenteroSweepSS.ToString());
			w.WriteElementString("RenteroSweepSS1_rpm", RenteroSweepSS1.ToString("R"));
			w.WriteElementString("RenteroSweepSS2_rpm", RenteroSweepSS2.ToString("R"));
			w.WriteElementString("RenteroSweepChip", RenteroSweepChip.ToString());
			w.WriteElementString("RenteroSweepChip1_m", RenteroSweepChip1.ToString("R"));
			w.WriteElementString("RenteroSweepChip2_m", RenteroSweepChip2.ToString("R"));
			w.WriteElementString("RenteroSweepDir", RenteroSweepDir.ToString());
			w.WriteElementString("RenteroSweepDir1_deg", RenteroSweepDir1.ToString("R"));
			w.WriteElementString("RenteroSweepDir2_deg", RenteroSweepDir2.ToString("R"));
			w.WriteEndElement();

			// Putting the saved culture back leaves the thread as the caller had it.
			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
		}

		/// <summary>
		/// Restores the cutting condition from an Xml node. Unknown tags are skipped.
		/// </summary>
		/// <returns>0: read; -1: wrong node or a value that does not parse.</returns>
		public int FileRead(XmlNode Node)
		{
			// The name test comes before the culture swap, so a wrong node returns -1 without
			// touching the thread's culture or any field.
			if (Node.Name != "CuttingParameters") return(-1);

			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			// Each child is parsed on its own: one that fails sets ret to -1, but the loop goes
			// on, so the other fields are still read and the failed field keeps its earlier value.
			int ret = 0;
			for (XmlNode node = Node.FirstChild; node != null; node = node.NextSibling)
			{
				try
				{
					string v = node.InnerText;
					// Names not listed, including comment and whitespace nodes, match no case and
					// are skipped; elements absent from the file leave their fields as they were,
					// such as the constructor defaults.
					switch (node.Name)
					{
						// Convert.ToInt32 throws on text such as "1.5" or an empty element, and
						// the catch below turns that into ret = -1.
						case "SpindleSpeed_rpm": SpindleSpeed = Convert.ToInt32(v); break;
						case "ChipLoad_m": ChipLoad = ParseXML.GetDouble(v); break;
						case "WidthOfCut_m": WidthOfCut = ParseXML.GetDouble(v); break;
						case "DepthOfCut_m": DepthOfCut = ParseXML.GetDouble(v); break;
						case "LimitDepth_m": LimitDepth = ParseXML.GetDouble(v); break;
						case "CutType": CutType = Convert.ToInt32(v); break;
						case "CutType2": CutType2 = v; break;
						case "CutDirection_deg": CutDirection = ParseXML.GetDouble(v); break;
						case "DisplayFeedrate": DisplayFeedrate = Convert.ToInt32(v); break;
						case "MaxWocPct": MaxWocPct = ParseXML.GetDouble(v); break;
						case "PlungeStepover_m": PlungeStepover = ParseXML.GetDouble(v); break;
						case "PlungeStartAngle_deg": PlungeStartAngle = ParseXML.GetDouble(v); break;
						case "PlungeEndAngle_deg": PlungeEndAngle = ParseXML.GetDouble(v); break;
						case "DirectionSweepEnable": DirectionSweepEnable = Convert.ToInt32(v); break;
						case "DirectionSweepSteps": DirectionSweepSteps = Convert.ToInt32(v); break;
						case "WidthSweepEnable": WidthSweepEnable = Convert.ToInt32(v); break;
						case "WidthSweepSteps": WidthSweepSteps = Convert.ToInt32(v); break;
						case "RenteroSweepSS": RenteroSweepSS = Convert.ToInt32(v); break;
						case "RenteroSweepSS1_rpm": RenteroSweepSS1 = ParseXML.GetDouble(v); break;
						case "RenteroSweepSS2_rpm": RenteroSweepSS2 = ParseXML.GetDouble(v); break;
						case "RenteroSweepChip": RenteroSweepChip = Convert.ToInt32(v); break;
						case "RenteroSweepChip1_m": RenteroSweepChip1 = ParseXML.GetDouble(v); break;
						case "RenteroSweepChip2_m": RenteroSweepChip2 = ParseXML.GetDouble(v); break;
						case "RenteroSweepDir": RenteroSweepDir = Convert.ToInt32(v); break;
						case "RenteroSweepDir1_deg": RenteroSweepDir1 = ParseXML.GetDouble(v); break;
						case "RenteroSweepDir2_deg": RenteroSweepDir2 = ParseXML.GetDouble(v); break;
					}
				}
				catch
				{
					ret = -1;
				}
			}
			// The culture is restored before returning whatever ret became.
			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
			return(ret);
		}
	}
}
