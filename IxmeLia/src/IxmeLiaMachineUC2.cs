/*
 * Shows one machine model in an editable combo box beside an Add to DB button, and keeps a
 * MachineParams object in step with a MachineDatabase. Configure takes both objects, fills the
 * list through MachineComboBoxUpdate and then runs Set, which either selects the list entry
 * matching Machine or shows its model as free text. Picking an entry, leaving the box, or adding
 * to the database changes Machine or the database. Each of these paths rebuilds the list where
 * entries changed, re-runs Set and raises MachineUpdate so the parent can react. IndexMachine,
 * built by the list update, links database entries to list positions and must exist before Set
 * runs.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

using SharpGL;
using System.Timers;
using SharpGL.Enumerations;

namespace IxmeLia
{
    public partial class IxmeLiaMachineUC2 : UserControl
    {
        // These are values that parent frame needs to function
        public int DC = 0;

        public MachineParams Machine;
        public MachineDatabase MachineDB;
        /// <summary>
        /// Raised with null event data after Machine or the database has been changed through this
        /// control.
        /// </summary>
        public event EventHandler MachineUpdate;

        public int MetricUnits = 1;
        public string Customer = "";
        public string Pocket = "";
        public string Make = "";

        /// <summary>
        /// For each database entry, the combo box position it was listed at, or -1 when it was left
        /// out; null when the database array is null. Rebuilt by MachineComboBoxUpdate.
        /// </summary>
        public int[] IndexMachine;

        //
        //       C O N S T R U C T O R   T H I N G S
        //
        public IxmeLiaMachineUC2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the list and IndexMachine must be built before Redraw, because
        /// SetMachineButtons reads IndexMachine at the index Compare returns.
        /// </summary>
        public void Configure(MachineParams M, MachineDatabase DB)
        {
            Machine = M;
            MachineDB = DB;
            MachineComboBoxUpdate();
            Redraw();
        }

        public void Redraw()
        {
            Set();
        }

        public void Get()
        {
        }
        //
        //    D I S P L A Y
        //
        // Set the values in the User Controls Boxes
        public void Set()
        {
            SetMachineButtons();
        }

        private void SetMachineButtons()
        {
            int i;

            // Compare also returns, in i, the database index of the matching entry; only an
            // IDENTICAL match that has a list slot selects that slot and disables Add.
            if (MachineDB.Compare(Machine, out i) == MachineDatabase.IDENTICAL)
            {
                if (IndexMachine[i] >= 0)
                {
                    cbMachine.SelectedIndex = IndexMachine[i];
                    bnMachineAdd.Enabled = false;
                }
                else
                {
                    // For an unlisted or unmatched machine the selection is cleared, the model
                    // name is shown as typed text, and Add is enabled only while DC is 0.
                    cbMachine.SelectedIndex = -1;
                    cbMachine.Text = Machine.Model;
                    if (DC == 0)
                    {
                        bnMachineAdd.Enabled = true;
                    }
                    else
                    {
                        bnMachineAdd.Enabled = false;
                    }

                }
            }
            else
            {
                cbMachine.SelectedIndex = -1;
                cbMachine.Text = Machine.Model;
                if (DC == 0)
                {
                    bnMachineAdd.Enabled = true;
                }
                else
                {
                    bnMachineAdd.Enabled = false;
                }
            }
        }

        //
        //    V A R I O U S    I N T E R N A L    C O N T R O L S
        //
        private void cbMachine_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int n = cbMachine.SelectedIndex;
            int k;
            if (n >= 0)
            {
                // Machine still holds the previous model at this point, so the offer concerns the
                // old, unsaved machine; answering Yes adds it and returns without loading the
                // picked entry.
                if ((MachineDB.Compare(Machine, out k) != MachineDatabase.IDENTICAL)
                 && (Machine.Model != "")
                 && (MessageBox.Show("Do you want to ADD <" + Machine.Model + "> to the Machine Database?", "The current Machine is not stored in the Machine Database.", MessageBoxButtons.YesNo) == DialogResult.Yes))
                {
                    bnMachineAdd_Click(null, null);
                    return;
                }
            }
            if (MachineDB.DB != null)
            {
                k = -1;
                // Reverse lookup from list position n to database index. Each list position is
                // handed out once, so at most one entry matches, and k stays -1 when n is -1 or
                // nothing matches.
                for (int i = 0; i < IndexMachine.Length; i++)
                {
                    if (IndexMachine[i] == n)
                    {
                        k = i;
                    }
                }
                if ((k >= 0) && (k < MachineDB.DB.Length))
                {
                    Machine.Copy(MachineDB.DB[k]);
                }

            }
            // Set re-syncs the selection and the Add button with the machine now loaded.
            Set();
            if (MachineUpdate != null)
            {
                MachineUpdate(this, null);
            }
        }

        private void cbMachine_Leave(object sender, EventArgs e)
        {
            // Whatever was typed becomes the model name, even if it matches no stored entry; Set
            // then decides whether it matches and whether Add is enabled.
            Machine.Model = cbMachine.Text;
            Set();
            if (MachineUpdate != null)
            {
                MachineUpdate(this, null);
            }
        }

        private void bnMachineAdd_Click(object sender, EventArgs e)
        {
            int i, idx;

            // The Compare outcome picks the path: SAME_NAME_SAME_STR asks for a new name and
            // starts over, SAME_NAME_DIFF_STR lets the user choose, IDENTICAL only warns, and
            // UNIQUE adds.
            i = MachineDB.Compare(Machine, out idx);
            if (i == MachineDatabase.SAME_NAME_SAME_STR)
            {   // Pop up a dialog box to input a name for the machine;
                DlgMachineRename dlg = new DlgMachineRename();
                dlg.MachineDB = MachineDB;
                dlg.OldName = Machine.Model; ;
                // On OK the new name is applied and the method calls itself to compare again; on
                // cancel i keeps its value, no later branch matches, and only Set runs.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Machine.Model = dlg.textBox2.Text;
                    bnMachineAdd_Click(null, null);
                    return;
                }
            }
            if (i == MachineDatabase.SAME_NAME_DIFF_STR)
            {   // Then we've got a machine of the same name. Ask the user what to do.
                DlgMachineSameName dlg = new DlgMachineSameName();
                dlg.NewName = Machine.Model;
                dlg.OldName = MachineDB.DB[idx].Model;
                dlg.ShowDialog();
                switch (dlg.Result)
                {
                    case DlgMachineSameName.OK_RENAME_NEW:
                        // Renaming the new one turns this into the UNIQUE case below, so the
                        // machine is added under its current name.
                        i = MachineDatabase.UNIQUE;
                        break;
                    case DlgMachineSameName.OK_MODIFY_OLD:
                        MachineDB.DB[idx].Copy(Machine);
                        // After the stored entry is overwritten, the list is rebuilt from the
                        // sorted database so IndexMachine follows the new order.
                        MachineDB.Sort();
                        MachineDB.Save(false);
                        MachineComboBoxUpdate();
                        if (MachineUpdate != null)
                        {
                            MachineUpdate(this, null);
                        }
                        break;
                    case DlgMachineSameName.OK_CANCEL:
                        // Cancel discards the edits by loading the stored entry back into Machine.
                        Machine.Copy(MachineDB.DB[idx]);
                        break;
                    default:
                        break;
                }
            }
            if (i == MachineDatabase.IDENTICAL)
            {   // This machine is already in the database; 
                System.Windows.Forms.MessageBox.Show("This machine is already in the database.", "Unable to add this machine to the database.", MessageBoxButtons.OK);
            }
            if (i == MachineDatabase.UNIQUE)
            {   // If here, then this machine is unique (same name isn't a problem), so add it
                MachineDB.Add(Machine);
                MachineDB.Sort();
                MachineDB.Save(false);
                // Rebuilt after Add and Sort because the list positions in IndexMachine depend on
                // the database order.
                MachineComboBoxUpdate();
                if (MachineUpdate != null)
                {
                    MachineUpdate(this, null);
                }
            }
            Set();
        }

        private void MachineComboBoxUpdate()
        {
            cbMachine.Items.Clear();
            int i;
            int k = -1;
            int n = 0;
            IndexMachine = null;
            string Make = "(I don't know)";
            if (MachineDB.DB != null)
            {
                IndexMachine = new int[MachineDB.DB.Length];
                for (i = 0; i < MachineDB.DB.Length; i++)
                {
                    if ((Make == "(I don't know)") || (MachineDB.DB[i].Model == "(I don't know)") || MachineDB.DB[i].Model.StartsWith(Make))
                    {
                        cbMachine.Items.Insert(n, MachineDB.DB[i].Model);
                        if (Machine.Model == MachineDB.DB[i].Model)
                        {
                            k = n;
                        }
                        IndexMachine[i] = n;
                        n++;
                    }
                    else
                    {
                        IndexMachine[i] = -1;
                    }
                }
            }
            // k is the slot whose text equals Machine.Model, or -1 to leave nothing selected; if
            // several entries share that text, the last one wins.
            cbMachine.SelectedIndex = k;
        }
    }
}
