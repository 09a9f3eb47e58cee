using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// Holds a list of holder parameter sets and saves and loads them
	/// as an XML file.
	/// </summary>
	public class HolderDatabase
	{
		public string FileName;
		public HolderParams[] DB;

		// Field, display name, XML name, format, (unused), listed by "Common" in the export.
		public static string[,] Mapping = new string[,] {
			{"Name", "Name", "Name", "", "", "Y"},
			{"CustName", "Customer Name", "CustName", "", "", "Y"},
			{"Manufacturer", "Manufacturer", "Manufacturer", "", "", "Y"},
			{"HolderNumber", "Holder Number", "HolderNumber", "", "", "Y"},
			{"ToolStyle", "Tool Style", "ToolStyle", "", "", "Y"},
			{"CCMS", "Connection Machine Side", "CCMS", "", "", ""},
			{"CCWS", "Connection Tool Side", "CCWS", "", "", ""},
			{"ColletType", "Collet Type", "ColletType", "", "", ""},
			{"ConnectionDiameter", "Connection Diameter (m)", "ConnectionDiameter_m", "F6", "", ""},
			{"GageLength", "Gage Length (m)", "GageLength_m", "F6", "", "Y"},
			{"MaxRPM", "Maximum Speed (rpm)", "MaxSpeed_rpm", "", "", ""}
		};

		// Search the database for the entry that best matches the given holder.
		public int Compare(HolderParams Cmp, out int Entry)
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
		public int CompareSearch(HolderParams Search)
		{
			int Count = 0;

			if (DB != null)
				for (int i = 0; i < DB.Length; i++)
					if (Search.CompareSearch(DB[i]) == 3)
						Count++;

			return Count;
		}

		// The database index of the Row-th entry that matches the search record, or -1.
		public int IndexFromSearch(HolderParams Search, int Row)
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

		// Add a holder to the holder database.
		public void Add(HolderParams NewHolder)
		{
			int i;

			// A copy is stored, so later changes to NewHolder do not reach the database.
			if (DB == null)
			{
				DB = new HolderParams[1];
				DB[0] = new HolderParams();
				DB[0].Copy(NewHolder);
				return;
			}

			HolderParams[] TempDB = DB;

			DB = new HolderParams[TempDB.Length+1];
			for (i = 0; i < TempDB.Length; i++)
				DB[i] = TempDB[i];

			DB[DB.Length-1] = new HolderParams();
			DB[DB.Length-1].Copy(NewHolder);
		}

		// Delete an entry in the holder database.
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

			HolderParams[] TempDB = DB;

			DB = new HolderParams[TempDB.Length-1];

			for (i = 0; i < Index; i++)
				DB[i] = TempDB[i];

			for (i=Index; i<DB.Length; i++)
				DB[i] = TempDB[i+1];
		}

		// Sort the database based on the holder name.
		public void Sort()
		{
			int i, j;
			HolderParams Temp = new HolderParams();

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

		//Save the holder database to the specified file name.
		public int Save(bool AskToOverwrite)
		{
			int i;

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
				MessageBox.Show("Unable to create directory: "+SubDirName, "Error Saving Holder Database", MessageBoxButtons.OK);
				return -1;
			}

			XmlTextWriter TW;
			try
			{
				TW = new XmlTextWriter(FileName, Encoding.Unicode);
			}
			catch
			{
				MessageBox.Show("Unable to write to file: "+FileName, "Error Saving Holder Database", MessageBoxButtons.OK);
				return -1;
			}

			TW.Formatting = System.Xml.Formatting.Indented;
			TW.Namespaces = false;

			TW.WriteStartDocument();
			TW.WriteStartElement("", "IxmeLiaHolderDB", "");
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

		// Load the holder database from the specified file.
		public int Load(string File)
		{
			int i;

			FileName = File;
			if (!System.IO.File.Exists(FileName))
				return -1;

			XmlDocument XMLDoc = new XmlDocument();
			XMLDoc.XmlResolver = null;
			XMLDoc.Load(FileName);

			XmlNodeList Node = XMLDoc.GetElementsByTagName("HolderParameters");
			DB = new HolderParams[Node.Count];
			for (i=0; i<Node.Count; i++)
			{
				DB[i] = new HolderParams();
				DB[i].FileRead(Node[i]);
			}

			return 0;
		}

		// Let the user pick fields and write the database as text or XML.
		public void Export()
		{
			DatabaseExport Dlg = new DatabaseExport();
			Dlg.DB = (DB == null) ? new object[0] : DB;
			Dlg.Mapping = Mapping;
			Dlg.DBType = "Holder";
			Dlg.Folder = Path.GetDirectoryName(FileName);
			Dlg.ShowDialog();
			Dlg.Dispose();
		}

		// Add the holders of a tab-delimited table (see DatabaseFunctions.ReadTabDelimited).
		// Returns 0, or -1 when the file can't be read.
		public int ImportTabDelimited(string File, string Manufacturer, Control Status, TextBox Log)
		{
			object[] Items = DatabaseFunctions.ReadTabDelimited(File, Manufacturer, typeof(HolderParams), Mapping, Status, Log);
			if (Items == null)
				return -1;

			for (int i = 0; i < Items.Length; i++)
				Add((HolderParams)Items[i]);
			Sort();
			return 0;
		}
	}
}
