namespace IxmeLia
{
    partial class DlgMillStability
    {
        private void InitializeComponent()
        {
            this.lbSLE = new System.Windows.Forms.Label();
            this.cbSLE = new System.Windows.Forms.ComboBox();
            this.ckSymmetric = new System.Windows.Forms.CheckBox();
            this.bnFreqRange = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbSLE
            // 
            this.lbSLE.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSLE.Location = new System.Drawing.Point(320, 340);
            this.lbSLE.Name = "lbSLE";
            this.lbSLE.Size = new System.Drawing.Size(70, 22);
            this.lbSLE.TabIndex = 0;
            this.lbSLE.Text = "SLE/CDD";
            this.lbSLE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSLE
            // 
            this.cbSLE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSLE.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSLE.Items.AddRange(new object[] {
            "Off",
            "Surface Location Error",
            "Cutter Dynamic Displacement"});
            this.cbSLE.Location = new System.Drawing.Point(396, 340);
            this.cbSLE.Name = "cbSLE";
            this.cbSLE.Size = new System.Drawing.Size(218, 24);
            this.cbSLE.TabIndex = 1;
            this.cbSLE.SelectionChangeCommitted += new System.EventHandler(this.cb_SelectionChangeCommitted);
            // 
            // ckSymmetric
            // 
            this.ckSymmetric.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckSymmetric.Location = new System.Drawing.Point(330, 370);
            this.ckSymmetric.Name = "ckSymmetric";
            this.ckSymmetric.Size = new System.Drawing.Size(280, 24);
            this.ckSymmetric.TabIndex = 2;
            this.ckSymmetric.Text = "Symmetric tool (X = Y)";
            // 
            // bnFreqRange
            // 
            this.bnFreqRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnFreqRange.Location = new System.Drawing.Point(330, 404);
            this.bnFreqRange.Name = "bnFreqRange";
            this.bnFreqRange.Size = new System.Drawing.Size(280, 28);
            this.bnFreqRange.TabIndex = 3;
            this.bnFreqRange.Text = "Set Fit Ranges on the Coherence...";
            this.bnFreqRange.Click += new System.EventHandler(this.bnFreqRange_Click);
            // 
            // DlgMillStability
            // 
            this.Controls.Add(this.lbSLE);
            this.Controls.Add(this.cbSLE);
            this.Controls.Add(this.ckSymmetric);
            this.Controls.Add(this.bnFreqRange);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbSLE;
        private System.Windows.Forms.ComboBox cbSLE;
        private System.Windows.Forms.CheckBox ckSymmetric;
        private System.Windows.Forms.Button bnFreqRange;
    }
}
