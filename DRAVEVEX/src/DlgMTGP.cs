/*
 * Uploads a machine, holder, tool and material configuration to a MySQL database as a step-by-step
 * state machine driven by a WinForms timer, logging each step to the dialog's text box. Each tick
 * runs one case of timer1_Tick, then State advances by one, so connecting, logging in, matching or
 * inserting each item and finally creating the configuration happen on successive ticks. The match
 * codes and IDs found in earlier states are kept in fields and read by later states, ending with a
 * single combined check before ConfigInsert. The caller must set the public parameter fields
 * before the dialog is shown, because the timer is enabled from construction.
 */
using System;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

namespace IxmeLia 
{
	// Upload Configuration to MTGP
	//
	public partial class DlgMTGP : Form 
	{
		/// <summary>
		/// Per-item match codes are read as 1 for one match, 0 for none, 2 for several and anything
		/// else as a database error; an item counts as matched only when Match is 1 and its ID
		/// equals its ID2.
		/// </summary>
		int i, State, UserID=-1,
			DashID, 
			MachineMatch, MachineID, MachineID2,
			HolderMatch, HolderID, HolderID2,
			ToolMatch, ToolID, ToolID2,
			MaterialMatch, MaterialID, MaterialID2;
        /// <summary>
        /// Read by the timer states, so all of these must be assigned before the first tick.
        /// </summary>
        public DravevexPreferenceParams PP;
        public MachineParams Machine;
        public HolderParams Holder;
        public ToolParams Tool;
        public MaterialParams Material;
        public string Filename;
        /// <summary>
        /// Opened in state 0 and shared by every later state.
        /// </summary>
        MySqlConnection cnMySQL;


        

		// Constructor
		//
		public DlgMTGP() 
		{
			InitializeComponent();
		}


