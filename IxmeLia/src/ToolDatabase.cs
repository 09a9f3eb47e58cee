using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// Holds a list of tool parameter sets and saves and loads them
	/// as an XML file.
	/// </summary>
	public class ToolDatabase
	{
		public string FileName;
		public ToolParams[] DB;

		// Field, display name, XML name, format, (unused), listed by "Common" in the export.
		// A field name ending in a digit is an entry of an array field.
		public static string[,] Mapping = new string[,] {
			{"Name", "Name", "Name", "", "", "Y"},
			{"CustName", "Customer Name", "CustName", "", "", "Y"},
			{"Manufacturer", "Manufacturer", "Manufacturer", "", "", "Y"},
			{"CutterNo", "Cutter Number", "CutterNo", "", "", "Y"},
			{"InsertGrade", "Insert Grade", "InsertGrade", "", "", ""},
			{"Barcode", "Barcode", "Barcode", "", "", ""},
			{"ToolSeries", "Tool Series", "ToolSeries", "", "", ""},
			{"ToolType", "Tool Type", "ToolType", "", "", "Y"},
			{"BodyMaterialCode", "Body Material", "BodyMaterialCode", "", "", ""},
			{"ManufacturerInserts", "Insert Manufacturer", "ManufacturerInserts", "", "", ""},
			{"ToolStyleCode", "Tool Style", "ToolStyleCode", "", "", ""},
			{"CCMS", "Connection Machine Side", "CCMS", "", "", ""},
			{"FormTypeMS", "Form Type", "FormTypeMS", "", "", ""},
			{"Flutes", "Flutes", "Flutes", "", "", "Y"},
			{"CutDiameter", "Cutting Diameter (m)", "Diameter_m", "F6", "", "Y"},
			{"CutDiameterMin", "Minimum Cutting Diameter (m)", "CutDiameterMin_m", "F6", "", ""},
			{"CutDiameterMax", "Maximum Cutting Diameter (m)", "CutDiameterMax_m", "F6", "", ""},
			{"CutLength", "Cutting Length (m)", "CutLength_m", "F6", "", "Y"},
			{"ConnectionDiameter", "Connection Diameter (m)", "ConnectionDiameter_m", "F6", "", ""},
			{"Stickout", "Stickout (m)", "Stickout_m", "F6", "", "Y"},
			{"LengthOverall", "Overall Length (m)", "LengthOverall_m", "F6", "", ""},
			{"ShankLength", "Shank Length (m)", "ShankLength_m", "F6", "", ""},
			{"ShankDiameter", "Shank Diameter (m)", "ShankDiameter_m", "F6", "", ""},
			{"LengthBelowShank", "Length Below Shank (m)", "LengthBelowShank_m", "F6", "", ""},
			{"HeadLength", "Head Length (m)", "HeadLength_m", "F6", "", ""},
			{"NeckDiameter", "Neck Diameter (m)", "NeckDiameter_m", "F6", "", ""},
			{"ClampingLength", "Clamping Length (m)", "ClampingLength_m", "F6", "", ""},
			{"NoseRadius", "Nose Radius (m)", "NoseRadius_m", "F6", "", ""},
			{"HelixAngle", "Helix Angle (deg)", "HelixAngle_deg", "F3", "", ""},
			{"LeadAngle", "Lead Angle (deg)", "LeadAngle_deg", "F3", "", ""},
			{"ReliefAngle", "Relief Angle (deg)", "ReliefAngle_deg", "F3", "", ""},
			{"RakeAngle", "Rake Angle (deg)", "RakeAngle_deg", "F3", "", ""},
			{"RampAngleMax", "Maximum Ramp Angle (deg)", "RampAngleMax_deg", "F3", "", ""},
			{"PlungeDepthMax", "Maximum Plunge Depth (m)", "PlungeDepthMax_m", "F6", "", ""},
			{"SpeedMax", "Maximum Speed (rpm)", "SpeedMax_rpm", "", "", ""},
			{"Weight", "Weight (kg)", "Weight_kg", "F6", "", ""},
			{"Quantity", "Quantity", "Quantity", "F0", "", ""},
			{"IntegralShank", "Integral Shank", "IntegralShank", "I", "", ""},
			{"BallNose", "Ball Nose", "BallNose", "I", "", ""},
			{"Chamfer", "Chamfer", "Chamfer", "I", "", ""},
			{"VariablePitch", "Variable Pitch", "VariablePitch", "I", "", ""},
			{"VariableHelix", "Variable Helix", "VariableHelix", "I", "", ""},
			{"VariableEdge", "Variable Edge", "VariableEdge", "I", "", ""},
			{"Indexable", "Indexable", "Indexable", "I", "", ""},
			{"Damping", "Damping", "Damping", "I", "", ""},
			{"Tapered", "Tapered", "Tapered", "I", "", ""},
			{"Rougher", "Rougher", "Rougher", "I", "", ""},
			{"Complete", "Complete", "Complete", "I", "", ""},
			{"BodyDiameter0", "Body Diameter 1 (m)", "BodyDiameter1_m", "F6", "", ""},
			{"BodyLength0", "Body Length 1 (m)", "BodyLength1_m", "F6", "", ""},
			{"BodyDiameter1", "Body Diameter 2 (m)", "BodyDiameter2_m", "F6", "", ""},
			{"BodyLength1", "Body Length 2 (m)", "BodyLength2_m", "F6", "", ""},
			{"BodyDiameter2", "Body Diameter 3 (m)", "BodyDiameter3_m", "F6", "", ""},
			{"BodyLength2", "Body Length 3 (m)", "BodyLength3_m", "F6", "", ""},
			{"UUID", "UUID", "UUID", "", "", ""},
			{"CadModel", "CAD Model", "CadModel", "", "", ""},
			{"Photo1File", "Photo 1", "Photo1File", "", "", ""},
			{"Photo2File", "Photo 2", "Photo2File", "", "", ""}
		};

		// Search the database for the entry that best matches the given tool.
		public int Compare(ToolParams Cmp, out int Entry)
		{
			int i;
			int MaxMatch = 0;

			Entry = -1;
			if (DB != null)
			{
				for (i = 0; i < DB.Length; i++)
					if (DB[i].Compare(Cmp) > MaxMatch)
					{
						MaxMatch = DB[i].Compare(Cmp);
						Entry = i;
					}
			}

			return MaxMatch;
		}

		// The number of entries that match the search record.
		public int CompareSearch(ToolParams Search)
		{
			int Count = 0;

			if (DB != null)
				for (int i = 0; i < DB.Length; i++)
					if (Search.CompareSearch(DB[i]) == 3)
						Count++;

			return Count;
		}

		// The database index of the Row-th entry that matches the search record, or -1.
		public int IndexFromSearch(ToolParams Search, int Row)
		{
			if (DB != null && Row >= 0)
				for (int i = 0; i < DB.Length; i++)
					if (Search.CompareSearch(DB[i]) == 3)
					{
						if (Row == 0)
							return i;
						Row--;
					}

			return -1;
		}

		// Let the user pick fields and write the database as text or XML.
		public void Export()
		{
			DatabaseExport Dlg = new DatabaseExport();
			Dlg.DB = (DB == null) ? new object[0] : DB;
			Dlg.Mapping = Mapping;
			Dlg.DBType = "Tool";
			Dlg.Folder = Path.GetDirectoryName(FileName);
			Dlg.ShowDialog();
			Dlg.Dispose();
		}

		// Add the tools of a tab-delimited table (see DatabaseFunctions.ReadTabDelimited).
		// Returns 0, or -1 when the file can't be read.
		public int ImportTabDelimited(string File, string Manufacturer, Control Status, TextBox Log)
		{
			object[] Items = DatabaseFunctions.ReadTabDelimited(File, Manufacturer, typeof(ToolParams), Mapping, Status, Log);
			if (Items == null)
				return -1;

			for (int i = 0; i < Items.Length; i++)
			{
				ToolParams T = (ToolParams)Items[i];
				// A Flutes column resizes the flutes, evenly spaced.
				T.SetFlutes(T.Flutes);
				Add(T);
			}
			Sort();
			return 0;
		}

		// Add a tool to the tool database.
		public void Add(ToolParams NewTool)
		{
			int i;

			// A copy is stored, so later changes to NewTool do not reach the database.
			if (DB == null)
			{
				DB = new ToolParams[1];
				DB[0] = new ToolParams();
				DB[0].Copy(NewTool);
				return;
			}

			ToolParams[] TempDB = new ToolParams[DB.Length];

			for (i = 0; i < DB.Length; i++)
				TempDB[i] = DB[i];

			DB = new ToolParams[DB.Length+1];
			for (i = 0; i < TempDB.Length; i++)
				DB[i] = TempDB[i];
	
			DB[DB.Length-1] = new ToolParams();
			DB[DB.Length-1].Copy(NewTool);		
		}

		// Delete an entry in the tool database.
		public void Delete(int Index)
		{
			int i;

			if (DB == null)
				return;

			// Deleting the only entry leaves DB null rather than an empty array.
			if (DB.Length == 1)
			{
				DB = null;
				return;
			}

			ToolParams[] TempDB = new ToolParams[DB.Length];

			for (i = 0; i < DB.Length; i++)
				TempDB[i] = DB[i];

			DB = new ToolParams[DB.Length-1];

			for (i = 0; i < Index; i++)
				DB[i] = TempDB[i];

			for (i=Index; i<DB.Length; i++)
				DB[i] = TempDB[i+1];
		}

		// Sort the database based on the tool name.
		public void Sort()
		{
			int i, j;
			ToolParams Temp = new ToolParams();

			if (DB != null)
			{
				for (i=0; i<DB.Length; i++)
				{
					for (j=0; j<DB.Length-1; j++)
					{	
						if (String.Compare(DB[j].Name, DB[j+1].Name)>0)
						{
							Temp.Copy(DB[j]);
							DB[j].Copy(DB[j+1]);
							DB[j+1].Copy(Temp);
						}
					}
				}
			}
		}

		//Save the tool database to the specified file name.
		public int Save(bool AskToOverwrite)
		{
			int i;

			// If the save command came from the menu, ask the user
			// whether the file can be overwritten.
			if (AskToOverwrite)
			{
				if (File.Exists(FileName))
					if (MessageBox.Show("This filename ["+FileName+"] already exists.", "Do you want to overwrite this file?", MessageBoxButtons.YesNo) != DialogResult.Yes)
						return(-1);			
			}

			//Make sure the parent directory exists before writing to the path!
			string SubDirName = Path.GetDirectoryName(FileName);
			try
			{
				if (!Directory.Exists(SubDirName))
					Directory.CreateDirectory(SubDirName);
			}
			catch
			{
				MessageBox.Show("Unable to create directory: "+SubDirName, "Error Saving Tool Database", MessageBoxButtons.OK);
				return -1;
			}

			//Open the textfile for output:
			XmlTextWriter TW;
			try
			{
				TW = new XmlTextWriter(FileName, Encoding.Unicode);
			}
			catch
			{
				MessageBox.Show("Unable to write to file: "+FileName, "Error Saving Tool Database", MessageBoxButtons.OK);
				return -1;
			}

			TW.Formatting = System.Xml.Formatting.Indented;
			TW.Namespaces = false; 

			TW.WriteStartDocument();
			TW.WriteStartElement("", "IxmeLiaToolDB", "");
			if (DB != null)
			{
				for (i=0; i<DB.Length; i++)
					DB[i].FileWrite(TW);
			}
			TW.WriteEndElement();

			TW.Flush();
			TW.Close();

			return 0;
		}

		// Load the tool database from the specified file.
		public int Load(string File)
		{
			int i;

			FileName = File;
			if (!System.IO.File.Exists(FileName))
				return -1;

			XmlDocument XMLDoc = new XmlDocument();
			// External DTDs and entities are not resolved while loading.
			XMLDoc.XmlResolver = null;
			XMLDoc.Load(FileName);

			XmlNodeList Node = XMLDoc.GetElementsByTagName("IxmeLiaToolDB");

			if (Node != null)
			{
				// Tool elements are collected from anywhere in the document, in document order.
				Node = XMLDoc.GetElementsByTagName("ToolParameters");
				if (Node == null)
					DB = null;
				else
					DB = new ToolParams[Node.Count];

				for (i=0; i<Node.Count; i++)
				{
					DB[i] = new ToolParams();
					// The FileRead result is ignored. A tool that fails to read keeps what was
					// read before the failure, with defaults for the rest.
					DB[i].FileRead(Node[i]);
				}
			}

			return 0;
		}
	}
}
