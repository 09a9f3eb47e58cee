namespace IxmeLia
{
    partial class DlgCutMeasurePage
    {
        private void InitializeComponent()
        {
            this.lbTool = new System.Windows.Forms.Label();
            this.lbDirection = new System.Windows.Forms.Label();
            this.tbDirection = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbTool
            // 
            this.lbTool.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTool.Location = new System.Drawing.Point(20, 240);
            this.lbTool.Name = "lbTool";
            this.lbTool.Size = new System.Drawing.Size(580, 24);
            this.lbTool.TabIndex = 0;
            this.lbTool.Text = "Tool";
            // 
            // lbDirection
            // 
            this.lbDirection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDirection.Location = new System.Drawing.Point(20, 270);
            this.lbDirection.Name = "lbDirection";
            this.lbDirection.Size = new System.Drawing.Size(300, 24);
            this.lbDirection.TabIndex = 1;
            this.lbDirection.Text = "Cut Direction (deg)";
            this.lbDirection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDirection
            // 
            this.tbDirection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDirection.Location = new System.Drawing.Point(330, 270);
            this.tbDirection.Name = "tbDirection";
            this.tbDirection.Size = new System.Drawing.Size(100, 23);
            this.tbDirection.TabIndex = 2;
            this.tbDirection.Leave += new System.EventHandler(this.tbDirection_Leave);
            // 
            // DlgCutMeasurePage
            // 
            this.Controls.Add(this.lbTool);
            this.Controls.Add(this.lbDirection);
            this.Controls.Add(this.tbDirection);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbTool;
        private System.Windows.Forms.Label lbDirection;
        private System.Windows.Forms.TextBox tbDirection;
    }
}
