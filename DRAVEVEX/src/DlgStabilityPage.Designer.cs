namespace IxmeLia
{
    partial class DlgStabilityPage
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
            this.lbHeadMin = new System.Windows.Forms.Label();
            this.lbHeadMax = new System.Windows.Forms.Label();
            this.lbTitle0 = new System.Windows.Forms.Label();
            this.lbStab0 = new System.Windows.Forms.Label();
            this.tbFreqMin0 = new System.Windows.Forms.TextBox();
            this.tbFreqMax0 = new System.Windows.Forms.TextBox();
            this.lbStab1 = new System.Windows.Forms.Label();
            this.tbFreqMin1 = new System.Windows.Forms.TextBox();
            this.tbFreqMax1 = new System.Windows.Forms.TextBox();
            this.lbTitle2 = new System.Windows.Forms.Label();
            this.lbStab2 = new System.Windows.Forms.Label();
            this.tbFreqMin2 = new System.Windows.Forms.TextBox();
            this.tbFreqMax2 = new System.Windows.Forms.TextBox();
            this.lbStab3 = new System.Windows.Forms.Label();
            this.tbFreqMin3 = new System.Windows.Forms.TextBox();
            this.tbFreqMax3 = new System.Windows.Forms.TextBox();
            this.lbTitle4 = new System.Windows.Forms.Label();
            this.lbStab4 = new System.Windows.Forms.Label();
            this.tbFreqMin4 = new System.Windows.Forms.TextBox();
            this.tbFreqMax4 = new System.Windows.Forms.TextBox();
            this.lbStab5 = new System.Windows.Forms.Label();
            this.tbFreqMin5 = new System.Windows.Forms.TextBox();
            this.tbFreqMax5 = new System.Windows.Forms.TextBox();
            this.ckUseModalFit = new System.Windows.Forms.CheckBox();
            this.gbUncertainty = new System.Windows.Forms.GroupBox();
            this.lbUncertainDepth = new System.Windows.Forms.Label();
            this.tbUncertainDepth = new System.Windows.Forms.TextBox();
            this.lbUncertainWidth = new System.Windows.Forms.Label();
            this.tbUncertainWidth = new System.Windows.Forms.TextBox();
            this.lbUncertainSpeed = new System.Windows.Forms.Label();
            this.tbUncertainSpeed = new System.Windows.Forms.TextBox();
            this.lbUncertainResonance = new System.Windows.Forms.Label();
            this.tbUncertainResonance = new System.Windows.Forms.TextBox();
            this.lbTapSeparation = new System.Windows.Forms.Label();
            this.tbTapSeparation = new System.Windows.Forms.TextBox();
            this.cbUnitsTapSeparation = new System.Windows.Forms.ComboBox();
            this.gbUncertainty.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbHeadMin
            // 
            this.lbHeadMin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeadMin.Location = new System.Drawing.Point(250, 12);
            this.lbHeadMin.Name = "lbHeadMin";
            this.lbHeadMin.Size = new System.Drawing.Size(100, 24);
            this.lbHeadMin.TabIndex = 0;
            this.lbHeadMin.Text = "Fit Min (Hz)";
            // 
            // lbHeadMax
            // 
            this.lbHeadMax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeadMax.Location = new System.Drawing.Point(360, 12);
            this.lbHeadMax.Name = "lbHeadMax";
            this.lbHeadMax.Size = new System.Drawing.Size(100, 24);
            this.lbHeadMax.TabIndex = 1;
            this.lbHeadMax.Text = "Fit Max (Hz)";
            // 
            // lbTitle0
            // 
            this.lbTitle0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle0.Location = new System.Drawing.Point(10, 36);
            this.lbTitle0.Name = "lbTitle0";
            this.lbTitle0.Size = new System.Drawing.Size(400, 22);
            this.lbTitle0.TabIndex = 2;
            this.lbTitle0.Text = "Tool Direct";
            // 
            // lbStab0
            // 
            this.lbStab0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStab0.Location = new System.Drawing.Point(20, 60);
            this.lbStab0.Name = "lbStab0";
            this.lbStab0.Size = new System.Drawing.Size(220, 22);
            this.lbStab0.TabIndex = 3;
            this.lbStab0.Text = "Channel 1";
            this.lbStab0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFreqMin0
            // 
            this.tbFreqMin0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMin0.Location = new System.Drawing.Point(250, 60);
            this.tbFreqMin0.Name = "tbFreqMin0";
            this.tbFreqMin0.Size = new System.Drawing.Size(90, 23);
            this.tbFreqMin0.TabIndex = 4;
            this.tbFreqMin0.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFreqMax0
            // 
            this.tbFreqMax0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMax0.Location = new System.Drawing.Point(360, 60);
            this.tbFreqMax0.Name = "tbFreqMax0";
            this.tbFreqMax0.Size = new System.Drawing.Size(90, 23);
            this.tbFreqMax0.TabIndex = 5;
            this.tbFreqMax0.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // lbStab1
            // 
            this.lbStab1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStab1.Location = new System.Drawing.Point(20, 86);
            this.lbStab1.Name = "lbStab1";
            this.lbStab1.Size = new System.Drawing.Size(220, 22);
            this.lbStab1.TabIndex = 6;
            this.lbStab1.Text = "Channel 2";
            this.lbStab1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFreqMin1
            // 
            this.tbFreqMin1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMin1.Location = new System.Drawing.Point(250, 86);
            this.tbFreqMin1.Name = "tbFreqMin1";
            this.tbFreqMin1.Size = new System.Drawing.Size(90, 23);
            this.tbFreqMin1.TabIndex = 7;
            this.tbFreqMin1.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFreqMax1
            // 
            this.tbFreqMax1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMax1.Location = new System.Drawing.Point(360, 86);
            this.tbFreqMax1.Name = "tbFreqMax1";
            this.tbFreqMax1.Size = new System.Drawing.Size(90, 23);
            this.tbFreqMax1.TabIndex = 8;
            this.tbFreqMax1.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // lbTitle2
            // 
            this.lbTitle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle2.Location = new System.Drawing.Point(10, 112);
            this.lbTitle2.Name = "lbTitle2";
            this.lbTitle2.Size = new System.Drawing.Size(400, 22);
            this.lbTitle2.TabIndex = 9;
            this.lbTitle2.Text = "Workpiece Direct";
            // 
            // lbStab2
            // 
            this.lbStab2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStab2.Location = new System.Drawing.Point(20, 136);
            this.lbStab2.Name = "lbStab2";
            this.lbStab2.Size = new System.Drawing.Size(220, 22);
            this.lbStab2.TabIndex = 10;
            this.lbStab2.Text = "Channel 3";
            this.lbStab2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFreqMin2
            // 
            this.tbFreqMin2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMin2.Location = new System.Drawing.Point(250, 136);
            this.tbFreqMin2.Name = "tbFreqMin2";
            this.tbFreqMin2.Size = new System.Drawing.Size(90, 23);
            this.tbFreqMin2.TabIndex = 11;
            this.tbFreqMin2.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFreqMax2
            // 
            this.tbFreqMax2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMax2.Location = new System.Drawing.Point(360, 136);
            this.tbFreqMax2.Name = "tbFreqMax2";
            this.tbFreqMax2.Size = new System.Drawing.Size(90, 23);
            this.tbFreqMax2.TabIndex = 12;
            this.tbFreqMax2.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // lbStab3
            // 
            this.lbStab3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStab3.Location = new System.Drawing.Point(20, 162);
            this.lbStab3.Name = "lbStab3";
            this.lbStab3.Size = new System.Drawing.Size(220, 22);
            this.lbStab3.TabIndex = 13;
            this.lbStab3.Text = "Channel 4";
            this.lbStab3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFreqMin3
            // 
            this.tbFreqMin3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMin3.Location = new System.Drawing.Point(250, 162);
            this.tbFreqMin3.Name = "tbFreqMin3";
            this.tbFreqMin3.Size = new System.Drawing.Size(90, 23);
            this.tbFreqMin3.TabIndex = 14;
            this.tbFreqMin3.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFreqMax3
            // 
            this.tbFreqMax3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMax3.Location = new System.Drawing.Point(360, 162);
            this.tbFreqMax3.Name = "tbFreqMax3";
            this.tbFreqMax3.Size = new System.Drawing.Size(90, 23);
            this.tbFreqMax3.TabIndex = 15;
            this.tbFreqMax3.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // lbTitle4
            // 
            this.lbTitle4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle4.Location = new System.Drawing.Point(10, 188);
            this.lbTitle4.Name = "lbTitle4";
            this.lbTitle4.Size = new System.Drawing.Size(400, 22);
            this.lbTitle4.TabIndex = 16;
            this.lbTitle4.Text = "Tool - Workpiece Cross";
            // 
            // lbStab4
            // 
            this.lbStab4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStab4.Location = new System.Drawing.Point(20, 212);
            this.lbStab4.Name = "lbStab4";
            this.lbStab4.Size = new System.Drawing.Size(220, 22);
            this.lbStab4.TabIndex = 17;
            this.lbStab4.Text = "Channel 5";
            this.lbStab4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFreqMin4
            // 
            this.tbFreqMin4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMin4.Location = new System.Drawing.Point(250, 212);
            this.tbFreqMin4.Name = "tbFreqMin4";
            this.tbFreqMin4.Size = new System.Drawing.Size(90, 23);
            this.tbFreqMin4.TabIndex = 18;
            this.tbFreqMin4.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFreqMax4
            // 
            this.tbFreqMax4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMax4.Location = new System.Drawing.Point(360, 212);
            this.tbFreqMax4.Name = "tbFreqMax4";
            this.tbFreqMax4.Size = new System.Drawing.Size(90, 23);
            this.tbFreqMax4.TabIndex = 19;
            this.tbFreqMax4.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // lbStab5
            // 
            this.lbStab5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStab5.Location = new System.Drawing.Point(20, 238);
            this.lbStab5.Name = "lbStab5";
            this.lbStab5.Size = new System.Drawing.Size(220, 22);
            this.lbStab5.TabIndex = 20;
            this.lbStab5.Text = "Channel 6";
            this.lbStab5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFreqMin5
            // 
            this.tbFreqMin5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMin5.Location = new System.Drawing.Point(250, 238);
            this.tbFreqMin5.Name = "tbFreqMin5";
            this.tbFreqMin5.Size = new System.Drawing.Size(90, 23);
            this.tbFreqMin5.TabIndex = 21;
            this.tbFreqMin5.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFreqMax5
            // 
            this.tbFreqMax5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFreqMax5.Location = new System.Drawing.Point(360, 238);
            this.tbFreqMax5.Name = "tbFreqMax5";
            this.tbFreqMax5.Size = new System.Drawing.Size(90, 23);
            this.tbFreqMax5.TabIndex = 22;
            this.tbFreqMax5.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // ckUseModalFit
            // 
            this.ckUseModalFit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckUseModalFit.Location = new System.Drawing.Point(20, 270);
            this.ckUseModalFit.Name = "ckUseModalFit";
            this.ckUseModalFit.Size = new System.Drawing.Size(400, 24);
            this.ckUseModalFit.TabIndex = 23;
            this.ckUseModalFit.Text = "Calculate stability from the modal fit";
            // 
            // gbUncertainty
            // 
            this.gbUncertainty.Controls.Add(this.lbUncertainDepth);
            this.gbUncertainty.Controls.Add(this.tbUncertainDepth);
            this.gbUncertainty.Controls.Add(this.lbUncertainWidth);
            this.gbUncertainty.Controls.Add(this.tbUncertainWidth);
            this.gbUncertainty.Controls.Add(this.lbUncertainSpeed);
            this.gbUncertainty.Controls.Add(this.tbUncertainSpeed);
            this.gbUncertainty.Controls.Add(this.lbUncertainResonance);
            this.gbUncertainty.Controls.Add(this.tbUncertainResonance);
            this.gbUncertainty.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbUncertainty.Location = new System.Drawing.Point(10, 300);
            this.gbUncertainty.Name = "gbUncertainty";
            this.gbUncertainty.Size = new System.Drawing.Size(300, 140);
            this.gbUncertainty.TabIndex = 24;
            this.gbUncertainty.Text = "Uncertainty (%)";
            // 
            // lbUncertainDepth
            // 
            this.lbUncertainDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUncertainDepth.Location = new System.Drawing.Point(6, 22);
            this.lbUncertainDepth.Name = "lbUncertainDepth";
            this.lbUncertainDepth.Size = new System.Drawing.Size(160, 22);
            this.lbUncertainDepth.TabIndex = 25;
            this.lbUncertainDepth.Text = "Depth of Cut";
            this.lbUncertainDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbUncertainDepth
            // 
            this.tbUncertainDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUncertainDepth.Location = new System.Drawing.Point(176, 22);
            this.tbUncertainDepth.Name = "tbUncertainDepth";
            this.tbUncertainDepth.Size = new System.Drawing.Size(90, 23);
            this.tbUncertainDepth.TabIndex = 26;
            this.tbUncertainDepth.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // lbUncertainWidth
            // 
            this.lbUncertainWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUncertainWidth.Location = new System.Drawing.Point(6, 50);
            this.lbUncertainWidth.Name = "lbUncertainWidth";
            this.lbUncertainWidth.Size = new System.Drawing.Size(160, 22);
            this.lbUncertainWidth.TabIndex = 27;
            this.lbUncertainWidth.Text = "Width of Cut";
            this.lbUncertainWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbUncertainWidth
            // 
            this.tbUncertainWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUncertainWidth.Location = new System.Drawing.Point(176, 50);
            this.tbUncertainWidth.Name = "tbUncertainWidth";
            this.tbUncertainWidth.Size = new System.Drawing.Size(90, 23);
            this.tbUncertainWidth.TabIndex = 28;
            this.tbUncertainWidth.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // lbUncertainSpeed
            // 
            this.lbUncertainSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUncertainSpeed.Location = new System.Drawing.Point(6, 78);
            this.lbUncertainSpeed.Name = "lbUncertainSpeed";
            this.lbUncertainSpeed.Size = new System.Drawing.Size(160, 22);
            this.lbUncertainSpeed.TabIndex = 29;
            this.lbUncertainSpeed.Text = "Spindle Speed";
            this.lbUncertainSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbUncertainSpeed
            // 
            this.tbUncertainSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUncertainSpeed.Location = new System.Drawing.Point(176, 78);
            this.tbUncertainSpeed.Name = "tbUncertainSpeed";
            this.tbUncertainSpeed.Size = new System.Drawing.Size(90, 23);
            this.tbUncertainSpeed.TabIndex = 30;
            this.tbUncertainSpeed.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // lbUncertainResonance
            // 
            this.lbUncertainResonance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUncertainResonance.Location = new System.Drawing.Point(6, 106);
            this.lbUncertainResonance.Name = "lbUncertainResonance";
            this.lbUncertainResonance.Size = new System.Drawing.Size(160, 22);
            this.lbUncertainResonance.TabIndex = 31;
            this.lbUncertainResonance.Text = "Resonance";
            this.lbUncertainResonance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbUncertainResonance
            // 
            this.tbUncertainResonance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUncertainResonance.Location = new System.Drawing.Point(176, 106);
            this.tbUncertainResonance.Name = "tbUncertainResonance";
            this.tbUncertainResonance.Size = new System.Drawing.Size(90, 23);
            this.tbUncertainResonance.TabIndex = 32;
            this.tbUncertainResonance.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // lbTapSeparation
            // 
            this.lbTapSeparation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTapSeparation.Location = new System.Drawing.Point(320, 310);
            this.lbTapSeparation.Name = "lbTapSeparation";
            this.lbTapSeparation.Size = new System.Drawing.Size(150, 22);
            this.lbTapSeparation.TabIndex = 33;
            this.lbTapSeparation.Text = "Tap Separation";
            this.lbTapSeparation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTapSeparation
            // 
            this.tbTapSeparation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTapSeparation.Location = new System.Drawing.Point(476, 310);
            this.tbTapSeparation.Name = "tbTapSeparation";
            this.tbTapSeparation.Size = new System.Drawing.Size(70, 23);
            this.tbTapSeparation.TabIndex = 34;
            this.tbTapSeparation.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // cbUnitsTapSeparation
            // 
            this.cbUnitsTapSeparation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsTapSeparation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsTapSeparation.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsTapSeparation.Location = new System.Drawing.Point(550, 310);
            this.cbUnitsTapSeparation.Name = "cbUnitsTapSeparation";
            this.cbUnitsTapSeparation.Size = new System.Drawing.Size(64, 24);
            this.cbUnitsTapSeparation.TabIndex = 35;
            this.cbUnitsTapSeparation.SelectionChangeCommitted += new System.EventHandler(this.cbUnits_SelectionChangeCommitted);
            // 
            // DlgStabilityPage
            // 
            this.Controls.Add(this.lbHeadMin);
            this.Controls.Add(this.lbHeadMax);
            this.Controls.Add(this.lbTitle0);
            this.Controls.Add(this.lbStab0);
            this.Controls.Add(this.tbFreqMin0);
            this.Controls.Add(this.tbFreqMax0);
            this.Controls.Add(this.lbStab1);
            this.Controls.Add(this.tbFreqMin1);
            this.Controls.Add(this.tbFreqMax1);
            this.Controls.Add(this.lbTitle2);
            this.Controls.Add(this.lbStab2);
            this.Controls.Add(this.tbFreqMin2);
            this.Controls.Add(this.tbFreqMax2);
            this.Controls.Add(this.lbStab3);
            this.Controls.Add(this.tbFreqMin3);
            this.Controls.Add(this.tbFreqMax3);
            this.Controls.Add(this.lbTitle4);
            this.Controls.Add(this.lbStab4);
            this.Controls.Add(this.tbFreqMin4);
            this.Controls.Add(this.tbFreqMax4);
            this.Controls.Add(this.lbStab5);
            this.Controls.Add(this.tbFreqMin5);
            this.Controls.Add(this.tbFreqMax5);
            this.Controls.Add(this.ckUseModalFit);
            this.Controls.Add(this.gbUncertainty);
            this.Controls.Add(this.lbTapSeparation);
            this.Controls.Add(this.tbTapSeparation);
            this.Controls.Add(this.cbUnitsTapSeparation);
            this.Name = "DlgStabilityPage";
            this.Size = new System.Drawing.Size(625, 525);
            this.Load += new System.EventHandler(this.DlgStabilityPage_Load);
            this.gbUncertainty.ResumeLayout(false);
            this.gbUncertainty.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbHeadMin;
        private System.Windows.Forms.Label lbHeadMax;
        public System.Windows.Forms.Label lbTitle0;
        protected System.Windows.Forms.Label lbStab0;
        protected System.Windows.Forms.TextBox tbFreqMin0;
        protected System.Windows.Forms.TextBox tbFreqMax0;
        protected System.Windows.Forms.Label lbStab1;
        protected System.Windows.Forms.TextBox tbFreqMin1;
        protected System.Windows.Forms.TextBox tbFreqMax1;
        public System.Windows.Forms.Label lbTitle2;
        protected System.Windows.Forms.Label lbStab2;
        protected System.Windows.Forms.TextBox tbFreqMin2;
        protected System.Windows.Forms.TextBox tbFreqMax2;
        protected System.Windows.Forms.Label lbStab3;
        protected System.Windows.Forms.TextBox tbFreqMin3;
        protected System.Windows.Forms.TextBox tbFreqMax3;
        public System.Windows.Forms.Label lbTitle4;
        protected System.Windows.Forms.Label lbStab4;
        protected System.Windows.Forms.TextBox tbFreqMin4;
        protected System.Windows.Forms.TextBox tbFreqMax4;
        protected System.Windows.Forms.Label lbStab5;
        protected System.Windows.Forms.TextBox tbFreqMin5;
        protected System.Windows.Forms.TextBox tbFreqMax5;
        private System.Windows.Forms.CheckBox ckUseModalFit;
        private System.Windows.Forms.GroupBox gbUncertainty;
        private System.Windows.Forms.Label lbUncertainDepth;
        private System.Windows.Forms.TextBox tbUncertainDepth;
        private System.Windows.Forms.Label lbUncertainWidth;
        private System.Windows.Forms.TextBox tbUncertainWidth;
        private System.Windows.Forms.Label lbUncertainSpeed;
        private System.Windows.Forms.TextBox tbUncertainSpeed;
        private System.Windows.Forms.Label lbUncertainResonance;
        private System.Windows.Forms.TextBox tbUncertainResonance;
        private System.Windows.Forms.Label lbTapSeparation;
        private System.Windows.Forms.TextBox tbTapSeparation;
        private System.Windows.Forms.ComboBox cbUnitsTapSeparation;
    }
}
