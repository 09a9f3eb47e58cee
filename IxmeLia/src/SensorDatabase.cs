using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace IxmeLia
{

	/// <summary>
	/// Keeps a count and an array of sensor calibrations, read from and written to a binary file as
	/// one record per sensor.
	/// </summary>
	public class SensorDatabase
	{
		public string FileName;
		public int Entries;
		public SensorStruct[] Sensor;                                   // Strain gage's place in data struct
		public SensorParams[] DB;                                       // The sensors of an XML database (IxmeLiaSensorDB.xml)

		public SensorDatabase()
		{
            this.FileName = "";
            this.Entries = 0;
            this.Sensor = null;
		}

		/// <summary>
		/// Returns the number of entries loaded, or -1 if the file cannot be opened or its count is
		/// outside 0 to 99.
		/// </summary>
		public int Load(string NewFileName)
		{
			int Index, Entries;
			BinaryReader br;

			// An XML sensor database fills DB instead.
			if (NewFileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
				return LoadXml(NewFileName);

            // State is cleared first, so a failed load leaves an empty database rather than the
            // previous contents.
            this.Entries = 0;
            this.Sensor = null;
            this.FileName = "";

            try
            {
                br = new BinaryReader(File.OpenRead(NewFileName));
            }
            catch
            {
                return (-1);
            }
            
			Entries = br.ReadInt32();
			// A count of 100 or more is treated as a bad file, and the reader is not closed on
			// this path.
			if ((Entries < 0) || (Entries >= 100))
			{
				return(-1);
			}

			FileName = NewFileName;
			this.Entries = Entries;
			this.Sensor = null;

			if (this.Entries > 0)
			{
				this.Sensor = (SensorStruct[])new SensorStruct[Entries];

				for (Index = 0; Index < Entries; Index++)
				{
					// Each record is a 100-character name, a float factor, two unit indexes and
					// two int flags; the order must match Save.
					this.Sensor[Index].Name = LegacyFileIO.ReadFixedLengthString(br, 100);
					this.Sensor[Index].CalFactor = br.ReadSingle();
					this.Sensor[Index].CalUnitNum = br.ReadInt32();
					this.Sensor[Index].CalUnitDen = br.ReadInt32();
					// Any positive value reads as true, although Save only ever writes 1 or 0.
					if (br.ReadInt32() > 0)
					{
						this.Sensor[Index].ICP = true;
					}
					else
					{
						this.Sensor[Index].ICP = false;
					}

					if (br.ReadInt32() > 0)
					{
						this.Sensor[Index].HighPass = true;
					}
					else
					{
						this.Sensor[Index].HighPass = false;
					}
				}
			}

			br.Close();

			return(this.Entries);
		}

		public bool Save(string NewFileName)
		{
			int Index, val;
			BinaryWriter bw;

			// Uses the same 0 to 99 bound as Load, so anything saved can be read back.
			if ((this.Entries < 0) || (this.Entries >= 100))
			{
				return(false);
			}

            try
            {
                // Creates the target folder if needed.
                if (!Directory.Exists(Path.GetDirectoryName(NewFileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(NewFileName));
                }

                bw = new BinaryWriter(File.Create(NewFileName));
            }
            catch
            {
                return (false);
            }

			bw.Write(Entries);

			this.FileName = NewFileName;

			if (Entries > 0)
			{
				for (Index = 0; Index < Entries; Index++)
				{
					LegacyFileIO.WriteFixedLengthString(bw, this.Sensor[Index].Name, 100);
					bw.Write(this.Sensor[Index].CalFactor);
					bw.Write(this.Sensor[Index].CalUnitNum);
					bw.Write(this.Sensor[Index].CalUnitDen);
					if (this.Sensor[Index].ICP)
					{
						val = 1;
					}
					else
					{
						val = 0;
					}
					bw.Write(val);

                    if (this.Sensor[Index].HighPass)
					{
						val = 1;
					}
					else
					{
						val = 0;
					}
					bw.Write(val);
				}
			}

			bw.Close();
			return(true);
		}

		/// <summary>
		/// Reads the SensorParameters elements of an XML database into DB. Returns their count,
		/// or -1 (with DB null) when the file is missing.
		/// </summary>
		public int LoadXml(string NewFileName)
		{
			FileName = NewFileName;
			DB = null;
			if (!File.Exists(NewFileName))
				return (-1);

			XmlDocument Doc = new XmlDocument();
			Doc.XmlResolver = null;
			Doc.Load(NewFileName);
			XmlNodeList Nodes = Doc.GetElementsByTagName("SensorParameters");
			DB = new SensorParams[Nodes.Count];
			for (int i = 0; i < Nodes.Count; i++)
			{
				DB[i] = new SensorParams();
				DB[i].FileRead(Nodes[i]);
			}
			return (DB.Length);
		}

		/// <summary>
		/// Writes DB as an XML database to FileName. Returns 0, or -1 when the user keeps an
		/// existing file or it can't be written.
		/// </summary>
		public int Save(bool AskToOverwrite)
		{
			if (AskToOverwrite && File.Exists(FileName))
				if (MessageBox.Show("This filename [" + FileName + "] already exists.", "Do you want to overwrite this file?", MessageBoxButtons.YesNo) != DialogResult.Yes)
					return (-1);

			XmlTextWriter w;
			try
			{
				string Folder = Path.GetDirectoryName(FileName);
				if (Folder.Length > 0 && !Directory.Exists(Folder))
					Directory.CreateDirectory(Folder);
				w = new XmlTextWriter(FileName, Encoding.Unicode);
			}
			catch
			{
				MessageBox.Show("Unable to write to file: " + FileName, "Error Saving Sensor Database", MessageBoxButtons.OK);
				return (-1);
			}

			w.Formatting = Formatting.Indented;
			w.Namespaces = false;
			w.WriteStartDocument();
			w.WriteStartElement("", "IxmeLiaSensorDB", "");
			if (DB != null)
				for (int i = 0; i < DB.Length; i++)
					DB[i].FileWrite(w);
			w.WriteEndElement();
			w.Flush();
			w.Close();
			return (0);
		}

		/// <summary>
		/// The best SensorParams.Compare code over DB (3 identical, 2 same values with another
		/// name, 1 same name, 0 none), with Entry the first entry reaching it, else -1.
		/// </summary>
		public int Compare(SensorParams Cmp, out int Entry)
		{
			int Match = 0;

			Entry = -1;
			if (DB != null)
				for (int i = 0; i < DB.Length; i++)
					if (DB[i].Compare(Cmp) > Match)
					{
						Match = DB[i].Compare(Cmp);
						Entry = i;
					}
			return (Match);
		}

		// Stores a copy of the sensor.
		public void Add(SensorParams NewSensor)
		{
			int n = (DB == null) ? 0 : DB.Length;
			SensorParams[] TempDB = new SensorParams[n + 1];
			for (int i = 0; i < n; i++)
				TempDB[i] = DB[i];
			TempDB[n] = new SensorParams();
			TempDB[n].Copy(NewSensor);
			DB = TempDB;
		}

		// Removing the last entry leaves an empty array, which the sensor editor expects.
		public void Delete(int Index)
		{
			if (DB == null || Index < 0 || Index >= DB.Length)
				return;
			SensorParams[] TempDB = new SensorParams[DB.Length - 1];
			for (int i = 0, j = 0; i < DB.Length; i++)
				if (i != Index)
					TempDB[j++] = DB[i];
			DB = TempDB;
		}

		// Sort by name, swapping contents as the other databases do.
		public void Sort()
		{
			SensorParams Temp = new SensorParams();

			if (DB != null)
				for (int i = 0; i < DB.Length; i++)
					for (int j = 0; j < DB.Length - 1; j++)
						if (String.Compare(DB[j].Name, DB[j + 1].Name) > 0)
						{
							Temp.Copy(DB[j]);
							DB[j].Copy(DB[j + 1]);
							DB[j + 1].Copy(Temp);
						}
		}
	}
}
