/*
 * A Windows Forms user control for choosing a workpiece material from a combo box filled from a
 * material database, keeping a shared MaterialParams object in step with the choice. Configure
 * must run first: it stores the material and database, fills the combo box, builds IndexMaterial
 * (database position to combo row) and then lets Set show the current selection. Typing a name and
 * leaving the box, committing a list row, or pressing either button copies data into Material,
 * redraws and raises MaterialUpdate. If the current material is not stored, the user is first
 * offered to add it through bnMaterialAdd_Click and its rename or same-name dialogs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace IxmeLia
{
    public class IxmeLiaMaterialUC : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button bnMaterialDB;
        public System.Windows.Forms.ComboBox cbMaterial;
        public System.Windows.Forms.Button bnMaterialDetails;

        public int MetricUnits = 1;
        /// <summary>
        /// When this is 1, Set hides the details button.
        /// </summary>
        public int DC;
        public MaterialParams Material;
        public MaterialDatabase MaterialDB;
        /// <summary>
        /// One entry per database material: its row in cbMaterial, or -1 when it is not listed. It
        /// is rebuilt only by MaterialComboBoxUpdate, so the database and this map must be changed
        /// together.
        /// </summary>
        public int[] IndexMaterial;
        public string Manufacturer = "";
        /// <summary>
        /// Supplies the database name given to the details dialog, so it must be set before
        /// bnMaterialDetails is clicked.
        /// </summary>
        public DravevexParams DravevexP;
        public DravevexPreferenceParams Prefs;

        public event EventHandler MaterialUpdate;
        public event EventHandler MaterialDBUpdate;

        public IxmeLiaMaterialUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before Redraw or any user event, because those paths read MaterialDB, Material
        /// and IndexMaterial.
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

        public void Set()
        {
            SetMaterialButtons();
        }

        /// <summary>
        /// Only a status of 3 with a listed row selects that row. Otherwise the selection is
        /// cleared and the long name is written as free text, so an unstored material still shows
        /// in the box. The database button is hidden on every call, and nothing here shows either
        /// button again.
        /// </summary>
        private void SetMaterialButtons()
        {
            int Status, Index;

            Status = MaterialDB.Compare(Material, out Index);
            if (Status == 3)
            {
                if (IndexMaterial[Index] >= 0)
                {
                    cbMaterial.SelectedIndex = IndexMaterial[Index];
                }
                else
                {
                    cbMaterial.SelectedIndex = -1;
                    cbMaterial.Text = Material.LongName();
                }
            }
            else
            {
                cbMaterial.SelectedIndex = -1;
                cbMaterial.Text = Material.LongName();
            }
            bnMaterialDB.Visible = false;
            if (DC == 1)
            {
                bnMaterialDetails.Visible = false;
            }
        }

        private void cbMaterial_Leave(object sender, EventArgs e)
        {
            int i, j;
            string temp = cbMaterial.Text;

            // Leaving the box without editing the text does nothing.
            if (cbMaterial.Text.CompareTo(Material.LongName()) == 0)
                return;

            // The prompt concerns the material about to be replaced. Answering Yes adds it and
            // drops the typed text.
            if (MaterialDB.Compare(Material, out j) != 3 && Material.Name != "")
            {
                if (MessageBox.Show("Do you want to ADD <" + Material.Name + "> to the Material Database?", "The current Material is not stored in the Material Database.", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    bnMaterialAdd_Click(null, null);
                    return;
                }
            }

            //Find the material from the entire Material DB, not just the material filtered list.
            j = -1;
            if (MaterialDB.DB != null)
            {
                // Linear search of the whole database by long name. Setting i to the length ends
                // the loop at the first match.
                for (i = 0; i < MaterialDB.DB.Length; i++)
                {
                    if (temp.CompareTo(MaterialDB.DB[i].LongName()) == 0)
                    {
                        j = i;
                        i = MaterialDB.DB.Length;
                    }
                }
            }

            if (j >= 0)
            {
                Material.Copy(MaterialDB.DB[j]);
            }
            else
            {
                // For unknown text the material is cleared and only the part before the last colon
                // is kept as its name. For example, "Steel : 4140" leaves Name "Steel" and
                // discards "4140".
                Material.Clear();
                string M = "";
                string T = "";
                ParseName(temp, out M, out T, out i);
                Material.Name = M;
            }
            Set();
            if (MaterialUpdate != null)
            {
                MaterialUpdate(this, null);
            }
        }

        private void cbMaterial_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int j, i = cbMaterial.SelectedIndex;

            // The add prompt is offered only when a real row was committed.
            if (i >= 0)
            {
                if (MaterialDB.Compare(Material, out j) != 3 && Material.Name != "")
                {
                    if (MessageBox.Show("Do you want to ADD " + Material.Name + " to the Material Database?", "The current Material is not stored in the Material Database.", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        bnMaterialAdd_Click(null, null);
                        return;
                    }
                }
            }


            //Find the material from the entire Material DB, not just the material filtered list.
            if (MaterialDB.DB != null)
            {
                j = -1;
                // Reverse lookup from combo row to database position. A row of -1 matches only
                // entries marked -1.
                for (int k = 0; k < IndexMaterial.Length; k++)
                {
                    if (IndexMaterial[k] == i)
                    {
                        j = k;
                    }
                }

                // The bounds check keeps a stale map from indexing past the database.
                if (j >= 0 && j < MaterialDB.DB.Length)
                {
                    Material.Copy(MaterialDB.DB[j]);
                }
            }

            Set();
            if (MaterialUpdate != null)
            {
                MaterialUpdate(this, null);
            }
        }

        /// <summary>
        /// Shared by both buttons and chosen by sender; bnMaterialAdd_Click passes bnMaterialDB
        /// itself. The database dialog edits a copy and its result is not copied back. The details
        /// dialog copies back only on OK.
        /// </summary>
        private void bnMaterialEdit_Click(object sender, EventArgs e)
        {
            if (sender == bnMaterialDB)
            {
                IxmeLiaMaterialSearch MMD = new IxmeLiaMaterialSearch();
                MMD.Material = new MaterialParams();
                MMD.Material.Copy(Material);
                MMD.XmlMaterialDB = MaterialDB;

                MMD.Manufacturer = Manufacturer;
                MMD.MetricUnits = MetricUnits;
                MMD.FullEdit = true;
                MMD.ShowDialog();
                MMD.Dispose();
            }

            if (sender == bnMaterialDetails)
            {
                IxmeLiaMaterialSearch MMD = new IxmeLiaMaterialSearch();
                MMD.Manufacturer = DravevexP.MaterialDBName;
                MMD.Material = new MaterialParams();
                MMD.Material.Copy(Material);
                MMD.XmlMaterialDB = MaterialDB;
                MMD.MetricUnits = MetricUnits;
                MMD.Prefs = Prefs;
                MMD.FullEdit = false;

                if (MMD.ShowDialog() == DialogResult.OK)
                {
                    Material.Copy(MMD.Material);
                }
                MMD.Dispose();
            }

            // Either dialog may have changed the database, so the list and map are rebuilt before
            // redrawing. MaterialUpdate is raised even when nothing changed.
            MaterialComboBoxUpdate();
            Set();
            if (MaterialUpdate != null)
            {
                MaterialUpdate(this, null);
            }
        }

        private void MaterialComboBoxUpdate()
        {
            cbMaterial.Items.Clear();
            int i, Index = -1, IndexControl = 0;

            // Mfgr stays null, so every entry is listed and IndexMaterial[i] equals i.
            string Mfgr = null;

            IndexMaterial = null;
            if (MaterialDB.DB != null)
            {
                IndexMaterial = new int[MaterialDB.DB.Length];
                for (i = 0; i < MaterialDB.DB.Length; i++)
                {
                    if (Mfgr == null || MaterialDB.DB[i].Name.StartsWith(Mfgr))
                    {
                        cbMaterial.Items.Insert(IndexControl, MaterialDB.DB[i].LongName());
                        // Index ends as the row of the last entry whose long name matches the
                        // current material, or -1.
                        if (Material.LongName() == MaterialDB.DB[i].LongName())
                        {
                            Index = IndexControl;
                        }
                        //For faster future use of this material filter
                        IndexMaterial[i] = IndexControl;
                        IndexControl += 1;
                    }
                    else
                    {
                        IndexMaterial[i] = -1;
                    }
                }
            }

            cbMaterial.SelectedIndex = Index;
        }

        /// <summary>
        /// Acts on the status from Compare. Status 1 asks for a new name, stores the part before
        /// the last colon and calls this method again to check once more; a cancel falls through to
        /// Set. Status 2 offers three outcomes, status 3 reports a duplicate, and status 0 opens
        /// the database dialog to add the material.
        /// </summary>
        private void bnMaterialAdd_Click(object sender, EventArgs e)
        {
            int Status, HadColon, Index;

            Status = MaterialDB.Compare(Material, out Index);
            if (Status == 1)
            {
                DlgMaterialRename DMR = new DlgMaterialRename();
                DMR.MaterialDB = MaterialDB;
                DMR.OldName = Material.LongName();
                if (DMR.ShowDialog() == DialogResult.OK)
                {
                    string temp;
                    ParseName(DMR.textBox2.Text, out Material.Name, out temp, out HadColon);
                    bnMaterialAdd_Click(null, null);
                    return;
                }
            }

            if (Status == 2)
            {
                DlgMaterialSameName DMSN = new DlgMaterialSameName();
                DMSN.NewName = Material.Name;
                DMSN.OldName = MaterialDB.DB[Index].Name;
                DMSN.ShowDialog();
                switch (DMSN.Result)
                {
                    // Keeps both materials, so status 0 below sends it on to the add path.
                    case 1: Status = 0; break;
                    case 2:
                        MaterialDB.DB[Index].Copy(Material);
                        // Sorting before the rebuild makes the combo rows and IndexMaterial follow
                        // the new order before the database is saved.
                        MaterialDB.Sort();
                        MaterialComboBoxUpdate();
                        MaterialDB.Save(false);
                        break;
                    case 3:
                        // Replaces the current material with the stored one and leaves the
                        // database unchanged.
                        Material.Copy(MaterialDB.DB[Index]);
                        break;
                }
            }

            if (Status == 3)
            {
                MessageBox.Show("This material is already in the database.", "Unable to add this material to the database.", MessageBoxButtons.OK);
            }

            if (Status == 0)
            {
                bnMaterialEdit_Click(bnMaterialDB, null);
            }
            Set();
        }

        /// <summary>
        /// Splits at the last colon and trims a single space on each side. For example, "Alloy: X :
        /// T6" gives M "Alloy: X", T "T6" and HadColon 1. Text without a colon gives M as the whole
        /// text, T empty and HadColon 0.
        /// </summary>
        private void ParseName(string Full, out string M, out string T, out int HadColon)
        {
            int i;
            HadColon = 0;
            i = Full.LastIndexOf(':');
            if (i == -1)
            {
                M = Full;
                T = "";
                return;
            }
            HadColon = 1;
            // A leading colon leaves an empty material part.
            if (i == 0)
            {
                M = "";
            }
            else
            {
                M = Full.Substring(0, i);
            }
            T = Full.Substring(i + 1, Full.Length - i - 1);
            if (M.EndsWith(" "))
            {
                M = M.Substring(0, M.Length - 1);
            }
            if (T.StartsWith(" "))
            {
                T = T.Substring(1, T.Length - 1);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base control
            // clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.bnMaterialDB = new System.Windows.Forms.Button();
            this.cbMaterial = new System.Windows.Forms.ComboBox();
            this.bnMaterialDetails = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(-60, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(222, 25);
            this.label1.TabIndex = 9;
            this.label1.Text = "Workpiece Material";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnMaterialDB
            // 
            this.bnMaterialDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnMaterialDB.Location = new System.Drawing.Point(365, 30);
            this.bnMaterialDB.Margin = new System.Windows.Forms.Padding(4);
            this.bnMaterialDB.Name = "bnMaterialDB";
            this.bnMaterialDB.Size = new System.Drawing.Size(131, 24);
            this.bnMaterialDB.TabIndex = 8;
            this.bnMaterialDB.TabStop = false;
            this.bnMaterialDB.Text = "Material Database";
            this.bnMaterialDB.UseVisualStyleBackColor = true;
            this.bnMaterialDB.Click += new System.EventHandler(this.bnMaterialEdit_Click);
            // 
            // cbMaterial
            // 
            this.cbMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMaterial.FormattingEnabled = true;
            this.cbMaterial.Location = new System.Drawing.Point(165, 3);
            this.cbMaterial.Name = "cbMaterial";
            this.cbMaterial.Size = new System.Drawing.Size(461, 24);
            this.cbMaterial.TabIndex = 6;
            this.cbMaterial.SelectionChangeCommitted += new System.EventHandler(this.cbMaterial_SelectionChangeCommitted);
            this.cbMaterial.Leave += new System.EventHandler(this.cbMaterial_Leave);
            // 
            // bnMaterialDetails
            // 
            this.bnMaterialDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnMaterialDetails.Location = new System.Drawing.Point(504, 30);
            this.bnMaterialDetails.Margin = new System.Windows.Forms.Padding(4);
            this.bnMaterialDetails.Name = "bnMaterialDetails";
            this.bnMaterialDetails.Size = new System.Drawing.Size(122, 24);
            this.bnMaterialDetails.TabIndex = 5;
            this.bnMaterialDetails.TabStop = false;
            this.bnMaterialDetails.Text = "Material Details";
            this.bnMaterialDetails.UseVisualStyleBackColor = true;
            this.bnMaterialDetails.Click += new System.EventHandler(this.bnMaterialEdit_Click);
            // 
            // IxmeLiaMaterialUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnMaterialDB);
            this.Controls.Add(this.cbMaterial);
            this.Controls.Add(this.bnMaterialDetails);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "IxmeLiaMaterialUC";
            this.Size = new System.Drawing.Size(629, 53);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
