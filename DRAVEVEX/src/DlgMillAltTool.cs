using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// The Alt. Tool page of the data collector: the tool that could replace the one measured
    /// (DravevexP.AltTool*). DlgDravevexSetup reads it back through ValidateInput.
    /// </summary>
    public partial class DlgMillAltTool : UserControl
    {
        /// <summary>
        /// Any nonzero value turns on the required-field checks in ValidateInput.
        /// </summary>
        public int DC = 0;
        public DravevexParams DravevexP = new DravevexParams();

        public DlgMillAltTool()
        {
            InitializeComponent();
        }

        private void DlgMillAltTool_Load(object sender, EventArgs e)
        {
            Set();
        }

        public void Set()
        {
            tbAltToolMake.Text = DravevexP.AltToolMake;
            tbAltToolCat.Text = DravevexP.AltToolCat;
            tbAltToolCat2.Text = DravevexP.AltToolCat2;
            tbAltToolInsertNo.Text = DravevexP.AltToolInsertNo;
            tbAltToolGrade.Text = DravevexP.AltToolGrade;
        }

        public void Get()
        {
            DravevexP.AltToolMake = tbAltToolMake.Text;
            DravevexP.AltToolCat = tbAltToolCat.Text;
            DravevexP.AltToolCat2 = tbAltToolCat2.Text;
            DravevexP.AltToolInsertNo = tbAltToolInsertNo.Text;
            DravevexP.AltToolGrade = tbAltToolGrade.Text;
        }

        /// <summary>
        /// Stores the fields; for a data collector the manufacturer and the catalog number are
        /// required. Returns nonzero when the user chooses to go back and fill them in.
        /// </summary>
        public int ValidateInput()
        {
            int iStatus = 0;

            Get();
            if (DC == 0) { return (0); }

            if (DravevexP.AltToolMake.Length > 0) { tbAltToolMake.BackColor = Color.White; }
            else { iStatus = -1; tbAltToolMake.BackColor = Color.Pink; }

            if (DravevexP.AltToolCat.Length > 0) { tbAltToolCat.BackColor = Color.White; }
            else { iStatus = -1; tbAltToolCat.BackColor = Color.Pink; }

            if (iStatus != 0)
            {
                if (MessageBox.Show("Some of the required fields on this form (highlighted in pink) have not been completed.  "
                     + "Do you want to go back and fill in the missing fields?", "Incomplete Form", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    iStatus = 0;
                }
            }
            return (iStatus);
        }
    }
}
