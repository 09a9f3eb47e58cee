namespace IxmeLia
{
    partial class DlgDravevexSetup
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
            this.components = new System.ComponentModel.Container();
            this.bnSetup = new System.Windows.Forms.Button();
            this.bnSensors = new System.Windows.Forms.Button();
            this.bnMeasure = new System.Windows.Forms.Button();
            this.bnPlotLimits = new System.Windows.Forms.Button();
            this.bnCutData = new System.Windows.Forms.Button();
            this.bnStability = new System.Windows.Forms.Button();
            this.bnMachine = new System.Windows.Forms.Button();
            this.bnAdvanced = new System.Windows.Forms.Button();
            this.bnOK = new System.Windows.Forms.Button();
            this.bnCancel = new System.Windows.Forms.Button();
            this.tTip = new System.Windows.Forms.ToolTip(this.components);
            this.bnConditions = new System.Windows.Forms.Button();
            this.bnAltTool = new System.Windows.Forms.Button();
            this.bnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bnSetup
            // 
            this.bnSetup.BackColor = System.Drawing.Color.LightGray;
            this.bnSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSetup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSetup.Location = new System.Drawing.Point(11, 0);
            this.bnSetup.Name = "bnSetup";
            this.bnSetup.Size = new System.Drawing.Size(63, 40);
            this.bnSetup.TabIndex = 1010;
            this.bnSetup.Text = "Project";
            this.bnSetup.UseVisualStyleBackColor = false;
            this.bnSetup.Click += new System.EventHandler(this.bnSetup_Click);
            // 
            // bnSensors
            // 
            this.bnSensors.BackColor = System.Drawing.Color.LightGray;
            this.bnSensors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSensors.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSensors.Location = new System.Drawing.Point(180, 0);
            this.bnSensors.Name = "bnSensors";
            this.bnSensors.Size = new System.Drawing.Size(76, 40);
            this.bnSensors.TabIndex = 1012;
            this.bnSensors.Text = "Sensors";
            this.bnSensors.UseVisualStyleBackColor = false;
            this.bnSensors.Click += new System.EventHandler(this.bnSensors_Click);
            // 
            // bnMeasure
            // 
            this.bnMeasure.BackColor = System.Drawing.Color.LightGray;
            this.bnMeasure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnMeasure.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnMeasure.Location = new System.Drawing.Point(73, 0);
            this.bnMeasure.Name = "bnMeasure";
            this.bnMeasure.Size = new System.Drawing.Size(108, 40);
            this.bnMeasure.TabIndex = 1011;
            this.bnMeasure.Text = "Measurement";
            this.bnMeasure.UseVisualStyleBackColor = false;
            this.bnMeasure.Click += new System.EventHandler(this.bnMeasure_Click);
            // 
            // bnPlotLimits
            // 
            this.bnPlotLimits.BackColor = System.Drawing.Color.LightGray;
            this.bnPlotLimits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnPlotLimits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnPlotLimits.Location = new System.Drawing.Point(563, 0);
            this.bnPlotLimits.Name = "bnPlotLimits";
            this.bnPlotLimits.Size = new System.Drawing.Size(78, 40);
            this.bnPlotLimits.TabIndex = 1017;
            this.bnPlotLimits.Text = "Plot Range";
            this.bnPlotLimits.UseVisualStyleBackColor = false;
            this.bnPlotLimits.Click += new System.EventHandler(this.bnPlotLimits_Click);
            // 
            // bnCutData
            // 
            this.bnCutData.BackColor = System.Drawing.Color.LightGray;
            this.bnCutData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnCutData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnCutData.Location = new System.Drawing.Point(255, 0);
            this.bnCutData.Name = "bnCutData";
            this.bnCutData.Size = new System.Drawing.Size(65, 40);
            this.bnCutData.TabIndex = 1013;
            this.bnCutData.Text = "Cut Data";
            this.bnCutData.UseVisualStyleBackColor = false;
            this.bnCutData.Click += new System.EventHandler(this.bnCutData_Click);
            // 
            // bnStability
            // 
            this.bnStability.BackColor = System.Drawing.Color.LightGray;
            this.bnStability.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnStability.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnStability.Location = new System.Drawing.Point(319, 0);
            this.bnStability.Name = "bnStability";
            this.bnStability.Size = new System.Drawing.Size(71, 40);
            this.bnStability.TabIndex = 1014;
            this.bnStability.Text = "Dynamics";
            this.bnStability.UseVisualStyleBackColor = false;
            this.bnStability.Click += new System.EventHandler(this.bnStability_Click);
            // 
            // bnMachine
            // 
            this.bnMachine.BackColor = System.Drawing.Color.LightGray;
            this.bnMachine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnMachine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnMachine.Location = new System.Drawing.Point(389, 0);
            this.bnMachine.Name = "bnMachine";
            this.bnMachine.Size = new System.Drawing.Size(101, 40);
            this.bnMachine.TabIndex = 1015;
            this.bnMachine.Text = "Machine Limits";
            this.bnMachine.UseVisualStyleBackColor = false;
            this.bnMachine.Click += new System.EventHandler(this.bnMachine_Click);
            // 
            // bnAdvanced
            // 
            this.bnAdvanced.BackColor = System.Drawing.Color.LightGray;
            this.bnAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnAdvanced.Location = new System.Drawing.Point(640, 0);
            this.bnAdvanced.Name = "bnAdvanced";
            this.bnAdvanced.Size = new System.Drawing.Size(70, 40);
            this.bnAdvanced.TabIndex = 1018;
            this.bnAdvanced.Text = "Advanced";
            this.bnAdvanced.UseVisualStyleBackColor = false;
            this.bnAdvanced.Click += new System.EventHandler(this.bnAdvanced_Click);
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnOK.Location = new System.Drawing.Point(212, 585);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(102, 27);
            this.bnOK.TabIndex = 1000;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnCancel.Location = new System.Drawing.Point(428, 585);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(102, 27);
            this.bnCancel.TabIndex = 1002;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // tTip
            // 
            this.tTip.BackColor = System.Drawing.Color.White;
            this.tTip.IsBalloon = true;
            // 
            // bnConditions
            // 
            this.bnConditions.BackColor = System.Drawing.Color.LightGray;
            this.bnConditions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnConditions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnConditions.Location = new System.Drawing.Point(489, 0);
            this.bnConditions.Name = "bnConditions";
            this.bnConditions.Size = new System.Drawing.Size(75, 40);
            this.bnConditions.TabIndex = 1016;
            this.bnConditions.Text = "Current\r\nConditions";
            this.bnConditions.UseVisualStyleBackColor = false;
            this.bnConditions.Click += new System.EventHandler(this.bnConditions_Click);
            // 
            // bnAltTool
            // 
            this.bnAltTool.BackColor = System.Drawing.Color.LightGray;
            this.bnAltTool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnAltTool.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnAltTool.Location = new System.Drawing.Point(12, 55);
            this.bnAltTool.Name = "bnAltTool";
            this.bnAltTool.Size = new System.Drawing.Size(98, 40);
            this.bnAltTool.TabIndex = 1019;
            this.bnAltTool.Text = "Alt. Tool Setup";
            this.bnAltTool.UseVisualStyleBackColor = false;
            this.bnAltTool.Click += new System.EventHandler(this.bnAltTool_Click);
            // 
            // bnApply
            // 
            this.bnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnApply.Location = new System.Drawing.Point(320, 585);
            this.bnApply.Name = "bnApply";
            this.bnApply.Size = new System.Drawing.Size(102, 27);
            this.bnApply.TabIndex = 1001;
            this.bnApply.Text = "Apply";
            this.bnApply.UseVisualStyleBackColor = true;
            this.bnApply.Click += new System.EventHandler(this.bnApply_Click);
            // 
            // DlgDravevexSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(719, 616);
            this.Controls.Add(this.bnApply);
            this.Controls.Add(this.bnAltTool);
            this.Controls.Add(this.bnConditions);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnAdvanced);
            this.Controls.Add(this.bnMachine);
            this.Controls.Add(this.bnStability);
            this.Controls.Add(this.bnCutData);
            this.Controls.Add(this.bnPlotLimits);
            this.Controls.Add(this.bnMeasure);
            this.Controls.Add(this.bnSensors);
            this.Controls.Add(this.bnSetup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgDravevexSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DRAVEVEX Setup";
            this.Load += new System.EventHandler(this.DlgDravevexSetup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DlgDravevexSetup_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bnSetup;
        private System.Windows.Forms.Button bnSensors;
        private System.Windows.Forms.Button bnMeasure;
        private System.Windows.Forms.Button bnPlotLimits;
        private System.Windows.Forms.Button bnCutData;
        private System.Windows.Forms.Button bnStability;
        private System.Windows.Forms.Button bnMachine;
        private System.Windows.Forms.Button bnAdvanced;
        private System.Windows.Forms.Button bnOK;
        private System.Windows.Forms.Button bnCancel;
        private System.Windows.Forms.ToolTip tTip;
        private System.Windows.Forms.Button bnConditions;
        private System.Windows.Forms.Button bnAltTool;
        private System.Windows.Forms.Button bnApply;
    }
}
