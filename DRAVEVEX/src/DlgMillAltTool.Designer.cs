namespace IxmeLia
{
    partial class DlgMillAltTool
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbAltToolMake = new System.Windows.Forms.Label();
            this.tbAltToolMake = new System.Windows.Forms.TextBox();
            this.lbAltToolCat = new System.Windows.Forms.Label();
            this.tbAltToolCat = new System.Windows.Forms.TextBox();
            this.lbAltToolCat2 = new System.Windows.Forms.Label();
            this.tbAltToolCat2 = new System.Windows.Forms.TextBox();
            this.lbAltToolInsertNo = new System.Windows.Forms.Label();
            this.tbAltToolInsertNo = new System.Windows.Forms.TextBox();
            this.lbAltToolGrade = new System.Windows.Forms.Label();
            this.tbAltToolGrade = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbAltToolMake
            // 
            this.lbAltToolMake.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAltToolMake.Location = new System.Drawing.Point(20, 20);
            this.lbAltToolMake.Name = "lbAltToolMake";
            this.lbAltToolMake.Size = new System.Drawing.Size(260, 24);
            this.lbAltToolMake.TabIndex = 0;
            this.lbAltToolMake.Text = "Alternate Tool Manufacturer";
            this.lbAltToolMake.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAltToolMake
            // 
            this.tbAltToolMake.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAltToolMake.Location = new System.Drawing.Point(290, 20);
            this.tbAltToolMake.Name = "tbAltToolMake";
            this.tbAltToolMake.Size = new System.Drawing.Size(300, 23);
            this.tbAltToolMake.TabIndex = 1;
            // 
            // lbAltToolCat
            // 
            this.lbAltToolCat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAltToolCat.Location = new System.Drawing.Point(20, 50);
            this.lbAltToolCat.Name = "lbAltToolCat";
            this.lbAltToolCat.Size = new System.Drawing.Size(260, 24);
            this.lbAltToolCat.TabIndex = 2;
            this.lbAltToolCat.Text = "Catalog Number";
            this.lbAltToolCat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAltToolCat
            // 
            this.tbAltToolCat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAltToolCat.Location = new System.Drawing.Point(290, 50);
            this.tbAltToolCat.Name = "tbAltToolCat";
            this.tbAltToolCat.Size = new System.Drawing.Size(300, 23);
            this.tbAltToolCat.TabIndex = 3;
            // 
            // lbAltToolCat2
            // 
            this.lbAltToolCat2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAltToolCat2.Location = new System.Drawing.Point(20, 80);
            this.lbAltToolCat2.Name = "lbAltToolCat2";
            this.lbAltToolCat2.Size = new System.Drawing.Size(260, 24);
            this.lbAltToolCat2.TabIndex = 4;
            this.lbAltToolCat2.Text = "Second Catalog Number";
            this.lbAltToolCat2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAltToolCat2
            // 
            this.tbAltToolCat2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAltToolCat2.Location = new System.Drawing.Point(290, 80);
            this.tbAltToolCat2.Name = "tbAltToolCat2";
            this.tbAltToolCat2.Size = new System.Drawing.Size(300, 23);
            this.tbAltToolCat2.TabIndex = 5;
            // 
            // lbAltToolInsertNo
            // 
            this.lbAltToolInsertNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAltToolInsertNo.Location = new System.Drawing.Point(20, 110);
            this.lbAltToolInsertNo.Name = "lbAltToolInsertNo";
            this.lbAltToolInsertNo.Size = new System.Drawing.Size(260, 24);
            this.lbAltToolInsertNo.TabIndex = 6;
            this.lbAltToolInsertNo.Text = "Insert Number";
            this.lbAltToolInsertNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAltToolInsertNo
            // 
            this.tbAltToolInsertNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAltToolInsertNo.Location = new System.Drawing.Point(290, 110);
            this.tbAltToolInsertNo.Name = "tbAltToolInsertNo";
            this.tbAltToolInsertNo.Size = new System.Drawing.Size(300, 23);
            this.tbAltToolInsertNo.TabIndex = 7;
            // 
            // lbAltToolGrade
            // 
            this.lbAltToolGrade.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAltToolGrade.Location = new System.Drawing.Point(20, 140);
            this.lbAltToolGrade.Name = "lbAltToolGrade";
            this.lbAltToolGrade.Size = new System.Drawing.Size(260, 24);
            this.lbAltToolGrade.TabIndex = 8;
            this.lbAltToolGrade.Text = "Insert Grade";
            this.lbAltToolGrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAltToolGrade
            // 
            this.tbAltToolGrade.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAltToolGrade.Location = new System.Drawing.Point(290, 140);
            this.tbAltToolGrade.Name = "tbAltToolGrade";
            this.tbAltToolGrade.Size = new System.Drawing.Size(300, 23);
            this.tbAltToolGrade.TabIndex = 9;
            // 
            // DlgMillAltTool
            // 
            this.Controls.Add(this.lbAltToolMake);
            this.Controls.Add(this.tbAltToolMake);
            this.Controls.Add(this.lbAltToolCat);
            this.Controls.Add(this.tbAltToolCat);
            this.Controls.Add(this.lbAltToolCat2);
            this.Controls.Add(this.tbAltToolCat2);
            this.Controls.Add(this.lbAltToolInsertNo);
            this.Controls.Add(this.tbAltToolInsertNo);
            this.Controls.Add(this.lbAltToolGrade);
            this.Controls.Add(this.tbAltToolGrade);
            this.Name = "DlgMillAltTool";
            this.Size = new System.Drawing.Size(625, 525);
            this.Load += new System.EventHandler(this.DlgMillAltTool_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbAltToolMake;
        private System.Windows.Forms.TextBox tbAltToolMake;
        private System.Windows.Forms.Label lbAltToolCat;
        private System.Windows.Forms.TextBox tbAltToolCat;
        private System.Windows.Forms.Label lbAltToolCat2;
        private System.Windows.Forms.TextBox tbAltToolCat2;
        private System.Windows.Forms.Label lbAltToolInsertNo;
        private System.Windows.Forms.TextBox tbAltToolInsertNo;
        private System.Windows.Forms.Label lbAltToolGrade;
        private System.Windows.Forms.TextBox tbAltToolGrade;
    }
}
