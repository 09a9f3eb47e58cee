/*
 * Runs a modal search-and-pick dialog over a holder database. The panel edits Holder as a set of
 * search criteria, and the list shows only the database entries that pass Holder.CompareSearch. A
 * single click copies an entry into PreviewHolder and shows it in the panel. A double click copies
 * it into Holder and sets MadeSelection, which OK needs before it returns DialogResult.OK with
 * Holder as the pick. The manufacturer box picks which XML file XmlHolderDB loads through
 * CreateDBName, and Add, Update and Delete change that database and save it at once. Callers set
 * Holder, Prefs, DC and MetricUnits before showing the form, because Load reads them all.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
   public class IxmeLiaHolderSearch : Form
   {
      /// <summary>
      /// MetricUnits and DC are handed to the panel in Load, so set them before showing the dialog.
      /// </summary>
      public int MetricUnits = 1;
      /// <summary>
      /// Read only by ChangeDB. When false, that method asks whether to add or update a holder that
      /// differs from the database.
      /// </summary>
      public bool FullEdit = true;
      /// <summary>
      /// Forms the stem "IxmeLia" + TypeName + "DB" in CreateDBName and the prefix that
      /// WriteToManufacturer matches, so a manufacturer's file is listed and loaded under the same
      /// name.
      /// </summary>
      public string TypeName = "Holder";
      /// <summary>
      /// Holder starts cleared so a caller can fill it. Load then copies it into OldHolder and
      /// clears it again for searching.
      /// </summary>
      public IxmeLiaHolderSearch()
      {
         Holder = new HolderParams();
         Holder.ClearForSearch();
         Tool = new ToolParams();
         Tool.CutDiameter = 0.0254;
         InitializeComponent();
      }
      public TextBox[] tbD;
      public TextBox[] tbL;
      public ComboBox[] cbU;
      /// <summary>
      /// Copied to the panel in Load. A value of 1 also keeps bnExport hidden in
      /// UpdateHolderButtons.
      /// </summary>
      public int DC;

      /// <summary>
      /// Set only by a double-click on a valid list entry. bnOK_Click reads it to choose between OK
      /// and No.
      /// </summary>
      public bool MadeSelection;
      /// <summary>
      /// Feeds CreateDBName, so it decides which database file is loaded. It is set from the
      /// manufacturer box, and WriteToManufacturer writes it back into that box.
      /// </summary>
      public string Manufacturer;
      /// <summary>
      /// Holds the single-clicked entry for display only. It is never saved or returned.
      /// </summary>
      public HolderParams PreviewHolder;
      public HolderParams Holder;
      public ToolParams Tool;
      /// <summary>
      /// Snapshot of the caller's holder, used only to highlight the matching list entry on load.
      /// </summary>
      public HolderParams OldHolder;
      public HolderDatabase XmlHolderDB;
      /// <summary>
      /// When null, CreateDBName keeps the database's current file. The directory lookup in
      /// WriteToManufacturer then throws inside its try, so the box holds only its default entry.
      /// </summary>
      public DravevexPreferenceParams Prefs;

      private Button bnOK;
      private Button bnDelete;
      private Button bnAdd;
      private Button button1;
      private Button bnExport;
      private TextBox tbFilename;
      private ListBox cbHolder;
      private Label label12;
      private Label lbMatches;
      private Label label7;
      private Button bnClear;
      private ComboBox cbManufacturer;
      private Label lbName;
      public CheckBox ckShowAll;
      private IxmeLiaHolderPanel HolderPanel;
      private System.ComponentModel.Container components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// button1 closes the dialog as Cancel through its DialogResult, with no handler. lbName and
      /// tbFilename start hidden, and HolderPanel sits at the same position as lbName.
      /// </summary>
      private void InitializeComponent()
      {
         this.bnOK = new System.Windows.Forms.Button();
         this.bnDelete = new System.Windows.Forms.Button();
         this.bnAdd = new System.Windows.Forms.Button();
         this.button1 = new System.Windows.Forms.Button();
         this.bnExport = new System.Windows.Forms.Button();
         this.tbFilename = new System.Windows.Forms.TextBox();
         this.cbHolder = new System.Windows.Forms.ListBox();
         this.label12 = new System.Windows.Forms.Label();
         this.lbMatches = new System.Windows.Forms.Label();
         this.label7 = new System.Windows.Forms.Label();
         this.bnClear = new System.Windows.Forms.Button();
         this.cbManufacturer = new System.Windows.Forms.ComboBox();
         this.lbName = new System.Windows.Forms.Label();
         this.ckShowAll = new System.Windows.Forms.CheckBox();
         this.HolderPanel = new IxmeLiaHolderPanel();
         this.SuspendLayout();
         // 
         // bnOK
         // 
         this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.bnOK.Location = new System.Drawing.Point(219, 674);
         this.bnOK.Name = "bnOK";
         this.bnOK.Size = new System.Drawing.Size(88, 24);
         this.bnOK.TabIndex = 20;
         this.bnOK.Text = "OK";
         this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
         // 
         // bnDelete
         // 
         this.bnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.bnDelete.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.bnDelete.Location = new System.Drawing.Point(535, 642);
         this.bnDelete.Name = "bnDelete";
         this.bnDelete.Size = new System.Drawing.Size(88, 24);
         this.bnDelete.TabIndex = 3;
         this.bnDelete.Text = "Delete";
         this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
         // 
         // bnAdd
         // 
         this.bnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.bnAdd.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.bnAdd.Location = new System.Drawing.Point(441, 642);
         this.bnAdd.Name = "bnAdd";
         this.bnAdd.Size = new System.Drawing.Size(88, 24);
         this.bnAdd.TabIndex = 2;
         this.bnAdd.Text = "Add";
         this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
         // 
         // button1
         // 
         this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.button1.Location = new System.Drawing.Point(329, 674);
         this.button1.Name = "button1";
         this.button1.Size = new System.Drawing.Size(88, 24);
         this.button1.TabIndex = 21;
         this.button1.Text = "Cancel";
         // 
         // bnExport
         // 
         this.bnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.bnExport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.bnExport.Location = new System.Drawing.Point(358, 642);
         this.bnExport.Name = "bnExport";
         this.bnExport.Size = new System.Drawing.Size(77, 24);
         this.bnExport.TabIndex = 4;
         this.bnExport.Text = "Export DB";
         this.bnExport.UseVisualStyleBackColor = true;
         this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
         // 
         // tbFilename
         // 
         this.tbFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.tbFilename.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.tbFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.tbFilename.Location = new System.Drawing.Point(-8, 279);
         this.tbFilename.Name = "tbFilename";
         this.tbFilename.ReadOnly = true;
         this.tbFilename.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
         this.tbFilename.Size = new System.Drawing.Size(639, 15);
         this.tbFilename.TabIndex = 90;
         this.tbFilename.Text = "Filename:";
         this.tbFilename.Visible = false;
         // 
         // cbHolder
         // 
         this.cbHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.cbHolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.cbHolder.FormattingEnabled = true;
         this.cbHolder.ItemHeight = 16;
         this.cbHolder.Location = new System.Drawing.Point(9, 29);
         this.cbHolder.Name = "cbHolder";
         this.cbHolder.Size = new System.Drawing.Size(644, 212);
         this.cbHolder.TabIndex = 0;
         this.cbHolder.SelectedIndexChanged += new System.EventHandler(this.cbHolder_SelectedIndexChanged);
         this.cbHolder.DoubleClick += new System.EventHandler(this.cbHolder_DoubleClick);
         this.cbHolder.Leave += new System.EventHandler(this.cbHolder_Leave);
         // 
         // label12
         // 
         this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label12.Location = new System.Drawing.Point(11, 279);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(644, 19);
         this.label12.TabIndex = 95;
         this.label12.Text = "Search Parameters";
         this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // lbMatches
         // 
         this.lbMatches.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.lbMatches.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lbMatches.Location = new System.Drawing.Point(9, 7);
         this.lbMatches.Name = "lbMatches";
         this.lbMatches.Size = new System.Drawing.Size(644, 19);
         this.lbMatches.TabIndex = 94;
         this.lbMatches.Text = "XXX Holders Match This Search";
         this.lbMatches.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // label7
         // 
         this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label7.Location = new System.Drawing.Point(10, 244);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(146, 24);
         this.label7.TabIndex = 129;
         this.label7.Text = "Holder Database:";
         this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // bnClear
         // 
         this.bnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.bnClear.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.bnClear.Location = new System.Drawing.Point(9, 641);
         this.bnClear.Name = "bnClear";
         this.bnClear.Size = new System.Drawing.Size(220, 24);
         this.bnClear.TabIndex = 130;
         this.bnClear.Text = "Clear All Search Parameters";
         this.bnClear.Click += new System.EventHandler(this.bnClear_Click);
         // 
         // cbManufacturer
         // 
         this.cbManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.cbManufacturer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.cbManufacturer.ForeColor = System.Drawing.SystemColors.WindowText;
         this.cbManufacturer.Location = new System.Drawing.Point(149, 245);
         this.cbManufacturer.Name = "cbManufacturer";
         this.cbManufacturer.Size = new System.Drawing.Size(504, 24);
         this.cbManufacturer.Sorted = true;
         this.cbManufacturer.TabIndex = 57;
         this.cbManufacturer.SelectionChangeCommitted += new System.EventHandler(this.cbManufacturer_SelectionChangeCommitted);
         this.cbManufacturer.Leave += new System.EventHandler(this.cbManufacturer_Leave);
         // 
         // lbName
         // 
         this.lbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.lbName.BackColor = System.Drawing.Color.LightSteelBlue;
         this.lbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.lbName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lbName.Location = new System.Drawing.Point(9, 303);
         this.lbName.Name = "lbName";
         this.lbName.Size = new System.Drawing.Size(644, 24);
         this.lbName.TabIndex = 131;
         this.lbName.Text = "Name:";
         this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.lbName.Visible = false;
         // 
         // ckShowAll
         // 
         this.ckShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.ckShowAll.Location = new System.Drawing.Point(9, 671);
         this.ckShowAll.Name = "ckShowAll";
         this.ckShowAll.Size = new System.Drawing.Size(97, 17);
         this.ckShowAll.TabIndex = 132;
         this.ckShowAll.Text = "Show All Fields";
         this.ckShowAll.UseVisualStyleBackColor = true;
         this.ckShowAll.Click += new System.EventHandler(this.ckShowAll_Click);
         // 
         // HolderPanel
         // 
         this.HolderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.HolderPanel.AutoScroll = true;
         this.HolderPanel.AutoScrollMargin = new System.Drawing.Size(10, 10);
         this.HolderPanel.BackColor = System.Drawing.Color.LightGray;
         this.HolderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.HolderPanel.Location = new System.Drawing.Point(9, 303);
         this.HolderPanel.Name = "HolderPanel";
         this.HolderPanel.Size = new System.Drawing.Size(644, 332);
         this.HolderPanel.TabIndex = 133;
         // 
         // IxmeLiaHolderSearch
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.AutoScroll = true;
         this.ClientSize = new System.Drawing.Size(666, 703);
         this.Controls.Add(this.HolderPanel);
         this.Controls.Add(this.ckShowAll);
         this.Controls.Add(this.lbName);
         this.Controls.Add(this.cbManufacturer);
         this.Controls.Add(this.bnClear);
         this.Controls.Add(this.label7);
         this.Controls.Add(this.cbHolder);
         this.Controls.Add(this.label12);
         this.Controls.Add(this.lbMatches);
         this.Controls.Add(this.tbFilename);
         this.Controls.Add(this.bnExport);
         this.Controls.Add(this.button1);
         this.Controls.Add(this.bnOK);
         this.Controls.Add(this.bnDelete);
         this.Controls.Add(this.bnAdd);
         this.Name = "IxmeLiaHolderSearch";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "IxmeLia Holder Search";
         this.Load += new System.EventHandler(this.IxmeLiaHolders_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion

      private void IxmeLiaHolders_Load(object sender, EventArgs e)
      {
         LoadDBIfNeeded();
         WriteToManufacturer();
         PreviewHolder = new HolderParams();
         OldHolder = new HolderParams();
         // OldHolder must take the caller's holder before it is cleared for searching, or
         // WriteToHolderCombo(true) has nothing to highlight.
         OldHolder.Copy(Holder);
         Holder.ClearForSearch();
         // The panel is set up before WriteToHolderParams runs, because that call has the panel
         // rewrite its fields from the Holder and Tool assigned here.
         HolderPanel.MetricUnits = MetricUnits;
         HolderPanel.Search = 1;
         HolderPanel.ShowAll = 0;
         HolderPanel.DC = DC;
         HolderPanel.SearchDisplay = true;
         HolderPanel.Holder = Holder;
         HolderPanel.Tool = Tool;
         // The panel gets SimpleParamChanged as its change callback, so the match count and the
         // list follow edits to the search holder.
         HolderPanel.SimpleChange = SimpleParamChanged;
         WriteToHolderParams(1, 1);
         // Runs after WriteToHolderParams, which rebuilds the list without a highlight, so the
         // caller's holder stays selected.
         WriteToHolderCombo(true);
         // Nothing in this form makes the button visible again. UpdateHolderButtons only hides it
         // again when DC is 1.
         bnExport.Visible = false;
      }
      private void WriteToHolderCombo()
      {
         WriteToHolderCombo(false);
      }
      /// <summary>
      /// Rebuilds the list from scratch on each call. BeginUpdate and EndUpdate hold off redrawing
      /// while items are cleared and added, and ct is the list index that the next match will get.
      /// </summary>
      private void WriteToHolderCombo(bool Highlight)
      {
         int a;
         int ct = 0;
         cbHolder.BeginUpdate();
         cbHolder.Items.Clear();
         if (XmlHolderDB.DB != null)
         {
            for (a = 0; a < XmlHolderDB.DB.Length; a++)
            {

               // A result of 3 means the entry passes the search. The list index counts matches
               // only, not database positions, so handlers map it back through IndexFromSearch.
               if (Holder.CompareSearch(XmlHolderDB.DB[a]) == 3)
               {
                  cbHolder.Items.Add(XmlHolderDB.DB[a].LongName());
                  if (Highlight && OldHolder.Compare(XmlHolderDB.DB[a]) == 3)
                  {
                     // Setting SelectedIndex raises SelectedIndexChanged, which loads that entry
                     // into the preview. If several entries match, the last one stays selected.
                     cbHolder.SelectedIndex = ct;
                  }
                  ct++;
               }
            }
         }
         cbHolder.EndUpdate();
      }
      /// <summary>
      /// Refreshes the name, match count, list and buttons the same way WriteToHolderParams does,
      /// but leaves the panel's fields alone.
      /// </summary>
      public void SimpleParamChanged()
      {
         // Edits made while the panel shows PreviewHolder must not change the search or the list.
         if (HolderPanel.Holder == Holder)
         {
            lbName.Text = Holder.LongName();
            int ct = XmlHolderDB.CompareSearch(Holder);
            // If DB is null, DB.Length throws, and the label shows "Invalid Database".
            try
            {
               lbMatches.Text = ct.ToString() + " of " + XmlHolderDB.DB.Length.ToString() + " Holders Match Your Search";
               lbMatches.ForeColor = Color.Black;
            }
            catch
            {
               lbMatches.Text = "Invalid Database";
               lbMatches.ForeColor = Color.Red;
            }
            WriteToHolderCombo();
            UpdateHolderButtons();
         }
      }

      /// <summary>
      /// Compare returns a code and, in a, the related database entry. Code 1 copies Holder over
      /// entry a, 2 asks the user through DlgHolderSameName, 3 refuses, and 0 adds. For example,
      /// when the dialog returns 1, RetVal becomes 0, and the holder is then added as a new entry,
      /// sorted and saved.
      /// </summary>
      private void bnAdd_Click(object sender, EventArgs e)
      {
         int a;
         int RetVal = XmlHolderDB.Compare(Holder, out a);
         if (RetVal == 1)
         {
            // Updates entry a in place and saves it, then rebuilds the list from the changed
            // database.
            XmlHolderDB.DB[a].Copy(Holder);
            XmlHolderDB.Save(false);
            WriteToHolderCombo();
         }
         if (RetVal == 2)
         {
            DlgHolderSameName inputbox = new DlgHolderSameName();
            inputbox.NewName = Holder.Name;
            inputbox.OldName = XmlHolderDB.DB[a].Name;
            inputbox.ShowDialog();
            switch (inputbox.Result)
            {
               case 1:
                  // Setting RetVal to 0 makes the add branch below run too, which is why these
                  // checks are separate ifs and not else-ifs.
                  RetVal = 0;
                  break;
               case 2:
                  XmlHolderDB.DB[a].Copy(Holder);
                  XmlHolderDB.Sort();
                  WriteToHolderCombo();
                  XmlHolderDB.Save(false);
                  break;
               case 3:
                  // Throws away the user's edits and takes the stored entry; nothing is saved.
                  Holder.Copy(XmlHolderDB.DB[a]);
                  break;
            }
         }
         if (RetVal == 3)
         {
            MessageBox.Show("Unable to add/update this holder in the database.", "Holder is already in database.", MessageBoxButtons.OK);
         }
         if (RetVal == 0)
         {
            XmlHolderDB.Add(Holder);
            XmlHolderDB.Sort();
            // A FileName of "Error" marks a database with no usable file. If the user answers No,
            // the holder stays in memory only and is never saved.
            if (XmlHolderDB.FileName == "Error")
            {
               string NameStr = CreateDBName();
               if (MessageBox.Show(NameStr, "Do you want to create a new database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
               {
                  XmlHolderDB.FileName = NameStr;
                  XmlHolderDB.Save(false);
               }
            }
            else
            {
               XmlHolderDB.Save(false);
            }

            WriteToHolderCombo();
         }
         // Runs on every outcome. The manufacturer list picks up a file that was just created, and
         // the panel shows Holder, including a stored entry taken over in case 3.
         WriteToManufacturer();
         WriteToHolderParams(0, 1);
      }

      private void bnDelete_Click(object sender, EventArgs e)
      {
         // Deleting is refused whenever it would leave the database empty.
         if (XmlHolderDB.DB == null || XmlHolderDB.DB.Length < 2)
         {
            MessageBox.Show("You must have at least one entry in the database.", "Unable to Delete");
            return;
         }
         DialogResult Result = MessageBox.Show("DELETE HOLDER: " + Holder.Name, "Are you sure that you want to delete this holder from the Holder Database?", MessageBoxButtons.YesNo);
         if (Result == DialogResult.Yes)
         {
            int a;
            int RetVal = XmlHolderDB.Compare(Holder, out a);
            // Only an exact match (3) is deleted, and its index is bounds-checked first.
            if (RetVal == 3 && a >= 0 && XmlHolderDB.DB != null && XmlHolderDB.DB.Length > a)
            {
               XmlHolderDB.Delete(a);
               XmlHolderDB.Sort();
               XmlHolderDB.Save(false);
               // Clearing the search afterwards lists every remaining entry.
               Holder.ClearForSearch();
               WriteToHolderParams(0, 1);
            }
         }
      }
      private void WriteToHolderParams(int UpdateUnits)
      {
         WriteToHolderParams(UpdateUnits, 0);
      }
      /// <summary>
      /// Full refresh after Holder changes: name label, every panel field, match count, list and
      /// buttons. With 4 of 10 entries passing the search, the label reads "4 of 10 Holders Match
      /// Your Search".
      /// </summary>
      private void WriteToHolderParams(int UpdateUnits, int UpdateListBoxes)
      {
         lbName.Text = Holder.LongName();
         HolderPanel.WriteToHolderParams(1, 1);
         int ct = XmlHolderDB.CompareSearch(Holder);
         try
         {
            lbMatches.Text = ct.ToString() + " of " + XmlHolderDB.DB.Length.ToString() + " Holders Match Your Search";
            lbMatches.ForeColor = Color.Black;
         }
         catch
         {
            lbMatches.Text = "Invalid Database";
            lbMatches.ForeColor = Color.Red;
         }
         WriteToHolderCombo();
         UpdateHolderButtons();
      }
      public void UpdateHolderButtons()
      {
         int a;
         int RetVal = XmlHolderDB.Compare(Holder, out a);
         // Results 0 and 2 have no entry to delete. Result 1 can be updated. Result 3 is identical
         // to the stored entry, so there is nothing to update.
         if (RetVal == 0 || RetVal == 2)
         {
            bnAdd.Text = "Add";
            bnDelete.Enabled = false;
         }
         else
         {
            bnAdd.Text = "Update";
            bnDelete.Enabled = true;
         }
         if (RetVal == 3)
         {
            bnAdd.Enabled = false;
         }
         else
         {
            bnAdd.Enabled = true;
         }
         if (DC == 1)
         {
            bnExport.Visible = false;
         }
      }
      /// <summary>
      /// b ends as -2 if any entry equals Holder. Otherwise it is the index of the first entry with
      /// the same name, or -1 if no entry shares the name. The user is asked only when FullEdit is
      /// false, and -2 asks nothing. With entries [A, B], where B equals Holder and has its name, b
      /// goes -1, then 1, then -2.
      /// </summary>
      private void ChangeDB()
      {
         int a;
         int b = -1;
         if (XmlHolderDB.DB != null)
         {
            for (a = 0; a < XmlHolderDB.DB.Length; a++)
            {
               // b keeps the first entry with the same name. It becomes -2 once any entry is
               // equal, whatever comes before or after it.
               if (XmlHolderDB.DB[a].Name == Holder.Name && b == -1)
               {
                  b = a;
               }
               if (XmlHolderDB.DB[a].Equals(Holder))
               {
                  b = -2;
               }
            }
         }
         if (!FullEdit)
         {
            if (b == -1)
            {
               if (MessageBox.Show("This holder is not in the Holder Database.  If you do not add the holder to the database, then the current settings will be lost.", "Do want to add " + Holder.Name + " to the Holder Database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
               {
                  XmlHolderDB.Add(Holder);
                  XmlHolderDB.Save(false);
                  WriteToHolderCombo();
               }
            }
            if (b >= 0)
            {
               if (MessageBox.Show("The holder properties do not exactly match the database.  If you do not update the database, then the current settings will be lost.", "Do you want to update " + Holder.Name + " in the Holder Database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
               {
                  XmlHolderDB.DB[b].Copy(Holder);
                  XmlHolderDB.Save(false);
                  WriteToHolderCombo();
               }
            }
         }
      }

      /// <summary>
      /// Only a holder picked by double-click can be returned as OK. If it differs from its
      /// database entry, the user is first offered to add or update it.
      /// </summary>
      private void bnOK_Click(object sender, EventArgs e)
      {
        if (MadeSelection == true)
        {
           int a;
           int Result = XmlHolderDB.Compare(Holder, out a);
           // Clicking Yes saves through bnAdd_Click and returns without closing, so the user sees
           // the result and presses OK again.
           if (Result != 3 && Holder.Name != "")
           {
              string Prompt = "";
              // Results 0 and 2 both lead to ADD. For 2, the name-clash dialog then appears inside
              // bnAdd_Click. A holder with an empty name skips this prompt entirely and is
              // returned as it is.
              if (Result == 0 || Result == 2)
              {
                 Prompt = "This holder is not in the database.  Do you want to ADD it now?";
              }
              if (Result == 1)
              {
                 Prompt = "This holder is in the database, but some parameters are different.  Do you want to UPDATE it now?";
              }

              if (MessageBox.Show(Prompt, "Database Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
              {
                 bnAdd_Click(null, null);
                 return;
              }
           }

            // Runs only on the accepting path. Cancel and no-selection leave Holder as it is.
            Holder.ClearNegativeValues();
            DialogResult = DialogResult.OK;
        }
        else
        {
           // Closing without a double-clicked holder reports No, not OK.
           DialogResult = DialogResult.No;
        }
        this.Close();
      }

      private void rbHolder1_Click(object sender, EventArgs e)
      {

      }

      private void FocusChanged(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Hands the export to the loaded database. The button is hidden from Load onwards.
      /// </summary>
      private void bnExport_Click(object sender, EventArgs e)
      {
         XmlHolderDB.Export();
      }

      /// <summary>
      /// Takes the typed text, so a name that is not in the list still maps to its own file name,
      /// which LoadDBIfNeeded then tries to load.
      /// </summary>
      private void cbManufacturer_Leave(object sender, EventArgs e)
      {
         Manufacturer = cbManufacturer.Text;
         LoadDBIfNeeded();
         WriteToHolderParams(0, 1);
      }

      private void cbManufacturer_SelectionChangeCommitted(object sender, EventArgs e)
      {
         // Handles a pick from the drop-down. SelectedItem is the default entry or one of the
         // names that WriteToManufacturer added.
         Manufacturer = cbManufacturer.SelectedItem.ToString();
         LoadDBIfNeeded();
         WriteToHolderParams(0, 1);
      }

      /// <summary>
      /// Resets the search and rebinds the panel to Holder, which also drops any preview that was
      /// shown.
      /// </summary>
      private void bnClear_Click(object sender, EventArgs e)
      {
         Holder.ClearForSearch();
         HolderPanel.Holder = Holder;
         WriteToHolderParams(0, 1);
      }
      private void LoadDBIfNeeded()
      {
         string FileNameStr = CreateDBName();
         // The first call creates and loads the database. Later calls reload only when the
         // manufacturer maps to a different file.
         if (XmlHolderDB == null)
         {
            XmlHolderDB = new HolderDatabase();
            XmlHolderDB.Load(FileNameStr);
         }
         if (XmlHolderDB.FileName != FileNameStr)
         {
            XmlHolderDB.Load(FileNameStr);
         }
         // Rebuilding the list picks up a file that a save may have just created.
         WriteToManufacturer();
      }
      public string CreateDBName()
      {
         // Callers that only hand in the database (the pickers) keep its file.
         if (Prefs == null) return XmlHolderDB.FileName;
         string Str = Prefs.HolderFilename + "\\IxmeLia" + TypeName + "DB";
         if (Manufacturer.Length > 1 && !Manufacturer.Contains("I don't know"))
         {
            Str = Str + "_" + Manufacturer;
         }
         Str += ".xml";
         return Str;
      }
      private void WriteToManufacturer()
      {
         // The text is updated even though the box starts hidden.
         tbFilename.Text = "Filename: " + XmlHolderDB.FileName;
         int ctr;
         string[] Files;
         try
         {
            Files = System.IO.Directory.GetFiles(Prefs.HolderFilename, "*.xml", System.IO.SearchOption.TopDirectoryOnly);
         }
         catch
         {
            Files = null;
         }
         cbManufacturer.Items.Clear();
         // The box is sorted, so this default entry takes its alphabetical place among the
         // manufacturer names.
         cbManufacturer.Items.Add("(I don't know)");
         if (Files != null)
         {
            for (ctr = 0; ctr < Files.Length; ctr++)
            {
               string FileName = System.IO.Path.GetFileName(Files[ctr]);
               if (FileName.StartsWith("IxmeLia" + TypeName + "DB_") && FileName.EndsWith(".xml"))
               {
                  // Strips the "IxmeLia" + TypeName + "DB_" prefix and the ".xml" suffix. With
                  // TypeName "Holder", "IxmeLiaHolderDB_XY.xml" gives "XY".
                  string Prefix = "IxmeLia" + TypeName + "DB_";
                  FileName = FileName.Substring(Prefix.Length, FileName.Length - Prefix.Length - 4);
                  // A file named exactly as the prefix plus ".xml" yields an empty name and is
                  // skipped.
                  if (FileName.Length > 0)
                  {
                     cbManufacturer.Items.Add(FileName);
                  }
               }
            }
         }
         // Puts the current choice back after the items were cleared.
         cbManufacturer.Text = Manufacturer;
      }

      /// <summary>
      /// Passes the check state to the panel as ShowAll 1 or 0, then rewrites the panel and the
      /// list so the change shows.
      /// </summary>
      private void ckShowAll_Click(object sender, EventArgs e)
      {
        if (ckShowAll.Checked)
        {
            HolderPanel.ShowAll = 1;
        }
        else
        {
            HolderPanel.ShowAll = 0;
        }
        WriteToHolderParams(0, 1);
      }

      private void cbFTWS_SelectionChangeCommitted(object sender, EventArgs e)
      {
      }

      private void cbHolder_DoubleClick(object sender, EventArgs e)
      {
          // SelectedIndex is -1 with nothing selected, so the result is range-checked before use.
          int a = XmlHolderDB.IndexFromSearch(Holder, cbHolder.SelectedIndex);
          if (a >= 0 && a < XmlHolderDB.DB.Length)
          {
              MadeSelection = true;
              // Copies the chosen entry into the search holder, so the search then narrows to that
              // entry.
              Holder.Copy(XmlHolderDB.DB[a]);
              HolderPanel.Holder = Holder;
          }
          // Runs even when no valid entry was chosen, so the list and labels are refreshed either
          // way.
          WriteToHolderParams(0, 1);
      }

      private void cbHolder_Leave(object sender, EventArgs e)
      {
         // Swaps the panel back from the preview to the search holder when the list loses focus.
         HolderPanel.Holder = Holder;
         WriteToHolderParams(1, 1);
      }

      /// <summary>
      /// Raised by clicks and by the highlight in WriteToHolderCombo. It maps the list position to
      /// a database index the same way the double-click handler does.
      /// </summary>
      private void cbHolder_SelectedIndexChanged(object sender, EventArgs e)
      {
         int a = XmlHolderDB.IndexFromSearch(Holder, cbHolder.SelectedIndex);
         if (a >= 0 && a < XmlHolderDB.DB.Length)
         {
            // Only the preview changes here. Holder and MadeSelection stay as they were until a
            // double-click.
            PreviewHolder.Copy(XmlHolderDB.DB[a]);
            HolderPanel.Holder = PreviewHolder;
            // Rewrites the panel from the preview. The match count and the list stay as the search
            // left them.
            HolderPanel.WriteToHolderParams(1, 1);
         }
      }
   }
}
