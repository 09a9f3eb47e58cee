namespace IxmeLia
{
    partial class DlgMeasurePage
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
            this.lbHeadChannel = new System.Windows.Forms.Label();
            this.lbHeadMeasure = new System.Windows.Forms.Label();
            this.lbHeadActive = new System.Windows.Forms.Label();
            this.lbHeadRelative = new System.Windows.Forms.Label();
            this.lbChannel0 = new System.Windows.Forms.Label();
            this.ckMeasure0 = new System.Windows.Forms.CheckBox();
            this.rbActive0 = new System.Windows.Forms.RadioButton();
            this.ckRelFRF0 = new System.Windows.Forms.CheckBox();
            this.lbChannel1 = new System.Windows.Forms.Label();
            this.ckMeasure1 = new System.Windows.Forms.CheckBox();
            this.rbActive1 = new System.Windows.Forms.RadioButton();
            this.ckRelFRF1 = new System.Windows.Forms.CheckBox();
            this.lbChannel2 = new System.Windows.Forms.Label();
            this.ckMeasure2 = new System.Windows.Forms.CheckBox();
            this.rbActive2 = new System.Windows.Forms.RadioButton();
            this.ckRelFRF2 = new System.Windows.Forms.CheckBox();
            this.lbChannel3 = new System.Windows.Forms.Label();
            this.ckMeasure3 = new System.Windows.Forms.CheckBox();
            this.rbActive3 = new System.Windows.Forms.RadioButton();
            this.ckRelFRF3 = new System.Windows.Forms.CheckBox();
            this.lbChannel4 = new System.Windows.Forms.Label();
            this.ckMeasure4 = new System.Windows.Forms.CheckBox();
            this.rbActive4 = new System.Windows.Forms.RadioButton();
            this.ckRelFRF4 = new System.Windows.Forms.CheckBox();
            this.lbChannel5 = new System.Windows.Forms.Label();
            this.ckMeasure5 = new System.Windows.Forms.CheckBox();
            this.rbActive5 = new System.Windows.Forms.RadioButton();
            this.ckRelFRF5 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lbHeadChannel
            // 
            this.lbHeadChannel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeadChannel.Location = new System.Drawing.Point(20, 12);
            this.lbHeadChannel.Name = "lbHeadChannel";
            this.lbHeadChannel.Size = new System.Drawing.Size(300, 24);
            this.lbHeadChannel.TabIndex = 0;
            this.lbHeadChannel.Text = "Direction";
            // 
            // lbHeadMeasure
            // 
            this.lbHeadMeasure.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeadMeasure.Location = new System.Drawing.Point(330, 12);
            this.lbHeadMeasure.Name = "lbHeadMeasure";
            this.lbHeadMeasure.Size = new System.Drawing.Size(80, 24);
            this.lbHeadMeasure.TabIndex = 1;
            this.lbHeadMeasure.Text = "Measure";
            // 
            // lbHeadActive
            // 
            this.lbHeadActive.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeadActive.Location = new System.Drawing.Point(420, 12);
            this.lbHeadActive.Name = "lbHeadActive";
            this.lbHeadActive.Size = new System.Drawing.Size(80, 24);
            this.lbHeadActive.TabIndex = 2;
            this.lbHeadActive.Text = "Active";
            // 
            // lbHeadRelative
            // 
            this.lbHeadRelative.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeadRelative.Location = new System.Drawing.Point(500, 12);
            this.lbHeadRelative.Name = "lbHeadRelative";
            this.lbHeadRelative.Size = new System.Drawing.Size(110, 24);
            this.lbHeadRelative.TabIndex = 3;
            this.lbHeadRelative.Text = "Relative FRF";
            this.lbHeadRelative.Visible = false;
            // 
            // lbChannel0
            // 
            this.lbChannel0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel0.Location = new System.Drawing.Point(20, 44);
            this.lbChannel0.Name = "lbChannel0";
            this.lbChannel0.Size = new System.Drawing.Size(300, 24);
            this.lbChannel0.TabIndex = 4;
            this.lbChannel0.Text = "Channel 1";
            // 
            // ckMeasure0
            // 
            this.ckMeasure0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMeasure0.Location = new System.Drawing.Point(350, 44);
            this.ckMeasure0.Name = "ckMeasure0";
            this.ckMeasure0.Size = new System.Drawing.Size(24, 24);
            this.ckMeasure0.TabIndex = 5;
            this.ckMeasure0.CheckedChanged += new System.EventHandler(this.ckMeasure_CheckedChanged);
            // 
            // rbActive0
            // 
            this.rbActive0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbActive0.Location = new System.Drawing.Point(440, 44);
            this.rbActive0.Name = "rbActive0";
            this.rbActive0.Size = new System.Drawing.Size(24, 24);
            this.rbActive0.TabIndex = 6;
            this.rbActive0.CheckedChanged += new System.EventHandler(this.rbActive_CheckedChanged);
            // 
            // ckRelFRF0
            // 
            this.ckRelFRF0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckRelFRF0.Location = new System.Drawing.Point(540, 44);
            this.ckRelFRF0.Name = "ckRelFRF0";
            this.ckRelFRF0.Size = new System.Drawing.Size(24, 24);
            this.ckRelFRF0.TabIndex = 7;
            this.ckRelFRF0.Visible = false;
            // 
            // lbChannel1
            // 
            this.lbChannel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel1.Location = new System.Drawing.Point(20, 74);
            this.lbChannel1.Name = "lbChannel1";
            this.lbChannel1.Size = new System.Drawing.Size(300, 24);
            this.lbChannel1.TabIndex = 8;
            this.lbChannel1.Text = "Channel 2";
            // 
            // ckMeasure1
            // 
            this.ckMeasure1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMeasure1.Location = new System.Drawing.Point(350, 74);
            this.ckMeasure1.Name = "ckMeasure1";
            this.ckMeasure1.Size = new System.Drawing.Size(24, 24);
            this.ckMeasure1.TabIndex = 9;
            this.ckMeasure1.CheckedChanged += new System.EventHandler(this.ckMeasure_CheckedChanged);
            // 
            // rbActive1
            // 
            this.rbActive1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbActive1.Location = new System.Drawing.Point(440, 74);
            this.rbActive1.Name = "rbActive1";
            this.rbActive1.Size = new System.Drawing.Size(24, 24);
            this.rbActive1.TabIndex = 10;
            this.rbActive1.CheckedChanged += new System.EventHandler(this.rbActive_CheckedChanged);
            // 
            // ckRelFRF1
            // 
            this.ckRelFRF1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckRelFRF1.Location = new System.Drawing.Point(540, 74);
            this.ckRelFRF1.Name = "ckRelFRF1";
            this.ckRelFRF1.Size = new System.Drawing.Size(24, 24);
            this.ckRelFRF1.TabIndex = 11;
            this.ckRelFRF1.Visible = false;
            // 
            // lbChannel2
            // 
            this.lbChannel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel2.Location = new System.Drawing.Point(20, 104);
            this.lbChannel2.Name = "lbChannel2";
            this.lbChannel2.Size = new System.Drawing.Size(300, 24);
            this.lbChannel2.TabIndex = 12;
            this.lbChannel2.Text = "Channel 3";
            // 
            // ckMeasure2
            // 
            this.ckMeasure2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMeasure2.Location = new System.Drawing.Point(350, 104);
            this.ckMeasure2.Name = "ckMeasure2";
            this.ckMeasure2.Size = new System.Drawing.Size(24, 24);
            this.ckMeasure2.TabIndex = 13;
            this.ckMeasure2.CheckedChanged += new System.EventHandler(this.ckMeasure_CheckedChanged);
            // 
            // rbActive2
            // 
            this.rbActive2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbActive2.Location = new System.Drawing.Point(440, 104);
            this.rbActive2.Name = "rbActive2";
            this.rbActive2.Size = new System.Drawing.Size(24, 24);
            this.rbActive2.TabIndex = 14;
            this.rbActive2.CheckedChanged += new System.EventHandler(this.rbActive_CheckedChanged);
            // 
            // ckRelFRF2
            // 
            this.ckRelFRF2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckRelFRF2.Location = new System.Drawing.Point(540, 104);
            this.ckRelFRF2.Name = "ckRelFRF2";
            this.ckRelFRF2.Size = new System.Drawing.Size(24, 24);
            this.ckRelFRF2.TabIndex = 15;
            this.ckRelFRF2.Visible = false;
            // 
            // lbChannel3
            // 
            this.lbChannel3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel3.Location = new System.Drawing.Point(20, 134);
            this.lbChannel3.Name = "lbChannel3";
            this.lbChannel3.Size = new System.Drawing.Size(300, 24);
            this.lbChannel3.TabIndex = 16;
            this.lbChannel3.Text = "Channel 4";
            // 
            // ckMeasure3
            // 
            this.ckMeasure3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMeasure3.Location = new System.Drawing.Point(350, 134);
            this.ckMeasure3.Name = "ckMeasure3";
            this.ckMeasure3.Size = new System.Drawing.Size(24, 24);
            this.ckMeasure3.TabIndex = 17;
            this.ckMeasure3.CheckedChanged += new System.EventHandler(this.ckMeasure_CheckedChanged);
            // 
            // rbActive3
            // 
            this.rbActive3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbActive3.Location = new System.Drawing.Point(440, 134);
            this.rbActive3.Name = "rbActive3";
            this.rbActive3.Size = new System.Drawing.Size(24, 24);
            this.rbActive3.TabIndex = 18;
            this.rbActive3.CheckedChanged += new System.EventHandler(this.rbActive_CheckedChanged);
            // 
            // ckRelFRF3
            // 
            this.ckRelFRF3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckRelFRF3.Location = new System.Drawing.Point(540, 134);
            this.ckRelFRF3.Name = "ckRelFRF3";
            this.ckRelFRF3.Size = new System.Drawing.Size(24, 24);
            this.ckRelFRF3.TabIndex = 19;
            this.ckRelFRF3.Visible = false;
            // 
            // lbChannel4
            // 
            this.lbChannel4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel4.Location = new System.Drawing.Point(20, 164);
            this.lbChannel4.Name = "lbChannel4";
            this.lbChannel4.Size = new System.Drawing.Size(300, 24);
            this.lbChannel4.TabIndex = 20;
            this.lbChannel4.Text = "Channel 5";
            // 
            // ckMeasure4
            // 
            this.ckMeasure4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMeasure4.Location = new System.Drawing.Point(350, 164);
            this.ckMeasure4.Name = "ckMeasure4";
            this.ckMeasure4.Size = new System.Drawing.Size(24, 24);
            this.ckMeasure4.TabIndex = 21;
            this.ckMeasure4.CheckedChanged += new System.EventHandler(this.ckMeasure_CheckedChanged);
            // 
            // rbActive4
            // 
            this.rbActive4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbActive4.Location = new System.Drawing.Point(440, 164);
            this.rbActive4.Name = "rbActive4";
            this.rbActive4.Size = new System.Drawing.Size(24, 24);
            this.rbActive4.TabIndex = 22;
            this.rbActive4.CheckedChanged += new System.EventHandler(this.rbActive_CheckedChanged);
            // 
            // ckRelFRF4
            // 
            this.ckRelFRF4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckRelFRF4.Location = new System.Drawing.Point(540, 164);
            this.ckRelFRF4.Name = "ckRelFRF4";
            this.ckRelFRF4.Size = new System.Drawing.Size(24, 24);
            this.ckRelFRF4.TabIndex = 23;
            this.ckRelFRF4.Visible = false;
            // 
            // lbChannel5
            // 
            this.lbChannel5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel5.Location = new System.Drawing.Point(20, 194);
            this.lbChannel5.Name = "lbChannel5";
            this.lbChannel5.Size = new System.Drawing.Size(300, 24);
            this.lbChannel5.TabIndex = 24;
            this.lbChannel5.Text = "Channel 6";
            // 
            // ckMeasure5
            // 
            this.ckMeasure5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMeasure5.Location = new System.Drawing.Point(350, 194);
            this.ckMeasure5.Name = "ckMeasure5";
            this.ckMeasure5.Size = new System.Drawing.Size(24, 24);
            this.ckMeasure5.TabIndex = 25;
            this.ckMeasure5.CheckedChanged += new System.EventHandler(this.ckMeasure_CheckedChanged);
            // 
            // rbActive5
            // 
            this.rbActive5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbActive5.Location = new System.Drawing.Point(440, 194);
            this.rbActive5.Name = "rbActive5";
            this.rbActive5.Size = new System.Drawing.Size(24, 24);
            this.rbActive5.TabIndex = 26;
            this.rbActive5.CheckedChanged += new System.EventHandler(this.rbActive_CheckedChanged);
            // 
            // ckRelFRF5
            // 
            this.ckRelFRF5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckRelFRF5.Location = new System.Drawing.Point(540, 194);
            this.ckRelFRF5.Name = "ckRelFRF5";
            this.ckRelFRF5.Size = new System.Drawing.Size(24, 24);
            this.ckRelFRF5.TabIndex = 27;
            this.ckRelFRF5.Visible = false;
            // 
            // DlgMeasurePage
            // 
            this.Controls.Add(this.lbHeadChannel);
            this.Controls.Add(this.lbHeadMeasure);
            this.Controls.Add(this.lbHeadActive);
            this.Controls.Add(this.lbHeadRelative);
            this.Controls.Add(this.lbChannel0);
            this.Controls.Add(this.ckMeasure0);
            this.Controls.Add(this.rbActive0);
            this.Controls.Add(this.ckRelFRF0);
            this.Controls.Add(this.lbChannel1);
            this.Controls.Add(this.ckMeasure1);
            this.Controls.Add(this.rbActive1);
            this.Controls.Add(this.ckRelFRF1);
            this.Controls.Add(this.lbChannel2);
            this.Controls.Add(this.ckMeasure2);
            this.Controls.Add(this.rbActive2);
            this.Controls.Add(this.ckRelFRF2);
            this.Controls.Add(this.lbChannel3);
            this.Controls.Add(this.ckMeasure3);
            this.Controls.Add(this.rbActive3);
            this.Controls.Add(this.ckRelFRF3);
            this.Controls.Add(this.lbChannel4);
            this.Controls.Add(this.ckMeasure4);
            this.Controls.Add(this.rbActive4);
            this.Controls.Add(this.ckRelFRF4);
            this.Controls.Add(this.lbChannel5);
            this.Controls.Add(this.ckMeasure5);
            this.Controls.Add(this.rbActive5);
            this.Controls.Add(this.ckRelFRF5);
            this.Name = "DlgMeasurePage";
            this.Size = new System.Drawing.Size(625, 525);
            this.Load += new System.EventHandler(this.DlgMeasurePage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbHeadChannel;
        private System.Windows.Forms.Label lbHeadMeasure;
        private System.Windows.Forms.Label lbHeadActive;
        protected System.Windows.Forms.Label lbHeadRelative;
        protected System.Windows.Forms.Label lbChannel0;
        protected System.Windows.Forms.CheckBox ckMeasure0;
        protected System.Windows.Forms.RadioButton rbActive0;
        protected System.Windows.Forms.CheckBox ckRelFRF0;
        protected System.Windows.Forms.Label lbChannel1;
        protected System.Windows.Forms.CheckBox ckMeasure1;
        protected System.Windows.Forms.RadioButton rbActive1;
        protected System.Windows.Forms.CheckBox ckRelFRF1;
        protected System.Windows.Forms.Label lbChannel2;
        protected System.Windows.Forms.CheckBox ckMeasure2;
        protected System.Windows.Forms.RadioButton rbActive2;
        protected System.Windows.Forms.CheckBox ckRelFRF2;
        protected System.Windows.Forms.Label lbChannel3;
        protected System.Windows.Forms.CheckBox ckMeasure3;
        protected System.Windows.Forms.RadioButton rbActive3;
        protected System.Windows.Forms.CheckBox ckRelFRF3;
        protected System.Windows.Forms.Label lbChannel4;
        protected System.Windows.Forms.CheckBox ckMeasure4;
        protected System.Windows.Forms.RadioButton rbActive4;
        protected System.Windows.Forms.CheckBox ckRelFRF4;
        protected System.Windows.Forms.Label lbChannel5;
        protected System.Windows.Forms.CheckBox ckMeasure5;
        protected System.Windows.Forms.RadioButton rbActive5;
        protected System.Windows.Forms.CheckBox ckRelFRF5;
    }
}
