namespace IxmeLia
{
    partial class DlgTurnCutData
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbCuttingParameters = new System.Windows.Forms.GroupBox();
            this.threeDee1 = new IxmeLia.ThreeDee();
            this.cbUnitsDepth = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbSpindleSpeed = new System.Windows.Forms.TextBox();
            this.tbDepth = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.lbDepth = new System.Windows.Forms.Label();
            this.cbUnitsFeedPerTooth = new System.Windows.Forms.ComboBox();
            this.tbFeedPerTooth = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbToolProperties = new System.Windows.Forms.GroupBox();
            this.cbUnitsNoseRadius = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbNoseRadius = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbSideAngle = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbBackAngle = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbLeadAngle = new System.Windows.Forms.TextBox();
            this.tbToolFlutes = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbUnitsToolDiameter = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbToolDiameter = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ToolUC2 = new IxmeLiaToolUC2();
            this.gbCuttingParameters.SuspendLayout();
            this.gbToolProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCuttingParameters
            // 
            this.gbCuttingParameters.Controls.Add(this.threeDee1);
            this.gbCuttingParameters.Controls.Add(this.cbUnitsDepth);
            this.gbCuttingParameters.Controls.Add(this.label20);
            this.gbCuttingParameters.Controls.Add(this.tbSpindleSpeed);
            this.gbCuttingParameters.Controls.Add(this.tbDepth);
            this.gbCuttingParameters.Controls.Add(this.label19);
            this.gbCuttingParameters.Controls.Add(this.lbDepth);
            this.gbCuttingParameters.Controls.Add(this.cbUnitsFeedPerTooth);
            this.gbCuttingParameters.Controls.Add(this.tbFeedPerTooth);
            this.gbCuttingParameters.Controls.Add(this.label1);
            this.gbCuttingParameters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCuttingParameters.Location = new System.Drawing.Point(10, 6);
            this.gbCuttingParameters.Name = "gbCuttingParameters";
            this.gbCuttingParameters.Size = new System.Drawing.Size(606, 171);
            this.gbCuttingParameters.TabIndex = 0;
            this.gbCuttingParameters.TabStop = false;
            this.gbCuttingParameters.Text = "Target Cutting Parameters";
            // 
            // threeDee1
            // 
            this.threeDee1.BackColor = System.Drawing.SystemColors.Control;
            this.threeDee1.Location = new System.Drawing.Point(335, 18);
            this.threeDee1.Name = "threeDee1";
            this.threeDee1.Size = new System.Drawing.Size(264, 144);
            this.threeDee1.TabIndex = 44;
            // 
            // cbUnitsDepth
            // 
            this.cbUnitsDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsDepth.FormattingEnabled = true;
            this.cbUnitsDepth.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsDepth.Location = new System.Drawing.Point(248, 55);
            this.cbUnitsDepth.Name = "cbUnitsDepth";
            this.cbUnitsDepth.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsDepth.TabIndex = 40;
            this.cbUnitsDepth.TabStop = false;
            this.cbUnitsDepth.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(246, 30);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 18);
            this.label20.TabIndex = 39;
            this.label20.Text = "rpm";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSpindleSpeed
            // 
            this.tbSpindleSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSpindleSpeed.Location = new System.Drawing.Point(144, 28);
            this.tbSpindleSpeed.Name = "tbSpindleSpeed";
            this.tbSpindleSpeed.Size = new System.Drawing.Size(96, 22);
            this.tbSpindleSpeed.TabIndex = 37;
            this.tbSpindleSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpindleSpeed.Leave += new System.EventHandler(this.tbLeave);
            // 
            // tbDepth
            // 
            this.tbDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDepth.Location = new System.Drawing.Point(144, 56);
            this.tbDepth.Name = "tbDepth";
            this.tbDepth.Size = new System.Drawing.Size(96, 22);
            this.tbDepth.TabIndex = 38;
            this.tbDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDepth.Leave += new System.EventHandler(this.tbLeave);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(31, 30);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(107, 18);
            this.label19.TabIndex = 35;
            this.label19.Text = "Spindle Speed";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDepth
            // 
            this.lbDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDepth.Location = new System.Drawing.Point(31, 57);
            this.lbDepth.Name = "lbDepth";
            this.lbDepth.Size = new System.Drawing.Size(107, 18);
            this.lbDepth.TabIndex = 36;
            this.lbDepth.Text = "Depth of Cut";
            this.lbDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbUnitsFeedPerTooth
            // 
            this.cbUnitsFeedPerTooth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsFeedPerTooth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsFeedPerTooth.FormattingEnabled = true;
            this.cbUnitsFeedPerTooth.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsFeedPerTooth.Location = new System.Drawing.Point(248, 83);
            this.cbUnitsFeedPerTooth.Name = "cbUnitsFeedPerTooth";
            this.cbUnitsFeedPerTooth.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsFeedPerTooth.TabIndex = 2;
            this.cbUnitsFeedPerTooth.TabStop = false;
            this.cbUnitsFeedPerTooth.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            // 
            // tbFeedPerTooth
            // 
            this.tbFeedPerTooth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFeedPerTooth.Location = new System.Drawing.Point(144, 84);
            this.tbFeedPerTooth.Name = "tbFeedPerTooth";
            this.tbFeedPerTooth.Size = new System.Drawing.Size(96, 22);
            this.tbFeedPerTooth.TabIndex = 1;
            this.tbFeedPerTooth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFeedPerTooth.Leave += new System.EventHandler(this.tbLeave);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Feed per Revolution";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbToolProperties
            // 
            this.gbToolProperties.Controls.Add(this.cbUnitsNoseRadius);
            this.gbToolProperties.Controls.Add(this.label8);
            this.gbToolProperties.Controls.Add(this.tbNoseRadius);
            this.gbToolProperties.Controls.Add(this.label6);
            this.gbToolProperties.Controls.Add(this.label7);
            this.gbToolProperties.Controls.Add(this.tbSideAngle);
            this.gbToolProperties.Controls.Add(this.label4);
            this.gbToolProperties.Controls.Add(this.label5);
            this.gbToolProperties.Controls.Add(this.tbBackAngle);
            this.gbToolProperties.Controls.Add(this.label3);
            this.gbToolProperties.Controls.Add(this.label2);
            this.gbToolProperties.Controls.Add(this.tbLeadAngle);
            this.gbToolProperties.Controls.Add(this.tbToolFlutes);
            this.gbToolProperties.Controls.Add(this.label13);
            this.gbToolProperties.Controls.Add(this.cbUnitsToolDiameter);
            this.gbToolProperties.Controls.Add(this.label14);
            this.gbToolProperties.Controls.Add(this.tbToolDiameter);
            this.gbToolProperties.Controls.Add(this.ToolUC2);
            this.gbToolProperties.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbToolProperties.Location = new System.Drawing.Point(9, 183);
            this.gbToolProperties.Name = "gbToolProperties";
            this.gbToolProperties.Size = new System.Drawing.Size(607, 240);
            this.gbToolProperties.TabIndex = 1;
            this.gbToolProperties.TabStop = false;
            this.gbToolProperties.Text = "Tool Properties";
            // 
            // cbUnitsNoseRadius
            // 
            this.cbUnitsNoseRadius.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsNoseRadius.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsNoseRadius.FormattingEnabled = true;
            this.cbUnitsNoseRadius.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsNoseRadius.Location = new System.Drawing.Point(268, 199);
            this.cbUnitsNoseRadius.Name = "cbUnitsNoseRadius";
            this.cbUnitsNoseRadius.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsNoseRadius.TabIndex = 56;
            this.cbUnitsNoseRadius.TabStop = false;
            this.cbUnitsNoseRadius.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(56, 202);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 19);
            this.label8.TabIndex = 55;
            this.label8.Text = "Nose Radius";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbNoseRadius
            // 
            this.tbNoseRadius.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNoseRadius.Location = new System.Drawing.Point(164, 200);
            this.tbNoseRadius.Name = "tbNoseRadius";
            this.tbNoseRadius.Size = new System.Drawing.Size(96, 22);
            this.tbNoseRadius.TabIndex = 54;
            this.tbNoseRadius.Text = "tbNoseRadius";
            this.tbNoseRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNoseRadius.Leave += new System.EventHandler(this.tbLeave);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(266, 175);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 19);
            this.label6.TabIndex = 53;
            this.label6.Text = "degrees";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(16, 174);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(147, 19);
            this.label7.TabIndex = 52;
            this.label7.Text = "Side Rake Angle";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSideAngle
            // 
            this.tbSideAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSideAngle.Location = new System.Drawing.Point(164, 172);
            this.tbSideAngle.Name = "tbSideAngle";
            this.tbSideAngle.Size = new System.Drawing.Size(96, 22);
            this.tbSideAngle.TabIndex = 51;
            this.tbSideAngle.Text = "tbSideAngle";
            this.tbSideAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSideAngle.Leave += new System.EventHandler(this.tbLeave);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(266, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 19);
            this.label4.TabIndex = 50;
            this.label4.Text = "degrees";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(16, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(147, 19);
            this.label5.TabIndex = 49;
            this.label5.Text = "Back Rake Angle";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBackAngle
            // 
            this.tbBackAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBackAngle.Location = new System.Drawing.Point(164, 144);
            this.tbBackAngle.Name = "tbBackAngle";
            this.tbBackAngle.Size = new System.Drawing.Size(96, 22);
            this.tbBackAngle.TabIndex = 48;
            this.tbBackAngle.Text = "tbBackAngle";
            this.tbBackAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBackAngle.Leave += new System.EventHandler(this.tbLeave);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(266, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 19);
            this.label3.TabIndex = 47;
            this.label3.Text = "degrees";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 19);
            this.label2.TabIndex = 46;
            this.label2.Text = "Lead Angle";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLeadAngle
            // 
            this.tbLeadAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLeadAngle.Location = new System.Drawing.Point(164, 116);
            this.tbLeadAngle.Name = "tbLeadAngle";
            this.tbLeadAngle.Size = new System.Drawing.Size(96, 22);
            this.tbLeadAngle.TabIndex = 45;
            this.tbLeadAngle.Text = "tbLeadAngle";
            this.tbLeadAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLeadAngle.Leave += new System.EventHandler(this.tbLeave);
            // 
            // tbToolFlutes
            // 
            this.tbToolFlutes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolFlutes.Location = new System.Drawing.Point(164, 88);
            this.tbToolFlutes.Name = "tbToolFlutes";
            this.tbToolFlutes.ReadOnly = true;
            this.tbToolFlutes.Size = new System.Drawing.Size(96, 22);
            this.tbToolFlutes.TabIndex = 4;
            this.tbToolFlutes.Text = "1";
            this.tbToolFlutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolFlutes.Leave += new System.EventHandler(this.tbLeave);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(13, 90);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 19);
            this.label13.TabIndex = 34;
            this.label13.Text = "Number of Tool Teeth";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbUnitsToolDiameter
            // 
            this.cbUnitsToolDiameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsToolDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsToolDiameter.FormattingEnabled = true;
            this.cbUnitsToolDiameter.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsToolDiameter.Location = new System.Drawing.Point(268, 58);
            this.cbUnitsToolDiameter.Name = "cbUnitsToolDiameter";
            this.cbUnitsToolDiameter.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsToolDiameter.TabIndex = 33;
            this.cbUnitsToolDiameter.TabStop = false;
            this.cbUnitsToolDiameter.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(56, 61);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 19);
            this.label14.TabIndex = 31;
            this.label14.Text = "Part Diameter";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbToolDiameter
            // 
            this.tbToolDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolDiameter.Location = new System.Drawing.Point(164, 59);
            this.tbToolDiameter.Name = "tbToolDiameter";
            this.tbToolDiameter.Size = new System.Drawing.Size(96, 22);
            this.tbToolDiameter.TabIndex = 3;
            this.tbToolDiameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolDiameter.Leave += new System.EventHandler(this.tbLeave);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ToolUC2
            // 
            this.ToolUC2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolUC2.Location = new System.Drawing.Point(7, 26);
            this.ToolUC2.Margin = new System.Windows.Forms.Padding(4);
            this.ToolUC2.Name = "ToolUC2";
            this.ToolUC2.Size = new System.Drawing.Size(592, 37);
            this.ToolUC2.TabIndex = 2;
            // 
            // DlgTurnCutData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gbToolProperties);
            this.Controls.Add(this.gbCuttingParameters);
            this.Name = "DlgTurnCutData";
            this.Size = new System.Drawing.Size(625, 525);
            this.Load += new System.EventHandler(this.DlgTurnCutData_Load);
            this.gbCuttingParameters.ResumeLayout(false);
            this.gbCuttingParameters.PerformLayout();
            this.gbToolProperties.ResumeLayout(false);
            this.gbToolProperties.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbCuttingParameters;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbUnitsFeedPerTooth;
        private System.Windows.Forms.TextBox tbFeedPerTooth;
        private System.Windows.Forms.GroupBox gbToolProperties;
        private System.Windows.Forms.TextBox tbToolFlutes;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbUnitsToolDiameter;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbToolDiameter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbLeadAngle;
        private System.Windows.Forms.ComboBox cbUnitsNoseRadius;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbNoseRadius;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbSideAngle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbBackAngle;
        private System.Windows.Forms.ComboBox cbUnitsDepth;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbSpindleSpeed;
        private System.Windows.Forms.TextBox tbDepth;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbDepth;
        private ThreeDee threeDee1;
        private System.Windows.Forms.Timer timer1;
        private IxmeLiaToolUC2 ToolUC2;
    }
}
