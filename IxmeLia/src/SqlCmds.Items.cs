/*
 * Runs the MySQL commands that look up, add and link the uploaded items. Every method builds its
 * command through Command from name-value pairs, so values always go in as parameters while table
 * and column text is fixed in this class. Lookups go through CheckUnique or FirstID and inserts
 * through Insert, which reports the new row id. The Values arrays serve both the property lookups
 * and the inserts, so a parameter name must agree across a Columns constant, its Values method and
 * its INSERT. Database errors are caught in the helpers and come back as return codes.
 */
using System;
using System.IO;
using MySql.Data.MySqlClient;

namespace IxmeLia
{
	/// <summary>
	/// The queries of the configuration upload (DlgMTGP): users by name; machines, holders, tools
	/// and materials, each owned by a user (UserID 0: the global database); configurations of the
	/// four. A CheckUnique looks an item up by its name among the items of UserID (-1: of any
	/// user) and returns 0 (none), 1 (one; its id in ID), 2 (several) or -1 (database error); an
	/// SqlItemGetID finds the item whose stored properties all equal the item's (0: none).
	/// </summary>
	public static partial class SqlCmds
	{
		/// <summary>
		/// NamesAndValues alternates parameter name and value, so it needs an even count with every
		/// name a string; an odd count throws on the missing value. A null value is bound as an
		/// empty string, so a null property matches stored empty text, where NULL would match
		/// nothing under =.
		/// </summary>
		static MySqlCommand Command(MySqlConnection cnMySQL, string Sql, params object[] NamesAndValues)
		{
			MySqlCommand cmd = cnMySQL.CreateCommand();
			cmd.CommandText = Sql;
			for (int i = 0; i < NamesAndValues.Length; i += 2)
				cmd.Parameters.AddWithValue((string)NamesAndValues[i], NamesAndValues[i + 1] ?? "");
			return cmd;
		}

