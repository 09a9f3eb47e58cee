using System;
using System.IO;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Helpers shared by the Tool, Holder, Machine and Material databases: the field tests of
	/// the search records and the reading of a tab-delimited table.
	/// </summary>
	public static class DatabaseFunctions
	{
		// An empty search text matches anything; otherwise the value must contain it,
		// ignoring case.
		public static bool SearchText(string Search, string Value)
		{
			if (Search == null || Search.Length == 0)
				return true;
			if (Value == null)
				return false;
			return Value.IndexOf(Search, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		// A negative search number matches anything; otherwise the value must lie within 0.5%
		// of it, which covers the rounding of a value typed in inches or millimetres.
		public static bool SearchNumber(double Search, double Value)
		{
			if (Search < 0.0)
				return true;
			return Math.Abs(Value - Search) <= Search*0.005;
		}

		/// <summary>
		/// Reads a table whose first line names the columns and whose other lines are one record
		/// each. A column is known by the display name, the field name or the XML name of a
		/// Mapping row (columns 1, 0 and 2), so a text export of the database reads back. With a
		/// Manufacturer given, only the records of that manufacturer are kept. Status shows the
		/// progress and Log receives the problems; both may be null. Returns null when the file
		/// can't be read or names no known column.
		/// </summary>
		public static object[] ReadTabDelimited(string FileName, string Manufacturer, Type ParamsType, string[,] Mapping, Control Status, TextBox Log)
		{
			string[] Lines;
			int i, j, k;

			try
			{
				Lines = File.ReadAllLines(FileName);
			}
			catch
			{
				WriteLog(Log, "Unable to read the file: " + FileName);
				return null;
			}

			if (Lines.Length < 1)
			{
				WriteLog(Log, "The file is empty: " + FileName);
				return null;
			}

			string[] Header = Lines[0].Split('\t');
			int[] Column = new int[Header.Length];
			int Known = 0;
			for (i = 0; i < Header.Length; i++)
			{
				Column[i] = -1;
				string H = Header[i].Trim();
				for (k = 0; k < Mapping.GetLength(0) && Column[i] < 0; k++)
				{
					if (String.Compare(H, Mapping[k,1], true) == 0 || String.Compare(H, Mapping[k,0], true) == 0 ||
						(Mapping[k,2].Length > 0 && String.Compare(H, Mapping[k,2], true) == 0))
						Column[i] = k;
				}
				if (Column[i] >= 0)
					Known++;
				else if (H.Length > 0)
					WriteLog(Log, "Column ignored: " + H);
			}

			if (Known == 0)
			{
				WriteLog(Log, "No known column in the first line of: " + FileName);
				return null;
			}

			System.Collections.ArrayList Items = new System.Collections.ArrayList();
			for (j = 1; j < Lines.Length; j++)
			{
				if (Lines[j].Trim().Length == 0)
					continue;

				if (Status != null)
				{
					Status.Text = "Importing line " + j.ToString() + " of " + (Lines.Length-1).ToString();
					Status.Refresh();
				}

				string[] Cells = Lines[j].Split('\t');
				object Item = Activator.CreateInstance(ParamsType);
				for (i = 0; i < Cells.Length && i < Column.Length; i++)
				{
					if (Column[i] >= 0)
						ParseData.FromString(Item, Mapping[Column[i],0], Cells[i].Trim(), Mapping[Column[i],3]);
				}

				System.Reflection.FieldInfo Make = ParamsType.GetField("Manufacturer");
				if (Manufacturer != null && Manufacturer.Length > 0 && Make != null &&
					(string)Make.GetValue(Item) != Manufacturer)
					continue;

				Items.Add(Item);
			}

			WriteLog(Log, Items.Count.ToString() + " records imported from: " + FileName);
			return Items.ToArray();
		}

		private static void WriteLog(TextBox Log, string Text)
		{
			if (Log != null)
				Log.AppendText(Text + "\r\n");
		}
	}
}
