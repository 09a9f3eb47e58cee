namespace IxmeLia
{
    partial class DlgRcsaCurveFit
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
            this.ixmeLiaPlot1 = new IxmeLia.IxmeLiaPlot();
            this.rbX = new System.Windows.Forms.RadioButton();
            this.rbY = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.rbXC = new System.Windows.Forms.RadioButton();
            this.rbYC = new System.Windows.Forms.RadioButton();
            this.lbMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ixmeLiaPlot1
            // 
            this.ixmeLiaPlot1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ixmeLiaPlot1.BackColor = System.Drawing.Color.Black;
            this.ixmeLiaPlot1.LinkXAxes = 0;
            this.ixmeLiaPlot1.Location = new System.Drawing.Point(12, 29);
            this.ixmeLiaPlot1.Name = "ixmeLiaPlot1";
            this.ixmeLiaPlot1.Size = new System.Drawing.Size(960, 493);
            this.ixmeLiaPlot1.TabIndex = 0;
            // 
            // rbX
            // 
            this.rbX.AutoSize = true;
            this.rbX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbX.Location = new System.Drawing.Point(12, 4);
            this.rbX.Name = "rbX";
            this.rbX.Size = new System.Drawing.Size(219, 24);
            this.rbX.TabIndex = 1;
            this.rbX.TabStop = true;
            this.rbX.Text = "X-Direction Direct Curve Fit";
            this.rbX.UseVisualStyleBackColor = true;
            this.rbX.Click += new System.EventHandler(this.rbX_Click);
            // 
            // rbY
            // 
            this.rbY.AutoSize = true;
            this.rbY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbY.Location = new System.Drawing.Point(249, 3);
            this.rbY.Name = "rbY";
            this.rbY.Size = new System.Drawing.Size(219, 24);
            this.rbY.TabIndex = 2;
            this.rbY.TabStop = true;
            this.rbY.Text = "Y-Direction Direct Curve Fit";
            this.rbY.UseVisualStyleBackColor = true;
            this.rbY.Click += new System.EventHandler(this.rbY_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(445, 529);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 28);
            this.button1.TabIndex = 3;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // rbXC
            // 
            this.rbXC.AutoSize = true;
            this.rbXC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbXC.Location = new System.Drawing.Point(12, 40);
            this.rbXC.Name = "rbXC";
            this.rbXC.Size = new System.Drawing.Size(218, 24);
            this.rbXC.TabIndex = 4;
            this.rbXC.TabStop = true;
            this.rbXC.Text = "X-Direction Cross Curve Fit";
            this.rbXC.UseVisualStyleBackColor = true;
            this.rbXC.Visible = false;
            this.rbXC.Click += new System.EventHandler(this.rbX_Click);
            // 
            // rbYC
            // 
            this.rbYC.AutoSize = true;
            this.rbYC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbYC.Location = new System.Drawing.Point(249, 40);
            this.rbYC.Name = "rbYC";
            this.rbYC.Size = new System.Drawing.Size(218, 24);
            this.rbYC.TabIndex = 5;
            this.rbYC.TabStop = true;
            this.rbYC.Text = "Y-Direction Cross Curve Fit";
            this.rbYC.UseVisualStyleBackColor = true;
            this.rbYC.Visible = false;
            this.rbYC.Click += new System.EventHandler(this.rbY_Click);
            // 
            // lbMessage
            // 
            this.lbMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbMessage.BackColor = System.Drawing.Color.Red;
            this.lbMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMessage.ForeColor = System.Drawing.Color.White;
            this.lbMessage.Location = new System.Drawing.Point(151, 243);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(690, 59);
            this.lbMessage.TabIndex = 6;
            this.lbMessage.Text = "Please Wait...";
            this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMessage.Visible = false;
            // 
            // DlgRcsaCurveFit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.rbYC);
            this.Controls.Add(this.rbXC);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.rbY);
            this.Controls.Add(this.rbX);
            this.Controls.Add(this.ixmeLiaPlot1);
            this.Name = "DlgRcsaCurveFit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RCSA Modal Parameter Fit";
            this.Shown += new System.EventHandler(this.DlgRcsaCurveFit_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public IxmeLiaPlot ixmeLiaPlot1;
        public System.Windows.Forms.RadioButton rbX;
        public System.Windows.Forms.RadioButton rbY;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.RadioButton rbXC;
        public System.Windows.Forms.RadioButton rbYC;
        private System.Windows.Forms.Label lbMessage;
    }
}
