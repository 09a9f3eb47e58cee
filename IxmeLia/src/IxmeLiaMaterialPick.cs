/*
 * Lists each material database entry by long name when the form appears; a double-click stores the
 * chosen entry in M and closes the form. XmlMaterialDB must be set before the form is shown, and M
 * is read after it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NAudio.Wave;
using MySql.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;

namespace IxmeLia
{
  public class IxmeLiaMaterialPick : Form
    {
    /// <summary>
    /// Keeps whatever value it had if the form closes without a double-click on an item.
    /// </summary>
    public MaterialParams M;
    public MaterialDatabase XmlMaterialDB;
    private System.Windows.Forms.ListBox cbMaterial;
    private System.ComponentModel.IContainer components = null;

    public IxmeLiaMaterialPick()
      {
      InitializeComponent();
      }

    private void IxmeLiaMaterialPick_Shown( object sender, EventArgs e )
      {
      WriteToMaterialCombo();
      }

    private void WriteToMaterialCombo( )
      {
      cbMaterial.Items.Clear();
      // A null DB leaves the list empty, so nothing can be picked.
      if ( XmlMaterialDB.DB != null )
        {
        for ( int i = 0; i < XmlMaterialDB.DB.Length; i++ )
          {
          // Items go in array order, so list index i matches DB[i], which the double-click handler
          // relies on.
          cbMaterial.Items.Insert( i, XmlMaterialDB.DB[i].LongName() );
          }
        }
      }

    private void cbMaterial_DoubleClick( object sender, EventArgs e )
      {
      // SelectedIndex is -1 when no item is selected, so the lookup below is skipped.
      if ( cbMaterial.SelectedIndex < 0 )
        {
        return;
        }
      M = XmlMaterialDB.DB[ cbMaterial.SelectedIndex ];
      this.Close();
      }


    protected override void Dispose( bool disposing )
      {
      if( disposing && (components != null) )
        {
        components.Dispose();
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
      this.cbMaterial = new System.Windows.Forms.ListBox();
      this.SuspendLayout();
      // 
      // cbMaterial
      // 
      this.cbMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cbMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cbMaterial.FormattingEnabled = true;
      this.cbMaterial.ItemHeight = 16;
      this.cbMaterial.Location = new System.Drawing.Point(6, 12);
      this.cbMaterial.Name = "cbMaterial";
      this.cbMaterial.Size = new System.Drawing.Size(614, 500);
      this.cbMaterial.TabIndex = 97;
      this.cbMaterial.DoubleClick += new System.EventHandler(this.cbMaterial_DoubleClick);
      // 
      // IxmeLiaMaterialPick
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(632, 520);
      this.Controls.Add(this.cbMaterial);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "IxmeLiaMaterialPick";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "IxmeLiaMaterialPick";
      this.Shown += new System.EventHandler(this.IxmeLiaMaterialPick_Shown);
      this.ResumeLayout(false);

      }

    #endregion
    }

}