		// Timer ticks: go from state (0) to completion (100).
		//
		private void timer1_Tick(object sender, EventArgs e) 
		{
		  // The timer stays off while a step runs, so a tick cannot re-enter while a MessageBox's
		  // modal loop is pumping messages.
		  timer1.Enabled = false;
			// States of 100 and above are terminal: they match no case and are not incremented, so
			// later ticks do nothing; unlisted states such as 4 or 11 just count upward on each
			// tick.
			switch(State)
			{
			case 0:
				Log("MACHINE TOOL GENOME PROJECT - Configuration Upload");
				Log("");
				Log("Connecting to SQL Database.");
				if (SqlConnect(out cnMySQL)!=0)
				{
					// Prepended rather than logged, so the failure shows at the top of the log.
					tbLog.Text = "Unable to Connect to SQL Database!\r\n" + tbLog.Text;
					State = 100;
				}
				break;
			case 1:
				Log("");
				// UserID starts at -1, and only a positive ID lets the upload continue.
				UserID = SqlCmds.GetUserID(cnMySQL, PP.MtgpUser);
				if (UserID >0)
				{
					Log("Username: " + PP.MtgpUser + " (#" + UserID.ToString() + ")");
					Log("Password: ********");
				}
				else
				{
					Log("Username: " + PP.MtgpUser);
					Log("ERROR: Unable to login!");
					State = 100;
				}
				break;
			case 2:
				MachineMatch = -1;
				MachineID = 0;
				MachineID2 = 0;
				Log("");
				Log("MACHINE: " + Machine.LongName());
				Log("  Verifying Machine in Database.");
				// The unique check fills MachineID; the second lookup fills MachineID2, and only
				// equal IDs count as an exact match.
				MachineMatch = SqlCmds.MachineCheckUnique(cnMySQL, Machine, UserID, out MachineID);
				if (MachineMatch == 1) 
                    MachineID2 = SqlCmds.SqlItemGetID(cnMySQL, Machine);
                if (MachineMatch == 1 && MachineID == MachineID2) {
					Log("  Machine found: #" + MachineID.ToString());
				}else if (MachineMatch == 1) {
					if (MessageBox.Show("A machine with the name: \r\n\r\n" + Machine.LongName() + "\r\n\r\n" +
							"was found in the database, but some properties do not match.  Do you want to use this machine?",
							"Use Similar Machine?",  MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        Log("  Using similar machine: #" + MachineID.ToString());
						// Copying the ID makes the similar machine pass the equality test in state
						// 10.
						MachineID2 = MachineID;	// Use this machine
					}else {
						Log("  Machine not found.");
					}
				}else if (MachineMatch == 0) {
					Log("  Machine not found.");
				}else if (MachineMatch == 2) {
					State = 110;
					Log("  Error: Multiple machines found.");
				}else {
					State = 111;
					Log("  Error: Database problem.");
				}
				break;
			case 3:				// Not Matching?  Want to add machine to database to match?
				if (MachineMatch==0)
				{
					if (MessageBox.Show("Do you want to add this machine to the database?","Add Machine",
							MessageBoxButtons.YesNo)==DialogResult.Yes)
					{
						// Only machines ask before insertion; a positive return is taken as the
						// new ID, and it is marked as matched so state 10 accepts it.
						MachineID = SqlCmds.MachineInsert(cnMySQL, Machine, UserID);
						if (MachineID > 0) { 
							MachineID2 = MachineID;
							MachineMatch = 1;
							Log("  MACHINE ADDED TO DATABASE: #" + MachineID.ToString());
							// The configuration file is uploaded only for a newly inserted
							// machine, keyed by its new ID.
							SqlCmds.ArtifactUpload(MachineID, Filename, cnMySQL);
						}else {
							State = 112;		// Error making the machine
							Log("  Error: Unable to add machine to database.");
						}
					}
				}
				break;
			case 5:
				Log("");
				Log("HOLDER: " + Holder.LongName());
				Log("  Verifying Holder in Database.");
				HolderMatch = SqlCmds.HolderCheckUnique(cnMySQL, Holder, UserID, out HolderID);
				if (HolderMatch == 0)	// No Holders by this User Found?  Look in the Global Database
				{ 
                    // The first lookup is scoped to UserID; on no match it is retried with 0.
                    HolderMatch = SqlCmds.HolderCheckUnique(cnMySQL, Holder, 0, out HolderID);
                }
				if (HolderMatch == 1)
					HolderID2 = SqlCmds.SqlItemGetID(cnMySQL, Holder);
				if (HolderMatch == 1 && HolderID==HolderID2) {
					Log("  Holder found: #" + HolderID.ToString());
				}else if (HolderMatch == 1) {
					if (MessageBox.Show("A holder with the name: \r\n\r\n" + Holder.LongName() + "\r\n\r\n" +
							"was found in the database, but some properties do not match.  Do you want to use this holder?",
							"Use Similar Holder?",  MessageBoxButtons.YesNo) == DialogResult.Yes) {
						Log("  Using similar holder: #" + HolderID.ToString());
						HolderID2 = HolderID;	// Use this holder
					}else {
						Log("  Holder not found.");
					}
				}else if (HolderMatch == 0) {
					Log("  Holder not found.");
				}else if (HolderMatch == 2) {
					State = 120;
					Log("  Error: Multiple holders found.");
				}else {
					State = 121;
					Log("  Error: Database problem.");
				}
				break;
			case 6:				// Not Matching?  Want to add holder to database?
				if (HolderMatch==0)
				{
					// Unlike the machine, a missing holder is inserted without prompting.
					HolderID = SqlCmds.HolderInsert(cnMySQL, Holder, UserID);
					if (HolderID > 0) { 
						HolderID2 = HolderID;
						HolderMatch = 1;
						Log("  HOLDER ADDED TO DATABASE: #" + HolderID.ToString());
					}else {
						State = 122;		// Error making the holder
						Log("  Error: Unable to add holder to database.");
					}
				}
				break;
			case 7:
				Log("");
				Log("TOOL: " + Tool.LongName());
				Log("  Verifying Tool in Database.");
				ToolMatch = SqlCmds.ToolCheckUnique(cnMySQL, Tool, UserID, out ToolID);
				if (ToolMatch == 0)		// No tools by this User Found?  Look in the Global Database
				{ 
                    ToolMatch = SqlCmds.ToolCheckUnique(cnMySQL, Tool, 0, out ToolID);
                }
				if (ToolMatch == 1)
					ToolID2 = SqlCmds.SqlItemGetID(cnMySQL, Tool);
				if (ToolMatch == 1 && ToolID==ToolID2) {
					Log("  Tool found: #" + ToolID.ToString());
				}else if (ToolMatch == 1) {
					if (MessageBox.Show("A tool with the name: \r\n\r\n" + Tool.LongName() + "\r\n\r\n" +
							"was found in the database, but some properties do not match.  Do you want to use this tool?",
							"Use Similar Tool?",  MessageBoxButtons.YesNo) == DialogResult.Yes) {
						Log("  Using similar tool: #" + ToolID.ToString());
						ToolID2 = ToolID;	// Use this tool
					}else {
						Log("  Tool not found.");
					}
				}else if (ToolMatch == 0) {
					Log("  Tool not found.");
				}else if (ToolMatch == 2) {
					State = 130;
					Log("  Error: Multiple tools found.");
				}else {
					State = 131;
					Log("  Error: Database problem.");
				}
				break;
			case 8:				// Not Matching?  Want to add tool to database?
				if (ToolMatch==0)
				{
					ToolID = SqlCmds.ToolInsert(cnMySQL, Tool, UserID);
					if (ToolID > 0) { 
						ToolID2 = ToolID;
						ToolMatch = 1;
						Log("  TOOL ADDED TO DATABASE: #" + ToolID.ToString());
					}else {
						State = 132;		// Error making the tool
						Log("  Error: Unable to add tool to database.");
					}
				}
				break;
			case 9:
				Log("");
				Log("MATERIAL: " + Material.LongName());
				Log("  Verifying Material in Database.");
				// Looks up with -1 first, then retries with 0 on no match.
				MaterialMatch = SqlCmds.MaterialCheckUnique(cnMySQL, Material, -1, out MaterialID);
				if (MaterialMatch == 0)									// No Materials Found?  Look in the Global Database
				{ 
					MaterialMatch = SqlCmds.MaterialCheckUnique(cnMySQL, Material, 0, out MaterialID);
				}
				if (MaterialMatch == 1) 
					MaterialID2 = SqlCmds.SqlItemGetID(cnMySQL, Material);
				if (MaterialMatch == 1 && MaterialID==MaterialID2) {
					Log("  Material found: #" + MaterialID.ToString());
				}else if (MaterialMatch == 1) {
					// No prompt is offered here, so mismatched materials keep the IDs unequal and
					// state 10 creates nothing.
					Log("  Material name matched, but properties differ: #" + MaterialID.ToString() + ", #" +MaterialID2.ToString());
				}else if (MaterialMatch == 0) {
					Log("  Material not found.");
				}else if (MaterialMatch == 2) {
					State = 140;
					Log("  Error: Multiple materials found.");
				}else {
					State = 141;
					Log("  Error: Database problem.");
				}
				break;
			case 10:
				// Every item must be an exact or accepted match; otherwise the state just advances
				// and the process winds down to 100 with nothing created.
				if (MachineMatch == 1 && MachineID == MachineID2  &&  HolderMatch == 1 && HolderID == HolderID2 &&
						ToolMatch == 1 && ToolID == ToolID2 && MaterialMatch == 1 && MaterialID == MaterialID2) {
					Log("");
					Log("CREATING Dynamic Cutting Calculator:");
					SqlCmds.ConfigInsert(cnMySQL, MachineID, HolderID, ToolID, MaterialID, Tool.Stickout, UserID, out DashID);
					Log("  Created Dynamic Cutting Calculator: #" + DashID.ToString());
					// 1000 is above the increment limit, so the state machine stops here.
					State = 1000;
				}
				break;
			}


			// Next state
			if (State<100) 
				State++;

			// Call this routine again
			timer1.Enabled = true;
		}



		// SQL Functions
		//----------------------

		// Connect to MySQL
		int SqlConnect(out MySqlConnection cnMySQL)
		{
			// Connection string in the MySQL Connector key=value form read by MySqlConnection.
			string sServer = "SERVER=db.example;DATABASE=dashmngr;UID=root;PASSWORD=<password>;";

			// Connect to the database:  sServer=SERVER=127.0.0.1;PORT=3306;DATABASE=a_database;UID=a_user;PASSWORD=a_password;
			cnMySQL = new MySqlConnection(sServer);
			try 
			{
				// Any exception from Open is reported as -1 rather than thrown, and state 0 turns
				// that into State 100.
				cnMySQL.Open();
			}catch(System.Exception) 
			{
				// On failure the out parameter still holds a disposed connection, so callers must
				// check the return value before using it.
				cnMySQL.Dispose();	// So that the caller doesn't have to Close()
				return -1; 
			}
			return 0;
		}

        // Log - Append a message to the log text box
        public void Log(string Msg)
        {
            // Append to the text box
            tbLog.Text = tbLog.Text + Msg + "\r\n";
            // Invalidate plus Update repaints at once, since the tick handler runs on the UI
            // thread and would otherwise delay the repaint until it returns.
            tbLog.Invalidate();
            tbLog.Update();
        }

	}
}
