/*
 * A Windows Forms dialog that searches a tool database, previews entries, hands one back to the
 * caller, and adds, updates or deletes stored tools. On load it makes sure a ToolDatabase is
 * loaded from a file name built from Prefs and Manufacturer, keeps a copy of the incoming Tool in
 * OldTool, and then clears Tool so it serves as the search criteria. Tool is given to an
 * IxmeLiaToolPanel, which calls SimpleParamChanged after each edit. Most refreshes go through
 * WriteToToolParams, which updates the match count, refills the list with entries whose
 * CompareSearch result is 3, and resets the buttons. A single selection copies an entry into
 * PreviewTool for display, while a double-click copies it into Tool and sets MadeSelection, which
 * OK needs before it returns DialogResult.OK. The caller must set Tool before the form loads, and
 * must set Manufacturer whenever Prefs is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

using SharpGL;

namespace IxmeLia
{
    public class IxmeLiaToolSearch : Form
    {
        /// <summary>
        /// Passed to the panel. When it is 1, bnOK_Click adds or updates an unmatched selected tool
        /// without asking.
        /// </summary>
        public int DC = 0;
        public int MetricUnits = 1;
        /// <summary>
        /// Set only by a successful double-click. bnOK_Click returns OK only when this is true.
        /// </summary>
        public bool MadeSelection = false;
        /// <summary>
        /// Builds the database file name in CreateDBName and is replaced by the manufacturer box's
        /// text or selection.
        /// </summary>
        public string Manufacturer;
        public string FullFilename;
        public bool FullEdit = true;
        /// <summary>
        /// Tool is the working tool, first as search criteria and then as the chosen result.
        /// PreviewTool holds a copy of the highlighted list entry. OldTool keeps the tool passed in
        /// so the list can highlight it.
        /// </summary>
        public ToolParams Tool, PreviewTool, OldTool;
        /// <summary>
        /// May be supplied by the caller. LoadDBIfNeeded creates it when it is null.
        /// </summary>
        public ToolDatabase XmlToolDB;
        public DravevexPreferenceParams Prefs;

        int InitOpenGL = 0;
        public int InitPaint = 0;
        public SharpGL.Imports.GLYPHMETRICSFLOAT[] gmf;  // holds outline font data

        [DllImport("gdi32.dll")]
        protected static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
        private TextBox tbFilename;
        private Label lbMatches;
        private Label label12;
        private Button bnClear;
        private ListBox cbTool;
        private Label label7;
        private ComboBox cbManufacturer;
        private Label lbName;
        public CheckBox ckShowAll;
        private IxmeLiaToolPanel ToolPanel;
        public uint FontBase = 0;
        private Button bnOK;
        private Button bnDelete;
        private Button bnAdd;
        private Button button1;
        private Button bnExport;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only builds the controls. The database, the tools and the panel are set up in the Load
        /// handler.
        /// </summary>
        public IxmeLiaToolSearch()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bnOK = new System.Windows.Forms.Button();
            this.bnDelete = new System.Windows.Forms.Button();
            this.bnAdd = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.bnExport = new System.Windows.Forms.Button();
            this.tbFilename = new System.Windows.Forms.TextBox();
            this.lbMatches = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.bnClear = new System.Windows.Forms.Button();
            this.cbTool = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbManufacturer = new System.Windows.Forms.ComboBox();
            this.lbName = new System.Windows.Forms.Label();
            this.ckShowAll = new System.Windows.Forms.CheckBox();
            this.ToolPanel = new IxmeLiaToolPanel();
            this.SuspendLayout();
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.bnOK.Location = new System.Drawing.Point(228, 637);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(88, 29);
            this.bnOK.TabIndex = 5;
            this.bnOK.Text = "OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnDelete
            // 
            this.bnDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.bnDelete.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnDelete.Location = new System.Drawing.Point(544, 606);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Size = new System.Drawing.Size(88, 24);
            this.bnDelete.TabIndex = 3;
            this.bnDelete.Text = "Delete";
            this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
            // 
            // bnAdd
            // 
            this.bnAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.bnAdd.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnAdd.Location = new System.Drawing.Point(450, 606);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new System.Drawing.Size(88, 24);
            this.bnAdd.TabIndex = 2;
            this.bnAdd.Text = "Add";
            this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(336, 636);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 29);
            this.button1.TabIndex = 6;
            this.button1.Text = "Cancel";
            // 
            // bnExport
            // 
            this.bnExport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.bnExport.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExport.Location = new System.Drawing.Point(367, 607);
            this.bnExport.Name = "bnExport";
            this.bnExport.Size = new System.Drawing.Size(77, 24);
            this.bnExport.TabIndex = 54;
            this.bnExport.Text = "Export DB";
            this.bnExport.UseVisualStyleBackColor = true;
            this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
            // 
            // tbFilename
            // 
            this.tbFilename.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbFilename.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFilename.Location = new System.Drawing.Point(-2, 302);
            this.tbFilename.Name = "tbFilename";
            this.tbFilename.ReadOnly = true;
            this.tbFilename.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.tbFilename.Size = new System.Drawing.Size(398, 15);
            this.tbFilename.TabIndex = 89;
            this.tbFilename.Text = "DB Filename:";
            this.tbFilename.Visible = false;
            // 
            // lbMatches
            // 
            this.lbMatches.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbMatches.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMatches.Location = new System.Drawing.Point(18, 10);
            this.lbMatches.Name = "lbMatches";
            this.lbMatches.Size = new System.Drawing.Size(678, 19);
            this.lbMatches.TabIndex = 90;
            this.lbMatches.Text = "XXX Tools Match This Search";
            this.lbMatches.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(20, 275);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(678, 19);
            this.label12.TabIndex = 91;
            this.label12.Text = "Search Parameters";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bnClear
            // 
            this.bnClear.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.bnClear.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnClear.Location = new System.Drawing.Point(19, 603);
            this.bnClear.Name = "bnClear";
            this.bnClear.Size = new System.Drawing.Size(216, 24);
            this.bnClear.TabIndex = 92;
            this.bnClear.Text = "Clear All Search Parameters";
            this.bnClear.UseVisualStyleBackColor = true;
            this.bnClear.Click += new System.EventHandler(this.bnClear_Click);
            // 
            // cbTool
            // 
            this.cbTool.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbTool.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTool.FormattingEnabled = true;
            this.cbTool.ItemHeight = 16;
            this.cbTool.Location = new System.Drawing.Point(18, 32);
            this.cbTool.Name = "cbTool";
            this.cbTool.Size = new System.Drawing.Size(678, 212);
            this.cbTool.TabIndex = 0;
            this.cbTool.Click += new EventHandler(this.cbTool_MouseClick);
            this.cbTool.SelectedIndexChanged += new System.EventHandler(this.cbTool_SelectedIndexChanged);
            this.cbTool.DoubleClick += new System.EventHandler(this.cbTool_MouseDoubleClick);
            this.cbTool.Leave += new System.EventHandler(this.cbTool_Leave);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(19, 247);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(131, 24);
            this.label7.TabIndex = 127;
            this.label7.Text = "Tool Database:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbManufacturer
            // 
            this.cbManufacturer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbManufacturer.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbManufacturer.Location = new System.Drawing.Point(143, 247);
            this.cbManufacturer.Name = "cbManufacturer";
            this.cbManufacturer.Size = new System.Drawing.Size(553, 24);
            this.cbManufacturer.Sorted = true;
            this.cbManufacturer.TabIndex = 135;
            this.cbManufacturer.SelectionChangeCommitted += new System.EventHandler(this.cbManufacturer_SelectionChangeCommitted);
            this.cbManufacturer.Leave += new System.EventHandler(this.cbManufacturer_Leave);
            // 
            // lbName
            // 
            this.lbName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbName.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbName.Location = new System.Drawing.Point(20, 297);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(676, 24);
            this.lbName.TabIndex = 136;
            this.lbName.Text = "Name:";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.Visible = false;
            // 
            // ckShowAll
            // 
            this.ckShowAll.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.ckShowAll.AutoSize = true;
            this.ckShowAll.Location = new System.Drawing.Point(18, 633);
            this.ckShowAll.Name = "ckShowAll";
            this.ckShowAll.Size = new System.Drawing.Size(97, 17);
            this.ckShowAll.TabIndex = 139;
            this.ckShowAll.Text = "Show All Fields";
            this.ckShowAll.UseVisualStyleBackColor = true;
            this.ckShowAll.Click += new System.EventHandler(this.ckShowAll_Click);
            // 
            // ToolPanel
            // 
            this.ToolPanel.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            this.ToolPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToolPanel.Location = new System.Drawing.Point(20, 297);
            this.ToolPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ToolPanel.Name = "ToolPanel";
            this.ToolPanel.Size = new System.Drawing.Size(676, 303);
            this.ToolPanel.TabIndex = 140;
            // 
            // IxmeLiaToolSearch
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(715, 669);
            this.Controls.Add(this.ToolPanel);
            this.Controls.Add(this.ckShowAll);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.cbManufacturer);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbTool);
            this.Controls.Add(this.bnClear);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lbMatches);
            this.Controls.Add(this.tbFilename);
            this.Controls.Add(this.bnExport);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnDelete);
            this.Controls.Add(this.bnAdd);
            this.Name = "IxmeLiaToolSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxmeLia Tool Search";
            this.Load += new System.EventHandler(this.IxmeLiaTools_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Load order matters here: the database must exist before the manufacturer list and match
        /// counts are written, and Tool must be copied before it is cleared.
        /// </summary>
        private void IxmeLiaTools_Load(object sender, EventArgs e)
        {
            // load database
            LoadDBIfNeeded();
            // LoadDBIfNeeded has already refilled the manufacturer box, so this call fills it a
            // second time with the same result.
            WriteToManufacturer();
            // create dummy tools
            PreviewTool = new ToolParams();
            OldTool = new ToolParams();
            // The copy must come before ClearForSearch wipes Tool, because OldTool is what
            // WriteToToolCombo(true) highlights.
            OldTool.Copy(Tool);
            Tool.ClearForSearch();
            // write dimensions into text boxes
            ToolPanel.MetricUnits = MetricUnits;
            // ShowAll starts at 0 to match the unchecked ckShowAll box.
            ToolPanel.Search = 1;
            ToolPanel.ShowAll = 0;
            ToolPanel.DC = DC;
            ToolPanel.SearchDisplay = true;
            ToolPanel.FullFilename = FullFilename;
            ToolPanel.Tool = Tool;
            // The panel calls this back when a parameter is edited. SimpleParamChanged ignores the
            // call while the panel is showing PreviewTool.
            ToolPanel.SimpleChange = SimpleParamChanged;
            // This write already fills the list without a highlight. The next call rebuilds the
            // list to select the OldTool row.
            WriteToToolParams(1, 1);
            WriteToToolCombo(true);
            // Hidden at load, so Export can be reached only if something shows the button again.
            bnExport.Visible = false;
            cbTool.Focus();
        }

        /// <summary>
        /// Rebuilds the list without selecting anything.
        /// </summary>
        private void WriteToToolCombo()
        {
            WriteToToolCombo(false);
        }
        /// <summary>
        /// BeginUpdate and EndUpdate stop the list from repainting for each added row. If DB is
        /// null, the list is left empty.
        /// </summary>
        private void WriteToToolCombo(bool Highlight)
        {
            cbTool.BeginUpdate();
            int n, index = 0;
            cbTool.Items.Clear();
            if (XmlToolDB.DB != null)
            {
                for (n = 0; n < XmlToolDB.DB.Length; n++)
                {
                    // Only entries matching the search are listed, so index counts list rows, not
                    // DB positions. The selection handlers pass that row number to
                    // IndexFromSearch.
                    if (Tool.CompareSearch(XmlToolDB.DB[n]) == 3)
                    {
                        cbTool.Items.Add(XmlToolDB.DB[n].LongName());
                        // If more than one listed entry matches OldTool exactly, the last one
                        // stays selected, and each match triggers a preview along the way.
                        if (Highlight && OldTool.Compare(XmlToolDB.DB[n]) == 3)
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged, so the tool that
                            // was passed in is also loaded into the preview.
                            cbTool.SelectedIndex = index;
                        }
                        index++;
                    }
                }
            }
            cbTool.EndUpdate();
        }
        /// <summary>
        /// The Compare result j decides the path, and i is the index of the stored entry it refers
        /// to. 1 replaces in place, 2 asks about a name clash, 3 reports a duplicate, and 0 adds.
        /// For example, j == 2 with a Result of 1 sets j = 0, so the add block runs.
        /// </summary>
        private void bnAdd_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = XmlToolDB.Compare(Tool, out i);
            if (j == 1)
            {
                // Replaced in place without Sort, so the name and ordering fields are taken to be
                // unchanged for this result.
                XmlToolDB.DB[i].Copy(Tool);
                XmlToolDB.Save(false);
                WriteToToolCombo();
            }
            if (j == 2)
            {
                DlgToolSameName Dialog = new DlgToolSameName();
                Dialog.NewName = Tool.Name;
                Dialog.OldName = XmlToolDB.DB[i].Name;
                Dialog.ShowDialog();
                switch (Dialog.Result)
                {
                    case 1:
                        // Setting j to 0 makes the separate "if (j == 0)" block below add the tool
                        // as a new entry. This relies on these tests being plain ifs rather than
                        // else-ifs.
                        j = 0;
                        break;
                    case 2:
                        XmlToolDB.DB[i].Copy(Tool);
                        // Sorts after the copy because the replaced entry may now sort to a
                        // different place.
                        XmlToolDB.Sort();
                        WriteToToolCombo();
                        XmlToolDB.Save(false);
                        break;
                    case 3:
                        // Overwrites the edited Tool with the stored entry. Nothing is saved on
                        // this path.
                        Tool.Copy(XmlToolDB.DB[i]);
                        break;
                    default:
                        break;
                }
            }
            if (j == 3)
            {
                MessageBox.Show("Unable to add/update this tool in the database.", "Tool is already in database.", MessageBoxButtons.OK);
            }
            if (j == 0)
            {
                XmlToolDB.Add(Tool);
                XmlToolDB.Sort();
                // A FileName of "Error" makes the user choose whether to create a file. If they
                // answer No, the tool stays added in memory only and is not saved.
                if (XmlToolDB.FileName == "Error")
                {
                    string FN = CreateDBName();
                    if (MessageBox.Show(FN, "Do you want to create a new database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        XmlToolDB.FileName = FN;
                        XmlToolDB.Save(false);
                    }
                } else {
                    XmlToolDB.Save(false);
                }
                WriteToToolCombo();
            }
            // Runs on every path, including a cancelled dialog. The panel is rewritten so it shows
            // the stored values after Result 3.
            WriteToManufacturer();
            WriteToToolParams(0);
        }

        private void bnDelete_Click(object sender, EventArgs e)
        {
            // Refuses to delete when this would leave the database empty.
            if (XmlToolDB.DB == null || XmlToolDB.DB.Length < 2)
            {
                MessageBox.Show("You must have at least one entry in the database.", "Unable to Delete");
                return;
            }
            int index;
            if (MessageBox.Show("DELETE TOOL: " + Tool.Name, "Are you sure that you want to delete this tool from the Tool Database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Deletes only on an exact match with an index inside the array.
                if (XmlToolDB.Compare(Tool, out index) == 3 && index >= 0 && XmlToolDB.DB != null && XmlToolDB.DB.Length > index)
                {
                    XmlToolDB.Delete(index);
                    XmlToolDB.Sort();
                    XmlToolDB.Save(false);
                    // Clearing the criteria after a delete widens the list back to every entry.
                    Tool.ClearForSearch();
                    WriteToToolParams(0);
                }
            }
        }

        /// <summary>
        /// Does the same refresh as WriteToToolParams but does not write the panel back, so the
        /// field being edited is not overwritten.
        /// </summary>
        public void SimpleParamChanged()
        {
            // While a list entry is being previewed, edits go to PreviewTool and must not change
            // the search.
            if (ToolPanel.Tool == Tool)
            {
                lbName.Text = Tool.LongName();
                // CompareSearch runs outside the try, so only the DB.Length read is covered. A
                // null DB throws there and the label shows "Invalid Database".
                int n = XmlToolDB.CompareSearch(Tool);
                try
                {
                    lbMatches.Text = n.ToString() + " of " + XmlToolDB.DB.Length.ToString() + " Tools Match Your Search";
                    lbMatches.ForeColor = Color.Black;
                }
                catch
                {
                    lbMatches.Text = "Invalid Database";
                    lbMatches.ForeColor = Color.Red;
                }
                WriteToToolCombo();
                UpdateToolButtons();
            }
        }
        private void WriteToToolParams(int UpdateUnits)
        {
            WriteToToolParams(UpdateUnits, 0);
        }
        /// <summary>
        /// Writes the panel first and then recounts matches, rebuilds the list and resets the
        /// buttons. UpdateUnits and UpdateLists are passed to the panel unchanged.
        /// </summary>
        private void WriteToToolParams(int UpdateUnits, int UpdateLists)
        {
            lbName.Text = Tool.LongName();
            ToolPanel.WriteToToolParams(UpdateUnits, UpdateLists);
            // n is the number of entries matching the search, shown against the total entry count.
            int n = XmlToolDB.CompareSearch(Tool);
            try
            {
                lbMatches.Text = n.ToString() + " of " + XmlToolDB.DB.Length.ToString() + " Tools Match Your Search";
                lbMatches.ForeColor = Color.Black;
            }
            catch
            {
                lbMatches.Text = "Invalid Database";
                lbMatches.ForeColor = Color.Red;
            }
            WriteToToolCombo();
            UpdateToolButtons();
        }

        /// <summary>
        /// Worked cases: i == 1 gives an enabled "Update" and an enabled Delete; i == 3 gives a
        /// disabled "Update" and an enabled Delete; i == 0 gives an enabled "Add" and a disabled
        /// Delete.
        /// </summary>
        public void UpdateToolButtons()
        {
            int i, j;
            i = XmlToolDB.Compare(Tool, out j);
            // Going by the callers, Compare returns 0 or 2 when the tool is not stored, 1 when it
            // is stored with different parameters, and 3 for an exact match. An exact match needs
            // no Add or Update, so 3 disables the button.
            if (i == 0 || i == 2)
            {
                bnAdd.Text = "Add";
                bnDelete.Enabled = false;
            }
            else
            {
                bnAdd.Text = "Update";
                bnDelete.Enabled = true;
            }
            if (i == 3)
            {
                bnAdd.Enabled = false;
            } else {
                bnAdd.Enabled = true;
            }
        }
        /// <summary>
        /// Compares Tool with each stored entry, first by name and then with Equals, and offers to
        /// add or update only in the -1 and non-negative cases. k == -2 asks nothing.
        /// </summary>
        private void ChangeDB()
        {
            int i, k;
            // k stays -1 when no name matches and becomes the first entry with the same name
            // otherwise. It becomes -2 if any entry equals Tool, which overrides a name match
            // whatever the order.
            k = -1;
            if (XmlToolDB.DB != null)
            {
                for (i = 0; i < XmlToolDB.DB.Length; i++)
                {
                    if (XmlToolDB.DB[i].Name == Tool.Name && k == -1)
                    {
                        k = i;
                    }
                    if (XmlToolDB.DB[i].Equals(Tool))
                    {
                        k = -2;
                    }
                }
            }
            // Prompts only when FullEdit is false.
            if(!FullEdit)
            {
                if (k == -1)  // not in database, ask if we should add tool
                {
                    if (MessageBox.Show("This tool is not in the Tool Database.  If you do not add the tool to the database, then the current settings will be lost.", "Do want to add " + Tool.Name + " to the Tool Database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Added without Sort, unlike bnAdd_Click, so the new entry stays at the
                        // position where Add puts it.
                        XmlToolDB.Add(Tool);
                        XmlToolDB.Save(false);
                        WriteToToolCombo();
                    }
                }
                if (k >= 0)  // in the tool database, see if we need to update it
                {
                    if (MessageBox.Show("The tool properties do not exactly match the database.  If you do not update the database, then the current settings will be lost.", "Do you want to update " + Tool.Name + " in the Tool Database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Updates the first entry with the same name, since k is fixed at the
                        // first name match.
                        XmlToolDB.DB[k].Copy(Tool);
                        XmlToolDB.Save(false);
                        WriteToToolCombo();
                    }
                }
            }
        }

        /// <summary>
        /// An unmatched named tool is added or updated, and the dialog then stays open. A matched
        /// tool, an empty name or a "No" answer closes the dialog with OK.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            if (MadeSelection)
            {
                int k;
                // Checked only after a double-click selection and only for a named tool.
                if (XmlToolDB.Compare(Tool, out k) != 3 && Tool.Name != String.Empty)  // tool specified, but not in database
                {
                    string Warning = String.Empty;
                    if (DC == 1)
                    {
                        // Adds or updates without asking, then returns without closing, so OK must
                        // be pressed again.
                        bnAdd_Click(null, null);
                        return;
                    }
                    else
                    {
                        // Compare is called again for each test. Its results are assumed not to
                        // change between calls.
                        if (XmlToolDB.Compare(Tool, out k) == 0 || XmlToolDB.Compare(Tool, out k) == 2)
                        {
                            Warning = "This tool is not in the database.  Do you want to ADD it now?";
                        }
                        if (XmlToolDB.Compare(Tool, out k) == 1)
                        {
                            Warning = "This tool is in the database, but some parameters are different.  Do you want to UPDATE it now?";
                        }
                        if (MessageBox.Show(Warning, "Database Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // Returns without closing after the add, so OK must be pressed again.
                            bnAdd_Click(null, null);
                            return;
                        }
                    }
                }
                // Run only on the OK path, so a cancelled dialog leaves Tool as it was.
                Tool.ClearNegativeValues();
                this.DialogResult = DialogResult.OK;
            } else {
                // Without a double-click selection, OK closes the dialog as Cancel.
                this.DialogResult = DialogResult.Cancel;
            }
            // Close comes after DialogResult is set, so ShowDialog callers see OK or Cancel.
            Close();
        }

        /// <summary>
        /// Delegates the whole export to the database.
        /// </summary>
        private void bnExport_Click(object sender, EventArgs e)
        {
            XmlToolDB.Export();
        }

        /// <summary>
        /// Both this and SelectionChangeCommitted can fire for one change. The second call reloads
        /// nothing, because LoadDBIfNeeded compares file names.
        /// </summary>
        private void cbManufacturer_Leave(object sender, EventArgs e)
        {
            // Uses the typed text, so a name with no matching file still changes the target file
            // name.
            Manufacturer = cbManufacturer.Text;
            LoadDBIfNeeded();
            WriteToToolParams(0);
        }

        private void cbManufacturer_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Manufacturer = (string)cbManufacturer.SelectedItem;
            LoadDBIfNeeded();
            WriteToToolParams(0);
        }

        /// <summary>
        /// Clears only the criteria. MadeSelection and the database are left as they are.
        /// </summary>
        private void bnClear_Click(object sender, EventArgs e)
        {
            Tool.ClearForSearch();
            WriteToToolParams(0);
        }

        /// <summary>
        /// Loads at most twice per call. If Load leaves FileName different from FN, the second test
        /// loads FN again.
        /// </summary>
        private void LoadDBIfNeeded()
        {
            string FN = CreateDBName();
            if (XmlToolDB == null)
            {
                XmlToolDB = new ToolDatabase();
                XmlToolDB.Load(FN);
            }
            // Reloads only when the derived file name differs from the one loaded. Switching back
            // and forth reloads each time.
            if (XmlToolDB.FileName != FN)
            {
                XmlToolDB.Load(FN);
            }
            // Refreshes the manufacturer box even when nothing was reloaded, so the filename line
            // stays current.
            WriteToManufacturer();
        }

        public string CreateDBName()
        {
            // Callers that only hand in the database (the pickers) keep its file.
            if (Prefs == null) return XmlToolDB.FileName;
            string FN = Prefs.ToolFilename + "\\IxmeLiaToolDB";
            if (Manufacturer.Length > 1 && !Manufacturer.Contains("I don't know"))
            {
                FN += "_" + Manufacturer;
            }
            FN += ".xml";
            return FN;
        }

        /// <summary>
        /// Registered for the list's Click event. It does nothing.
        /// </summary>
        private void cbTool_MouseClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps the list row back to a database index, bounds-checks it, and shows a copy in the
        /// panel. Tool and MadeSelection are left untouched.
        /// </summary>
        private void cbTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // set preview parameters
            int k = XmlToolDB.IndexFromSearch(Tool, cbTool.SelectedIndex);
            if (k >= 0 && k < XmlToolDB.DB.Length)
            {
                PreviewTool.Copy(XmlToolDB.DB[k]);
                ToolPanel.Tool = PreviewTool;
                ToolPanel.WriteToToolParams(1, 1);
            }
        }

        private void cbTool_MouseDoubleClick(object sender, EventArgs e)
        {
            // Uses the same row-to-index mapping as the preview, so the list must have been built
            // from the current Tool criteria.
            int k = XmlToolDB.IndexFromSearch(Tool, cbTool.SelectedIndex);
            if (k >= 0 && k < XmlToolDB.DB.Length)
            {
                // Commits the previewed entry into Tool and marks a selection for bnOK_Click.
                MadeSelection = true;
                Tool.Copy(XmlToolDB.DB[k]);
                ToolPanel.Tool = Tool;
            }
            // Runs even when no valid row was hit, so a stray double-click still refreshes the
            // panel and the list.
            WriteToToolParams(0, 1);
        }

        /// <summary>
        /// After a double-click the panel already holds Tool, so here it only rewrites units and
        /// lists.
        /// </summary>
        private void cbTool_Leave(object sender, EventArgs e)
        {
            // Leaving the list puts the working Tool back in the panel in place of the preview.
            ToolPanel.Tool = Tool;
            WriteToToolParams(1, 1);
        }

        /// <summary>
        /// Lists the "IxmeLiaToolDB_" XML files in the preference folder as manufacturer names and
        /// shows the loaded file name.
        /// </summary>
        private void WriteToManufacturer()
        {
            // Find out what databases we have, and list them in the drop down box
            tbFilename.Text = "Filename: " + XmlToolDB.FileName;
            string[] Files;
            int n;
            try
            {
                // Only the top folder is searched. Any failure, including a null Prefs, leaves
                // Files null and the list holding only the default entry.
                Files = Directory.GetFiles(Prefs.ToolFilename, "*.xml", SearchOption.TopDirectoryOnly);
            }
            catch
            {
                Files = null;
            }
            cbManufacturer.Items.Clear();
            // Always added, so the box never ends up empty.
            cbManufacturer.Items.Add("(I don't know)");
            if (Files != null)
            {
                for (n = 0; n < Files.Length; n++)
                {
                    string s = Path.GetFileName(Files[n]);
                    if (s.StartsWith("IxmeLiaToolDB_") && s.EndsWith(".xml"))
                    {
                        // Strips the "IxmeLiaToolDB_" prefix and the 4-character ".xml" suffix.
                        // For example, "IxmeLiaToolDB_X.xml" gives "X". A file named exactly
                        // "IxmeLiaToolDB_.xml" yields an empty name, which the next test skips.
                        s = s.Substring("IxmeLiaToolDB_".Length, s.Length - "IxmeLiaToolDB_".Length - 4);
                        if (s.Length > 0)
                        {
                            cbManufacturer.Items.Add(s);
                        }
                    }
                }
            }
            // Set after refilling, so the box shows the current Manufacturer even when no file
            // matches it.
            cbManufacturer.Text = Manufacturer;
        }

        /// <summary>
        /// Maps the check box to 1 or 0 for the panel and redraws without rewriting units.
        /// </summary>
        private void ckShowAll_Click(object sender, EventArgs e)
        {
            if (ckShowAll.Checked)
            {
                ToolPanel.ShowAll = 1;
            }
            else
            {
                ToolPanel.ShowAll = 0;
            }
            WriteToToolParams(0);
        }
    }
}
