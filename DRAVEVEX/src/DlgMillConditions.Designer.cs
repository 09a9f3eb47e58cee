namespace IxmeLia
{
    partial class DlgMillConditions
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
            this.label4 = new System.Windows.Forms.Label();
            this.lbDOC = new System.Windows.Forms.Label();
            this.lbWOC = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbSpindleSpeed = new System.Windows.Forms.TextBox();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.cbUnitsDOC = new System.Windows.Forms.ComboBox();
            this.cbUnitsWidth = new System.Windows.Forms.ComboBox();
            this.tbDOC = new System.Windows.Forms.TextBox();
            this.tbWidth = new System.Windows.Forms.TextBox();
            this.cbCondition = new System.Windows.Forms.ComboBox();
            this.tbFeedPerTooth = new System.Windows.Forms.TextBox();
            this.tbAttach = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bnAttach = new System.Windows.Forms.Button();
            this.bnSetFromCutParams = new System.Windows.Forms.Button();
            this.bnSetChipload = new System.Windows.Forms.Button();
            this.tbPlungeStepover = new System.Windows.Forms.TextBox();
            this.cbUnitsPlungeStepover = new System.Windows.Forms.ComboBox();
            this.lbPlungeStepover = new System.Windows.Forms.Label();
            this.cbUnitsSpeed = new System.Windows.Forms.ComboBox();
            this.cbUnitsFeedPerTooth = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(72, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(220, 24);
            this.label4.TabIndex = 33;
            this.label4.Text = "Spindle Speed";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDOC
            // 
            this.lbDOC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDOC.Location = new System.Drawing.Point(72, 60);
            this.lbDOC.Name = "lbDOC";
            this.lbDOC.Size = new System.Drawing.Size(220, 24);
            this.lbDOC.TabIndex = 35;
            this.lbDOC.Text = "Depth of Cut (Ap)";
            this.lbDOC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbWOC
            // 
            this.lbWOC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWOC.Location = new System.Drawing.Point(72, 86);
            this.lbWOC.Name = "lbWOC";
            this.lbWOC.Size = new System.Drawing.Size(220, 24);
            this.lbWOC.TabIndex = 36;
            this.lbWOC.Text = "Radial Depth of Cut (Ae)";
            this.lbWOC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(72, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(220, 24);
            this.label8.TabIndex = 37;
            this.label8.Text = "Current Condition";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(35, 215);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 24);
            this.label10.TabIndex = 39;
            this.label10.Text = "Notes";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSpindleSpeed
            // 
            this.tbSpindleSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSpindleSpeed.Location = new System.Drawing.Point(296, 13);
            this.tbSpindleSpeed.Name = "tbSpindleSpeed";
            this.tbSpindleSpeed.Size = new System.Drawing.Size(111, 22);
            this.tbSpindleSpeed.TabIndex = 1;
            this.tbSpindleSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpindleSpeed.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbComments
            // 
            this.tbComments.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbComments.Location = new System.Drawing.Point(108, 216);
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbComments.Size = new System.Drawing.Size(470, 165);
            this.tbComments.TabIndex = 10;
            this.tbComments.Leave += new System.EventHandler(this.tbComments_Leave);
            // 
            // cbUnitsDOC
            // 
            this.cbUnitsDOC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsDOC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsDOC.FormattingEnabled = true;
            this.cbUnitsDOC.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsDOC.Location = new System.Drawing.Point(415, 60);
            this.cbUnitsDOC.Name = "cbUnitsDOC";
            this.cbUnitsDOC.Size = new System.Drawing.Size(88, 24);
            this.cbUnitsDOC.TabIndex = 43;
            this.cbUnitsDOC.TabStop = false;
            this.cbUnitsDOC.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // cbUnitsWidth
            // 
            this.cbUnitsWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsWidth.FormattingEnabled = true;
            this.cbUnitsWidth.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsWidth.Location = new System.Drawing.Point(415, 85);
            this.cbUnitsWidth.Name = "cbUnitsWidth";
            this.cbUnitsWidth.Size = new System.Drawing.Size(88, 24);
            this.cbUnitsWidth.TabIndex = 44;
            this.cbUnitsWidth.TabStop = false;
            this.cbUnitsWidth.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // tbDOC
            // 
            this.tbDOC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDOC.Location = new System.Drawing.Point(296, 61);
            this.tbDOC.Name = "tbDOC";
            this.tbDOC.Size = new System.Drawing.Size(111, 22);
            this.tbDOC.TabIndex = 4;
            this.tbDOC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDOC.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbWidth
            // 
            this.tbWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbWidth.Location = new System.Drawing.Point(296, 87);
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.Size = new System.Drawing.Size(111, 22);
            this.tbWidth.TabIndex = 5;
            this.tbWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbWidth.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // cbCondition
            // 
            this.cbCondition.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCondition.FormattingEnabled = true;
            this.cbCondition.Items.AddRange(new object[] {
            "(I don't know)",
            "Chatter",
            "No Chatter",
            "Poor Surface Finish",
            "Poor Tool Life"});
            this.cbCondition.Location = new System.Drawing.Point(296, 112);
            this.cbCondition.Name = "cbCondition";
            this.cbCondition.Size = new System.Drawing.Size(207, 24);
            this.cbCondition.Sorted = true;
            this.cbCondition.TabIndex = 6;
            this.cbCondition.Leave += new System.EventHandler(this.cbCondition_Leave);
            // 
            // tbFeedPerTooth
            // 
            this.tbFeedPerTooth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFeedPerTooth.Location = new System.Drawing.Point(296, 38);
            this.tbFeedPerTooth.Name = "tbFeedPerTooth";
            this.tbFeedPerTooth.Size = new System.Drawing.Size(111, 22);
            this.tbFeedPerTooth.TabIndex = 2;
            this.tbFeedPerTooth.Text = "tbFeedrate";
            this.tbFeedPerTooth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFeedPerTooth.Leave += new System.EventHandler(this.tbFeedrate_Leave);
            // 
            // tbAttach
            // 
            this.tbAttach.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAttach.Location = new System.Drawing.Point(108, 387);
            this.tbAttach.Multiline = true;
            this.tbAttach.Name = "tbAttach";
            this.tbAttach.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbAttach.Size = new System.Drawing.Size(470, 107);
            this.tbAttach.TabIndex = 50;
            this.tbAttach.WordWrap = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 383);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 24);
            this.label1.TabIndex = 51;
            this.label1.Text = "Attachments";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnAttach
            // 
            this.bnAttach.Location = new System.Drawing.Point(21, 408);
            this.bnAttach.Name = "bnAttach";
            this.bnAttach.Size = new System.Drawing.Size(77, 29);
            this.bnAttach.TabIndex = 52;
            this.bnAttach.Text = "Add";
            this.bnAttach.UseVisualStyleBackColor = true;
            this.bnAttach.Click += new System.EventHandler(this.bnAttach_Click);
            // 
            // bnSetFromCutParams
            // 
            this.bnSetFromCutParams.Location = new System.Drawing.Point(224, 142);
            this.bnSetFromCutParams.Name = "bnSetFromCutParams";
            this.bnSetFromCutParams.Size = new System.Drawing.Size(230, 29);
            this.bnSetFromCutParams.TabIndex = 53;
            this.bnSetFromCutParams.Text = "Set Current Condition = Cutting Parameters";
            this.bnSetFromCutParams.UseVisualStyleBackColor = true;
            this.bnSetFromCutParams.Click += new System.EventHandler(this.bnSetFromCutParams_Click);
            // 
            // bnSetChipload
            // 
            this.bnSetChipload.Location = new System.Drawing.Point(224, 177);
            this.bnSetChipload.Name = "bnSetChipload";
            this.bnSetChipload.Size = new System.Drawing.Size(230, 29);
            this.bnSetChipload.TabIndex = 54;
            this.bnSetChipload.Text = "Set Chipload = Current Condition Chipload";
            this.bnSetChipload.UseVisualStyleBackColor = true;
            this.bnSetChipload.Click += new System.EventHandler(this.bnSetFromCutParams_Click);
            // 
            // tbPlungeStepover
            // 
            this.tbPlungeStepover.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPlungeStepover.Location = new System.Drawing.Point(296, 66);
            this.tbPlungeStepover.Name = "tbPlungeStepover";
            this.tbPlungeStepover.Size = new System.Drawing.Size(111, 22);
            this.tbPlungeStepover.TabIndex = 55;
            this.tbPlungeStepover.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPlungeStepover.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // cbUnitsPlungeStepover
            // 
            this.cbUnitsPlungeStepover.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsPlungeStepover.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsPlungeStepover.FormattingEnabled = true;
            this.cbUnitsPlungeStepover.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsPlungeStepover.Location = new System.Drawing.Point(415, 64);
            this.cbUnitsPlungeStepover.Name = "cbUnitsPlungeStepover";
            this.cbUnitsPlungeStepover.Size = new System.Drawing.Size(88, 24);
            this.cbUnitsPlungeStepover.TabIndex = 57;
            this.cbUnitsPlungeStepover.TabStop = false;
            this.cbUnitsPlungeStepover.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // lbPlungeStepover
            // 
            this.lbPlungeStepover.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPlungeStepover.Location = new System.Drawing.Point(72, 65);
            this.lbPlungeStepover.Name = "lbPlungeStepover";
            this.lbPlungeStepover.Size = new System.Drawing.Size(220, 24);
            this.lbPlungeStepover.TabIndex = 56;
            this.lbPlungeStepover.Text = "Tool Rad. WOC (Stepover)";
            this.lbPlungeStepover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbUnitsSpeed
            // 
            this.cbUnitsSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsSpeed.FormattingEnabled = true;
            this.cbUnitsSpeed.Items.AddRange(new object[] {
            "rpm",
            "SFM",
            "SMM"});
            this.cbUnitsSpeed.Location = new System.Drawing.Point(415, 12);
            this.cbUnitsSpeed.Name = "cbUnitsSpeed";
            this.cbUnitsSpeed.Size = new System.Drawing.Size(88, 24);
            this.cbUnitsSpeed.TabIndex = 58;
            this.cbUnitsSpeed.TabStop = false;
            this.cbUnitsSpeed.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // cbUnitsFeedPerTooth
            // 
            this.cbUnitsFeedPerTooth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsFeedPerTooth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsFeedPerTooth.ForeColor = System.Drawing.Color.Black;
            this.cbUnitsFeedPerTooth.FormattingEnabled = true;
            this.cbUnitsFeedPerTooth.Items.AddRange(new object[] {
            "IPM",
            "IPT",
            "IPR",
            "mm/min",
            "mm/tooth",
            "mm/rev"});
            this.cbUnitsFeedPerTooth.Location = new System.Drawing.Point(415, 38);
            this.cbUnitsFeedPerTooth.Name = "cbUnitsFeedPerTooth";
            this.cbUnitsFeedPerTooth.Size = new System.Drawing.Size(88, 24);
            this.cbUnitsFeedPerTooth.TabIndex = 59;
            this.cbUnitsFeedPerTooth.TabStop = false;
            this.cbUnitsFeedPerTooth.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(72, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(220, 24);
            this.label2.TabIndex = 60;
            this.label2.Text = "Feed";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DlgMillConditions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbUnitsFeedPerTooth);
            this.Controls.Add(this.cbUnitsSpeed);
            this.Controls.Add(this.tbPlungeStepover);
            this.Controls.Add(this.cbUnitsPlungeStepover);
            this.Controls.Add(this.lbPlungeStepover);
            this.Controls.Add(this.bnSetChipload);
            this.Controls.Add(this.bnSetFromCutParams);
            this.Controls.Add(this.bnAttach);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbAttach);
            this.Controls.Add(this.tbFeedPerTooth);
            this.Controls.Add(this.cbCondition);
            this.Controls.Add(this.tbWidth);
            this.Controls.Add(this.tbDOC);
            this.Controls.Add(this.cbUnitsWidth);
            this.Controls.Add(this.cbUnitsDOC);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.tbSpindleSpeed);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbWOC);
            this.Controls.Add(this.lbDOC);
            this.Controls.Add(this.label4);
            this.Name = "DlgMillConditions";
            this.Size = new System.Drawing.Size(625, 525);
            this.Load += new System.EventHandler(this.DlgMillConditions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbDOC;
        private System.Windows.Forms.Label lbWOC;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbSpindleSpeed;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.ComboBox cbUnitsDOC;
        private System.Windows.Forms.ComboBox cbUnitsWidth;
        private System.Windows.Forms.TextBox tbDOC;
        private System.Windows.Forms.TextBox tbWidth;
        private System.Windows.Forms.ComboBox cbCondition;
        private System.Windows.Forms.TextBox tbFeedPerTooth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bnAttach;
        private System.Windows.Forms.TextBox tbAttach;
        private System.Windows.Forms.Button bnSetFromCutParams;
        private System.Windows.Forms.Button bnSetChipload;
        private System.Windows.Forms.TextBox tbPlungeStepover;
        private System.Windows.Forms.ComboBox cbUnitsPlungeStepover;
        private System.Windows.Forms.Label lbPlungeStepover;
        private System.Windows.Forms.ComboBox cbUnitsSpeed;
        private System.Windows.Forms.ComboBox cbUnitsFeedPerTooth;
        private System.Windows.Forms.Label label2;
    }
}
