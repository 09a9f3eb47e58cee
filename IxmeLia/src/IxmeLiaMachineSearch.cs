/*
 * Lets the user filter a machine database with search values typed into the embedded MachinePanel,
 * browse the matching entries, pick one by double-clicking, and add, update or delete entries. On
 * load it opens the database file named from Prefs and Manufacturer, keeps a copy of the caller's
 * Machine in OldMachine, clears Machine into a blank search, and points the panel's change
 * callback at SimpleParamChanged. After that, each edit recounts the matches, refills the list and
 * resets the buttons, through WriteToMachineParams or SimpleParamChanged. Machine is both the
 * search criteria and, after a double-click, the chosen entry, while PreviewMachine holds the
 * entry being browsed. Machine must be set before the form loads, and Manufacturer must be set
 * whenever Prefs is.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace IxmeLia
{
    public class IxmeLiaMachineSearch : System.Windows.Forms.Form
    {
        public int DC;
        /// <summary>
        /// Read by bnOK_Click. Only the list's double-click handler sets it, and nothing here
        /// resets it.
        /// </summary>
        public bool MadeSelection;
        //This value tells what file to open, based on the manufacturer.  Normally the value is set to "(I don't know)".
        public string Manufacturer;
        public string FullFilename;
        /// <summary>
        /// Holds the search criteria, and after a double-click it holds the chosen stored entry's
        /// values. ClearForSearch wipes it on load, on Clear and after a delete.
        /// </summary>
        public MachineParams Machine;
        public ToolParams Tool;
        /// <summary>
        /// Holds the list entry being browsed, so that previewing never overwrites Machine.
        /// </summary>
        public MachineParams PreviewMachine;
        /// <summary>
        /// Used only to pick which list row to highlight when the form first loads.
        /// </summary>
        public MachineParams OldMachine;
        /// <summary>
        /// Created and loaded in LoadDBIfNeeded when the caller leaves it null. Otherwise it is
        /// reloaded whenever the manufacturer maps to another file.
        /// </summary>
        public MachineDatabase XmlMachineDB;
        /// <summary>
        /// Gives the folder for database files. When it is null, CreateDBName keeps the loaded
        /// file's name and the manufacturer list holds only the default entry.
        /// </summary>
        public DravevexPreferenceParams Prefs;
        private Button bnOK;
        public Button bnDelete;
        private Button bnAdd;
        private Button button1;
        private ToolTip tTip;
        private TextBox tbFilename;
        private Label label11;
        private Label label12;
        private ListBox cbMachine;
        private Label lbMatches;
        private Button bnClear;
        public ComboBox cbManufacturer;
        public CheckBox ckShowAll;
        private IxmeLiaMachinePanel MachinePanel;
        private IContainer components;
        /// <summary>
        /// Passed to the panel on load and to the torque editor.
        /// </summary>
        public int MetricUnits = 1;
        public bool FullEdit = true;

        public IxmeLiaMachineSearch()
        {
            Tool = new ToolParams();
            // This default cutting diameter goes on the fresh Tool, which the panel receives on
            // load.
            Tool.CutDiameter = 0.0254;
            InitializeComponent();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            bnOK = new Button();
            bnDelete = new Button();
            bnAdd = new Button();
            button1 = new Button();
            tTip = new ToolTip(components);
            tbFilename = new TextBox();
            label11 = new Label();
            label12 = new Label();
            cbMachine = new ListBox();
            lbMatches = new Label();
            bnClear = new Button();
            cbManufacturer = new ComboBox();
            ckShowAll = new CheckBox();
            MachinePanel = new IxmeLiaMachinePanel();
            SuspendLayout();
            // 
            // bnOK
            // 
            bnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bnOK.Location = new Point(205, 661);
            bnOK.Name = "bnOK";
            bnOK.Size = new Size(88, 28);
            bnOK.TabIndex = 5;
            bnOK.Text = "OK";
            bnOK.Click += new EventHandler(bnOK_Click);
            // 
            // bnDelete
            // 
            bnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bnDelete.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            bnDelete.Location = new Point(537, 628);
            bnDelete.Name = "bnDelete";
            bnDelete.Size = new Size(88, 24);
            bnDelete.TabIndex = 3;
            bnDelete.Text = "Delete";
            bnDelete.Click += new EventHandler(bnDelete_Click);
            // 
            // bnAdd
            // 
            bnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bnAdd.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            bnAdd.Location = new Point(441, 628);
            bnAdd.Name = "bnAdd";
            bnAdd.Size = new Size(88, 24);
            bnAdd.TabIndex = 2;
            bnAdd.Text = "Add";
            bnAdd.Click += new EventHandler(bnAdd_Click);
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button1.DialogResult = DialogResult.Cancel;
            button1.Location = new Point(317, 661);
            button1.Name = "button1";
            button1.Size = new Size(88, 28);
            button1.TabIndex = 6;
            button1.Text = "Cancel";
            // 
            // tbFilename
            // 
            tbFilename.BorderStyle = BorderStyle.None;
            tbFilename.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbFilename.Location = new Point(8, 301);
            tbFilename.Name = "tbFilename";
            tbFilename.ReadOnly = true;
            tbFilename.ScrollBars = ScrollBars.Horizontal;
            tbFilename.Size = new Size(612, 15);
            tbFilename.TabIndex = 88;
            tbFilename.Text = "Filename:";
            tbFilename.Visible = false;
            // 
            // label11
            // 
            label11.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label11.Location = new Point(6, 244);
            label11.Name = "label11";
            label11.Size = new Size(156, 24);
            label11.TabIndex = 132;
            label11.Text = "Machine Database:";
            label11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            label12.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label12.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label12.Location = new Point(7, 276);
            label12.Name = "label12";
            label12.Size = new Size(616, 19);
            label12.TabIndex = 130;
            label12.Text = "Search Parameters";
            label12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cbMachine
            // 
            cbMachine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbMachine.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbMachine.FormattingEnabled = true;
            cbMachine.ItemHeight = 16;
            cbMachine.Location = new Point(12, 28);
            cbMachine.Name = "cbMachine";
            cbMachine.Size = new Size(614, 212);
            cbMachine.TabIndex = 0;
            cbMachine.SelectedIndexChanged += new EventHandler(cbMachine_SelectedIndexChanged);
            cbMachine.Leave += new EventHandler(cbMachine_Leave);
            cbMachine.MouseDoubleClick += new MouseEventHandler(cbMachine_MouseDoubleClick);
            // 
            // lbMatches
            // 
            lbMatches.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbMatches.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbMatches.Location = new Point(12, 4);
            lbMatches.Name = "lbMatches";
            lbMatches.Size = new Size(614, 19);
            lbMatches.TabIndex = 133;
            lbMatches.Text = "XXX Machines Match This Search";
            lbMatches.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bnClear
            // 
            bnClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bnClear.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            bnClear.Location = new Point(7, 628);
            bnClear.Name = "bnClear";
            bnClear.Size = new Size(220, 24);
            bnClear.TabIndex = 135;
            bnClear.Text = "Clear All Search Parameters";
            bnClear.Click += new EventHandler(bnClear_Click);
            // 
            // cbManufacturer
            // 
            cbManufacturer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbManufacturer.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbManufacturer.Location = new Point(159, 245);
            cbManufacturer.Name = "cbManufacturer";
            cbManufacturer.Size = new Size(464, 24);
            cbManufacturer.TabIndex = 111;
            cbManufacturer.SelectionChangeCommitted += new EventHandler(cbManufacturer_SelectionChangeCommitted);
            cbManufacturer.Leave += new EventHandler(cbManufacturer_Leave);
            // 
            // ckShowAll
            // 
            ckShowAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ckShowAll.AutoSize = true;
            ckShowAll.Location = new Point(7, 661);
            ckShowAll.Name = "ckShowAll";
            ckShowAll.Size = new Size(97, 17);
            ckShowAll.TabIndex = 136;
            ckShowAll.Text = "Show All Fields";
            ckShowAll.UseVisualStyleBackColor = true;
            ckShowAll.Click += new EventHandler(ckShowAll_Click);
            // 
            // MachinePanel
            // 
            MachinePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            MachinePanel.BorderStyle = BorderStyle.Fixed3D;
            MachinePanel.Location = new Point(7, 298);
            MachinePanel.Name = "MachinePanel";
            MachinePanel.Size = new Size(616, 324);
            MachinePanel.TabIndex = 137;
            // 
            // IxmeLiaMachineSearch
            // 
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(636, 701);
            Controls.Add(MachinePanel);
            Controls.Add(ckShowAll);
            Controls.Add(cbManufacturer);
            Controls.Add(bnClear);
            Controls.Add(cbMachine);
            Controls.Add(lbMatches);
            Controls.Add(label11);
            Controls.Add(label12);
            Controls.Add(tbFilename);
            Controls.Add(button1);
            Controls.Add(bnOK);
            Controls.Add(bnDelete);
            Controls.Add(bnAdd);
            Name = "IxmeLiaMachineSearch";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "IxmeLia Machine Search";
            Load += new EventHandler(IxmeLiaMachines_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private void IxmeLiaMachines_Load(object sender, EventArgs e)
        {
            // This must run first, because CreateDBName, WriteToManufacturer and every match count
            // read XmlMachineDB.
            LoadDBIfNeeded();
            WriteToManufacturer();
            PreviewMachine = new MachineParams();
            OldMachine = new MachineParams();
            // The original machine is copied before ClearForSearch wipes it, so the list can still
            // highlight it. Machine must be set by the caller before the form loads.
            OldMachine.Copy(Machine);
            // After this, Machine serves only as the search criteria. The caller's values survive
            // in OldMachine.
            Machine.ClearForSearch();
            // The panel's mode flags are set before it receives Machine and is filled by
            // WriteToMachineParams(1, 1).
            MachinePanel.MetricUnits = MetricUnits;
            MachinePanel.Search = 1;
            MachinePanel.ShowAll = 0;
            MachinePanel.DC = DC;
            MachinePanel.SearchDisplay = true;
            MachinePanel.Machine = Machine;
            MachinePanel.Tool = Tool;
            // Each simple edit in the panel calls back into SimpleParamChanged, which refilters
            // the list.
            MachinePanel.SimpleChange = new MachineParamChanged(SimpleParamChanged);
            WriteToMachineParams(1, 1);
            // Passing true selects the row equal to OldMachine, which also previews that row in
            // the panel.
            WriteToMachineCombo(true);
        }

        private void WriteToMachineCombo()
        {
            // Refills the list without selecting a row, so later refreshes do not jump back to
            // OldMachine.
            WriteToMachineCombo(false);
        }

        private void WriteToMachineCombo(bool Highlight)
        {
            // BeginUpdate and EndUpdate hold off repainting while the list is rebuilt from empty.
            cbMachine.BeginUpdate();
            // This counts only matching entries, so it tracks the row position in the list rather
            // than the database index.
            int listIndex = 0;
            cbMachine.Items.Clear();
            if (XmlMachineDB.DB != null)
            {
                for (int i = 0; i < XmlMachineDB.DB.Length; i++)
                {
                    if (Machine.CompareSearch(XmlMachineDB.DB[i]) == 3)
                    {
                        cbMachine.Items.Add(XmlMachineDB.DB[i].LongName());
                        // Setting SelectedIndex raises SelectedIndexChanged, which previews the
                        // entry. If several entries match OldMachine, the last one stays selected.
                        if (Highlight && OldMachine.Compare(XmlMachineDB.DB[i]) == 3)
                        {
                            cbMachine.SelectedIndex = listIndex;
                        }
                        listIndex++;
                    }
                }
            }
            cbMachine.EndUpdate();
        }

        private void bnAdd_Click(object sender, EventArgs e)
        {
            int index;
            int match = XmlMachineDB.Compare(Machine, out index);
            if (match == 1)
            {
                // Update path: the stored entry takes the current values in place and the file is
                // rewritten. Unlike the same-name overwrite below, this path does not sort.
                XmlMachineDB.DB[index].Copy(Machine);
                XmlMachineDB.Save(false);
                WriteToMachineCombo();
            }
            if (match == 2)
            {
                DlgMachineSameName sameNameDlg = new DlgMachineSameName();
                sameNameDlg.NewName = Machine.Model;
                sameNameDlg.OldName = XmlMachineDB.DB[index].Model;
                sameNameDlg.ShowDialog();
                // Any Result other than 1, 2 or 3 leaves match at 2. Nothing is stored, and only
                // the refreshes at the end run.
                switch (sameNameDlg.Result)
                {
                    case 1:
                        // Setting match to 0 makes the following "if (match == 0)" block add the
                        // machine as a new entry. That only works because these checks are
                        // separate ifs, not else-ifs.
                        match = 0;
                        break;
                    case 2:
                        XmlMachineDB.DB[index].Copy(Machine);
                        XmlMachineDB.Sort();
                        WriteToMachineCombo();
                        XmlMachineDB.Save(false);
                        break;
                    case 3:
                        // Copies the stored entry over the current settings, which discards the
                        // user's edits.
                        Machine.Copy(XmlMachineDB.DB[index]);
                        break;
                }
            }
            if (match == 3)
            {
                MessageBox.Show("Unable to add/update this machine in the database.", "Machine is already in database.", MessageBoxButtons.OK);
            }
            if (match == 0)
            {
                XmlMachineDB.Add(Machine);
                XmlMachineDB.Sort();
                // When the database file name is "Error", the new entry is saved only if the user
                // agrees to create a new file. If they decline, the entry stays only in memory.
                if (XmlMachineDB.FileName == "Error")
                {
                    // CreateDBName builds the name from Prefs and Manufacturer. When Prefs is null
                    // it returns the current FileName.
                    string dbName = CreateDBName();
                    if (MessageBox.Show(dbName, "Do you want to create a new database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        XmlMachineDB.FileName = dbName;
                        XmlMachineDB.Save(false);
                    }
                }
                else
                {
                    XmlMachineDB.Save(false);
                }
                WriteToMachineCombo();
            }
            // These refreshes run whichever path was taken, including the refusal for an exact
            // match.
            WriteToManufacturer();
            WriteToMachineParams(0);
        }

        private void bnDelete_Click(object sender, EventArgs e)
        {
            // Fewer than two entries refuses deletion, so this dialog never empties the database.
            if (XmlMachineDB.DB == null || XmlMachineDB.DB.Length < 2)
            {
                MessageBox.Show("You must have at least one entry in the database.", "Unable to Delete");
                return;
            }
            int index;
            // Only an exact match (3) with an index inside the array is deleted.
            if (MessageBox.Show("DELETE MACHINE: " + Machine.Model, "Are you sure that you want to delete this machine from the Machine Database?", MessageBoxButtons.YesNo) == DialogResult.Yes
                && XmlMachineDB.Compare(Machine, out index) == 3
                && index >= 0
                && XmlMachineDB.DB != null
                && XmlMachineDB.DB.Length > index)
            {
                // After a delete, Machine is reset by ClearForSearch, and the panel, count, list
                // and buttons are redrawn from it.
                XmlMachineDB.Delete(index);
                XmlMachineDB.Sort();
                XmlMachineDB.Save(false);
                Machine.ClearForSearch();
                WriteToMachineParams(0);
            }
        }

        /// <summary>
        /// Does the same work as WriteToMachineParams but skips MachinePanel.Set, so the panel that
        /// raised the change is not refilled from Machine.
        /// </summary>
        public void SimpleParamChanged()
        {
            // The list is only refiltered while the panel shows the search machine, not a
            // previewed entry.
            if (MachinePanel.Machine == Machine)
            {
                int matches = XmlMachineDB.CompareSearch(Machine);
                try
                {
                    // DB.Length throws when DB is null, and that case is shown as "Invalid
                    // Database".
                    lbMatches.Text = matches.ToString() + " of " + XmlMachineDB.DB.Length.ToString() + " Machines Match Your Search";
                    lbMatches.ForeColor = Color.Black;
                }
                catch
                {
                    lbMatches.Text = "Invalid Database";
                    lbMatches.ForeColor = Color.Red;
                }
                WriteToMachineCombo();
                UpdateMachineButtons();
            }
        }

        private void WriteToMachineParams(int UpdateUnits)
        {
            WriteToMachineParams(UpdateUnits, 0);
        }

        private void WriteToMachineParams(int UpdateUnits, int UpdateLists)
        {
            // UpdateUnits and UpdateLists go straight to MachinePanel.Set. The one-argument
            // overload passes 0 for lists.
            MachinePanel.Set(UpdateUnits, UpdateLists);
            // The count is taken after the panel is set, and the list and buttons that follow are
            // rebuilt from the same Machine.
            int matches = XmlMachineDB.CompareSearch(Machine);
            try
            {
                lbMatches.Text = matches.ToString() + " of " + XmlMachineDB.DB.Length.ToString() + " Machines Match Your Search";
                lbMatches.ForeColor = Color.Black;
            }
            catch
            {
                lbMatches.Text = "Invalid Database";
                lbMatches.ForeColor = Color.Red;
            }
            WriteToMachineCombo();
            UpdateMachineButtons();
        }

        public void UpdateMachineButtons()
        {
            int index;
            // Match codes: 0 or 2 means the machine is not stored, so the button reads Add and
            // Delete is off. 1 means it is stored with different values, so the button reads
            // Update. 3 is an exact match, so Update is disabled and only Delete stays on.
            int match = XmlMachineDB.Compare(Machine, out index);
            if (match == 0 || match == 2)
            {
                bnAdd.Text = "Add";
                bnDelete.Enabled = false;
            }
            else
            {
                bnAdd.Text = "Update";
                bnDelete.Enabled = true;
            }
            if (match == 3)
            {
                bnAdd.Enabled = false;
                // Returning here skips the re-enable below, so bnAdd stays disabled until a later
                // call gets a different match code.
                return;
            }
            bnAdd.Enabled = true;
        }

        private void ChangeDB()
        {
            // found is -1 when no model name matches and holds the first index with the same
            // model. It becomes -2 when any entry is equal, and once -2 it stays -2.
            int found = -1;
            if (XmlMachineDB.DB != null)
            {
                for (int i = 0; i < XmlMachineDB.DB.Length; i++)
                {
                    if (XmlMachineDB.DB[i].Model == Machine.Model && found == -1)
                    {
                        found = i;
                    }
                    if (XmlMachineDB.DB[i].Equals(Machine))
                    {
                        found = -2;
                    }
                }
            }
            // The add and update prompts appear only when FullEdit is false.
            if (!FullEdit)
            {
                if (found == -1 && MessageBox.Show("This machine is not in the Machine Database.  If you do not add the machine to the database, then the current settings will be lost.", "Do want to add " + Machine.Model + " to the Machine Database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // This runs only for -1, meaning no stored entry has the same model.
                    XmlMachineDB.Add(Machine);
                    XmlMachineDB.Save(false);
                    WriteToMachineCombo();
                }
                if (found >= 0 && MessageBox.Show("The machine properties do not exactly match the database.  If you do not update the database, then the current settings will be lost.", "Do you want to update " + Machine.Model + " in the Machine Database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // found >= 0 means an entry with the same model exists but none is equal, so
                    // the first such entry is overwritten in place.
                    XmlMachineDB.DB[found].Copy(Machine);
                    XmlMachineDB.Save(false);
                    WriteToMachineCombo();
                }
            }
        }

        private void bnEditTorque_Click(object sender, EventArgs e)
        {
            // Both torque arrays are padded to exactly 10 entries, zero-filled, before the editor
            // opens. The trimming below indexes all 10 positions.
            double[] values = new double[10];
            for (int i = 0; i < 10; i++)
            {
                if (Machine.TorqueSpeed != null && Machine.TorqueSpeed.Length > i)
                {
                    values[i] = Machine.TorqueSpeed[i];
                }
                else
                {
                    values[i] = 0d;
                }
            }
            // The speeds go from int to double and back, which is exact, so padding never changes
            // a stored value.
            Machine.TorqueSpeed = new int[10];
            for (int i = 0; i < 10; i++)
            {
                Machine.TorqueSpeed[i] = (int)values[i];
            }
            for (int i = 0; i < 10; i++)
            {
                if (Machine.TorqueValue != null && Machine.TorqueValue.Length > i)
                {
                    values[i] = Machine.TorqueValue[i];
                }
                else
                {
                    values[i] = 0d;
                }
            }
            Machine.TorqueValue = new double[10];
            for (int i = 0; i < 10; i++)
            {
                Machine.TorqueValue[i] = values[i];
            }

            IxmeLiaMachines2 torqueDlg = new IxmeLiaMachines2();
            torqueDlg.MetricUnits = MetricUnits;
            // The editor works on a copy, so Cancel leaves Machine unchanged.
            torqueDlg.Machine = new MachineParams();
            torqueDlg.Machine.Copy(Machine);
            if (torqueDlg.ShowDialog() == DialogResult.OK)
            {
                // On OK the whole edited copy replaces Machine, not just the torque arrays.
                Machine.Copy(torqueDlg.Machine);
            }
            torqueDlg.Dispose();

            int count = 10;
            // Trailing zero speeds are trimmed, but the loop stops before index 0, so count is
            // never below 1. For example, speeds {500, 1000, 0, …, 0} give count 2.
            for (int i = 9; i > 0; i--)
            {
                if (Machine.TorqueSpeed[i] == 0)
                {
                    count--;
                }
                else
                {
                    break;
                }
            }
            // With no trailing zero speed, count stays 10 and both arrays keep length 10.
            if (count < 10)
            {
                // values is reused as scratch space, first for the speeds and then for the torque
                // values, before each array is rebuilt at the shorter length.
                for (int i = 0; i < 10; i++)
                {
                    values[i] = Machine.TorqueSpeed[i];
                }
                Machine.TorqueSpeed = new int[count];
                for (int i = 0; i < count; i++)
                {
                    Machine.TorqueSpeed[i] = (int)values[i];
                }
                for (int i = 0; i < 10; i++)
                {
                    values[i] = Machine.TorqueValue[i];
                }
                // TorqueValue is cut to the same count so the speed and value arrays stay
                // parallel.
                Machine.TorqueValue = new double[count];
                for (int i = 0; i < count; i++)
                {
                    Machine.TorqueValue[i] = values[i];
                }
            }
            // Redraws the panel and match count so the trimmed arrays show.
            WriteToMachineParams(0);
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            // MadeSelection is set only by double-clicking a list entry. Without it, OK closes
            // with Cancel.
            if (MadeSelection)
            {
                int index;
                int match = XmlMachineDB.Compare(Machine, out index);
                // An empty model or an exact match (3) skips the prompt.
                if (match != 3 && Machine.Model.CompareTo("") != 0)
                {
                    string question = "";
                    // Codes 0 and 2 ask whether to add and code 1 asks whether to update. Any
                    // other code leaves the question empty, though the prompt still shows.
                    if (match == 0 || match == 2)
                    {
                        question = "This machine is not in the database.  Do you want to ADD it now?";
                    }
                    if (match == 1)
                    {
                        question = "This machine is in the database, but some parameters are different.  Do you want to UPDATE it now?";
                    }
                    if (MessageBox.Show(question, "Database Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // After adding or updating, return leaves the dialog open, so the user has
                        // to press OK again to close it.
                        bnAdd_Click(null, null);
                        return;
                    }
                }
                // Runs only on the accepting path, just before OK is set.
                Machine.ClearNegativeValues();
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            // Close runs on both branches. The early return after adding is the only path that
            // keeps the form open.
            Close();
        }

        private void cbManufacturer_Leave(object sender, EventArgs e)
        {
            // Leave reads the typed text, while the handler below reads the picked item. Either
            // way the new name may switch the database file before the panel is redrawn.
            Manufacturer = cbManufacturer.Text;
            LoadDBIfNeeded();
            WriteToMachineParams(0);
        }

        private void cbManufacturer_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Manufacturer = (string)cbManufacturer.SelectedItem;
            LoadDBIfNeeded();
            WriteToMachineParams(0);
        }

        private void bnClear_Click(object sender, EventArgs e)
        {
            Machine.ClearForSearch();
            // Also points the panel back at Machine in case a previewed entry was showing.
            MachinePanel.Machine = Machine;
            WriteToMachineParams(0);
        }

        private void LoadDBIfNeeded()
        {
            string dbName = CreateDBName();
            // The database is reloaded whenever the manufacturer maps to a different file name
            // than the one currently loaded.
            if (XmlMachineDB == null)
            {
                XmlMachineDB = new MachineDatabase();
                XmlMachineDB.Load(dbName);
            }
            if (XmlMachineDB.FileName != dbName)
            {
                XmlMachineDB.Load(dbName);
            }
            // The manufacturer list is rebuilt on every call, even when no file was loaded.
            WriteToManufacturer();
        }

        public string CreateDBName()
        {
            // Callers that only hand in the database (the pickers) keep its file.
            if (Prefs == null) return XmlMachineDB.FileName;
            string dbName = Prefs.MachineFilename + "\\IxmeLiaMachineDB";
            if (Manufacturer.Length > 1 && !Manufacturer.Contains("I don't know"))
            {
                dbName = dbName + "_" + Manufacturer;
            }
            dbName += ".xml";
            return dbName;
        }

        private void cbMachine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list shows only the entries whose CompareSearch is 3, in database order.
            // IndexFromSearch has to map a list position back to a database index, so both must
            // apply the same filter.
            int index = XmlMachineDB.IndexFromSearch(Machine, cbMachine.SelectedIndex);
            // When the mapped index falls outside the database, nothing happens and the panel
            // keeps what it showed.
            if (index >= 0 && index < XmlMachineDB.DB.Length)
            {
                // The preview is copied into PreviewMachine so that the search criteria held in
                // Machine stay untouched while the user browses.
                PreviewMachine.Copy(XmlMachineDB.DB[index]);
                MachinePanel.Machine = PreviewMachine;
                // Set(1, 1) redraws both units and lists for the previewed entry.
                MachinePanel.Set(1, 1);
            }
        }

        private void cbMachine_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = XmlMachineDB.IndexFromSearch(Machine, cbMachine.SelectedIndex);
            if (index >= 0 && index < XmlMachineDB.DB.Length)
            {
                MadeSelection = true;
                // Double-clicking overwrites the current machine with the stored entry.
                Machine.Copy(XmlMachineDB.DB[index]);
                MachinePanel.Machine = Machine;
            }
            // The panel and list are refreshed even when the index was out of range.
            WriteToMachineParams(0, 1);
        }

        private void cbMachine_Leave(object sender, EventArgs e)
        {
            // Switches the panel back from a previewed entry to the search machine.
            MachinePanel.Machine = Machine;
            // Set with both flags, as on load, so units and lists match the search machine again.
            WriteToMachineParams(1, 1);
        }

        private void WriteToManufacturer()
        {
            tbFilename.Text = "Filename: " + XmlMachineDB.FileName;
            string[] files = null;
            try
            {
                // A null Prefs or an unreadable folder throws here. The throw is caught, and the
                // list then holds only the default entry.
                files = Directory.GetFiles(Prefs.MachineFilename, "*.xml", SearchOption.TopDirectoryOnly);
            }
            catch
            {
                files = null;
            }
            cbManufacturer.Items.Clear();
            // The default entry always comes first. CreateDBName maps any name containing it to
            // the file without a suffix.
            cbManufacturer.Items.Add("(I don't know)");
            if (files != null)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    string name = Path.GetFileName(files[i]);
                    if (name.StartsWith("IxmeLiaMachineDB_") && name.EndsWith(".xml"))
                    {
                        // Strips the "IxmeLiaMachineDB_" prefix and the four characters of ".xml".
                        // For example, "IxmeLiaMachineDB_X.xml" gives "X". A file named exactly
                        // "IxmeLiaMachineDB_.xml" yields length 0 and is skipped.
                        name = name.Substring("IxmeLiaMachineDB_".Length, name.Length - "IxmeLiaMachineDB_".Length - 4);
                        if (name.Length > 0)
                        {
                            cbManufacturer.Items.Add(name);
                        }
                    }
                }
            }
            // The text is restored after Items.Clear, because clearing can change what the combo
            // box displays.
            cbManufacturer.Text = Manufacturer;
        }

        private void ckShowAll_Click(object sender, EventArgs e)
        {
            if (ckShowAll.Checked)
            {
                // ShowAll is an int flag on the panel, set to 1 or 0 to follow the check box. The
                // redraw below applies it.
                MachinePanel.ShowAll = 1;
            }
            else
            {
                MachinePanel.ShowAll = 0;
            }
            WriteToMachineParams(0);
        }
    }
}
