namespace IxmeLia
{
    partial class DlgReceptanceStability
    {
        private void InitializeComponent()
        {
            this.lbHolder = new System.Windows.Forms.Label();
            this.lbStickout = new System.Windows.Forms.Label();
            this.tbStickout = new System.Windows.Forms.TextBox();
            this.cbUnitsStickout = new System.Windows.Forms.ComboBox();
            this.grpReceptance = new System.Windows.Forms.GroupBox();
            this.lbToolModel = new System.Windows.Forms.Label();
            this.tbToolModel = new System.Windows.Forms.TextBox();
            this.bnToolModel = new System.Windows.Forms.Button();
            this.lbArtifact = new System.Windows.Forms.Label();
            this.tbArtifact = new System.Windows.Forms.TextBox();
            this.bnArtifact = new System.Windows.Forms.Button();
            this.ckFitArtifact = new System.Windows.Forms.CheckBox();
            this.lbKTF = new System.Windows.Forms.Label();
            this.tbKTF0 = new System.Windows.Forms.TextBox();
            this.lbCTF = new System.Windows.Forms.Label();
            this.tbCTF0 = new System.Windows.Forms.TextBox();
            this.grpReceptance.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbHolder
            // 
            this.lbHolder.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHolder.Location = new System.Drawing.Point(320, 340);
            this.lbHolder.Name = "lbHolder";
            this.lbHolder.Size = new System.Drawing.Size(300, 22);
            this.lbHolder.TabIndex = 0;
            this.lbHolder.Text = "Holder";
            // 
            // lbStickout
            // 
            this.lbStickout.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStickout.Location = new System.Drawing.Point(320, 366);
            this.lbStickout.Name = "lbStickout";
            this.lbStickout.Size = new System.Drawing.Size(150, 22);
            this.lbStickout.TabIndex = 1;
            this.lbStickout.Text = "Tool Stickout";
            this.lbStickout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbStickout
            // 
            this.tbStickout.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbStickout.Location = new System.Drawing.Point(476, 366);
            this.tbStickout.Name = "tbStickout";
            this.tbStickout.Size = new System.Drawing.Size(70, 23);
            this.tbStickout.TabIndex = 2;
            this.tbStickout.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // cbUnitsStickout
            // 
            this.cbUnitsStickout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsStickout.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsStickout.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsStickout.Location = new System.Drawing.Point(550, 366);
            this.cbUnitsStickout.Name = "cbUnitsStickout";
            this.cbUnitsStickout.Size = new System.Drawing.Size(64, 24);
            this.cbUnitsStickout.TabIndex = 3;
            this.cbUnitsStickout.SelectionChangeCommitted += new System.EventHandler(this.cb_SelectionChangeCommitted);
            // 
            // grpReceptance
            // 
            this.grpReceptance.Controls.Add(this.lbToolModel);
            this.grpReceptance.Controls.Add(this.tbToolModel);
            this.grpReceptance.Controls.Add(this.bnToolModel);
            this.grpReceptance.Controls.Add(this.lbArtifact);
            this.grpReceptance.Controls.Add(this.tbArtifact);
            this.grpReceptance.Controls.Add(this.bnArtifact);
            this.grpReceptance.Controls.Add(this.ckFitArtifact);
            this.grpReceptance.Controls.Add(this.lbKTF);
            this.grpReceptance.Controls.Add(this.tbKTF0);
            this.grpReceptance.Controls.Add(this.lbCTF);
            this.grpReceptance.Controls.Add(this.tbCTF0);
            this.grpReceptance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpReceptance.Location = new System.Drawing.Point(320, 394);
            this.grpReceptance.Name = "grpReceptance";
            this.grpReceptance.Size = new System.Drawing.Size(300, 128);
            this.grpReceptance.TabIndex = 4;
            this.grpReceptance.Text = "Receptance Coupling";
            this.grpReceptance.Visible = false;
            // 
            // lbToolModel
            // 
            this.lbToolModel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbToolModel.Location = new System.Drawing.Point(6, 20);
            this.lbToolModel.Name = "lbToolModel";
            this.lbToolModel.Size = new System.Drawing.Size(80, 22);
            this.lbToolModel.TabIndex = 5;
            this.lbToolModel.Text = "Tool Model";
            this.lbToolModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbToolModel
            // 
            this.tbToolModel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolModel.Location = new System.Drawing.Point(90, 20);
            this.tbToolModel.Name = "tbToolModel";
            this.tbToolModel.Size = new System.Drawing.Size(170, 23);
            this.tbToolModel.TabIndex = 6;
            // 
            // bnToolModel
            // 
            this.bnToolModel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnToolModel.Location = new System.Drawing.Point(264, 20);
            this.bnToolModel.Name = "bnToolModel";
            this.bnToolModel.Size = new System.Drawing.Size(30, 23);
            this.bnToolModel.TabIndex = 7;
            this.bnToolModel.Text = "...";
            this.bnToolModel.Click += new System.EventHandler(this.bnModel_Click);
            // 
            // lbArtifact
            // 
            this.lbArtifact.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbArtifact.Location = new System.Drawing.Point(6, 46);
            this.lbArtifact.Name = "lbArtifact";
            this.lbArtifact.Size = new System.Drawing.Size(80, 22);
            this.lbArtifact.TabIndex = 8;
            this.lbArtifact.Text = "Artifact";
            this.lbArtifact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbArtifact
            // 
            this.tbArtifact.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbArtifact.Location = new System.Drawing.Point(90, 46);
            this.tbArtifact.Name = "tbArtifact";
            this.tbArtifact.Size = new System.Drawing.Size(170, 23);
            this.tbArtifact.TabIndex = 9;
            // 
            // bnArtifact
            // 
            this.bnArtifact.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnArtifact.Location = new System.Drawing.Point(264, 46);
            this.bnArtifact.Name = "bnArtifact";
            this.bnArtifact.Size = new System.Drawing.Size(30, 23);
            this.bnArtifact.TabIndex = 10;
            this.bnArtifact.Text = "...";
            this.bnArtifact.Click += new System.EventHandler(this.bnModel_Click);
            // 
            // ckFitArtifact
            // 
            this.ckFitArtifact.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFitArtifact.Location = new System.Drawing.Point(10, 72);
            this.ckFitArtifact.Name = "ckFitArtifact";
            this.ckFitArtifact.Size = new System.Drawing.Size(280, 22);
            this.ckFitArtifact.TabIndex = 11;
            this.ckFitArtifact.Text = "Fit the artifact model";
            // 
            // lbKTF
            // 
            this.lbKTF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbKTF.Location = new System.Drawing.Point(6, 98);
            this.lbKTF.Name = "lbKTF";
            this.lbKTF.Size = new System.Drawing.Size(40, 22);
            this.lbKTF.TabIndex = 12;
            this.lbKTF.Text = "K (N/m)";
            this.lbKTF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbKTF0
            // 
            this.tbKTF0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbKTF0.Location = new System.Drawing.Point(50, 98);
            this.tbKTF0.Name = "tbKTF0";
            this.tbKTF0.Size = new System.Drawing.Size(90, 23);
            this.tbKTF0.TabIndex = 13;
            // 
            // lbCTF
            // 
            this.lbCTF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCTF.Location = new System.Drawing.Point(144, 98);
            this.lbCTF.Name = "lbCTF";
            this.lbCTF.Size = new System.Drawing.Size(60, 22);
            this.lbCTF.TabIndex = 14;
            this.lbCTF.Text = "C (Ns/m)";
            this.lbCTF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCTF0
            // 
            this.tbCTF0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCTF0.Location = new System.Drawing.Point(206, 98);
            this.tbCTF0.Name = "tbCTF0";
            this.tbCTF0.Size = new System.Drawing.Size(88, 23);
            this.tbCTF0.TabIndex = 15;
            // 
            // DlgReceptanceStability
            // 
            this.Controls.Add(this.lbHolder);
            this.Controls.Add(this.lbStickout);
            this.Controls.Add(this.tbStickout);
            this.Controls.Add(this.cbUnitsStickout);
            this.Controls.Add(this.grpReceptance);
            this.grpReceptance.ResumeLayout(false);
            this.grpReceptance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbHolder;
        private System.Windows.Forms.Label lbStickout;
        private System.Windows.Forms.TextBox tbStickout;
        private System.Windows.Forms.ComboBox cbUnitsStickout;
        private System.Windows.Forms.GroupBox grpReceptance;
        private System.Windows.Forms.Label lbToolModel;
        private System.Windows.Forms.TextBox tbToolModel;
        private System.Windows.Forms.Button bnToolModel;
        private System.Windows.Forms.Label lbArtifact;
        private System.Windows.Forms.TextBox tbArtifact;
        private System.Windows.Forms.Button bnArtifact;
        private System.Windows.Forms.CheckBox ckFitArtifact;
        private System.Windows.Forms.Label lbKTF;
        private System.Windows.Forms.TextBox tbKTF0;
        private System.Windows.Forms.Label lbCTF;
        private System.Windows.Forms.TextBox tbCTF0;
    }
}
