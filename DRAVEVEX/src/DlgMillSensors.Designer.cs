namespace IxmeLia
{
    partial class DlgMillSensors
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
            this.lbChannel = new System.Windows.Forms.Label();
            this.cbChannel = new System.Windows.Forms.ComboBox();
            this.gbStim = new System.Windows.Forms.GroupBox();
            this.lbStimSensor = new System.Windows.Forms.Label();
            this.cbStimSensor = new System.Windows.Forms.ComboBox();
            this.lbStimCal = new System.Windows.Forms.Label();
            this.tbStimCal = new System.Windows.Forms.TextBox();
            this.lbStimUnits = new System.Windows.Forms.Label();
            this.gbResp = new System.Windows.Forms.GroupBox();
            this.lbRespSensor = new System.Windows.Forms.Label();
            this.cbRespSensor = new System.Windows.Forms.ComboBox();
            this.lbRespCal = new System.Windows.Forms.Label();
            this.tbRespCal = new System.Windows.Forms.TextBox();
            this.lbRespUnits = new System.Windows.Forms.Label();
            this.lbTrigger = new System.Windows.Forms.Label();
            this.tbTrigger = new System.Windows.Forms.TextBox();
            this.ckDoubleHit = new System.Windows.Forms.CheckBox();
            this.lbIntegration = new System.Windows.Forms.Label();
            this.cbIntegration = new System.Windows.Forms.ComboBox();
            this.lbBandwidth = new System.Windows.Forms.Label();
            this.cbBandwidth = new System.Windows.Forms.ComboBox();
            this.gbStim.SuspendLayout();
            this.gbResp.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbChannel
            // 
            this.lbChannel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel.Location = new System.Drawing.Point(20, 12);
            this.lbChannel.Name = "lbChannel";
            this.lbChannel.Size = new System.Drawing.Size(110, 24);
            this.lbChannel.TabIndex = 0;
            this.lbChannel.Text = "Measurement";
            this.lbChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbChannel
            // 
            this.cbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChannel.Enabled = false;
            this.cbChannel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbChannel.Location = new System.Drawing.Point(140, 12);
            this.cbChannel.Name = "cbChannel";
            this.cbChannel.Size = new System.Drawing.Size(460, 24);
            this.cbChannel.TabIndex = 1;
            this.cbChannel.SelectionChangeCommitted += new System.EventHandler(this.cbChannel_SelectionChangeCommitted);
            // 
            // gbStim
            // 
            this.gbStim.Controls.Add(this.lbStimSensor);
            this.gbStim.Controls.Add(this.cbStimSensor);
            this.gbStim.Controls.Add(this.lbStimCal);
            this.gbStim.Controls.Add(this.tbStimCal);
            this.gbStim.Controls.Add(this.lbStimUnits);
            this.gbStim.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbStim.Location = new System.Drawing.Point(10, 50);
            this.gbStim.Name = "gbStim";
            this.gbStim.Size = new System.Drawing.Size(600, 90);
            this.gbStim.TabIndex = 2;
            this.gbStim.Text = "Stimulus (Hammer)";
            // 
            // lbStimSensor
            // 
            this.lbStimSensor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStimSensor.Location = new System.Drawing.Point(6, 24);
            this.lbStimSensor.Name = "lbStimSensor";
            this.lbStimSensor.Size = new System.Drawing.Size(120, 24);
            this.lbStimSensor.TabIndex = 3;
            this.lbStimSensor.Text = "Sensor";
            this.lbStimSensor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStimSensor
            // 
            this.cbStimSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStimSensor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbStimSensor.Location = new System.Drawing.Point(130, 24);
            this.cbStimSensor.Name = "cbStimSensor";
            this.cbStimSensor.Size = new System.Drawing.Size(300, 24);
            this.cbStimSensor.TabIndex = 4;
            this.cbStimSensor.SelectionChangeCommitted += new System.EventHandler(this.cbSensor_SelectionChangeCommitted);
            // 
            // lbStimCal
            // 
            this.lbStimCal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStimCal.Location = new System.Drawing.Point(6, 54);
            this.lbStimCal.Name = "lbStimCal";
            this.lbStimCal.Size = new System.Drawing.Size(120, 24);
            this.lbStimCal.TabIndex = 5;
            this.lbStimCal.Text = "Calibration";
            this.lbStimCal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbStimCal
            // 
            this.tbStimCal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbStimCal.Location = new System.Drawing.Point(130, 54);
            this.tbStimCal.Name = "tbStimCal";
            this.tbStimCal.Size = new System.Drawing.Size(100, 23);
            this.tbStimCal.TabIndex = 6;
            this.tbStimCal.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // lbStimUnits
            // 
            this.lbStimUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStimUnits.Location = new System.Drawing.Point(236, 54);
            this.lbStimUnits.Name = "lbStimUnits";
            this.lbStimUnits.Size = new System.Drawing.Size(200, 24);
            this.lbStimUnits.TabIndex = 7;
            this.lbStimUnits.Text = "mV/N";
            // 
            // gbResp
            // 
            this.gbResp.Controls.Add(this.lbRespSensor);
            this.gbResp.Controls.Add(this.cbRespSensor);
            this.gbResp.Controls.Add(this.lbRespCal);
            this.gbResp.Controls.Add(this.tbRespCal);
            this.gbResp.Controls.Add(this.lbRespUnits);
            this.gbResp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbResp.Location = new System.Drawing.Point(10, 150);
            this.gbResp.Name = "gbResp";
            this.gbResp.Size = new System.Drawing.Size(600, 90);
            this.gbResp.TabIndex = 8;
            this.gbResp.Text = "Response";
            // 
            // lbRespSensor
            // 
            this.lbRespSensor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRespSensor.Location = new System.Drawing.Point(6, 24);
            this.lbRespSensor.Name = "lbRespSensor";
            this.lbRespSensor.Size = new System.Drawing.Size(120, 24);
            this.lbRespSensor.TabIndex = 9;
            this.lbRespSensor.Text = "Sensor";
            this.lbRespSensor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbRespSensor
            // 
            this.cbRespSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRespSensor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRespSensor.Location = new System.Drawing.Point(130, 24);
            this.cbRespSensor.Name = "cbRespSensor";
            this.cbRespSensor.Size = new System.Drawing.Size(300, 24);
            this.cbRespSensor.TabIndex = 10;
            this.cbRespSensor.SelectionChangeCommitted += new System.EventHandler(this.cbSensor_SelectionChangeCommitted);
            // 
            // lbRespCal
            // 
            this.lbRespCal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRespCal.Location = new System.Drawing.Point(6, 54);
            this.lbRespCal.Name = "lbRespCal";
            this.lbRespCal.Size = new System.Drawing.Size(120, 24);
            this.lbRespCal.TabIndex = 11;
            this.lbRespCal.Text = "Calibration";
            this.lbRespCal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbRespCal
            // 
            this.tbRespCal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRespCal.Location = new System.Drawing.Point(130, 54);
            this.tbRespCal.Name = "tbRespCal";
            this.tbRespCal.Size = new System.Drawing.Size(100, 23);
            this.tbRespCal.TabIndex = 12;
            this.tbRespCal.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // lbRespUnits
            // 
            this.lbRespUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRespUnits.Location = new System.Drawing.Point(236, 54);
            this.lbRespUnits.Name = "lbRespUnits";
            this.lbRespUnits.Size = new System.Drawing.Size(200, 24);
            this.lbRespUnits.TabIndex = 13;
            this.lbRespUnits.Text = "mV/G";
            // 
            // lbTrigger
            // 
            this.lbTrigger.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTrigger.Location = new System.Drawing.Point(20, 256);
            this.lbTrigger.Name = "lbTrigger";
            this.lbTrigger.Size = new System.Drawing.Size(180, 24);
            this.lbTrigger.TabIndex = 14;
            this.lbTrigger.Text = "Trigger Level (mV)";
            this.lbTrigger.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTrigger
            // 
            this.tbTrigger.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTrigger.Location = new System.Drawing.Point(210, 256);
            this.tbTrigger.Name = "tbTrigger";
            this.tbTrigger.Size = new System.Drawing.Size(100, 23);
            this.tbTrigger.TabIndex = 15;
            this.tbTrigger.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // ckDoubleHit
            // 
            this.ckDoubleHit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckDoubleHit.Location = new System.Drawing.Point(330, 256);
            this.ckDoubleHit.Name = "ckDoubleHit";
            this.ckDoubleHit.Size = new System.Drawing.Size(270, 24);
            this.ckDoubleHit.TabIndex = 16;
            this.ckDoubleHit.Text = "Reject double hits";
            // 
            // lbIntegration
            // 
            this.lbIntegration.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIntegration.Location = new System.Drawing.Point(20, 286);
            this.lbIntegration.Name = "lbIntegration";
            this.lbIntegration.Size = new System.Drawing.Size(180, 24);
            this.lbIntegration.TabIndex = 17;
            this.lbIntegration.Text = "Response Measured As";
            this.lbIntegration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbIntegration
            // 
            this.cbIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIntegration.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbIntegration.Items.AddRange(new object[] {
            "Displacement (Receptance)",
            "Velocity (Mobility)",
            "Acceleration (Accelerance)"});
            this.cbIntegration.Location = new System.Drawing.Point(210, 286);
            this.cbIntegration.Name = "cbIntegration";
            this.cbIntegration.Size = new System.Drawing.Size(200, 24);
            this.cbIntegration.TabIndex = 18;
            // 
            // lbBandwidth
            // 
            this.lbBandwidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBandwidth.Location = new System.Drawing.Point(20, 316);
            this.lbBandwidth.Name = "lbBandwidth";
            this.lbBandwidth.Size = new System.Drawing.Size(180, 24);
            this.lbBandwidth.TabIndex = 19;
            this.lbBandwidth.Text = "Bandwidth";
            this.lbBandwidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbBandwidth
            // 
            this.cbBandwidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBandwidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBandwidth.Items.AddRange(new object[] {
            "20000 Hz",
            "10000 Hz",
            "5000 Hz",
            "2000 Hz",
            "1000 Hz",
            "500 Hz",
            "200 Hz",
            "100 Hz",
            "8000 Hz"});
            this.cbBandwidth.Location = new System.Drawing.Point(210, 316);
            this.cbBandwidth.Name = "cbBandwidth";
            this.cbBandwidth.Size = new System.Drawing.Size(200, 24);
            this.cbBandwidth.TabIndex = 20;
            // 
            // DlgMillSensors
            // 
            this.Controls.Add(this.lbChannel);
            this.Controls.Add(this.cbChannel);
            this.Controls.Add(this.gbStim);
            this.Controls.Add(this.gbResp);
            this.Controls.Add(this.lbTrigger);
            this.Controls.Add(this.tbTrigger);
            this.Controls.Add(this.ckDoubleHit);
            this.Controls.Add(this.lbIntegration);
            this.Controls.Add(this.cbIntegration);
            this.Controls.Add(this.lbBandwidth);
            this.Controls.Add(this.cbBandwidth);
            this.Name = "DlgMillSensors";
            this.Size = new System.Drawing.Size(625, 525);
            this.Load += new System.EventHandler(this.DlgMillSensors_Load);
            this.gbStim.ResumeLayout(false);
            this.gbStim.PerformLayout();
            this.gbResp.ResumeLayout(false);
            this.gbResp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbChannel;
        private System.Windows.Forms.ComboBox cbChannel;
        private System.Windows.Forms.GroupBox gbStim;
        private System.Windows.Forms.Label lbStimSensor;
        private System.Windows.Forms.ComboBox cbStimSensor;
        private System.Windows.Forms.Label lbStimCal;
        private System.Windows.Forms.TextBox tbStimCal;
        private System.Windows.Forms.Label lbStimUnits;
        private System.Windows.Forms.GroupBox gbResp;
        private System.Windows.Forms.Label lbRespSensor;
        private System.Windows.Forms.ComboBox cbRespSensor;
        private System.Windows.Forms.Label lbRespCal;
        private System.Windows.Forms.TextBox tbRespCal;
        private System.Windows.Forms.Label lbRespUnits;
        private System.Windows.Forms.Label lbTrigger;
        private System.Windows.Forms.TextBox tbTrigger;
        private System.Windows.Forms.CheckBox ckDoubleHit;
        private System.Windows.Forms.Label lbIntegration;
        private System.Windows.Forms.ComboBox cbIntegration;
        private System.Windows.Forms.Label lbBandwidth;
        private System.Windows.Forms.ComboBox cbBandwidth;
    }
}
