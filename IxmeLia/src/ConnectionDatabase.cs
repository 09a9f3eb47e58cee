using System;
using System.IO;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// The measured connection stiffnesses, read from IxmeLiaConnectionDB.xml beside the program
	/// (root IxmeLiaConnectionDB, one ConnectionParameters element per entry).
	/// </summary>
	public class ConnectionDatabase
	{
		public string FileName;
		public ConnectionParams[] DB;

		public int Load()
		{
			string Folder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			return Load(Path.Combine(Folder, "IxmeLiaConnectionDB.xml"));
		}

		// Returns -1 and leaves an empty database when the file is missing.
		public int Load(string File)
		{
			FileName = File;
			DB = new ConnectionParams[0];
			if (!System.IO.File.Exists(FileName))
				return -1;

			XmlDocument Doc = new XmlDocument();
			Doc.XmlResolver = null;
			Doc.Load(FileName);

			XmlNodeList Nodes = Doc.GetElementsByTagName("ConnectionParameters");
			DB = new ConnectionParams[Nodes.Count];
			for (int i = 0; i < Nodes.Count; i++)
			{
				DB[i] = new ConnectionParams();
				DB[i].FileRead(Nodes[i]);
			}
			return 0;
		}

		public int FindBestMatch(string ToolStyle, string ColletType, string Manufacturer, string CCWS, double ConnectionDiameter, double StickLength, out double KTF, out double CTF)
		{
			ConnectionParams Entry;
			return FindBestMatch(ToolStyle, ColletType, Manufacturer, CCWS, ConnectionDiameter, StickLength, out KTF, out CTF, out Entry);
		}

		/// <summary>
		/// Among the entries of the same ToolStyle, the best match agrees on the collet, then the
		/// tool-side connection, then the manufacturer, and has the nearest diameter. Entries of
		/// that connection measured at other stick lengths are interpolated linearly in the stick
		/// length (held flat beyond the measured ones). Entry is the one measured nearest. Returns
		/// 0, or -1 with KTF and CTF 0 (a rigid coupling) and Entry null when no entry has the
		/// style.
		/// </summary>
		public int FindBestMatch(string ToolStyle, string ColletType, string Manufacturer, string CCWS, double ConnectionDiameter, double StickLength, out double KTF, out double CTF, out ConnectionParams Entry)
		{
			int i;
			int BestScore = -1;
			double BestDiameter = 0.0;

			KTF = 0.0;
			CTF = 0.0;
			Entry = null;
			if (DB == null)
				return -1;

			// The best score, then the nearest diameter within it.
			for (i = 0; i < DB.Length; i++)
			{
				int Score = MatchScore(DB[i], ToolStyle, ColletType, Manufacturer, CCWS);
				if (Score < 0)
					continue;
				if (Score > BestScore || (Score == BestScore &&
					Math.Abs(DB[i].ConnectionDiameter - ConnectionDiameter) < Math.Abs(BestDiameter - ConnectionDiameter)))
				{
					BestScore = Score;
					BestDiameter = DB[i].ConnectionDiameter;
				}
			}
			if (BestScore < 0)
				return -1;

			// The measurements of that connection that lie nearest below and above StickLength.
			ConnectionParams Below = null, Above = null;
			for (i = 0; i < DB.Length; i++)
			{
				if (MatchScore(DB[i], ToolStyle, ColletType, Manufacturer, CCWS) != BestScore || DB[i].ConnectionDiameter != BestDiameter)
					continue;
				if (DB[i].StickLength <= StickLength && (Below == null || DB[i].StickLength > Below.StickLength))
					Below = DB[i];
				if (DB[i].StickLength >= StickLength && (Above == null || DB[i].StickLength < Above.StickLength))
					Above = DB[i];
			}

			if (Below != null && Above != null && Above.StickLength > Below.StickLength)
			{
				double f = (StickLength - Below.StickLength) / (Above.StickLength - Below.StickLength);
				KTF = Below.KTF + f * (Above.KTF - Below.KTF);
				CTF = Below.CTF + f * (Above.CTF - Below.CTF);
				Entry = (f < 0.5) ? Below : Above;
			}
			else
			{
				Entry = (Below != null) ? Below : Above;
				KTF = Entry.KTF;
				CTF = Entry.CTF;
			}
			return 0;
		}

		// -1 when the style differs, else 4 for the collet, 2 for the tool side connection and
		// 1 for the manufacturer, added up. Text compares ignore case.
		private static int MatchScore(ConnectionParams C, string ToolStyle, string ColletType, string Manufacturer, string CCWS)
		{
			if (String.Compare(C.ToolStyle, ToolStyle, true) != 0)
				return -1;

			int Score = 0;
			if (String.Compare(C.ColletType, ColletType, true) == 0)
				Score += 4;
			if (String.Compare(C.CCWS, CCWS, true) == 0)
				Score += 2;
			if (String.Compare(C.Manufacturer, Manufacturer, true) == 0)
				Score += 1;
			return Score;
		}
	}
}
