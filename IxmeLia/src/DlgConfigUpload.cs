/*
 * Uploads configuration rows from a tab-delimited text file into a MySQL `configs` table, for the
 * user picked in a combo box, one line per timer tick. When the form is shown it connects and
 * fills the user list. Upload opens the file and a sibling log file, then starts the timer. Each
 * tick calls UploadOne, which resolves the line's machine, holder, tool and material nicknames to
 * database ids, rejects duplicates and inserts a row. The shared Status field (0 idle, 1
 * uploading, 2 paused) lets Pause, Stop and end-of-file end the timer loop. Every message goes
 * through LogBoth to both the on-screen log and the log file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using MySql.Data.MySqlClient;

namespace IxmeLia
{
    public class DlgConfigUpload : Form
    {
        public int Status;  // 0: idle, 1: uploading, 2: Paused
        /// <summary>
        /// Per-run counters, reset by bnUpload_Click; exactly one of them is incremented for each
        /// line UploadOne processes.
        /// </summary>
        public int Added;
        public int Duplicate;
        public int Error;
        /// <summary>
        /// These four are concatenated unescaped into the connection string by SqlConnect, so they
        /// must be set before the form is shown.
        /// </summary>
        public string server;
        public string db;
        public string user;
        public string pass;
        /// <summary>
        /// Stay -1 until Startup sets both to 0; UserID then changes only through the combo box,
        /// and it filters every lookup and is written into each inserted row.
        /// </summary>
        public int UserID = -1;
        public int GroupID = -1;

        /// <summary>
        /// One connection, command and reader are shared by every query in UploadOne; each query
        /// creates, runs and disposes its command before the next one starts.
        /// </summary>
        MySqlConnection cnMySQL = null;
        MySqlCommand cmdMySQL = null;
        MySqlDataReader readerSQL = null;

        /// <summary>
        /// The input file, opened by bnUpload_Click, read one line per tick by UploadOne and closed
        /// by Stop.
        /// </summary>
        StreamReader reader;
        /// <summary>
        /// Null when the log file could not be created; LogBoth and Stop both skip a null writer,
        /// so logging then goes to the text box only.
        /// </summary>
        StreamWriter SWrite;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ComboBox cbUsers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbFilename;
        private System.Windows.Forms.Button bnBrowse;
        private System.Windows.Forms.Button bnUpload;
        private System.Windows.Forms.Button bnPause;
        private System.Windows.Forms.Button bnStop;
        private System.Windows.Forms.TextBox tbLog;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbAdded;
        private System.Windows.Forms.Label lbDuplicate;
        private System.Windows.Forms.Label lbErrors;
        private Button bnOK;

        public DlgConfigUpload()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only fills the read-only filename box, which is the sole way to choose a file;
        /// cancelling keeps the previous name.
        /// </summary>
        private void bnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            
            dlg.Title = "Import Tab Delimited Config Data";
            dlg.Filter = "Text Files (*.txt)|*.txt|All files (*.*)|*.*";
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            tbFilename.Text = dlg.FileName;

            dlg.Dispose();
        }
        /// <summary>
        /// The out parameter shares the field's name, and Startup passes the field itself, so a
        /// successful open leaves the live connection in the field. Returns 0 on success, or -1
        /// after showing the driver's error message.
        /// </summary>
        private int SqlConnect(out MySqlConnection cnMySQL)
        {
            string myConnectionString;

            myConnectionString = "SERVER=" + server + ";" +
                                 "DATABASE=" + db + ";" +
                                 "UID=" + user + ";" +
                                 "PASSWORD=" + pass + ";";

            cnMySQL = new MySqlConnection(myConnectionString);

            try
            {
                cnMySQL.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                cnMySQL.Dispose();
                return -1;
            }

            return 0;
        }

        private void DlgConfigUpload_Shown(object sender, EventArgs e)
        {
            Startup();
        }

        /// <summary>
        /// Runs once the form is first displayed, and again from bnConnect_Click. If the connection
        /// fails the dialog closes itself.
        /// </summary>
        private void Startup()
        {
            int i;
            string[] people;

            if (SqlConnect(out cnMySQL) != 0)
            {
                Close();
                return;
            }

            GroupID = 0;
            UserID = 0;

            SqlCmds.GetAllUsers(cnMySQL, out people);

            cbUsers.Items.Clear();
            // Entry 0's first token "Do" is not a number, so choosing it makes UserID -1. Entry
            // 1's token "0" gives user 0.
            cbUsers.Items.Insert(0, "Do Not Assign (Orphaned)");
            cbUsers.Items.Insert(1, "0 ALL USERS");

            if (people != null && people.Length > 0)
            {
                for (i = 0; i < people.Length; i++)
                {
                    cbUsers.Items.Insert(i + 2, people[i]);
                }
            }

            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so UserID is
            // set to 0 above to match this preselected "0 ALL USERS" entry.
            cbUsers.SelectedIndex = 1;
        }
        /// <summary>
        /// UserID comes from the first space-separated token of the chosen text. For example, "0
        /// ALL USERS" gives 0, while any entry whose first word won't convert falls back to -1.
        /// </summary>
        private void cbUsers_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                string[] tokens = ((string)cbUsers.SelectedItem).Split(new char[] { ' ' });
                UserID = Convert.ToInt32(tokens[0]);
            }
            catch
            {
                UserID = -1;
            }
        }

        private void bnUpload_Click(object sender, EventArgs e)
        {
            string Fname, fname2, NewLine;

            // A paused run (Status 2) also blocks a new upload; Stop must reset Status to 0 first.
            if (Status != 0)
            {
                MessageBox.Show("Not Ready to Upload");
                return;
            }

            if (tbFilename.Text.Length < 3)
            {
                MessageBox.Show("No File Selected!");
                return;
            }

            Fname = tbFilename.Text;

            // Opened without a try, so an unreadable file throws out of the click handler before
            // any state changes.
            reader = new StreamReader(Fname);

            // The first line is read and discarded, so it is never uploaded.
            NewLine = reader.ReadLine();

            tbLog.Text = "";

            // Drops the last four characters and appends a suffix: "C:\data\cfg.txt" becomes
            // "C:\data\cfg_UploadLog.txt". File.Create overwrites any earlier log of that name.
            fname2 = Fname.Substring(0, Fname.Length - 4);
            fname2 += "_UploadLog.txt";
            try
            {
                SWrite = new StreamWriter(File.Create(fname2));
            }
            catch
            {
                MessageBox.Show("Unable to open log file.", "The file [" + fname2 + "] could not be opened.", MessageBoxButtons.OK);
                SWrite = null;
            }

            Added = 0;
            Duplicate = 0;
            Error = 0;
            UpdateScreen();

            // From here the timer drives the run. Status 1 is what timer1_Tick checks before each
            // line.
            timer1.Enabled = true;
            Status = 1;
        }

        /// <summary>
        /// Processes one input line. err tracks the outcome: 0 means still good, 1 an error, 2 a
        /// duplicate. Each stage runs only while err is 0, so the first failure skips every later
        /// lookup and the insert. The final err picks which counter to bump.
        /// </summary>
        private void UploadOne()
        {
            string[] tokens;
            string uuidMach = "", machNick = "";
            string uuidHold = "", holdNick = "";
            string uuidTool = "", toolNick = "";
            string uuidMat = "", matNick = "";
            string uuidAssem = "", assemNick = "";
            double stickout = 0;
            double holder_gage = 0;
            double assemblage = 0;
            int idMach = -1;
            int idHold = -1;
            int idTool = -1;
            int idMat = -1;
            int idUmach = -1;
            int idUhold = -1;
            int idUtool = -1;
            int idUmat = -1;
            int err = 0;

            // The end of the file ends the run through Stop, which turns the timer off; no counter
            // changes on this tick.
            if (reader.EndOfStream)
            {
                Stop("Config Upload Completed.\r\n");
                return;
            }

            tokens = reader.ReadLine().Split(new char[] { '\t' });

            // Columns are assembly UUID, assembly nickname, machine, holder, tool, material,
            // stickout and an optional eighth length. A line needs at least seven fields and a
            // machine nickname longer than two characters.
            if (tokens != null && tokens.Length >= 7 && tokens[2].Length > 2)
            {
                uuidAssem = tokens[0].Trim();
                assemNick = tokens[1].Trim();
                machNick = tokens[2].Trim();
                holdNick = tokens[3].Trim();
                toolNick = tokens[4].Trim();
                matNick = tokens[5].Trim();
                try
                {
                    // Scaled by 0.0254, so "2.5" becomes 0.0635. An empty or non-numeric field
                    // becomes 0.
                    stickout = Convert.ToDouble(tokens[6].Trim()) * 0.0254;
                }
                catch
                {
                    stickout = 0;
                }
                try
                {
                    // With exactly seven fields, index 7 is out of range and the catch leaves
                    // assemblage at 0, so the stickout column must then be used.
                    assemblage = Convert.ToDouble(tokens[7].Trim()) * 0.0254;
                }
                catch
                {
                    assemblage = 0;
                }
            }
            else
            {
                LogBoth(SWrite, "Unable to Parse Config Text!\r\n\r\n");
                err = 1;
            }

            if (err == 0)
            {
                // Get Machine and UUID
                cmdMySQL = cnMySQL.CreateCommand();
                cmdMySQL.CommandText = "SELECT `id`, `MachineID`, `UUID` FROM user_machines WHERE `UserID`=@UID AND `Nickname`=@NICK";
                cmdMySQL.Parameters.AddWithValue("@UID", UserID);
                cmdMySQL.Parameters.AddWithValue("@NICK", machNick);
                readerSQL = cmdMySQL.ExecuteReader();
                // The Read result is ignored. When no row matches, GetValue throws, and the catch
                // below reports the nickname as not found.
                readerSQL.Read();
                try
                {
                    idUmach = (int)readerSQL.GetValue(0);
                }
                catch
                {
                    LogBoth(SWrite, "Machine Not Found: [" + machNick + "]\r\n\r\n");
                    err = 1;
                }
                try
                {
                    // Failures here are ignored, which leaves the id at -1 and the UUID empty for
                    // the insert and the log.
                    idMach = (int)(Int64)readerSQL.GetValue(1);
                    uuidMach = (string)readerSQL.GetValue(2);
                }
                catch
                {
                }
                // The reader must be closed before the next command runs on this shared
                // connection.
                readerSQL.Close();
                readerSQL.Dispose();
                cmdMySQL.Dispose();
            }

            if (err == 0)
            {
                // Get Holder and UUID
                cmdMySQL = cnMySQL.CreateCommand();
                cmdMySQL.CommandText = "SELECT `id`, `HolderID`, `UUID` FROM user_holders WHERE `UserID`=@UID AND `Nickname`=@NICK";
                cmdMySQL.Parameters.AddWithValue("@UID", UserID);
                cmdMySQL.Parameters.AddWithValue("@NICK", holdNick);
                readerSQL = cmdMySQL.ExecuteReader();
                readerSQL.Read();
                try
                {
                    idUhold = (int)(UInt64)readerSQL.GetValue(0);
                }
                catch
                {
                    LogBoth(SWrite, "Holder Not Found: [" + holdNick + "]\r\n\r\n");
                    err = 1;
                }
                try
                {
                    idHold = (int)(Int64)readerSQL.GetValue(1);
                    uuidHold = (string)readerSQL.GetValue(2);
                }
                catch
                {
                }
                readerSQL.Close();
                readerSQL.Dispose();
                cmdMySQL.Dispose();
            }

            if (err == 0)
            {
                // Get Holder GageLength
                cmdMySQL = cnMySQL.CreateCommand();
                // Uses idHold from the previous step. A -1 id matches no row, and a NULL or
                // non-double GageLength also fails the cast; both are logged as not found.
                cmdMySQL.CommandText = "SELECT `GageLength` FROM holders WHERE `id`=@ID";
                cmdMySQL.Parameters.AddWithValue("@ID", idHold);
                readerSQL = cmdMySQL.ExecuteReader();
                readerSQL.Read();
                try
                {
                    holder_gage = (double)readerSQL.GetValue(0);
                }
                catch
                {
                    LogBoth(SWrite, "Holder Gage Length Not Found: [" + idHold.ToString() + "]\r\n\r\n");
                    err = 1;
                }
                readerSQL.Close();
                readerSQL.Dispose();
                cmdMySQL.Dispose();
            }

            if (err == 0)
            {
                // Get Tool and UUID
                cmdMySQL = cnMySQL.CreateCommand();
                cmdMySQL.CommandText = "SELECT `id`, `ToolID`, `UUID` FROM user_tools WHERE `UserID`=@UID AND `Nickname`=@NICK";
                cmdMySQL.Parameters.AddWithValue("@UID", UserID);
                cmdMySQL.Parameters.AddWithValue("@NICK", toolNick);
                readerSQL = cmdMySQL.ExecuteReader();
                readerSQL.Read();
                try
                {
                    idUtool = (int)(UInt64)readerSQL.GetValue(0);
                }
                catch
                {
                    LogBoth(SWrite, "Tool Not Found: [" + toolNick + "]\r\n\r\n");
                    err = 1;
                }
                try
                {
                    idTool = (int)(Int64)readerSQL.GetValue(1);
                    uuidTool = (string)readerSQL.GetValue(2);
                }
                catch
                {
                }
                readerSQL.Close();
                readerSQL.Dispose();
                cmdMySQL.Dispose();

            }

            if (err == 0)
            {
                // Exactly one of the two lengths must be positive. A length read from the eighth
                // column also needs a positive holder gage length to subtract.
                if (stickout <= 0 && assemblage <= 0)
                {
                    LogBoth(SWrite, "Neither Stickout nor Gage Length was entered for Mach, Tool, Holder: [" + uuidMach + ", " + uuidHold + ", " + uuidTool + "]\r\n\r\n");
                    err = 1;
                }
                else if (stickout > 0 && assemblage > 0)
                {
                    LogBoth(SWrite, "Both Stickout and Gage Length were entered for Mach, Tool, Holder: [" + uuidMach + ", " + uuidHold + ", " + uuidTool + "]\r\n\r\n");
                    err = 1;
                }
                else if (assemblage > 0 && holder_gage <= 0)
                {
                    LogBoth(SWrite, "Holder Gage Length was not found for Mach, Tool, Holder: [" + uuidMach + ", " + uuidHold + ", " + uuidTool + "]\r\n\r\n");
                    err = 1;
                }
            }

            if (err == 0 && assemblage > 0)
            {
                // Converts the overall length into stickout: 0.10 with a holder gage length of
                // 0.04 gives 0.06. From here on, stickout is the value stored as GageLength.
                stickout = assemblage - holder_gage;
            }

            if (err == 0)
            {
                cmdMySQL = cnMySQL.CreateCommand();
                // The duplicate test compares the user, the four nicknames and the stickout for
                // exact equality. It runs before the material lookup, so a repeated line with an
                // unknown material is counted as a duplicate, not an error.
                cmdMySQL.CommandText = "SELECT COUNT(*) FROM configs WHERE UserID=@UID AND MachineNickname=@MK AND HolderNickname=@HK AND ToolNickname=@TK AND MaterialNickname=@MAK AND GageLength=@GAGE";
                cmdMySQL.Parameters.AddWithValue("@UID", UserID);
                cmdMySQL.Parameters.AddWithValue("@MK", machNick);
                cmdMySQL.Parameters.AddWithValue("@HK", holdNick);
                cmdMySQL.Parameters.AddWithValue("@TK", toolNick);
                cmdMySQL.Parameters.AddWithValue("@MAK", matNick);
                cmdMySQL.Parameters.AddWithValue("@GAGE", stickout);

                // MySQL returns COUNT(*) as a 64-bit integer, hence this cast.
                Int64 different = (Int64)cmdMySQL.ExecuteScalar();

                cmdMySQL.Dispose();

                if (different > 0)
                {
                    LogBoth(SWrite, "Config Already Exists: [" + machNick + ", " + holdNick + ", " + toolNick + "]\r\n\r\n");
                    err = 2;
                }
            }

            if (err == 0)
            {
                // Get Material and UUID
                cmdMySQL = cnMySQL.CreateCommand();
                cmdMySQL.CommandText = "SELECT `id`, `MaterialID`, `UUID` FROM user_materials WHERE `UserID`=@UID AND `Nickname`=@NICK";
                cmdMySQL.Parameters.AddWithValue("@UID", UserID);
                cmdMySQL.Parameters.AddWithValue("@NICK", matNick);
                readerSQL = cmdMySQL.ExecuteReader();
                readerSQL.Read();
                try
                {
                    idUmat = (int)(UInt64)readerSQL.GetValue(0);
                }
                catch
                {
                    LogBoth(SWrite, "Material Not Found: [" + matNick + "]\r\n\r\n");
                    err = 1;
                }
                try
                {
                    idMat = (int)(Int64)readerSQL.GetValue(1);
                    uuidMat = (string)readerSQL.GetValue(2);
                }
                catch
                {
                }
                readerSQL.Close();
                readerSQL.Dispose();
                cmdMySQL.Dispose();

            }

            if (err == 0)
            {
                cmdMySQL = cnMySQL.CreateCommand();
                // Every row is stored with Processed 0, MeasurementType "spindle" and the local
                // time of entry, along with both the per-user ids and the underlying ids.
                cmdMySQL.CommandText = "INSERT INTO configs (`GroupID`, `UserID`, `UserMachineID`, `UserToolID`, `UserHolderID`, `UserMaterialID`, `MachineID`, `ToolID`, `HolderID`, `MaterialID`, `GageLength`, `Processed`, `MeasurementType`, `MachineUUID`, `HolderUUID`, `ToolUUID`, `MaterialUUID`, `AssemblyUUID`, `MachineNickname`, `HolderNickname`, `ToolNickname`, `MaterialNickname`, `AssemblyNickname`, `DateTimeEntered`) VALUES (@GID, @UID, @MU, @TU, @HU, @MAU, @MID, @TID, @HID, @MAID, @GAGE, @PROC, @TYPE, @MUU, @HUU, @TUU, @MAUU, @AUU, @MNK, @HNK, @TNK, @MANK, @ANK, @DATE)";

                int proc = 0;
                int id;
                string mtype = "spindle";

                cmdMySQL.Parameters.AddWithValue("@GID", GroupID);
                cmdMySQL.Parameters.AddWithValue("@UID", UserID);
                cmdMySQL.Parameters.AddWithValue("@MU", idUmach);
                cmdMySQL.Parameters.AddWithValue("@TU", idUtool);
                cmdMySQL.Parameters.AddWithValue("@HU", idUhold);
                cmdMySQL.Parameters.AddWithValue("@MAU", idUmat);
                cmdMySQL.Parameters.AddWithValue("@MID", idMach);
                cmdMySQL.Parameters.AddWithValue("@TID", idTool);
                cmdMySQL.Parameters.AddWithValue("@HID", idHold);
                cmdMySQL.Parameters.AddWithValue("@MAID", idMat);
                cmdMySQL.Parameters.AddWithValue("@GAGE", stickout);
                cmdMySQL.Parameters.AddWithValue("@PROC", proc);
                cmdMySQL.Parameters.AddWithValue("@TYPE", mtype);
                cmdMySQL.Parameters.AddWithValue("@MUU", uuidMach);
                cmdMySQL.Parameters.AddWithValue("@HUU", uuidHold);
                cmdMySQL.Parameters.AddWithValue("@TUU", uuidTool);
                cmdMySQL.Parameters.AddWithValue("@MAUU", uuidMat);
                cmdMySQL.Parameters.AddWithValue("@AUU", uuidAssem);
                cmdMySQL.Parameters.AddWithValue("@MNK", machNick);
                cmdMySQL.Parameters.AddWithValue("@HNK", holdNick);
                cmdMySQL.Parameters.AddWithValue("@TNK", toolNick);
                cmdMySQL.Parameters.AddWithValue("@MANK", matNick);
                cmdMySQL.Parameters.AddWithValue("@ANK", assemNick);
                cmdMySQL.Parameters.AddWithValue("@DATE", DateTime.Now);

                cmdMySQL.ExecuteNonQuery();
                // LastInsertedId is a long, narrowed to int for the log line.
                id = (int)cmdMySQL.LastInsertedId;
                cmdMySQL.Dispose();

                LogBoth(SWrite, "Configuration #" + id.ToString() + ":\r\n" +
                    "  Machine:  " + uuidMach + " " + idMach.ToString() + " " + machNick + "\r\n" +
                    "  Holder:   " + uuidHold + " " + idHold.ToString() + " " + holdNick + "\r\n" +
                    "  Tool:     " + uuidTool + " " + idTool.ToString() + " " + toolNick + "\r\n" +
                    "  Material: " + uuidMat + " " + idMat.ToString() +  " " + matNick + "\r\n" +
                    "  Assembly: " + uuidAssem + " " + assemNick + "\r\n" +
                    "  Stickout: " + stickout.ToString("F6") + "\r\n" +
                    "\r\n");
            }

            if (err == 0)
            {
                Added++;
            }
            if (err == 1)
            {
                Error++;
            }
            if (err == 2)
            {
                Duplicate++;
            }

            UpdateScreen();
        }

        /// <summary>
        /// Invalidate followed by Update repaints at once. The whole upload runs on the UI thread
        /// inside timer ticks, so the counts would otherwise not show until the run pauses.
        /// </summary>
        public void UpdateScreen()
        {
            lbAdded.Text = "Added: " + Added.ToString();
            lbErrors.Text = "Errors: " + Error.ToString();
            lbDuplicate.Text = "Duplicates (not added): " + Duplicate.ToString();
            tbLog.Invalidate();
            tbLog.Update();
        }

        /// <summary>
        /// Each message is put in front of the existing text, so the newest appears first; the
        /// whole text box is rebuilt on each call. Write failures are swallowed, including writes
        /// to a writer that Stop has already closed.
        /// </summary>
        public void LogBoth(TextWriter TW, string NewLine)
        {
            tbLog.Text = NewLine + tbLog.Text;

            if (TW != null)
            {
                try
                {
                    TW.Write(NewLine);
                }
                catch
                {
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Status == 1)
            {
                // The timer is off while a line is processed, and comes back on only if Status is
                // still 1 afterwards, since UploadOne calls Stop at the end of the file.
                timer1.Enabled = false;

                UploadOne();

                if (Status == 1)
                {
                    timer1.Enabled = true;
                }
            }
            // Paused or idle states switch the timer off, so a pause takes effect at the next
            // tick.
            if (Status != 1)
            {
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Pause only changes Status and lets the next tick stop the timer. Resume has to re-enable
        /// the timer itself, because nothing else will. In the idle state the button does nothing.
        /// </summary>
        private void bnPause_Click(object sender, EventArgs e)
        {
            if (Status == 1)
            {
                LogBoth(SWrite, "Paused.\r\n");
                Status = 2;
            }
            else if (Status == 2)
            {
                Status = 1;
                LogBoth(SWrite, "Resumed.\r\n");
                timer1.Enabled = true;
            }
        }

        private void bnStop_Click(object sender, EventArgs e)
        {
            Stop("Config Upload Stopped by User.\r\n");
        }

        /// <summary>
        /// Safe to call with no run active, as bnOK_Click does. Resetting Status to 0 is what
        /// allows another Upload, and the counters are left unchanged for display.
        /// </summary>
        public void Stop(string Msg)
        {
            Status = 0;
            timer1.Enabled = false;

            if (reader != null)
            {
                try
                {
                    reader.Close();
                    reader.Dispose();
                }
                catch
                {
                    ;
                }
            }

            // Logged before the writer is closed, so the final message also reaches the log file.
            LogBoth(SWrite, Msg);

            if (SWrite != null)
            {
                try
                {
                    SWrite.Flush();
                    SWrite.Close();
                    SWrite.Dispose();
                }
                catch
                {
                }
            }

            UpdateScreen();
        }

        /// <summary>
        /// Ends any run and closes the connection before closing the form. With the control box
        /// hidden, this button is the form's own way out.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            Stop("");

            cnMySQL.Close();
            Close();
        }

        /// <summary>
        /// Errors from closing are ignored. Startup then opens a new connection and rebuilds the
        /// user list, which also resets UserID to 0.
        /// </summary>
        private void bnConnect_Click(object sender, EventArgs e)
        {
            // close existing connections
            try
            {
                cnMySQL.Close();
            }
            catch
            {
            }

            Startup();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. The 50 ms timer interval sets the pause
        /// between processed lines, and the drop-down-list style restricts the user choice to
        /// Startup's entries.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbUsers = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbFilename = new System.Windows.Forms.TextBox();
            this.bnBrowse = new System.Windows.Forms.Button();
            this.bnUpload = new System.Windows.Forms.Button();
            this.bnPause = new System.Windows.Forms.Button();
            this.bnStop = new System.Windows.Forms.Button();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbAdded = new System.Windows.Forms.Label();
            this.lbDuplicate = new System.Windows.Forms.Label();
            this.lbErrors = new System.Windows.Forms.Label();
            this.bnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbUsers
            // 
            this.cbUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUsers.FormattingEnabled = true;
            this.cbUsers.Location = new System.Drawing.Point(93, 15);
            this.cbUsers.Margin = new System.Windows.Forms.Padding(4);
            this.cbUsers.Name = "cbUsers";
            this.cbUsers.Size = new System.Drawing.Size(766, 24);
            this.cbUsers.TabIndex = 4;
            this.cbUsers.SelectionChangeCommitted += new System.EventHandler(this.cbUsers_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(31, 17);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "User:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(31, 49);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 18);
            this.label2.TabIndex = 7;
            this.label2.Text = "File:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFilename
            // 
            this.tbFilename.Location = new System.Drawing.Point(93, 47);
            this.tbFilename.Name = "tbFilename";
            this.tbFilename.ReadOnly = true;
            this.tbFilename.Size = new System.Drawing.Size(661, 22);
            this.tbFilename.TabIndex = 8;
            // 
            // bnBrowse
            // 
            this.bnBrowse.Location = new System.Drawing.Point(760, 47);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(99, 23);
            this.bnBrowse.TabIndex = 9;
            this.bnBrowse.Text = "Browse";
            this.bnBrowse.UseVisualStyleBackColor = true;
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnUpload
            // 
            this.bnUpload.Location = new System.Drawing.Point(23, 552);
            this.bnUpload.Name = "bnUpload";
            this.bnUpload.Size = new System.Drawing.Size(143, 40);
            this.bnUpload.TabIndex = 10;
            this.bnUpload.Text = "Upload";
            this.bnUpload.UseVisualStyleBackColor = true;
            this.bnUpload.Click += new System.EventHandler(this.bnUpload_Click);
            // 
            // bnPause
            // 
            this.bnPause.Location = new System.Drawing.Point(23, 598);
            this.bnPause.Name = "bnPause";
            this.bnPause.Size = new System.Drawing.Size(143, 40);
            this.bnPause.TabIndex = 11;
            this.bnPause.Text = "Pause/Resume";
            this.bnPause.UseVisualStyleBackColor = true;
            this.bnPause.Click += new System.EventHandler(this.bnPause_Click);
            // 
            // bnStop
            // 
            this.bnStop.Location = new System.Drawing.Point(23, 647);
            this.bnStop.Name = "bnStop";
            this.bnStop.Size = new System.Drawing.Size(143, 40);
            this.bnStop.TabIndex = 12;
            this.bnStop.Text = "Stop";
            this.bnStop.UseVisualStyleBackColor = true;
            this.bnStop.Click += new System.EventHandler(this.bnStop_Click);
            // 
            // tbLog
            // 
            this.tbLog.Location = new System.Drawing.Point(23, 76);
            this.tbLog.MaxLength = 5000000;
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbLog.Size = new System.Drawing.Size(836, 468);
            this.tbLog.TabIndex = 13;
            this.tbLog.WordWrap = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbAdded
            // 
            this.lbAdded.Location = new System.Drawing.Point(181, 591);
            this.lbAdded.Name = "lbAdded";
            this.lbAdded.Size = new System.Drawing.Size(256, 18);
            this.lbAdded.TabIndex = 14;
            this.lbAdded.Text = "Added: 0";
            this.lbAdded.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDuplicate
            // 
            this.lbDuplicate.Location = new System.Drawing.Point(181, 609);
            this.lbDuplicate.Name = "lbDuplicate";
            this.lbDuplicate.Size = new System.Drawing.Size(256, 18);
            this.lbDuplicate.TabIndex = 15;
            this.lbDuplicate.Text = "Duplicates (not added): 0";
            this.lbDuplicate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbErrors
            // 
            this.lbErrors.Location = new System.Drawing.Point(181, 627);
            this.lbErrors.Name = "lbErrors";
            this.lbErrors.Size = new System.Drawing.Size(256, 18);
            this.lbErrors.TabIndex = 16;
            this.lbErrors.Text = "Errors: 0";
            this.lbErrors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnOK
            // 
            this.bnOK.Location = new System.Drawing.Point(716, 647);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(143, 40);
            this.bnOK.TabIndex = 17;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // DlgConfigUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 699);
            this.ControlBox = false;
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.lbErrors);
            this.Controls.Add(this.lbDuplicate);
            this.Controls.Add(this.lbAdded);
            this.Controls.Add(this.tbLog);
            this.Controls.Add(this.bnStop);
            this.Controls.Add(this.bnPause);
            this.Controls.Add(this.bnUpload);
            this.Controls.Add(this.bnBrowse);
            this.Controls.Add(this.tbFilename);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbUsers);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DlgConfigUpload";
            this.Text = "DlgConfigUpload";
            this.Shown += new System.EventHandler(this.DlgConfigUpload_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