		static int CheckUnique(MySqlConnection cnMySQL, string Table, string NameColumns, int UserID, out int ID, params object[] Names)
		{
			ID = 0;
			try
			{
				// A negative UserID makes the first test true for every row, so the search then
				// covers all users.
				MySqlCommand cmd = Command(cnMySQL, "SELECT id FROM " + Table + " WHERE " + NameColumns +
					" AND (@User < 0 OR UserID = @User) ORDER BY id", Names);
				cmd.Parameters.AddWithValue("@User", UserID);
				int Count = 0;
				using (MySqlDataReader r = cmd.ExecuteReader())
					while (r.Read())
						if (Count++ == 0) ID = Convert.ToInt32(r.GetValue(0));
				// Any count above one becomes 2, so three matches read the same as two.
				return Count > 1 ? 2 : Count;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Sql must end in a WHERE clause with no ORDER BY or LIMIT of its own, since both are
		/// appended, so the lowest matching id wins. No row gives null from ExecuteScalar; that and
		/// any failure both return 0.
		/// </summary>
		static int FirstID(MySqlConnection cnMySQL, string Sql, params object[] NamesAndValues)
		{
			try
			{
				object o = Command(cnMySQL, Sql + " ORDER BY id LIMIT 1", NamesAndValues).ExecuteScalar();
				return o == null ? 0 : Convert.ToInt32(o);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns the auto-increment id the command reports for the new row, or -1 when the
		/// statement throws.
		/// </summary>
		static int Insert(MySqlConnection cnMySQL, string Sql, params object[] NamesAndValues)
		{
			try
			{
				MySqlCommand cmd = Command(cnMySQL, Sql, NamesAndValues);
				cmd.ExecuteNonQuery();
				return (int)cmd.LastInsertedId;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Id of the user named UserName, or -1.
		/// </summary>
		public static int GetUserID(MySqlConnection cnMySQL, string UserName)
		{
			int ID = FirstID(cnMySQL, "SELECT id FROM users WHERE Username = @Name", "@Name", UserName);
			// FirstID gives 0 for both an unknown name and a failed query; both become -1 here.
			return ID > 0 ? ID : -1;
		}

		public static int MachineCheckUnique(MySqlConnection cnMySQL, MachineParams M, int UserID, out int ID)
		{
			// Machines match on manufacturer and the Model column, which is filled from the
			// machine's Name.
			return CheckUnique(cnMySQL, "machines", "Manufacturer = @Man AND Model = @Mod", UserID, out ID, "@Man", M.Manufacturer, "@Mod", M.Name);
		}

		public static int HolderCheckUnique(MySqlConnection cnMySQL, HolderParams H, int UserID, out int ID)
		{
			return CheckUnique(cnMySQL, "holders", "Manufacturer = @Man AND Name = @Name", UserID, out ID, "@Man", H.Manufacturer, "@Name", H.Name);
		}

		public static int ToolCheckUnique(MySqlConnection cnMySQL, ToolParams T, int UserID, out int ID)
		{
			return CheckUnique(cnMySQL, "tools", "Manufacturer = @Man AND Name = @Name", UserID, out ID, "@Man", T.Manufacturer, "@Name", T.Name);
		}

		public static int MaterialCheckUnique(MySqlConnection cnMySQL, MaterialParams M, int UserID, out int ID)
		{
			return CheckUnique(cnMySQL, "materials", "Name = @Name", UserID, out ID, "@Name", M.Name);
		}

		/// <summary>
		/// WHERE fragments for an exact match on every stored property. Each parameter named here
		/// must also be in the matching Values array, or the command fails and SqlItemGetID returns
		/// 0.
		/// </summary>
		const string MachineColumns = "Manufacturer = @Man AND Model = @Mod AND MinSpeed = @Min AND MaxSpeed = @Max AND Power = @Pow AND TorqueMax = @Tor AND Interface = @Int";
		const string HolderColumns = "Manufacturer = @Man AND Name = @Name AND ToolStyle = @Style AND CCMS = @CCMS AND MaxRPM = @Max AND GageLength = @Gage";
		const string ToolColumns = "Manufacturer = @Man AND Name = @Name AND ToolType = @Type AND Flutes = @Flutes AND CutDiameter = @Dia AND CutLength = @Len AND HelixAngle = @Helix";
		const string MaterialColumns = "Name = @Name AND MaterialGroup = @Group AND Ks = @Ks AND SurfaceSpeed = @Surf";

		/// <summary>
		/// Parameters bind by name, so the order of the pairs doesn't have to follow the column
		/// order.
		/// </summary>
		static object[] Values(MachineParams M)
		{
			return new object[] { "@Man", M.Manufacturer, "@Mod", M.Name, "@Min", M.MinSpeed, "@Max", M.MaxSpeed, "@Pow", M.Power, "@Tor", M.TorqueMax, "@Int", M.Interface };
		}

		static object[] Values(HolderParams H)
		{
			return new object[] { "@Man", H.Manufacturer, "@Name", H.Name, "@Style", H.ToolStyle, "@CCMS", H.CCMS, "@Max", H.MaxRPM, "@Gage", H.GageLength };
		}

		static object[] Values(ToolParams T)
		{
			return new object[] { "@Man", T.Manufacturer, "@Name", T.Name, "@Type", T.ToolType, "@Flutes", T.Flutes, "@Dia", T.CutDiameter, "@Len", T.CutLength, "@Helix", T.HelixAngle };
		}

		static object[] Values(MaterialParams M)
		{
			return new object[] { "@Name", M.Name, "@Group", M.Group, "@Ks", M.Ks, "@Surf", M.SurfaceSpeed };
		}

		/// <summary>
		/// There is no UserID test here, so an identical machine of any user is found, global ones
		/// included.
		/// </summary>
		public static int SqlItemGetID(MySqlConnection cnMySQL, MachineParams M)
		{
			return FirstID(cnMySQL, "SELECT id FROM machines WHERE " + MachineColumns, Values(M));
		}

		public static int SqlItemGetID(MySqlConnection cnMySQL, HolderParams H)
		{
			return FirstID(cnMySQL, "SELECT id FROM holders WHERE " + HolderColumns, Values(H));
		}

		public static int SqlItemGetID(MySqlConnection cnMySQL, ToolParams T)
		{
			return FirstID(cnMySQL, "SELECT id FROM tools WHERE " + ToolColumns, Values(T));
		}

		public static int SqlItemGetID(MySqlConnection cnMySQL, MaterialParams M)
		{
			return FirstID(cnMySQL, "SELECT id FROM materials WHERE " + MaterialColumns, Values(M));
		}

		static object[] WithUser(object[] Values, int UserID)
		{
			object[] v = new object[Values.Length + 2];
			Values.CopyTo(v, 0);
			v[Values.Length] = "@User";
			v[Values.Length + 1] = UserID;
			return v;
		}

		/// <summary>
		/// Adds the machine for UserID; its new id, or -1.
		/// </summary>
		public static int MachineInsert(MySqlConnection cnMySQL, MachineParams M, int UserID)
		{
			return Insert(cnMySQL, "INSERT INTO machines (UserID, Manufacturer, Model, MinSpeed, MaxSpeed, Power, TorqueMax, Interface) " +
				"VALUES (@User, @Man, @Mod, @Min, @Max, @Pow, @Tor, @Int)", WithUser(Values(M), UserID));
		}

		public static int HolderInsert(MySqlConnection cnMySQL, HolderParams H, int UserID)
		{
			return Insert(cnMySQL, "INSERT INTO holders (UserID, Manufacturer, Name, ToolStyle, CCMS, MaxRPM, GageLength) " +
				"VALUES (@User, @Man, @Name, @Style, @CCMS, @Max, @Gage)", WithUser(Values(H), UserID));
		}

		public static int ToolInsert(MySqlConnection cnMySQL, ToolParams T, int UserID)
		{
			return Insert(cnMySQL, "INSERT INTO tools (UserID, Manufacturer, Name, ToolType, Flutes, CutDiameter, CutLength, HelixAngle) " +
				"VALUES (@User, @Man, @Name, @Type, @Flutes, @Dia, @Len, @Helix)", WithUser(Values(T), UserID));
		}

		/// <summary>
		/// Stores the measurement file FileName with machine MachineID; 0, or -1 when the file
		/// can't be read or stored.
		/// </summary>
		public static int ArtifactUpload(int MachineID, string FileName, MySqlConnection cnMySQL)
		{
			try
			{
				// The whole file is read into memory and stored as one value under its name
				// without the directory. The affected row count is ignored, so an id that matches
				// no machine still returns 0.
				Command(cnMySQL, "UPDATE machines SET ArtifactName = @Name, Artifact = @File WHERE id = @ID",
					"@Name", Path.GetFileName(FileName), "@File", File.ReadAllBytes(FileName), "@ID", MachineID).ExecuteNonQuery();
				return 0;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Adds the configuration of the four items with the tool's stickout for UserID; DashID is
		/// its id (-1 on failure), which is also returned.
		/// </summary>
		public static int ConfigInsert(MySqlConnection cnMySQL, int MachineID, int HolderID, int ToolID, int MaterialID, double Stickout, int UserID, out int DashID)
		{
			// NOW() takes the time stamp from the database server. A failed insert puts -1 in both
			// DashID and the result.
			DashID = Insert(cnMySQL, "INSERT INTO configs (UserID, MachineID, HolderID, ToolID, MaterialID, Stickout, DateTimeEntered) " +
				"VALUES (@User, @Machine, @Holder, @Tool, @Material, @Stick, NOW())", "@User", UserID, "@Machine", MachineID,
				"@Holder", HolderID, "@Tool", ToolID, "@Material", MaterialID, "@Stick", Stickout);
			return DashID;
		}
	}
}
