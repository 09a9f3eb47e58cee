/*
 * Shows one material by its long name in an editable combo box with an Add to DB button, keeping a
 * MaterialParams object in step with a MaterialDatabase. Configure stores both, fills the list and
 * runs Set, which selects the stored match or shows the long name as text. Picking an entry loads
 * it. Typing a name and leaving the box loads the entry with exactly that long name, or starts a
 * cleared material named from the text. The add path resolves name clashes with dialogs and, for a
 * new material, opens the material editor; changes rebuild the list, re-run Set and raise
 * MaterialUpdate.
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
    public partial class IxmeLiaMaterialUC2 : UserControl
    {
        public int DC = 0;

        public MaterialParams Material;
        public MaterialDatabase MaterialDB;
        public event EventHandler MaterialUpdate;
        public event EventHandler MaterialDBUpdate;

        /// <summary>
        /// Passed on to the material editor dialog in bnMaterialEdit_Click.
        /// </summary>
        public int MetricUnits = 1;

        /// <summary>
        /// For each database entry, its combo box position or -1 if not listed; null when the
        /// database array is null. Rebuilt by MaterialComboBoxUpdate.
        /// </summary>
        public int[] IndexMaterial;

        //
        //       C O N S T R U C T O R   T H I N G S
        //
        public IxmeLiaMaterialUC2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list and IndexMaterial must be built before Set, which indexes IndexMaterial with
        /// the position Compare returns.
        /// </summary>
        public void Configure(MaterialParams M, MaterialDatabase DB)
        {
            Material = M;
            MaterialDB = DB;
            MaterialComboBoxUpdate();
            Set();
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
            SetMaterialButtons();
        }

        private void SetMaterialButtons()
        {
            int i;

            // Same logic as the machine control, except Add is enabled for any unlisted or
            // unmatched material without regard to DC.
            if (MaterialDB.Compare(Material, out i) == MaterialDatabase.IDENTICAL)
            {
                if (IndexMaterial[i] >= 0)
                {
                    cbMaterial.SelectedIndex = IndexMaterial[i];
                    bnMaterialAdd.Enabled = false;
                }
                else
                {
                    cbMaterial.SelectedIndex = -1;
                    cbMaterial.Text = Material.LongName();
                    bnMaterialAdd.Enabled = true;
                }
            }
            else
            {
                cbMaterial.SelectedIndex = -1;
                cbMaterial.Text = Material.LongName();
                bnMaterialAdd.Enabled = true;
            }
        }

        //
        //    V A R I O U S    I N T E R N A L    C O N T R O L S
        //
        private void cbMaterial_Leave(object sender, EventArgs e)
        {
            int hadcolon;
            int ind;
            int i;
            string s = cbMaterial.Text;

            // Leave fires on every focus change; when the text still equals the current long name,
            // nothing was edited, so the handler stops without prompting.
            if (cbMaterial.Text.CompareTo(Material.LongName()) == 0)
            { // the text has not changed then nothing has happened from control
                return;
            }

            //  If the material is not stored and has a name then ask to add it to the database.
            if ((MaterialDB.Compare(Material, out ind) != MaterialDatabase.IDENTICAL)
                && (Material.Name != "")
                && (MessageBox.Show("Do you want to ADD <" + Material.Name + "> to the Material Database?", "The current Material is not stored in the Material Database.", MessageBoxButtons.YesNo) == DialogResult.Yes))
            {
                // Material still holds the previous material here, so Yes adds that one and the
                // typed text is dropped.
                bnMaterialAdd_Click(null, null);
                return;
            }
            else
            {
                // Otherwise the typed text is looked up by exact long name; setting i to the array
                // length ends the loop at the first match.
                ind = -1;
                if (MaterialDB.DB != null)
                {
                    for (i = 0; i < MaterialDB.DB.Length; i++)
                    {
                        if (s.CompareTo(MaterialDB.DB[i].LongName()) == 0)
                        {
                            ind = i;
                            i = MaterialDB.DB.Length;
                        }
                    }
                }
                if (ind >= 0)
                {
                    Material.Copy(MaterialDB.DB[ind]);
                }
                else
                {
                    // No match: the material is cleared and only its name is kept, taken from the
                    // text before the last colon. For example, "Brass : cast" sets Name to
                    // "Brass".
                    Material.Clear();
                    string name1, name2;
                    ParseName(s, out name1, out name2, out i);
                    Material.Name = name1;
                }
            }
            Set();
            if (MaterialUpdate != null)
            {
                MaterialUpdate(this, null);
            }
        }

        private void cbMaterial_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int i, j;
            int n = cbMaterial.SelectedIndex;
            if (n >= 0)
            {
                // As in the Leave handler, this checks the material that was current before the
                // pick.
                if ((MaterialDB.Compare(Material, out i) != MaterialDatabase.IDENTICAL)
                && (Material.Name != "")
                && (MessageBox.Show("Do you want to ADD " + Material.Name + " to the Material Database?", "The current Material is not stored in the Material Database.", MessageBoxButtons.YesNo) == DialogResult.Yes))
                {
                    bnMaterialAdd_Click(null, null);
                    return;
                }
            }
            if (MaterialDB.DB != null)
            {
                i = -1;
                // Reverse lookup from list position n to database index; i stays -1 when n is -1
                // or no slot matches.
                for (j = 0; j < IndexMaterial.Length; j++)
                {
                    if (IndexMaterial[j] == n)
                    {
                        i = j;
                    }
                }
                if ((i >= 0) && (i < MaterialDB.DB.Length))
                {
                    Material.Copy(MaterialDB.DB[i]);
                }
            }
            Set();
            if (MaterialUpdate != null)
            {
                MaterialUpdate(this, null);
            }
        }

        private void bnMaterialEdit_Click(object sender, EventArgs e)
        {
            IxmeLiaMaterialSearch dlg = new IxmeLiaMaterialSearch();
            // The editor works on a separate MaterialParams filled via Copy, so Material itself is
            // not handed to it; the dialog does receive the database.
            dlg.Material = new MaterialParams();
            dlg.Material.Copy(Material);
            dlg.XmlMaterialDB = MaterialDB;
            dlg.MetricUnits = MetricUnits;
            dlg.FullEdit = true;
            dlg.ShowDialog();
            // Disposed here because a form shown with ShowDialog is hidden, not disposed, when it
            // closes.
            dlg.Dispose();
            // The list is rebuilt afterwards since the dialog had access to the database.
            MaterialComboBoxUpdate();
            Set();
            if (MaterialUpdate != null)
            {
                MaterialUpdate(this, null);
            }
        }
        //
        //
        //      U T I L I T Y
        //
        //
        private void MaterialComboBoxUpdate()
        {
            cbMaterial.Items.Clear();
            int i;
            int k = -1;
            int n = 0;
            string stype = null;
            // Nothing sets stype here, so it stays null and every entry is listed, giving
            // IndexMaterial {0, 1, ..., n-1} in database order.
            IndexMaterial = null;
            if (MaterialDB.DB != null)
            {
                IndexMaterial = new int[MaterialDB.DB.Length];
                for (i = 0; i < MaterialDB.DB.Length; i++)
                {
                    if ((stype == null) || (MaterialDB.DB[i].Name.StartsWith(stype)))
                    {
                        cbMaterial.Items.Insert(n, MaterialDB.DB[i].LongName());
                        // Matching is by long name; if several entries share it, the last one
                        // becomes the selection.
                        if (Material.LongName() == MaterialDB.DB[i].LongName())
                        {
                            k = n;
                        }
                        IndexMaterial[i] = n;
                        n++;
                    }
                    else
                    {
                        IndexMaterial[i] = -1;
                    }
                }
            }
            cbMaterial.SelectedIndex = k;
        }

        private void bnMaterialAdd_Click(object sender, EventArgs e)
        {
            int i, r, idx;
            // The Compare result picks the path, as in the machine control: rename and retry,
            // choose between entries, warn, or treat as new.
            r = MaterialDB.Compare(Material, out idx);
            if (r == MaterialDatabase.SAME_NAME_SAME_STR)
            {   // Pop up a dialog box to input a name for the material;
                DlgMaterialRename dlg = new DlgMaterialRename();
                dlg.MaterialDB = MaterialDB;
                dlg.OldName = Material.LongName();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string any;
                    // Only the part before the last colon of the new text becomes Material.Name,
                    // and the rest is parsed out and ignored; the method then calls itself to
                    // compare again.
                    ParseName(dlg.textBox2.Text, out Material.Name, out any, out i);
                    bnMaterialAdd_Click(null, null);
                    return;
                }
            }
            if (r == MaterialDatabase.SAME_NAME_DIFF_STR)
            {   // Then we've got a material of the same name. Ask the user what to do.
                DlgMaterialSameName dlg = new DlgMaterialSameName();
                dlg.NewName = Material.LongName();
                dlg.OldName = MaterialDB.DB[idx].LongName();
                dlg.ShowDialog(); ;
                switch (dlg.Result)
                {
                    case DlgMaterialSameName.OK_RENAME_NEW:
                        // Renaming the new one turns this into the UNIQUE case handled below.
                        r = MaterialDatabase.UNIQUE;
                        break;
                    case DlgMaterialSameName.OK_MODIFY_OLD:
                        // Overwrites the stored entry, sorts, rebuilds the list and saves;
                        // MaterialUpdate is not raised on this path, only Set below runs.
                        MaterialDB.DB[idx].Copy(Material);
                        MaterialDB.Sort();
                        MaterialComboBoxUpdate();
                        MaterialDB.Save(false);
                        break;
                    case DlgMaterialSameName.OK_CANCEL:
                        // Cancel discards the edits by loading the stored entry back into
                        // Material.
                        Material.Copy(MaterialDB.DB[idx]);
                        break;
                    default:
                        break;
                }
            }
            if (r == MaterialDatabase.IDENTICAL)
            {
                System.Windows.Forms.MessageBox.Show("This material is already in the database.", "Unable to add this material to the database.", MessageBoxButtons.OK);
            }
            if (r == MaterialDatabase.UNIQUE)
            {   // This material is unique, so display MaterialEditor dialog
                // A unique material is not added directly here; the editor dialog opens with the
                // database attached, and that method then rebuilds the list and raises
                // MaterialUpdate.
                bnMaterialEdit_Click(bnMaterialAdd, null);
            }
            Set();
        }

        /// <summary>
        /// Splits a long name at its last colon into the part before it (M) and the part after it
        /// (T), trimming one space on each side of the colon; HadColon is set to 1 when a colon is
        /// found.
        /// </summary>
        private void ParseName(string Full, out string M, out string T, out int HadColon)
        {
            int k;
            HadColon = 0;
            // For example, "Steel 1018 : bar" gives k = 11, M = "Steel 1018" after the trailing
            // space is cut, and T = "bar". Without a colon, M is the whole string and T is empty.
            k = Full.LastIndexOf(':');
            if (k == -1)
            {
                M = Full;
                T = "";
            }
            else
            {
                HadColon = 1;
                // A colon in the first position leaves M empty; a colon at the end leaves T empty.
                if (k == 0)
                {
                    M = "";
                }
                else
                {
                    M = Full.Substring(0, k);
                }
                T = Full.Substring(k + 1, Full.Length - k - 1);
                // Only one space is removed, so "A  :  B" leaves M = "A " and T = " B".
                if (M.EndsWith(" "))
                {
                    M = M.Substring(0, M.Length - 1);
                }
                if (T.StartsWith(" "))
                {
                    T = T.Substring(1, T.Length - 1);
                }
            }
        }
    }
}
