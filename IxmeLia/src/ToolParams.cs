/*
 * Describes one cutting tool as public fields and supplies what a tool list needs: default and
 * blank-search records, copies, two kinds of comparison, and XML reading and writing. Compare
 * grades two tools by name and by every other field, allowing 0.01% on numbers, and Equals rests
 * on it; CompareSearch treats this record as a query whose blank fields, as ClearForSearch leaves
 * them, are not tested. FileRead reads back the element names FileWrite writes, both with the
 * thread's decimal separator set to a point. FluteAngles and Runout must hold at least Flutes
 * entries, since every flute loop indexes both.
 */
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
		/// <summary>
		/// Compare checks this alone for its "same name" half, so two tools differing only here
		/// grade 2; ToolDatabase.Sort orders the list by it.
		/// </summary>
		public string Name;
		/// <summary>
		/// FluteAngles and Runout should hold this many entries, as SetFlutes, Copy and the Flutes
		/// element in FileRead arrange; in a search record 0 means any count.
		/// </summary>
		public int Flutes;
		public string ToolType;

		/// <summary>
		/// Stored in metres; Compare tests Length and GageLength against this record's value times
		/// 0.9999 and 1.0001 directly, not through Near.
		/// </summary>
		public double Length;
		public double GageLength;
		// The cutting diameter; files keep it under its first name, Diameter_m.
		public double Diameter { get { return CutDiameter; } set { CutDiameter = value; } }

		/// <summary>
		/// Imbalance is in kg and Eccentricity in metres, each paired with an angle in degrees, as
		/// the file names Imbalance_kg, Eccentricity_m, ImbalanceAngle_deg and
		/// EccentricityAngle_deg show.
		/// </summary>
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

		/// <summary>
		/// One angle in degrees per flute; new tools and SetFlutes space them by 360/Flutes, so 4
		/// flutes give 0, 90, 180 and 270.
		/// </summary>
		public double[] FluteAngles;
		/// <summary>
		/// One runout distance in metres per flute, written as Runout_m and 0 by default.
		/// </summary>
		public double[] Runout;

		// Catalogue data. Strings are empty and numbers 0 when unknown; the flags are 1 or 0.
		// Lengths are in metres, angles in degrees, Weight in kg, SpeedMax in rev/min.
		public string Manufacturer;
		public string CustName;
		public string CutterNo;
		public string InsertGrade;
		public string Barcode;
		public string ToolSeries;
		public string BodyMaterialCode;
		public string ManufacturerInserts;
		public string ToolStyleCode;
		public string CCMS;
		public string FormTypeMS;
		public string UUID;
		public string Photo1File;
		public string Photo2File;
		public string CadModel;

		/// <summary>
		/// Kept as int so a search record can hold -1 for "any"; CompareSearch tests a flag only
		/// when it is 0 or more.
		/// </summary>
		public int IntegralShank;
		public int BallNose;
		public int Chamfer;
		public int VariablePitch;
		public int VariableHelix;
		public int VariableEdge;
		public int Indexable;
		public int Damping;
		public int Tapered;
		public int Rougher;
		public int Complete;
		/// <summary>
		/// Whole number; Compare needs it exactly equal, while CompareSearch widens it to double
		/// for SearchNumber.
		/// </summary>
		public int SpeedMax;

		/// <summary>
		/// Backing field of Diameter; the constructor's 0.01 m default reaches it through that
		/// property.
		/// </summary>
		public double CutDiameter;
		public double CutDiameterMin;
		public double CutDiameterMax;
		public double CutLength;
		public double ConnectionDiameter;
		public double Stickout;
		public double LengthOverall;
		public double ShankLength;
		public double ShankDiameter;
		public double LengthBelowShank;
		public double HeadLength;
		public double NeckDiameter;
		public double ClampingLength;
		public double PlungeDepthMax;
		public double RampAngleMax;
		public double RakeAngle;
		public double Weight;
		public double Quantity;

		// Five body sections from the shank towards the tip, and their bores.
		public double[] BodyDiameter;
		public double[] BodyLength;
		public double[] BodyInnerDiameter;
		public double[] BodyInnerLength;
		/// <summary>
		/// Always five long: the constructor allocates them, Copy clones them, and the search,
		/// compare, read and write code all index 0 to 4.
		/// </summary>
		public double[] BodyTaperAngle;

		// Constructor initializes all of the parameters to typical defaults.
		// Flutes are evenly spaced around the tool.
		public ToolParams() 
		{
			// A new record is a 4-flute tool 0.1 m long and 10 mm across; catalogue text is empty,
			// and every flag, catalogue number and body entry keeps the language default 0.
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
			
			// Same spacing SetFlutes uses: for 4 flutes, 360*i/4 gives 0, 90, 180, 270.
			FluteAngles = new double[Flutes];
			for (int i = 0; i < Flutes; i++)
				FluteAngles[i] = 360.0*i/Flutes;

			Runout = new double[Flutes];
			for (int i = 0; i < Flutes; i++)
				Runout[i] = 0.0;

			Manufacturer = "";
			CustName = "";
			CutterNo = "";
			InsertGrade = "";
			Barcode = "";
			ToolSeries = "";
			BodyMaterialCode = "";
			ManufacturerInserts = "";
			ToolStyleCode = "";
			CCMS = "";
			FormTypeMS = "";
			UUID = "";
			Photo1File = "";
			Photo2File = "";
			CadModel = "";

			// Array index i is section i+1 in the element names ReadBodySection and FileWrite use.
			BodyDiameter = new double[5];
			BodyLength = new double[5];
			BodyInnerDiameter = new double[5];
			BodyInnerLength = new double[5];
			BodyTaperAngle = new double[5];
		}

		// Set every parameter back to its default.
		public void Clear()
		{
			// Copy allocates fresh flute and body arrays, so the cleared record shares none with
			// the temporary default.
			Copy(new ToolParams());
		}

		// Empty every field so that the record matches any tool in CompareSearch. Empty text,
		// no flutes and -1 in the numbers and flags mean "not part of the search".
		public void ClearForSearch()
		{
			int i;

			// Starting from defaults leaves the catalogue text fields empty, which the lines below
			// don't touch.
			Copy(new ToolParams());
			Name = "";
			ToolType = "";
			// SetFlutes(0) leaves empty, not null, flute arrays, and CompareSearch skips its flute
			// test when Flutes is 0.
			SetFlutes(0);

			// Assigning CutDiameter also changes Diameter, which reads it.
			Length = GageLength = CutDiameter = -1.0;
			Imbalance = ImbAngle = Eccentricity = EccAngle = -1.0;
			HelixAngle = ReliefAngle = LeadAngle = SideAngle = BackAngle = NoseRadius = -1.0;

			// -1 lies outside a flag's 0/1 range, and CompareSearch only tests flags that are 0 or
			// more.
			IntegralShank = BallNose = Chamfer = VariablePitch = VariableHelix = VariableEdge = -1;
			Indexable = Damping = Tapered = Rougher = Complete = SpeedMax = -1;

			CutDiameterMin = CutDiameterMax = CutLength = ConnectionDiameter = Stickout = -1.0;
			LengthOverall = ShankLength = ShankDiameter = LengthBelowShank = HeadLength = -1.0;
			NeckDiameter = ClampingLength = PlungeDepthMax = RampAngleMax = RakeAngle = -1.0;
			Weight = Quantity = -1.0;

			// The chained assignment writes -1 into all five arrays at index i; they are the new
			// arrays Copy made, so no other record sees it.
			for (i = 0; i < 5; i++)
				BodyDiameter[i] = BodyLength[i] = BodyInnerDiameter[i] = BodyInnerLength[i] = BodyTaperAngle[i] = -1.0;
		}

		// A record filled from a search keeps -1 in the fields the user left empty: sizes,
		// counts and flags can't be negative, and an angle is cleared only at the -1 mark.
		public void ClearNegativeValues()
		{
			int i;

			// Math.Max turns the -1 mark, or any other negative, into 0 and leaves positive values
			// alone.
			Length = Math.Max(Length, 0.0);
			GageLength = Math.Max(GageLength, 0.0);
			CutDiameter = Math.Max(CutDiameter, 0.0);
			Imbalance = Math.Max(Imbalance, 0.0);
			Eccentricity = Math.Max(Eccentricity, 0.0);
			NoseRadius = Math.Max(NoseRadius, 0.0);

			IntegralShank = Math.Max(IntegralShank, 0);
			BallNose = Math.Max(BallNose, 0);
			Chamfer = Math.Max(Chamfer, 0);
			VariablePitch = Math.Max(VariablePitch, 0);
			VariableHelix = Math.Max(VariableHelix, 0);
			VariableEdge = Math.Max(VariableEdge, 0);
			Indexable = Math.Max(Indexable, 0);
			Damping = Math.Max(Damping, 0);
			Tapered = Math.Max(Tapered, 0);
			Rougher = Math.Max(Rougher, 0);
			Complete = Math.Max(Complete, 0);
			// SpeedMax is clamped with the ints; -1 becomes 0 like the flags.
			SpeedMax = Math.Max(SpeedMax, 0);

			CutDiameterMin = Math.Max(CutDiameterMin, 0.0);
			CutDiameterMax = Math.Max(CutDiameterMax, 0.0);
			CutLength = Math.Max(CutLength, 0.0);
			ConnectionDiameter = Math.Max(ConnectionDiameter, 0.0);
			Stickout = Math.Max(Stickout, 0.0);
			LengthOverall = Math.Max(LengthOverall, 0.0);
			ShankLength = Math.Max(ShankLength, 0.0);
			ShankDiameter = Math.Max(ShankDiameter, 0.0);
			LengthBelowShank = Math.Max(LengthBelowShank, 0.0);
			HeadLength = Math.Max(HeadLength, 0.0);
			NeckDiameter = Math.Max(NeckDiameter, 0.0);
			ClampingLength = Math.Max(ClampingLength, 0.0);
			PlungeDepthMax = Math.Max(PlungeDepthMax, 0.0);
			Weight = Math.Max(Weight, 0.0);
			Quantity = Math.Max(Quantity, 0.0);

			// Exact comparison with -1.0 matches the literal ClearForSearch stores; an angle of
			// -1.5 or -0.999 is kept as it is.
			if (ImbAngle == -1.0) ImbAngle = 0.0;
			if (EccAngle == -1.0) EccAngle = 0.0;
			if (HelixAngle == -1.0) HelixAngle = 0.0;
			if (ReliefAngle == -1.0) ReliefAngle = 0.0;
			if (LeadAngle == -1.0) LeadAngle = 0.0;
			if (SideAngle == -1.0) SideAngle = 0.0;
			if (BackAngle == -1.0) BackAngle = 0.0;
			if (RampAngleMax == -1.0) RampAngleMax = 0.0;
			if (RakeAngle == -1.0) RakeAngle = 0.0;

			// The body arrays follow the same split: sizes clamp at 0, the taper angle clears only
			// at -1.
			for (i = 0; i < 5; i++)
			{
				BodyDiameter[i] = Math.Max(BodyDiameter[i], 0.0);
				BodyLength[i] = Math.Max(BodyLength[i], 0.0);
				BodyInnerDiameter[i] = Math.Max(BodyInnerDiameter[i], 0.0);
				BodyInnerLength[i] = Math.Max(BodyInnerLength[i], 0.0);
				if (BodyTaperAngle[i] == -1.0) BodyTaperAngle[i] = 0.0;
			}
		}

		// The cutter number first, so that the short list name (CutterNo) begins the long one.
		public string LongName()
		{
			// Examples: CutterNo "C12", Name "EM4" and CustName "Shop" give "C12 : EM4 [Shop]";
			// with CutterNo empty, "EM4 [Shop]"; with Name equal to CutterNo and no CustName, just
			// "C12".
			string Long = CutterNo;
			if (Name.Length > 0 && Name != CutterNo)
				Long = (Long.Length > 0) ? Long + " : " + Name : Name;
			if (CustName.Length > 0)
				Long += " [" + CustName + "]";
			return Long;
		}

		/// <summary>
		/// This record is the search: returns 3 when every field that is set here matches obj,
		/// else 0. Flutes of 0 match any count.
		/// </summary>
		public int CompareSearch(object obj)
		{
			int i;
			// A non-ToolParams obj throws InvalidCastException here, and a null one throws
			// NullReferenceException at the first use of T below.
			ToolParams T = (ToolParams)obj;

			// The two arrays pair fields by position, so a field added to one must go at the same
			// place in the other; the photo file names are not part of the search.
			string[] Texts = {Name, ToolType, Manufacturer, CustName, CutterNo, InsertGrade, Barcode, ToolSeries,
				BodyMaterialCode, ManufacturerInserts, ToolStyleCode, CCMS, FormTypeMS, UUID, CadModel};
			string[] TextsCmp = {T.Name, T.ToolType, T.Manufacturer, T.CustName, T.CutterNo, T.InsertGrade, T.Barcode, T.ToolSeries,
				T.BodyMaterialCode, T.ManufacturerInserts, T.ToolStyleCode, T.CCMS, T.FormTypeMS, T.UUID, T.CadModel};
			// This record's text goes first to SearchText; the first field that fails ends the
			// search with 0.
			for (i = 0; i < Texts.Length; i++)
				if (!DatabaseFunctions.SearchText(Texts[i], TextsCmp[i]))
					return 0;

			// Only the count is tested, never the flute angles or runouts.
			if (Flutes > 0 && Flutes != T.Flutes)
				return 0;

			int[] Flags = {IntegralShank, BallNose, Chamfer, VariablePitch, VariableHelix, VariableEdge, Indexable, Damping, Tapered, Rougher, Complete};
			int[] FlagsCmp = {T.IntegralShank, T.BallNose, T.Chamfer, T.VariablePitch, T.VariableHelix, T.VariableEdge, T.Indexable, T.Damping, T.Tapered, T.Rougher, T.Complete};
			// A flag of -1 is skipped; 0 or 1 must equal the tool's flag exactly.
			for (i = 0; i < Flags.Length; i++)
				if (Flags[i] >= 0 && Flags[i] != FlagsCmp[i])
					return 0;

			// SpeedMax, an int, is widened to double so it shares the SearchNumber test with the
			// lengths and angles.
			double[] Values = {Length, GageLength, CutDiameter, Imbalance, ImbAngle, Eccentricity, EccAngle, HelixAngle, ReliefAngle,
				LeadAngle, SideAngle, BackAngle, NoseRadius, SpeedMax, CutDiameterMin, CutDiameterMax, CutLength, ConnectionDiameter,
				Stickout, LengthOverall, ShankLength, ShankDiameter, LengthBelowShank, HeadLength, NeckDiameter, ClampingLength,
				PlungeDepthMax, RampAngleMax, RakeAngle, Weight, Quantity};
			double[] ValuesCmp = {T.Length, T.GageLength, T.CutDiameter, T.Imbalance, T.ImbAngle, T.Eccentricity, T.EccAngle, T.HelixAngle, T.ReliefAngle,
				T.LeadAngle, T.SideAngle, T.BackAngle, T.NoseRadius, T.SpeedMax, T.CutDiameterMin, T.CutDiameterMax, T.CutLength, T.ConnectionDiameter,
				T.Stickout, T.LengthOverall, T.ShankLength, T.ShankDiameter, T.LengthBelowShank, T.HeadLength, T.NeckDiameter, T.ClampingLength,
				T.PlungeDepthMax, T.RampAngleMax, T.RakeAngle, T.Weight, T.Quantity};
			for (i = 0; i < Values.Length; i++)
				if (!DatabaseFunctions.SearchNumber(Values[i], ValuesCmp[i]))
					return 0;

			// Each body section must pass all five of its tests; any failure returns 0.
			for (i = 0; i < 5; i++)
				if (!DatabaseFunctions.SearchNumber(BodyDiameter[i], T.BodyDiameter[i]) || !DatabaseFunctions.SearchNumber(BodyLength[i], T.BodyLength[i]) ||
					!DatabaseFunctions.SearchNumber(BodyInnerDiameter[i], T.BodyInnerDiameter[i]) || !DatabaseFunctions.SearchNumber(BodyInnerLength[i], T.BodyInnerLength[i]) ||
					!DatabaseFunctions.SearchNumber(BodyTaperAngle[i], T.BodyTaperAngle[i]))
					return 0;

			// 3 is also Compare's "identical" code, and ToolDatabase.CompareSearch and
			// IndexFromSearch count an entry only on this value.
			return 3;
		}

		// Resize the arrays for flute angles (FluteAngles)and runout (Runout)
		public void SetFlutes(int F)
		{
			// The old angles and runouts are discarded even when F equals the current count;
			// ToolDatabase.ImportTabDelimited calls this with a tool's own Flutes to size its
			// arrays.
			Flutes = F;

			// F = 0 gives empty arrays and a negative F throws OverflowException here; for F = 3
			// the loop below sets angles 0, 120 and 240.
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
			// True only for grade 3, so a different Name, or any number outside the 0.01% band,
			// makes two records unequal; obj must be a non-null ToolParams, since Compare casts
			// it.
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
		/// Checks every field without stopping early: Equal tracks the name alone and Same
		/// everything else, and their pair picks 3, 2, 1 or 0 at the end. ToolDatabase.Compare
		/// keeps the entry with the highest grade.
		/// </summary>
		public int Compare(object obj)
		{
			int i;
			int Equal = 1;
			int Same = 1;
			ToolParams ToolCmp = (ToolParams)obj;
			// A 0.01% relative band: for a Length of 0.1 m, 0.09999 to 0.10001 passes. A zero
			// value gives bounds of 0 and 0, so only exactly 0 matches it.
			double Min = 0.9999;
			double Max = 1.0001;

			// String != is an ordinal, case-sensitive comparison.
			if (ToolCmp.Name != Name)
				Equal = 0;

			// A different count also skips the per-flute comparison further down, whose arrays
			// would differ in length.
			if (ToolCmp.Flutes != Flutes)
				Same = 0;

			if (ToolCmp.ToolType != ToolType)
				Same = 0;

			if (ToolCmp.Length < Length*Min || ToolCmp.Length > Length*Max)
				Same = 0;

			if (ToolCmp.GageLength < GageLength*Min || ToolCmp.GageLength > GageLength*Max)
				Same = 0;

			// Diameter reads CutDiameter, so this is the only cut-diameter test; the Values list
			// below leaves CutDiameter out.
			if (ToolCmp.Diameter < Diameter*Min || ToolCmp.Diameter > Diameter*Max)
				Same = 0;

			// Near takes the other tool's value first and this record's second, so the band is
			// relative to this record.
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

			// Both records' arrays are indexed up to Flutes, so each must hold at least that many
			// entries.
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

			// Unlike CompareSearch, text here is compared with plain != rather than SearchText,
			// and the photo file names take part.
			string[] Texts = {Manufacturer, CustName, CutterNo, InsertGrade, Barcode, ToolSeries, BodyMaterialCode,
				ManufacturerInserts, ToolStyleCode, CCMS, FormTypeMS, UUID, Photo1File, Photo2File, CadModel};
			string[] TextsCmp = {ToolCmp.Manufacturer, ToolCmp.CustName, ToolCmp.CutterNo, ToolCmp.InsertGrade, ToolCmp.Barcode, ToolCmp.ToolSeries, ToolCmp.BodyMaterialCode,
				ToolCmp.ManufacturerInserts, ToolCmp.ToolStyleCode, ToolCmp.CCMS, ToolCmp.FormTypeMS, ToolCmp.UUID, ToolCmp.Photo1File, ToolCmp.Photo2File, ToolCmp.CadModel};
			for (i = 0; i < Texts.Length; i++)
				if (Texts[i] != TextsCmp[i])
					Same = 0;

			// Flags and SpeedMax are ints and must be equal; no tolerance applies.
			if (ToolCmp.IntegralShank != IntegralShank || ToolCmp.BallNose != BallNose || ToolCmp.Chamfer != Chamfer ||
				ToolCmp.VariablePitch != VariablePitch || ToolCmp.VariableHelix != VariableHelix || ToolCmp.VariableEdge != VariableEdge ||
				ToolCmp.Indexable != Indexable || ToolCmp.Damping != Damping || ToolCmp.Tapered != Tapered ||
				ToolCmp.Rougher != Rougher || ToolCmp.Complete != Complete || ToolCmp.SpeedMax != SpeedMax)
				Same = 0;

			double[] Values = {CutDiameterMin, CutDiameterMax, CutLength, ConnectionDiameter, Stickout, LengthOverall, ShankLength,
				ShankDiameter, LengthBelowShank, HeadLength, NeckDiameter, ClampingLength, PlungeDepthMax, RampAngleMax, RakeAngle, Weight, Quantity};
			double[] ValuesCmp = {ToolCmp.CutDiameterMin, ToolCmp.CutDiameterMax, ToolCmp.CutLength, ToolCmp.ConnectionDiameter, ToolCmp.Stickout, ToolCmp.LengthOverall, ToolCmp.ShankLength,
				ToolCmp.ShankDiameter, ToolCmp.LengthBelowShank, ToolCmp.HeadLength, ToolCmp.NeckDiameter, ToolCmp.ClampingLength, ToolCmp.PlungeDepthMax, ToolCmp.RampAngleMax, ToolCmp.RakeAngle, ToolCmp.Weight, ToolCmp.Quantity};
			for (i = 0; i < Values.Length; i++)
				if (!Near(ValuesCmp[i], Values[i], Min, Max))
					Same = 0;

			for (i = 0; i < 5; i++)
				if (!Near(ToolCmp.BodyDiameter[i], BodyDiameter[i], Min, Max) || !Near(ToolCmp.BodyLength[i], BodyLength[i], Min, Max) ||
					!Near(ToolCmp.BodyInnerDiameter[i], BodyInnerDiameter[i], Min, Max) || !Near(ToolCmp.BodyInnerLength[i], BodyInnerLength[i], Min, Max) ||
					!Near(ToolCmp.BodyTaperAngle[i], BodyTaperAngle[i], Min, Max))
					Same = 0;

			// Example: records differing only in Name give Equal 0 and Same 1, hence 2; the same
			// name with one length off by 1% gives 1.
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
			// The sign of Val1 picks the bound order, because a negative Val2 times 0.9999 is the
			// upper bound. Example: Val2 = -10 gives bounds -10.001 and -9.999, and Val1 =
			// -10.0005 passes in the else branch.
			if (Val1 >= 0.0)
			{
				if (Val1 < Val2*Min)
					return false;

				if (Val1 > Val2*Max)
					return false;
			}
			else
			{
				// A negative Val1 against a positive or zero Val2 fails at one of these tests;
				// values of opposite sign never pass, and 0 matches only 0.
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
			// Copies every field, which ToolDatabase.Sort relies on when it swaps records by
			// value; T and its body arrays must be non-null.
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
				
			// Zero flutes gives null arrays here, whereas SetFlutes(0) gives empty ones.
			if (Flutes==0)
			{
				FluteAngles = null;
				Runout = null;
			}
			else
			{
				// New arrays rather than T's, so later edits to either record stay apart; T's
				// arrays must hold at least Flutes entries for the loop below.
				FluteAngles = new double[Flutes];
				Runout = new double[Flutes];
			}

			for (int i = 0; i < Flutes; i++)
			{
				FluteAngles[i] = T.FluteAngles[i];
				Runout[i] = T.Runout[i];
			}

			Manufacturer = T.Manufacturer;
			CustName = T.CustName;
			CutterNo = T.CutterNo;
			InsertGrade = T.InsertGrade;
			Barcode = T.Barcode;
			ToolSeries = T.ToolSeries;
			BodyMaterialCode = T.BodyMaterialCode;
			ManufacturerInserts = T.ManufacturerInserts;
			ToolStyleCode = T.ToolStyleCode;
			CCMS = T.CCMS;
			FormTypeMS = T.FormTypeMS;
			UUID = T.UUID;
			Photo1File = T.Photo1File;
			Photo2File = T.Photo2File;
			CadModel = T.CadModel;

			IntegralShank = T.IntegralShank;
			BallNose = T.BallNose;
			Chamfer = T.Chamfer;
			VariablePitch = T.VariablePitch;
			VariableHelix = T.VariableHelix;
			VariableEdge = T.VariableEdge;
			Indexable = T.Indexable;
			Damping = T.Damping;
			Tapered = T.Tapered;
			Rougher = T.Rougher;
			Complete = T.Complete;
			SpeedMax = T.SpeedMax;

			CutDiameterMin = T.CutDiameterMin;
			CutDiameterMax = T.CutDiameterMax;
			CutLength = T.CutLength;
			ConnectionDiameter = T.ConnectionDiameter;
			Stickout = T.Stickout;
			LengthOverall = T.LengthOverall;
			ShankLength = T.ShankLength;
			ShankDiameter = T.ShankDiameter;
			LengthBelowShank = T.LengthBelowShank;
			HeadLength = T.HeadLength;
			NeckDiameter = T.NeckDiameter;
			ClampingLength = T.ClampingLength;
			PlungeDepthMax = T.PlungeDepthMax;
			RampAngleMax = T.RampAngleMax;
			RakeAngle = T.RakeAngle;
			Weight = T.Weight;
			Quantity = T.Quantity;

			// New arrays, so this copy never shares them with T.
			BodyDiameter = (double[])T.BodyDiameter.Clone();
			BodyLength = (double[])T.BodyLength.Clone();
			BodyInnerDiameter = (double[])T.BodyInnerDiameter.Clone();
			BodyInnerLength = (double[])T.BodyInnerLength.Clone();
			BodyTaperAngle = (double[])T.BodyTaperAngle.Clone();
		}

		// Read the tool parameter set from an XML file.
		public int FileRead(XmlNode Node)
		{
			// A wrong element name returns -1 before any field or the culture changes. Fields are
			// updated in place, so elements absent from the file keep the values the record held,
			// the constructor defaults when ToolDatabase.Load calls this on a new ToolParams.
			if (Node.Name != "ToolParameters")
				return -1;

			int i;
			XmlNode NParam = Node.FirstChild;
			XmlNode N;

			//                  Save the current culture
			// ---------------------------------------------------------
			CultureInfo OldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			// Clone gives a writable copy, so setting the separator touches neither the culture in
			// use nor OldCulture; with a point, Convert parses "0.010000" whatever the user's
			// locale.
			CultureInfo NewCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			NewCulture.NumberFormat.NumberDecimalSeparator = ".";
			// Only this thread is switched; both the catch and the normal exit below put
			// OldCulture back.
			Thread.CurrentThread.CurrentCulture = NewCulture;
			// ---------------------------------------------------------

			try
			{
				// Children are read in document order; a later duplicate element overwrites an
				// earlier one.
				while (NParam != null)
				{
					switch (NParam.Name)
					{
						case "Name":
							// Text fields use InnerText, which decodes XML entities; numbers are
							// parsed from InnerXml.
							Name = NParam.InnerText;
							break;

						case "Flutes":
							// An empty or malformed number throws FormatException, caught below,
							// and the method returns -1 with the fields read so far already set.
							Flutes = Convert.ToInt32(NParam.InnerXml);
							// Replaces both arrays with zeros, so Flutes must come before
							// FluteAngles and RunoutDistances, as FileWrite orders them; angles
							// read earlier would be lost.
							FluteAngles = new double[Flutes];
							Runout = new double[Flutes];
							break;

						case "ToolType":
							ToolType = NParam.InnerText;
							break;

						case "Length_m":
							Length = Convert.ToDouble(NParam.InnerXml);
							break;

						case "GageLength_m":
							GageLength = Convert.ToDouble(NParam.InnerXml);
							break;

						case "Diameter_m":
							// Sets CutDiameter through the Diameter property.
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
							// Takes Angle_deg children up to Flutes: extras are skipped, missing
							// ones leave the zeros from the Flutes case, and other child names are
							// ignored.
							i = 0;
							N = NParam.FirstChild;
							while (N != null)
							{
								if (N.Name == "Angle_deg" && i < Flutes)
								{
									FluteAngles[i] = Convert.ToDouble(N.InnerXml);
									i++;
								}
								N = N.NextSibling;
							}
							break;

						case "RunoutDistances":
							// Same rule for Runout_m children.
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

						case "Manufacturer":
							Manufacturer = NParam.InnerText;
							break;

						case "CustName":
							CustName = NParam.InnerText;
							break;

						case "CutterNo":
							CutterNo = NParam.InnerText;
							break;

						case "InsertGrade":
							InsertGrade = NParam.InnerText;
							break;

						case "Barcode":
							Barcode = NParam.InnerText;
							break;

						case "ToolSeries":
							ToolSeries = NParam.InnerText;
							break;

						case "BodyMaterialCode":
							BodyMaterialCode = NParam.InnerText;
							break;

						case "ManufacturerInserts":
							ManufacturerInserts = NParam.InnerText;
							break;

						case "ToolStyleCode":
							ToolStyleCode = NParam.InnerText;
							break;

						case "CCMS":
							CCMS = NParam.InnerText;
							break;

						case "FormTypeMS":
							FormTypeMS = NParam.InnerText;
							break;

						case "UUID":
							UUID = NParam.InnerText;
							break;

						case "Photo1File":
							Photo1File = NParam.InnerText;
							break;

						case "Photo2File":
							Photo2File = NParam.InnerText;
							break;

						case "CadModel":
							CadModel = NParam.InnerText;
							break;

						case "IntegralShank":
							IntegralShank = Convert.ToInt32(NParam.InnerXml);
							break;

						case "BallNose":
							BallNose = Convert.ToInt32(NParam.InnerXml);
							break;

						case "Chamfer":
							Chamfer = Convert.ToInt32(NParam.InnerXml);
							break;

						case "VariablePitch":
							VariablePitch = Convert.ToInt32(NParam.InnerXml);
							break;

						case "VariableHelix":
							VariableHelix = Convert.ToInt32(NParam.InnerXml);
							break;

						case "VariableEdge":
							VariableEdge = Convert.ToInt32(NParam.InnerXml);
							break;

						case "Indexable":
							Indexable = Convert.ToInt32(NParam.InnerXml);
							break;

						case "Damping":
							Damping = Convert.ToInt32(NParam.InnerXml);
							break;

						case "Tapered":
							Tapered = Convert.ToInt32(NParam.InnerXml);
							break;

						case "Rougher":
							Rougher = Convert.ToInt32(NParam.InnerXml);
							break;

						case "Complete":
							Complete = Convert.ToInt32(NParam.InnerXml);
							break;

						case "SpeedMax_rpm":
							SpeedMax = Convert.ToInt32(NParam.InnerXml);
							break;

						case "CutDiameterMin_m":
							CutDiameterMin = Convert.ToDouble(NParam.InnerXml);
							break;

						case "CutDiameterMax_m":
							CutDiameterMax = Convert.ToDouble(NParam.InnerXml);
							break;

						case "CutLength_m":
							CutLength = Convert.ToDouble(NParam.InnerXml);
							break;

						case "ConnectionDiameter_m":
							ConnectionDiameter = Convert.ToDouble(NParam.InnerXml);
							break;

						case "Stickout_m":
							Stickout = Convert.ToDouble(NParam.InnerXml);
							break;

						case "LengthOverall_m":
							LengthOverall = Convert.ToDouble(NParam.InnerXml);
							break;

						case "ShankLength_m":
							ShankLength = Convert.ToDouble(NParam.InnerXml);
							break;

						case "ShankDiameter_m":
							ShankDiameter = Convert.ToDouble(NParam.InnerXml);
							break;

						case "LengthBelowShank_m":
							LengthBelowShank = Convert.ToDouble(NParam.InnerXml);
							break;

						case "HeadLength_m":
							HeadLength = Convert.ToDouble(NParam.InnerXml);
							break;

						case "NeckDiameter_m":
							NeckDiameter = Convert.ToDouble(NParam.InnerXml);
							break;

						case "ClampingLength_m":
							ClampingLength = Convert.ToDouble(NParam.InnerXml);
							break;

						case "PlungeDepthMax_m":
							PlungeDepthMax = Convert.ToDouble(NParam.InnerXml);
							break;

						case "RampAngleMax_deg":
							RampAngleMax = Convert.ToDouble(NParam.InnerXml);
							break;

						case "RakeAngle_deg":
							RakeAngle = Convert.ToDouble(NParam.InnerXml);
							break;

						case "Weight_kg":
							Weight = Convert.ToDouble(NParam.InnerXml);
							break;

						case "Quantity":
							Quantity = Convert.ToDouble(NParam.InnerXml);
							break;

						default:
							// Body sections are written as BodyDiameter1_m to BodyDiameter5_m
							// and so on.
							ReadBodySection(NParam);
							break;
					}
					
					NParam = NParam.NextSibling;

				}
			}
			catch
			{
				// Any exception from parsing, including one raised inside ReadBodySection, ends
				// here.
				Thread.CurrentThread.CurrentCulture = OldCulture;
				return(-1);
			}

            Thread.CurrentThread.CurrentCulture = OldCulture;
			return 0;
		}

		// Read one BodyDiameter1_m ... BodyTaperAngle5_deg element; other names are ignored.
		private void ReadBodySection(XmlNode NParam)
		{
			// Names and Arrays pair by position; Arrays holds the field arrays themselves, so
			// storing into it stores into the fields.
			string[] Names = {"BodyDiameter", "BodyLength", "BodyInnerDiameter", "BodyInnerLength", "BodyTaperAngle"};
			double[][] Arrays = {BodyDiameter, BodyLength, BodyInnerDiameter, BodyInnerLength, BodyTaperAngle};
			// Only the taper angle is in degrees, so "BodyTaperAngle2_m" or "BodyDiameter2_deg"
			// matches nothing.
			string Units = NParam.Name.StartsWith("BodyTaperAngle") ? "_deg" : "_m";

			// Tries all 25 names with exact equality, so "BodyInnerDiameter3_m" fills
			// BodyInnerDiameter[2] and is never taken for BodyDiameter; unmatched names are
			// ignored.
			for (int k = 0; k < Names.Length; k++)
				for (int i = 0; i < 5; i++)
					if (NParam.Name == Names[k] + (i+1).ToString() + Units)
						Arrays[k][i] = Convert.ToDouble(NParam.InnerXml);
		}

		// Write out the tool parameter set to an XML file.
		public void FileWrite(XmlTextWriter w)
		{
			int i;

            //                  Save the current culture
            // ---------------------------------------------------------
            CultureInfo OldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            // Same culture swap as FileRead, so numbers are written with a point whatever the
            // user's locale.
            CultureInfo NewCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            NewCulture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = NewCulture;
            // ---------------------------------------------------------

			w.WriteStartElement("", "ToolParameters", "");
			// Element order is fixed; Flutes precedes FluteAngles and RunoutDistances, which
			// FileRead needs in order to size those arrays first.
			w.WriteElementString("Name", Name);
			w.WriteElementString("Flutes", Flutes.ToString());
			w.WriteElementString("ToolType", ToolType);

			// F6 keeps six decimals of a metre: a Diameter of 0.0123456789 is written as 0.012346.
			// Angles use F3.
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
			w.WriteElementString("NoseRadius_m", NoseRadius.ToString("F6"));

			w.WriteElementString("Manufacturer", Manufacturer);
			w.WriteElementString("CustName", CustName);
			w.WriteElementString("CutterNo", CutterNo);
			w.WriteElementString("InsertGrade", InsertGrade);
			w.WriteElementString("Barcode", Barcode);
			w.WriteElementString("ToolSeries", ToolSeries);
			w.WriteElementString("BodyMaterialCode", BodyMaterialCode);
			w.WriteElementString("ManufacturerInserts", ManufacturerInserts);
			w.WriteElementString("ToolStyleCode", ToolStyleCode);
			w.WriteElementString("CCMS", CCMS);
			w.WriteElementString("FormTypeMS", FormTypeMS);
			w.WriteElementString("UUID", UUID);
			w.WriteElementString("Photo1File", Photo1File);
			w.WriteElementString("Photo2File", Photo2File);
			w.WriteElementString("CadModel", CadModel);
			w.WriteElementString("IntegralShank", IntegralShank.ToString());
			w.WriteElementString("BallNose", BallNose.ToString());
			w.WriteElementString("Chamfer", Chamfer.ToString());
			w.WriteElementString("VariablePitch", VariablePitch.ToString());
			w.WriteElementString("VariableHelix", VariableHelix.ToString());
			w.WriteElementString("VariableEdge", VariableEdge.ToString());
			w.WriteElementString("Indexable", Indexable.ToString());
			w.WriteElementString("Damping", Damping.ToString());
			w.WriteElementString("Tapered", Tapered.ToString());
			w.WriteElementString("Rougher", Rougher.ToString());
			w.WriteElementString("Complete", Complete.ToString());
			w.WriteElementString("SpeedMax_rpm", SpeedMax.ToString());
			w.WriteElementString("CutDiameterMin_m", CutDiameterMin.ToString("F6"));
			w.WriteElementString("CutDiameterMax_m", CutDiameterMax.ToString("F6"));
			w.WriteElementString("CutLength_m", CutLength.ToString("F6"));
			w.WriteElementString("ConnectionDiameter_m", ConnectionDiameter.ToString("F6"));
			w.WriteElementString("Stickout_m", Stickout.ToString("F6"));
			w.WriteElementString("LengthOverall_m", LengthOverall.ToString("F6"));
			w.WriteElementString("ShankLength_m", ShankLength.ToString("F6"));
			w.WriteElementString("ShankDiameter_m", ShankDiameter.ToString("F6"));
			w.WriteElementString("LengthBelowShank_m", LengthBelowShank.ToString("F6"));
			w.WriteElementString("HeadLength_m", HeadLength.ToString("F6"));
			w.WriteElementString("NeckDiameter_m", NeckDiameter.ToString("F6"));
			w.WriteElementString("ClampingLength_m", ClampingLength.ToString("F6"));
			w.WriteElementString("PlungeDepthMax_m", PlungeDepthMax.ToString("F6"));
			w.WriteElementString("RampAngleMax_deg", RampAngleMax.ToString("F3"));
			w.WriteElementString("RakeAngle_deg", RakeAngle.ToString("F3"));
			w.WriteElementString("Weight_kg", Weight.ToString("F6"));
			// Quantity is a double written with no decimals, so a fractional count is rounded in
			// the file.
			w.WriteElementString("Quantity", Quantity.ToString("F0"));
			// Element names number sections 1 to 5 for indices 0 to 4, matching ReadBodySection;
			// ToolDatabase.Mapping pairs BodyDiameter0 with BodyDiameter1_m the same way.
			for (i = 0; i < 5; i++)
			{
				w.WriteElementString("BodyDiameter" + (i+1).ToString() + "_m", BodyDiameter[i].ToString("F6"));
				w.WriteElementString("BodyLength" + (i+1).ToString() + "_m", BodyLength[i].ToString("F6"));
				w.WriteElementString("BodyInnerDiameter" + (i+1).ToString() + "_m", BodyInnerDiameter[i].ToString("F6"));
				w.WriteElementString("BodyInnerLength" + (i+1).ToString() + "_m", BodyInnerLength[i].ToString("F6"));
				w.WriteElementString("BodyTaperAngle" + (i+1).ToString() + "_deg", BodyTaperAngle[i].ToString("F3"));
			}

			// Writes one Angle_deg child per flute and an empty FluteAngles element when Flutes is
			// 0.
			w.WriteStartElement("", "FluteAngles", "");
			for (i = 0; i < Flutes; i++)
				w.WriteElementString("Angle_deg", FluteAngles[i].ToString("F3"));
			w.WriteEndElement();

			w.WriteStartElement("", "RunoutDistances", "");
			for (i = 0; i < Flutes; i++)
				w.WriteElementString("Runout_m", Runout[i].ToString("F6"));
			w.WriteEndElement();
				
			// Closes ToolParameters only; ToolDatabase.Save opens and closes the IxmeLiaToolDB
			// root around the calls for each tool.
			w.WriteEndElement();

            // ---------------------------------------------------------
            Thread.CurrentThread.CurrentCulture = OldCulture;
            // ---------------------------------------------------------
		}
	}
}
