namespace IxmeLia
{
    partial class DlgFreqRange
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
            this.tbFreqMax5 = new System.Windows.Forms.TextBox();
            this.tbFreqMin5 = new System.Windows.Forms.TextBox();
            this.tbFreqMax3 = new System.Windows.Forms.TextBox();
            this.tbFreqMin3 = new System.Windows.Forms.TextBox();
            this.tbFreqMax1 = new System.Windows.Forms.TextBox();
            this.tbFreqMin1 = new System.Windows.Forms.TextBox();
            this.tbFreqMax4 = new System.Windows.Forms.TextBox();
            this.tbFreqMin4 = new System.Windows.Forms.TextBox();
            this.tbFreqMax2 = new System.Windows.Forms.TextBox();
            this.tbFreqMin2 = new System.Windows.Forms.TextBox();
            this.tbFreqMax0 = new System.Windows.Forms.TextBox();
            this.tbFreqMin0 = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.listMeas = new System.Windows.Forms.ListBox();
            this.lbGraph = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bnCalc = new System.Windows.Forms.Button();
            this.tbCoherence = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbFreqMax5
            // 
            this.tbFreqMax5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMax5.Location = new System.Drawing.Point(340, 185);
            this.tbFreqMax5.Name = "tbFreqMax5";
            this.tbFreqMax5.Size = new System.Drawing.Size(69, 22);
            this.tbFreqMax5.TabIndex = 80;
            this.tbFreqMax5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFreqMax5.Leave += new System.EventHandler(this.tbFreqMin0_Leave);
            // 
            // tbFreqMin5
            // 
            this.tbFreqMin5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMin5.Location = new System.Drawing.Point(265, 185);
            this.tbFreqMin5.Name = "tbFreqMin5";
            this.tbFreqMin5.Size = new System.Drawing.Size(69, 22);
            this.tbFreqMin5.TabIndex = 79;
            this.tbFreqMin5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFreqMin5.Leave += new System.EventHandler(this.tbFreqMin0_Leave);
            // 
            // tbFreqMax3
            // 
            this.tbFreqMax3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMax3.Location = new System.Drawing.Point(340, 132);
            this.tbFreqMax3.Name = "tbFreqMax3";
            this.tbFreqMax3.Size = new System.Drawing.Size(69, 22);
            this.tbFreqMax3.TabIndex = 74;
            this.tbFreqMax3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFreqMax3.Leave += new System.EventHandler(this.tbFreqMin0_Leave);
            // 
            // tbFreqMin3
            // 
            this.tbFreqMin3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMin3.Location = new System.Drawing.Point(265, 132);
            this.tbFreqMin3.Name = "tbFreqMin3";
            this.tbFreqMin3.Size = new System.Drawing.Size(69, 22);
            this.tbFreqMin3.TabIndex = 72;
            this.tbFreqMin3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFreqMin3.Leave += new System.EventHandler(this.tbFreqMin0_Leave);
            // 
            // tbFreqMax1
            // 
            this.tbFreqMax1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMax1.Location = new System.Drawing.Point(340, 79);
            this.tbFreqMax1.Name = "tbFreqMax1";
            this.tbFreqMax1.Size = new System.Drawing.Size(69, 22);
            this.tbFreqMax1.TabIndex = 65;
            this.tbFreqMax1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFreqMax1.Leave += new System.EventHandler(this.tbFreqMin0_Leave);
            // 
            // tbFreqMin1
            // 
            this.tbFreqMin1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMin1.Location = new System.Drawing.Point(265, 79);
            this.tbFreqMin1.Name = "tbFreqMin1";
            this.tbFreqMin1.Size = new System.Drawing.Size(69, 22);
            this.tbFreqMin1.TabIndex = 64;
            this.tbFreqMin1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFreqMin1.Leave += new System.EventHandler(this.tbFreqMin0_Leave);
            // 
            // tbFreqMax4
            // 
            this.tbFreqMax4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMax4.Location = new System.Drawing.Point(340, 159);
            this.tbFreqMax4.Name = "tbFreqMax4";
            this.tbFreqMax4.Size = new System.Drawing.Size(69, 22);
            this.tbFreqMax4.TabIndex = 77;
            this.tbFreqMax4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFreqMax4.Leave += new System.EventHandler(this.tbFreqMin0_Leave);
            // 
            // tbFreqMin4
            // 
            this.tbFreqMin4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMin4.Location = new System.Drawing.Point(265, 159);
            this.tbFreqMin4.Name = "tbFreqMin4";
            this.tbFreqMin4.Size = new System.Drawing.Size(69, 22);
            this.tbFreqMin4.TabIndex = 76;
            this.tbFreqMin4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFreqMin4.Leave += new System.EventHandler(this.tbFreqMin0_Leave);
            // 
            // tbFreqMax2
            // 
            this.tbFreqMax2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMax2.Location = new System.Drawing.Point(340, 106);
            this.tbFreqMax2.Name = "tbFreqMax2";
            this.tbFreqMax2.Size = new System.Drawing.Size(69, 22);
            this.tbFreqMax2.TabIndex = 68;
            this.tbFreqMax2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFreqMax2.Leave += new System.EventHandler(this.tbFreqMin0_Leave);
            // 
            // tbFreqMin2
            // 
            this.tbFreqMin2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMin2.Location = new System.Drawing.Point(265, 106);
            this.tbFreqMin2.Name = "tbFreqMin2";
            this.tbFreqMin2.Size = new System.Drawing.Size(69, 22);
            this.tbFreqMin2.TabIndex = 67;
            this.tbFreqMin2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFreqMin2.Leave += new System.EventHandler(this.tbFreqMin0_Leave);
            // 
            // tbFreqMax0
            // 
            this.tbFreqMax0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMax0.Location = new System.Drawing.Point(340, 53);
            this.tbFreqMax0.Name = "tbFreqMax0";
            this.tbFreqMax0.Size = new System.Drawing.Size(69, 22);
            this.tbFreqMax0.TabIndex = 58;
            this.tbFreqMax0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFreqMax0.Leave += new System.EventHandler(this.tbFreqMin0_Leave);
            // 
            // tbFreqMin0
            // 
            this.tbFreqMin0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMin0.Location = new System.Drawing.Point(265, 53);
            this.tbFreqMin0.Name = "tbFreqMin0";
            this.tbFreqMin0.Size = new System.Drawing.Size(69, 22);
            this.tbFreqMin0.TabIndex = 56;
            this.tbFreqMin0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFreqMin0.Leave += new System.EventHandler(this.tbFreqMin0_Leave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBox1.Location = new System.Drawing.Point(13, 46);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(406, 3);
            this.pictureBox1.TabIndex = 59;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(257, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(162, 18);
            this.label3.TabIndex = 55;
            this.label3.Text = "Frequency Range (Hz)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(255, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(167, 18);
            this.label4.TabIndex = 57;
            this.label4.Text = "Minimum     Maximum";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 37);
            this.label1.TabIndex = 53;
            this.label1.Text = "Measurement Location";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listMeas
            // 
            this.listMeas.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listMeas.FormattingEnabled = true;
            this.listMeas.ItemHeight = 25;
            this.listMeas.Items.AddRange(new object[] {
            "Tool Direct X",
            "Tool Direct Y",
            "Workpiece Direct X",
            "Workpiece Direct Y",
            "Tool-Workpiece Cross X",
            "Tool-Workpiece Cross Y"});
            this.listMeas.Location = new System.Drawing.Point(13, 53);
            this.listMeas.Name = "listMeas";
            this.listMeas.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listMeas.Size = new System.Drawing.Size(246, 154);
            this.listMeas.TabIndex = 81;
            this.listMeas.SelectedIndexChanged += new System.EventHandler(this.listMeas_SelectedIndexChanged);
            // 
            // lbGraph
            // 
            this.lbGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGraph.BackColor = System.Drawing.Color.White;
            this.lbGraph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbGraph.Location = new System.Drawing.Point(13, 219);
            this.lbGraph.Name = "lbGraph";
            this.lbGraph.Size = new System.Drawing.Size(959, 315);
            this.lbGraph.TabIndex = 82;
            this.lbGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.lbGraph_Paint);
            this.lbGraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbGraph_MouseDown);
            this.lbGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbGraph_MouseMove);
            this.lbGraph.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbGraph_MouseUp);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(433, 540);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(115, 28);
            this.button1.TabIndex = 83;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.bnCalc);
            this.groupBox1.Controls.Add(this.tbCoherence);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(458, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(361, 142);
            this.groupBox1.TabIndex = 85;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "DRAVEVEX Preferences";
            // 
            // bnCalc
            // 
            this.bnCalc.Location = new System.Drawing.Point(88, 94);
            this.bnCalc.Name = "bnCalc";
            this.bnCalc.Size = new System.Drawing.Size(168, 31);
            this.bnCalc.TabIndex = 87;
            this.bnCalc.Text = "Calculate Ranges";
            this.bnCalc.UseVisualStyleBackColor = true;
            this.bnCalc.Click += new System.EventHandler(this.bnCalc_Click);
            // 
            // tbCoherence
            // 
            this.tbCoherence.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCoherence.Location = new System.Drawing.Point(256, 34);
            this.tbCoherence.Name = "tbCoherence";
            this.tbCoherence.Size = new System.Drawing.Size(88, 22);
            this.tbCoherence.TabIndex = 86;
            this.tbCoherence.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCoherence.Leave += new System.EventHandler(this.tbCoherence_Leave);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(252, 18);
            this.label2.TabIndex = 86;
            this.label2.Text = "Use Coherence to set Frequency Range:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(11, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(330, 24);
            this.label5.TabIndex = 88;
            this.label5.Text = "(Set to zero to allow for manual adjustment of ranges.)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DlgFreqRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 574);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lbGraph);
            this.Controls.Add(this.listMeas);
            this.Controls.Add(this.tbFreqMax5);
            this.Controls.Add(this.tbFreqMin5);
            this.Controls.Add(this.tbFreqMax3);
            this.Controls.Add(this.tbFreqMin3);
            this.Controls.Add(this.tbFreqMax1);
            this.Controls.Add(this.tbFreqMin1);
            this.Controls.Add(this.tbFreqMax4);
            this.Controls.Add(this.tbFreqMin4);
            this.Controls.Add(this.tbFreqMax2);
            this.Controls.Add(this.tbFreqMin2);
            this.Controls.Add(this.tbFreqMax0);
            this.Controls.Add(this.tbFreqMin0);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "DlgFreqRange";
            this.Text = "Set Frequency Ranges";
            this.Shown += new System.EventHandler(this.DlgFreqRange_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox tbFreqMax5;
        private System.Windows.Forms.TextBox tbFreqMin5;
        private System.Windows.Forms.TextBox tbFreqMax3;
        private System.Windows.Forms.TextBox tbFreqMin3;
        private System.Windows.Forms.TextBox tbFreqMax1;
        private System.Windows.Forms.TextBox tbFreqMin1;
        private System.Windows.Forms.TextBox tbFreqMax4;
        private System.Windows.Forms.TextBox tbFreqMin4;
        private System.Windows.Forms.TextBox tbFreqMax2;
        private System.Windows.Forms.TextBox tbFreqMin2;
        private System.Windows.Forms.TextBox tbFreqMax0;
        private System.Windows.Forms.TextBox tbFreqMin0;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbGraph;
        public System.Windows.Forms.ListBox listMeas;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbCoherence;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bnCalc;
        private System.Windows.Forms.Label label5;
    }
}
