/*
 * Edits one setup record, held in the shared objects DravevexP, MP, HP, TP, MatP and Adapters,
 * against four XML databases for machines, holders, tools and materials. On load, Initialize scans
 * the preference folders for database files and loads one database of each kind, chosen by the
 * names stored in DravevexP. It then fills the lists and calls Set. Leave handlers call Get and
 * then Set. Selection handlers copy a database entry into the record by list index, so each list
 * must keep its database's array order. Search and detail dialogs get copies of the record and
 * share the database objects. The add helpers compare, rename, replace or add, then sort, rebuild
 * the list and save. Lengths are stored in meters and shown in inches or millimeters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace IxmeLia
{
	/// <summary>
	/// Panel that edits DravevexP, MP, HP, TP, MatP and Adapters. Set copies these objects into the
	/// controls and Get copies the controls back. Most handlers call Get before Set so that typed
	/// text is stored before Set overwrites it.
	/// </summary>
	public class DlgMillSetup : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// DC == 1 hides the cutting-mode selector and keeps the stored MachineType. DC == 0 skips
		/// ValidateInput checks and allows the add-to-database prompts.
		/// </summary>
		public int DC = 0;
		/// <summary>
		/// Used directly as SelectedIndex of the unit boxes, so it must be 0 (inches) or 1 (mm).
		/// </summary>
		public int MetricUnits = 0;
		/// <summary>
		/// Must be assigned before the control loads; it supplies the database folders, the unit
		/// choice handed to dialogs, and CustomerList.
		/// </summary>
		public DravevexPreferenceParams Prefs = null;
		/// <summary>
		/// Shown in tbFilename by Set and replaced by the typed text when that box loses focus.
		/// </summary>
		public string Filename;
		/// <summary>
		/// Not read here except to be handed to both tool dialogs and the Material Search dialog.
		/// </summary>
		public string FullFilename;

		// Parameters related to the measured DRAVEVEX
		public DravevexParams DravevexP = new DravevexParams();

		// Machine parameters
		public MachineParams MP = new MachineParams();

		// Adapter parameters
		public HolderParams[] Adapters = null;
	
		// Holder parameters
		public HolderParams HP = new HolderParams();
	
		// Tool parameters
		public ToolParams TP = new ToolParams();
	
		// Material parameters
		public MaterialParams MatP = new MaterialParams();
	
		// Machine Databse
		public MachineDatabase MachineDB = null;
	
		// Tool databse
		public ToolDatabase ToolDB = null;
	
		// Holder database
		public HolderDatabase HolderDB = null;

		// Material database
		public MaterialDatabase MaterialDB = null;

        // SBIR licensed
        public int LicenseSBIR = 0;

		/// <summary>
		/// Designer container that owns tTip1; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbDescription;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private Label label19;
		private TextBox tbDate;
		private Label label21;
		private ComboBox cbEMail;
		private ComboBox cbCustomer;
		private ComboBox cbSAP;
		/// <summary>
		/// Set rebuilds its items every time, so items added from outside last only until the next
		/// Set.
		/// </summary>
		public ComboBox cbMachineType;
		private TextBox tbGageLength;
		private ComboBox cbToolPocket;
		private Label lbPocketNo;
		private ComboBox cbToolManufacturer;
		private Label label6;
		private Label lbToolName;
		private Button bnToolDB;
		private ComboBox cbToolCustomer;
		private Button bnToolDetails;
		private Button bnHolderDetails;
		private Button bnHolderDB;
		private ComboBox cbHolderManufacturer;
		private Label label13;
		private ComboBox cbMachineManufacturer;
		private ComboBox cbMachine;
		private Label label12;
		private Label label8;
		/// <summary>
		/// The designer hides this box, but Get still copies its text into MP.SerialNumber.
		/// </summary>
		public System.Windows.Forms.ComboBox cbMachSerial;
		private System.Windows.Forms.Label lbCustomer;
		/// <summary>
		/// List indexes match MachineDB.DB indexes, the same as cbMachine, because both feed one
		/// selection handler.
		/// </summary>
		public ComboBox cbMachCust;
		public Button bnMachineDetails;
		private Label lbSerial;
		private Button bnMachineDB;
        private ComboBox cbHolderCustomer;
        private Label lbHolderName;
        private Label lbGageLength;
        private ComboBox cbGageUnits;
        private Label label17;
        private Label label18;
        private Label label20;
        private Label label22;
        private ComboBox cbToolModel;
        private ComboBox cbHolderModel;
        private Label label23;
        private TextBox tbFilename;
        private Label label24;
        private ComboBox cbMaterialManufacturer;
        private Button bnMaterialDB;
        private Label label3;
        private ComboBox cbMaterialCustomer;
        private Label label7;
        private Label label16;
        private ComboBox cbMatModel;
        private ComboBox cbChiploadUnits;
        private Label lbChipload;
		/// <summary>
		/// Hidden by Set, yet Get parses it on every call, so its text always round-trips into
		/// CurrentChipload.
		/// </summary>
		private TextBox tbChipload;
		private Label lbAdapters;
		/// <summary>
		/// Balloon tips with fixed texts, attached to the header and tool boxes in Initialize.
		/// </summary>
		public ToolTip tTip1;
		/// <summary>
		/// Opens DlgAdapters on the shared Adapters array.
		/// </summary>
		private Button bnAdapters;

		/// <summary>
		/// Only builds the controls. Data is loaded in the Load handler, which needs Prefs.
		/// </summary>
		public DlgMillSetup()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Prefs must be set before the control loads. Initialize must run first because it builds
		/// the lists and databases that Set reads.
		/// </summary>
		private void DlgMillSetup_Load(object sender, EventArgs e)
		{
			Initialize();

            // The bound is fixed and is not taken from the length of CustomerList.
            const int MaxCustomer = 1000;
            for (int i = 0; i < MaxCustomer; ++i)
            {
                // CustomerList must have at least 1000 non-null entries. Entries of length 0 or 1
                // are skipped.
                if (Prefs.CustomerList[i].Length > 1)
                {
                    // Each entry is a "name|number" pair. For example, "Plant A|12345" adds "Plant
                    // A" to cbCustomer and "12345" to cbSAP.
                    string[] Fields = Prefs.CustomerList[i].Split('|');
                    if (Fields != null && Fields.Length >= 1)
                    {
                        this.cbCustomer.Items.Add(Fields[0]);
                    }
                    // An entry with no '|' adds only a name. The two lists can then differ in
                    // length, which is why the selection handler looks numbers up by name and not
                    // by index.
                    if (Fields != null && Fields.Length >= 2)
                    {
                        this.cbSAP.Items.Add(Fields[1]);
                    }
                }
            }
		}

		/// <summary>
		/// Order matters. The unit indexes must be set before Set formats lengths. The
		/// Update*Controls calls create the four databases that Set calls Compare on.
		/// </summary>
		public void Initialize()
		{
			// Scanned first so the manufacturer boxes already hold the file choices when Set
			// writes their text.
			LoadManufacturerLists();

			cbGageUnits.SelectedIndex = MetricUnits;
			cbChiploadUnits.SelectedIndex = MetricUnits;

			// Each of these builds its file path from the database names in DravevexP, so those
			// names must be filled in before Initialize runs.
			UpdateMachineControls();
			UpdateHolderControls();
			UpdateToolControls();
			UpdateMaterialControls();

			// Tool tips
			tTip1.SetToolTip(this.tbFilename, "Stackup number automatically entered.");
			tTip1.SetToolTip(this.tbDate, "Measurement date.  Automatically entered when measurement complete.");
			tTip1.SetToolTip(this.cbCustomer, "Enter the name of the customer and plant location.");
			tTip1.SetToolTip(this.cbEMail, "Enter the e-mail address of the person performing this measurement.");
			tTip1.SetToolTip(this.cbSAP, "Enter SAP number if known.");
			tTip1.SetToolTip(this.tbDescription, "Additional comments/information.  (e.g. Customer, Location, Contact, Type of Part, other notes not entered elsewhere.)");

			tTip1.SetToolTip(this.cbToolCustomer, "Type in customers's tracking number or cutter number for this assembly.");
			tTip1.SetToolTip(this.cbToolPocket, "Enter pocket number in machine tool changer.");
			tTip1.SetToolTip(this.cbToolManufacturer, "Enter overall cutting tool manufacturer or distributer.");
			tTip1.SetToolTip(this.bnToolDB, "Click on EDIT to modify/edit the tool database.");

			// The labels are changed only here. Nothing else in the control sets them back.
			if (DC==1)
			{
				cbMachineType.Visible = false;
				lbHolderName.Text = "MSC/Name";
				lbToolName.Text = "MSC/Name";
			}

			// Runs last because it calls Compare on all four databases and formats lengths with
			// the unit indexes set above.
			Set();
		}

		// Load the list of available machine, tool, and holder database files
		private void LoadManufacturerLists()
		{
			int i;

			// Machine databases
			string[] SF = null;
			try { SF = Directory.GetFiles(Prefs.MachineFilename, "*.xml", SearchOption.TopDirectoryOnly); }
			catch { }
		
			// Clearing first removes the designer's placeholder and lets a repeated scan run
			// without duplicating entries.
			cbMachineManufacturer.Items.Clear();
			cbMachineManufacturer.Items.Add("(I don't know)");
			if (SF != null)
			{
				for(i = 0; i < SF.Length; ++i)
				{
					string S = Path.GetFileName(SF[i]);
					// The prefix and ".xml" must match in this case. "IxmeLiaMachineDB_.xml"
					// gives an empty suffix and is skipped.
					if (S.StartsWith("IxmeLiaMachineDB_") && S.EndsWith(".xml"))
					{
						// Strips the prefix and the 4-character ".xml"; the holder, tool and
						// material blocks do the same with their own prefixes.
						S = S.Substring("IxmeLiaMachineDB_".Length, S.Length - "IxmeLiaMachineDB_".Length - 4);
						// Example: "IxmeLiaMachineDB_Shop1.xml" lists "Shop1". The plain
						// "IxmeLiaMachineDB.xml" lacks the underscore and is never listed, though
						// UpdateMachineControls loads that file when no name is set.
						if (S.Length > 0)
						{
							cbMachineManufacturer.Items.Add(S);
						}
					}
				}
			}

			// Holder databases
			SF = null;
			// Same scan and naming rule as the machine block, with the holder prefix and folder.
			try { SF = System.IO.Directory.GetFiles(Prefs.HolderFilename, "*.xml", System.IO.SearchOption.TopDirectoryOnly); } 
			catch { }
			cbHolderManufacturer.Items.Clear();
			cbHolderManufacturer.Items.Add("(I don't know)");
			if (SF != null)
			{
				for(i = 0; i < SF.Length; ++i)
				{
					string S = Path.GetFileName(SF[i]);
					if (S.StartsWith("IxmeLiaHolderDB_") && S.EndsWith(".xml"))
					{
						S = S.Substring("IxmeLiaHolderDB_".Length, S.Length - "IxmeLiaHolderDB_".Length - 4);
						if (S.Length > 0)
						{
							cbHolderManufacturer.Items.Add(S);
						}
					}
				}
			}

			// Tool databases
			SF = null;
			// Same scan for tool files.
			try { SF = System.IO.Directory.GetFiles(Prefs.ToolFilename, "*.xml", System.IO.SearchOption.TopDirectoryOnly); } 
			catch { }
			cbToolManufacturer.Items.Clear();
			cbToolManufacturer.Items.Add("(I don't know)");
			if (SF != null)
			{
				for(i = 0; i < SF.Length; ++i)
				{
					string S = Path.GetFileName(SF[i]);
					if (S.StartsWith("IxmeLiaToolDB_") && S.EndsWith(".xml"))
					{
						S = S.Substring("IxmeLiaToolDB_".Length, S.Length - "IxmeLiaToolDB_".Length - 4);
						if (S.Length > 0)
						{
							cbToolManufacturer.Items.Add(S);
						}
					}
				}
			}

			// Material databases
			SF = null;
			// Same scan for material files.
			try { SF = System.IO.Directory.GetFiles(Prefs.MaterialFilename, "*.xml", System.IO.SearchOption.TopDirectoryOnly); }
			catch { }
			cbMaterialManufacturer.Items.Clear();
			cbMaterialManufacturer.Items.Add("(I don't know)");
			if (SF != null)
			{
				for(i = 0; i < SF.Length; ++i)
				{
					string S = Path.GetFileName(SF[i]);
					if (S.StartsWith("IxmeLiaMaterialDB_") && S.EndsWith(".xml"))
					{
						S = S.Substring("IxmeLiaMaterialDB_".Length, S.Length - "IxmeLiaMaterialDB_".Length - 4);
						if (S.Length > 0)
						{
							cbMaterialManufacturer.Items.Add(S);
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds the file path from the stored database name, loads that file when it differs from
		/// the loaded one, and fills cbMachine with model numbers at the database's own indexes.
		/// </summary>
		public void UpdateMachineControls()
		{
			// Contruct XML filename for Machine database
			string Temp = Prefs.MachineFilename + "\\IxmeLiaMachineDB";
			if ((DravevexP.MachDBName.Length > 1) && (!DravevexP.MachDBName.Contains("I don't know"))) Temp = Temp + "_" + DravevexP.MachDBName;
			Temp = Temp + ".xml";

			// Load the machine database
			if (MachineDB == null)
			{
				// Create new empty machine database
				MachineDB = new MachineDatabase();
				MachineDB.Load(Temp);
			}
			// Load new database if different from last one
			if (MachineDB.FileName != Temp) MachineDB.Load(Temp);

			// Put model numbers in the machine list box, also check if Machine is in Database
			this.cbMachine.Items.Clear();
			int temp = -1;
			// A database with no entries (DB null) leaves the list empty and the selection at -1.
			if (MachineDB.DB != null)
			{
				for (int i = 0; i < MachineDB.DB.Length; ++i)
				{
					// Inserting at i keeps each list index equal to its index in MachineDB.DB.
					// cbMachine_SelectionChangeCommitted copies DB[SelectedIndex], so this list
					// must never be filtered or ordered apart from the database.
					this.cbMachine.Items.Insert(i, MachineDB.DB[i].Model);

					// Find current setting
					int R = MP.Compare(MachineDB.DB[i]);
					// Results 1 and 3 both count as the current machine. The loop does not stop,
					// so the last match wins; with no match the index stays -1 and the selection
					// is cleared.
					if (R == 1 || R == 3)
					{
						temp = i;
					}
				}
			}
			// Assigning -1 clears any previous selection, so a machine not in the database shows
			// no list item.
			this.cbMachine.SelectedIndex = temp;
		}
		/// <summary>
		/// Does not reload the database and needs MachineDB to have been created by
		/// UpdateMachineControls. Long names are shown only while the list is open.
		/// </summary>
		public void UpdateMachineControls2(bool Long)
		{
			// Put model numbers in the machine list box, also check if Machine is in Database
			this.cbMachine.Items.Clear();
			int temp = -1;
			if (MachineDB.DB != null)
			{
				for (int i = 0; i < MachineDB.DB.Length; ++i)
				{
					// Long changes only the text of each item. Items are still inserted at i, so
					// the indexes stay aligned.
					if (Long) this.cbMachine.Items.Insert(i, MachineDB.DB[i].LongName());
					else this.cbMachine.Items.Insert(i, MachineDB.DB[i].Model);

					// Find current setting
					int R = MP.Compare(MachineDB.DB[i]);
					if (R == 1 || R == 3)
					{
						temp = i;
					}
				}
			}
			this.cbMachine.SelectedIndex = temp;
		}
		/// <summary>
		/// Needs MachineDB to exist already. It lists customer names instead of models and is
		/// called when cbMachCust drops down.
		/// </summary>
		public void UpdateMachineCust()
		{
			// Put customer names in the machine list box, also check if Machine is in Database
			this.cbMachCust.Items.Clear();
			int temp = -1;
			if (MachineDB.DB != null)
			{
				for (int i = 0; i < MachineDB.DB.Length; ++i)
				{
					// Customer names use the same index alignment as the model list, so both boxes
					// share one selection handler.
					this.cbMachCust.Items.Insert(i, MachineDB.DB[i].CustName);

					// Find current setting
					int R = MP.Compare(MachineDB.DB[i]);
					if (R == 1 || R == 3)
					{
						temp = i;
					}
				}
			}
			// Shows the current machine's customer name when Compare reports 1 or 3 for some
			// entry. Otherwise nothing is selected.
			this.cbMachCust.SelectedIndex = temp;
		}

		/// <summary>
		/// Same load-and-fill steps as UpdateMachineControls, using Prefs.HolderFilename and
		/// DravevexP.HolderMake, and listing holder numbers.
		/// </summary>
		public void UpdateHolderControls()
		{
			// Contruct XML filename for Holder database
			string Temp = Prefs.HolderFilename + "\\IxmeLiaHolderDB";
			if ((DravevexP.HolderMake.Length > 1) && (!DravevexP.HolderMake.Contains("I don't know"))) Temp = Temp + "_" + DravevexP.HolderMake;
			Temp = Temp + ".xml";

			// Load the holder database
			if (HolderDB == null)
			{
				// Create new empty holder database
				HolderDB = new HolderDatabase();
				HolderDB.Load(Temp);
			}
			// Load new database if different from last one
			if (HolderDB.FileName != Temp) HolderDB.Load(Temp);

			// Put holder numbers in the holder list box, also check if holder is in Database
			this.cbHolderModel.Items.Clear();
			int temp = -1;
			if (HolderDB.DB != null)
			{
				for (int i = 0; i < HolderDB.DB.Length; ++i)
				{
					// Same index alignment with HolderDB.DB as in the machine list.
					this.cbHolderModel.Items.Insert(i, HolderDB.DB[i].HolderNumber);
	
					// Find current setting
					int R = HP.Compare(HolderDB.DB[i]);
					if (R == 1 || R == 3)
					{
						temp = i;
					}
				}
			}
			this.cbHolderModel.SelectedIndex = temp;
		}
		/// <summary>
		/// Rebuilds the holder list with long or short names without reloading; HolderDB must
		/// already exist.
		/// </summary>
		public void UpdateHolderControls2(bool Long)
		{
			// Put holder numbers in the holder list box, also check if holder is in Database
			this.cbHolderModel.Items.Clear();
			int temp = -1;
			if (HolderDB.DB != null)
			{
				for (int i = 0; i < HolderDB.DB.Length; ++i)
				{
					if (Long) this.cbHolderModel.Items.Insert(i, HolderDB.DB[i].LongName());
					else this.cbHolderModel.Items.Insert(i, HolderDB.DB[i].HolderNumber);
	
					// Find current setting
					int R = HP.Compare(HolderDB.DB[i]);
					if (R == 1 || R == 3)
					{
						temp = i;
					}
				}
			}
			this.cbHolderModel.SelectedIndex = temp;
		}
		/// <summary>
		/// Lists holder customer names at database indexes, for cbHolderCustomer's drop-down.
		/// </summary>
		public void UpdateHolderCust()
		{
			// Put customer names in the holder list box, also check if holder is in Database
			this.cbHolderCustomer.Items.Clear();
			int temp = -1;
			if (HolderDB.DB != null)
			{
				for (int i = 0; i < HolderDB.DB.Length; ++i)
				{
					this.cbHolderCustomer.Items.Insert(i, HolderDB.DB[i].CustName);

					// Find current setting
					int R = HP.Compare(HolderDB.DB[i]);
					if (R == 1 || R == 3)
					{
						temp = i;
					}
				}
			}
			this.cbHolderCustomer.SelectedIndex = temp;
		}

		/// <summary>
		/// Same load-and-fill steps for tools, using Prefs.ToolFilename and DravevexP.ToolDBName,
		/// and listing cutter numbers.
		/// </summary>
		public void UpdateToolControls()
		{
			// Contruct XML filename for Tool database
			string Temp = Prefs.ToolFilename + "\\IxmeLiaToolDB";
			if ((DravevexP.ToolDBName.Length > 1) && (!DravevexP.ToolDBName.Contains("I don't know"))) Temp = Temp + "_" + DravevexP.ToolDBName;
			Temp = Temp + ".xml";

			// Load the tool database
			if (ToolDB == null)
			{
				// Create new empty tool database
				ToolDB = new ToolDatabase();
				ToolDB.Load(Temp);
			}
			// Load new database if different from last one
			if (ToolDB.FileName != Temp) ToolDB.Load(Temp);

			// Put cutter numbers in the tool list box, also check if tool is in Database
			this.cbToolModel.Items.Clear();
			int temp = -1;
			if (ToolDB.DB != null)
			{
				for (int i = 0; i < ToolDB.DB.Length; ++i)
				{
					// Same index alignment with ToolDB.DB as in the machine list.
					this.cbToolModel.Items.Insert(i, ToolDB.DB[i].CutterNo);
	
					// Find current setting
					int R = TP.Compare(ToolDB.DB[i]);
					if (R == 1 || R == 3)
					{
						temp = i;
					}
				}
			}
			this.cbToolModel.SelectedIndex = temp;
		}
		/// <summary>
		/// Rebuilds the tool list with long or short names; ToolDB must already exist.
		/// </summary>
		public void UpdateToolControls2(bool Long)
		{
			// Put cutter numbers in the tool list box, also check if tool is in Database
			this.cbToolModel.Items.Clear();
			int temp = -1;
			if (ToolDB.DB != null)
			{
				for (int i = 0; i < ToolDB.DB.Length; ++i)
				{
					if (Long) this.cbToolModel.Items.Insert(i, ToolDB.DB[i].LongName());
					else this.cbToolModel.Items.Insert(i, ToolDB.DB[i].CutterNo);
	
					// Find current setting
					int R = TP.Compare(ToolDB.DB[i]);
					if (R == 1 || R == 3)
					{
						temp = i;
					}
				}
			}
			this.cbToolModel.SelectedIndex = temp;
		}
		/// <summary>
		/// Lists tool customer names at database indexes, for cbToolCustomer's drop-down.
		/// </summary>
		public void UpdateToolCust()
		{
			// Put customer names in the tool list box, also check if tool is in Database
			this.cbToolCustomer.Items.Clear();
			int temp = -1;
			if (ToolDB.DB != null)
			{
				for (int i = 0; i < ToolDB.DB.Length; ++i)
				{
					this.cbToolCustomer.Items.Insert(i, ToolDB.DB[i].CustName);
	
					// Find current setting
					int R = TP.Compare(ToolDB.DB[i]);
					if (R == 1 || R == 3)
					{
						temp = i;
					}
				}
			}
			this.cbToolCustomer.SelectedIndex = temp;
		}

		/// <summary>
		/// Same load-and-fill steps for materials, using Prefs.MaterialFilename and
		/// DravevexP.MaterialDBName, and listing material groups.
		/// </summary>
		public void UpdateMaterialControls()
		{
			// Contruct XML filename for Material database
			string Temp = Prefs.MaterialFilename + "\\IxmeLiaMaterialDB";
			if ((DravevexP.MaterialDBName.Length > 1) && (!DravevexP.MaterialDBName.Contains("I don't know"))) Temp = Temp + "_" + DravevexP.MaterialDBName;
			Temp = Temp + ".xml";

			// Load the material database
			if (MaterialDB == null)
			{
				// Create new empty material database
				MaterialDB = new MaterialDatabase();
				MaterialDB.Load(Temp);
			}
			// Load new database if different from last one
			if (MaterialDB.FileName != Temp) MaterialDB.Load(Temp);

			// Put material groups in the material list box, also check if Material is in Database
			this.cbMatModel.Items.Clear();
			int temp = -1;
			if (MaterialDB.DB != null)
			{
				for (int i = 0; i < MaterialDB.DB.Length; ++i)
				{
					// Same index alignment with MaterialDB.DB as in the machine list.
					this.cbMatModel.Items.Insert(i, MaterialDB.DB[i].Group);
	
					// Find current setting
					int R = MatP.Compare(MaterialDB.DB[i]);
					if (R == 1 || R == 3)
					{
						temp = i;
					}
				}
			}
			this.cbMatModel.SelectedIndex = temp;
		}
		/// <summary>
		/// Rebuilds the material list with long or short names; MaterialDB must already exist.
		/// </summary>
		public void UpdateMaterialControls2(bool Long)
		{
			// Put material groups in the material list box, also check if material is in Database
			this.cbMatModel.Items.Clear();
			int temp = -1;
			if (MaterialDB.DB != null)
			{
				for (int i = 0; i < MaterialDB.DB.Length; ++i)
				{
					if (Long) this.cbMatModel.Items.Insert(i, MaterialDB.DB[i].LongName());
					else this.cbMatModel.Items.Insert(i, MaterialDB.DB[i].Group);
	
					// Find current setting
					int R = MatP.Compare(MaterialDB.DB[i]);
					if (R == 1 || R == 3)
					{
						temp = i;
					}
				}
			}
			this.cbMatModel.SelectedIndex = temp;
		}
		/// <summary>
		/// Lists material customer names at database indexes, for cbMaterialCustomer's drop-down.
		/// </summary>
		public void UpdateMaterialCust()
		{
			// Put customer names in the material list box, also check if material is in Database
			this.cbMaterialCustomer.Items.Clear();
			int temp = -1;
			if (MaterialDB.DB != null)
			{
				for (int i = 0; i < MaterialDB.DB.Length; ++i)
				{
					this.cbMaterialCustomer.Items.Insert(i, MaterialDB.DB[i].CustName);
	
					// Find current setting
					int R = MatP.Compare(MaterialDB.DB[i]);
					if (R == 1 || R == 3)
					{
						temp = i;
					}
				}
			}
			this.cbMaterialCustomer.SelectedIndex = temp;
		}

		/// <summary>
		/// Refreshes only the gage length text after the tool changes.
		/// </summary>
		private void ToolUC_ToolUpdate(object sender, EventArgs e)
		{
			WriteGageLength();
		}

		/// <summary>
		/// Refreshes only the gage length text after the holder changes.
		/// </summary>
		private void HolderUC_HolderUpdate(object sender, EventArgs e)
		{
			WriteGageLength();
		}

		/// <summary>
		/// Lengths are held in meters. 0.1524 m shows as "152.400" with mm selected and "6.000"
		/// with inches; 39.37007874015748 is 1/0.0254.
		/// </summary>
		public void WriteGageLength()
		{
			double GageLength = GetGageLength();
			// Only index 1 gives millimeters. Any other index, including -1 with no unit chosen,
			// formats as inches.
			if (cbGageUnits.SelectedIndex == 1)
			{
				tbGageLength.Text = String.Format("{0:F3}", (GageLength * 1000.0));		// Millimeters
			}
			else
			{
				tbGageLength.Text = String.Format("{0:F3}", (GageLength * 39.37007874015748));	// Inches
			}
		}

		/// <summary>
		/// Returns meters. A holder gage length of zero or less is replaced by 76.2 mm (3 in), and
		/// adapters with zero or negative length are skipped. Example: stickout 0.05 + default
		/// 0.0762 + one 0.02 adapter = 0.1462 m.
		/// </summary>
		public double GetGageLength()
		{
			int i;
			double GageLength;

			// Add 3" stickout if not specified
			if (HP.GageLength > 0.0)
			{
				// Example: a stickout of 0.05 and a holder of 0.1 give 0.15 m before adapters are
				// added.
				GageLength = TP.Stickout + HP.GageLength;		// Total gage length in meters = stickout + measured distance
			}
			else
			{
				// 76.2 / 1000 = 0.0762 m, which is 3 inches.
				GageLength = TP.Stickout + 76.2/1000.0;			// Total gage length in meters = stickout + 3.0"
			}
			// Adapters must be non-null here. The sum tests GageLength, while the count shown in
			// Set tests HolderNumber.
			for (i=0; i<Adapters.Length; ++i)
			{
				if (Adapters[i].GageLength > 0.0)
				{
					GageLength += Adapters[i].GageLength;
				}
			}
			// Always meters, whatever unit the box shows.
			return GageLength;
		}

		// Remove invalid characters from filenames
		public string RemoveInvalidCharacters(string S)
		{
			// Keeps the length and puts '_' in place of each character outside ASCII letters,
			// digits, '+', '-', '_' and space. For example, "a/b.c" becomes "a_b_c". S must not be
			// null.
			int i;
			string Legal = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+-_ ";
			StringBuilder Builder = new StringBuilder();
			for (i = 0; i < S.Length; ++i)
			{
				if (Legal.IndexOf(S[i]) >= 0)
				{
					Builder.Append(S[i]);
				}
				else
				{
					Builder.Append('_');
				}
			}
			return Builder.ToString();
		}

		/// <summary>
		/// Copies the record into every control. It runs after each Get, selection, dialog and add,
		/// so any text not yet stored by Get is overwritten. It needs all four databases and an
		/// Adapters array of at least four entries.
		/// </summary>
		public void Set()
		{
			tbFilename.Text = Filename;
			// Formatted with the current culture, so the text depends on the machine's regional
			// settings.
			tbDate.Text = DravevexP.Time.ToString();
			cbEMail.Text = DravevexP.EMail;
			tbDescription.Text = DravevexP.Description;
			cbCustomer.Text = DravevexP.Customer;
			cbSAP.Text = DravevexP.SAP;

			// Mill/Turn/Bore
			cbMachineType.Items.Clear();
			cbMachineType.Items.Add("Milling");
			cbMachineType.Items.Add("Face/Feed Milling");
			cbMachineType.Items.Add("Plunge Milling");
            if (LicenseSBIR == 1)
            {
			    cbMachineType.Items.Add("Predictive Milling");
            }
			cbMachineType.Items.Add("Trochoidal Milling");
			cbMachineType.Items.Add("Thin Wall Milling");
			cbMachineType.Items.Add("Small Tool Milling");
			cbMachineType.Items.Add("Helical Milling");
			cbMachineType.Items.Add("Boring");
			cbMachineType.Items.Add("Turning");
            cbMachineType.Items.Add("Blade Milling");
			// Codes are matched by item text here and in Get, so renaming an item means changing
			// both places. Items.Clear has already removed the selection. A code with no item (3
			// without LicenseSBIR == 1, or anything outside 0-10) leaves nothing selected, and Get
			// then keeps the stored code.
			if (DravevexP.MachineType == 0) cbMachineType.SelectedItem = "Milling";
			if (DravevexP.MachineType == 6) cbMachineType.SelectedItem = "Plunge Milling";
			if (DravevexP.MachineType == 4) cbMachineType.SelectedItem = "Small Tool Milling";
			if (DravevexP.MachineType == 5) cbMachineType.SelectedItem = "Helical Milling";
			if (DravevexP.MachineType == 7) cbMachineType.SelectedItem = "Trochoidal Milling";
			if (DravevexP.MachineType == 1) cbMachineType.SelectedItem = "Turning";
			if (DravevexP.MachineType == 2) cbMachineType.SelectedItem = "Boring";
			if (DravevexP.MachineType == 3) cbMachineType.SelectedItem = "Predictive Milling";
			if (DravevexP.MachineType == 8) cbMachineType.SelectedItem = "Face/Feed Milling";
			if (DravevexP.MachineType == 9) cbMachineType.SelectedItem = "Thin Wall Milling";
			if (DravevexP.MachineType == 10) cbMachineType.SelectedItem = "Blade Milling";
		
			// Machine
			int index;
			// Selects the stored entry only for an exact match (3). Otherwise the model text is
			// shown unselected, so values not in the database remain visible.
			if (MachineDB.Compare(MP, out index) == 3) cbMachine.SelectedIndex = index;
			else
			{
				cbMachine.SelectedIndex = -1;
				// Text is assigned after the index is cleared, because clearing the selection
				// empties the editable box.
				cbMachine.Text = MP.Model;
			}
			// The stored name is shown as free text and does not have to match a scanned file
			// name.
			cbMachineManufacturer.Text = DravevexP.MachDBName;
			cbMachCust.Text = MP.CustName;
			cbMachSerial.Text = MP.SerialNumber;

			// Adapters
			int Count = 0;
			// Adapters must hold at least four entries with non-null HolderNumber.
			for (int i=0;i<4;++i)
			{
				if (Adapters[i].HolderNumber.Length > 0)
				{
					++Count;
				}
			}
			// For example, two adapters with holder numbers show "Adapter(s): 2". Only the first
			// four entries are counted.
			lbAdapters.Text = "Adapter(s): " + Count.ToString();

			// Holder
			if (HolderDB.Compare(HP, out index) == 3) cbHolderModel.SelectedIndex = index;
			else
			{
				cbHolderModel.SelectedIndex = -1;
				cbHolderModel.Text = HP.HolderNumber;
			}
			cbHolderManufacturer.Text = DravevexP.HolderMake;
			cbHolderCustomer.Text = HP.CustName;

			// Tool
			if (ToolDB.Compare(TP, out index) == 3) cbToolModel.SelectedIndex = index;
			else
			{
				cbToolModel.SelectedIndex = -1;
				cbToolModel.Text = TP.CutterNo;
			}
			cbToolManufacturer.Text = DravevexP.ToolDBName;
			cbToolCustomer.Text = TP.CustName;

			// Material
			if (MaterialDB.Compare(MatP, out index) == 3) cbMatModel.SelectedIndex = index;
			else
			{
				cbMatModel.SelectedIndex = -1;
				cbMatModel.Text = MatP.Group;
			}
			cbMaterialManufacturer.Text = DravevexP.MaterialDBName;
			cbMaterialCustomer.Text = MatP.CustName;

			// Runs after TP, HP and Adapters are final for this pass, and reads cbGageUnits for
			// the unit.
			WriteGageLength();

			// Tool Pocket
			cbToolPocket.Text = DravevexP.ToolPocket;

			// Chipload
			if (cbChiploadUnits.SelectedIndex == 1)
			{
				// Reached only for index 1. Any other index, including -1, uses the inch branch
				// below.
				tbChipload.Text = String.Format("{0:F3}", (DravevexP.CurrentChipload * 1000.0));
			}
			else
			{
				tbChipload.Text = String.Format("{0:F3}", (DravevexP.CurrentChipload * 39.37007874015748));
			}
			// The chipload controls are hidden, but Get still parses tbChipload. Each Set/Get
			// cycle therefore rounds the value to three decimals of the display unit: 0.0001 m
			// shows as "0.004" in and comes back as 0.0001016 m.
			lbChipload.Visible = false;
			// Hiding these on every Set overrides any Visible value set in the designer or from
			// outside.
			cbChiploadUnits.Visible = false;
			tbChipload.Visible = false;
		}
	
		/// <summary>
		/// Only the display changes; stored values stay in meters.
		/// </summary>
		private void cbUnitsChanged(object sender, System.EventArgs e)
		{
			// Set reads the new SelectedIndex and reformats both lengths. No Get runs first, so
			// stored values are shown again as they are.
			Set();
		}

		/// <summary>
		/// Model, holder number, cutter number and group are not read here. The Leave and selection
		/// handlers store those.
		/// </summary>
		public void Get()
		{
			DravevexP.Description = tbDescription.Text;
			DravevexP.EMail = cbEMail.Text;
			DravevexP.Customer = cbCustomer.Text;
			DravevexP.SAP = cbSAP.Text;

			// With DC == 1 the hidden selector is ignored and the stored code is kept.
			if (DC != 1)
			{
				// With nothing selected the cast yields null, no test matches, and MachineType
				// keeps its previous code.
				if ((string) cbMachineType.SelectedItem == "Milling") DravevexP.MachineType = 0;
				if ((string) cbMachineType.SelectedItem == "Small Tool Milling") DravevexP.MachineType = 4;
				if ((string) cbMachineType.SelectedItem == "Helical Milling") DravevexP.MachineType = 5;
				if ((string) cbMachineType.SelectedItem == "Plunge Milling") DravevexP.MachineType = 6;
				if ((string) cbMachineType.SelectedItem == "Turning") DravevexP.MachineType = 1;
				if ((string) cbMachineType.SelectedItem == "Boring") DravevexP.MachineType = 2;
				if ((string) cbMachineType.SelectedItem == "Predictive Milling") DravevexP.MachineType = 3;
				if ((string) cbMachineType.SelectedItem == "Trochoidal Milling") DravevexP.MachineType = 7;
				if ((string) cbMachineType.SelectedItem == "Face/Feed Milling") DravevexP.MachineType = 8;
				if ((string) cbMachineType.SelectedItem == "Thin Wall Milling") DravevexP.MachineType = 9;
				if ((string) cbMachineType.SelectedItem == "Blade Milling") DravevexP.MachineType = 10;
			}

			// Customer names and serial are taken as typed. Model, holder number, cutter number
			// and group come from their own Leave handlers.
			MP.CustName = cbMachCust.Text;
			MP.SerialNumber = cbMachSerial.Text;
			// Stored as typed. UpdateMachineControls later builds the database path from it, so a
			// name with no matching file loads a path that does not exist.
			DravevexP.MachDBName = cbMachineManufacturer.Text;

			HP.CustName = cbHolderCustomer.Text;
			DravevexP.HolderMake = cbHolderManufacturer.Text;

			TP.CustName = cbToolCustomer.Text;
			DravevexP.ToolDBName = cbToolManufacturer.Text;

			MatP.CustName = cbMaterialCustomer.Text;
			DravevexP.MaterialDBName = cbMaterialManufacturer.Text;

			// Free text, the same as the other header fields.
			DravevexP.ToolPocket = cbToolPocket.Text;

			try
			{
				DravevexP.CurrentChipload = Convert.ToDouble(tbChipload.Text);
				if (cbChiploadUnits.SelectedIndex == 0)	// Inch
				{
					// Example: "0.004" in becomes 0.0001016 m.
					DravevexP.CurrentChipload = DravevexP.CurrentChipload * 0.0254;
				}
				else	// Metric
				{
					// Example: "0.1" mm becomes 0.0001 m.
					DravevexP.CurrentChipload = DravevexP.CurrentChipload * 0.001;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns -1 when the user chooses to go back, otherwise 0. Get runs first so that edits
		/// not yet stored are checked.
		/// </summary>
		public int ValidateInput()
		{
			int Result = 0;

			// Runs before the DC test, so control text is stored even when no check follows.
			this.Get();		// Move form fields to current object

			// Don't check if partially defined
			if (DC == 0)
			{
				return 0;
			}

			// Check that all required fields are entered
			string Incomplete = "";
			// Each missing value adds its name on its own line, and the message box lists them
			// all.
			if (TP.CutDiameter <= 0.0) Incomplete += "Tool Cutting Diameter\r\n";
			if (TP.CutLength <= 0.0) Incomplete += "Tool Cutting Length\r\n";
			if (TP.Flutes <= 0) Incomplete += "Tool Flutes\r\n";
			// Either the name or the customer name satisfies this field.
			if ((MatP.Name.Length <= 0) && (MatP.CustName.Length <= 0)) Incomplete += "Material Name\r\n";
			if (MatP.Ks <= 0.0) Incomplete += "Material Cutting Stiffness\r\n";
			if (MP.MaxSpeed <= 0) Incomplete += "Machine Maximum RPM\r\n";
			if (MP.Power <= 0.0) Incomplete += "Machine Power\r\n";

			// Any added name is longer than one character, so this holds whenever at least one
			// check failed.
			if (Incomplete.Length > 1)
			{
				Result = -1;
				// Yes keeps -1 so the caller stays on the form. No returns 0 and lets the
				// incomplete record through.
				if (MessageBox.Show("These fields have not been completed. Do you want to go back and fill in the missing fields?\r\n\r\n" + Incomplete, "Incomplete Form", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
				{
					Result = 0;
				}
			}

			return Result;
		}
		
		/// <summary>
		/// Shared Leave handler for many boxes. The database reload for a manufacturer box runs
		/// after Set, using the name Get has just stored.
		/// </summary>
		private void tbCustomer_Leave(object sender, EventArgs e)
		{
			this.Get();
			this.Set();
		
			// Only the four manufacturer boxes trigger a reload. Every other sender only does the
			// Get/Set round trip.
			if (sender == this.cbMachineManufacturer) this.UpdateMachineControls();
			if (sender == this.cbHolderManufacturer) this.UpdateHolderControls();
			if (sender == this.cbToolManufacturer) this.UpdateToolControls();
			if (sender == this.cbMaterialManufacturer) this.UpdateMaterialControls();
		}

		private void cbCustomer_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Stores the picked name first, then looks up its number.
			DravevexP.Customer = cbCustomer.SelectedItem.ToString();

            const int MaxCustomer = 1000;
            for (int i = 0; i < MaxCustomer; ++i)
            {
                if (Prefs.CustomerList[i].Length > 1)
                {
                    string[] Fields = Prefs.CustomerList[i].Split('|');
                    // The name must match the first field exactly, case included. The loop does
                    // not stop, so the last matching entry sets SAP. A name without a number
                    // leaves SAP unchanged.
                    if (Fields != null && Fields.Length >= 2 && Fields[0] == DravevexP.Customer)
                    {
						DravevexP.SAP = Fields[1];
                    }
                }
            }
			// Redraws so the new number appears in cbSAP.
			this.Set();
		}

		/// <summary>
		/// Stores typed text and redraws, like tbCustomer_Leave but without any database reload.
		/// </summary>
		private void MachineUC_Leave(object sender, EventArgs e)
		{
			this.Get();
			this.Set();
		}

		/// <summary>
		/// Same Get/Set round trip as MachineUC_Leave.
		/// </summary>
		private void ToolUC_Leave(object sender, EventArgs e)
		{
			this.Get();
			this.Set();
		}

		/// <summary>
		/// Same Get/Set round trip as MachineUC_Leave.
		/// </summary>
		private void HolderUC_Leave(object sender, EventArgs e)
		{
			this.Get();
			this.Set();
		}
		/// <summary>
		/// Splits at the last colon. "Shop: Mill 5" gives M "Shop", T "Mill 5", HadColon 1. "A:B:C"
		/// gives M "A:B", T "C". Text with no colon gives M = Full, T "" and HadColon 0.
		/// </summary>
		private void ParseName(string Full, out string M, out string T, out int HadColon)
		{
			HadColon = 0;
			int i = Full.LastIndexOf(':');
			if (i == -1)
			{
				M = Full;
				T = "";
				return;
			}
			HadColon = 1;
			// A leading colon gives an empty M. A trailing colon gives an empty T.
			if (i == 0) M = "";
			else M = Full.Substring(0, i);
			T = Full.Substring(i+1, (Full.Length - i - 1));
			// Only one space is trimmed on each side of the colon. "A  : B" keeps one trailing
			// space in M.
			if (M.EndsWith(" ")) M = M.Substring(0, M.Length-1);
			if (T.StartsWith(" ")) T = T.Substring(1, T.Length-1);
		}

		private void tbFilename_Leave(object sender, EventArgs e)
		{
			// Taken exactly as typed, with no character filtering.
			Filename = tbFilename.Text;
			Set();
		}
		/// <summary>
		/// Shared by cbMachine and cbMachCust; both list indexes equal MachineDB.DB indexes.
		/// </summary>
		private void cbMachine_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Stays -1 when the sender is neither box or nothing is selected. The handler then
			// only redraws.
			int Item = -1;
			if (sender == cbMachine) Item = cbMachine.SelectedIndex;
			if (sender == cbMachCust) Item = cbMachCust.SelectedIndex;

			if (Item >= 0)
			{
				int type, index;
				// Compares the current machine before the picked entry replaces it. The message
				// box is shown only when the conditions before it hold.
				type = MachineDB.Compare(MP, out index);
				if ((DC == 0) && (type != 3) && (HP.Name != "") && (MessageBox.Show("Do you want to ADD <" + MP.Model + "> to the Machine Database?", "The current Machine is not stored in the Machine Database.", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes))
				{
					// After an add, the picked entry is not copied.
					MachineAdd();
					// Skips the Set at the end; MachineAdd runs Set on its own.
					return;
				}

				// Guards against a list longer than the database.
				if (MachineDB.DB != null && Item < MachineDB.DB.Length)
				{
					MP.Copy(MachineDB.DB[Item]);
				}
			}
			// Also runs when nothing was picked, so the boxes go back to the stored values.
			Set();
		}

		/// <summary>
		/// Same flow as cbMachine_SelectionChangeCommitted, for the holder model and holder
		/// customer boxes.
		/// </summary>
		private void cbHolder_SelectionChangeCommitted(object sender, EventArgs e)
		{
			int Item = -1;
			if (sender == cbHolderModel) Item = cbHolderModel.SelectedIndex;
			if (sender == cbHolderCustomer) Item = cbHolderCustomer.SelectedIndex;

			if (Item >= 0)
			{
				int type, index;
				type = HolderDB.Compare(HP, out index);
				if ((DC == 0) && (type != 3) && (HP.Name != "") && (MessageBox.Show("Do you want to ADD <" + HP.HolderNumber + "> to the Holder Database?", "The current Holder is not stored in the Holder Database.", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes))
				{
					// Returns without copying the picked holder; HolderAdd redraws.
					HolderAdd();
					return;
				}
				
				if (HolderDB.DB != null && Item < HolderDB.DB.Length)
				{
					HP.Copy(HolderDB.DB[Item]);
				}
			}
			Set();
		}

		/// <summary>
		/// Same flow as the machine handler, for the tool model and tool customer boxes.
		/// </summary>
		private void cbTool_SelectionChangeCommitted(object sender, EventArgs e)
		{
			int Item = -1;
			if (sender == cbToolModel) Item = cbToolModel.SelectedIndex;
			if (sender == cbToolCustomer) Item = cbToolCustomer.SelectedIndex;

			if (Item >= 0)
			{
				int type, index;
				type = ToolDB.Compare(TP, out index);
				if ((DC == 0) && (type != 3) && (TP.Name != "") && (MessageBox.Show("Do you want to ADD <" + TP.CutterNo + "> to the Tool Database?", "The current Tool is not stored in the Tool Database.", MessageBoxButtons.YesNo) == DialogResult.Yes))
				{
					// Returns without copying the picked tool; ToolAdd redraws.
					ToolAdd();
					return;
				}

				if (ToolDB.DB != null && Item < ToolDB.DB.Length)
				{
					TP.Copy(ToolDB.DB[Item]);
				}
			}
			Set();
		}

		/// <summary>
		/// Same flow as the machine handler, for the material group and material customer boxes.
		/// </summary>
		private void cbMatModel_SelectionChangeCommitted(object sender, EventArgs e)
		{
			int Item = -1;
			if (sender == cbMatModel) Item = cbMatModel.SelectedIndex;
			if (sender == cbMaterialCustomer) Item = cbMaterialCustomer.SelectedIndex;

			if (Item >= 0)
			{
				int type, index;
				type = MaterialDB.Compare(MatP, out index);
				if ((DC == 0) && (type != 3) && (MatP.Name != "") && (MessageBox.Show("Do you want to ADD <" + MatP.LongName() + "> to the Material Database?", "The current Material is not stored in the Material Database.", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes))
				{
					// Returns without copying the picked material; MaterialAdd redraws.
					MaterialAdd();
					return;
				}
				
				if (MaterialDB.DB != null && Item < MaterialDB.DB.Length)
				{
					MatP.Copy(MaterialDB.DB[Item]);
				}
			}
			Set();
		}

		private void bnMachineDetails_Click(object sender, EventArgs e)
		{
			IxmeLiaMachineSearch Dlg = new IxmeLiaMachineSearch();
			// The dialog gets a copy, so Cancel leaves MP untouched. The database object itself is
			// shared and may be changed even on Cancel, which is why the list is rebuilt below in
			// either case.
			Dlg.Machine = new MachineParams(); Dlg.Machine.Copy(MP);
			// Dlg.Tool is not created here, so the dialog must already hold one to copy into.
			Dlg.Tool.Copy(TP);
			Dlg.Manufacturer = DravevexP.MachDBName;
			Dlg.XmlMachineDB = MachineDB;
			// The dialog gets the preference unit, not this control's MetricUnits.
			Dlg.MetricUnits = Prefs.MetricUnits;
			Dlg.Prefs = Prefs;
			Dlg.DC = DC;
			// FullEdit false is the details mode. The Search buttons open the same dialog with
			// FullEdit true.
			Dlg.FullEdit = false;
			if (Dlg.ShowDialog() == DialogResult.OK)
			{
				MP.Copy(Dlg.Machine);
				// Here the database name is taken only on OK. The Search buttons take it on Cancel
				// as well.
				DravevexP.MachDBName = Dlg.Manufacturer;
				// The dialog may have created a new database file, so the file lists are scanned
				// again.
				LoadManufacturerLists();
			}
			// Dispose is needed because closing a form shown with ShowDialog does not dispose it.
			Dlg.Dispose();

			// Reloads the database when MachDBName now names another file, then rebuilds the list
			// before Set selects from it.
			UpdateMachineControls();
			Set();
		}

		private void bnHolderDetails_Click(object sender, EventArgs e)
		{
			// Same steps as bnMachineDetails_Click, for the holder and HolderDB.
			IxmeLiaHolderSearch Dlg = new IxmeLiaHolderSearch();
			Dlg.Manufacturer = DravevexP.HolderMake;
			Dlg.Holder = new HolderParams(); Dlg.Holder.Copy(HP);
			Dlg.Tool.Copy(TP);
			Dlg.XmlHolderDB = HolderDB;
			Dlg.MetricUnits = Prefs.MetricUnits;
			Dlg.Prefs = Prefs;
			Dlg.DC = DC;
			Dlg.FullEdit = false;
			if (Dlg.ShowDialog() == DialogResult.OK)
			{
				HP.Copy(Dlg.Holder);
				DravevexP.HolderMake = Dlg.Manufacturer;
				LoadManufacturerLists();
			}
			Dlg.Dispose();

			UpdateHolderControls();
			Set();
		}

		private void bnToolDetails_Click(object sender, EventArgs e)
		{
			// Same steps as the machine details dialog, and also passes FullFilename.
			IxmeLiaToolSearch Dlg = new IxmeLiaToolSearch();
			Dlg.Tool = new ToolParams();
			Dlg.Manufacturer = DravevexP.ToolDBName;
			Dlg.Tool.Copy(TP);
			Dlg.XmlToolDB = ToolDB;
			Dlg.MetricUnits = Prefs.MetricUnits;
			Dlg.Prefs = Prefs;
			Dlg.DC = DC;
			Dlg.FullEdit = false;
			Dlg.FullFilename = this.FullFilename;
			if (Dlg.ShowDialog() == DialogResult.OK)
			{
				TP.Copy(Dlg.Tool);
				DravevexP.ToolDBName = Dlg.Manufacturer;
				LoadManufacturerLists();
			}
			Dlg.Dispose();

			UpdateToolControls();
			Set();
		}

		private void bnMaterialDetails_Click(object sender, EventArgs e)
		{
			// Same steps for materials. No tool copy is passed to this dialog.
			IxmeLiaMaterialSearch Dlg = new IxmeLiaMaterialSearch();
			Dlg.Material = new MaterialParams();
			Dlg.Manufacturer = DravevexP.MaterialDBName;
			Dlg.Material.Copy(MatP);
			Dlg.XmlMaterialDB = MaterialDB;
			Dlg.MetricUnits = Prefs.MetricUnits;
			Dlg.Prefs = Prefs;
			Dlg.DC = DC;
			Dlg.FullEdit = false;
			if (Dlg.ShowDialog() == DialogResult.OK)
			{
				MatP.Copy(Dlg.Material);
				DravevexP.MaterialDBName = Dlg.Manufacturer;
				LoadManufacturerLists();
			}
			Dlg.Dispose();

			UpdateMaterialControls();
			Set();
		}

		/// <summary>
		/// Full-edit version of the machine dialog. MP changes only on OK, but the database name is
		/// taken whatever the result.
		/// </summary>
		private void bnMachineDB_Click(object sender, EventArgs e)
		{
			IxmeLiaMachineSearch Dlg = new IxmeLiaMachineSearch();
			Dlg.Machine = new MachineParams(); Dlg.Machine.Copy(MP);
			Dlg.Tool.Copy(TP);
			Dlg.XmlMachineDB = MachineDB;
			Dlg.Manufacturer = DravevexP.MachDBName;
			Dlg.Prefs = Prefs;
			Dlg.MetricUnits = Prefs.MetricUnits;
			Dlg.DC = DC;
			Dlg.FullEdit = true;
			if (Dlg.ShowDialog() == DialogResult.OK)
			{
				MP.Copy(Dlg.Machine);
				LoadManufacturerLists();
			}

			// Regardless of the OK/Cancel "Manufacturer" may have changed
			if (Dlg.Manufacturer.Length > 0)
			{
				// An empty name from the dialog keeps the current name, so Cancel with no name
				// chosen changes nothing.
				DravevexP.MachDBName = Dlg.Manufacturer;
			}

			Dlg.Dispose();

			// Reloads and rebuilds the list from the name that may just have changed.
			UpdateMachineControls();
			Set();
		}

		/// <summary>
		/// Same as bnMachineDB_Click, for holders.
		/// </summary>
		private void bnHolderDB_Click(object sender, EventArgs e)
		{
			IxmeLiaHolderSearch Dlg = new IxmeLiaHolderSearch();
			Dlg.Holder = new HolderParams(); Dlg.Holder.Copy(HP);
			Dlg.XmlHolderDB = HolderDB;
			Dlg.Manufacturer = DravevexP.HolderMake;
			Dlg.Prefs = Prefs;
			Dlg.MetricUnits = Prefs.MetricUnits;
			Dlg.DC = DC;
			Dlg.FullEdit = true;
			if (Dlg.ShowDialog() == DialogResult.OK)
			{
				HP.Copy(Dlg.Holder);
				LoadManufacturerLists();
			}
			
			// Regardless of the OK/Cancel "Manufacturer" may have changed
			if (Dlg.Manufacturer.Length > 0)
			{
				DravevexP.HolderMake = Dlg.Manufacturer;
			}

			Dlg.Dispose();

			UpdateHolderControls();
			Set();
		}

		/// <summary>
		/// Same as bnMachineDB_Click, for tools, and also passes FullFilename.
		/// </summary>
		private void bnToolDB_Click(object sender, EventArgs e)
		{
			IxmeLiaToolSearch Dlg = new IxmeLiaToolSearch();
			Dlg.Tool = new ToolParams(); Dlg.Tool.Copy(TP);
			Dlg.XmlToolDB = ToolDB;
			Dlg.Manufacturer = DravevexP.ToolDBName;
			Dlg.Prefs = Prefs;
			Dlg.MetricUnits = Prefs.MetricUnits;
			Dlg.DC = DC;
			Dlg.FullEdit = true;
			Dlg.FullFilename = this.FullFilename;
			if (Dlg.ShowDialog() == DialogResult.OK)
			{
				TP.Copy(Dlg.Tool);
				LoadManufacturerLists();
			}
			
			// Regardless of the OK/Cancel "Manufacturer" may have changed
			if (Dlg.Manufacturer.Length > 0)
			{
				DravevexP.ToolDBName = Dlg.Manufacturer;
			}

			Dlg.Dispose();

			UpdateToolControls();
			Set();
		}

		/// <summary>
		/// Same as bnMachineDB_Click, for materials, and also passes FullFilename.
		/// </summary>
		private void bnMaterialDB_Click(object sender, EventArgs e)
		{
			IxmeLiaMaterialSearch Dlg = new IxmeLiaMaterialSearch();
			Dlg.Material = new MaterialParams(); Dlg.Material.Copy(MatP);
			Dlg.XmlMaterialDB = MaterialDB;
			Dlg.Manufacturer = DravevexP.MaterialDBName;
			Dlg.Prefs = Prefs;
			Dlg.MetricUnits = Prefs.MetricUnits;
			Dlg.DC = DC;
			Dlg.FullEdit = true;
			Dlg.FullFilename = this.FullFilename;
			if (Dlg.ShowDialog() == DialogResult.OK)
			{
				MatP.Copy(Dlg.Material);
				LoadManufacturerLists();
			}
			
			// Regardless of the OK/Cancel "Manufacturer" may have changed
			if (Dlg.Manufacturer.Length > 0)
			{
				DravevexP.MaterialDBName = Dlg.Manufacturer;
			}

			Dlg.Dispose();

			UpdateMaterialControls();
			Set();
		}
		/// <summary>
		/// Compare results: 3 is already stored, 2 goes to the same-name dialog, 1 asks for a
		/// rename and retries, and 0 adds.
		/// </summary>
		private void MachineAdd()
		{
			int type, index;
			// index is read only for type 2, where it gives the database entry that shares the
			// name.
			type = MachineDB.Compare(MP, out index);
			if (type == 1)
			{
				DlgMachineRename Dlg = new DlgMachineRename();
				Dlg.MachineDB = this.MachineDB;
				Dlg.OldName = HP.Name;
				if (Dlg.ShowDialog() == DialogResult.OK)
				{
					// The new model number is read straight from the dialog's textBox2.
					MP.Model = Dlg.textBox2.Text;
					// The renamed machine is compared again from the start. If the rename is
					// cancelled, type stays 1, no branch below matches, and nothing is added.
					MachineAdd();
					return;
				}
			}
			if (type == 2)
			{
				DlgMachineSameName Dlg = new DlgMachineSameName();
				Dlg.NewName = MP.Model;
				Dlg.OldName = MachineDB.DB[index].Model;
				Dlg.ShowDialog();
				// Any other Result leaves type at 2. Nothing is added or changed, and only Set
				// runs.
				switch (Dlg.Result)
				{
				case 1:
					// Setting type to 0 lets the add branch below run. That is why these checks
					// are separate ifs and not else-ifs.
					type = 0;
					break;
				case 2:
					// Replace old model with new.
					MachineDB.DB[index].Copy(MP);
					MachineDB.Sort();
					UpdateMachineControls();
					MachineDB.Save(false);
					break;
				case 3:
					// Drops the current values and takes the stored entry instead. The database is
					// not changed.
					MP.Copy(MachineDB.DB[index]);
					break;
				}
			}
			if (type == 3)
			{
				MessageBox.Show("This machine is already in the database.", "Unable to add this machine to the database.", MessageBoxButtons.OK);
			}
			if (type == 0)
			{
				MachineDB.Add(MP);
				// Sort before rebuilding the list so that list indexes follow the sorted order,
				// then save.
				MachineDB.Sort();
				UpdateMachineControls();
				MachineDB.Save(false);
			}
			// Runs on every path except the rename retry, where the inner call has already run
			// Set.
			Set();
		}

		private void HolderAdd()
		{
			int type, index;
			// type and index have the same meaning as in MachineAdd.
			type = HolderDB.Compare(HP, out index);
			// Same flow as MachineAdd for holders.
			if (type == 1)
			{
				DlgHolderRename Dlg = new DlgHolderRename();
				Dlg.HolderDB = this.HolderDB;
				Dlg.OldName = HP.Name;
				if (Dlg.ShowDialog() == DialogResult.OK)
				{
					// The rename changes HP.Name, not the HolderNumber shown in the list.
					HP.Name = Dlg.textBox2.Text;
					HolderAdd();
					return;
				}
			}
			if (type == 2)
			{
				DlgHolderSameName Dlg = new DlgHolderSameName();
				Dlg.NewName = HP.Name;
				Dlg.OldName = HolderDB.DB[index].Name;
				Dlg.ShowDialog();
				switch (Dlg.Result)
				{
				case 1:
					type = 0;
					break;
				case 2:
					// Replace, sort, rebuild and save, the same order as the machine flow.
					HolderDB.DB[index].Copy(HP);
					HolderDB.Sort();
					UpdateHolderControls();
					HolderDB.Save(false);
					break;
				case 3:
					HP.Copy(HolderDB.DB[index]);
					break;
				}
			}
			if (type == 3)
			{
				MessageBox.Show("This holder is already in the database.", "Unable to add this holder to the database.", MessageBoxButtons.OK);
			}
			if (type == 0)
			{
				HolderDB.Add(HP);
				HolderDB.Sort();
				UpdateHolderControls();
				HolderDB.Save(false);
			}
			Set();
		}

		private void ToolAdd()
		{
			int type, index;
			// type and index have the same meaning as in MachineAdd.
			type = ToolDB.Compare(TP, out index);
			// Same flow as MachineAdd for tools.
			if (type == 1)
			{
				DlgToolRename Dlg = new DlgToolRename();
				Dlg.ToolDB = this.ToolDB;
				Dlg.OldName = TP.Name;
				if (Dlg.ShowDialog() == DialogResult.OK)
				{
					// The rename changes TP.Name, not the CutterNo shown in the list.
					TP.Name = Dlg.textBox2.Text;
					ToolAdd();
					return;
				}
			}
			if (type == 2)
			{
				DlgToolSameName Dlg = new DlgToolSameName();
				Dlg.NewName = TP.Name;
				Dlg.OldName = ToolDB.DB[index].Name;
				Dlg.ShowDialog();
				switch (Dlg.Result)
				{
				case 1:
					type = 0;
					break;
				case 2:
					// Replace, sort, rebuild and save, the same order as the machine flow.
					ToolDB.DB[index].Copy(TP);
					ToolDB.Sort();
					UpdateToolControls();
					ToolDB.Save(false);
					break;
				case 3:
					TP.Copy(ToolDB.DB[index]);
					break;
				}
			}
			if (type == 3)
			{
				MessageBox.Show("This tool is already in the database.", "Unable to add this tool to the database.", MessageBoxButtons.OK);
			}
			if (type == 0)
			{
				ToolDB.Add(TP);
				ToolDB.Sort();
				UpdateToolControls();
				ToolDB.Save(false);
			}
			Set();
		}

		private void MaterialAdd()
		{
			int type, index;
			// type and index have the same meaning as in MachineAdd.
			type = MaterialDB.Compare(MatP, out index);
			// Same flow as MachineAdd for materials.
			if (type == 1)
			{
				DlgMaterialRename Dlg = new DlgMaterialRename();
				Dlg.MaterialDB = this.MaterialDB;
				Dlg.OldName = MatP.Name;
				if (Dlg.ShowDialog() == DialogResult.OK)
				{
					// The rename changes MatP.Name, not the Group shown in the list.
					MatP.Name = Dlg.textBox2.Text;
					MaterialAdd();
					return;
				}
			}
			if (type == 2)
			{
				DlgMaterialSameName Dlg = new DlgMaterialSameName();
				Dlg.NewName = MatP.Name;
				Dlg.OldName = MaterialDB.DB[index].Name;
				Dlg.ShowDialog();
				switch (Dlg.Result)
				{
				case 1:
					type = 0;
					break;
				case 2:
					// Replace, sort, rebuild and save, the same order as the machine flow.
					MaterialDB.DB[index].Copy(MatP);
					MaterialDB.Sort();
					UpdateMaterialControls();
					MaterialDB.Save(false);
					break;
				case 3:
					MatP.Copy(MaterialDB.DB[index]);
					break;
				}
			}
			if (type == 3)
			{
				MessageBox.Show("This material is already in the database.", "Unable to add this material to the database.", MessageBoxButtons.OK);
			}
			if (type == 0)
			{
				MaterialDB.Add(MatP);
				MaterialDB.Sort();
				UpdateMaterialControls();
				MaterialDB.Save(false);
			}
			Set();
		}

		/// <summary>
		/// The user edits the total length. Only the difference is applied to the stickout.
		/// Example: a calculated 0.1462 m and a typed 6 in (0.1524 m) add 0.0062 m to TP.Stickout.
		/// </summary>
		private void tbGageLength_Leave(object sender, System.EventArgs e)
		{
			// Stores the other boxes first, so the Set below does not lose their edits.
			this.Get();
			// Calculated, not measured
			double LastGage = this.GetGageLength();
			try
			{
				// Uses the current culture. Text that is empty or not a number throws, and the
				// catch below takes it.
				double GageLength = Convert.ToDouble(tbGageLength.Text);	// User input
				if (cbGageUnits.SelectedIndex == 0)	// Inch
				{
					GageLength = GageLength * 0.0254;
				}
				else	// Metric
				{
					GageLength = GageLength * 0.001;
				}
				TP.Stickout = TP.Stickout + (GageLength - LastGage);
				// With the stickout clamped at zero, a total shorter than holder plus adapters
				// cannot be reached. Set then shows the clamped total.
				if (TP.Stickout < 0.0)
				{
					TP.Stickout = 0.0;	// Don't allow negative.
				}
			}
			catch
			{
			}
			// Text that cannot be parsed leaves the stickout unchanged, and Set rewrites the box
			// from the stored value.
			Set();
		}

		/// <summary>
		/// The list is rebuilt both when it opens and when it closes, so indexes still match the
		/// database.
		/// </summary>
		private void cbMachine_DropDown(object sender, EventArgs e)
		{
			// List long name when dropping list down
			UpdateMachineControls2(true);
		}
		/// <summary>
		/// Rebuilds the customer list from MachineDB every time it opens.
		/// </summary>
		private void cbMachCust_DropDown(object sender, EventArgs e)
		{
			UpdateMachineCust();
		}

		private void cbMachine_DropDownClosed(object sender, EventArgs e)
		{
			// List short name when list is closed
			UpdateMachineControls2(false);
		}

		/// <summary>
		/// Typed text becomes the model. Set then selects a list item only if Compare reports an
		/// exact match.
		/// </summary>
		private void cbMachine_Leave(object sender, EventArgs e)
		{
			// Allow entry of item not currently in database
			MP.Model = cbMachine.Text;
			Set();
		}

		/// <summary>
		/// The tool list is rebuilt with long names when it opens and short names when it closes,
		/// so indexes stay aligned.
		/// </summary>
		private void cbTool_DropDown(object sender, EventArgs e)
		{
			// List long name when dropping list down
			UpdateToolControls2(true);
		}
		/// <summary>
		/// Rebuilds the tool customer list from ToolDB every time it opens.
		/// </summary>
		private void cbToolCustomer_DropDown(object sender, EventArgs e)
		{
			UpdateToolCust();
		}

		private void cbTool_DropDownClosed(object sender, EventArgs e)
		{
			// List short name when list is closed
			UpdateToolControls2(false);
		}

		/// <summary>
		/// Typed text becomes the cutter number, whether or not it is in the database.
		/// </summary>
		private void cbTool_Leave(object sender, EventArgs e)
		{
			// Allow entry of item not currently in database
			TP.CutterNo = cbToolModel.Text;
			Set();
		}

		/// <summary>
		/// The holder list is rebuilt with long names when it opens and short names when it closes.
		/// </summary>
		private void cbHolder_DropDown(object sender, EventArgs e)
		{
			// List long name when dropping list down
			UpdateHolderControls2(true);
		}
		/// <summary>
		/// Rebuilds the holder customer list from HolderDB every time it opens.
		/// </summary>
		private void cbHolderCustomer_DropDown(object sender, EventArgs e)
		{
			UpdateHolderCust();
		}

		private void cbHolder_DropDownClosed(object sender, EventArgs e)
		{
			// List short name when list is closed
			UpdateHolderControls2(false);
		}

		/// <summary>
		/// Typed text becomes the holder number, whether or not it is in the database.
		/// </summary>
		private void cbHolder_Leave(object sender, EventArgs e)
		{
			// Allow entry of item not currently in database
			HP.HolderNumber = cbHolderModel.Text;
			Set();
		}

		/// <summary>
		/// The material list is rebuilt with long names when it opens and short names when it
		/// closes.
		/// </summary>
		private void cbMatModel_DropDown(object sender, EventArgs e)
		{
			// List long name when dropping list down
			UpdateMaterialControls2(true);
		}
		/// <summary>
		/// Rebuilds the material customer list from MaterialDB every time it opens.
		/// </summary>
		private void cbMaterialCustomer_DropDown(object sender, EventArgs e)
		{
			UpdateMaterialCust();
		}

		private void cbMatModel_DropDownClosed(object sender, EventArgs e)
		{
			// List short name when list is closed
			UpdateMaterialControls2(false);
		}

		/// <summary>
		/// Typed text becomes the material group, whether or not it is in the database.
		/// </summary>
		private void cbMatModel_Leave(object sender, EventArgs e)
		{
			// Allow entry of item not currently in database
			MatP.Group = cbMatModel.Text;
			Set();
		}

		/// <summary>
		/// Does nothing. Typed chipload text is stored only when Get runs.
		/// </summary>
		private void tbChipload_Leave(object sender, EventArgs e)
		{
		}

		private void bnAdapters_Click(object sender, EventArgs e)
		{
			DlgAdapters Dlg = new DlgAdapters();

			Dlg.Prefs = this.Prefs;
			Dlg.DC = this.DC;
			// The array is passed by reference, so the dialog edits Adapters in place. Set then
			// refreshes the count and the gage length.
			Dlg.Holder = this.Adapters;
			// Copies into the dialog's own Tool object and leaves TP unchanged.
			Dlg.Tool.Copy(this.TP);
			// The result is not checked. Set below runs the same way for OK and Cancel.
			Dlg.ShowDialog();

			Set();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds the tooltip. The child controls are released by the base Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows.Forms Designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label2 = new System.Windows.Forms.Label();
			this.tbDescription = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.bnMachineDB = new System.Windows.Forms.Button();
			this.cbMachSerial = new System.Windows.Forms.ComboBox();
			this.bnMachineDetails = new System.Windows.Forms.Button();
			this.lbSerial = new System.Windows.Forms.Label();
			this.cbMachCust = new System.Windows.Forms.ComboBox();
			this.cbMachineManufacturer = new System.Windows.Forms.ComboBox();
			this.cbMachine = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lbCustomer = new System.Windows.Forms.Label();
			this.bnToolDetails = new System.Windows.Forms.Button();
			this.bnToolDB = new System.Windows.Forms.Button();
			this.cbToolPocket = new System.Windows.Forms.ComboBox();
			this.lbPocketNo = new System.Windows.Forms.Label();
			this.cbToolManufacturer = new System.Windows.Forms.ComboBox();
			this.cbToolCustomer = new System.Windows.Forms.ComboBox();
			this.lbToolName = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.tbGageLength = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.tbDate = new System.Windows.Forms.TextBox();
			this.tTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.label21 = new System.Windows.Forms.Label();
			this.cbEMail = new System.Windows.Forms.ComboBox();
			this.cbCustomer = new System.Windows.Forms.ComboBox();
			this.cbSAP = new System.Windows.Forms.ComboBox();
			this.cbMachineType = new System.Windows.Forms.ComboBox();
			this.cbHolderCustomer = new System.Windows.Forms.ComboBox();
			this.bnHolderDetails = new System.Windows.Forms.Button();
			this.bnHolderDB = new System.Windows.Forms.Button();
			this.cbHolderManufacturer = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.lbHolderName = new System.Windows.Forms.Label();
			this.lbGageLength = new System.Windows.Forms.Label();
			this.cbGageUnits = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.cbToolModel = new System.Windows.Forms.ComboBox();
			this.cbHolderModel = new System.Windows.Forms.ComboBox();
			this.label23 = new System.Windows.Forms.Label();
			this.tbFilename = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.cbMaterialManufacturer = new System.Windows.Forms.ComboBox();
			this.bnMaterialDB = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.cbMaterialCustomer = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.cbMatModel = new System.Windows.Forms.ComboBox();
			this.cbChiploadUnits = new System.Windows.Forms.ComboBox();
			this.lbChipload = new System.Windows.Forms.Label();
			this.tbChipload = new System.Windows.Forms.TextBox();
			this.lbAdapters = new System.Windows.Forms.Label();
			this.bnAdapters = new System.Windows.Forms.Button();
			System.Windows.Forms.Button bnMaterialDetails = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bnMaterialDetails
			// 
			bnMaterialDetails.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			bnMaterialDetails.Location = new System.Drawing.Point(501, 508);
			bnMaterialDetails.Name = "bnMaterialDetails";
			bnMaterialDetails.Size = new System.Drawing.Size(121, 26);
			bnMaterialDetails.TabIndex = 419;
			bnMaterialDetails.TabStop = false;
			bnMaterialDetails.Text = "Material Details";
			bnMaterialDetails.UseVisualStyleBackColor = true;
			bnMaterialDetails.Click += new System.EventHandler(this.bnMaterialDetails_Click);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(16, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 19);
			this.label2.TabIndex = 2;
			this.label2.Text = "Cutting Module";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbDescription
			// 
			this.tbDescription.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbDescription.Location = new System.Drawing.Point(114, 86);
			this.tbDescription.Multiline = true;
			this.tbDescription.Name = "tbDescription";
			this.tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbDescription.Size = new System.Drawing.Size(489, 25);
			this.tbDescription.TabIndex = 23;
			this.tbDescription.Text = "tbDescription";
			this.tbDescription.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(20, 84);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 22);
			this.label1.TabIndex = 0;
			this.label1.Text = "Remarks";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(16, 62);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(96, 19);
			this.label9.TabIndex = 29;
			this.label9.Text = "Customer";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(334, 61);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(68, 19);
			this.label10.TabIndex = 31;
			this.label10.Text = "Number";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new System.Drawing.Point(-4, 10);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(117, 19);
			this.label11.TabIndex = 33;
			this.label11.Text = "Stackup Number";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bnMachineDB
			// 
			this.bnMachineDB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnMachineDB.Location = new System.Drawing.Point(372, 183);
			this.bnMachineDB.Name = "bnMachineDB";
			this.bnMachineDB.Size = new System.Drawing.Size(130, 26);
			this.bnMachineDB.TabIndex = 310;
			this.bnMachineDB.TabStop = false;
			this.bnMachineDB.Text = "Machine Search";
			this.bnMachineDB.UseVisualStyleBackColor = true;
			this.bnMachineDB.Click += new System.EventHandler(this.bnMachineDB_Click);
			// 
			// cbMachSerial
			// 
			this.cbMachSerial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbMachSerial.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbMachSerial.FormattingEnabled = true;
			this.cbMachSerial.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbMachSerial.Location = new System.Drawing.Point(439, 130);
			this.cbMachSerial.Name = "cbMachSerial";
			this.cbMachSerial.Size = new System.Drawing.Size(187, 24);
			this.cbMachSerial.TabIndex = 101;
			this.cbMachSerial.Visible = false;
			this.cbMachSerial.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// bnMachineDetails
			// 
			this.bnMachineDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bnMachineDetails.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnMachineDetails.Location = new System.Drawing.Point(504, 184);
			this.bnMachineDetails.Margin = new System.Windows.Forms.Padding(4);
			this.bnMachineDetails.Name = "bnMachineDetails";
			this.bnMachineDetails.Size = new System.Drawing.Size(120, 24);
			this.bnMachineDetails.TabIndex = 311;
			this.bnMachineDetails.TabStop = false;
			this.bnMachineDetails.Text = "Machine Details";
			this.bnMachineDetails.UseVisualStyleBackColor = true;
			this.bnMachineDetails.Click += new System.EventHandler(this.bnMachineDetails_Click);
			// 
			// lbSerial
			// 
			this.lbSerial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbSerial.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbSerial.Location = new System.Drawing.Point(365, 130);
			this.lbSerial.Name = "lbSerial";
			this.lbSerial.Size = new System.Drawing.Size(75, 25);
			this.lbSerial.TabIndex = 312;
			this.lbSerial.Text = "Serial No.";
			this.lbSerial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbSerial.Visible = false;
			// 
			// cbMachCust
			// 
			this.cbMachCust.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbMachCust.FormattingEnabled = true;
			this.cbMachCust.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbMachCust.Location = new System.Drawing.Point(159, 130);
			this.cbMachCust.Name = "cbMachCust";
			this.cbMachCust.Size = new System.Drawing.Size(466, 24);
			this.cbMachCust.TabIndex = 100;
			this.cbMachCust.DropDown += new System.EventHandler(this.cbMachCust_DropDown);
			this.cbMachCust.SelectionChangeCommitted += new System.EventHandler(this.cbMachine_SelectionChangeCommitted);
			this.cbMachCust.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// cbMachineManufacturer
			// 
			this.cbMachineManufacturer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbMachineManufacturer.FormattingEnabled = true;
			this.cbMachineManufacturer.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbMachineManufacturer.Location = new System.Drawing.Point(158, 185);
			this.cbMachineManufacturer.Name = "cbMachineManufacturer";
			this.cbMachineManufacturer.Size = new System.Drawing.Size(205, 24);
			this.cbMachineManufacturer.TabIndex = 103;
			this.cbMachineManufacturer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// cbMachine
			// 
			this.cbMachine.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbMachine.FormattingEnabled = true;
			this.cbMachine.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbMachine.Location = new System.Drawing.Point(159, 157);
			this.cbMachine.Name = "cbMachine";
			this.cbMachine.Size = new System.Drawing.Size(466, 24);
			this.cbMachine.TabIndex = 102;
			this.cbMachine.DropDown += new System.EventHandler(this.cbMachine_DropDown);
			this.cbMachine.SelectionChangeCommitted += new System.EventHandler(this.cbMachine_SelectionChangeCommitted);
			this.cbMachine.DropDownClosed += new System.EventHandler(this.cbMachine_DropDownClosed);
			this.cbMachine.Leave += new System.EventHandler(this.cbMachine_Leave);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.Location = new System.Drawing.Point(-4, 159);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(162, 19);
			this.label12.TabIndex = 307;
			this.label12.Text = "Machine Model Number";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(30, 187);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(126, 19);
			this.label8.TabIndex = 306;
			this.label8.Text = "Machine Database";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbCustomer
			// 
			this.lbCustomer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbCustomer.Location = new System.Drawing.Point(60, 130);
			this.lbCustomer.Name = "lbCustomer";
			this.lbCustomer.Size = new System.Drawing.Size(97, 25);
			this.lbCustomer.TabIndex = 311;
			this.lbCustomer.Text = " Name";
			this.lbCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bnToolDetails
			// 
			this.bnToolDetails.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnToolDetails.Location = new System.Drawing.Point(504, 376);
			this.bnToolDetails.Name = "bnToolDetails";
			this.bnToolDetails.Size = new System.Drawing.Size(121, 26);
			this.bnToolDetails.TabIndex = 57;
			this.bnToolDetails.TabStop = false;
			this.bnToolDetails.Text = "Tool Details";
			this.bnToolDetails.UseVisualStyleBackColor = true;
			this.bnToolDetails.Click += new System.EventHandler(this.bnToolDetails_Click);
			// 
			// bnToolDB
			// 
			this.bnToolDB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnToolDB.Location = new System.Drawing.Point(372, 376);
			this.bnToolDB.Name = "bnToolDB";
			this.bnToolDB.Size = new System.Drawing.Size(130, 26);
			this.bnToolDB.TabIndex = 56;
			this.bnToolDB.TabStop = false;
			this.bnToolDB.Text = "Tool Search";
			this.bnToolDB.UseVisualStyleBackColor = true;
			this.bnToolDB.Click += new System.EventHandler(this.bnToolDB_Click);
			// 
			// cbToolPocket
			// 
			this.cbToolPocket.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbToolPocket.FormattingEnabled = true;
			this.cbToolPocket.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbToolPocket.Location = new System.Drawing.Point(416, 418);
			this.cbToolPocket.Name = "cbToolPocket";
			this.cbToolPocket.Size = new System.Drawing.Size(206, 24);
			this.cbToolPocket.TabIndex = 352;
			this.cbToolPocket.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// lbPocketNo
			// 
			this.lbPocketNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbPocketNo.Location = new System.Drawing.Point(338, 420);
			this.lbPocketNo.Name = "lbPocketNo";
			this.lbPocketNo.Size = new System.Drawing.Size(80, 19);
			this.lbPocketNo.TabIndex = 55;
			this.lbPocketNo.Text = "Pocket No.";
			this.lbPocketNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbToolManufacturer
			// 
			this.cbToolManufacturer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbToolManufacturer.FormattingEnabled = true;
			this.cbToolManufacturer.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbToolManufacturer.Location = new System.Drawing.Point(159, 377);
			this.cbToolManufacturer.Name = "cbToolManufacturer";
			this.cbToolManufacturer.Size = new System.Drawing.Size(205, 24);
			this.cbToolManufacturer.TabIndex = 303;
			this.cbToolManufacturer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// cbToolCustomer
			// 
			this.cbToolCustomer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbToolCustomer.FormattingEnabled = true;
			this.cbToolCustomer.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbToolCustomer.Location = new System.Drawing.Point(159, 325);
			this.cbToolCustomer.Name = "cbToolCustomer";
			this.cbToolCustomer.Size = new System.Drawing.Size(466, 24);
			this.cbToolCustomer.TabIndex = 300;
			this.cbToolCustomer.DropDown += new System.EventHandler(this.cbToolCustomer_DropDown);
			this.cbToolCustomer.SelectionChangeCommitted += new System.EventHandler(this.cbTool_SelectionChangeCommitted);
			this.cbToolCustomer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// lbToolName
			// 
			this.lbToolName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbToolName.Location = new System.Drawing.Point(46, 328);
			this.lbToolName.Name = "lbToolName";
			this.lbToolName.Size = new System.Drawing.Size(110, 19);
			this.lbToolName.TabIndex = 51;
			this.lbToolName.Text = "Name";
			this.lbToolName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(62, 379);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(95, 19);
			this.label6.TabIndex = 53;
			this.label6.Text = "Tool Database";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbGageLength
			// 
			this.tbGageLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbGageLength.Location = new System.Drawing.Point(160, 418);
			this.tbGageLength.Name = "tbGageLength";
			this.tbGageLength.Size = new System.Drawing.Size(78, 22);
			this.tbGageLength.TabIndex = 350;
			this.tbGageLength.Text = "tbGageLength";
			this.tbGageLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbGageLength.Leave += new System.EventHandler(this.tbGageLength_Leave);
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label19.Location = new System.Drawing.Point(352, 11);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(49, 19);
			this.label19.TabIndex = 45;
			this.label19.Text = "Date";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbDate
			// 
			this.tbDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbDate.Location = new System.Drawing.Point(403, 9);
			this.tbDate.Name = "tbDate";
			this.tbDate.ReadOnly = true;
			this.tbDate.Size = new System.Drawing.Size(200, 22);
			this.tbDate.TabIndex = 2;
			this.tbDate.TabStop = false;
			this.tbDate.Text = "tbDate";
			// 
			// tTip1
			// 
			this.tTip1.BackColor = System.Drawing.Color.White;
			this.tTip1.ForeColor = System.Drawing.Color.Black;
			this.tTip1.IsBalloon = true;
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label21.Location = new System.Drawing.Point(261, 36);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(142, 19);
			this.label21.TabIndex = 302;
			this.label21.Text = "Data Collector\'s E-Mail";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbEMail
			// 
			this.cbEMail.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbEMail.FormattingEnabled = true;
			this.cbEMail.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbEMail.Location = new System.Drawing.Point(402, 34);
			this.cbEMail.Name = "cbEMail";
			this.cbEMail.Size = new System.Drawing.Size(201, 24);
			this.cbEMail.TabIndex = 4;
			this.cbEMail.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// cbCustomer
			// 
			this.cbCustomer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbCustomer.FormattingEnabled = true;
			this.cbCustomer.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbCustomer.Location = new System.Drawing.Point(114, 60);
			this.cbCustomer.Name = "cbCustomer";
			this.cbCustomer.Size = new System.Drawing.Size(205, 24);
			this.cbCustomer.TabIndex = 21;
			this.cbCustomer.SelectionChangeCommitted += new System.EventHandler(this.cbCustomer_SelectionChangeCommitted);
			this.cbCustomer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// cbSAP
			// 
			this.cbSAP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbSAP.FormattingEnabled = true;
			this.cbSAP.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbSAP.Location = new System.Drawing.Point(402, 60);
			this.cbSAP.Name = "cbSAP";
			this.cbSAP.Size = new System.Drawing.Size(201, 24);
			this.cbSAP.TabIndex = 22;
			this.cbSAP.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// cbMachineType
			// 
			this.cbMachineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMachineType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbMachineType.FormattingEnabled = true;
			this.cbMachineType.Items.AddRange(new object[] {
            "Dynamic List"});
			this.cbMachineType.Location = new System.Drawing.Point(114, 33);
			this.cbMachineType.Name = "cbMachineType";
			this.cbMachineType.Size = new System.Drawing.Size(141, 24);
			this.cbMachineType.TabIndex = 3;
			this.cbMachineType.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// cbHolderCustomer
			// 
			this.cbHolderCustomer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbHolderCustomer.FormattingEnabled = true;
			this.cbHolderCustomer.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbHolderCustomer.Location = new System.Drawing.Point(160, 216);
			this.cbHolderCustomer.Name = "cbHolderCustomer";
			this.cbHolderCustomer.Size = new System.Drawing.Size(466, 24);
			this.cbHolderCustomer.TabIndex = 200;
			this.cbHolderCustomer.DropDown += new System.EventHandler(this.cbHolderCustomer_DropDown);
			this.cbHolderCustomer.SelectionChangeCommitted += new System.EventHandler(this.cbHolder_SelectionChangeCommitted);
			this.cbHolderCustomer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// bnHolderDetails
			// 
			this.bnHolderDetails.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnHolderDetails.Location = new System.Drawing.Point(505, 267);
			this.bnHolderDetails.Name = "bnHolderDetails";
			this.bnHolderDetails.Size = new System.Drawing.Size(121, 26);
			this.bnHolderDetails.TabIndex = 4;
			this.bnHolderDetails.TabStop = false;
			this.bnHolderDetails.Text = "Holder Details";
			this.bnHolderDetails.UseVisualStyleBackColor = true;
			this.bnHolderDetails.Click += new System.EventHandler(this.bnHolderDetails_Click);
			// 
			// bnHolderDB
			// 
			this.bnHolderDB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnHolderDB.Location = new System.Drawing.Point(373, 267);
			this.bnHolderDB.Name = "bnHolderDB";
			this.bnHolderDB.Size = new System.Drawing.Size(130, 26);
			this.bnHolderDB.TabIndex = 3;
			this.bnHolderDB.TabStop = false;
			this.bnHolderDB.Text = "Holder Search";
			this.bnHolderDB.UseVisualStyleBackColor = true;
			this.bnHolderDB.Click += new System.EventHandler(this.bnHolderDB_Click);
			// 
			// cbHolderManufacturer
			// 
			this.cbHolderManufacturer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbHolderManufacturer.FormattingEnabled = true;
			this.cbHolderManufacturer.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbHolderManufacturer.Location = new System.Drawing.Point(161, 268);
			this.cbHolderManufacturer.Name = "cbHolderManufacturer";
			this.cbHolderManufacturer.Size = new System.Drawing.Size(205, 24);
			this.cbHolderManufacturer.TabIndex = 203;
			this.cbHolderManufacturer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new System.Drawing.Point(43, 271);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(116, 19);
			this.label13.TabIndex = 53;
			this.label13.Text = "Holder Database";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbHolderName
			// 
			this.lbHolderName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbHolderName.Location = new System.Drawing.Point(46, 218);
			this.lbHolderName.Name = "lbHolderName";
			this.lbHolderName.Size = new System.Drawing.Size(110, 19);
			this.lbHolderName.TabIndex = 305;
			this.lbHolderName.Text = "Name";
			this.lbHolderName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbGageLength
			// 
			this.lbGageLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbGageLength.Location = new System.Drawing.Point(24, 421);
			this.lbGageLength.Name = "lbGageLength";
			this.lbGageLength.Size = new System.Drawing.Size(135, 19);
			this.lbGageLength.TabIndex = 401;
			this.lbGageLength.Text = "Total Gage Length";
			this.lbGageLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbGageUnits
			// 
			this.cbGageUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGageUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbGageUnits.FormattingEnabled = true;
			this.cbGageUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
			this.cbGageUnits.Location = new System.Drawing.Point(243, 418);
			this.cbGageUnits.Name = "cbGageUnits";
			this.cbGageUnits.Size = new System.Drawing.Size(71, 24);
			this.cbGageUnits.TabIndex = 351;
			this.cbGageUnits.TabStop = false;
			this.cbGageUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.Location = new System.Drawing.Point(6, 133);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(73, 19);
			this.label17.TabIndex = 404;
			this.label17.Text = "Machine";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.Location = new System.Drawing.Point(6, 218);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(60, 19);
			this.label18.TabIndex = 405;
			this.label18.Text = "Holder";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label20.Location = new System.Drawing.Point(6, 328);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(42, 19);
			this.label20.TabIndex = 406;
			this.label20.Text = "Tool";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label22.Location = new System.Drawing.Point(10, 353);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(146, 19);
			this.label22.TabIndex = 408;
			this.label22.Text = "Tool Model Number";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbToolModel
			// 
			this.cbToolModel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbToolModel.FormattingEnabled = true;
			this.cbToolModel.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbToolModel.Location = new System.Drawing.Point(159, 351);
			this.cbToolModel.Name = "cbToolModel";
			this.cbToolModel.Size = new System.Drawing.Size(466, 24);
			this.cbToolModel.TabIndex = 302;
			this.cbToolModel.DropDown += new System.EventHandler(this.cbTool_DropDown);
			this.cbToolModel.SelectionChangeCommitted += new System.EventHandler(this.cbTool_SelectionChangeCommitted);
			this.cbToolModel.DropDownClosed += new System.EventHandler(this.cbTool_DropDownClosed);
			this.cbToolModel.Leave += new System.EventHandler(this.cbTool_Leave);
			// 
			// cbHolderModel
			// 
			this.cbHolderModel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbHolderModel.FormattingEnabled = true;
			this.cbHolderModel.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbHolderModel.Location = new System.Drawing.Point(160, 242);
			this.cbHolderModel.Name = "cbHolderModel";
			this.cbHolderModel.Size = new System.Drawing.Size(466, 24);
			this.cbHolderModel.TabIndex = 202;
			this.cbHolderModel.DropDown += new System.EventHandler(this.cbHolder_DropDown);
			this.cbHolderModel.SelectionChangeCommitted += new System.EventHandler(this.cbHolder_SelectionChangeCommitted);
			this.cbHolderModel.DropDownClosed += new System.EventHandler(this.cbHolder_DropDownClosed);
			this.cbHolderModel.Leave += new System.EventHandler(this.cbHolder_Leave);
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label23.Location = new System.Drawing.Point(-5, 244);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(160, 19);
			this.label23.TabIndex = 410;
			this.label23.Text = "Holder Model Number";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbFilename
			// 
			this.tbFilename.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbFilename.Location = new System.Drawing.Point(114, 8);
			this.tbFilename.Name = "tbFilename";
			this.tbFilename.Size = new System.Drawing.Size(205, 22);
			this.tbFilename.TabIndex = 1;
			this.tbFilename.TabStop = false;
			this.tbFilename.Text = "tbFilename";
			this.tbFilename.Leave += new System.EventHandler(this.tbFilename_Leave);
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label24.Location = new System.Drawing.Point(3, 510);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(153, 19);
			this.label24.TabIndex = 411;
			this.label24.Text = "Material Database";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbMaterialManufacturer
			// 
			this.cbMaterialManufacturer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbMaterialManufacturer.FormattingEnabled = true;
			this.cbMaterialManufacturer.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbMaterialManufacturer.Location = new System.Drawing.Point(156, 508);
			this.cbMaterialManufacturer.Name = "cbMaterialManufacturer";
			this.cbMaterialManufacturer.Size = new System.Drawing.Size(205, 24);
			this.cbMaterialManufacturer.TabIndex = 452;
			this.cbMaterialManufacturer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// bnMaterialDB
			// 
			this.bnMaterialDB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnMaterialDB.Location = new System.Drawing.Point(369, 508);
			this.bnMaterialDB.Name = "bnMaterialDB";
			this.bnMaterialDB.Size = new System.Drawing.Size(130, 26);
			this.bnMaterialDB.TabIndex = 413;
			this.bnMaterialDB.TabStop = false;
			this.bnMaterialDB.Text = "Material Search";
			this.bnMaterialDB.UseVisualStyleBackColor = true;
			this.bnMaterialDB.Click += new System.EventHandler(this.bnMaterialDB_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(3, 455);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(68, 19);
			this.label3.TabIndex = 416;
			this.label3.Text = "Material";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbMaterialCustomer
			// 
			this.cbMaterialCustomer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbMaterialCustomer.FormattingEnabled = true;
			this.cbMaterialCustomer.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbMaterialCustomer.Location = new System.Drawing.Point(156, 452);
			this.cbMaterialCustomer.Name = "cbMaterialCustomer";
			this.cbMaterialCustomer.Size = new System.Drawing.Size(466, 24);
			this.cbMaterialCustomer.TabIndex = 450;
			this.cbMaterialCustomer.DropDown += new System.EventHandler(this.cbMaterialCustomer_DropDown);
			this.cbMaterialCustomer.SelectionChangeCommitted += new System.EventHandler(this.cbMatModel_SelectionChangeCommitted);
			this.cbMaterialCustomer.Leave += new System.EventHandler(this.tbCustomer_Leave);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(43, 455);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(110, 19);
			this.label7.TabIndex = 414;
			this.label7.Text = "Name";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.Location = new System.Drawing.Point(7, 482);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(146, 19);
			this.label16.TabIndex = 418;
			this.label16.Text = "Material Group";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbMatModel
			// 
			this.cbMatModel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbMatModel.FormattingEnabled = true;
			this.cbMatModel.Items.AddRange(new object[] {
            "(I don\'t know)"});
			this.cbMatModel.Location = new System.Drawing.Point(156, 480);
			this.cbMatModel.Name = "cbMatModel";
			this.cbMatModel.Size = new System.Drawing.Size(466, 24);
			this.cbMatModel.TabIndex = 451;
			this.cbMatModel.DropDown += new System.EventHandler(this.cbMatModel_DropDown);
			this.cbMatModel.SelectionChangeCommitted += new System.EventHandler(this.cbMatModel_SelectionChangeCommitted);
			this.cbMatModel.DropDownClosed += new System.EventHandler(this.cbMatModel_DropDownClosed);
			this.cbMatModel.Leave += new System.EventHandler(this.cbMatModel_Leave);
			// 
			// cbChiploadUnits
			// 
			this.cbChiploadUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbChiploadUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbChiploadUnits.FormattingEnabled = true;
			this.cbChiploadUnits.Items.AddRange(new object[] {
            "inches",
            "mm"});
			this.cbChiploadUnits.Location = new System.Drawing.Point(243, 423);
			this.cbChiploadUnits.Name = "cbChiploadUnits";
			this.cbChiploadUnits.Size = new System.Drawing.Size(71, 24);
			this.cbChiploadUnits.TabIndex = 421;
			this.cbChiploadUnits.TabStop = false;
			this.cbChiploadUnits.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
			// 
			// lbChipload
			// 
			this.lbChipload.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbChipload.Location = new System.Drawing.Point(24, 426);
			this.lbChipload.Name = "lbChipload";
			this.lbChipload.Size = new System.Drawing.Size(135, 19);
			this.lbChipload.TabIndex = 422;
			this.lbChipload.Text = "Feed per Tooth";
			this.lbChipload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbChipload
			// 
			this.tbChipload.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbChipload.Location = new System.Drawing.Point(160, 423);
			this.tbChipload.Name = "tbChipload";
			this.tbChipload.Size = new System.Drawing.Size(78, 22);
			this.tbChipload.TabIndex = 420;
			this.tbChipload.Text = "tbChipload";
			this.tbChipload.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbChipload.Leave += new System.EventHandler(this.tbChipload_Leave);
			// 
			// lbAdapters
			// 
			this.lbAdapters.AutoSize = true;
			this.lbAdapters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAdapters.Location = new System.Drawing.Point(6, 299);
			this.lbAdapters.Name = "lbAdapters";
			this.lbAdapters.Size = new System.Drawing.Size(107, 19);
			this.lbAdapters.TabIndex = 423;
			this.lbAdapters.Text = "Adapter(s): 0";
			this.lbAdapters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bnAdapters
			// 
			this.bnAdapters.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnAdapters.Location = new System.Drawing.Point(159, 295);
			this.bnAdapters.Name = "bnAdapters";
			this.bnAdapters.Size = new System.Drawing.Size(130, 26);
			this.bnAdapters.TabIndex = 424;
			this.bnAdapters.TabStop = false;
			this.bnAdapters.Text = "Edit Adapters";
			this.bnAdapters.UseVisualStyleBackColor = true;
			this.bnAdapters.Click += new System.EventHandler(this.bnAdapters_Click);
			// 
			// DlgMillSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.bnAdapters);
			this.Controls.Add(this.lbAdapters);
			this.Controls.Add(this.cbChiploadUnits);
			this.Controls.Add(this.lbChipload);
			this.Controls.Add(this.tbChipload);
			this.Controls.Add(bnMaterialDetails);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.cbMatModel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cbMaterialCustomer);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.bnMaterialDB);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.cbMaterialManufacturer);
			this.Controls.Add(this.cbHolderModel);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.cbToolModel);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.bnMachineDB);
			this.Controls.Add(this.cbToolCustomer);
			this.Controls.Add(this.cbMachSerial);
			this.Controls.Add(this.bnToolDetails);
			this.Controls.Add(this.bnMachineDetails);
			this.Controls.Add(this.cbHolderCustomer);
			this.Controls.Add(this.lbSerial);
			this.Controls.Add(this.cbMachCust);
			this.Controls.Add(this.cbMachineManufacturer);
			this.Controls.Add(this.bnHolderDetails);
			this.Controls.Add(this.cbMachine);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.lbToolName);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.bnHolderDB);
			this.Controls.Add(this.lbCustomer);
			this.Controls.Add(this.bnToolDB);
			this.Controls.Add(this.cbHolderManufacturer);
			this.Controls.Add(this.cbToolManufacturer);
			this.Controls.Add(this.cbGageUnits);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.lbGageLength);
			this.Controls.Add(this.cbToolPocket);
			this.Controls.Add(this.lbHolderName);
			this.Controls.Add(this.tbDescription);
			this.Controls.Add(this.lbPocketNo);
			this.Controls.Add(this.tbGageLength);
			this.Controls.Add(this.cbMachineType);
			this.Controls.Add(this.cbSAP);
			this.Controls.Add(this.cbCustomer);
			this.Controls.Add(this.cbEMail);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.tbDate);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.tbFilename);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label10);
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "DlgMillSetup";
			this.Size = new System.Drawing.Size(635, 535);
			this.Load += new System.EventHandler(this.DlgMillSetup_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
