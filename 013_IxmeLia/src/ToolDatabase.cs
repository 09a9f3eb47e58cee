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
