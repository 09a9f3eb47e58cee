using System.ComponentModel;
using System.Windows.Forms;

namespace IxmeLia
{
    partial class IxmeLiaMaterialUC2
    {
        private IContainer components;
        private Label label1;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public Button bnMaterialAdd;
        public ComboBox cbMaterial;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.bnMaterialAdd = new System.Windows.Forms.Button();
            this.cbMaterial = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 25);
            this.label1.TabIndex = 9;
            this.label1.Text = "Material";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnMaterialAdd
            // 
            this.bnMaterialAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnMaterialAdd.Location = new System.Drawing.Point(523, 3);
            this.bnMaterialAdd.Margin = new System.Windows.Forms.Padding(4);
            this.bnMaterialAdd.Name = "bnMaterialAdd";
            this.bnMaterialAdd.Size = new System.Drawing.Size(87, 24);
            this.bnMaterialAdd.TabIndex = 8;
            this.bnMaterialAdd.TabStop = false;
            this.bnMaterialAdd.Text = "Add to DB";
            this.bnMaterialAdd.UseVisualStyleBackColor = true;
            this.bnMaterialAdd.Click += new System.EventHandler(this.bnMaterialAdd_Click);
            // 
            // cbMaterial
            // 
            this.cbMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMaterial.FormattingEnabled = true;
            this.cbMaterial.Location = new System.Drawing.Point(95, 3);
            this.cbMaterial.Name = "cbMaterial";
            this.cbMaterial.Size = new System.Drawing.Size(421, 24);
            this.cbMaterial.TabIndex = 6;
            this.cbMaterial.SelectionChangeCommitted += new System.EventHandler(this.cbMaterial_SelectionChangeCommitted);
            this.cbMaterial.Leave += new System.EventHandler(this.cbMaterial_Leave);
            // 
            // IxmeLiaMaterialUC2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnMaterialAdd);
            this.Controls.Add(this.cbMaterial);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "IxmeLiaMaterialUC2";
            this.Size = new System.Drawing.Size(614, 33);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
