namespace IxmeLia
{
	partial class DlgCutCalc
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
			this.lbDiameter = new System.Windows.Forms.Label();
			this.tbDiameter = new System.Windows.Forms.TextBox();
			this.lbUnitsDiameter = new System.Windows.Forms.Label();
			this.lbFlutes = new System.Windows.Forms.Label();
			this.tbFlutes = new System.Windows.Forms.TextBox();
			this.lbUnitsFlutes = new System.Windows.Forms.Label();
			this.lbSpeed = new System.Windows.Forms.Label();
			this.tbSpeed = new System.Windows.Forms.TextBox();
			this.lbUnitsSpeed = new System.Windows.Forms.Label();
			this.lbSurfaceSpeed = new System.Windows.Forms.Label();
			this.tbSurfaceSpeed = new System.Windows.Forms.TextBox();
			this.lbUnitsSurfaceSpeed = new System.Windows.Forms.Label();
			this.lbChipLoad = new System.Windows.Forms.Label();
			this.tbChipLoad = new System.Windows.Forms.TextBox();
			this.lbUnitsChipLoad = new System.Windows.Forms.Label();
			this.lbFeedrate = new System.Windows.Forms.Label();
			this.tbFeedrate = new System.Windows.Forms.TextBox();
			this.lbUnitsFeedrate = new System.Windows.Forms.Label();
			this.lbDepth = new System.Windows.Forms.Label();
			this.tbDepth = new System.Windows.Forms.TextBox();
			this.lbUnitsDepth = new System.Windows.Forms.Label();
			this.lbWidth = new System.Windows.Forms.Label();
			this.tbWidth = new System.Windows.Forms.TextBox();
			this.lbUnitsWidth = new System.Windows.Forms.Label();
			this.lbKs = new System.Windows.Forms.Label();
			this.tbKs = new System.Windows.Forms.TextBox();
			this.lbUnitsKs = new System.Windows.Forms.Label();
			this.lbNameMRR = new System.Windows.Forms.Label();
			this.lbResultMRR = new System.Windows.Forms.Label();
			this.lbNamePower = new System.Windows.Forms.Label();
			this.lbResultPower = new System.Windows.Forms.Label();
			this.lbNameTorque = new System.Windows.Forms.Label();
			this.lbResultTorque = new System.Windows.Forms.Label();
			this.bnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbDiameter
			// 
			this.lbDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbDiameter.Location = new System.Drawing.Point(10, 14);
			this.lbDiameter.Name = "lbDiameter";
			this.lbDiameter.Size = new System.Drawing.Size(210, 22);
			this.lbDiameter.TabIndex = 0;
			this.lbDiameter.Text = "Tool Diameter";
			this.lbDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbDiameter
			// 
			this.tbDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbDiameter.Location = new System.Drawing.Point(226, 14);
			this.tbDiameter.Name = "tbDiameter";
			this.tbDiameter.Size = new System.Drawing.Size(100, 23);
			this.tbDiameter.TabIndex = 1;
			// 
			// lbUnitsDiameter
			// 
			this.lbUnitsDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbUnitsDiameter.Location = new System.Drawing.Point(330, 14);
			this.lbUnitsDiameter.Name = "lbUnitsDiameter";
			this.lbUnitsDiameter.Size = new System.Drawing.Size(80, 22);
			this.lbUnitsDiameter.TabIndex = 2;
			this.lbUnitsDiameter.Text = "";
			// 
			// lbFlutes
			// 
			this.lbFlutes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbFlutes.Location = new System.Drawing.Point(10, 42);
			this.lbFlutes.Name = "lbFlutes";
			this.lbFlutes.Size = new System.Drawing.Size(210, 22);
			this.lbFlutes.TabIndex = 3;
			this.lbFlutes.Text = "Flutes";
			this.lbFlutes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbFlutes
			// 
			this.tbFlutes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbFlutes.Location = new System.Drawing.Point(226, 42);
			this.tbFlutes.Name = "tbFlutes";
			this.tbFlutes.Size = new System.Drawing.Size(100, 23);
			this.tbFlutes.TabIndex = 4;
			// 
			// lbUnitsFlutes
			// 
			this.lbUnitsFlutes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbUnitsFlutes.Location = new System.Drawing.Point(330, 42);
			this.lbUnitsFlutes.Name = "lbUnitsFlutes";
			this.lbUnitsFlutes.Size = new System.Drawing.Size(80, 22);
			this.lbUnitsFlutes.TabIndex = 5;
			this.lbUnitsFlutes.Text = "";
			// 
			// lbSpeed
			// 
			this.lbSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbSpeed.Location = new System.Drawing.Point(10, 70);
			this.lbSpeed.Name = "lbSpeed";
			this.lbSpeed.Size = new System.Drawing.Size(210, 22);
			this.lbSpeed.TabIndex = 6;
			this.lbSpeed.Text = "Spindle Speed (rpm)";
			this.lbSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbSpeed
			// 
			this.tbSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbSpeed.Location = new System.Drawing.Point(226, 70);
			this.tbSpeed.Name = "tbSpeed";
			this.tbSpeed.Size = new System.Drawing.Size(100, 23);
			this.tbSpeed.TabIndex = 7;
			this.tbSpeed.Leave += new System.EventHandler(this.tb_Leave);
			// 
			// lbUnitsSpeed
			// 
			this.lbUnitsSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbUnitsSpeed.Location = new System.Drawing.Point(330, 70);
			this.lbUnitsSpeed.Name = "lbUnitsSpeed";
			this.lbUnitsSpeed.Size = new System.Drawing.Size(80, 22);
			this.lbUnitsSpeed.TabIndex = 8;
			this.lbUnitsSpeed.Text = "";
			// 
			// lbSurfaceSpeed
			// 
			this.lbSurfaceSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbSurfaceSpeed.Location = new System.Drawing.Point(10, 98);
			this.lbSurfaceSpeed.Name = "lbSurfaceSpeed";
			this.lbSurfaceSpeed.Size = new System.Drawing.Size(210, 22);
			this.lbSurfaceSpeed.TabIndex = 9;
			this.lbSurfaceSpeed.Text = "Surface Speed";
			this.lbSurfaceSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbSurfaceSpeed
			// 
			this.tbSurfaceSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbSurfaceSpeed.Location = new System.Drawing.Point(226, 98);
			this.tbSurfaceSpeed.Name = "tbSurfaceSpeed";
			this.tbSurfaceSpeed.Size = new System.Drawing.Size(100, 23);
			this.tbSurfaceSpeed.TabIndex = 10;
			this.tbSurfaceSpeed.Leave += new System.EventHandler(this.tb_Leave);
			// 
			// lbUnitsSurfaceSpeed
			// 
			this.lbUnitsSurfaceSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbUnitsSurfaceSpeed.Location = new System.Drawing.Point(330, 98);
			this.lbUnitsSurfaceSpeed.Name = "lbUnitsSurfaceSpeed";
			this.lbUnitsSurfaceSpeed.Size = new System.Drawing.Size(80, 22);
			this.lbUnitsSurfaceSpeed.TabIndex = 11;
			this.lbUnitsSurfaceSpeed.Text = "";
			// 
			// lbChipLoad
			// 
			this.lbChipLoad.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbChipLoad.Location = new System.Drawing.Point(10, 126);
			this.lbChipLoad.Name = "lbChipLoad";
			this.lbChipLoad.Size = new System.Drawing.Size(210, 22);
			this.lbChipLoad.TabIndex = 12;
			this.lbChipLoad.Text = "Feed per Tooth";
			this.lbChipLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbChipLoad
			// 
			this.tbChipLoad.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbChipLoad.Location = new System.Drawing.Point(226, 126);
			this.tbChipLoad.Name = "tbChipLoad";
			this.tbChipLoad.Size = new System.Drawing.Size(100, 23);
			this.tbChipLoad.TabIndex = 13;
			this.tbChipLoad.Leave += new System.EventHandler(this.tb_Leave);
			// 
			// lbUnitsChipLoad
			// 
			this.lbUnitsChipLoad.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbUnitsChipLoad.Location = new System.Drawing.Point(330, 126);
			this.lbUnitsChipLoad.Name = "lbUnitsChipLoad";
			this.lbUnitsChipLoad.Size = new System.Drawing.Size(80, 22);
			this.lbUnitsChipLoad.TabIndex = 14;
			this.lbUnitsChipLoad.Text = "";
			// 
			// lbFeedrate
			// 
			this.lbFeedrate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbFeedrate.Location = new System.Drawing.Point(10, 154);
			this.lbFeedrate.Name = "lbFeedrate";
			this.lbFeedrate.Size = new System.Drawing.Size(210, 22);
			this.lbFeedrate.TabIndex = 15;
			this.lbFeedrate.Text = "Feedrate";
			this.lbFeedrate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbFeedrate
			// 
			this.tbFeedrate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbFeedrate.Location = new System.Drawing.Point(226, 154);
			this.tbFeedrate.Name = "tbFeedrate";
			this.tbFeedrate.Size = new System.Drawing.Size(100, 23);
			this.tbFeedrate.TabIndex = 16;
			this.tbFeedrate.Leave += new System.EventHandler(this.tb_Leave);
			// 
			// lbUnitsFeedrate
			// 
			this.lbUnitsFeedrate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbUnitsFeedrate.Location = new System.Drawing.Point(330, 154);
			this.lbUnitsFeedrate.Name = "lbUnitsFeedrate";
			this.lbUnitsFeedrate.Size = new System.Drawing.Size(80, 22);
			this.lbUnitsFeedrate.TabIndex = 17;
			this.lbUnitsFeedrate.Text = "";
			// 
			// lbDepth
			// 
			this.lbDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbDepth.Location = new System.Drawing.Point(10, 182);
			this.lbDepth.Name = "lbDepth";
			this.lbDepth.Size = new System.Drawing.Size(210, 22);
			this.lbDepth.TabIndex = 18;
			this.lbDepth.Text = "Axial Depth of Cut";
			this.lbDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbDepth
			// 
			this.tbDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbDepth.Location = new System.Drawing.Point(226, 182);
			this.tbDepth.Name = "tbDepth";
			this.tbDepth.Size = new System.Drawing.Size(100, 23);
			this.tbDepth.TabIndex = 19;
			this.tbDepth.Leave += new System.EventHandler(this.tb_Leave);
			// 
			// lbUnitsDepth
			// 
			this.lbUnitsDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbUnitsDepth.Location = new System.Drawing.Point(330, 182);
			this.lbUnitsDepth.Name = "lbUnitsDepth";
			this.lbUnitsDepth.Size = new System.Drawing.Size(80, 22);
			this.lbUnitsDepth.TabIndex = 20;
			this.lbUnitsDepth.Text = "";
			// 
			// lbWidth
			// 
			this.lbWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbWidth.Location = new System.Drawing.Point(10, 210);
			this.lbWidth.Name = "lbWidth";
			this.lbWidth.Size = new System.Drawing.Size(210, 22);
			this.lbWidth.TabIndex = 21;
			this.lbWidth.Text = "Radial Width of Cut";
			this.lbWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbWidth
			// 
			this.tbWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbWidth.Location = new System.Drawing.Point(226, 210);
			this.tbWidth.Name = "tbWidth";
			this.tbWidth.Size = new System.Drawing.Size(100, 23);
			this.tbWidth.TabIndex = 22;
			this.tbWidth.Leave += new System.EventHandler(this.tb_Leave);
			// 
			// lbUnitsWidth
			// 
			this.lbUnitsWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbUnitsWidth.Location = new System.Drawing.Point(330, 210);
			this.lbUnitsWidth.Name = "lbUnitsWidth";
			this.lbUnitsWidth.Size = new System.Drawing.Size(80, 22);
			this.lbUnitsWidth.TabIndex = 23;
			this.lbUnitsWidth.Text = "";
			// 
			// lbKs
			// 
			this.lbKs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbKs.Location = new System.Drawing.Point(10, 238);
			this.lbKs.Name = "lbKs";
			this.lbKs.Size = new System.Drawing.Size(210, 22);
			this.lbKs.TabIndex = 24;
			this.lbKs.Text = "Cutting Stiffness Ks (N/mm²)";
			this.lbKs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbKs
			// 
			this.tbKs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbKs.Location = new System.Drawing.Point(226, 238);
			this.tbKs.Name = "tbKs";
			this.tbKs.Size = new System.Drawing.Size(100, 23);
			this.tbKs.TabIndex = 25;
			// 
			// lbUnitsKs
			// 
			this.lbUnitsKs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbUnitsKs.Location = new System.Drawing.Point(330, 238);
			this.lbUnitsKs.Name = "lbUnitsKs";
			this.lbUnitsKs.Size = new System.Drawing.Size(80, 22);
			this.lbUnitsKs.TabIndex = 26;
			this.lbUnitsKs.Text = "";
			// 
			// lbNameMRR
			// 
			this.lbNameMRR.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbNameMRR.Location = new System.Drawing.Point(10, 276);
			this.lbNameMRR.Name = "lbNameMRR";
			this.lbNameMRR.Size = new System.Drawing.Size(210, 22);
			this.lbNameMRR.TabIndex = 27;
			this.lbNameMRR.Text = "Metal Removal Rate";
			this.lbNameMRR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbResultMRR
			// 
			this.lbResultMRR.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbResultMRR.Location = new System.Drawing.Point(226, 276);
			this.lbResultMRR.Name = "lbResultMRR";
			this.lbResultMRR.Size = new System.Drawing.Size(184, 22);
			this.lbResultMRR.TabIndex = 28;
			this.lbResultMRR.Text = "";
			// 
			// lbNamePower
			// 
			this.lbNamePower.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbNamePower.Location = new System.Drawing.Point(10, 302);
			this.lbNamePower.Name = "lbNamePower";
			this.lbNamePower.Size = new System.Drawing.Size(210, 22);
			this.lbNamePower.TabIndex = 29;
			this.lbNamePower.Text = "Spindle Power";
			this.lbNamePower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbResultPower
			// 
			this.lbResultPower.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbResultPower.Location = new System.Drawing.Point(226, 302);
			this.lbResultPower.Name = "lbResultPower";
			this.lbResultPower.Size = new System.Drawing.Size(184, 22);
			this.lbResultPower.TabIndex = 30;
			this.lbResultPower.Text = "";
			// 
			// lbNameTorque
			// 
			this.lbNameTorque.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbNameTorque.Location = new System.Drawing.Point(10, 328);
			this.lbNameTorque.Name = "lbNameTorque";
			this.lbNameTorque.Size = new System.Drawing.Size(210, 22);
			this.lbNameTorque.TabIndex = 31;
			this.lbNameTorque.Text = "Spindle Torque";
			this.lbNameTorque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbResultTorque
			// 
			this.lbResultTorque.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbResultTorque.Location = new System.Drawing.Point(226, 328);
			this.lbResultTorque.Name = "lbResultTorque";
			this.lbResultTorque.Size = new System.Drawing.Size(184, 22);
			this.lbResultTorque.TabIndex = 32;
			this.lbResultTorque.Text = "";
			// 
			// bnClose
			// 
			this.bnClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnClose.Location = new System.Drawing.Point(310, 360);
			this.bnClose.Name = "bnClose";
			this.bnClose.Size = new System.Drawing.Size(100, 28);
			this.bnClose.TabIndex = 33;
			this.bnClose.Text = "Close";
			this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
			// 
			// DlgCutCalc
			// 
			this.Controls.Add(this.lbDiameter);
			this.Controls.Add(this.tbDiameter);
			this.Controls.Add(this.lbUnitsDiameter);
			this.Controls.Add(this.lbFlutes);
			this.Controls.Add(this.tbFlutes);
			this.Controls.Add(this.lbUnitsFlutes);
			this.Controls.Add(this.lbSpeed);
			this.Controls.Add(this.tbSpeed);
			this.Controls.Add(this.lbUnitsSpeed);
			this.Controls.Add(this.lbSurfaceSpeed);
			this.Controls.Add(this.tbSurfaceSpeed);
			this.Controls.Add(this.lbUnitsSurfaceSpeed);
			this.Controls.Add(this.lbChipLoad);
			this.Controls.Add(this.tbChipLoad);
			this.Controls.Add(this.lbUnitsChipLoad);
			this.Controls.Add(this.lbFeedrate);
			this.Controls.Add(this.tbFeedrate);
			this.Controls.Add(this.lbUnitsFeedrate);
			this.Controls.Add(this.lbDepth);
			this.Controls.Add(this.tbDepth);
			this.Controls.Add(this.lbUnitsDepth);
			this.Controls.Add(this.lbWidth);
			this.Controls.Add(this.tbWidth);
			this.Controls.Add(this.lbUnitsWidth);
			this.Controls.Add(this.lbKs);
			this.Controls.Add(this.tbKs);
			this.Controls.Add(this.lbUnitsKs);
			this.Controls.Add(this.lbNameMRR);
			this.Controls.Add(this.lbResultMRR);
			this.Controls.Add(this.lbNamePower);
			this.Controls.Add(this.lbResultPower);
			this.Controls.Add(this.lbNameTorque);
			this.Controls.Add(this.lbResultTorque);
			this.Controls.Add(this.bnClose);
			this.Name = "DlgCutCalc";
			this.ClientSize = new System.Drawing.Size(420, 398);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Cutting Calculator";
			this.Load += new System.EventHandler(this.DlgCutCalc_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lbDiameter;
		private System.Windows.Forms.TextBox tbDiameter;
		private System.Windows.Forms.Label lbUnitsDiameter;
		private System.Windows.Forms.Label lbFlutes;
		private System.Windows.Forms.TextBox tbFlutes;
		private System.Windows.Forms.Label lbUnitsFlutes;
		private System.Windows.Forms.Label lbSpeed;
		private System.Windows.Forms.TextBox tbSpeed;
		private System.Windows.Forms.Label lbUnitsSpeed;
		private System.Windows.Forms.Label lbSurfaceSpeed;
		private System.Windows.Forms.TextBox tbSurfaceSpeed;
		private System.Windows.Forms.Label lbUnitsSurfaceSpeed;
		private System.Windows.Forms.Label lbChipLoad;
		private System.Windows.Forms.TextBox tbChipLoad;
		private System.Windows.Forms.Label lbUnitsChipLoad;
		private System.Windows.Forms.Label lbFeedrate;
		private System.Windows.Forms.TextBox tbFeedrate;
		private System.Windows.Forms.Label lbUnitsFeedrate;
		private System.Windows.Forms.Label lbDepth;
		private System.Windows.Forms.TextBox tbDepth;
		private System.Windows.Forms.Label lbUnitsDepth;
		private System.Windows.Forms.Label lbWidth;
		private System.Windows.Forms.TextBox tbWidth;
		private System.Windows.Forms.Label lbUnitsWidth;
		private System.Windows.Forms.Label lbKs;
		private System.Windows.Forms.TextBox tbKs;
		private System.Windows.Forms.Label lbUnitsKs;
		private System.Windows.Forms.Label lbNameMRR;
		private System.Windows.Forms.Label lbResultMRR;
		private System.Windows.Forms.Label lbNamePower;
		private System.Windows.Forms.Label lbResultPower;
		private System.Windows.Forms.Label lbNameTorque;
		private System.Windows.Forms.Label lbResultTorque;
		private System.Windows.Forms.Button bnClose;
	}
}
