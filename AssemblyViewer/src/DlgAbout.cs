/*
 * A fixed-size modal box showing a title, a version line and a one-sentence description, closed by
 * one OK button that answers both Enter and Esc.
 */
namespace AssemblyViewer
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Help > About: the program's name, version and what it does.
    /// </summary>
    public class DlgAbout : Form
    {
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.Button bnOK;

        public DlgAbout()
        {
            InitializeComponent();
            // Filled in after InitializeComponent creates the label, from the version number
            // stamped on this assembly.
            lbVersion.Text = "Version " + typeof(DlgAbout).Assembly.GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbDescription = new System.Windows.Forms.Label();
            this.bnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lbTitle.Location = new System.Drawing.Point(16, 16);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(360, 28);
            this.lbTitle.Text = "DCC Viewer";
            // 
            // lbVersion
            // 
            this.lbVersion.Location = new System.Drawing.Point(16, 48);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(360, 20);
            // 
            // lbDescription
            // 
            this.lbDescription.Location = new System.Drawing.Point(16, 76);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(360, 40);
            this.lbDescription.Text = "Lists, filters and opens the Dynamic Cutting Calculator (DCC) pages that DRAVEVEX exports.";
            // 
            // bnOK
            // 
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(296, 124);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(80, 26);
            this.bnOK.TabIndex = 0;
            this.bnOK.Text = "OK";
            // 
            // DlgAbout
            // 
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnOK;
            this.ClientSize = new System.Drawing.Size(392, 162);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.bnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About DCC Viewer";
            this.ResumeLayout(false);
        }
    }
}
