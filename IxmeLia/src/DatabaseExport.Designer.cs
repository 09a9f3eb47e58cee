namespace IxmeLia
{
    partial class DatabaseExport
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
            this.rbText = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbXML = new System.Windows.Forms.RadioButton();
            this.tbSample = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bnAll = new System.Windows.Forms.Button();
            this.bnCommon = new System.Windows.Forms.Button();
            this.bnExport = new System.Windows.Forms.Button();
            this.gbDelimiter = new System.Windows.Forms.GroupBox();
            this.rbSemicolon = new System.Windows.Forms.RadioButton();
            this.rbComma = new System.Windows.Forms.RadioButton();
            this.rbTab = new System.Windows.Forms.RadioButton();
            this.rbBar = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lbFields = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbDelimiter.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.Checked = true;
            this.rbText.Location = new System.Drawing.Point(27, 27);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(57, 24);
            this.rbText.TabIndex = 0;
            this.rbText.TabStop = true;
            this.rbText.Text = "Text";
            this.rbText.UseVisualStyleBackColor = true;
            this.rbText.Click += new System.EventHandler(this.rbText_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbXML);
            this.groupBox1.Controls.Add(this.rbText);
            this.groupBox1.Location = new System.Drawing.Point(352, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 101);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File Format";
            // 
            // rbXML
            // 
            this.rbXML.AutoSize = true;
            this.rbXML.Location = new System.Drawing.Point(27, 57);
            this.rbXML.Name = "rbXML";
            this.rbXML.Size = new System.Drawing.Size(60, 24);
            this.rbXML.TabIndex = 1;
            this.rbXML.Text = "XML";
            this.rbXML.UseVisualStyleBackColor = true;
            this.rbXML.Click += new System.EventHandler(this.rbText_Click);
            // 
            // tbSample
            // 
            this.tbSample.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSample.BackColor = System.Drawing.Color.White;
            this.tbSample.Location = new System.Drawing.Point(352, 151);
            this.tbSample.Multiline = true;
            this.tbSample.Name = "tbSample";
            this.tbSample.ReadOnly = true;
            this.tbSample.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbSample.Size = new System.Drawing.Size(597, 364);
            this.tbSample.TabIndex = 2;
            this.tbSample.WordWrap = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bnAll);
            this.groupBox2.Controls.Add(this.bnCommon);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(214, 101);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Export Data";
            // 
            // bnAll
            // 
            this.bnAll.Location = new System.Drawing.Point(21, 60);
            this.bnAll.Name = "bnAll";
            this.bnAll.Size = new System.Drawing.Size(172, 32);
            this.bnAll.TabIndex = 1;
            this.bnAll.Text = "All Data Fields";
            this.bnAll.UseVisualStyleBackColor = true;
            this.bnAll.Click += new System.EventHandler(this.bnAll_Click);
            // 
            // bnCommon
            // 
            this.bnCommon.Location = new System.Drawing.Point(21, 23);
            this.bnCommon.Name = "bnCommon";
            this.bnCommon.Size = new System.Drawing.Size(172, 32);
            this.bnCommon.TabIndex = 0;
            this.bnCommon.Text = "Common Data Fields";
            this.bnCommon.UseVisualStyleBackColor = true;
            this.bnCommon.Click += new System.EventHandler(this.bnCommon_Click);
            // 
            // bnExport
            // 
            this.bnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnExport.Location = new System.Drawing.Point(15, 521);
            this.bnExport.Name = "bnExport";
            this.bnExport.Size = new System.Drawing.Size(110, 27);
            this.bnExport.TabIndex = 3;
            this.bnExport.Text = "Export";
            this.bnExport.UseVisualStyleBackColor = true;
            this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
            // 
            // gbDelimiter
            // 
            this.gbDelimiter.Controls.Add(this.rbSemicolon);
            this.gbDelimiter.Controls.Add(this.rbComma);
            this.gbDelimiter.Controls.Add(this.rbTab);
            this.gbDelimiter.Controls.Add(this.rbBar);
            this.gbDelimiter.Location = new System.Drawing.Point(558, 12);
            this.gbDelimiter.Name = "gbDelimiter";
            this.gbDelimiter.Size = new System.Drawing.Size(288, 101);
            this.gbDelimiter.TabIndex = 2;
            this.gbDelimiter.TabStop = false;
            this.gbDelimiter.Text = "Delimiter";
            // 
            // rbSemicolon
            // 
            this.rbSemicolon.AutoSize = true;
            this.rbSemicolon.Location = new System.Drawing.Point(158, 57);
            this.rbSemicolon.Name = "rbSemicolon";
            this.rbSemicolon.Size = new System.Drawing.Size(101, 24);
            this.rbSemicolon.TabIndex = 3;
            this.rbSemicolon.Text = "Semicolon";
            this.rbSemicolon.UseVisualStyleBackColor = true;
            this.rbSemicolon.Click += new System.EventHandler(this.rbText_Click);
            // 
            // rbComma
            // 
            this.rbComma.AutoSize = true;
            this.rbComma.Location = new System.Drawing.Point(158, 27);
            this.rbComma.Name = "rbComma";
            this.rbComma.Size = new System.Drawing.Size(82, 24);
            this.rbComma.TabIndex = 2;
            this.rbComma.Text = "Comma";
            this.rbComma.UseVisualStyleBackColor = true;
            this.rbComma.Click += new System.EventHandler(this.rbText_Click);
            // 
            // rbTab
            // 
            this.rbTab.AutoSize = true;
            this.rbTab.Location = new System.Drawing.Point(27, 57);
            this.rbTab.Name = "rbTab";
            this.rbTab.Size = new System.Drawing.Size(54, 24);
            this.rbTab.TabIndex = 1;
            this.rbTab.Text = "Tab";
            this.rbTab.UseVisualStyleBackColor = true;
            this.rbTab.Click += new System.EventHandler(this.rbText_Click);
            // 
            // rbBar
            // 
            this.rbBar.AutoSize = true;
            this.rbBar.Checked = true;
            this.rbBar.Location = new System.Drawing.Point(27, 27);
            this.rbBar.Name = "rbBar";
            this.rbBar.Size = new System.Drawing.Size(109, 24);
            this.rbBar.TabIndex = 0;
            this.rbBar.TabStop = true;
            this.rbBar.Text = "Vertical Bar";
            this.rbBar.UseVisualStyleBackColor = true;
            this.rbBar.Click += new System.EventHandler(this.rbText_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Data Fields to Export";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(353, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(232, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "Sample Ouput (First 10 Entries)";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(139, 521);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 27);
            this.button1.TabIndex = 7;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // lbFields
            // 
            this.lbFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbFields.FormattingEnabled = true;
            this.lbFields.ItemHeight = 20;
            this.lbFields.Location = new System.Drawing.Point(15, 151);
            this.lbFields.Name = "lbFields";
            this.lbFields.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbFields.Size = new System.Drawing.Size(331, 364);
            this.lbFields.TabIndex = 8;
            this.lbFields.Click += new System.EventHandler(this.lbFields_Click);
            // 
            // DatabaseExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(961, 557);
            this.Controls.Add(this.lbFields);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbDelimiter);
            this.Controls.Add(this.bnExport);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tbSample);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseExport";
            this.Text = "Export Database";
            this.Shown += new System.EventHandler(this.DatabaseExport_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.gbDelimiter.ResumeLayout(false);
            this.gbDelimiter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbText;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbXML;
        private System.Windows.Forms.TextBox tbSample;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bnExport;
        private System.Windows.Forms.GroupBox gbDelimiter;
        private System.Windows.Forms.RadioButton rbSemicolon;
        private System.Windows.Forms.RadioButton rbComma;
        private System.Windows.Forms.RadioButton rbTab;
        private System.Windows.Forms.RadioButton rbBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListBox lbFields;
        private System.Windows.Forms.Button bnAll;
        private System.Windows.Forms.Button bnCommon;
    }
}
