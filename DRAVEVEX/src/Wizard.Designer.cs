namespace IxmeLia {
    partial class Wizard {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bnPrev;
        private System.Windows.Forms.Button bnNext;
        private System.Windows.Forms.Button bnAction;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.PictureBox pbMain;
        private System.Windows.Forms.Label lbStep;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ProgressBar progressBar1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard));
            this.bnPrev = new System.Windows.Forms.Button();
            this.bnNext = new System.Windows.Forms.Button();
            this.bnAction = new System.Windows.Forms.Button();
            this.lbDescription = new System.Windows.Forms.Label();
            this.pbMain = new System.Windows.Forms.PictureBox();
            this.lbStep = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pbMain)).BeginInit();
            this.SuspendLayout();
            // 
            // bnPrev
            // 
            this.bnPrev.Location = new System.Drawing.Point(8, 369);
            this.bnPrev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bnPrev.Name = "bnPrev";
            this.bnPrev.Size = new System.Drawing.Size(87, 28);
            this.bnPrev.TabIndex = 0;
            this.bnPrev.Text = "<-- Previous";
            this.bnPrev.UseVisualStyleBackColor = true;
            this.bnPrev.Click += new System.EventHandler(this.bnPrev_Click);
            // 
            // bnNext
            // 
            this.bnNext.Location = new System.Drawing.Point(328, 369);
            this.bnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bnNext.Name = "bnNext";
            this.bnNext.Size = new System.Drawing.Size(87, 28);
            this.bnNext.TabIndex = 1;
            this.bnNext.Text = "Next  -->";
            this.bnNext.UseVisualStyleBackColor = true;
            this.bnNext.Click += new System.EventHandler(this.bnNext_Click);
            // 
            // bnAction
            // 
            this.bnAction.Location = new System.Drawing.Point(119, 369);
            this.bnAction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bnAction.Name = "bnAction";
            this.bnAction.Size = new System.Drawing.Size(184, 28);
            this.bnAction.TabIndex = 2;
            this.bnAction.Text = "Action";
            this.bnAction.UseVisualStyleBackColor = true;
            this.bnAction.Click += new System.EventHandler(this.bnAction_Click);
            // 
            // lbDescription
            // 
            this.lbDescription.Location = new System.Drawing.Point(12, 28);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(400, 317);
            this.lbDescription.TabIndex = 3;
            this.lbDescription.Text = "Description";
            // 
            // pbMain
            // 
            this.pbMain.Location = new System.Drawing.Point(88, 145);
            this.pbMain.Name = "pbMain";
            this.pbMain.Size = new System.Drawing.Size(250, 200);
            this.pbMain.TabIndex = 4;
            this.pbMain.TabStop = false;
            // 
            // lbStep
            // 
            this.lbStep.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStep.Location = new System.Drawing.Point(12, 6);
            this.lbStep.Name = "lbStep";
            this.lbStep.Size = new System.Drawing.Size(370, 19);
            this.lbStep.TabIndex = 5;
            this.lbStep.Text = "Step X";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "Receptance Meas Cross.JPG");
            this.imageList1.Images.SetKeyName(5, "DravevexTabSetup.bmp");
            this.imageList1.Images.SetKeyName(6, "DravevexTabSetupMach.bmp");
            this.imageList1.Images.SetKeyName(7, "DravevexTabSetupTool.bmp");
            this.imageList1.Images.SetKeyName(8, "DravevexTabSetupMat.bmp");
            this.imageList1.Images.SetKeyName(9, "DravevexTabSensors.bmp");
            this.imageList1.Images.SetKeyName(10, "DravevexTabMeas.bmp");
            this.imageList1.Images.SetKeyName(11, "DravevexTabPlot.bmp");
            // 
            // progressBar1
            // 
            this.progressBar1.ForeColor = System.Drawing.Color.Lime;
            this.progressBar1.Location = new System.Drawing.Point(8, 352);
            this.progressBar1.Maximum = 20;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(407, 14);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 7;
            // 
            // Wizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 401);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbStep);
            this.Controls.Add(this.pbMain);
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.bnAction);
            this.Controls.Add(this.bnNext);
            this.Controls.Add(this.bnPrev);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Wizard";
            this.Text = "Dravevex Data Collection Wizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Wizard_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
