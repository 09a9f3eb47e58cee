using System;
using System.IO;
using System.Windows.Forms;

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

                if (!File.Exists(NewFileName))
                {
                    bw = new BinaryWriter(File.Create(NewFileName));
                }
                else
                {
                    // OpenWrite does not truncate, so a shorter file than the one already there
                    // leaves old bytes at the end.
                    bw = new BinaryWriter(File.OpenWrite(NewFileName));
                }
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
	}
}
