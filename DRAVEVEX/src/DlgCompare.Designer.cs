namespace IxmeLia
{
    partial class DlgCompare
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
            this.tbFile2 = new System.Windows.Forms.TextBox();
            this.tbFile3 = new System.Windows.Forms.TextBox();
            this.tbFile4 = new System.Windows.Forms.TextBox();
            this.tbFile5 = new System.Windows.Forms.TextBox();
            this.tbFile6 = new System.Windows.Forms.TextBox();
            this.tbFile11 = new System.Windows.Forms.TextBox();
            this.tbFile10 = new System.Windows.Forms.TextBox();
            this.tbFile9 = new System.Windows.Forms.TextBox();
            this.tbFile8 = new System.Windows.Forms.TextBox();
            this.tbFile7 = new System.Windows.Forms.TextBox();
            this.tbFile20 = new System.Windows.Forms.TextBox();
            this.tbFile19 = new System.Windows.Forms.TextBox();
            this.tbFile18 = new System.Windows.Forms.TextBox();
            this.tbFile17 = new System.Windows.Forms.TextBox();
            this.tbFile16 = new System.Windows.Forms.TextBox();
            this.tbFile15 = new System.Windows.Forms.TextBox();
            this.tbFile14 = new System.Windows.Forms.TextBox();
            this.tbFile13 = new System.Windows.Forms.TextBox();
            this.tbFile12 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelX = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.lbCurrentFile = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbX20 = new System.Windows.Forms.TextBox();
            this.tbX19 = new System.Windows.Forms.TextBox();
            this.tbX18 = new System.Windows.Forms.TextBox();
            this.tbX17 = new System.Windows.Forms.TextBox();
            this.tbX16 = new System.Windows.Forms.TextBox();
            this.tbX15 = new System.Windows.Forms.TextBox();
            this.tbX14 = new System.Windows.Forms.TextBox();
            this.tbX13 = new System.Windows.Forms.TextBox();
            this.tbX12 = new System.Windows.Forms.TextBox();
            this.tbX11 = new System.Windows.Forms.TextBox();
            this.tbX10 = new System.Windows.Forms.TextBox();
            this.tbX9 = new System.Windows.Forms.TextBox();
            this.tbX8 = new System.Windows.Forms.TextBox();
            this.tbX7 = new System.Windows.Forms.TextBox();
            this.tbX6 = new System.Windows.Forms.TextBox();
            this.tbX5 = new System.Windows.Forms.TextBox();
            this.tbX4 = new System.Windows.Forms.TextBox();
            this.tbX3 = new System.Windows.Forms.TextBox();
            this.tbX2 = new System.Windows.Forms.TextBox();
            this.tbY20 = new System.Windows.Forms.TextBox();
            this.tbY19 = new System.Windows.Forms.TextBox();
            this.tbY18 = new System.Windows.Forms.TextBox();
            this.tbY17 = new System.Windows.Forms.TextBox();
            this.tbY16 = new System.Windows.Forms.TextBox();
            this.tbY15 = new System.Windows.Forms.TextBox();
            this.tbY14 = new System.Windows.Forms.TextBox();
            this.tbY13 = new System.Windows.Forms.TextBox();
            this.tbY12 = new System.Windows.Forms.TextBox();
            this.tbY11 = new System.Windows.Forms.TextBox();
            this.tbY10 = new System.Windows.Forms.TextBox();
            this.tbY9 = new System.Windows.Forms.TextBox();
            this.tbY8 = new System.Windows.Forms.TextBox();
            this.tbY7 = new System.Windows.Forms.TextBox();
            this.tbY6 = new System.Windows.Forms.TextBox();
            this.tbY5 = new System.Windows.Forms.TextBox();
            this.tbY4 = new System.Windows.Forms.TextBox();
            this.tbY3 = new System.Windows.Forms.TextBox();
            this.tbY2 = new System.Windows.Forms.TextBox();
            this.ck2 = new System.Windows.Forms.CheckBox();
            this.ck3 = new System.Windows.Forms.CheckBox();
            this.ck4 = new System.Windows.Forms.CheckBox();
            this.ck5 = new System.Windows.Forms.CheckBox();
            this.ck6 = new System.Windows.Forms.CheckBox();
            this.ck11 = new System.Windows.Forms.CheckBox();
            this.ck10 = new System.Windows.Forms.CheckBox();
            this.ck9 = new System.Windows.Forms.CheckBox();
            this.ck8 = new System.Windows.Forms.CheckBox();
            this.ck7 = new System.Windows.Forms.CheckBox();
            this.ck16 = new System.Windows.Forms.CheckBox();
            this.ck15 = new System.Windows.Forms.CheckBox();
            this.ck14 = new System.Windows.Forms.CheckBox();
            this.ck13 = new System.Windows.Forms.CheckBox();
            this.ck12 = new System.Windows.Forms.CheckBox();
            this.ck20 = new System.Windows.Forms.CheckBox();
            this.ck19 = new System.Windows.Forms.CheckBox();
            this.ck18 = new System.Windows.Forms.CheckBox();
            this.ck17 = new System.Windows.Forms.CheckBox();
            this.bnBrowse2 = new System.Windows.Forms.Button();
            this.bnBrowse3 = new System.Windows.Forms.Button();
            this.bnBrowse4 = new System.Windows.Forms.Button();
            this.bnBrowse7 = new System.Windows.Forms.Button();
            this.bnBrowse6 = new System.Windows.Forms.Button();
            this.bnBrowse5 = new System.Windows.Forms.Button();
            this.bnBrowse13 = new System.Windows.Forms.Button();
            this.bnBrowse12 = new System.Windows.Forms.Button();
            this.bnBrowse11 = new System.Windows.Forms.Button();
            this.bnBrowse10 = new System.Windows.Forms.Button();
            this.bnBrowse9 = new System.Windows.Forms.Button();
            this.bnBrowse8 = new System.Windows.Forms.Button();
            this.bnBrowse20 = new System.Windows.Forms.Button();
            this.bnBrowse19 = new System.Windows.Forms.Button();
            this.bnBrowse18 = new System.Windows.Forms.Button();
            this.bnBrowse17 = new System.Windows.Forms.Button();
            this.bnBrowse16 = new System.Windows.Forms.Button();
            this.bnBrowse15 = new System.Windows.Forms.Button();
            this.bnBrowse14 = new System.Windows.Forms.Button();
            this.bnCheckAll = new System.Windows.Forms.Button();
            this.bnUnCheckAll = new System.Windows.Forms.Button();
            this.bnClearFilenames = new System.Windows.Forms.Button();
            this.cbNormal = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.button23 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.tbMax1 = new System.Windows.Forms.TextBox();
            this.tbMin1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbMax2 = new System.Windows.Forms.TextBox();
            this.tbMin2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbMax3 = new System.Windows.Forms.TextBox();
            this.tbMin3 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbMax4 = new System.Windows.Forms.TextBox();
            this.tbMin4 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbMax5 = new System.Windows.Forms.TextBox();
            this.tbMin5 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbMax6 = new System.Windows.Forms.TextBox();
            this.tbMin6 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbMax11 = new System.Windows.Forms.TextBox();
            this.tbMin11 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbMax10 = new System.Windows.Forms.TextBox();
            this.tbMin10 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbMax9 = new System.Windows.Forms.TextBox();
            this.tbMin9 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbMax8 = new System.Windows.Forms.TextBox();
            this.tbMin8 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbMax7 = new System.Windows.Forms.TextBox();
            this.tbMin7 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbMax16 = new System.Windows.Forms.TextBox();
            this.tbMin16 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbMax15 = new System.Windows.Forms.TextBox();
            this.tbMin15 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbMax14 = new System.Windows.Forms.TextBox();
            this.tbMin14 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbMax13 = new System.Windows.Forms.TextBox();
            this.tbMin13 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbMax12 = new System.Windows.Forms.TextBox();
            this.tbMin12 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbMax20 = new System.Windows.Forms.TextBox();
            this.tbMin20 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbMax19 = new System.Windows.Forms.TextBox();
            this.tbMin19 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbMax18 = new System.Windows.Forms.TextBox();
            this.tbMin18 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tbMax17 = new System.Windows.Forms.TextBox();
            this.tbMin17 = new System.Windows.Forms.TextBox();
            this.tbY1 = new System.Windows.Forms.TextBox();
            this.tbX1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbFile2
            // 
            this.tbFile2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile2.Location = new System.Drawing.Point(101, 42);
            this.tbFile2.Name = "tbFile2";
            this.tbFile2.Size = new System.Drawing.Size(388, 22);
            this.tbFile2.TabIndex = 0;
            this.tbFile2.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile3
            // 
            this.tbFile3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile3.Location = new System.Drawing.Point(101, 65);
            this.tbFile3.Name = "tbFile3";
            this.tbFile3.Size = new System.Drawing.Size(388, 22);
            this.tbFile3.TabIndex = 1;
            this.tbFile3.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile4
            // 
            this.tbFile4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile4.Location = new System.Drawing.Point(101, 88);
            this.tbFile4.Name = "tbFile4";
            this.tbFile4.Size = new System.Drawing.Size(388, 22);
            this.tbFile4.TabIndex = 2;
            this.tbFile4.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile5
            // 
            this.tbFile5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile5.Location = new System.Drawing.Point(101, 111);
            this.tbFile5.Name = "tbFile5";
            this.tbFile5.Size = new System.Drawing.Size(388, 22);
            this.tbFile5.TabIndex = 3;
            this.tbFile5.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile6
            // 
            this.tbFile6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile6.Location = new System.Drawing.Point(101, 134);
            this.tbFile6.Name = "tbFile6";
            this.tbFile6.Size = new System.Drawing.Size(388, 22);
            this.tbFile6.TabIndex = 4;
            this.tbFile6.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile11
            // 
            this.tbFile11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile11.Location = new System.Drawing.Point(101, 249);
            this.tbFile11.Name = "tbFile11";
            this.tbFile11.Size = new System.Drawing.Size(388, 22);
            this.tbFile11.TabIndex = 9;
            this.tbFile11.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile10
            // 
            this.tbFile10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile10.Location = new System.Drawing.Point(101, 226);
            this.tbFile10.Name = "tbFile10";
            this.tbFile10.Size = new System.Drawing.Size(388, 22);
            this.tbFile10.TabIndex = 8;
            this.tbFile10.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile9
            // 
            this.tbFile9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile9.Location = new System.Drawing.Point(101, 203);
            this.tbFile9.Name = "tbFile9";
            this.tbFile9.Size = new System.Drawing.Size(388, 22);
            this.tbFile9.TabIndex = 7;
            this.tbFile9.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile8
            // 
            this.tbFile8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile8.Location = new System.Drawing.Point(101, 180);
            this.tbFile8.Name = "tbFile8";
            this.tbFile8.Size = new System.Drawing.Size(388, 22);
            this.tbFile8.TabIndex = 6;
            this.tbFile8.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile7
            // 
            this.tbFile7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile7.Location = new System.Drawing.Point(101, 157);
            this.tbFile7.Name = "tbFile7";
            this.tbFile7.Size = new System.Drawing.Size(388, 22);
            this.tbFile7.TabIndex = 5;
            this.tbFile7.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile20
            // 
            this.tbFile20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile20.Location = new System.Drawing.Point(101, 456);
            this.tbFile20.Name = "tbFile20";
            this.tbFile20.Size = new System.Drawing.Size(388, 22);
            this.tbFile20.TabIndex = 18;
            this.tbFile20.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile19
            // 
            this.tbFile19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile19.Location = new System.Drawing.Point(101, 433);
            this.tbFile19.Name = "tbFile19";
            this.tbFile19.Size = new System.Drawing.Size(388, 22);
            this.tbFile19.TabIndex = 17;
            this.tbFile19.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile18
            // 
            this.tbFile18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile18.Location = new System.Drawing.Point(101, 410);
            this.tbFile18.Name = "tbFile18";
            this.tbFile18.Size = new System.Drawing.Size(388, 22);
            this.tbFile18.TabIndex = 16;
            this.tbFile18.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile17
            // 
            this.tbFile17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile17.Location = new System.Drawing.Point(101, 387);
            this.tbFile17.Name = "tbFile17";
            this.tbFile17.Size = new System.Drawing.Size(388, 22);
            this.tbFile17.TabIndex = 15;
            this.tbFile17.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile16
            // 
            this.tbFile16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile16.Location = new System.Drawing.Point(101, 364);
            this.tbFile16.Name = "tbFile16";
            this.tbFile16.Size = new System.Drawing.Size(388, 22);
            this.tbFile16.TabIndex = 14;
            this.tbFile16.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile15
            // 
            this.tbFile15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile15.Location = new System.Drawing.Point(101, 341);
            this.tbFile15.Name = "tbFile15";
            this.tbFile15.Size = new System.Drawing.Size(388, 22);
            this.tbFile15.TabIndex = 13;
            this.tbFile15.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile14
            // 
            this.tbFile14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile14.Location = new System.Drawing.Point(101, 318);
            this.tbFile14.Name = "tbFile14";
            this.tbFile14.Size = new System.Drawing.Size(388, 22);
            this.tbFile14.TabIndex = 12;
            this.tbFile14.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile13
            // 
            this.tbFile13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile13.Location = new System.Drawing.Point(101, 295);
            this.tbFile13.Name = "tbFile13";
            this.tbFile13.Size = new System.Drawing.Size(388, 22);
            this.tbFile13.TabIndex = 11;
            this.tbFile13.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbFile12
            // 
            this.tbFile12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile12.Location = new System.Drawing.Point(101, 272);
            this.tbFile12.Name = "tbFile12";
            this.tbFile12.Size = new System.Drawing.Size(388, 22);
            this.tbFile12.TabIndex = 10;
            this.tbFile12.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 16);
            this.label1.TabIndex = 20;
            this.label1.Text = "File Number";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(98, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 16);
            this.label2.TabIndex = 21;
            this.label2.Text = "Filename";
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX.Location = new System.Drawing.Point(493, 3);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(168, 16);
            this.labelX.TabIndex = 22;
            this.labelX.Text = "X-Distance from Tip (mm)";
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelY.Location = new System.Drawing.Point(663, 3);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(96, 16);
            this.labelY.TabIndex = 23;
            this.labelY.Text = "Y-Height (mm)";
            // 
            // lbCurrentFile
            // 
            this.lbCurrentFile.AutoSize = true;
            this.lbCurrentFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCurrentFile.Location = new System.Drawing.Point(98, 23);
            this.lbCurrentFile.Name = "lbCurrentFile";
            this.lbCurrentFile.Size = new System.Drawing.Size(75, 16);
            this.lbCurrentFile.TabIndex = 24;
            this.lbCurrentFile.Text = "Current File";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(27, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 16);
            this.label6.TabIndex = 25;
            this.label6.Text = "File #1";
            // 
            // tbX20
            // 
            this.tbX20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX20.Location = new System.Drawing.Point(586, 456);
            this.tbX20.Name = "tbX20";
            this.tbX20.Size = new System.Drawing.Size(74, 22);
            this.tbX20.TabIndex = 210;
            this.tbX20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX20.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX19
            // 
            this.tbX19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX19.Location = new System.Drawing.Point(586, 433);
            this.tbX19.Name = "tbX19";
            this.tbX19.Size = new System.Drawing.Size(74, 22);
            this.tbX19.TabIndex = 200;
            this.tbX19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX19.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX18
            // 
            this.tbX18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX18.Location = new System.Drawing.Point(586, 410);
            this.tbX18.Name = "tbX18";
            this.tbX18.Size = new System.Drawing.Size(74, 22);
            this.tbX18.TabIndex = 190;
            this.tbX18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX18.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX17
            // 
            this.tbX17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX17.Location = new System.Drawing.Point(586, 387);
            this.tbX17.Name = "tbX17";
            this.tbX17.Size = new System.Drawing.Size(74, 22);
            this.tbX17.TabIndex = 180;
            this.tbX17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX17.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX16
            // 
            this.tbX16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX16.Location = new System.Drawing.Point(586, 364);
            this.tbX16.Name = "tbX16";
            this.tbX16.Size = new System.Drawing.Size(74, 22);
            this.tbX16.TabIndex = 170;
            this.tbX16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX16.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX15
            // 
            this.tbX15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX15.Location = new System.Drawing.Point(586, 341);
            this.tbX15.Name = "tbX15";
            this.tbX15.Size = new System.Drawing.Size(74, 22);
            this.tbX15.TabIndex = 160;
            this.tbX15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX15.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX14
            // 
            this.tbX14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX14.Location = new System.Drawing.Point(586, 318);
            this.tbX14.Name = "tbX14";
            this.tbX14.Size = new System.Drawing.Size(74, 22);
            this.tbX14.TabIndex = 150;
            this.tbX14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX14.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX13
            // 
            this.tbX13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX13.Location = new System.Drawing.Point(586, 295);
            this.tbX13.Name = "tbX13";
            this.tbX13.Size = new System.Drawing.Size(74, 22);
            this.tbX13.TabIndex = 140;
            this.tbX13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX13.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX12
            // 
            this.tbX12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX12.Location = new System.Drawing.Point(586, 272);
            this.tbX12.Name = "tbX12";
            this.tbX12.Size = new System.Drawing.Size(74, 22);
            this.tbX12.TabIndex = 130;
            this.tbX12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX12.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX11
            // 
            this.tbX11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX11.Location = new System.Drawing.Point(586, 249);
            this.tbX11.Name = "tbX11";
            this.tbX11.Size = new System.Drawing.Size(74, 22);
            this.tbX11.TabIndex = 120;
            this.tbX11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX11.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX10
            // 
            this.tbX10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX10.Location = new System.Drawing.Point(586, 226);
            this.tbX10.Name = "tbX10";
            this.tbX10.Size = new System.Drawing.Size(74, 22);
            this.tbX10.TabIndex = 110;
            this.tbX10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX10.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX9
            // 
            this.tbX9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX9.Location = new System.Drawing.Point(586, 203);
            this.tbX9.Name = "tbX9";
            this.tbX9.Size = new System.Drawing.Size(74, 22);
            this.tbX9.TabIndex = 100;
            this.tbX9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX9.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX8
            // 
            this.tbX8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX8.Location = new System.Drawing.Point(586, 180);
            this.tbX8.Name = "tbX8";
            this.tbX8.Size = new System.Drawing.Size(74, 22);
            this.tbX8.TabIndex = 90;
            this.tbX8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX8.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX7
            // 
            this.tbX7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX7.Location = new System.Drawing.Point(586, 157);
            this.tbX7.Name = "tbX7";
            this.tbX7.Size = new System.Drawing.Size(74, 22);
            this.tbX7.TabIndex = 80;
            this.tbX7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX7.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX6
            // 
            this.tbX6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX6.Location = new System.Drawing.Point(586, 134);
            this.tbX6.Name = "tbX6";
            this.tbX6.Size = new System.Drawing.Size(74, 22);
            this.tbX6.TabIndex = 70;
            this.tbX6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX6.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX5
            // 
            this.tbX5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX5.Location = new System.Drawing.Point(586, 111);
            this.tbX5.Name = "tbX5";
            this.tbX5.Size = new System.Drawing.Size(74, 22);
            this.tbX5.TabIndex = 60;
            this.tbX5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX5.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX4
            // 
            this.tbX4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX4.Location = new System.Drawing.Point(586, 88);
            this.tbX4.Name = "tbX4";
            this.tbX4.Size = new System.Drawing.Size(74, 22);
            this.tbX4.TabIndex = 50;
            this.tbX4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX4.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX3
            // 
            this.tbX3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX3.Location = new System.Drawing.Point(586, 65);
            this.tbX3.Name = "tbX3";
            this.tbX3.Size = new System.Drawing.Size(74, 22);
            this.tbX3.TabIndex = 40;
            this.tbX3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX3.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX2
            // 
            this.tbX2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX2.Location = new System.Drawing.Point(586, 42);
            this.tbX2.Name = "tbX2";
            this.tbX2.Size = new System.Drawing.Size(74, 22);
            this.tbX2.TabIndex = 30;
            this.tbX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX2.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY20
            // 
            this.tbY20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY20.Location = new System.Drawing.Point(684, 456);
            this.tbY20.Name = "tbY20";
            this.tbY20.Size = new System.Drawing.Size(74, 22);
            this.tbY20.TabIndex = 211;
            this.tbY20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY20.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY19
            // 
            this.tbY19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY19.Location = new System.Drawing.Point(684, 433);
            this.tbY19.Name = "tbY19";
            this.tbY19.Size = new System.Drawing.Size(74, 22);
            this.tbY19.TabIndex = 201;
            this.tbY19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY19.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY18
            // 
            this.tbY18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY18.Location = new System.Drawing.Point(684, 410);
            this.tbY18.Name = "tbY18";
            this.tbY18.Size = new System.Drawing.Size(74, 22);
            this.tbY18.TabIndex = 191;
            this.tbY18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY18.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY17
            // 
            this.tbY17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY17.Location = new System.Drawing.Point(684, 387);
            this.tbY17.Name = "tbY17";
            this.tbY17.Size = new System.Drawing.Size(74, 22);
            this.tbY17.TabIndex = 181;
            this.tbY17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY17.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY16
            // 
            this.tbY16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY16.Location = new System.Drawing.Point(684, 364);
            this.tbY16.Name = "tbY16";
            this.tbY16.Size = new System.Drawing.Size(74, 22);
            this.tbY16.TabIndex = 171;
            this.tbY16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY16.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY15
            // 
            this.tbY15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY15.Location = new System.Drawing.Point(684, 341);
            this.tbY15.Name = "tbY15";
            this.tbY15.Size = new System.Drawing.Size(74, 22);
            this.tbY15.TabIndex = 161;
            this.tbY15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY15.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY14
            // 
            this.tbY14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY14.Location = new System.Drawing.Point(684, 318);
            this.tbY14.Name = "tbY14";
            this.tbY14.Size = new System.Drawing.Size(74, 22);
            this.tbY14.TabIndex = 151;
            this.tbY14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY14.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY13
            // 
            this.tbY13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY13.Location = new System.Drawing.Point(684, 295);
            this.tbY13.Name = "tbY13";
            this.tbY13.Size = new System.Drawing.Size(74, 22);
            this.tbY13.TabIndex = 141;
            this.tbY13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY13.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY12
            // 
            this.tbY12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY12.Location = new System.Drawing.Point(684, 272);
            this.tbY12.Name = "tbY12";
            this.tbY12.Size = new System.Drawing.Size(74, 22);
            this.tbY12.TabIndex = 131;
            this.tbY12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY12.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY11
            // 
            this.tbY11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY11.Location = new System.Drawing.Point(684, 249);
            this.tbY11.Name = "tbY11";
            this.tbY11.Size = new System.Drawing.Size(74, 22);
            this.tbY11.TabIndex = 121;
            this.tbY11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY11.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY10
            // 
            this.tbY10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY10.Location = new System.Drawing.Point(684, 226);
            this.tbY10.Name = "tbY10";
            this.tbY10.Size = new System.Drawing.Size(74, 22);
            this.tbY10.TabIndex = 111;
            this.tbY10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY10.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY9
            // 
            this.tbY9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY9.Location = new System.Drawing.Point(684, 203);
            this.tbY9.Name = "tbY9";
            this.tbY9.Size = new System.Drawing.Size(74, 22);
            this.tbY9.TabIndex = 101;
            this.tbY9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY9.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY8
            // 
            this.tbY8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY8.Location = new System.Drawing.Point(684, 180);
            this.tbY8.Name = "tbY8";
            this.tbY8.Size = new System.Drawing.Size(74, 22);
            this.tbY8.TabIndex = 91;
            this.tbY8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY8.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY7
            // 
            this.tbY7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY7.Location = new System.Drawing.Point(684, 157);
            this.tbY7.Name = "tbY7";
            this.tbY7.Size = new System.Drawing.Size(74, 22);
            this.tbY7.TabIndex = 81;
            this.tbY7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY7.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY6
            // 
            this.tbY6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY6.Location = new System.Drawing.Point(684, 134);
            this.tbY6.Name = "tbY6";
            this.tbY6.Size = new System.Drawing.Size(74, 22);
            this.tbY6.TabIndex = 71;
            this.tbY6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY6.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY5
            // 
            this.tbY5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY5.Location = new System.Drawing.Point(684, 111);
            this.tbY5.Name = "tbY5";
            this.tbY5.Size = new System.Drawing.Size(74, 22);
            this.tbY5.TabIndex = 61;
            this.tbY5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY5.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY4
            // 
            this.tbY4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY4.Location = new System.Drawing.Point(684, 88);
            this.tbY4.Name = "tbY4";
            this.tbY4.Size = new System.Drawing.Size(74, 22);
            this.tbY4.TabIndex = 51;
            this.tbY4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY4.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY3
            // 
            this.tbY3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY3.Location = new System.Drawing.Point(684, 65);
            this.tbY3.Name = "tbY3";
            this.tbY3.Size = new System.Drawing.Size(74, 22);
            this.tbY3.TabIndex = 41;
            this.tbY3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY3.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY2
            // 
            this.tbY2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY2.Location = new System.Drawing.Point(684, 42);
            this.tbY2.Name = "tbY2";
            this.tbY2.Size = new System.Drawing.Size(74, 22);
            this.tbY2.TabIndex = 31;
            this.tbY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY2.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // ck2
            // 
            this.ck2.AutoSize = true;
            this.ck2.Location = new System.Drawing.Point(11, 44);
            this.ck2.Name = "ck2";
            this.ck2.Size = new System.Drawing.Size(66, 20);
            this.ck2.TabIndex = 66;
            this.ck2.TabStop = false;
            this.ck2.Text = "File #2";
            this.ck2.UseVisualStyleBackColor = true;
            this.ck2.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck3
            // 
            this.ck3.AutoSize = true;
            this.ck3.Location = new System.Drawing.Point(11, 67);
            this.ck3.Name = "ck3";
            this.ck3.Size = new System.Drawing.Size(66, 20);
            this.ck3.TabIndex = 67;
            this.ck3.TabStop = false;
            this.ck3.Text = "File #3";
            this.ck3.UseVisualStyleBackColor = true;
            this.ck3.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck4
            // 
            this.ck4.AutoSize = true;
            this.ck4.Location = new System.Drawing.Point(11, 90);
            this.ck4.Name = "ck4";
            this.ck4.Size = new System.Drawing.Size(66, 20);
            this.ck4.TabIndex = 68;
            this.ck4.TabStop = false;
            this.ck4.Text = "File #4";
            this.ck4.UseVisualStyleBackColor = true;
            this.ck4.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck5
            // 
            this.ck5.AutoSize = true;
            this.ck5.Location = new System.Drawing.Point(11, 113);
            this.ck5.Name = "ck5";
            this.ck5.Size = new System.Drawing.Size(66, 20);
            this.ck5.TabIndex = 69;
            this.ck5.TabStop = false;
            this.ck5.Text = "File #5";
            this.ck5.UseVisualStyleBackColor = true;
            this.ck5.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck6
            // 
            this.ck6.AutoSize = true;
            this.ck6.Location = new System.Drawing.Point(11, 136);
            this.ck6.Name = "ck6";
            this.ck6.Size = new System.Drawing.Size(66, 20);
            this.ck6.TabIndex = 70;
            this.ck6.TabStop = false;
            this.ck6.Text = "File #6";
            this.ck6.UseVisualStyleBackColor = true;
            this.ck6.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck11
            // 
            this.ck11.AutoSize = true;
            this.ck11.Location = new System.Drawing.Point(11, 251);
            this.ck11.Name = "ck11";
            this.ck11.Size = new System.Drawing.Size(72, 20);
            this.ck11.TabIndex = 75;
            this.ck11.TabStop = false;
            this.ck11.Text = "File #11";
            this.ck11.UseVisualStyleBackColor = true;
            this.ck11.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck10
            // 
            this.ck10.AutoSize = true;
            this.ck10.Location = new System.Drawing.Point(11, 228);
            this.ck10.Name = "ck10";
            this.ck10.Size = new System.Drawing.Size(73, 20);
            this.ck10.TabIndex = 74;
            this.ck10.TabStop = false;
            this.ck10.Text = "File #10";
            this.ck10.UseVisualStyleBackColor = true;
            this.ck10.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck9
            // 
            this.ck9.AutoSize = true;
            this.ck9.Location = new System.Drawing.Point(11, 205);
            this.ck9.Name = "ck9";
            this.ck9.Size = new System.Drawing.Size(66, 20);
            this.ck9.TabIndex = 73;
            this.ck9.TabStop = false;
            this.ck9.Text = "File #9";
            this.ck9.UseVisualStyleBackColor = true;
            this.ck9.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck8
            // 
            this.ck8.AutoSize = true;
            this.ck8.Location = new System.Drawing.Point(11, 182);
            this.ck8.Name = "ck8";
            this.ck8.Size = new System.Drawing.Size(66, 20);
            this.ck8.TabIndex = 72;
            this.ck8.TabStop = false;
            this.ck8.Text = "File #8";
            this.ck8.UseVisualStyleBackColor = true;
            this.ck8.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck7
            // 
            this.ck7.AutoSize = true;
            this.ck7.Location = new System.Drawing.Point(11, 159);
            this.ck7.Name = "ck7";
            this.ck7.Size = new System.Drawing.Size(66, 20);
            this.ck7.TabIndex = 71;
            this.ck7.TabStop = false;
            this.ck7.Text = "File #7";
            this.ck7.UseVisualStyleBackColor = true;
            this.ck7.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck16
            // 
            this.ck16.AutoSize = true;
            this.ck16.Location = new System.Drawing.Point(11, 366);
            this.ck16.Name = "ck16";
            this.ck16.Size = new System.Drawing.Size(73, 20);
            this.ck16.TabIndex = 80;
            this.ck16.TabStop = false;
            this.ck16.Text = "File #16";
            this.ck16.UseVisualStyleBackColor = true;
            this.ck16.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck15
            // 
            this.ck15.AutoSize = true;
            this.ck15.Location = new System.Drawing.Point(11, 343);
            this.ck15.Name = "ck15";
            this.ck15.Size = new System.Drawing.Size(73, 20);
            this.ck15.TabIndex = 79;
            this.ck15.TabStop = false;
            this.ck15.Text = "File #15";
            this.ck15.UseVisualStyleBackColor = true;
            this.ck15.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck14
            // 
            this.ck14.AutoSize = true;
            this.ck14.Location = new System.Drawing.Point(11, 320);
            this.ck14.Name = "ck14";
            this.ck14.Size = new System.Drawing.Size(73, 20);
            this.ck14.TabIndex = 78;
            this.ck14.TabStop = false;
            this.ck14.Text = "File #14";
            this.ck14.UseVisualStyleBackColor = true;
            this.ck14.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck13
            // 
            this.ck13.AutoSize = true;
            this.ck13.Location = new System.Drawing.Point(11, 297);
            this.ck13.Name = "ck13";
            this.ck13.Size = new System.Drawing.Size(73, 20);
            this.ck13.TabIndex = 77;
            this.ck13.TabStop = false;
            this.ck13.Text = "File #13";
            this.ck13.UseVisualStyleBackColor = true;
            this.ck13.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck12
            // 
            this.ck12.AutoSize = true;
            this.ck12.Location = new System.Drawing.Point(11, 274);
            this.ck12.Name = "ck12";
            this.ck12.Size = new System.Drawing.Size(73, 20);
            this.ck12.TabIndex = 76;
            this.ck12.TabStop = false;
            this.ck12.Text = "File #12";
            this.ck12.UseVisualStyleBackColor = true;
            this.ck12.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck20
            // 
            this.ck20.AutoSize = true;
            this.ck20.Location = new System.Drawing.Point(11, 456);
            this.ck20.Name = "ck20";
            this.ck20.Size = new System.Drawing.Size(73, 20);
            this.ck20.TabIndex = 84;
            this.ck20.TabStop = false;
            this.ck20.Text = "File #20";
            this.ck20.UseVisualStyleBackColor = true;
            this.ck20.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck19
            // 
            this.ck19.AutoSize = true;
            this.ck19.Location = new System.Drawing.Point(11, 433);
            this.ck19.Name = "ck19";
            this.ck19.Size = new System.Drawing.Size(73, 20);
            this.ck19.TabIndex = 83;
            this.ck19.TabStop = false;
            this.ck19.Text = "File #19";
            this.ck19.UseVisualStyleBackColor = true;
            this.ck19.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck18
            // 
            this.ck18.AutoSize = true;
            this.ck18.Location = new System.Drawing.Point(11, 410);
            this.ck18.Name = "ck18";
            this.ck18.Size = new System.Drawing.Size(73, 20);
            this.ck18.TabIndex = 82;
            this.ck18.TabStop = false;
            this.ck18.Text = "File #18";
            this.ck18.UseVisualStyleBackColor = true;
            this.ck18.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // ck17
            // 
            this.ck17.AutoSize = true;
            this.ck17.Location = new System.Drawing.Point(11, 387);
            this.ck17.Name = "ck17";
            this.ck17.Size = new System.Drawing.Size(73, 20);
            this.ck17.TabIndex = 81;
            this.ck17.TabStop = false;
            this.ck17.Text = "File #17";
            this.ck17.UseVisualStyleBackColor = true;
            this.ck17.Click += new System.EventHandler(this.ck_Clicked);
            // 
            // bnBrowse2
            // 
            this.bnBrowse2.Location = new System.Drawing.Point(495, 41);
            this.bnBrowse2.Name = "bnBrowse2";
            this.bnBrowse2.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse2.TabIndex = 85;
            this.bnBrowse2.TabStop = false;
            this.bnBrowse2.Text = "Browse";
            this.bnBrowse2.UseVisualStyleBackColor = true;
            this.bnBrowse2.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse3
            // 
            this.bnBrowse3.Location = new System.Drawing.Point(495, 64);
            this.bnBrowse3.Name = "bnBrowse3";
            this.bnBrowse3.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse3.TabIndex = 86;
            this.bnBrowse3.TabStop = false;
            this.bnBrowse3.Text = "Browse";
            this.bnBrowse3.UseVisualStyleBackColor = true;
            this.bnBrowse3.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse4
            // 
            this.bnBrowse4.Location = new System.Drawing.Point(495, 87);
            this.bnBrowse4.Name = "bnBrowse4";
            this.bnBrowse4.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse4.TabIndex = 87;
            this.bnBrowse4.TabStop = false;
            this.bnBrowse4.Text = "Browse";
            this.bnBrowse4.UseVisualStyleBackColor = true;
            this.bnBrowse4.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse7
            // 
            this.bnBrowse7.Location = new System.Drawing.Point(495, 156);
            this.bnBrowse7.Name = "bnBrowse7";
            this.bnBrowse7.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse7.TabIndex = 90;
            this.bnBrowse7.TabStop = false;
            this.bnBrowse7.Text = "Browse";
            this.bnBrowse7.UseVisualStyleBackColor = true;
            this.bnBrowse7.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse6
            // 
            this.bnBrowse6.Location = new System.Drawing.Point(495, 133);
            this.bnBrowse6.Name = "bnBrowse6";
            this.bnBrowse6.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse6.TabIndex = 89;
            this.bnBrowse6.TabStop = false;
            this.bnBrowse6.Text = "Browse";
            this.bnBrowse6.UseVisualStyleBackColor = true;
            this.bnBrowse6.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse5
            // 
            this.bnBrowse5.Location = new System.Drawing.Point(495, 110);
            this.bnBrowse5.Name = "bnBrowse5";
            this.bnBrowse5.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse5.TabIndex = 88;
            this.bnBrowse5.TabStop = false;
            this.bnBrowse5.Text = "Browse";
            this.bnBrowse5.UseVisualStyleBackColor = true;
            this.bnBrowse5.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse13
            // 
            this.bnBrowse13.Location = new System.Drawing.Point(495, 294);
            this.bnBrowse13.Name = "bnBrowse13";
            this.bnBrowse13.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse13.TabIndex = 96;
            this.bnBrowse13.TabStop = false;
            this.bnBrowse13.Text = "Browse";
            this.bnBrowse13.UseVisualStyleBackColor = true;
            this.bnBrowse13.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse12
            // 
            this.bnBrowse12.Location = new System.Drawing.Point(495, 271);
            this.bnBrowse12.Name = "bnBrowse12";
            this.bnBrowse12.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse12.TabIndex = 95;
            this.bnBrowse12.TabStop = false;
            this.bnBrowse12.Text = "Browse";
            this.bnBrowse12.UseVisualStyleBackColor = true;
            this.bnBrowse12.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse11
            // 
            this.bnBrowse11.Location = new System.Drawing.Point(495, 248);
            this.bnBrowse11.Name = "bnBrowse11";
            this.bnBrowse11.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse11.TabIndex = 94;
            this.bnBrowse11.TabStop = false;
            this.bnBrowse11.Text = "Browse";
            this.bnBrowse11.UseVisualStyleBackColor = true;
            this.bnBrowse11.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse10
            // 
            this.bnBrowse10.Location = new System.Drawing.Point(495, 225);
            this.bnBrowse10.Name = "bnBrowse10";
            this.bnBrowse10.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse10.TabIndex = 93;
            this.bnBrowse10.TabStop = false;
            this.bnBrowse10.Text = "Browse";
            this.bnBrowse10.UseVisualStyleBackColor = true;
            this.bnBrowse10.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse9
            // 
            this.bnBrowse9.Location = new System.Drawing.Point(495, 202);
            this.bnBrowse9.Name = "bnBrowse9";
            this.bnBrowse9.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse9.TabIndex = 92;
            this.bnBrowse9.TabStop = false;
            this.bnBrowse9.Text = "Browse";
            this.bnBrowse9.UseVisualStyleBackColor = true;
            this.bnBrowse9.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse8
            // 
            this.bnBrowse8.Location = new System.Drawing.Point(495, 179);
            this.bnBrowse8.Name = "bnBrowse8";
            this.bnBrowse8.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse8.TabIndex = 91;
            this.bnBrowse8.TabStop = false;
            this.bnBrowse8.Text = "Browse";
            this.bnBrowse8.UseVisualStyleBackColor = true;
            this.bnBrowse8.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse20
            // 
            this.bnBrowse20.Location = new System.Drawing.Point(495, 455);
            this.bnBrowse20.Name = "bnBrowse20";
            this.bnBrowse20.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse20.TabIndex = 103;
            this.bnBrowse20.TabStop = false;
            this.bnBrowse20.Text = "Browse";
            this.bnBrowse20.UseVisualStyleBackColor = true;
            this.bnBrowse20.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse19
            // 
            this.bnBrowse19.Location = new System.Drawing.Point(495, 432);
            this.bnBrowse19.Name = "bnBrowse19";
            this.bnBrowse19.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse19.TabIndex = 102;
            this.bnBrowse19.TabStop = false;
            this.bnBrowse19.Text = "Browse";
            this.bnBrowse19.UseVisualStyleBackColor = true;
            this.bnBrowse19.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse18
            // 
            this.bnBrowse18.Location = new System.Drawing.Point(495, 409);
            this.bnBrowse18.Name = "bnBrowse18";
            this.bnBrowse18.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse18.TabIndex = 101;
            this.bnBrowse18.TabStop = false;
            this.bnBrowse18.Text = "Browse";
            this.bnBrowse18.UseVisualStyleBackColor = true;
            this.bnBrowse18.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse17
            // 
            this.bnBrowse17.Location = new System.Drawing.Point(495, 386);
            this.bnBrowse17.Name = "bnBrowse17";
            this.bnBrowse17.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse17.TabIndex = 100;
            this.bnBrowse17.TabStop = false;
            this.bnBrowse17.Text = "Browse";
            this.bnBrowse17.UseVisualStyleBackColor = true;
            this.bnBrowse17.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse16
            // 
            this.bnBrowse16.Location = new System.Drawing.Point(495, 363);
            this.bnBrowse16.Name = "bnBrowse16";
            this.bnBrowse16.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse16.TabIndex = 99;
            this.bnBrowse16.TabStop = false;
            this.bnBrowse16.Text = "Browse";
            this.bnBrowse16.UseVisualStyleBackColor = true;
            this.bnBrowse16.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse15
            // 
            this.bnBrowse15.Location = new System.Drawing.Point(495, 340);
            this.bnBrowse15.Name = "bnBrowse15";
            this.bnBrowse15.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse15.TabIndex = 98;
            this.bnBrowse15.TabStop = false;
            this.bnBrowse15.Text = "Browse";
            this.bnBrowse15.UseVisualStyleBackColor = true;
            this.bnBrowse15.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnBrowse14
            // 
            this.bnBrowse14.Location = new System.Drawing.Point(495, 317);
            this.bnBrowse14.Name = "bnBrowse14";
            this.bnBrowse14.Size = new System.Drawing.Size(69, 24);
            this.bnBrowse14.TabIndex = 97;
            this.bnBrowse14.TabStop = false;
            this.bnBrowse14.Text = "Browse";
            this.bnBrowse14.UseVisualStyleBackColor = true;
            this.bnBrowse14.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnCheckAll
            // 
            this.bnCheckAll.Location = new System.Drawing.Point(5, 480);
            this.bnCheckAll.Name = "bnCheckAll";
            this.bnCheckAll.Size = new System.Drawing.Size(92, 24);
            this.bnCheckAll.TabIndex = 104;
            this.bnCheckAll.TabStop = false;
            this.bnCheckAll.Text = "Check All";
            this.bnCheckAll.UseVisualStyleBackColor = true;
            this.bnCheckAll.Click += new System.EventHandler(this.bnCheckAll_Click);
            // 
            // bnUnCheckAll
            // 
            this.bnUnCheckAll.Location = new System.Drawing.Point(5, 507);
            this.bnUnCheckAll.Name = "bnUnCheckAll";
            this.bnUnCheckAll.Size = new System.Drawing.Size(92, 24);
            this.bnUnCheckAll.TabIndex = 105;
            this.bnUnCheckAll.Text = "UnCheck All";
            this.bnUnCheckAll.UseVisualStyleBackColor = true;
            this.bnUnCheckAll.Click += new System.EventHandler(this.bnUnCheckAll_Click);
            // 
            // bnClearFilenames
            // 
            this.bnClearFilenames.Location = new System.Drawing.Point(102, 507);
            this.bnClearFilenames.Name = "bnClearFilenames";
            this.bnClearFilenames.Size = new System.Drawing.Size(181, 24);
            this.bnClearFilenames.TabIndex = 106;
            this.bnClearFilenames.TabStop = false;
            this.bnClearFilenames.Text = "Clear Filenames";
            this.bnClearFilenames.UseVisualStyleBackColor = true;
            this.bnClearFilenames.Click += new System.EventHandler(this.bnClearFilenames_Click);
            // 
            // cbNormal
            // 
            this.cbNormal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNormal.FormattingEnabled = true;
            this.cbNormal.Items.AddRange(new object[] {
            "File #1",
            "File #2",
            "File #3",
            "File #4",
            "File #5",
            "File #6",
            "File #7",
            "File #8",
            "File #9",
            "File #10",
            "File #11",
            "File #12",
            "File #13",
            "File #14",
            "File #15",
            "File #16",
            "File #17",
            "File #18",
            "File #19",
            "File #20"});
            this.cbNormal.Location = new System.Drawing.Point(191, 480);
            this.cbNormal.Name = "cbNormal";
            this.cbNormal.Size = new System.Drawing.Size(92, 24);
            this.cbNormal.TabIndex = 107;
            this.cbNormal.TabStop = false;
            this.cbNormal.SelectionChangeCommitted += new System.EventHandler(this.cbNormal_SelectionChangeCommitted);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(104, 483);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 16);
            this.label9.TabIndex = 108;
            this.label9.Text = "Normalize to:";
            // 
            // button23
            // 
            this.button23.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button23.Location = new System.Drawing.Point(379, 505);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(79, 26);
            this.button23.TabIndex = 300;
            this.button23.Text = "OK";
            this.button23.UseVisualStyleBackColor = true;
            // 
            // button24
            // 
            this.button24.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button24.Location = new System.Drawing.Point(465, 505);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(79, 26);
            this.button24.TabIndex = 301;
            this.button24.Text = "Cancel";
            this.button24.UseVisualStyleBackColor = true;
            // 
            // tbMax1
            // 
            this.tbMax1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax1.Location = new System.Drawing.Point(848, 20);
            this.tbMax1.Name = "tbMax1";
            this.tbMax1.Size = new System.Drawing.Size(59, 22);
            this.tbMax1.TabIndex = 23;
            this.tbMax1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax1.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin1
            // 
            this.tbMin1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin1.Location = new System.Drawing.Point(772, 20);
            this.tbMin1.Name = "tbMin1";
            this.tbMin1.Size = new System.Drawing.Size(59, 22);
            this.tbMin1.TabIndex = 22;
            this.tbMin1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin1.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(771, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(131, 16);
            this.label3.TabIndex = 113;
            this.label3.Text = "Speed Range (rpm)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(834, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 16);
            this.label4.TabIndex = 116;
            this.label4.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(834, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 16);
            this.label5.TabIndex = 119;
            this.label5.Text = "-";
            // 
            // tbMax2
            // 
            this.tbMax2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax2.Location = new System.Drawing.Point(848, 43);
            this.tbMax2.Name = "tbMax2";
            this.tbMax2.Size = new System.Drawing.Size(59, 22);
            this.tbMax2.TabIndex = 33;
            this.tbMax2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax2.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin2
            // 
            this.tbMin2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin2.Location = new System.Drawing.Point(772, 43);
            this.tbMin2.Name = "tbMin2";
            this.tbMin2.Size = new System.Drawing.Size(59, 22);
            this.tbMin2.TabIndex = 32;
            this.tbMin2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin2.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(834, 67);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(12, 16);
            this.label10.TabIndex = 122;
            this.label10.Text = "-";
            // 
            // tbMax3
            // 
            this.tbMax3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax3.Location = new System.Drawing.Point(848, 66);
            this.tbMax3.Name = "tbMax3";
            this.tbMax3.Size = new System.Drawing.Size(59, 22);
            this.tbMax3.TabIndex = 43;
            this.tbMax3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax3.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin3
            // 
            this.tbMin3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin3.Location = new System.Drawing.Point(772, 66);
            this.tbMin3.Name = "tbMin3";
            this.tbMin3.Size = new System.Drawing.Size(59, 22);
            this.tbMin3.TabIndex = 42;
            this.tbMin3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin3.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(834, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(12, 16);
            this.label11.TabIndex = 125;
            this.label11.Text = "-";
            // 
            // tbMax4
            // 
            this.tbMax4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax4.Location = new System.Drawing.Point(848, 89);
            this.tbMax4.Name = "tbMax4";
            this.tbMax4.Size = new System.Drawing.Size(59, 22);
            this.tbMax4.TabIndex = 53;
            this.tbMax4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax4.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin4
            // 
            this.tbMin4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin4.Location = new System.Drawing.Point(772, 89);
            this.tbMin4.Name = "tbMin4";
            this.tbMin4.Size = new System.Drawing.Size(59, 22);
            this.tbMin4.TabIndex = 52;
            this.tbMin4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin4.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(834, 113);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(12, 16);
            this.label12.TabIndex = 128;
            this.label12.Text = "-";
            // 
            // tbMax5
            // 
            this.tbMax5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax5.Location = new System.Drawing.Point(848, 112);
            this.tbMax5.Name = "tbMax5";
            this.tbMax5.Size = new System.Drawing.Size(59, 22);
            this.tbMax5.TabIndex = 63;
            this.tbMax5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax5.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin5
            // 
            this.tbMin5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin5.Location = new System.Drawing.Point(772, 112);
            this.tbMin5.Name = "tbMin5";
            this.tbMin5.Size = new System.Drawing.Size(59, 22);
            this.tbMin5.TabIndex = 62;
            this.tbMin5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin5.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(834, 136);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 16);
            this.label13.TabIndex = 131;
            this.label13.Text = "-";
            // 
            // tbMax6
            // 
            this.tbMax6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax6.Location = new System.Drawing.Point(848, 135);
            this.tbMax6.Name = "tbMax6";
            this.tbMax6.Size = new System.Drawing.Size(59, 22);
            this.tbMax6.TabIndex = 73;
            this.tbMax6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax6.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin6
            // 
            this.tbMin6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin6.Location = new System.Drawing.Point(772, 135);
            this.tbMin6.Name = "tbMin6";
            this.tbMin6.Size = new System.Drawing.Size(59, 22);
            this.tbMin6.TabIndex = 72;
            this.tbMin6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin6.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(834, 251);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 16);
            this.label14.TabIndex = 146;
            this.label14.Text = "-";
            // 
            // tbMax11
            // 
            this.tbMax11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax11.Location = new System.Drawing.Point(848, 250);
            this.tbMax11.Name = "tbMax11";
            this.tbMax11.Size = new System.Drawing.Size(59, 22);
            this.tbMax11.TabIndex = 123;
            this.tbMax11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax11.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin11
            // 
            this.tbMin11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin11.Location = new System.Drawing.Point(772, 250);
            this.tbMin11.Name = "tbMin11";
            this.tbMin11.Size = new System.Drawing.Size(59, 22);
            this.tbMin11.TabIndex = 122;
            this.tbMin11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin11.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(834, 228);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(12, 16);
            this.label15.TabIndex = 143;
            this.label15.Text = "-";
            // 
            // tbMax10
            // 
            this.tbMax10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax10.Location = new System.Drawing.Point(848, 227);
            this.tbMax10.Name = "tbMax10";
            this.tbMax10.Size = new System.Drawing.Size(59, 22);
            this.tbMax10.TabIndex = 113;
            this.tbMax10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax10.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin10
            // 
            this.tbMin10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin10.Location = new System.Drawing.Point(772, 227);
            this.tbMin10.Name = "tbMin10";
            this.tbMin10.Size = new System.Drawing.Size(59, 22);
            this.tbMin10.TabIndex = 112;
            this.tbMin10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin10.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(834, 205);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(12, 16);
            this.label16.TabIndex = 140;
            this.label16.Text = "-";
            // 
            // tbMax9
            // 
            this.tbMax9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax9.Location = new System.Drawing.Point(848, 204);
            this.tbMax9.Name = "tbMax9";
            this.tbMax9.Size = new System.Drawing.Size(59, 22);
            this.tbMax9.TabIndex = 103;
            this.tbMax9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax9.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin9
            // 
            this.tbMin9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin9.Location = new System.Drawing.Point(772, 204);
            this.tbMin9.Name = "tbMin9";
            this.tbMin9.Size = new System.Drawing.Size(59, 22);
            this.tbMin9.TabIndex = 102;
            this.tbMin9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin9.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(834, 182);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(12, 16);
            this.label17.TabIndex = 137;
            this.label17.Text = "-";
            // 
            // tbMax8
            // 
            this.tbMax8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax8.Location = new System.Drawing.Point(848, 181);
            this.tbMax8.Name = "tbMax8";
            this.tbMax8.Size = new System.Drawing.Size(59, 22);
            this.tbMax8.TabIndex = 93;
            this.tbMax8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax8.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin8
            // 
            this.tbMin8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin8.Location = new System.Drawing.Point(772, 181);
            this.tbMin8.Name = "tbMin8";
            this.tbMin8.Size = new System.Drawing.Size(59, 22);
            this.tbMin8.TabIndex = 92;
            this.tbMin8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin8.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(834, 159);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(12, 16);
            this.label18.TabIndex = 134;
            this.label18.Text = "-";
            // 
            // tbMax7
            // 
            this.tbMax7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax7.Location = new System.Drawing.Point(848, 158);
            this.tbMax7.Name = "tbMax7";
            this.tbMax7.Size = new System.Drawing.Size(59, 22);
            this.tbMax7.TabIndex = 83;
            this.tbMax7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax7.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin7
            // 
            this.tbMin7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin7.Location = new System.Drawing.Point(772, 158);
            this.tbMin7.Name = "tbMin7";
            this.tbMin7.Size = new System.Drawing.Size(59, 22);
            this.tbMin7.TabIndex = 82;
            this.tbMin7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin7.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(834, 366);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(12, 16);
            this.label19.TabIndex = 161;
            this.label19.Text = "-";
            // 
            // tbMax16
            // 
            this.tbMax16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax16.Location = new System.Drawing.Point(848, 365);
            this.tbMax16.Name = "tbMax16";
            this.tbMax16.Size = new System.Drawing.Size(59, 22);
            this.tbMax16.TabIndex = 173;
            this.tbMax16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax16.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin16
            // 
            this.tbMin16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin16.Location = new System.Drawing.Point(772, 365);
            this.tbMin16.Name = "tbMin16";
            this.tbMin16.Size = new System.Drawing.Size(59, 22);
            this.tbMin16.TabIndex = 172;
            this.tbMin16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin16.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(834, 343);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 16);
            this.label20.TabIndex = 158;
            this.label20.Text = "-";
            // 
            // tbMax15
            // 
            this.tbMax15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax15.Location = new System.Drawing.Point(848, 342);
            this.tbMax15.Name = "tbMax15";
            this.tbMax15.Size = new System.Drawing.Size(59, 22);
            this.tbMax15.TabIndex = 163;
            this.tbMax15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax15.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin15
            // 
            this.tbMin15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin15.Location = new System.Drawing.Point(772, 342);
            this.tbMin15.Name = "tbMin15";
            this.tbMin15.Size = new System.Drawing.Size(59, 22);
            this.tbMin15.TabIndex = 162;
            this.tbMin15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin15.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(834, 320);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(12, 16);
            this.label21.TabIndex = 155;
            this.label21.Text = "-";
            // 
            // tbMax14
            // 
            this.tbMax14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax14.Location = new System.Drawing.Point(848, 319);
            this.tbMax14.Name = "tbMax14";
            this.tbMax14.Size = new System.Drawing.Size(59, 22);
            this.tbMax14.TabIndex = 153;
            this.tbMax14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax14.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin14
            // 
            this.tbMin14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin14.Location = new System.Drawing.Point(772, 319);
            this.tbMin14.Name = "tbMin14";
            this.tbMin14.Size = new System.Drawing.Size(59, 22);
            this.tbMin14.TabIndex = 152;
            this.tbMin14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin14.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(834, 297);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(12, 16);
            this.label22.TabIndex = 152;
            this.label22.Text = "-";
            // 
            // tbMax13
            // 
            this.tbMax13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax13.Location = new System.Drawing.Point(848, 296);
            this.tbMax13.Name = "tbMax13";
            this.tbMax13.Size = new System.Drawing.Size(59, 22);
            this.tbMax13.TabIndex = 143;
            this.tbMax13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax13.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin13
            // 
            this.tbMin13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin13.Location = new System.Drawing.Point(772, 296);
            this.tbMin13.Name = "tbMin13";
            this.tbMin13.Size = new System.Drawing.Size(59, 22);
            this.tbMin13.TabIndex = 142;
            this.tbMin13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin13.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(834, 274);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(12, 16);
            this.label23.TabIndex = 149;
            this.label23.Text = "-";
            // 
            // tbMax12
            // 
            this.tbMax12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax12.Location = new System.Drawing.Point(848, 273);
            this.tbMax12.Name = "tbMax12";
            this.tbMax12.Size = new System.Drawing.Size(59, 22);
            this.tbMax12.TabIndex = 133;
            this.tbMax12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax12.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin12
            // 
            this.tbMin12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin12.Location = new System.Drawing.Point(772, 273);
            this.tbMin12.Name = "tbMin12";
            this.tbMin12.Size = new System.Drawing.Size(59, 22);
            this.tbMin12.TabIndex = 132;
            this.tbMin12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin12.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(834, 458);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(12, 16);
            this.label25.TabIndex = 173;
            this.label25.Text = "-";
            // 
            // tbMax20
            // 
            this.tbMax20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax20.Location = new System.Drawing.Point(848, 457);
            this.tbMax20.Name = "tbMax20";
            this.tbMax20.Size = new System.Drawing.Size(59, 22);
            this.tbMax20.TabIndex = 213;
            this.tbMax20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax20.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin20
            // 
            this.tbMin20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin20.Location = new System.Drawing.Point(772, 457);
            this.tbMin20.Name = "tbMin20";
            this.tbMin20.Size = new System.Drawing.Size(59, 22);
            this.tbMin20.TabIndex = 212;
            this.tbMin20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin20.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(834, 435);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(12, 16);
            this.label26.TabIndex = 170;
            this.label26.Text = "-";
            // 
            // tbMax19
            // 
            this.tbMax19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax19.Location = new System.Drawing.Point(848, 434);
            this.tbMax19.Name = "tbMax19";
            this.tbMax19.Size = new System.Drawing.Size(59, 22);
            this.tbMax19.TabIndex = 203;
            this.tbMax19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax19.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin19
            // 
            this.tbMin19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin19.Location = new System.Drawing.Point(772, 434);
            this.tbMin19.Name = "tbMin19";
            this.tbMin19.Size = new System.Drawing.Size(59, 22);
            this.tbMin19.TabIndex = 202;
            this.tbMin19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin19.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(834, 412);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(12, 16);
            this.label27.TabIndex = 167;
            this.label27.Text = "-";
            // 
            // tbMax18
            // 
            this.tbMax18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax18.Location = new System.Drawing.Point(848, 411);
            this.tbMax18.Name = "tbMax18";
            this.tbMax18.Size = new System.Drawing.Size(59, 22);
            this.tbMax18.TabIndex = 193;
            this.tbMax18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax18.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin18
            // 
            this.tbMin18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin18.Location = new System.Drawing.Point(772, 411);
            this.tbMin18.Name = "tbMin18";
            this.tbMin18.Size = new System.Drawing.Size(59, 22);
            this.tbMin18.TabIndex = 192;
            this.tbMin18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin18.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(834, 389);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(12, 16);
            this.label28.TabIndex = 164;
            this.label28.Text = "-";
            // 
            // tbMax17
            // 
            this.tbMax17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMax17.Location = new System.Drawing.Point(848, 388);
            this.tbMax17.Name = "tbMax17";
            this.tbMax17.Size = new System.Drawing.Size(59, 22);
            this.tbMax17.TabIndex = 183;
            this.tbMax17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax17.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbMin17
            // 
            this.tbMin17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMin17.Location = new System.Drawing.Point(772, 388);
            this.tbMin17.Name = "tbMin17";
            this.tbMin17.Size = new System.Drawing.Size(59, 22);
            this.tbMin17.TabIndex = 182;
            this.tbMin17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMin17.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbY1
            // 
            this.tbY1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbY1.Location = new System.Drawing.Point(684, 19);
            this.tbY1.Name = "tbY1";
            this.tbY1.Size = new System.Drawing.Size(74, 22);
            this.tbY1.TabIndex = 21;
            this.tbY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbY1.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tbX1
            // 
            this.tbX1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbX1.Location = new System.Drawing.Point(586, 19);
            this.tbX1.Name = "tbX1";
            this.tbX1.Size = new System.Drawing.Size(74, 22);
            this.tbX1.TabIndex = 20;
            this.tbX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbX1.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // DlgCompare
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(914, 535);
            this.Controls.Add(this.tbY1);
            this.Controls.Add(this.tbX1);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.tbMax20);
            this.Controls.Add(this.tbMin20);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.tbMax19);
            this.Controls.Add(this.tbMin19);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.tbMax18);
            this.Controls.Add(this.tbMin18);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.tbMax17);
            this.Controls.Add(this.tbMin17);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tbMax16);
            this.Controls.Add(this.tbMin16);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.tbMax15);
            this.Controls.Add(this.tbMin15);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.tbMax14);
            this.Controls.Add(this.tbMin14);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.tbMax13);
            this.Controls.Add(this.tbMin13);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.tbMax12);
            this.Controls.Add(this.tbMin12);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbMax11);
            this.Controls.Add(this.tbMin11);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbMax10);
            this.Controls.Add(this.tbMin10);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tbMax9);
            this.Controls.Add(this.tbMin9);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tbMax8);
            this.Controls.Add(this.tbMin8);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.tbMax7);
            this.Controls.Add(this.tbMin7);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbMax6);
            this.Controls.Add(this.tbMin6);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbMax5);
            this.Controls.Add(this.tbMin5);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbMax4);
            this.Controls.Add(this.tbMin4);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbMax3);
            this.Controls.Add(this.tbMin3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbMax2);
            this.Controls.Add(this.tbMin2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbMax1);
            this.Controls.Add(this.tbMin1);
            this.Controls.Add(this.button24);
            this.Controls.Add(this.button23);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbNormal);
            this.Controls.Add(this.bnClearFilenames);
            this.Controls.Add(this.bnUnCheckAll);
            this.Controls.Add(this.bnCheckAll);
            this.Controls.Add(this.bnBrowse20);
            this.Controls.Add(this.bnBrowse19);
            this.Controls.Add(this.bnBrowse18);
            this.Controls.Add(this.bnBrowse17);
            this.Controls.Add(this.bnBrowse16);
            this.Controls.Add(this.bnBrowse15);
            this.Controls.Add(this.bnBrowse14);
            this.Controls.Add(this.bnBrowse13);
            this.Controls.Add(this.bnBrowse12);
            this.Controls.Add(this.bnBrowse11);
            this.Controls.Add(this.bnBrowse10);
            this.Controls.Add(this.bnBrowse9);
            this.Controls.Add(this.bnBrowse8);
            this.Controls.Add(this.bnBrowse7);
            this.Controls.Add(this.bnBrowse6);
            this.Controls.Add(this.bnBrowse5);
            this.Controls.Add(this.bnBrowse4);
            this.Controls.Add(this.bnBrowse3);
            this.Controls.Add(this.bnBrowse2);
            this.Controls.Add(this.ck20);
            this.Controls.Add(this.ck19);
            this.Controls.Add(this.ck18);
            this.Controls.Add(this.ck17);
            this.Controls.Add(this.ck16);
            this.Controls.Add(this.ck15);
            this.Controls.Add(this.ck14);
            this.Controls.Add(this.ck13);
            this.Controls.Add(this.ck12);
            this.Controls.Add(this.ck11);
            this.Controls.Add(this.ck10);
            this.Controls.Add(this.ck9);
            this.Controls.Add(this.ck8);
            this.Controls.Add(this.ck7);
            this.Controls.Add(this.ck6);
            this.Controls.Add(this.ck5);
            this.Controls.Add(this.ck4);
            this.Controls.Add(this.ck3);
            this.Controls.Add(this.ck2);
            this.Controls.Add(this.tbY20);
            this.Controls.Add(this.tbY19);
            this.Controls.Add(this.tbY18);
            this.Controls.Add(this.tbY17);
            this.Controls.Add(this.tbY16);
            this.Controls.Add(this.tbY15);
            this.Controls.Add(this.tbY14);
            this.Controls.Add(this.tbY13);
            this.Controls.Add(this.tbY12);
            this.Controls.Add(this.tbY11);
            this.Controls.Add(this.tbY10);
            this.Controls.Add(this.tbY9);
            this.Controls.Add(this.tbY8);
            this.Controls.Add(this.tbY7);
            this.Controls.Add(this.tbY6);
            this.Controls.Add(this.tbY5);
            this.Controls.Add(this.tbY4);
            this.Controls.Add(this.tbY3);
            this.Controls.Add(this.tbY2);
            this.Controls.Add(this.tbX20);
            this.Controls.Add(this.tbX19);
            this.Controls.Add(this.tbX18);
            this.Controls.Add(this.tbX17);
            this.Controls.Add(this.tbX16);
            this.Controls.Add(this.tbX15);
            this.Controls.Add(this.tbX14);
            this.Controls.Add(this.tbX13);
            this.Controls.Add(this.tbX12);
            this.Controls.Add(this.tbX11);
            this.Controls.Add(this.tbX10);
            this.Controls.Add(this.tbX9);
            this.Controls.Add(this.tbX8);
            this.Controls.Add(this.tbX7);
            this.Controls.Add(this.tbX6);
            this.Controls.Add(this.tbX5);
            this.Controls.Add(this.tbX4);
            this.Controls.Add(this.tbX3);
            this.Controls.Add(this.tbX2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbCurrentFile);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFile20);
            this.Controls.Add(this.tbFile19);
            this.Controls.Add(this.tbFile18);
            this.Controls.Add(this.tbFile17);
            this.Controls.Add(this.tbFile16);
            this.Controls.Add(this.tbFile15);
            this.Controls.Add(this.tbFile14);
            this.Controls.Add(this.tbFile13);
            this.Controls.Add(this.tbFile12);
            this.Controls.Add(this.tbFile11);
            this.Controls.Add(this.tbFile10);
            this.Controls.Add(this.tbFile9);
            this.Controls.Add(this.tbFile8);
            this.Controls.Add(this.tbFile7);
            this.Controls.Add(this.tbFile6);
            this.Controls.Add(this.tbFile5);
            this.Controls.Add(this.tbFile4);
            this.Controls.Add(this.tbFile3);
            this.Controls.Add(this.tbFile2);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCompare";
            this.Text = "DRAVEVEX Compare Files";
            this.Load += new System.EventHandler(this.DlgCompare_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbFile2;
        private System.Windows.Forms.TextBox tbFile3;
        private System.Windows.Forms.TextBox tbFile4;
        private System.Windows.Forms.TextBox tbFile5;
        private System.Windows.Forms.TextBox tbFile6;
        private System.Windows.Forms.TextBox tbFile11;
        private System.Windows.Forms.TextBox tbFile10;
        private System.Windows.Forms.TextBox tbFile9;
        private System.Windows.Forms.TextBox tbFile8;
        private System.Windows.Forms.TextBox tbFile7;
        private System.Windows.Forms.TextBox tbFile20;
        private System.Windows.Forms.TextBox tbFile19;
        private System.Windows.Forms.TextBox tbFile18;
        private System.Windows.Forms.TextBox tbFile17;
        private System.Windows.Forms.TextBox tbFile16;
        private System.Windows.Forms.TextBox tbFile15;
        private System.Windows.Forms.TextBox tbFile14;
        private System.Windows.Forms.TextBox tbFile13;
        private System.Windows.Forms.TextBox tbFile12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label lbCurrentFile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbX20;
        private System.Windows.Forms.TextBox tbX19;
        private System.Windows.Forms.TextBox tbX18;
        private System.Windows.Forms.TextBox tbX17;
        private System.Windows.Forms.TextBox tbX16;
        private System.Windows.Forms.TextBox tbX15;
        private System.Windows.Forms.TextBox tbX14;
        private System.Windows.Forms.TextBox tbX13;
        private System.Windows.Forms.TextBox tbX12;
        private System.Windows.Forms.TextBox tbX11;
        private System.Windows.Forms.TextBox tbX10;
        private System.Windows.Forms.TextBox tbX9;
        private System.Windows.Forms.TextBox tbX8;
        private System.Windows.Forms.TextBox tbX7;
        private System.Windows.Forms.TextBox tbX6;
        private System.Windows.Forms.TextBox tbX5;
        private System.Windows.Forms.TextBox tbX4;
        private System.Windows.Forms.TextBox tbX3;
        private System.Windows.Forms.TextBox tbX2;
        private System.Windows.Forms.TextBox tbY20;
        private System.Windows.Forms.TextBox tbY19;
        private System.Windows.Forms.TextBox tbY18;
        private System.Windows.Forms.TextBox tbY17;
        private System.Windows.Forms.TextBox tbY16;
        private System.Windows.Forms.TextBox tbY15;
        private System.Windows.Forms.TextBox tbY14;
        private System.Windows.Forms.TextBox tbY13;
        private System.Windows.Forms.TextBox tbY12;
        private System.Windows.Forms.TextBox tbY11;
        private System.Windows.Forms.TextBox tbY10;
        private System.Windows.Forms.TextBox tbY9;
        private System.Windows.Forms.TextBox tbY8;
        private System.Windows.Forms.TextBox tbY7;
        private System.Windows.Forms.TextBox tbY6;
        private System.Windows.Forms.TextBox tbY5;
        private System.Windows.Forms.TextBox tbY4;
        private System.Windows.Forms.TextBox tbY3;
        private System.Windows.Forms.TextBox tbY2;
        private System.Windows.Forms.CheckBox ck2;
        private System.Windows.Forms.CheckBox ck3;
        private System.Windows.Forms.CheckBox ck4;
        private System.Windows.Forms.CheckBox ck5;
        private System.Windows.Forms.CheckBox ck6;
        private System.Windows.Forms.CheckBox ck11;
        private System.Windows.Forms.CheckBox ck10;
        private System.Windows.Forms.CheckBox ck9;
        private System.Windows.Forms.CheckBox ck8;
        private System.Windows.Forms.CheckBox ck7;
        private System.Windows.Forms.CheckBox ck16;
        private System.Windows.Forms.CheckBox ck15;
        private System.Windows.Forms.CheckBox ck14;
        private System.Windows.Forms.CheckBox ck13;
        private System.Windows.Forms.CheckBox ck12;
        private System.Windows.Forms.CheckBox ck20;
        private System.Windows.Forms.CheckBox ck19;
        private System.Windows.Forms.CheckBox ck18;
        private System.Windows.Forms.CheckBox ck17;
        private System.Windows.Forms.Button bnBrowse2;
        private System.Windows.Forms.Button bnBrowse3;
        private System.Windows.Forms.Button bnBrowse4;
        private System.Windows.Forms.Button bnBrowse7;
        private System.Windows.Forms.Button bnBrowse6;
        private System.Windows.Forms.Button bnBrowse5;
        private System.Windows.Forms.Button bnBrowse13;
        private System.Windows.Forms.Button bnBrowse12;
        private System.Windows.Forms.Button bnBrowse11;
        private System.Windows.Forms.Button bnBrowse10;
        private System.Windows.Forms.Button bnBrowse9;
        private System.Windows.Forms.Button bnBrowse8;
        private System.Windows.Forms.Button bnBrowse20;
        private System.Windows.Forms.Button bnBrowse19;
        private System.Windows.Forms.Button bnBrowse18;
        private System.Windows.Forms.Button bnBrowse17;
        private System.Windows.Forms.Button bnBrowse16;
        private System.Windows.Forms.Button bnBrowse15;
        private System.Windows.Forms.Button bnBrowse14;
        private System.Windows.Forms.Button bnCheckAll;
        private System.Windows.Forms.Button bnUnCheckAll;
        private System.Windows.Forms.Button bnClearFilenames;
        private System.Windows.Forms.ComboBox cbNormal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.TextBox tbMax1;
        private System.Windows.Forms.TextBox tbMin1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbMax2;
        private System.Windows.Forms.TextBox tbMin2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbMax3;
        private System.Windows.Forms.TextBox tbMin3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbMax4;
        private System.Windows.Forms.TextBox tbMin4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbMax5;
        private System.Windows.Forms.TextBox tbMin5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbMax6;
        private System.Windows.Forms.TextBox tbMin6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbMax11;
        private System.Windows.Forms.TextBox tbMin11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbMax10;
        private System.Windows.Forms.TextBox tbMin10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbMax9;
        private System.Windows.Forms.TextBox tbMin9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbMax8;
        private System.Windows.Forms.TextBox tbMin8;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbMax7;
        private System.Windows.Forms.TextBox tbMin7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbMax16;
        private System.Windows.Forms.TextBox tbMin16;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbMax15;
        private System.Windows.Forms.TextBox tbMin15;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbMax14;
        private System.Windows.Forms.TextBox tbMin14;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbMax13;
        private System.Windows.Forms.TextBox tbMin13;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tbMax12;
        private System.Windows.Forms.TextBox tbMin12;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tbMax20;
        private System.Windows.Forms.TextBox tbMin20;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbMax19;
        private System.Windows.Forms.TextBox tbMin19;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbMax18;
        private System.Windows.Forms.TextBox tbMin18;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbMax17;
        private System.Windows.Forms.TextBox tbMin17;
        private System.Windows.Forms.TextBox tbY1;
        private System.Windows.Forms.TextBox tbX1;
    }
}
