/*
 * Keeps a list of machining materials, each with its cutting, process damping and thermal values,
 * and moves that list to and from an XML file. MaterialDatabase holds the records in an array that
 * is null when empty. Add and Modify copy values into records the database owns, and Load builds a
 * fresh record for each XML entry through FileRead. Save writes every record through FileWrite
 * inside one root element. For searching, a record is emptied with ClearForSearch and then partly
 * filled, so it works as a filter. CompareSearch counts the matches and IndexFromSearch turns a
 * row among the matches back into an index into the array.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Threading;

namespace IxmeLia
{

	/// <summary>
	/// One material record. Its public fields line up with the first column of
	/// MaterialDatabase.Mapping, so renaming a field means updating that table too.
	/// </summary>
	public class MaterialParams
	{
		public string		Name;
		public string		ToolName;
        public double       Ks;
        public double       SurfaceSpeed;
        public double       PDcoeff;
        public double       PDlambda;
        /// <summary>
        /// Whole-number flag read with Convert.ToInt32. In a search record, -1 means "any" (see
        /// CompareSearch).
        /// </summary>
        public int          IncludePD;
        public double       ThermalConduct;
        public double       SpecificHeat;
		public string		Group;			// The material group, the short name in the lists
		public string		CustName;		// The customer's name for the material

		/// <summary>
		/// These defaults are the only place default values live: Clear copies them, and FileRead
		/// keeps them for any tag a file leaves out.
		/// </summary>
		public MaterialParams()
		{
			Name = "Default Material";
			ToolName = "Default Tool";
			Ks = 7e+006;
			SurfaceSpeed = 0;
			PDcoeff = 0;
			PDlambda = 0;
			IncludePD = 0;
			ThermalConduct = 0;
			SpecificHeat = 0;
			Group = "";
			CustName = "";
		}

		public void Clear()
		{
			Copy(new MaterialParams());
		}

		/// <summary>
		/// Empties every field, so that the record matches any material in CompareSearch. Empty
		/// text and negative numbers are not part of the search.
		/// </summary>
		public void ClearForSearch()
		{
			Name = "";
			ToolName = "";
			Group = "";
			CustName = "";
			// Search records use -1 for these fields because real values are expected to be zero
			// or more.
			Ks = SurfaceSpeed = PDcoeff = PDlambda = ThermalConduct = SpecificHeat = -1;
			IncludePD = -1;
		}

		public void ClearNegativeValues()
		{
			// Turns search sentinels back into usable values, so a record emptied with
			// ClearForSearch ends with every number at 0 rather than -1.
			Ks = Math.Max(Ks, 0);
			SurfaceSpeed = Math.Max(SurfaceSpeed, 0);
			PDcoeff = Math.Max(PDcoeff, 0);
			PDlambda = Math.Max(PDlambda, 0);
			ThermalConduct = Math.Max(ThermalConduct, 0);
			SpecificHeat = Math.Max(SpecificHeat, 0);
			IncludePD = Math.Max(IncludePD, 0);
		}

		/// <summary>
		/// This record is the search: 3 when every field that is set here matches obj, else 0.
		/// </summary>
		public int CompareSearch(object obj)
		{
			// The argument is cast, not tested, so passing anything other than a MaterialParams
			// throws.
			MaterialParams M = (MaterialParams) obj;

			if (!DatabaseFunctions.SearchText(Name, M.Name) || !DatabaseFunctions.SearchText(ToolName, M.ToolName) ||
				!DatabaseFunctions.SearchText(Group, M.Group) || !DatabaseFunctions.SearchText(CustName, M.CustName)) return 0;
			// The flag matches exactly: a search value of 1 rejects a material with 0, while -1
			// accepts both.
			if (IncludePD >= 0 && IncludePD != M.IncludePD) return 0;
			if (!DatabaseFunctions.SearchNumber(Ks, M.Ks) || !DatabaseFunctions.SearchNumber(SurfaceSpeed, M.SurfaceSpeed) ||
				!DatabaseFunctions.SearchNumber(PDcoeff, M.PDcoeff) || !DatabaseFunctions.SearchNumber(PDlambda, M.PDlambda) ||
				!DatabaseFunctions.SearchNumber(ThermalConduct, M.ThermalConduct) ||
				!DatabaseFunctions.SearchNumber(SpecificHeat, M.SpecificHeat)) return 0;
			// 3 is the value MaterialDatabase treats as a match, the same number as IDENTICAL.
			return 3;
		}

		public void Copy(MaterialParams Mat)
		{
			Name = Mat.Name;
			ToolName = Mat.ToolName;
			Ks = Mat.Ks;
			SurfaceSpeed = Mat.SurfaceSpeed;
			PDcoeff = Mat.PDcoeff;
			PDlambda = Mat.PDlambda;
			IncludePD = Mat.IncludePD;
			ThermalConduct = Mat.ThermalConduct;
			SpecificHeat = Mat.SpecificHeat;
			Group = Mat.Group;
			CustName = Mat.CustName;
		}

		// When overriding Equals, need to override GetHashCode
		// as well.
		public override bool Equals(object obj)
		{
			// Equal means Compare returns 3: name and tool name exactly the same, and every value
			// the same within the tolerance in Compare.
			if (Compare(obj) == 3) return true;
			else return false;
		}

		// This is just here so we don't generate a warning.
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Scores obj against this record. 3 means name and values agree, 2 values only, 1 name
		/// only, 0 neither. "Values" includes Group and CustName, which are checked exactly after
		/// the numbers.
		/// </summary>
		public int Compare(object obj)
		{
			int NameMatch = 1;
			int ParmMatch = 1;
			
			MaterialParams obj1 = (MaterialParams) obj;

			// The tolerance is relative to this record's value. For Ks = 7e6 it accepts 6,999,993
			// to 7,000,007, and a value of 0 accepts only exactly 0.
			double LowPCT = 0.999999;
			double HighPCT = 1.000001;

			/* Check Name and Tool Name exactly. */
			if (obj1.Name != this.Name)	NameMatch = 0;
			else if (obj1.ToolName != this.ToolName) NameMatch = 0;

			/* Check Parms for dupicate values.  Allow a small tolerance. */
			if (obj1.Ks < Ks * LowPCT || obj1.Ks > Ks * HighPCT) ParmMatch = 0;
			else if (obj1.SurfaceSpeed < SurfaceSpeed * LowPCT ||
					obj1.SurfaceSpeed > SurfaceSpeed * HighPCT) ParmMatch = 0;
			else if (obj1.PDcoeff < PDcoeff * LowPCT ||
					obj1.PDcoeff > PDcoeff * HighPCT) ParmMatch = 0;
			else if (obj1.PDlambda < PDlambda * LowPCT ||
					obj1.PDlambda > PDlambda * HighPCT) ParmMatch = 0;
			else if (obj1.ThermalConduct < ThermalConduct * LowPCT ||
					obj1.ThermalConduct > ThermalConduct * HighPCT) ParmMatch = 0;
			else if (obj1.SpecificHeat < SpecificHeat * LowPCT ||
					obj1.SpecificHeat > SpecificHeat * HighPCT) ParmMatch = 0;
			else if (obj1.IncludePD != IncludePD) ParmMatch = 0;
			else if (obj1.Group != Group || obj1.CustName != CustName) ParmMatch = 0;
			
			// The first failing value check settles ParmMatch, so later fields are not looked at
			// once one differs.
			if (NameMatch == 1 && ParmMatch == 1) return 3;
			else if (NameMatch == 0 && ParmMatch == 1) return 2;
			else if (NameMatch == 1 && ParmMatch == 0) return 1;
			else return 0;
		}

		public string FullName()
		{
			// With Name "Steel" and ToolName "Carbide" this gives "Steel : Carbide". A null or
			// empty tool name gives just "Steel".
			if (ToolName == null || ToolName.Length < 1) return Name;
			else return Name + " : " + ToolName;
		}

		/// <summary>
		/// The name used in the lists: FullName, which the material controls split again at its
		/// last colon.
		/// </summary>
		public string LongName()
		{
			return FullName();
		}

		/// <summary>
		/// Reads one MaterialParameters element. Returns -1 and changes nothing if the node has
		/// another name. Child tags that are missing leave the current values in place, and unknown
		/// tags are skipped.
		/// </summary>
		public int FileRead(XmlNode Node)
		{
			if (Node.Name != "MaterialParameters") return -1;
			XmlNode Tnode = Node.FirstChild;
			
			// Set locale to avoid errors with decimal separators.
			//
			CultureInfo MyInfo =
					(CultureInfo) Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo OldInfo =
					(CultureInfo) Thread.CurrentThread.CurrentCulture.Clone();
			// Numbers are written with "." as the decimal point. Parsing under a locale that uses
			// a comma would misread "7000000.000000", so the thread culture is swapped for a copy
			// that uses ".".
			MyInfo.NumberFormat.NumberDecimalSeparator = ".";

			Thread.CurrentThread.CurrentCulture = MyInfo;
			
			try {
				while (Tnode != null)
				{
					switch (Tnode.Name)
					{
						case "Name":
							Name = Tnode.InnerText;
							break;
						case "ToolName":
							ToolName = Tnode.InnerText;
							break;
						case "CuttingStiffness_Nperm2":
							// Numbers are parsed from InnerXml and text fields from InnerText,
							// under the swapped culture.
							Ks = Convert.ToDouble(Tnode.InnerXml);
							break;	
						case "MaxSurfaceSpeed_mpers":
							SurfaceSpeed = Convert.ToDouble(Tnode.InnerXml);
							break;
						case "ProcessDampingCoeff":
							PDcoeff = Convert.ToDouble(Tnode.InnerXml);
							break;
						case "ProcessDampingWavelength_m":
							PDlambda = Convert.ToDouble(Tnode.InnerXml);
							break;
						case "EnableProcessDamping":
							IncludePD = Convert.ToInt32(Tnode.InnerXml);
							break;
						case "ThermalConductivity_WpermK":
							ThermalConduct = Convert.ToDouble(Tnode.InnerXml);
							break;
						case "SpecificHeat_Jperm3K":
							SpecificHeat = Convert.ToDouble(Tnode.InnerXml);
							break;
						case "Group":
							Group = Tnode.InnerText;
							break;
						case "CustName":
							CustName = Tnode.InnerText;
							break;
						default:	// Ignore unknown tags.
							break;
					}
					Tnode=Tnode.NextSibling;
				}
			} catch {
				Thread.CurrentThread.CurrentCulture = OldInfo;
				return -1;
			}
			Thread.CurrentThread.CurrentCulture = OldInfo;
			return 0;
		}

		/// <summary>
		/// Writes one MaterialParameters element with the same tag names FileRead expects. F6 gives
		/// six decimals, so 7e6 becomes "7000000.000000" and anything below 5e-7 is written as
		/// zero.
		/// </summary>
		public void FileWrite(XmlTextWriter w)
		{
			// Set locale to avoid errors with decimal separators.
			//
			CultureInfo MyInfo =
					(CultureInfo) Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo OldInfo =
					(CultureInfo) Thread.CurrentThread.CurrentCulture.Clone();
			MyInfo.NumberFormat.NumberDecimalSeparator = ".";

			Thread.CurrentThread.CurrentCulture = MyInfo;
			
			w.WriteStartElement("","MaterialParameters","");
			w.WriteElementString("Name",Name);
			w.WriteElementString("ToolName",ToolName);
			w.WriteElementString("CuttingStiffness_Nperm2",Ks.ToString("F6"));
			w.WriteElementString("MaxSurfaceSpeed_mpers",SurfaceSpeed.ToString("F6"));
			w.WriteElementString("ProcessDampingCoeff",PDcoeff.ToString("F6"));
			w.WriteElementString("ProcessDampingWavelength_m",PDlambda.ToString("F6"));
			// The flag is written as a plain integer so Convert.ToInt32 can read it back.
			w.WriteElementString("EnableProcessDamping",IncludePD.ToString());
			w.WriteElementString("ThermalConductivity_WpermK",ThermalConduct.ToString("F6"));
			w.WriteElementString("SpecificHeat_Jperm3K",SpecificHeat.ToString("F6"));
			w.WriteElementString("Group",Group);
			w.WriteElementString("CustName",CustName);
			w.WriteEndElement();
			
			// The culture is put back only after the element is closed.
			Thread.CurrentThread.CurrentCulture = OldInfo;
		}
	}

	/// <summary>
	/// The whole material list, with its file name, XML load and save, import, search and duplicate
	/// checks.
	/// </summary>
	public class MaterialDatabase
	{
		public string				FileName;
		/// <summary>
		/// Null when the database is empty. Delete sets it to null when it removes the last entry.
		/// </summary>
		public MaterialParams[]		DB;

		// Compare results, as the callers name them: UNIQUE no match, SAME_NAME_SAME_STR the
		// same name with other values, SAME_NAME_DIFF_STR the same values under another name,
		// IDENTICAL both.
		public const int UNIQUE = 0;
		public const int SAME_NAME_SAME_STR = 1;
		public const int SAME_NAME_DIFF_STR = 2;
		public const int IDENTICAL = 3;

		// Field, display name, XML name, format, (unused), listed by "Common" in the export.
		public static string[,] Mapping = new string[,] {
			{"Name", "Name", "Name", "", "", "Y"},
			{"ToolName", "Tool Material", "ToolName", "", "", "Y"},
			{"Group", "Group", "Group", "", "", "Y"},
			{"CustName", "Customer Name", "CustName", "", "", "Y"},
			{"Ks", "Cutting Stiffness (N/m2)", "CuttingStiffness_Nperm2", "F6", "", "Y"},
			{"SurfaceSpeed", "Maximum Surface Speed (m/s)", "MaxSurfaceSpeed_mpers", "F6", "", "Y"},
			{"PDcoeff", "Process Damping Coefficient", "ProcessDampingCoeff", "F6", "", ""},
			{"PDlambda", "Process Damping Wavelength (m)", "ProcessDampingWavelength_m", "F6", "", ""},
			{"IncludePD", "Enable Process Damping", "EnableProcessDamping", "I", "", ""},
			{"ThermalConduct", "Thermal Conductivity (W/m K)", "ThermalConductivity_WpermK", "F6", "", ""},
			{"SpecificHeat", "Specific Heat (J/m3 K)", "SpecificHeat_Jperm3K", "F6", "", ""}
		};

		public MaterialDatabase()
		{
			DB = null;
			FileName = "";
		}

		/// <summary>
		/// Returns the best Compare score over all entries, with Entry set to the first entry that
		/// reaches it. For scores 1, 3, 3 it returns 3 with Entry 1. An empty database returns 0
		/// (UNIQUE) with Entry -1.
		/// </summary>
		public int Compare(MaterialParams Cmp, out int Entry)
		{
			int i;
			int Match = 0;

			Entry = -1;

			if (DB != null)
			{
				for (i = 0; i < DB.Length; i++)
				{
					// The stored entry is the receiver, so the tolerance is relative to the stored
					// values, not to Cmp.
					if (DB[i].Compare(Cmp) > Match)
					{
						Match = DB[i].Compare(Cmp);
						Entry = i;
					}
				}
			}

			return Match;
		}

		/// <summary>
		/// The number of entries that match the search record.
		/// </summary>
		public int CompareSearch(MaterialParams Search)
		{
			int Count = 0;
			if (DB != null)
				for (int i = 0; i < DB.Length; i++)
					if (Search.CompareSearch(DB[i]) == 3) Count++;
			return Count;
		}

		/// <summary>
		/// The database index of the Row-th entry that matches the search record, or -1.
		/// </summary>
		public int IndexFromSearch(MaterialParams Search, int Row)
		{
			// Walks the matches in array order. With matches at 1, 4, 7 and 9, Row 2 returns 7. A
			// row past the last match, or a negative row, returns -1.
			if (DB != null && Row >= 0)
				for (int i = 0; i < DB.Length; i++)
					if (Search.CompareSearch(DB[i]) == 3)
					{
						if (Row == 0) return i;
						Row--;
					}
			return -1;
		}

		/// <summary>
		/// Adds the materials of a tab-delimited table (see DatabaseFunctions.ReadTabDelimited).
		/// Returns 0, or -1 when the file can't be read.
		/// </summary>
		public int ImportTabDelimited(string File, string Manufacturer, System.Windows.Forms.Control Status)
		{
			// Mapping tells the reader how columns map to fields. A null result means the file
			// could not be read.
			object[] Items = DatabaseFunctions.ReadTabDelimited(File, Manufacturer, typeof(MaterialParams), Mapping, Status, null);
			if (Items == null) return -1;
			// Each imported item is copied in and the whole list is then sorted by name, so
			// earlier indexes may point at other materials afterwards.
			for (int i = 0; i < Items.Length; i++) Add((MaterialParams) Items[i]);
			Sort();
			return 0;
		}

		/// <summary>
		/// Copies NewMaterial into a new record, so later changes to the caller's object do not
		/// reach the database. The array grows by one on every call.
		/// </summary>
		public void Add(MaterialParams NewMaterial)
		{
			if (DB == null)
			{
				DB = new MaterialParams[1];
				DB[0] = new MaterialParams();
				DB[0].Copy(NewMaterial);
			}
			else
			{
				int i;
				MaterialParams[] TmpDB = new MaterialParams[DB.Length];

				for (i = 0; i < DB.Length; i++)
				{
					TmpDB[i] = DB[i];
				}

				DB = new MaterialParams[DB.Length + 1];

				for (i = 0; i < TmpDB.Length; i++)
				{
					DB[i] = TmpDB[i];
				}

				DB[DB.Length - 1] = new MaterialParams();
				DB[DB.Length - 1].Copy(NewMaterial);
			}
		}

		/// <summary>
		/// Index must lie in 0..Length-1. Later entries shift down one place, so a list of 4 with
		/// Index 1 keeps the old entries 0, 2 and 3.
		/// </summary>
		public void Delete(int Index)
		{
			if (DB == null) return;

			if (DB.Length == 1) DB = null;
			else
			{
				int i;
				MaterialParams[] TmpDB = new MaterialParams[DB.Length];

				for (i = 0; i < DB.Length; i++)
				{
					TmpDB[i] = DB[i];
				}

				DB = new MaterialParams[DB.Length - 1];

				for (i = 0; i < Index; i++)
				{
					DB[i] = TmpDB[i];
				}

				for (i = Index; i < DB.Length; i++)
				{
					DB[i] = TmpDB[i+1];
				}
			}
		}

		/// <summary>
		/// Returns 0 after writing FileName. Returns -1 when the user declines to overwrite, the
		/// folder can't be created, or the file can't be opened.
		/// </summary>
		public int Save(bool AskToOverwrite)
		{
			int Response;
			int i;
			XmlTextWriter w;

			// Check if the FileName exists.  Ask user for a new name if it does.
			//
			if (AskToOverwrite == true && File.Exists(FileName))
			{
				Response = (int) System.Windows.Forms.MessageBox.Show
						("This filename [" + this.FileName + "] already exists.",
						"Do you want to overwrite this file?",
						System.Windows.Forms.MessageBoxButtons.YesNo);
				if (Response != (int) System.Windows.Forms.DialogResult.Yes) return -1;
			}
			String Path = System.IO.Path.GetDirectoryName(FileName);
			try {
				if (!Directory.Exists(Path))
				{
					Directory.CreateDirectory(Path);
				}
			}
			catch {
				System.Windows.Forms.MessageBox.Show("Unable to create directory: " + Path,
						"Error Saving Material Database",
						System.Windows.Forms.MessageBoxButtons.OK);
				return -1;
			}
			try	{
				// Written as UTF-16, which XmlDocument.Load detects when reading the file back.
				w = new XmlTextWriter(FileName, System.Text.Encoding.Unicode);
			} catch {
				System.Windows.Forms.MessageBox.Show("Unable to write to file: " + FileName,
						"Error Saving Material Database",
						System.Windows.Forms.MessageBoxButtons.OK);
				return -1;
			}
			
			w.Formatting = Formatting.Indented;
			w.Namespaces = false;
			
			w.WriteStartDocument();
			// Load looks for this root name before collecting entries.
			w.WriteStartElement("","IxmeLiaMaterialDB","");
			
			if (DB != null)
			{
				for (i = 0; i < DB.Length; i++)
				{
					DB[i].FileWrite(w);
				}
			}
			
			w.WriteEndElement();
			w.Flush();
			w.Close();
			return 0;
		}

		/// <summary>
		/// FileName is set before the existence check, so a later Save targets this path even when
		/// the load returns -1.
		/// </summary>
		public int Load(string File)
		{
			FileName = File;

			if (!System.IO.File.Exists(FileName)) return -1;
							
			int i;
			XmlDocument doc = new XmlDocument();
			// With no resolver, external DTDs and entities in the file are not fetched.
			doc.XmlResolver = null;
			
			// A malformed file throws from here rather than returning -1.
			doc.Load(FileName);

			XmlNodeList nodeList = doc.GetElementsByTagName("IxmeLiaMaterialDB");
			if (nodeList != null)
			{
				// Collects MaterialParameters elements at any depth, in document order, and
				// replaces the existing list.
				nodeList = doc.GetElementsByTagName("MaterialParameters");
				if (nodeList == null) DB = null;
				else DB = new MaterialParams[nodeList.Count];
				for (i = 0; i < nodeList.Count; i++)
				{
					DB[i] = new MaterialParams();
					// The FileRead result is not checked, so an entry with a bad number keeps what
					// was read before the error plus defaults.
					DB[i].FileRead(nodeList[i]);
				}
			}
			return 0;
		}

		public void Unload()
		{
			DB = null;
			FileName = "";
		}

		/// <summary>
		/// First entry whose Name matches exactly, case included. Tool name is ignored, so the same
		/// name with another tool finds the earlier entry.
		/// </summary>
		public int GetIndex(string NewName)
		{
			int i;

			if (DB == null) return -1;

			for (i = 0; i < DB.Length; i++)
			{
				if (String.Compare(DB[i].Name, NewName) == 0)
				{
					return i;
				}
			}

			return -1;
		}

		public void Modify(int Sel, MaterialParams Mat)
		{

			// An index outside the array is ignored without any error.
			if (DB != null && Sel >= 0 && Sel < DB.Length)
			{
				DB[Sel].Copy(Mat);
			}
		}

		/// <summary>
		/// Bubble sort by Name with the culture-aware String.Compare, ignoring tool name. Equal
		/// names are never swapped, so their order is kept. Swaps copy contents through Tmp, so
		/// each array slot keeps its object while the materials move, and outside references to an
		/// entry may now see a different material.
		/// </summary>
		public void Sort()
		{
			int i, j;
			MaterialParams Tmp = new MaterialParams();

			if (DB != null)
			{
				for (i = 0; i < DB.Length; i++)
				{
					for (j = 0; j < DB.Length - 1; j++)
					{
						if (String.Compare(DB[j].Name, DB[j+1].Name) > 0)
						{
							Tmp.Copy(DB[j]);
							DB[j].Copy(DB[j+1]);
							DB[j+1].Copy(Tmp);
						}
					}
				}
			}
		}
	}
}
