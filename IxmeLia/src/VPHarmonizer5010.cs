/*
 * Machine records for a machining program: MachineParams holds one machine's identity, speed, feed
 * and spindle limits, works out the torque available at a given speed, compares two records, and
 * reads and writes itself as a MachineParameters XML element. MachineDatabase keeps the records in
 * an array, which is rebuilt on each add or delete, sorted by name, matched against a new record
 * or a search record, imported from a tab-delimited table, and saved to or loaded from one XML
 * file. DlgMachineSameName offers a choice when a name clashes. The caller sets OldName and
 * NewName before showing the dialog and reads Result after it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Threading;
using IxmeLia;
using System.Media;


namespace IxmeLia
{
	public class MachineParams
	{
		public string Name;				// Machine Name
		public int Type;
		public int MinSpeed;
		public int MaxSpeed;
		public double MaxLinFeed;		// Linear feed force/speed (N or m/min)
		public double MaxLinAccel;		// Linear feed acceleration (m/min/min)
		public double MaxRotFeed;		// Rotational feed force/speed (N or deg/min)
		public double MaxRotAccel;		// Rotational feed acceleration (deg/min/min)
		public double FrontBearing;		// Spindle bearing composite libarary constant assuming length=1
		public double BearingSpan;		// Distance between roller bearings on machine
		public double MaxMoment;			// Max allowable moment on front bearings
		public string Interface;
		/// <summary>
		/// Paired with TorqueValue by index. Rows whose speed is zero or less are skipped by
		/// CalculateTorque. Both arrays are null when the machine has no torque table.
		/// </summary>
		public int[] TorqueSpeed;		// Speeds corresponding to Torque limits
		public double[] TorqueValue;	// Torque vs. Speed values (Nm)

		public string Model { get { return Name; } set { Name = value; } }	// The machine name, as the newer code calls it
		public string Manufacturer;
		public string CustName;			// The customer's name for the machine
		public string SerialNumber;
		public string Vintage;
		public string MachType;
		public string RateUnits;
		public double Rate;				// Machine rate, in RateUnits
		public double Power;			// Spindle power (W)
		public double TorqueMax;		// Spindle torque limit (Nm)
		public double Bandwidth;		// Spindle speed bandwidth (Hz)
		public double Inertia;			// Spindle inertia (kg m^2)

		/// <summary>
		/// Clear and ClearForSearch both start from these defaults by copying a fresh instance.
		/// </summary>
		public MachineParams()
		{
			Name = "Default Machine";
			Type = 0;				//0=Mill, 1=Drill
			MinSpeed = 1000;
			MaxSpeed = 30000;
			MaxLinFeed = 0.0;
			MaxLinAccel = 0.0;
			MaxRotFeed = 0.0;
			MaxRotAccel = 0.0;
			FrontBearing = 0.5;
			BearingSpan = 1.0;
			MaxMoment = 5.0;
			Interface = "";
			TorqueSpeed = null;
			TorqueValue = null;
			Manufacturer = "";
			CustName = "";
			SerialNumber = "";
			Vintage = "";
			MachType = "";
			RateUnits = "";
			Rate = 0.0;
			Power = 0.0;
			TorqueMax = 0.0;
			Bandwidth = 0.0;
			Inertia = 0.0;
		}
		public void Clear()
		{
			Copy( new MachineParams());
		}
		/// <summary>
		/// Empties every field, so that the record matches any machine in CompareSearch. Empty
		/// text and negative numbers are not part of the search.
		/// </summary>
		public void ClearForSearch()
		{
			Copy( new MachineParams());
			Name = "";
			Type = MinSpeed = MaxSpeed = -1;
			MaxLinFeed = MaxLinAccel = MaxRotFeed = MaxRotAccel = -1.0;
			FrontBearing = BearingSpan = MaxMoment = -1.0;
			Rate = Power = TorqueMax = Bandwidth = Inertia = -1.0;
		}
		/// <summary>
		/// Turns the -1 markers set by ClearForSearch, or any other negative number, into 0. The
		/// text fields and the torque table are left as they are.
		/// </summary>
		public void ClearNegativeValues()
		{
			Type = Math.Max( Type, 0);
			MinSpeed = Math.Max( MinSpeed, 0);
			MaxSpeed = Math.Max( MaxSpeed, 0);
			MaxLinFeed = Math.Max( MaxLinFeed, 0.0);
			MaxLinAccel = Math.Max( MaxLinAccel, 0.0);
			MaxRotFeed = Math.Max( MaxRotFeed, 0.0);
			MaxRotAccel = Math.Max( MaxRotAccel, 0.0);
			FrontBearing = Math.Max( FrontBearing, 0.0);
			BearingSpan = Math.Max( BearingSpan, 0.0);
			MaxMoment = Math.Max( MaxMoment, 0.0);
			Rate = Math.Max( Rate, 0.0);
			Power = Math.Max( Power, 0.0);
			TorqueMax = Math.Max( TorqueMax, 0.0);
			Bandwidth = Math.Max( Bandwidth, 0.0);
			Inertia = Math.Max( Inertia, 0.0);
		}
		/// <summary>
		/// This record is the search: 3 when every field that is set here matches obj, else 0.
		/// </summary>
		public int CompareSearch( Object obj)
		{
			// Throws InvalidCastException when obj is some other non-null type.
			MachineParams M = (MachineParams) obj;
			if( !DatabaseFunctions.SearchText( Name, M.Name) || !DatabaseFunctions.SearchText( Manufacturer, M.Manufacturer) ||
				!DatabaseFunctions.SearchText( CustName, M.CustName) || !DatabaseFunctions.SearchText( SerialNumber, M.SerialNumber) ||
				!DatabaseFunctions.SearchText( Vintage, M.Vintage) || !DatabaseFunctions.SearchText( MachType, M.MachType) ||
				!DatabaseFunctions.SearchText( Interface, M.Interface) || !DatabaseFunctions.SearchText( RateUnits, M.RateUnits))
				return 0;
			// A negative Type in the search record means any type.
			if( Type >= 0 && Type != M.Type)
				return 0;
			// The two arrays must keep the same field order, because they are compared element by
			// element. The torque table is not searched.
			double[] Values = { MinSpeed, MaxSpeed, MaxLinFeed, MaxLinAccel, MaxRotFeed, MaxRotAccel, FrontBearing, BearingSpan, MaxMoment, Rate, Power, TorqueMax, Bandwidth, Inertia};
			double[] ValuesCmp = { M.MinSpeed, M.MaxSpeed, M.MaxLinFeed, M.MaxLinAccel, M.MaxRotFeed, M.MaxRotAccel, M.FrontBearing, M.BearingSpan, M.MaxMoment, M.Rate, M.Power, M.TorqueMax, M.Bandwidth, M.Inertia};
			for( int I=0; I<Values.Length; I++)
				if( !DatabaseFunctions.SearchNumber( Values[I], ValuesCmp[I]))
					return 0;
			return 3;
		}
		// The manufacturer (unless the model already begins with it), the model and the customer's name.
		public string LongName()
		{
			// With Manufacturer "M", Model "M 500" and CustName "Cell 2", the result is "M 500
			// [Cell 2]", because the model already starts with "M".
			string Long = Model;
			if( Manufacturer.Length > 0 && !Long.StartsWith( Manufacturer))
				Long = Manufacturer + " " + Long;
			if( CustName.Length > 0)
				Long += " [" + CustName + "]";
			return Long;
		}
		/// <summary>
		/// Spindle torque (Nm) available at Speed (rpm): the torque table interpolated between its
		/// points (rows with a zero speed are unused) and held flat beyond its ends, else
		/// TorqueMax, and no more than Power allows at that speed. 0 when nothing is known.
		/// </summary>
		public double CalculateTorque( double Speed)
		{
			int I;
			// This is the fallback when the table is null or has no usable rows. The power limit
			// below can still lower it.
			double Torque = TorqueMax;
			double LoSpeed = -1.0, LoTorque = 0.0, HiSpeed = -1.0, HiTorque = 0.0;
			if( TorqueSpeed != null && TorqueValue != null)
				for( I=0; I<TorqueSpeed.Length && I<TorqueValue.Length; I++)
				{
					if( TorqueSpeed[I] <= 0)
						continue;
					// LoSpeed ends as the highest table speed at or below Speed, and HiSpeed as
					// the lowest at or above it. An exact hit sets both to the same row.
					if( TorqueSpeed[I] <= Speed && TorqueSpeed[I] > LoSpeed)
					{
						LoSpeed = TorqueSpeed[I];
						LoTorque = TorqueValue[I];
					}
					if( TorqueSpeed[I] >= Speed && (HiSpeed < 0.0 || TorqueSpeed[I] < HiSpeed))
					{
						HiSpeed = TorqueSpeed[I];
						HiTorque = TorqueValue[I];
					}
				}
			// With speeds {1000, 5000}, torques {20, 10} and Speed 3000, the result is 20 + (10 -
			// 20) * 2000 / 4000 = 15. Below 1000 only Hi is found, so the result is 20. Above 5000
			// only Lo is found, so the result is 10.
			if( LoSpeed >= 0.0 && HiSpeed >= 0.0)
				Torque = (HiSpeed == LoSpeed) ? LoTorque : LoTorque + (HiTorque - LoTorque) * (Speed - LoSpeed) / (HiSpeed - LoSpeed);
			else if( LoSpeed >= 0.0)
				Torque = LoTorque;
			else if( HiSpeed >= 0.0)
				Torque = HiTorque;
			if( Power > 0.0 && Speed > 0.0)
			{
				// Converts rpm to rad/s before dividing. For example, 3000 W at 3000 rpm is 3000 /
				// 314.16 = 9.55 Nm, which would cap the 15 Nm above.
				double PowerTorque = Power / (Speed * 2.0 * Math.PI / 60.0);
				// When no torque is known (0 or less), the power-derived torque is used as it
				// stands.
				if( Torque <= 0.0 || PowerTorque < Torque)
					Torque = PowerTorque;
			}
			return Torque;
		}
		/// <summary>
		/// Copies every field. The torque arrays become new arrays, so a later edit to one record's
		/// table does not reach the other record.
		/// </summary>
		public void Copy( MachineParams M)
		{
			Name = M.Name;
			Type = M.Type;
			MinSpeed = M.MinSpeed;
			MaxSpeed = M.MaxSpeed;
			MaxLinFeed = M.MaxLinFeed;
			MaxLinAccel = M.MaxLinAccel;
			MaxRotFeed = M.MaxRotFeed;
			MaxRotAccel = M.MaxRotAccel;
			FrontBearing = M.FrontBearing;
			BearingSpan = M.BearingSpan;
			MaxMoment = M.MaxMoment;
			Interface = M.Interface;
			Manufacturer = M.Manufacturer;
			CustName = M.CustName;
			SerialNumber = M.SerialNumber;
			Vintage = M.Vintage;
			MachType = M.MachType;
			RateUnits = M.RateUnits;
			Rate = M.Rate;
			Power = M.Power;
			TorqueMax = M.TorqueMax;
			Bandwidth = M.Bandwidth;
			Inertia = M.Inertia;
			// Copy the speed vs. torque arrays
			if( M.TorqueSpeed == null)
				TorqueSpeed = null;
			else
			{
				TorqueSpeed = new int[M.TorqueSpeed.Length];
				for( int I=0; I<M.TorqueSpeed.Length; I++)
					TorqueSpeed[I] = M.TorqueSpeed[I];
			}
			if( M.TorqueValue == null)
				TorqueValue = null;
			else
			{
				TorqueValue = new double[M.TorqueValue.Length];
				for( int I=0; I<M.TorqueValue.Length; I++)
					TorqueValue[I] = M.TorqueValue[I];
			}

		}
		public override bool Equals( Object obj)
		{
			// Exact match when returning a value of 3
			if( Compare( obj) == 3)
				return true;
			else
				return false;
		}
		public override int GetHashCode()		// Interface when overriding Equal function.  Not used.
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Uses one pass that sets two flags, one for the name and one for everything else, then
		/// combines them into the code.
		/// </summary>
		public int Compare( Object obj)				// 3= EXACT MATCH, 2 = only name is different, 1 = everything else is different but name, 0 = no match.
		{
			int I;
			int MatchName=1, MatchRest=1;
			MachineParams Other = (MachineParams) obj;
			// Add limit tolerance when comparing.  +-0.000001%
			double Less = 0.999999;
			// Doubles match within a relative band. For example, MaxMoment 5.0 accepts 4.999995 to
			// 5.000005, but a stored 0 accepts only exactly 0. The integer and text fields must be
			// equal.
			double Greater = 1.000001;

			if( Other.Name != Name)
				MatchName = 0;
			if( Other.Type != Type)
				MatchRest = 0;
			if( Other.MinSpeed != MinSpeed)
				MatchRest = 0;
			if( Other.MaxSpeed != MaxSpeed)
				MatchRest = 0;
			if( Other.MaxLinFeed < MaxLinFeed * Less || Other.MaxLinFeed > MaxLinFeed * Greater)
				MatchRest = 0;
			if( Other.MaxLinAccel < MaxLinAccel * Less || Other.MaxLinAccel > MaxLinAccel * Greater)
				MatchRest = 0;
			if( Other.MaxRotFeed < MaxRotFeed * Less || Other.MaxRotFeed > MaxRotFeed * Greater)
				MatchRest = 0;
			if( Other.MaxRotAccel < MaxRotAccel * Less || Other.MaxRotAccel > MaxRotAccel * Greater)
				MatchRest = 0;
			if( Other.FrontBearing < FrontBearing * Less || Other.FrontBearing > FrontBearing * Greater)
				MatchRest = 0;
			if( Other.BearingSpan < BearingSpan * Less || Other.BearingSpan > BearingSpan * Greater)
				MatchRest = 0;
			if( Other.MaxMoment < MaxMoment * Less || Other.MaxMoment > MaxMoment * Greater)
				MatchRest = 0;
			if( Other.Interface != Interface)
				MatchRest = 0;
			if( Other.Manufacturer != Manufacturer || Other.CustName != CustName || Other.SerialNumber != SerialNumber ||
				Other.Vintage != Vintage || Other.MachType != MachType || Other.RateUnits != RateUnits)
				MatchRest = 0;
			if( Other.Rate < Rate * Less || Other.Rate > Rate * Greater)
				MatchRest = 0;
			if( Other.Power < Power * Less || Other.Power > Power * Greater)
				MatchRest = 0;
			if( Other.TorqueMax < TorqueMax * Less || Other.TorqueMax > TorqueMax * Greater)
				MatchRest = 0;
			if( Other.Bandwidth < Bandwidth * Less || Other.Bandwidth > Bandwidth * Greater)
				MatchRest = 0;
			if( Other.Inertia < Inertia * Less || Other.Inertia > Inertia * Greater)
				MatchRest = 0;
			// Tables match only when both are null, or when they have the same length with equal
			// speeds and torques inside the band, row by row.
			if( Other.TorqueSpeed == null)
			{
				if( TorqueSpeed != null)
					MatchRest = 0;
			}
			else if( TorqueSpeed == null)
				MatchRest = 0;
			else if( Other.TorqueSpeed.Length != TorqueSpeed.Length)
				MatchRest = 0;
			else
				for( I=0; I<Other.TorqueSpeed.Length; I++)
				{
					if( Other.TorqueSpeed[I] != TorqueSpeed[I])
						MatchRest = 0;
					if( Other.TorqueValue[I] < TorqueValue[I] * Less || Other.TorqueValue[I] > TorqueValue[I] * Greater)
						MatchRest = 0;
				}

			// For example, the same values under another Name give MatchName 0 and MatchRest 1, so
			// the result is 2.
			if( MatchName == 1 && MatchRest == 1)
				return 3;
			if( MatchName == 0 && MatchRest == 1)
				return 2;
			if( MatchName == 1 && MatchRest == 0)
				return 1;
			return 0;
		}
	
		/// <summary>
		/// Returns -1 when the node is not MachineParameters or any value fails to parse. Fields
		/// read before a failure stay set, and the rest keep their earlier values.
		/// </summary>
		public int FileRead( XmlNode Node) // Get the saved values from file
		{
			// Node should be named "MachineParameters"

			if( Node.Name != "MachineParameters")
				return -1;

			int I;
			XmlNode XmlN;
			string[]Items;
			CultureInfo ci = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo ciold = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			ci.NumberFormat.NumberDecimalSeparator = ".";
			// Forces "." as the decimal separator on this thread, so that numbers written by
			// FileWrite parse the same way under any culture. The old culture is put back on both
			// the success path and the error path.
			Thread.CurrentThread.CurrentCulture = ci;
			try
			{
				for( XmlN = Node.FirstChild; XmlN != null; XmlN = XmlN.NextSibling)
				{
					switch( XmlN.Name)
					{
						case "Name":
							Name = XmlN.InnerText;
							break;
						case "Type":
							Type = Convert.ToInt32( XmlN.InnerXml);
							break;
						case "SpeedMin_rpm":
							MinSpeed = Convert.ToInt32( XmlN.InnerXml);
							break;
						case "SpeedMax_rpm":
							MaxSpeed = Convert.ToInt32( XmlN.InnerXml);
							break;
						// Both spellings of the speed elements are accepted, but FileWrite writes
						// only the SpeedMin_rpm and SpeedMax_rpm form. Unknown elements fall
						// through to default and are ignored.
						case "MinSpeed_rpm":
							MinSpeed = Convert.ToInt32( XmlN.InnerXml);
							break;
						case "MaxSpeed_rpm":
							MaxSpeed = Convert.ToInt32( XmlN.InnerXml);
							break;
						case "MaxLinFeed_mpers":
							MaxLinFeed = Convert.ToDouble( XmlN.InnerXml);
							break;
						case "MaxLinAccel_mpers2":
							MaxLinAccel = Convert.ToDouble( XmlN.InnerXml);
							break;
						case "MaxRotFeed_degpers":
							MaxRotFeed = Convert.ToDouble( XmlN.InnerXml);
							break;
						case "MaxRotAccel_degpers2":
							MaxRotAccel = Convert.ToDouble( XmlN.InnerXml);
							break;
						case "FrontBearing_m":
							FrontBearing = Convert.ToDouble( XmlN.InnerXml);
							break;
						case "BearingSpan_m":
							BearingSpan = Convert.ToDouble( XmlN.InnerXml);
							break;
						case "MaxMoment_N-m":
							MaxMoment = Convert.ToDouble( XmlN.InnerXml);
							break;
						case "Interface":
							Interface = XmlN.InnerText;
							break;
						case "Manufacturer":
							Manufacturer = XmlN.InnerText;
							break;
						case "CustName":
							CustName = XmlN.InnerText;
							break;
						case "SerialNumber":
							SerialNumber = XmlN.InnerText;
							break;
						case "Vintage":
							Vintage = XmlN.InnerText;
							break;
						case "MachType":
							MachType = XmlN.InnerText;
							break;
						case "Rate":
							Rate = Convert.ToDouble( XmlN.InnerXml);
							break;
						case "RateUnits":
							RateUnits = XmlN.InnerText;
							break;
						case "Power_W":
							Power = Convert.ToDouble( XmlN.InnerXml);
							break;
						case "TorqueMax_N-m":
							TorqueMax = Convert.ToDouble( XmlN.InnerXml);
							break;
						case "Bandwidth_Hz":
							Bandwidth = Convert.ToDouble( XmlN.InnerXml);
							break;
						case "Inertia_kg-m2":
							Inertia = Convert.ToDouble( XmlN.InnerXml);
							break;
						case "TorqueLimits":
							if( XmlN.ChildNodes == null)
							{
								TorqueSpeed = null;
								TorqueValue = null;
							}
							else
							{
								// One row is made for each child node. A child with another name
								// leaves its row at speed 0, which CalculateTorque skips.
								TorqueSpeed = new int[XmlN.ChildNodes.Count];
								TorqueValue = new double[XmlN.ChildNodes.Count];
								XmlNode XmlN2 = XmlN.FirstChild;
								for( I=0; I<XmlN.ChildNodes.Count; I++)
								{
									if( XmlN2.Name == "Speed_and_Torque_N-m")
									{
										// Each row is "speed torque" separated by a single space,
										// for example "3000 12.500000". A missing second item
										// throws and makes the read return -1.
										Items = XmlN2.InnerXml.Split(' ');
										TorqueSpeed[I] = Convert.ToInt32( Items[0]);
										TorqueValue[I] = Convert.ToDouble( Items[1]);
									}
									XmlN2 = XmlN2.NextSibling;
								}
							}
							break;
						default:
							break;
					}
				}
			}
			catch
			{
				Thread.CurrentThread.CurrentCulture = ciold;
				return -1;
			}
			Thread.CurrentThread.CurrentCulture = ciold;
			return 0;
		}
		/// <summary>
		/// Writes one MachineParameters element under the "." decimal separator. The element and
		/// format choices mirror what FileRead expects.
		/// </summary>
		public void FileWrite( XmlTextWriter w)
		{
			int I;
			CultureInfo ci = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo ciold = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			ci.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = ci;

			w.WriteStartElement( "","MachineParameters","");
			w.WriteElementString( "Name", Name);
			w.WriteElementString( "Type", Type.ToString());
			w.WriteElementString( "SpeedMin_rpm", MinSpeed.ToString());
			w.WriteElementString( "SpeedMax_rpm", MaxSpeed.ToString());
			w.WriteElementString( "MaxLinFeed_mpers", MaxLinFeed.ToString());
			w.WriteElementString( "MaxLinAccel_mpers2", MaxLinAccel.ToString());
			w.WriteElementString( "MaxRotFeed_degpers", MaxRotFeed.ToString());
			w.WriteElementString( "MaxRotAccel_degpers2", MaxRotAccel.ToString());
			w.WriteElementString( "FrontBearing_m", FrontBearing.ToString("F8"));
			w.WriteElementString( "BearingSpan_m", BearingSpan.ToString("F8"));
			w.WriteElementString( "MaxMoment_N-m", MaxMoment.ToString("F8"));
			w.WriteElementString( "Interface", Interface);
			w.WriteElementString( "Manufacturer", Manufacturer);
			w.WriteElementString( "CustName", CustName);
			w.WriteElementString( "SerialNumber", SerialNumber);
			w.WriteElementString( "Vintage", Vintage);
			w.WriteElementString( "MachType", MachType);
			w.WriteElementString( "Rate", Rate.ToString("F6"));
			w.WriteElementString( "RateUnits", RateUnits);
			w.WriteElementString( "Power_W", Power.ToString("F3"));
			w.WriteElementString( "TorqueMax_N-m", TorqueMax.ToString("F6"));
			w.WriteElementString( "Bandwidth_Hz", Bandwidth.ToString("F6"));
			w.WriteElementString( "Inertia_kg-m2", Inertia.ToString("F8"));
			// The TorqueLimits element is omitted for a null table, so reading the file back
			// leaves the reader's own table unchanged.
			if( TorqueSpeed != null)
			{
				w.WriteStartElement( "","TorqueLimits","");
				for( I=0; I<TorqueSpeed.Length; I++)
					w.WriteElementString( "Speed_and_Torque_N-m", TorqueSpeed[I].ToString() + " " + TorqueValue[I].ToString("F6"));
				w.WriteEndElement();
			}
			w.WriteEndElement();
			Thread.CurrentThread.CurrentCulture = ciold;
		}
	}

	public class MachineDatabase
	{
		public string FileName;
		/// <summary>
		/// Null when the database is empty. Add, Delete and Load switch between null and an array,
		/// and every loop checks for null first.
		/// </summary>
		public MachineParams[] DB;

		// Compare results, as the callers name them: UNIQUE no match, SAME_NAME_SAME_STR the
		// same name with other values, SAME_NAME_DIFF_STR the same values under another name,
		// IDENTICAL both.
		public const int UNIQUE = 0;
		public const int SAME_NAME_SAME_STR = 1;
		public const int SAME_NAME_DIFF_STR = 2;
		public const int IDENTICAL = 3;

		// Field, display name, XML name, format, (unused), listed by "Common" in the export.
		public static string[,] Mapping = new string[,] {
			{ "Name", "Model", "Name", "", "", "Y"},
			{ "Manufacturer", "Manufacturer", "Manufacturer", "", "", "Y"},
			{ "CustName", "Customer Name", "CustName", "", "", "Y"},
			{ "SerialNumber", "Serial Number", "SerialNumber", "", "", ""},
			{ "Vintage", "Vintage", "Vintage", "", "", ""},
			{ "MachType", "Machine Type", "MachType", "", "", "Y"},
			{ "Interface", "Spindle Interface", "Interface", "", "", "Y"},
			{ "Type", "Type", "Type", "", "", ""},
			{ "MinSpeed", "Minimum Speed (rpm)", "SpeedMin_rpm", "", "", "Y"},
			{ "MaxSpeed", "Maximum Speed (rpm)", "SpeedMax_rpm", "", "", "Y"},
			{ "Power", "Power (W)", "Power_W", "F3", "", "Y"},
			{ "TorqueMax", "Maximum Torque (Nm)", "TorqueMax_N-m", "F6", "", "Y"},
			{ "Bandwidth", "Speed Bandwidth (Hz)", "Bandwidth_Hz", "F6", "", ""},
			{ "Inertia", "Spindle Inertia (kg m2)", "Inertia_kg-m2", "F8", "", ""},
			{ "Rate", "Rate", "Rate", "F6", "", ""},
			{ "RateUnits", "Rate Units", "RateUnits", "", "", ""},
			{ "MaxLinFeed", "Maximum Linear Feed (m/s)", "MaxLinFeed_mpers", "F6", "", ""},
			{ "MaxLinAccel", "Maximum Linear Acceleration (m/s2)", "MaxLinAccel_mpers2", "F6", "", ""},
			{ "MaxRotFeed", "Maximum Rotary Feed (deg/s)", "MaxRotFeed_degpers", "F6", "", ""},
			{ "MaxRotAccel", "Maximum Rotary Acceleration (deg/s2)", "MaxRotAccel_degpers2", "F6", "", ""},
			{ "FrontBearing", "Front Bearing (m)", "FrontBearing_m", "F8", "", ""},
			{ "BearingSpan", "Bearing Span (m)", "BearingSpan_m", "F8", "", ""},
			{ "MaxMoment", "Maximum Moment (Nm)", "MaxMoment_N-m", "F8", "", ""}
		};

		// The number of entries that match the search record.
		public int CompareSearch( MachineParams Search)
		{
			int Count = 0;
			if( DB != null)
				for( int I=0; I<DB.Length; I++)
					if( Search.CompareSearch( DB[I]) == 3)
						Count++;
			return Count;
		}
		// The database index of the Row-th entry that matches the search record, or -1.
		public int IndexFromSearch( MachineParams Search, int Row)
		{
			if( DB != null && Row >= 0)
				for( int I=0; I<DB.Length; I++)
					if( Search.CompareSearch( DB[I]) == 3)
					{
						if( Row == 0)
							return I;
						Row--;
					}
			return -1;
		}
		// Add the machines of a tab-delimited table (see DatabaseFunctions.ReadTabDelimited).
		// Returns 0, or -1 when the file can't be read.
		public int ImportTabDelimited( string File, string Manufacturer, Control Status)
		{
			object[] Items = DatabaseFunctions.ReadTabDelimited( File, Manufacturer, typeof( MachineParams), Mapping, Status, null);
			if( Items == null)
				return -1;
			for( int I=0; I<Items.Length; I++)
				Add( (MachineParams) Items[I]);
			Sort();
			return 0;
		}

		/// <summary>
		/// Returns the highest Compare code over all entries, with Entry set to the first entry
		/// that reaches it. The result is 0 with Entry -1 when nothing matches or the database is
		/// empty.
		/// </summary>
		public int Compare( MachineParams Cmp, out int Entry)
		{
			int I;
			int Result = 0;
			Entry = -1;
			if( DB != null)
			{
				for( I=0; I<DB.Length; I++)
					if( DB[I].Compare( Cmp) > Result)
					{
						// Compare is run a second time here only when an entry improves on the
						// best code found so far.
						Result = DB[I].Compare( Cmp);
						Entry = I;
					}
			}
			return Result;
		}
		/// <summary>
		/// Stores a copy of NewMachine, so later changes to the caller's object do not touch the
		/// database. The array grows by one on each call, and the new entry goes last.
		/// </summary>
		public void Add( MachineParams NewMachine)
		{
			if( DB == null)
			{
				DB = new MachineParams[1];
				DB[0] = new MachineParams();
				DB[0].Copy( NewMachine);
				return;
			}
			int I;
			MachineParams[] TempDB = new MachineParams[ DB.Length];
			for( I=0; I<DB.Length; I++)
				TempDB[I] = DB[I];

			DB = new MachineParams[ DB.Length+1];

			for( I=0; I<TempDB.Length; I++)
				DB[I] = TempDB[I];
			DB[DB.Length-1] = new MachineParams();
			DB[DB.Length-1].Copy( NewMachine);

		}
		/// <summary>
		/// Entries after Index move down by one. When only one entry is left, the database becomes
		/// null whatever Index is.
		/// </summary>
		public void Delete( int Index)
		{
			if( DB == null)
				return;
			if( DB.Length == 1)
			{
				DB = null;
				return;
			}
			int I;

			MachineParams[] TempDB = new MachineParams[ DB.Length];
			for( I=0; I<DB.Length; I++)
				TempDB[I] = DB[I];

			DB = new MachineParams[ DB.Length-1];

			for( I=0; I<Index; I++)
				DB[I] = TempDB[I];
			for( I=Index; I<DB.Length; I++)
				DB[I] = TempDB[I+1];
		}
		/// <summary>
		/// Makes DB.Length passes of adjacent swaps using culture-aware string.Compare on Name.
		/// </summary>
		public void Sort()
		{
			// Bubble Sort on Name
			int I,J;
			MachineParams Temp = new MachineParams();
			if( DB != null)
				for( I=0; I<DB.Length; I++)
					for( J=0; J<DB.Length-1; J++)
						if( string.Compare( DB[J].Name, DB[J+1].Name) > 0)
						{
							// Swaps contents through Copy rather than swapping references. The
							// objects stay at their array positions, so a reference held to DB[J]
							// sees different data after sorting.
							Temp.Copy( DB[J]);
							DB[J].Copy( DB[J+1]);
							DB[J+1].Copy( Temp);
						}
		}
		/// <summary>
		/// Returns -1 when the user declines to overwrite or when the directory or file can't be
		/// created, and 0 after the file is written.
		/// </summary>
		public int Save( bool AskToOverwrite)
		{
			if( AskToOverwrite && File.Exists( FileName))
			{
				const DialogResult Ok = DialogResult.Yes;
				if( MessageBox.Show( "Do you want to overwrite this file: " + FileName, "The Machine Database already exists.", MessageBoxButtons.YesNo) != Ok)
				{
					return -1;
				}
			}
			int I;
			XmlTextWriter w;
			string PathName = Path.GetDirectoryName( FileName);
			try{ if( !Directory.Exists( PathName)) Directory.CreateDirectory( PathName);}
			catch
			{ 
				MessageBox.Show( "Unable to create directory: " + PathName, "Error Saving Machine Database", MessageBoxButtons.OK);
				return -1;
			}
			try{
				// The file is written as UTF-16 (Encoding.Unicode) and replaces any existing file.
				w = new XmlTextWriter( FileName, Encoding.Unicode);
				}
			catch
			{
				MessageBox.Show( "Unable to write to file: " + FileName, "Error Saving Machine Database", MessageBoxButtons.OK);
				return -1;
			}
			w.Formatting = Formatting.Indented;
			w.Namespaces = false;
			w.WriteStartDocument();
			// Root element that Load looks for, holding one MachineParameters child per entry in
			// array order.
			w.WriteStartElement( "","IxmeLiaMachineDB","");
				if( DB != null)
					for( I=0; I<DB.Length; I++)
						DB[I].FileWrite( w);
			w.WriteEndElement();
			w.Flush();
			w.Close();

			return 0;
		}
		public int Load( string File)
		{
			// FileName is set even when the file is missing, so a later Save writes to this path.
			FileName = File;
			if( !System.IO.File.Exists( FileName)) // Open the file if it exists
				return -1;

			int I;
			XmlDocument xdoc = new XmlDocument();
			// No external resources, such as a DTD, are fetched while the file is parsed.
			xdoc.XmlResolver = null;
			xdoc.Load( FileName);
			XmlNodeList Nodes = xdoc.GetElementsByTagName( "IxmeLiaMachineDB");
			if( Nodes != null)
			{
				// Every MachineParameters element in the document becomes an entry, in document
				// order, and replaces the whole previous array.
				Nodes = xdoc.GetElementsByTagName( "MachineParameters");
				if( Nodes == null)
					DB = null;
				else
					DB = new MachineParams[Nodes.Count];
					
				for( I=0; I<Nodes.Count; I++)
				{
					DB[I] = new MachineParams();
					// The FileRead result is not checked, so an element that fails to parse still
					// adds an entry holding whatever was read plus defaults.
					DB[I].FileRead( Nodes[I]);
				}
			}
			return 0;
		}
	}

	public class DlgMachineSameName : System.Windows.Forms.Form
	{
		// Result values: add the new one as well, overwrite the stored one, or keep the stored one.
		public const int OK_RENAME_NEW = 1;
		public const int OK_MODIFY_OLD = 2;
		public const int OK_CANCEL = 3;

		public string OldName;
		public string NewName;
		public MachineDatabase MachineDB;

		/// <summary>
		/// Stays -1 when the dialog is closed with Cancel or the window's close box. Each of the
		/// other buttons sets its own value and closes.
		/// </summary>
		public int Result=-1;
		private System.Windows.Forms.Button bnAdd;
		private System.Windows.Forms.Button bnRename;
		private System.Windows.Forms.Button bnSwitch;
		private System.Windows.Forms.Button button1;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label label2;
		private System.ComponentModel.Container components = null;

		public DlgMachineSameName()
		{
			InitializeComponent();

		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout with three choice buttons, each with a label beside it, and a Cancel
		/// button whose DialogResult closes the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.bnAdd = new System.Windows.Forms.Button();
			this.bnRename = new System.Windows.Forms.Button();
			this.bnSwitch = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// bnAdd
			// 
			this.bnAdd.Location = new System.Drawing.Point(16, 24);
			this.bnAdd.Name = "bnAdd";
			this.bnAdd.Size = new System.Drawing.Size(88, 24);
			this.bnAdd.TabIndex = 0;
			this.bnAdd.Text = "Add";
			this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
			// 
			// bnRename
			// 
			this.bnRename.Location = new System.Drawing.Point(16, 88);
			this.bnRename.Name = "bnRename";
			this.bnRename.Size = new System.Drawing.Size(88, 24);
			this.bnRename.TabIndex = 2;
			this.bnRename.Text = "Rename";
			this.bnRename.Click += new System.EventHandler(this.bnRename_Click);
			// 
			// bnSwitch
			// 
			this.bnSwitch.Location = new System.Drawing.Point(16, 56);
			this.bnSwitch.Name = "bnSwitch";
			this.bnSwitch.Size = new System.Drawing.Size(88, 24);
			this.bnSwitch.TabIndex = 1;
			this.bnSwitch.Text = "Switch";
			this.bnSwitch.Click += new System.EventHandler(this.bnSwitch_Click);
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(232, 128);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(88, 24);
			this.button1.TabIndex = 3;
			this.button1.Text = "Cancel";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(112, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(416, 24);
			this.label1.TabIndex = 4;
			this.label1.Text = "Add this machine to the database anyway.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(112, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(416, 24);
			this.label3.TabIndex = 5;
			this.label3.Text = "Rename the machine in the database as ()";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(112, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(416, 24);
			this.label2.TabIndex = 6;
			this.label2.Text = "Switch to the machine from the database ()";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DlgMachineSameName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(552, 166);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.bnSwitch);
			this.Controls.Add(this.bnRename);
			this.Controls.Add(this.bnAdd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgMachineSameName";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Warning:  An identical machine already exists in the database.";
			this.Load += new System.EventHandler(this.DlgSameName_Load);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Runs when the form loads, so OldName and NewName must be set before the dialog is shown.
		/// </summary>
		private void DlgSameName_Load(object sender, System.EventArgs e)
		{
			label2.Text = "Switch to the machine in the database (" + OldName + ").";
			label3.Text = "Rename the machine in the database to (" + NewName + ").";
		}
		private void bnAdd_Click(object sender, System.EventArgs e)
		{
			// The Add button returns 1, Rename returns 2 and Switch returns 3, matching the order
			// of the constants above.
			Result = 1;
			Close();
		}

		private void bnRename_Click(object sender, System.EventArgs e)
		{
			Result = 2;
			Close();

		}

		private void bnSwitch_Click(object sender, System.EventArgs e)
		{
			Result = 3;
			Close();
		}
	}
}
