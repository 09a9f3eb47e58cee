using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace IxmeLia
{
    /// <summary>
    /// Queries on the measurement server's database (MySQL/MariaDB) shared by the dialogs that
    /// talk to it.
    /// </summary>
    public static partial class SqlCmds
    {
        /// <summary>
        /// Every user as "&lt;id&gt; &lt;name&gt;", in id order; an empty list when the query fails.
        /// </summary>
        public static int GetAllUsers(MySqlConnection cnMySQL, out string[] Users)
        {
            List<string> List = new List<string>();
            try
            {
                MySqlCommand cmd = cnMySQL.CreateCommand();
                cmd.CommandText = "SELECT `id`, `Username` FROM users ORDER BY `id`";
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    List.Add(reader.GetValue(0).ToString() + " " + reader.GetValue(1).ToString());
                }
                reader.Close();
                cmd.Dispose();
            }
            catch
            {
            }
            Users = List.ToArray();
            return Users.Length;
        }
    }
}
