namespace IxmeLia
{
    partial class DlgMillCutData
    {
        private void InitializeComponent()
        {
            this.lbDepth = new System.Windows.Forms.Label();
            this.tbDepth = new System.Windows.Forms.TextBox();
            this.cbUnitsDepth = new System.Windows.Forms.ComboBox();
            this.lbCutType = new System.Windows.Forms.Label();
            this.cbCutType = new System.Windows.Forms.ComboBox();
            this.bnSetCurrent = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbDepth
            // 
            this.lbDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDepth.Location = new System.Drawing.Point(16, 256);
            this.lbDepth.Name = "lbDepth";
            this.lbDepth.Size = new System.Drawing.Size(150, 24);
            this.lbDepth.TabIndex = 0;
            this.lbDepth.Text = "Axial Depth (Ap)";
            this.lbDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDepth
            // 
            this.tbDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDepth.Location = new System.Drawing.Point(170, 256);
            this.tbDepth.Name = "tbDepth";
            this.tbDepth.Size = new System.Drawing.Size(100, 23);
            this.tbDepth.TabIndex = 1;
            this.tbDepth.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // cbUnitsDepth
            // 
            this.cbUnitsDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsDepth.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsDepth.Location = new System.Drawing.Point(274, 256);
            this.cbUnitsDepth.Name = "cbUnitsDepth";
            this.cbUnitsDepth.Size = new System.Drawing.Size(70, 24);
            this.cbUnitsDepth.TabIndex = 2;
            this.cbUnitsDepth.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbCutType
            // 
            this.lbCutType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCutType.Location = new System.Drawing.Point(16, 286);
            this.lbCutType.Name = "lbCutType";
            this.lbCutType.Size = new System.Drawing.Size(150, 24);
            this.lbCutType.TabIndex = 3;
            this.lbCutType.Text = "Cut Type";
            this.lbCutType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCutType
            // 
            this.cbCutType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCutType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCutType.Items.AddRange(new object[] {
            "Slot",
            "Up Milling",
            "Down Milling",
            "Facing",
            "Channel"});
            this.cbCutType.Location = new System.Drawing.Point(170, 286);
            this.cbCutType.Name = "cbCutType";
            this.cbCutType.Size = new System.Drawing.Size(174, 24);
            this.cbCutType.TabIndex = 4;
            this.cbCutType.SelectionChangeCommitted += new System.EventHandler(this.tb_Leave);
            // 
            // bnSetCurrent
            // 
            this.bnSetCurrent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSetCurrent.Location = new System.Drawing.Point(16, 400);
            this.bnSetCurrent.Name = "bnSetCurrent";
            this.bnSetCurrent.Size = new System.Drawing.Size(260, 28);
            this.bnSetCurrent.TabIndex = 5;
            this.bnSetCurrent.Text = "Copy to Current Conditions";
            this.bnSetCurrent.Click += new System.EventHandler(this.bnSetCurrent_Click);
            // 
            // DlgMillCutData
            // 
            this.Controls.Add(this.lbDepth);
            this.Controls.Add(this.tbDepth);
            this.Controls.Add(this.cbUnitsDepth);
            this.Controls.Add(this.lbCutType);
            this.Controls.Add(this.cbCutType);
            this.Controls.Add(this.bnSetCurrent);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbDepth;
        private System.Windows.Forms.TextBox tbDepth;
        private System.Windows.Forms.ComboBox cbUnitsDepth;
        private System.Windows.Forms.Label lbCutType;
        private System.Windows.Forms.ComboBox cbCutType;
        private System.Windows.Forms.Button bnSetCurrent;
    }
}
