/*
 * A WinForms user control lets the user pick a holder from a HolderDatabase, with the list
 * narrowed by a manufacturer prefix typed or chosen in a second combo box. It keeps a shared
 * HolderParams object in step with that choice. Configure must run first: it stores the holder,
 * database and make, builds the filtered list with its IndexHolder map, then Set shows the current
 * holder. Leaving or committing the holder box looks the name up, loads the stored entry into
 * Holder, redraws and raises HolderUpdate. Before an unstored holder is replaced, the user is
 * offered an add, which can pass through rename, same-name and editor dialogs.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;


namespace IxmeLia {
    public class IxmeLiaHolderUC : UserControl {



        /// <summary>
        /// DC and MetricUnits are only handed on to the search dialog; nothing else in the control
        /// reads them.
        /// </summary>
        public int DC;
        public int MetricUnits = 1;
        /// <summary>
        /// The caller's object is changed in place through Copy, Clear and Name, never replaced, so
        /// the caller sees every change without being handed a new reference.
        /// </summary>
        public HolderParams Holder;
        public HolderDatabase HolderDB;
        public string Make = "";
        /// <summary>
        /// Null until the first rebuild, and left null when HolderDB.DB is null. Its length matches
        /// the database as of the last rebuild, so any sort or resize of the database needs
        /// HolderComboBoxUpdate before SetHolderButtons indexes it.
        /// </summary>
        public int[] IndexHolder;

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label3;
        public ComboBox cbHolderMake;
        public Button bnHolderDB;
        public Button bnHolderDetails;
        public ComboBox cbHolder;

        /// <summary>
        /// Raised with null arguments; handlers read the new values from Holder itself.
        /// </summary>
        public event EventHandler HolderUpdate;



        public IxmeLiaHolderUC() {
            InitializeComponent();
        }



        /// <summary>
        /// The list must be built before Set, because SetHolderButtons reads IndexHolder.
        /// </summary>
        public void Configure(HolderParams H, HolderDatabase DB, string make) {
            Holder = H;
            HolderDB = DB;
            Make = make;
            HolderComboBoxUpdate();
            Set();
        }


        /// <summary>
        /// Does not rebuild the list, so after Make or the database changes from outside, Configure
        /// is the call that refilters.
        /// </summary>
        public void Redraw() {
            Set();
        }

        /// <summary>
        /// Reads only the make box; the holder box text is read by its own Leave and commit
        /// handlers.
        /// </summary>
        public void Get() {
            Make = cbHolderMake.Text;
        }


        public void Set() {
            cbHolderMake.Text = Make;
            SetHolderButtons();
        }


        public void SetHolderButtons() {
            int index;
            // A result of 3 means the holder matches a stored entry at index. If that entry is
            // hidden by the make filter, the name is shown as free text instead.
            if (HolderDB.Compare(Holder, out index) == 3) {
                if (IndexHolder[index] >= 0) cbHolder.SelectedIndex = IndexHolder[index];
                else {
                    cbHolder.SelectedIndex = -1;
                    cbHolder.Text = Holder.Name;
                }
            } else {
                cbHolder.SelectedIndex = -1;
                cbHolder.Text = Holder.Name;
            }
            // Every Set hides this button, so the full-edit dialog is reached through the add
            // flow.
            bnHolderDB.Visible = false;
        }




        private void cbHolder_Leave(object sender, EventArgs e) {
            int i, index;
            string text = cbHolder.Text;
            // Leaving with unchanged text returns early, so tabbing through the box raises no
            // HolderUpdate.
            if (text.CompareTo(Holder.Name) == 0) return;
            // Before the holder is replaced, an unstored one is offered for saving. On Yes the
            // typed change is dropped.
            if (HolderDB.Compare(Holder, out index) != 3 && Holder.Name != "" && MessageBox.Show("Do you want to ADD <" + Holder.Name + "> to the Holder Database?", "The current Holder is not stored in the Holder Database.", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                bnHolderAdd_Click(null, null);
                return;
            }
            // Compare wrote into index, so it is reset before the name search reuses it.
            index = -1;
            if (HolderDB.DB != null) {
                for (i = 0; i < HolderDB.DB.Length; i++) {
                    if (text.CompareTo(HolderDB.DB[i].Name) == 0) {
                        index = i;
                        // Stops at the first holder with this name.
                        i = HolderDB.DB.Length;
                    }
                }
            }
            // Copy loads the stored values into the shared object, so the caller's reference stays
            // valid.
            if (index >= 0) Holder.Copy(HolderDB.DB[index]);
            else {
                // A name that is not stored becomes a blank holder carrying only that name.
                Holder.Clear();
                Holder.Name = text;
            }
            Set();
            if (HolderUpdate != null) HolderUpdate.Invoke(this, null);
        }





        private void cbHolder_SelectionChangeCommitted(object sender, EventArgs e) {
            int i, index;
            // This is a position in the filtered list, not a database index.
            int current = cbHolder.SelectedIndex;
            // The save offer only comes when an actual list entry was picked.
            if (current >= 0 && HolderDB.Compare(Holder, out index) != 3 && Holder.Name != "" && MessageBox.Show("Do you want to ADD <" + Holder.Name + "> to the Holder Database?", "The current Holder is not stored in the Holder Database.", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                bnHolderAdd_Click(null, null);
                return;
            }
            if (HolderDB.DB != null) {
                index = -1;
                // Reverse lookup from list position back to database index.
                for (i = 0; i < IndexHolder.Length; i++) {
                    // Every non-negative list position appears at most once in IndexHolder, so a
                    // picked entry maps to a single database index.
                    if (IndexHolder[i] == current) index = i;
                }
                if (index >= 0 && index < HolderDB.DB.Length)
                    Holder.Copy(HolderDB.DB[index]);
            }
            Set();
            if (HolderUpdate != null) HolderUpdate.Invoke(this, null);
        }





        /// <summary>
        /// Changing the make only refilters the list; Holder and the host are untouched.
        /// </summary>
        private void cbHolderMake_SelectionChangeCommitted(object sender, EventArgs e) {
            Get();
            HolderComboBoxUpdate();
            SetHolderButtons();
        }



        /// <summary>
        /// Does the same as the commit handler, so a make typed by hand also refilters the list.
        /// </summary>
        private void cbHolderMake_Leave(object sender, EventArgs e) {
            Get();
            HolderComboBoxUpdate();
            SetHolderButtons();
        }



        /// <summary>
        /// One handler serves both buttons, with sender choosing the dialog. bnHolderAdd_Click
        /// passes bnHolderDB as sender to open the full editor even while that button is hidden.
        /// </summary>
        private void bnHolderEdit_Click(object sender, EventArgs e) {
            // The dialogs edit a copy. Only Details copies it back, and only on OK.
            if (sender == bnHolderDB) {
                IxmeLiaHolderSearch dlg = new IxmeLiaHolderSearch();
                dlg.Holder = new HolderParams();
                dlg.Holder.Copy(Holder);
                dlg.XmlHolderDB = HolderDB;
                dlg.MetricUnits = MetricUnits;
                dlg.DC = DC;
                dlg.FullEdit = true;
                dlg.ShowDialog();
                dlg.Dispose();
            }
            if (sender == bnHolderDetails) {
                IxmeLiaHolderSearch dlg = new IxmeLiaHolderSearch();
                dlg.Holder = new HolderParams();
                dlg.Holder.Copy(Holder);
                dlg.XmlHolderDB = HolderDB;
                dlg.MetricUnits = MetricUnits;
                dlg.DC = DC;
                dlg.FullEdit = false;
                if (dlg.ShowDialog() == DialogResult.OK) {
                    Holder.Copy(dlg.Holder);
                }
                dlg.Dispose();
            }
            // The dialog was given the database, so the list is rebuilt and the host notified
            // whatever the outcome.
            HolderComboBoxUpdate();
            Set();
            if (HolderUpdate != null) HolderUpdate.Invoke(this, null);
        }





        /// <summary>
        /// Rebuilds the holder list for the current Make. IndexHolder maps each database index to
        /// its list position, or -1 when filtered out. With three stored holders where only the
        /// second fails the filter, IndexHolder is {0, -1, 1}.
        /// </summary>
        private void HolderComboBoxUpdate() {
            cbHolder.Items.Clear();
            int j, selind = -1, numadded = 0;
            IndexHolder = null;
            if (HolderDB.DB != null) {
                IndexHolder = new int[HolderDB.DB.Length];
                for (j = 0; j < HolderDB.DB.Length; j++) {
                    if (Make == "(I don't know)" || HolderDB.DB[j].Name == "(I don't know)" || HolderDB.DB[j].Name.StartsWith(Make)) {
                        // Inserting at numadded is the same as appending, since numadded is the
                        // current item count.
                        cbHolder.Items.Insert(numadded, HolderDB.DB[j].Name);
                        // If several stored holders share the current name, the last one kept
                        // decides the selection.
                        if (Holder.Name == HolderDB.DB[j].Name) {
                            selind = numadded;
                        }
                        IndexHolder[j] = numadded;
                        numadded++;
                    } else {
                        IndexHolder[j] = -1;
                    }
                }
            }
            // Stays -1 when the current holder is filtered out or not stored, leaving the box with
            // no selection.
            cbHolder.SelectedIndex = selind;
        }




        private void bnHolderAdd_Click(object sender, EventArgs e) {
            int result, index;

            // The Compare result picks the path below. 1 opens the rename dialog, 2 opens the
            // same-name dialog for the entry at index, 3 only warns, and 0 opens the full editor.
            result = HolderDB.Compare(Holder, out index);
            if (result == 1) {
                // Rename, then retry the add with the new name. On Cancel nothing is added.
                DlgHolderRename renameDlg = new DlgHolderRename();
                renameDlg.HolderDB = HolderDB;
                renameDlg.OldName = Holder.Name;
                if (renameDlg.ShowDialog() == DialogResult.OK) {
                    Holder.Name = renameDlg.textBox2.Text;
                    // The retry compares again under the new name, so it can land on any path,
                    // including another rename.
                    bnHolderAdd_Click(null, null);
                    return;
                }
            }
            if (result == 2) {
                DlgHolderSameName dlg = new DlgHolderSameName();
                dlg.NewName = Holder.Name;
                // Here index points at the stored entry that conflicts with the current holder.
                dlg.OldName = HolderDB.DB[index].Name;
                dlg.ShowDialog();
                switch (dlg.Result) {
                    // Store as a new holder through the full editor.
                    case 1:
                        // Falls through to the result 0 branch at the end of this method.
                        result = 0;
                        break;
                    case 2:
                        HolderDB.DB[index].Copy(Holder);
                        // Sort before rebuilding, since IndexHolder follows database order.
                        HolderDB.Sort();
                        HolderComboBoxUpdate();
                        // The database is written out only on this overwrite path; the other cases
                        // leave storage untouched.
                        HolderDB.Save(false);
                        break;
                    case 3:
                        // Keep the stored values instead.
                        Holder.Copy(HolderDB.DB[index]);
                        break;
                }
            }
            if (result == 3)
                MessageBox.Show("This holder is already in the database.", "Unable to add this holder to the database.", MessageBoxButtons.OK);
            // Reached when Compare returned 0 or the user chose case 1 in the same-name dialog.
            if (result == 0) bnHolderEdit_Click(bnHolderDB, null);
            // Refreshes the display on every path, including Cancel in the rename dialog.
            Set();
        }

        #region Component Designer generated code


        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both buttons are wired to bnHolderEdit_Click here, and the two combo boxes get their
        /// Leave and SelectionChangeCommitted handlers.
        /// </summary>
        private void InitializeComponent() {
            this.cbHolder = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbHolderMake = new System.Windows.Forms.ComboBox();
            this.bnHolderDB = new System.Windows.Forms.Button();
            this.bnHolderDetails = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbHolder
            // 
            this.cbHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHolder.FormattingEnabled = true;
            this.cbHolder.Location = new System.Drawing.Point(95, 3);
            this.cbHolder.Name = "cbHolder";
            this.cbHolder.Size = new System.Drawing.Size(227, 24);
            this.cbHolder.TabIndex = 1;
            this.cbHolder.SelectionChangeCommitted += new System.EventHandler(this.cbHolder_SelectionChangeCommitted);
            this.cbHolder.Leave += new System.EventHandler(this.cbHolder_Leave);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 25);
            this.label1.TabIndex = 4;
            this.label1.Text = "Holder";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(318, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 25);
            this.label3.TabIndex = 21;
            this.label3.Text = "Manufacturer";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbHolderMake
            // 
            this.cbHolderMake.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHolderMake.FormattingEnabled = true;
            this.cbHolderMake.Location = new System.Drawing.Point(406, 4);
            this.cbHolderMake.Name = "cbHolderMake";
            this.cbHolderMake.Size = new System.Drawing.Size(208, 24);
            this.cbHolderMake.TabIndex = 2;
            this.cbHolderMake.SelectionChangeCommitted += new System.EventHandler(this.cbHolderMake_SelectionChangeCommitted);
            this.cbHolderMake.Leave += new System.EventHandler(this.cbHolderMake_Leave);
            // 
            // bnHolderDB
            // 
            this.bnHolderDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnHolderDB.Location = new System.Drawing.Point(353, 30);
            this.bnHolderDB.Margin = new System.Windows.Forms.Padding(4);
            this.bnHolderDB.Name = "bnHolderDB";
            this.bnHolderDB.Size = new System.Drawing.Size(131, 24);
            this.bnHolderDB.TabIndex = 11;
            this.bnHolderDB.TabStop = false;
            this.bnHolderDB.Text = "Holder Database";
            this.bnHolderDB.UseVisualStyleBackColor = true;
            this.bnHolderDB.Click += new System.EventHandler(this.bnHolderEdit_Click);
            // 
            // bnHolderDetails
            // 
            this.bnHolderDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnHolderDetails.Location = new System.Drawing.Point(492, 30);
            this.bnHolderDetails.Margin = new System.Windows.Forms.Padding(4);
            this.bnHolderDetails.Name = "bnHolderDetails";
            this.bnHolderDetails.Size = new System.Drawing.Size(122, 24);
            this.bnHolderDetails.TabIndex = 10;
            this.bnHolderDetails.TabStop = false;
            this.bnHolderDetails.Text = "Holder Details";
            this.bnHolderDetails.UseVisualStyleBackColor = true;
            this.bnHolderDetails.Click += new System.EventHandler(this.bnHolderEdit_Click);
            // 
            // IxmeLiaHolderUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbHolderMake);
            this.Controls.Add(this.bnHolderDB);
            this.Controls.Add(this.bnHolderDetails);
            this.Controls.Add(this.cbHolder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "IxmeLiaHolderUC";
            this.Size = new System.Drawing.Size(614, 53);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
