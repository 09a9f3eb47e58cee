namespace IxmeLia
{
    partial class DlgPlungeCutData
    {
        private void InitializeComponent()
        {
            this.lbStepover = new System.Windows.Forms.Label();
            this.tbStepover = new System.Windows.Forms.TextBox();
            this.cbUnitsStepover = new System.Windows.Forms.ComboBox();
            this.lbStartAngle = new System.Windows.Forms.Label();
            this.tbStartAngle = new System.Windows.Forms.TextBox();
            this.lbEndAngle = new System.Windows.Forms.Label();
            this.tbEndAngle = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbStepover
            // 
            this.lbStepover.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStepover.Location = new System.Drawing.Point(16, 256);
            this.lbStepover.Name = "lbStepover";
            this.lbStepover.Size = new System.Drawing.Size(150, 24);
            this.lbStepover.TabIndex = 0;
            this.lbStepover.Text = "Plunge Stepover";
            this.lbStepover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbStepover
            // 
            this.tbStepover.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbStepover.Location = new System.Drawing.Point(170, 256);
            this.tbStepover.Name = "tbStepover";
            this.tbStepover.Size = new System.Drawing.Size(100, 23);
            this.tbStepover.TabIndex = 1;
            this.tbStepover.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // cbUnitsStepover
            // 
            this.cbUnitsStepover.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsStepover.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsStepover.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsStepover.Location = new System.Drawing.Point(274, 256);
            this.cbUnitsStepover.Name = "cbUnitsStepover";
            this.cbUnitsStepover.Size = new System.Drawing.Size(70, 24);
            this.cbUnitsStepover.TabIndex = 2;
            this.cbUnitsStepover.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbStartAngle
            // 
            this.lbStartAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStartAngle.Location = new System.Drawing.Point(16, 286);
            this.lbStartAngle.Name = "lbStartAngle";
            this.lbStartAngle.Size = new System.Drawing.Size(150, 24);
            this.lbStartAngle.TabIndex = 3;
            this.lbStartAngle.Text = "Start Angle (deg)";
            this.lbStartAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbStartAngle
            // 
            this.tbStartAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbStartAngle.Location = new System.Drawing.Point(170, 286);
            this.tbStartAngle.Name = "tbStartAngle";
            this.tbStartAngle.Size = new System.Drawing.Size(100, 23);
            this.tbStartAngle.TabIndex = 4;
            this.tbStartAngle.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // lbEndAngle
            // 
            this.lbEndAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEndAngle.Location = new System.Drawing.Point(16, 316);
            this.lbEndAngle.Name = "lbEndAngle";
            this.lbEndAngle.Size = new System.Drawing.Size(150, 24);
            this.lbEndAngle.TabIndex = 5;
            this.lbEndAngle.Text = "End Angle (deg)";
            this.lbEndAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbEndAngle
            // 
            this.tbEndAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEndAngle.Location = new System.Drawing.Point(170, 316);
            this.tbEndAngle.Name = "tbEndAngle";
            this.tbEndAngle.Size = new System.Drawing.Size(100, 23);
            this.tbEndAngle.TabIndex = 6;
            this.tbEndAngle.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // DlgPlungeCutData
            // 
            this.Controls.Add(this.lbStepover);
            this.Controls.Add(this.tbStepover);
            this.Controls.Add(this.cbUnitsStepover);
            this.Controls.Add(this.lbStartAngle);
            this.Controls.Add(this.tbStartAngle);
            this.Controls.Add(this.lbEndAngle);
            this.Controls.Add(this.tbEndAngle);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbStepover;
        private System.Windows.Forms.TextBox tbStepover;
        private System.Windows.Forms.ComboBox cbUnitsStepover;
        private System.Windows.Forms.Label lbStartAngle;
        private System.Windows.Forms.TextBox tbStartAngle;
        private System.Windows.Forms.Label lbEndAngle;
        private System.Windows.Forms.TextBox tbEndAngle;
    }
}
