namespace IxmeLia
{
    partial class DlgSSV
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbSpindleSpeed = new System.Windows.Forms.TextBox();
            this.tbChatterFreq = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbAmplitude = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbFrequency = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.tbOptimalSpeed = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbRange = new System.Windows.Forms.Label();
            this.lbPeriod = new System.Windows.Forms.Label();
            this.tbFlutes = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.lbFrequency = new System.Windows.Forms.Label();
            this.lbBandwidth = new System.Windows.Forms.Label();
            this.lbInertia = new System.Windows.Forms.Label();
            this.lbSpeedRange = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Spindle Speed (rpm)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSpindleSpeed
            // 
            this.tbSpindleSpeed.Location = new System.Drawing.Point(200, 11);
            this.tbSpindleSpeed.Name = "tbSpindleSpeed";
            this.tbSpindleSpeed.Size = new System.Drawing.Size(111, 22);
            this.tbSpindleSpeed.TabIndex = 1;
            this.tbSpindleSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbChatterFreq
            // 
            this.tbChatterFreq.Location = new System.Drawing.Point(200, 39);
            this.tbChatterFreq.Name = "tbChatterFreq";
            this.tbChatterFreq.Size = new System.Drawing.Size(111, 22);
            this.tbChatterFreq.TabIndex = 3;
            this.tbChatterFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(183, 25);
            this.label2.TabIndex = 2;
            this.label2.Text = "Chatter Frequency (Hz)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAmplitude
            // 
            this.tbAmplitude.Location = new System.Drawing.Point(200, 192);
            this.tbAmplitude.Name = "tbAmplitude";
            this.tbAmplitude.ReadOnly = true;
            this.tbAmplitude.Size = new System.Drawing.Size(111, 22);
            this.tbAmplitude.TabIndex = 5;
            this.tbAmplitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 192);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(183, 25);
            this.label3.TabIndex = 4;
            this.label3.Text = "Amplitude Ratio";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFrequency
            // 
            this.tbFrequency.Location = new System.Drawing.Point(200, 220);
            this.tbFrequency.Name = "tbFrequency";
            this.tbFrequency.ReadOnly = true;
            this.tbFrequency.Size = new System.Drawing.Size(111, 22);
            this.tbFrequency.TabIndex = 7;
            this.tbFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 220);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(183, 25);
            this.label4.TabIndex = 6;
            this.label4.Text = "Oscillation Frequency (Hz)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(91, 107);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(313, 35);
            this.button1.TabIndex = 8;
            this.button1.Text = "Calculate SSV Settings";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tbOptimalSpeed
            // 
            this.tbOptimalSpeed.Location = new System.Drawing.Point(200, 164);
            this.tbOptimalSpeed.Name = "tbOptimalSpeed";
            this.tbOptimalSpeed.ReadOnly = true;
            this.tbOptimalSpeed.Size = new System.Drawing.Size(111, 22);
            this.tbOptimalSpeed.TabIndex = 10;
            this.tbOptimalSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 164);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(183, 25);
            this.label5.TabIndex = 9;
            this.label5.Text = "Optimal Spindle Speed (rpm)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRange
            // 
            this.lbRange.Location = new System.Drawing.Point(317, 192);
            this.lbRange.Name = "lbRange";
            this.lbRange.Size = new System.Drawing.Size(183, 25);
            this.lbRange.TabIndex = 11;
            this.lbRange.Text = "(Speed Range)";
            this.lbRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPeriod
            // 
            this.lbPeriod.Location = new System.Drawing.Point(317, 217);
            this.lbPeriod.Name = "lbPeriod";
            this.lbPeriod.Size = new System.Drawing.Size(183, 25);
            this.lbPeriod.TabIndex = 12;
            this.lbPeriod.Text = "(Period)";
            this.lbPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFlutes
            // 
            this.tbFlutes.Location = new System.Drawing.Point(200, 67);
            this.tbFlutes.Name = "tbFlutes";
            this.tbFlutes.Size = new System.Drawing.Size(111, 22);
            this.tbFlutes.TabIndex = 14;
            this.tbFlutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(183, 25);
            this.label6.TabIndex = 13;
            this.label6.Text = "Tool Flutes";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(210, 392);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(91, 27);
            this.button2.TabIndex = 15;
            this.button2.Text = "OK";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // lbFrequency
            // 
            this.lbFrequency.Location = new System.Drawing.Point(10, 13);
            this.lbFrequency.Name = "lbFrequency";
            this.lbFrequency.Size = new System.Drawing.Size(467, 25);
            this.lbFrequency.TabIndex = 16;
            this.lbFrequency.Text = "Oscillation Frequency...";
            this.lbFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBandwidth
            // 
            this.lbBandwidth.Location = new System.Drawing.Point(10, 63);
            this.lbBandwidth.Name = "lbBandwidth";
            this.lbBandwidth.Size = new System.Drawing.Size(467, 25);
            this.lbBandwidth.TabIndex = 17;
            this.lbBandwidth.Text = "Spindle Bandwidth...";
            this.lbBandwidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbInertia
            // 
            this.lbInertia.Location = new System.Drawing.Point(10, 88);
            this.lbInertia.Name = "lbInertia";
            this.lbInertia.Size = new System.Drawing.Size(467, 25);
            this.lbInertia.TabIndex = 18;
            this.lbInertia.Text = "Spindle Power to Inertia Ratio...";
            this.lbInertia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSpeedRange
            // 
            this.lbSpeedRange.Location = new System.Drawing.Point(10, 38);
            this.lbSpeedRange.Name = "lbSpeedRange";
            this.lbSpeedRange.Size = new System.Drawing.Size(467, 25);
            this.lbSpeedRange.TabIndex = 19;
            this.lbSpeedRange.Text = "Spindle Speed Range...";
            this.lbSpeedRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbFrequency);
            this.groupBox1.Controls.Add(this.lbSpeedRange);
            this.groupBox1.Controls.Add(this.lbBandwidth);
            this.groupBox1.Controls.Add(this.lbInertia);
            this.groupBox1.Location = new System.Drawing.Point(15, 255);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(483, 121);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // DlgSSV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 426);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.tbFlutes);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbPeriod);
            this.Controls.Add(this.lbRange);
            this.Controls.Add(this.tbOptimalSpeed);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tbFrequency);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbAmplitude);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbChatterFreq);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbSpindleSpeed);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSSV";
            this.Text = "Sinusoidal Spindle Speed Variation";
            this.Load += new System.EventHandler(this.DlgSSV_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSpindleSpeed;
        private System.Windows.Forms.TextBox tbChatterFreq;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbAmplitude;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbFrequency;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tbOptimalSpeed;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbRange;
        private System.Windows.Forms.Label lbPeriod;
        private System.Windows.Forms.TextBox tbFlutes;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label lbFrequency;
        private System.Windows.Forms.Label lbBandwidth;
        private System.Windows.Forms.Label lbInertia;
        private System.Windows.Forms.Label lbSpeedRange;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
