/*
 * Runs a modal dialog for searching and picking materials from a database with one file per
 * manufacturer. On load, the caller's Material is saved into OldMaterial and Material is cleared
 * into a search template that the embedded IxmeLiaMaterialPanel edits. Each edit reaches
 * SimpleParamChanged, which recounts the matches, refills the filtered list and resets the Add and
 * Delete buttons. Choosing a manufacturer rebuilds the file name from Prefs and reloads
 * XmlMaterialDB only when that name differs. Selecting a row previews it, while a double-click
 * copies the entry into Material and sets MadeSelection, which OK needs to return DialogResult.OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace IxmeLia
{
  /// <summary>
  /// Search dialog. Material holds the search fields and, after a double-click, the chosen entry.
  /// The entries live in one XML file per manufacturer.
  /// </summary>
  public class IxmeLiaMaterialSearch : Form
    {
    /// <summary>
    /// DC and MetricUnits are read only in the Load handler, where they are handed to the panel, so
    /// changes made after the form has loaded have no effect.
    /// </summary>
    public int DC = 0;
    public int MetricUnits = 1;
    /// <summary>
    /// Read only by ChangeDB; while it is true, ChangeDB never prompts.
    /// </summary>
    public bool FullEdit = true;
    /// <summary>
    /// Set only by a double-click on a list row, and checked by bnOK_Click.
    /// </summary>
    public bool MadeSelection;

    public string Manufacturer;
    public string FullFilename;
    /// <summary>
    /// The panel is pointed at this same object, and SimpleParamChanged tells whether the panel is
    /// editing it by comparing MaterialPanel.Material against it.
    /// </summary>
    public MaterialParams Material;
    /// <summary>
    /// Holds the list row being previewed, and the panel shows it until focus leaves the list or a
    /// row is double-clicked.
    /// </summary>
    public MaterialParams PreviewMaterial;
    public MaterialParams OldMaterial;
    /// <summary>
    /// Created by LoadDBIfNeeded when the caller leaves it null; if the caller supplies one and
    /// Prefs is null, CreateDBName keeps that database's FileName.
    /// </summary>
    public MaterialDatabase XmlMaterialDB;
    public DravevexPreferenceParams Prefs;
    private ListBox cbMaterial;

    private System.Windows.Forms.Button bnOK;
    private System.Windows.Forms.Button bnDelete;
    private System.Windows.Forms.Button bnAdd;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label lbMatches;
    private System.Windows.Forms.Label lbName;
    private System.Windows.Forms.Button bnClear;
    private System.Windows.Forms.Button bnExport;
    private ComboBox cbManufacturer;
    private Label label9;
    private IxmeLiaMaterialPanel MaterialPanel;
    public CheckBox ckShowAll;

    private System.ComponentModel.Container components = null;

    /// <summary>
    /// The caller may fill Material between construction and showing, because the Load handler
    /// copies whatever it then holds into OldMaterial.
    /// </summary>
    public IxmeLiaMaterialSearch( )
      {
      Material = new MaterialParams( );
      Material.ClearForSearch( );
      InitializeComponent( );
      }

    protected override void Dispose( bool disposing )
      {
      if( disposing && (components != null) )
        {
        components.Dispose( );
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
            this.bnDelete = new System.Windows.Forms.Button();
            this.bnAdd = new System.Windows.Forms.Button();
            this.bnOK = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cbMaterial = new System.Windows.Forms.ListBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lbMatches = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.bnClear = new System.Windows.Forms.Button();
            this.bnExport = new System.Windows.Forms.Button();
            this.cbManufacturer = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ckShowAll = new System.Windows.Forms.CheckBox();
            this.MaterialPanel = new IxmeLiaMaterialPanel ();
            this.SuspendLayout();
            // 
            // bnDelete
            // 
            this.bnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnDelete.Location = new System.Drawing.Point( 538, 551);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Size = new System.Drawing.Size(88, 24);
            this.bnDelete.TabIndex = 53;
            this.bnDelete.Text = "Delete";
            this.bnDelete.Click += new System.EventHandler(this.bnMatDelete_Click);
            // 
            // bnAdd
            // 
            this.bnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnAdd.Location = new System.Drawing.Point( 442, 551);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new System.Drawing.Size(88, 24);
            this.bnAdd.TabIndex = 52;
            this.bnAdd.Text = "Add";
            this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOK.Location = new System.Drawing.Point(224, 612);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(88, 24);
            this.bnOK.TabIndex = 100;
            this.bnOK.Text = "OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(318, 612);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 24);
            this.button1.TabIndex = 101;
            this.button1.Text = "Cancel";
            // 
            // cbMaterial
            // 
            this.cbMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMaterial.FormattingEnabled = true;
            this.cbMaterial.ItemHeight = 16;
            this.cbMaterial.Location = new System.Drawing.Point(10, 31);
            this.cbMaterial.Name = "cbMaterial";
            this.cbMaterial.Size = new System.Drawing.Size(614, 212);
            this.cbMaterial.TabIndex = 0;
            this.cbMaterial.SelectedIndexChanged += new System.EventHandler(this.cbMaterial_SelectedIndexChanged);
            this.cbMaterial.Leave += new System.EventHandler(this.cbMaterial_Leave);
            this.cbMaterial.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cbMaterial_MouseDoubleClick);
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(12, 275);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(614, 19);
            this.label12.TabIndex = 95;
            this.label12.Text = "Search Parameters";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMatches
            // 
            this.lbMatches.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMatches.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMatches.Location = new System.Drawing.Point(10, 9);
            this.lbMatches.Name = "lbMatches";
            this.lbMatches.Size = new System.Drawing.Size(614, 19);
            this.lbMatches.TabIndex = 94;
            this.lbMatches.Text = "XXX Materials Match This Search";
            this.lbMatches.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbName
            // 
            this.lbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbName.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbName.Location = new System.Drawing.Point(11, 296);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(612, 24);
            this.lbName.TabIndex = 137;
            this.lbName.Text = "Name:";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.Visible = false;
            // 
            // bnClear
            // 
            this.bnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnClear.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnClear.Location = new System.Drawing.Point( 11, 547);
            this.bnClear.Name = "bnClear";
            this.bnClear.Size = new System.Drawing.Size(216, 24);
            this.bnClear.TabIndex = 50;
            this.bnClear.Text = "Clear All Search Parameters";
            this.bnClear.UseVisualStyleBackColor = true;
            this.bnClear.Click += new System.EventHandler(this.bnClear_Click);
            // 
            // bnExport
            // 
            this.bnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnExport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExport.Location = new System.Drawing.Point( 359, 551);
            this.bnExport.Name = "bnExport";
            this.bnExport.Size = new System.Drawing.Size(77, 24);
            this.bnExport.TabIndex = 51;
            this.bnExport.Text = "Export DB";
            this.bnExport.UseVisualStyleBackColor = true;
            // 
            // cbManufacturer
            // 
            this.cbManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbManufacturer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbManufacturer.Location = new System.Drawing.Point( 164, 246);
            this.cbManufacturer.Name = "cbManufacturer";
            this.cbManufacturer.Size = new System.Drawing.Size(460, 24);
            this.cbManufacturer.Sorted = true;
            this.cbManufacturer.TabIndex = 139;
            this.cbManufacturer.SelectionChangeCommitted += new System.EventHandler(this.cbManufacturer_SelectionChangeCommitted);
            this.cbManufacturer.Leave += new System.EventHandler(this.cbManufacturer_Leave);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(11, 246);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(158, 24);
            this.label9.TabIndex = 138;
            this.label9.Text = "Material Database:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckShowAll
            // 
            this.ckShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckShowAll.AutoSize = true;
            this.ckShowAll.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckShowAll.Location = new System.Drawing.Point(10, 577);
            this.ckShowAll.Name = "ckShowAll";
            this.ckShowAll.Size = new System.Drawing.Size(125, 21);
            this.ckShowAll.TabIndex = 141;
            this.ckShowAll.Text = "Show All Fields";
            this.ckShowAll.UseVisualStyleBackColor = true;
            this.ckShowAll.Click += new System.EventHandler(this.ckShowAll_Click);
            // 
            // MaterialPanel
            // 
            this.MaterialPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.MaterialPanel.AutoScroll = true;
            this.MaterialPanel.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.MaterialPanel.BackColor = System.Drawing.Color.LightGray;
            this.MaterialPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MaterialPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaterialPanel.Location = new System.Drawing.Point(10, 297);
            this.MaterialPanel.Name = "MaterialPanel";
            this.MaterialPanel.Size = new System.Drawing.Size(613, 248);
            this.MaterialPanel.TabIndex = 140;
            // 
            // IxmeLiaMaterialSearch
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 18);
            this.ClientSize = new System.Drawing.Size(635, 644);
            this.Controls.Add(this.ckShowAll);
            this.Controls.Add(this.MaterialPanel);
            this.Controls.Add(this.cbManufacturer);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.bnClear);
            this.Controls.Add(this.bnExport);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.cbMaterial);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lbMatches);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnDelete);
            this.Controls.Add(this.bnAdd);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "IxmeLiaMaterialSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxmeLiaMaterials";
            this.Load += new System.EventHandler(this.IxmeLiaMaterials_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

      }

    #endregion

    private void IxmeLiaMaterials_Load( object sender, System.EventArgs e )
      {
      // Prefs and Manufacturer must be set before the form loads. CreateDBName reads both, and a
      // null Manufacturer throws.
      LoadDBIfNeeded( );
      WriteToManufacturer( );
      PreviewMaterial = new MaterialParams( );
      OldMaterial = new MaterialParams( );
      // Copy before clearing. OldMaterial keeps the material the caller passed in, and Material
      // then becomes an empty search template.
      OldMaterial.Copy( Material );
      Material.ClearForSearch( );
      // The panel is configured and given its record and callback before the first redraw, so the
      // WriteToMaterialParams(1) call below already fires SimpleParamChanged.
      MaterialPanel.DC = DC;
      MaterialPanel.MetricUnits = MetricUnits;
      // Search 1 makes the panel's check boxes three-state, so a flag can be left out of the
      // search.
      MaterialPanel.Search = 1;
      // Matches the unchecked ckShowAll, so only the common fields show at first.
      MaterialPanel.ShowAll = 0;
      MaterialPanel.Material = Material;
      MaterialPanel.SimpleChange = new MaterialParamChanged( SimpleParamChanged );
      WriteToMaterialCombo(false);
      WriteToMaterialParams( 1 );
      bnExport.Visible = false;
      }

    /// <summary>
    /// Refills the list without preselecting a row.
    /// </summary>
    private void WriteToMaterialCombo()
      {
      WriteToMaterialCombo(false);
      }

    /// <summary>
    /// Only entries whose CompareSearch result is 3 are listed, so list row j is not DB index j.
    /// IndexFromSearch maps a row back to its DB index. With Highlight, the last entry that fully
    /// matches OldMaterial is selected.
    /// </summary>
    private void WriteToMaterialCombo(bool Highlight )
      {
      int i;
      // j counts only the rows added, so it is the list index of entry i; with matches at DB
      // entries 1 and 4, entry 4 lands on row 1.
      int j = 0;
      // BeginUpdate and EndUpdate keep the list from redrawing after every Add.
      cbMaterial.BeginUpdate();
      cbMaterial.Items.Clear();
      // A null DB leaves the list empty.
      if (XmlMaterialDB.DB != null)
        {
        for (i = 0; i < XmlMaterialDB.DB.Length; i++)
          {
          if (Material.CompareSearch(XmlMaterialDB.DB[i]) == 3)
            {
            cbMaterial.Items.Add(XmlMaterialDB.DB[i].LongName());
            if (Highlight && OldMaterial.Compare(XmlMaterialDB.DB[i]) == 3)
              {
              // Setting SelectedIndex raises SelectedIndexChanged, which shows that entry as a
              // preview in the panel.
              cbMaterial.SelectedIndex = j;
              }
            j++;
            }
          }
        }
      cbMaterial.EndUpdate();
      }

    /// <summary>
    /// Acts only while the panel edits Material. Edits made while a preview is shown change nothing
    /// here.
    /// </summary>
    public void SimpleParamChanged()
      {
      // Runs on every panel redraw, because WriteRows calls ParamChanged first; that includes the
      // redraw inside WriteToMaterialParams, leaving a box, and pressing Enter.
      if (MaterialPanel.Material == Material)
        {
        lbName.Text = Material.LongName();
        int n = XmlMaterialDB.CompareSearch(Material);
        // A null DB throws on Length, and the label then reports an invalid database.
        try
          {
          lbMatches.Text = n.ToString() + " of " + XmlMaterialDB.DB.Length.ToString() + " Materials Match Your Search";
          lbMatches.ForeColor = Color.Black;
          }
        catch
          {
          lbMatches.Text = "Invalid Database";
          lbMatches.ForeColor = Color.Red;
          }
        WriteToMaterialCombo();
        UpdateMaterialButtons();
        }
      }

    private void bnAdd_Click( object sender, System.EventArgs e )
      {
      int i;
      // Compare codes as this form treats them: 0 and 2 mean not in the database, 1 means present
      // with differing parameters, and 3 means an exact match. i is the matching DB index.
      int c = XmlMaterialDB.Compare( Material, out i );
      if( c == 1 )
        {
        // Overwrites in place and saves without calling Sort, so the entry keeps its position.
        XmlMaterialDB.DB[ i ].Copy( Material );
        XmlMaterialDB.Save( false );
        WriteToMaterialCombo( );
        }
      if( c == 2 )
        {
        // Any Result other than 1, 2 or 3 leaves c at 2, so nothing is added or saved.
        DlgMaterialSameName DMSN = new DlgMaterialSameName( );
        DMSN.NewName = Material.Name;
        DMSN.OldName = XmlMaterialDB.DB[ i ].Name;
        DMSN.ShowDialog( );
        // Result 1 adds a new entry through the c == 0 block below. Result 2 overwrites entry i
        // and re-sorts it. Result 3 loads the stored entry into Material.
        switch( DMSN.Result )
          {
          case 1:
            c = 0;
            break;
          case 2:
            XmlMaterialDB.DB[ i ].Copy( Material );
            XmlMaterialDB.Sort( );
            WriteToMaterialCombo( );
            XmlMaterialDB.Save( false );
            break;
          case 3:
            Material.Copy( XmlMaterialDB.DB[ i ] );
          break;
          }
        }
      if( c == 3 )
        {
        MessageBox.Show( "Unable to add/update this material in the database.", "Material is already in database.", MessageBoxButtons.OK );
        }
      // This must stay after the c == 2 block, because choice 1 sets c to 0 so the material is
      // added here.
      if( c == 0 )
        {
        XmlMaterialDB.Add( Material );
        // Sort can move entries, so the index i from Compare is no longer used after this point.
        XmlMaterialDB.Sort( );
        // If the user answers No, the new entry stays in memory only and is not saved.
        if( XmlMaterialDB.FileName == "Error" )
          {
          // When Prefs is null, CreateDBName returns the current FileName, so p is "Error" itself.
          string p = CreateDBName();
          if (MessageBox.Show(p, "Do you want to create a new database?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
            XmlMaterialDB.FileName = p;
            XmlMaterialDB.Save( false );
            }
          }
        else
          {
          XmlMaterialDB.Save( false );
          }
        WriteToMaterialCombo( );
        }
      // Refreshes the manufacturer list so that a newly created file appears in it, then redraws
      // the panel, the count and the buttons.
      WriteToManufacturer();
      WriteToMaterialParams( 0 );
      }

    private void bnMatDelete_Click(object sender, System.EventArgs e)
      {
      // Deleting is refused when it would leave the database empty.
      if (XmlMaterialDB.DB == null || XmlMaterialDB.DB.Length < 2)
        {
        MessageBox.Show("You must have at least one entry in the database.", "Unable to Delete");
        return;
        }
      int i;
      if( MessageBox.Show( "DELETE MATERIAL: " + Material.Name, "Are you sure that you want to delete this material from the Material Database?", MessageBoxButtons.YesNo ) == DialogResult.Yes )
        {
        // Only an exact match (code 3) can be deleted.
        if( XmlMaterialDB.Compare( Material, out i ) == 3 )
          {
          // Guards the out index from Compare before Delete uses it.
          if( i >= 0 && XmlMaterialDB.DB != null && XmlMaterialDB.DB.Length > i )
            {
            XmlMaterialDB.Delete( i );
            XmlMaterialDB.Sort( );
            XmlMaterialDB.Save( false );
            // Clearing Material means the panel no longer shows the deleted entry and the search
            // starts over.
            Material.ClearForSearch( );
            WriteToMaterialParams( 0 );
            }
          }
        }
      }

    public void WriteToMaterialParams( int UpdateUnits )
      {
      // Repeats the name, count, list and buttons that SimpleParamChanged sets, so they refresh
      // even while the panel holds PreviewMaterial and that callback does nothing.
      lbName.Text = Material.LongName( );
      MaterialPanel.WriteToMaterialParams( UpdateUnits );
      int n = XmlMaterialDB.CompareSearch( Material );
      try
        {
        lbMatches.Text = n.ToString( ) + " of " + XmlMaterialDB.DB.Length.ToString( ) + " Materials Match Your Search";
        lbMatches.ForeColor = Color.Black;
        }
      catch
        {
        lbMatches.Text = "Invalid Database";
        lbMatches.ForeColor = Color.Red;
        }
      WriteToMaterialCombo( );
      UpdateMaterialButtons( );
      }

    /// <summary>
    /// Codes 0 and 2 show Add and disable Delete. Code 1 shows Update. Code 3 disables Add, since
    /// the material is already stored.
    /// </summary>
    public void UpdateMaterialButtons( )
      {
      int i, index;
      // For example, code 1 gives "Update" with both buttons enabled, and code 3 gives "Update"
      // with Delete enabled and Add disabled.
      i = XmlMaterialDB.Compare( Material, out index );
      if( i == 0 || i == 2 )
        {
        bnAdd.Text = "Add";
        bnDelete.Enabled = false;
        }
      else
        {
        bnAdd.Text = "Update";
        bnDelete.Enabled = true;
        }
      if( i == 3 ) { bnAdd.Enabled = false; }
      else { bnAdd.Enabled = true; }
      }

    /// <summary>
    /// user ends as -1 when no name matches, or as the first index with the same name. It becomes
    /// -2 once any entry is Equal, and later names cannot change it.
    /// </summary>
    private void ChangeDB( )
      {
      int i;
      int user = -1;
      if( XmlMaterialDB.DB != null )
        {
        for( i = 0; i < XmlMaterialDB.DB.Length; i++ )
          {
          if( XmlMaterialDB.DB[ i ].Name == Material.Name && user == -1 )
            {
            user = i;
            }
          // The Equals test runs after the name test for the same entry; with a same-name entry at
          // 0 and an Equal entry at 3, user goes 0 and then -2.
          if( XmlMaterialDB.DB[ i ].Equals( Material ) )
            {
            user = -2;
            }
          }
        }
      // When FullEdit is true, or user is -2, no prompt is shown and nothing is written.
      if( !FullEdit )
        {
        if( user == -1 )
          {
          if( MessageBox.Show( "This material is not in the Material Database.  If you do not add the material to the database, then the current settings will be lost.", "Do want to add " + Material.Name + " to the Material Database?", MessageBoxButtons.YesNo ) == DialogResult.Yes )
            {
            // Unlike bnAdd_Click, this adds without calling Sort.
            XmlMaterialDB.Add( Material );
            XmlMaterialDB.Save( false );
            WriteToMaterialCombo( );
            }
          }
        if( user >= 0 )
          {
          if( MessageBox.Show( "The material properties do not exactly match the database.  If you do not update the database, then the current settings will be lost.", "Do you want to update " + Material.Name + " in the Material Database?", MessageBoxButtons.YesNo ) == DialogResult.Yes )
            {
            // Overwrites the first entry that has the same name.
            XmlMaterialDB.DB[ user ].Copy( Material );
            XmlMaterialDB.Save( false );
            WriteToMaterialCombo( );
            }
          }
        }
      }

    /// <summary>
    /// The designer gives bnOK DialogResult.OK, which WinForms applies to the form on click before
    /// this handler runs; the assignments below replace it.
    /// </summary>
    private void bnOK_Click( object sender, System.EventArgs e )
      {
      // Without a double-click pick, OK closes as Cancel.
      if( MadeSelection )
        {
        int i;
        // The code decides the prompt below, and the out index is not used here.
        int index = XmlMaterialDB.Compare( Material, out i );
        // An empty name skips the prompt. Answering Yes saves through bnAdd_Click and returns
        // before ClearNegativeValues and the DialogResult set below.
        if( index != 3 && Material.Name != "" )
          {
            string q = "";
          if (index == 0 || index == 2)
            {
            q = "This material is not in the database.  Do you want to ADD it now?";
            }
          if (index == 1)
            {
            q = "This material is in the database, but some parameters are different.  Do you want to UPDATE it now?";
            }
          if (MessageBox.Show(q, "Database Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
            bnAdd_Click(null, null);
            return;
            }
          }
        // Negative values mean "not part of the search" in the panel, and they are cleared only on
        // the OK path, just before the material is handed back.
        Material.ClearNegativeValues( );
        this.DialogResult = DialogResult.OK;
        }
      else
        {
        this.DialogResult = DialogResult.Cancel;
        }
      this.Close( );
      }

    /// <summary>
    /// Leave catches typed text, and SelectionChangeCommitted catches picks from the list. Both
    /// switch the database file.
    /// </summary>
    private void cbManufacturer_Leave(object sender, EventArgs e)
      {
      Manufacturer = cbManufacturer.Text;
      LoadDBIfNeeded();
      WriteToMaterialParams(0);
      }

    private void cbManufacturer_SelectionChangeCommitted(object sender, EventArgs e)
      {
      // The items are the strings added by WriteToManufacturer, so the cast holds.
      Manufacturer = (string)cbManufacturer.SelectedItem;
      LoadDBIfNeeded();
      WriteToMaterialParams(0);
      }

    private void bnClear_Click( object sender, System.EventArgs e )
      {
      Material.ClearForSearch( );
      // Reassigning the panel's record ends any preview.
      MaterialPanel.Material = Material;
      WriteToMaterialParams( 0 );
      }

    /// <summary>
    /// Reloads only when the file name changes. Staying on the same manufacturer keeps the
    /// in-memory database, including entries added but not saved.
    /// </summary>
    private void LoadDBIfNeeded()
      {
      // Either Prefs or XmlMaterialDB must be set, because CreateDBName reads
      // XmlMaterialDB.FileName when Prefs is null.
      string Name = CreateDBName();
      if (XmlMaterialDB == null)
        {
        XmlMaterialDB = new MaterialDatabase();
        XmlMaterialDB.Load(Name);
        }
      // If the first Load leaves FileName different from Name, this loads the same name a second
      // time.
      if (XmlMaterialDB.FileName != Name)
        {
        XmlMaterialDB.Load(Name);
        }
      WriteToManufacturer();
      }

    public string CreateDBName()
      {
      // Callers that only hand in the database (the pickers) keep its file.
      if (Prefs == null) return XmlMaterialDB.FileName;
      string Name = Prefs.MaterialFilename + "\\IxmeLiaMaterialDB";
      if (Manufacturer.Length > 1 && !Manufacturer.Contains("I don't know"))
        {
        Name += "_" + Manufacturer;
        }
      Name += ".xml";
      return Name;
      }

    private void WriteToManufacturer()
      {
      int i;
      string[] Files = null;
      try
        {
        Files = Directory.GetFiles(Prefs.MaterialFilename, "*.xml", SearchOption.TopDirectoryOnly);
        }
      catch
        {
        Files = null;
        }
      cbManufacturer.Items.Clear();
      // cbManufacturer is Sorted, so items take alphabetical positions whatever order they are
      // added in.
      cbManufacturer.Items.Add("(I don't know)");
      if (Files != null)
        {
        for (i = 0; i < Files.Length; i++)
          {
          string s = Path.GetFileName(Files[i]);
          if (s.StartsWith("IxmeLiaMaterialDB_") && s.EndsWith(".xml"))
            {
            // Strips the "IxmeLiaMaterialDB_" prefix and the 4 characters of ".xml": for
            // "IxmeLiaMaterialDB_Abc.xml" this gives "Abc". A file with nothing between the
            // prefix and the extension is skipped.
            s = s.Substring("IxmeLiaMaterialDB_".Length, s.Length - "IxmeLiaMaterialDB_".Length - 4);
            if (s.Length > 0)
              {
              cbManufacturer.Items.Add(s);
              }
            }
          }
        }
      // Set after Clear so the current manufacturer stays shown even when it has no file.
      cbManufacturer.Text = Manufacturer;
      }

    private void ckShowAll_Click(object sender, EventArgs e)
      {
      if (ckShowAll.Checked)
        {
        // ShowAll 1 makes the panel show every field, not only those marked common.
        MaterialPanel.ShowAll = 1;
        }
      else
        {
        MaterialPanel.ShowAll = 0;
        }
      // Redraws the panel so that rows appear or hide and the visible rows close up.
      WriteToMaterialParams(0);
      }

    private void cbMaterial_MouseDoubleClick(object sender, MouseEventArgs e)
      {
      // Maps the filtered row to a DB index. SelectedIndex -1 fails the bounds check.
      int n = XmlMaterialDB.IndexFromSearch(Material, cbMaterial.SelectedIndex);
      if (n >= 0 && n < XmlMaterialDB.DB.Length)
        {
        MadeSelection = true;
        // Material is also the search template, so afterwards the list filters by the picked
        // entry's values.
        Material.Copy(XmlMaterialDB.DB[n]);
        MaterialPanel.Material = Material;
        }
      WriteToMaterialParams(0);
      }

    private void cbMaterial_Leave(object sender, EventArgs e)
      {
      // Leaving the list puts the panel back on Material after a preview.
      MaterialPanel.Material = Material;
      // Focus leaving the list redraws with UpdateUnits 1.
      WriteToMaterialParams(1);
      }

    /// <summary>
    /// Preview only. The entry is copied into PreviewMaterial, and Material and MadeSelection are
    /// left unchanged.
    /// </summary>
    private void cbMaterial_SelectedIndexChanged(object sender, EventArgs e)
      {
      // IndexFromSearch filters with the same Material used to build the list, so a row maps to
      // the right entry only while Material is unchanged since the last refill.
      int n = XmlMaterialDB.IndexFromSearch(Material, cbMaterial.SelectedIndex);
      if (n >= 0 && n < XmlMaterialDB.DB.Length)
        {
        PreviewMaterial.Copy(XmlMaterialDB.DB[n]);
        MaterialPanel.Material = PreviewMaterial;
        // The panel now holds PreviewMaterial, so SimpleParamChanged skips, and the list is not
        // rebuilt underneath the current selection.
        MaterialPanel.WriteToMaterialParams(1);
        }
      }
    }
}
