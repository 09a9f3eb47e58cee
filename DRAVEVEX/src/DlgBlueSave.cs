/*
 * Lets the user pick a file name. When shown, it lists the files in Path by bare name, and
 * selecting one copies it into tbFile. OK closes with DialogResult.OK only if tbFile is non-empty,
 * and Cancel closes through its preset DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace IxmeLia
{
    public class DlgBlueSave : Form
    {
        private IContainer components;
        private Label label1;
        private Label lbError;
        public TextBox tbFile;
        private Button button1;
        private ListBox listBox1;
        public Button bnCancel;
        /// <summary>
        /// This is read when the form is shown, so set it before showing the dialog.
        /// </summary>
        public string Path;

        public DlgBlueSave()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // An empty name keeps the dialog open and reveals the red lbError instead.
            if (tbFile.Text.Length == 0)
            {
                lbError.Visible = true;
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void DlgBlueSave_Shown(object sender, EventArgs e)
        {
            int i, begin;
            string[] fnames;

            listBox1.Items.Clear();
            try
            {
                // Any exception, such as a missing directory or a null Path, is caught and leaves
                // the list empty.
                fnames = Directory.GetFiles(Path);
            }
            catch
            {
                fnames = null;
            }
            if (fnames == null) return;
            if (fnames.Length == 0) return;

            for (i = 0; i < fnames.Length; i++)
            {
                // Strips the directory part, so "C:\data\a.txt" gives "a.txt". Only a backslash is
                // treated as a separator.
                begin = fnames[i].LastIndexOf("\\");
                if (begin > 0)
                {
                    listBox1.Items.Add(fnames[i].Substring(begin + 1, fnames[i].Length - begin - 1));
                }
                else
                {
                    listBox1.Items.Add(fnames[i]);
                }
            }
        }

        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double-click on empty space leaves SelectedItem null; the resulting exception
                // is caught and nothing changes.
                tbFile.Text = listBox1.SelectedItem.ToString();
            }
            catch
            {
                return;
            }
            if (tbFile.MaxLength == 0) return;
            // Under the default title "Save File", a double-click only fills in the name, and the
            // user must still press OK.
            if (this.Text != "Open File") return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                tbFile.Text = listBox1.SelectedItem.ToString();
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            lbError = new Label();
            tbFile = new TextBox();
            button1 = new Button();
            listBox1 = new ListBox();
            bnCancel = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.Location = new Point(2, 372);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(141, 20);
            label1.TabIndex = 0;
            label1.Text = "Enter Filename:";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbError
            // 
            lbError.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lbError.BackColor = Color.Red;
            lbError.BorderStyle = BorderStyle.FixedSingle;
            lbError.ForeColor = Color.White;
            lbError.Location = new Point(24, 403);
            lbError.Margin = new Padding(4, 0, 4, 0);
            lbError.Name = "lbError";
            lbError.Size = new Size(708, 26);
            lbError.TabIndex = 1;
            lbError.Text = "Please enter a Filename, and then click OK!";
            lbError.TextAlign = ContentAlignment.MiddleCenter;
            lbError.Visible = false;
            // 
            // tbFile
            // 
            tbFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbFile.Location = new Point(150, 369);
            tbFile.Name = "tbFile";
            tbFile.Size = new Size(582, 26);
            tbFile.TabIndex = 2;
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button1.Location = new Point(266, 437);
            button1.Name = "button1";
            button1.Size = new Size(106, 32);
            button1.TabIndex = 3;
            button1.Text = "OK";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // listBox1
            // 
            listBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 20;
            listBox1.Location = new Point(20, 13);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(711, 344);
            listBox1.TabIndex = 4;
            listBox1.SelectedIndexChanged += new EventHandler(listBox1_SelectedIndexChanged);
            listBox1.DoubleClick += new EventHandler(listBox1_DoubleClick);
            // 
            // bnCancel
            // 
            bnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bnCancel.DialogResult = DialogResult.Cancel;
            bnCancel.Location = new Point(378, 437);
            bnCancel.Name = "bnCancel";
            bnCancel.Size = new Size(106, 32);
            bnCancel.TabIndex = 5;
            bnCancel.Text = "Cancel";
            bnCancel.UseVisualStyleBackColor = true;
            // 
            // DlgBlueSave
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(746, 476);
            ControlBox = false;
            Controls.Add(bnCancel);
            Controls.Add(listBox1);
            Controls.Add(button1);
            Controls.Add(tbFile);
            Controls.Add(lbError);
            Controls.Add(label1);
            Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Margin = new Padding(4, 5, 4, 5);
            Name = "DlgBlueSave";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Save File";
            TopMost = true;
            Shown += new EventHandler(DlgBlueSave_Shown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
