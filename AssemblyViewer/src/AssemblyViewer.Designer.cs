namespace AssemblyViewer
{
    partial class AssemblyViewer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssemblyViewer));
            this.tbDirectory = new System.Windows.Forms.TextBox();
            this.bnBrowse = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbAssembly = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMachine = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbHolder = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbTool = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbMaterial = new System.Windows.Forms.TextBox();
            this.bnContains1 = new System.Windows.Forms.Button();
            this.bnStartsWith1 = new System.Windows.Forms.Button();
            this.bnEndsWith1 = new System.Windows.Forms.Button();
            this.ckCase1 = new System.Windows.Forms.CheckBox();
            this.ckCase2 = new System.Windows.Forms.CheckBox();
            this.bnEndsWith2 = new System.Windows.Forms.Button();
            this.bnStartsWith2 = new System.Windows.Forms.Button();
            this.bnContains2 = new System.Windows.Forms.Button();
            this.ckCase3 = new System.Windows.Forms.CheckBox();
            this.bnEndsWith3 = new System.Windows.Forms.Button();
            this.bnStartsWith3 = new System.Windows.Forms.Button();
            this.bnContains3 = new System.Windows.Forms.Button();
            this.ckCase4 = new System.Windows.Forms.CheckBox();
            this.bnEndsWith4 = new System.Windows.Forms.Button();
            this.bnStartsWith4 = new System.Windows.Forms.Button();
            this.bnContains4 = new System.Windows.Forms.Button();
            this.ckCase5 = new System.Windows.Forms.CheckBox();
            this.bnEndsWith5 = new System.Windows.Forms.Button();
            this.bnStartsWith5 = new System.Windows.Forms.Button();
            this.bnContains5 = new System.Windows.Forms.Button();
            this.lbRecordCount = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ckSubFolders = new System.Windows.Forms.CheckBox();
            this.dgAssembly = new System.Windows.Forms.DataGridView();
            this.Assembly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Machine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MachineModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Holder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HolderModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Material = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.URL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckFilter = new System.Windows.Forms.CheckBox();
            this.ckCase6 = new System.Windows.Forms.CheckBox();
            this.bnEndsWith6 = new System.Windows.Forms.Button();
            this.bnStartsWith6 = new System.Windows.Forms.Button();
            this.bnContains6 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMachineModel = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.columnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assemblyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.machineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.machineModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.holderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.holderModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.bnClear = new System.Windows.Forms.Button();
            this.bnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgAssembly)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbDirectory
            // 
            this.tbDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDirectory.Location = new System.Drawing.Point(175, 33);
            this.tbDirectory.Name = "tbDirectory";
            this.tbDirectory.Size = new System.Drawing.Size(799, 26);
            this.tbDirectory.TabIndex = 0;
            // 
            // bnBrowse
            // 
            this.bnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnBrowse.Location = new System.Drawing.Point(980, 33);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(75, 26);
            this.bnBrowse.TabIndex = 1;
            this.bnBrowse.Text = "Browse";
            this.bnBrowse.UseVisualStyleBackColor = true;
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 26);
            this.label1.TabIndex = 2;
            this.label1.Text = "Working Directory";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 26);
            this.label2.TabIndex = 4;
            this.label2.Text = "Assembly ID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAssembly
            // 
            this.tbAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAssembly.Location = new System.Drawing.Point(175, 117);
            this.tbAssembly.Name = "tbAssembly";
            this.tbAssembly.Size = new System.Drawing.Size(474, 26);
            this.tbAssembly.TabIndex = 10;
            this.tbAssembly.Leave += new System.EventHandler(this.tbAssembly_Leave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 181);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(153, 26);
            this.label3.TabIndex = 6;
            this.label3.Text = "Machine";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMachine
            // 
            this.tbMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMachine.Location = new System.Drawing.Point(175, 181);
            this.tbMachine.Name = "tbMachine";
            this.tbMachine.Size = new System.Drawing.Size(474, 26);
            this.tbMachine.TabIndex = 12;
            this.tbMachine.Leave += new System.EventHandler(this.tbAssembly_Leave);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 213);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 26);
            this.label4.TabIndex = 8;
            this.label4.Text = "Holder";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbHolder
            // 
            this.tbHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbHolder.Location = new System.Drawing.Point(175, 213);
            this.tbHolder.Name = "tbHolder";
            this.tbHolder.Size = new System.Drawing.Size(474, 26);
            this.tbHolder.TabIndex = 13;
            this.tbHolder.Leave += new System.EventHandler(this.tbAssembly_Leave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 245);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(153, 26);
            this.label5.TabIndex = 10;
            this.label5.Text = "Tool";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTool
            // 
            this.tbTool.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTool.Location = new System.Drawing.Point(175, 245);
            this.tbTool.Name = "tbTool";
            this.tbTool.Size = new System.Drawing.Size(474, 26);
            this.tbTool.TabIndex = 14;
            this.tbTool.Leave += new System.EventHandler(this.tbAssembly_Leave);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 277);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(153, 26);
            this.label6.TabIndex = 12;
            this.label6.Text = "Material";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMaterial
            // 
            this.tbMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMaterial.Location = new System.Drawing.Point(175, 277);
            this.tbMaterial.Name = "tbMaterial";
            this.tbMaterial.Size = new System.Drawing.Size(474, 26);
            this.tbMaterial.TabIndex = 15;
            this.tbMaterial.Leave += new System.EventHandler(this.tbAssembly_Leave);
            // 
            // bnContains1
            // 
            this.bnContains1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnContains1.BackColor = System.Drawing.Color.Gainsboro;
            this.bnContains1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnContains1.Location = new System.Drawing.Point(655, 117);
            this.bnContains1.Name = "bnContains1";
            this.bnContains1.Size = new System.Drawing.Size(100, 26);
            this.bnContains1.TabIndex = 13;
            this.bnContains1.TabStop = false;
            this.bnContains1.Text = "Contains";
            this.bnContains1.UseVisualStyleBackColor = false;
            this.bnContains1.Click += new System.EventHandler(this.bnContains1_Click);
            // 
            // bnStartsWith1
            // 
            this.bnStartsWith1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnStartsWith1.BackColor = System.Drawing.Color.Gainsboro;
            this.bnStartsWith1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnStartsWith1.Location = new System.Drawing.Point(761, 117);
            this.bnStartsWith1.Name = "bnStartsWith1";
            this.bnStartsWith1.Size = new System.Drawing.Size(100, 26);
            this.bnStartsWith1.TabIndex = 14;
            this.bnStartsWith1.TabStop = false;
            this.bnStartsWith1.Text = "Starts With";
            this.bnStartsWith1.UseVisualStyleBackColor = false;
            this.bnStartsWith1.Click += new System.EventHandler(this.bnStartsWith1_Click);
            // 
            // bnEndsWith1
            // 
            this.bnEndsWith1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnEndsWith1.BackColor = System.Drawing.Color.Gainsboro;
            this.bnEndsWith1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnEndsWith1.Location = new System.Drawing.Point(867, 117);
            this.bnEndsWith1.Name = "bnEndsWith1";
            this.bnEndsWith1.Size = new System.Drawing.Size(100, 26);
            this.bnEndsWith1.TabIndex = 15;
            this.bnEndsWith1.TabStop = false;
            this.bnEndsWith1.Text = "Ends With";
            this.bnEndsWith1.UseVisualStyleBackColor = false;
            this.bnEndsWith1.Click += new System.EventHandler(this.bnEndsWith1_Click);
            // 
            // ckCase1
            // 
            this.ckCase1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckCase1.AutoSize = true;
            this.ckCase1.Location = new System.Drawing.Point(983, 117);
            this.ckCase1.Name = "ckCase1";
            this.ckCase1.Size = new System.Drawing.Size(133, 24);
            this.ckCase1.TabIndex = 16;
            this.ckCase1.TabStop = false;
            this.ckCase1.Text = "Case Sensitive";
            this.ckCase1.UseVisualStyleBackColor = true;
            this.ckCase1.Click += new System.EventHandler(this.ckCase5_Click);
            // 
            // ckCase2
            // 
            this.ckCase2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckCase2.AutoSize = true;
            this.ckCase2.Location = new System.Drawing.Point(983, 181);
            this.ckCase2.Name = "ckCase2";
            this.ckCase2.Size = new System.Drawing.Size(133, 24);
            this.ckCase2.TabIndex = 20;
            this.ckCase2.TabStop = false;
            this.ckCase2.Text = "Case Sensitive";
            this.ckCase2.UseVisualStyleBackColor = true;
            this.ckCase2.Click += new System.EventHandler(this.ckCase5_Click);
            // 
            // bnEndsWith2
            // 
            this.bnEndsWith2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnEndsWith2.BackColor = System.Drawing.Color.Gainsboro;
            this.bnEndsWith2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnEndsWith2.Location = new System.Drawing.Point(867, 181);
            this.bnEndsWith2.Name = "bnEndsWith2";
            this.bnEndsWith2.Size = new System.Drawing.Size(100, 26);
            this.bnEndsWith2.TabIndex = 19;
            this.bnEndsWith2.TabStop = false;
            this.bnEndsWith2.Text = "Ends With";
            this.bnEndsWith2.UseVisualStyleBackColor = false;
            this.bnEndsWith2.Click += new System.EventHandler(this.bnEndsWith1_Click);
            // 
            // bnStartsWith2
            // 
            this.bnStartsWith2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnStartsWith2.BackColor = System.Drawing.Color.Gainsboro;
            this.bnStartsWith2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnStartsWith2.Location = new System.Drawing.Point(761, 181);
            this.bnStartsWith2.Name = "bnStartsWith2";
            this.bnStartsWith2.Size = new System.Drawing.Size(100, 26);
            this.bnStartsWith2.TabIndex = 18;
            this.bnStartsWith2.TabStop = false;
            this.bnStartsWith2.Text = "Starts With";
            this.bnStartsWith2.UseVisualStyleBackColor = false;
            this.bnStartsWith2.Click += new System.EventHandler(this.bnStartsWith1_Click);
            // 
            // bnContains2
            // 
            this.bnContains2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnContains2.BackColor = System.Drawing.Color.Gainsboro;
            this.bnContains2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnContains2.Location = new System.Drawing.Point(655, 181);
            this.bnContains2.Name = "bnContains2";
            this.bnContains2.Size = new System.Drawing.Size(100, 26);
            this.bnContains2.TabIndex = 17;
            this.bnContains2.TabStop = false;
            this.bnContains2.Text = "Contains";
            this.bnContains2.UseVisualStyleBackColor = false;
            this.bnContains2.Click += new System.EventHandler(this.bnContains1_Click);
            // 
            // ckCase3
            // 
            this.ckCase3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckCase3.AutoSize = true;
            this.ckCase3.Location = new System.Drawing.Point(983, 213);
            this.ckCase3.Name = "ckCase3";
            this.ckCase3.Size = new System.Drawing.Size(133, 24);
            this.ckCase3.TabIndex = 24;
            this.ckCase3.TabStop = false;
            this.ckCase3.Text = "Case Sensitive";
            this.ckCase3.UseVisualStyleBackColor = true;
            this.ckCase3.Click += new System.EventHandler(this.ckCase5_Click);
            // 
            // bnEndsWith3
            // 
            this.bnEndsWith3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnEndsWith3.BackColor = System.Drawing.Color.Gainsboro;
            this.bnEndsWith3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnEndsWith3.Location = new System.Drawing.Point(867, 213);
            this.bnEndsWith3.Name = "bnEndsWith3";
            this.bnEndsWith3.Size = new System.Drawing.Size(100, 26);
            this.bnEndsWith3.TabIndex = 23;
            this.bnEndsWith3.TabStop = false;
            this.bnEndsWith3.Text = "Ends With";
            this.bnEndsWith3.UseVisualStyleBackColor = false;
            this.bnEndsWith3.Click += new System.EventHandler(this.bnEndsWith1_Click);
            // 
            // bnStartsWith3
            // 
            this.bnStartsWith3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnStartsWith3.BackColor = System.Drawing.Color.Gainsboro;
            this.bnStartsWith3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnStartsWith3.Location = new System.Drawing.Point(761, 213);
            this.bnStartsWith3.Name = "bnStartsWith3";
            this.bnStartsWith3.Size = new System.Drawing.Size(100, 26);
            this.bnStartsWith3.TabIndex = 22;
            this.bnStartsWith3.TabStop = false;
            this.bnStartsWith3.Text = "Starts With";
            this.bnStartsWith3.UseVisualStyleBackColor = false;
            this.bnStartsWith3.Click += new System.EventHandler(this.bnStartsWith1_Click);
            // 
            // bnContains3
            // 
            this.bnContains3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnContains3.BackColor = System.Drawing.Color.Gainsboro;
            this.bnContains3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnContains3.Location = new System.Drawing.Point(655, 213);
            this.bnContains3.Name = "bnContains3";
            this.bnContains3.Size = new System.Drawing.Size(100, 26);
            this.bnContains3.TabIndex = 21;
            this.bnContains3.TabStop = false;
            this.bnContains3.Text = "Contains";
            this.bnContains3.UseVisualStyleBackColor = false;
            this.bnContains3.Click += new System.EventHandler(this.bnContains1_Click);
            // 
            // ckCase4
            // 
            this.ckCase4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckCase4.AutoSize = true;
            this.ckCase4.Location = new System.Drawing.Point(983, 245);
            this.ckCase4.Name = "ckCase4";
            this.ckCase4.Size = new System.Drawing.Size(133, 24);
            this.ckCase4.TabIndex = 28;
            this.ckCase4.TabStop = false;
            this.ckCase4.Text = "Case Sensitive";
            this.ckCase4.UseVisualStyleBackColor = true;
            this.ckCase4.Click += new System.EventHandler(this.ckCase5_Click);
            // 
            // bnEndsWith4
            // 
            this.bnEndsWith4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnEndsWith4.BackColor = System.Drawing.Color.Gainsboro;
            this.bnEndsWith4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnEndsWith4.Location = new System.Drawing.Point(867, 245);
            this.bnEndsWith4.Name = "bnEndsWith4";
            this.bnEndsWith4.Size = new System.Drawing.Size(100, 26);
            this.bnEndsWith4.TabIndex = 27;
            this.bnEndsWith4.TabStop = false;
            this.bnEndsWith4.Text = "Ends With";
            this.bnEndsWith4.UseVisualStyleBackColor = false;
            this.bnEndsWith4.Click += new System.EventHandler(this.bnEndsWith1_Click);
            // 
            // bnStartsWith4
            // 
            this.bnStartsWith4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnStartsWith4.BackColor = System.Drawing.Color.Gainsboro;
            this.bnStartsWith4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnStartsWith4.Location = new System.Drawing.Point(761, 245);
            this.bnStartsWith4.Name = "bnStartsWith4";
            this.bnStartsWith4.Size = new System.Drawing.Size(100, 26);
            this.bnStartsWith4.TabIndex = 26;
            this.bnStartsWith4.TabStop = false;
            this.bnStartsWith4.Text = "Starts With";
            this.bnStartsWith4.UseVisualStyleBackColor = false;
            this.bnStartsWith4.Click += new System.EventHandler(this.bnStartsWith1_Click);
            // 
            // bnContains4
            // 
            this.bnContains4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnContains4.BackColor = System.Drawing.Color.Gainsboro;
            this.bnContains4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnContains4.Location = new System.Drawing.Point(655, 245);
            this.bnContains4.Name = "bnContains4";
            this.bnContains4.Size = new System.Drawing.Size(100, 26);
            this.bnContains4.TabIndex = 25;
            this.bnContains4.TabStop = false;
            this.bnContains4.Text = "Contains";
            this.bnContains4.UseVisualStyleBackColor = false;
            this.bnContains4.Click += new System.EventHandler(this.bnContains1_Click);
            // 
            // ckCase5
            // 
            this.ckCase5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckCase5.AutoSize = true;
            this.ckCase5.Location = new System.Drawing.Point(983, 277);
            this.ckCase5.Name = "ckCase5";
            this.ckCase5.Size = new System.Drawing.Size(133, 24);
            this.ckCase5.TabIndex = 32;
            this.ckCase5.TabStop = false;
            this.ckCase5.Text = "Case Sensitive";
            this.ckCase5.UseVisualStyleBackColor = true;
            this.ckCase5.Click += new System.EventHandler(this.ckCase5_Click);
            // 
            // bnEndsWith5
            // 
            this.bnEndsWith5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnEndsWith5.BackColor = System.Drawing.Color.Gainsboro;
            this.bnEndsWith5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnEndsWith5.Location = new System.Drawing.Point(867, 277);
            this.bnEndsWith5.Name = "bnEndsWith5";
            this.bnEndsWith5.Size = new System.Drawing.Size(100, 26);
            this.bnEndsWith5.TabIndex = 31;
            this.bnEndsWith5.TabStop = false;
            this.bnEndsWith5.Text = "Ends With";
            this.bnEndsWith5.UseVisualStyleBackColor = false;
            this.bnEndsWith5.Click += new System.EventHandler(this.bnEndsWith1_Click);
            // 
            // bnStartsWith5
            // 
            this.bnStartsWith5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnStartsWith5.BackColor = System.Drawing.Color.Gainsboro;
            this.bnStartsWith5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnStartsWith5.Location = new System.Drawing.Point(761, 277);
            this.bnStartsWith5.Name = "bnStartsWith5";
            this.bnStartsWith5.Size = new System.Drawing.Size(100, 26);
            this.bnStartsWith5.TabIndex = 30;
            this.bnStartsWith5.TabStop = false;
            this.bnStartsWith5.Text = "Starts With";
            this.bnStartsWith5.UseVisualStyleBackColor = false;
            this.bnStartsWith5.Click += new System.EventHandler(this.bnStartsWith1_Click);
            // 
            // bnContains5
            // 
            this.bnContains5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnContains5.BackColor = System.Drawing.Color.Gainsboro;
            this.bnContains5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnContains5.Location = new System.Drawing.Point(655, 277);
            this.bnContains5.Name = "bnContains5";
            this.bnContains5.Size = new System.Drawing.Size(100, 26);
            this.bnContains5.TabIndex = 29;
            this.bnContains5.TabStop = false;
            this.bnContains5.Text = "Contains";
            this.bnContains5.UseVisualStyleBackColor = false;
            this.bnContains5.Click += new System.EventHandler(this.bnContains1_Click);
            // 
            // lbRecordCount
            // 
            this.lbRecordCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRecordCount.BackColor = System.Drawing.Color.LightGray;
            this.lbRecordCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRecordCount.ForeColor = System.Drawing.Color.Black;
            this.lbRecordCount.Location = new System.Drawing.Point(15, 346);
            this.lbRecordCount.Name = "lbRecordCount";
            this.lbRecordCount.Size = new System.Drawing.Size(1096, 26);
            this.lbRecordCount.TabIndex = 33;
            this.lbRecordCount.Text = "No Records (Click \'Browse\' to Select a Directory)";
            this.lbRecordCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(16, 762);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1096, 26);
            this.label8.TabIndex = 35;
            this.label8.Text = "Double-Click on any Field to Open DCC";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckSubFolders
            // 
            this.ckSubFolders.AutoSize = true;
            this.ckSubFolders.Checked = true;
            this.ckSubFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckSubFolders.Location = new System.Drawing.Point(175, 65);
            this.ckSubFolders.Name = "ckSubFolders";
            this.ckSubFolders.Size = new System.Drawing.Size(189, 24);
            this.ckSubFolders.TabIndex = 2;
            this.ckSubFolders.Text = "Include SubDirectories";
            this.ckSubFolders.UseVisualStyleBackColor = true;
            // 
            // dgAssembly
            // 
            this.dgAssembly.AllowUserToOrderColumns = true;
            this.dgAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgAssembly.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAssembly.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Assembly,
            this.Machine,
            this.MachineModel,
            this.Holder,
            this.HolderModel,
            this.Tool,
            this.ToolModel,
            this.Material,
            this.MaterialGroup,
            this.URL});
            this.dgAssembly.Location = new System.Drawing.Point(15, 371);
            this.dgAssembly.Name = "dgAssembly";
            this.dgAssembly.Size = new System.Drawing.Size(1096, 385);
            this.dgAssembly.TabIndex = 30;
            this.dgAssembly.DoubleClick += new System.EventHandler(this.dgAssembly_DoubleClick);
            // 
            // Assembly
            // 
            this.Assembly.HeaderText = "Assembly";
            this.Assembly.Name = "Assembly";
            this.Assembly.ReadOnly = true;
            this.Assembly.Width = 300;
            // 
            // Machine
            // 
            this.Machine.HeaderText = "Machine";
            this.Machine.Name = "Machine";
            this.Machine.ReadOnly = true;
            this.Machine.Width = 150;
            // 
            // MachineModel
            // 
            this.MachineModel.HeaderText = "Machine Model";
            this.MachineModel.Name = "MachineModel";
            this.MachineModel.ReadOnly = true;
            this.MachineModel.Width = 150;
            // 
            // Holder
            // 
            this.Holder.HeaderText = "Holder";
            this.Holder.Name = "Holder";
            this.Holder.ReadOnly = true;
            this.Holder.Width = 150;
            // 
            // HolderModel
            // 
            this.HolderModel.HeaderText = "Holder Model";
            this.HolderModel.Name = "HolderModel";
            this.HolderModel.ReadOnly = true;
            this.HolderModel.Width = 150;
            // 
            // Tool
            // 
            this.Tool.HeaderText = "Tool";
            this.Tool.Name = "Tool";
            this.Tool.ReadOnly = true;
            this.Tool.Width = 150;
            // 
            // ToolModel
            // 
            this.ToolModel.HeaderText = "Tool Model";
            this.ToolModel.Name = "ToolModel";
            this.ToolModel.ReadOnly = true;
            this.ToolModel.Width = 150;
            // 
            // Material
            // 
            this.Material.HeaderText = "Material";
            this.Material.Name = "Material";
            this.Material.ReadOnly = true;
            this.Material.Width = 150;
            // 
            // MaterialGroup
            // 
            this.MaterialGroup.HeaderText = "Material Group";
            this.MaterialGroup.Name = "MaterialGroup";
            this.MaterialGroup.ReadOnly = true;
            this.MaterialGroup.Width = 150;
            // 
            // URL
            // 
            this.URL.HeaderText = "Filename";
            this.URL.Name = "URL";
            this.URL.ReadOnly = true;
            this.URL.Width = 150;
            // 
            // ckFilter
            // 
            this.ckFilter.AutoSize = true;
            this.ckFilter.Checked = true;
            this.ckFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckFilter.Location = new System.Drawing.Point(175, 309);
            this.ckFilter.Name = "ckFilter";
            this.ckFilter.Size = new System.Drawing.Size(114, 24);
            this.ckFilter.TabIndex = 20;
            this.ckFilter.Text = "Apply Filters";
            this.ckFilter.UseVisualStyleBackColor = true;
            this.ckFilter.Click += new System.EventHandler(this.ckFilter_Click);
            // 
            // ckCase6
            // 
            this.ckCase6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckCase6.AutoSize = true;
            this.ckCase6.Location = new System.Drawing.Point(983, 149);
            this.ckCase6.Name = "ckCase6";
            this.ckCase6.Size = new System.Drawing.Size(133, 24);
            this.ckCase6.TabIndex = 44;
            this.ckCase6.TabStop = false;
            this.ckCase6.Text = "Case Sensitive";
            this.ckCase6.UseVisualStyleBackColor = true;
            this.ckCase6.Click += new System.EventHandler(this.ckCase5_Click);
            // 
            // bnEndsWith6
            // 
            this.bnEndsWith6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnEndsWith6.BackColor = System.Drawing.Color.Gainsboro;
            this.bnEndsWith6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnEndsWith6.Location = new System.Drawing.Point(867, 149);
            this.bnEndsWith6.Name = "bnEndsWith6";
            this.bnEndsWith6.Size = new System.Drawing.Size(100, 26);
            this.bnEndsWith6.TabIndex = 43;
            this.bnEndsWith6.TabStop = false;
            this.bnEndsWith6.Text = "Ends With";
            this.bnEndsWith6.UseVisualStyleBackColor = false;
            this.bnEndsWith6.Click += new System.EventHandler(this.bnEndsWith1_Click);
            // 
            // bnStartsWith6
            // 
            this.bnStartsWith6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnStartsWith6.BackColor = System.Drawing.Color.Gainsboro;
            this.bnStartsWith6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnStartsWith6.Location = new System.Drawing.Point(761, 149);
            this.bnStartsWith6.Name = "bnStartsWith6";
            this.bnStartsWith6.Size = new System.Drawing.Size(100, 26);
            this.bnStartsWith6.TabIndex = 42;
            this.bnStartsWith6.TabStop = false;
            this.bnStartsWith6.Text = "Starts With";
            this.bnStartsWith6.UseVisualStyleBackColor = false;
            this.bnStartsWith6.Click += new System.EventHandler(this.bnStartsWith1_Click);
            // 
            // bnContains6
            // 
            this.bnContains6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnContains6.BackColor = System.Drawing.Color.Gainsboro;
            this.bnContains6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnContains6.Location = new System.Drawing.Point(655, 149);
            this.bnContains6.Name = "bnContains6";
            this.bnContains6.Size = new System.Drawing.Size(100, 26);
            this.bnContains6.TabIndex = 41;
            this.bnContains6.TabStop = false;
            this.bnContains6.Text = "Contains";
            this.bnContains6.UseVisualStyleBackColor = false;
            this.bnContains6.Click += new System.EventHandler(this.bnContains1_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 149);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(153, 26);
            this.label7.TabIndex = 40;
            this.label7.Text = "Machine Model";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMachineModel
            // 
            this.tbMachineModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMachineModel.Location = new System.Drawing.Point(175, 149);
            this.tbMachineModel.Name = "tbMachineModel";
            this.tbMachineModel.Size = new System.Drawing.Size(474, 26);
            this.tbMachineModel.TabIndex = 11;
            this.tbMachineModel.Leave += new System.EventHandler(this.tbAssembly_Leave);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.columnsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1124, 24);
            this.menuStrip1.TabIndex = 45;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // columnsToolStripMenuItem
            // 
            this.columnsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assemblyToolStripMenuItem,
            this.machineToolStripMenuItem,
            this.machineModelToolStripMenuItem,
            this.holderToolStripMenuItem,
            this.holderModelToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.toolModelToolStripMenuItem,
            this.materialToolStripMenuItem,
            this.materialGroupToolStripMenuItem,
            this.filenameToolStripMenuItem});
            this.columnsToolStripMenuItem.Name = "columnsToolStripMenuItem";
            this.columnsToolStripMenuItem.Size = new System.Drawing.Size(114, 20);
            this.columnsToolStripMenuItem.Text = "&Columns Visibility";
            // 
            // assemblyToolStripMenuItem
            // 
            this.assemblyToolStripMenuItem.Checked = true;
            this.assemblyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.assemblyToolStripMenuItem.Name = "assemblyToolStripMenuItem";
            this.assemblyToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.assemblyToolStripMenuItem.Text = "&Assembly";
            this.assemblyToolStripMenuItem.Click += new System.EventHandler(this.assemblyToolStripMenuItem_Click);
            // 
            // machineToolStripMenuItem
            // 
            this.machineToolStripMenuItem.Checked = true;
            this.machineToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.machineToolStripMenuItem.Name = "machineToolStripMenuItem";
            this.machineToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.machineToolStripMenuItem.Text = "&Machine";
            this.machineToolStripMenuItem.Click += new System.EventHandler(this.assemblyToolStripMenuItem_Click);
            // 
            // machineModelToolStripMenuItem
            // 
            this.machineModelToolStripMenuItem.Checked = true;
            this.machineModelToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.machineModelToolStripMenuItem.Name = "machineModelToolStripMenuItem";
            this.machineModelToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.machineModelToolStripMenuItem.Text = "&Machine Model";
            this.machineModelToolStripMenuItem.Click += new System.EventHandler(this.assemblyToolStripMenuItem_Click);
            // 
            // holderToolStripMenuItem
            // 
            this.holderToolStripMenuItem.Checked = true;
            this.holderToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.holderToolStripMenuItem.Name = "holderToolStripMenuItem";
            this.holderToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.holderToolStripMenuItem.Text = "&Holder";
            this.holderToolStripMenuItem.Click += new System.EventHandler(this.assemblyToolStripMenuItem_Click);
            // 
            // holderModelToolStripMenuItem
            // 
            this.holderModelToolStripMenuItem.Checked = true;
            this.holderModelToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.holderModelToolStripMenuItem.Name = "holderModelToolStripMenuItem";
            this.holderModelToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.holderModelToolStripMenuItem.Text = "&Holder Model";
            this.holderModelToolStripMenuItem.Click += new System.EventHandler(this.assemblyToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.Checked = true;
            this.toolToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.toolToolStripMenuItem.Text = "&Tool";
            this.toolToolStripMenuItem.Click += new System.EventHandler(this.assemblyToolStripMenuItem_Click);
            // 
            // toolModelToolStripMenuItem
            // 
            this.toolModelToolStripMenuItem.Checked = true;
            this.toolModelToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolModelToolStripMenuItem.Name = "toolModelToolStripMenuItem";
            this.toolModelToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.toolModelToolStripMenuItem.Text = "&Tool Model";
            this.toolModelToolStripMenuItem.Click += new System.EventHandler(this.assemblyToolStripMenuItem_Click);
            // 
            // materialToolStripMenuItem
            // 
            this.materialToolStripMenuItem.Checked = true;
            this.materialToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.materialToolStripMenuItem.Name = "materialToolStripMenuItem";
            this.materialToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.materialToolStripMenuItem.Text = "&Material";
            this.materialToolStripMenuItem.Click += new System.EventHandler(this.assemblyToolStripMenuItem_Click);
            // 
            // materialGroupToolStripMenuItem
            // 
            this.materialGroupToolStripMenuItem.Checked = true;
            this.materialGroupToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.materialGroupToolStripMenuItem.Name = "materialGroupToolStripMenuItem";
            this.materialGroupToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.materialGroupToolStripMenuItem.Text = "&Material Group";
            this.materialGroupToolStripMenuItem.Click += new System.EventHandler(this.assemblyToolStripMenuItem_Click);
            // 
            // filenameToolStripMenuItem
            // 
            this.filenameToolStripMenuItem.Checked = true;
            this.filenameToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filenameToolStripMenuItem.Name = "filenameToolStripMenuItem";
            this.filenameToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.filenameToolStripMenuItem.Text = "&Filename";
            this.filenameToolStripMenuItem.Click += new System.EventHandler(this.assemblyToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // menuAbout
            // 
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.Size = new System.Drawing.Size(107, 22);
            this.menuAbout.Text = "&About";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // bnClear
            // 
            this.bnClear.BackColor = System.Drawing.Color.Gainsboro;
            this.bnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnClear.Location = new System.Drawing.Point(345, 307);
            this.bnClear.Name = "bnClear";
            this.bnClear.Size = new System.Drawing.Size(175, 26);
            this.bnClear.TabIndex = 46;
            this.bnClear.TabStop = false;
            this.bnClear.Text = "Clear Search Terms";
            this.bnClear.UseVisualStyleBackColor = false;
            this.bnClear.Click += new System.EventHandler(this.bnClear_Click);
            // 
            // bnClose
            // 
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.bnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnClose.Location = new System.Drawing.Point(477, 759);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(175, 34);
            this.bnClose.TabIndex = 47;
            this.bnClose.TabStop = false;
            this.bnClose.Text = "Close Program";
            this.bnClose.UseVisualStyleBackColor = false;
            this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
            // 
            // AssemblyViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1124, 796);
            this.Controls.Add(this.bnClose);
            this.Controls.Add(this.bnClear);
            this.Controls.Add(this.ckCase6);
            this.Controls.Add(this.bnEndsWith6);
            this.Controls.Add(this.bnStartsWith6);
            this.Controls.Add(this.bnContains6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbMachineModel);
            this.Controls.Add(this.ckFilter);
            this.Controls.Add(this.dgAssembly);
            this.Controls.Add(this.ckSubFolders);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbRecordCount);
            this.Controls.Add(this.ckCase5);
            this.Controls.Add(this.bnEndsWith5);
            this.Controls.Add(this.bnStartsWith5);
            this.Controls.Add(this.bnContains5);
            this.Controls.Add(this.ckCase4);
            this.Controls.Add(this.bnEndsWith4);
            this.Controls.Add(this.bnStartsWith4);
            this.Controls.Add(this.bnContains4);
            this.Controls.Add(this.ckCase3);
            this.Controls.Add(this.bnEndsWith3);
            this.Controls.Add(this.bnStartsWith3);
            this.Controls.Add(this.bnContains3);
            this.Controls.Add(this.ckCase2);
            this.Controls.Add(this.bnEndsWith2);
            this.Controls.Add(this.bnStartsWith2);
            this.Controls.Add(this.bnContains2);
            this.Controls.Add(this.ckCase1);
            this.Controls.Add(this.bnEndsWith1);
            this.Controls.Add(this.bnStartsWith1);
            this.Controls.Add(this.bnContains1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbMaterial);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbTool);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbHolder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbMachine);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbAssembly);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnBrowse);
            this.Controls.Add(this.tbDirectory);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AssemblyViewer";
            this.Text = "DCC Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AssemblyViewer_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgAssembly)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox tbDirectory;
        private System.Windows.Forms.Button bnBrowse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbAssembly;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbMachine;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbHolder;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbTool;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbMaterial;
        private System.Windows.Forms.Button bnContains1;
        private System.Windows.Forms.Button bnStartsWith1;
        private System.Windows.Forms.Button bnEndsWith1;
        private System.Windows.Forms.CheckBox ckCase1;
        private System.Windows.Forms.CheckBox ckCase2;
        private System.Windows.Forms.Button bnEndsWith2;
        private System.Windows.Forms.Button bnStartsWith2;
        private System.Windows.Forms.Button bnContains2;
        private System.Windows.Forms.CheckBox ckCase3;
        private System.Windows.Forms.Button bnEndsWith3;
        private System.Windows.Forms.Button bnStartsWith3;
        private System.Windows.Forms.Button bnContains3;
        private System.Windows.Forms.CheckBox ckCase4;
        private System.Windows.Forms.Button bnEndsWith4;
        private System.Windows.Forms.Button bnStartsWith4;
        private System.Windows.Forms.Button bnContains4;
        private System.Windows.Forms.CheckBox ckCase5;
        private System.Windows.Forms.Button bnEndsWith5;
        private System.Windows.Forms.Button bnStartsWith5;
        private System.Windows.Forms.Button bnContains5;
        private System.Windows.Forms.Label lbRecordCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox ckSubFolders;
        private System.Windows.Forms.DataGridView dgAssembly;
        private System.Windows.Forms.CheckBox ckFilter;
        private System.Windows.Forms.CheckBox ckCase6;
        private System.Windows.Forms.Button bnEndsWith6;
        private System.Windows.Forms.Button bnStartsWith6;
        private System.Windows.Forms.Button bnContains6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbMachineModel;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;
        private System.Windows.Forms.DataGridViewTextBoxColumn Assembly;
        private System.Windows.Forms.DataGridViewTextBoxColumn Machine;
        private System.Windows.Forms.DataGridViewTextBoxColumn MachineModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Holder;
        private System.Windows.Forms.DataGridViewTextBoxColumn HolderModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tool;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToolModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Material;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaterialGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn URL;
        private System.Windows.Forms.ToolStripMenuItem columnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assemblyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem machineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem machineModelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem holderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem holderModelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolModelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem materialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filenameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem materialGroupToolStripMenuItem;
        private System.Windows.Forms.Button bnClear;
        private System.Windows.Forms.Button bnClose;
    }
}
