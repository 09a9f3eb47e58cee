/*
 * Edits the comparison settings for up to 20 measurement slots, which are held in the shared
 * DravevexParams object P. The caller sets P, MetricUnits, DataDirectory and CurrentFilename
 * before showing the form. On Load, the designer's numbered controls are gathered into index
 * arrays, and WriteToControls fills them from P. Every checkbox click and every text box exit runs
 * ReadFromControls and then WriteToControls, so P holds the state and the controls are redrawn
 * from it. Slot 0 is the current file and has only X, Y and speed fields. Lengths are stored in
 * millimetres and shown in inches unless MetricUnits is 1.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace IxmeLia
{
    public partial class DlgCompare : Form
    {
        /// <summary>
        /// Edited in place, not copied. It must be set before Load, and its Compare arrays need at
        /// least 20 entries because every loop runs over indexes 0 to 19.
        /// </summary>
        public DravevexParams P;
        /// <summary>
        /// 1 means millimetres; any other value shows and reads inches.
        /// </summary>
        public int MetricUnits;
        public string DataDirectory;
        public string CurrentFilename;
        /// <summary>
        /// Folder of the last file picked in the browse dialog; it starts empty.
        /// </summary>
        public string RecentDir;

        /// <summary>
        /// Element i is slot i+1, so ck2 sits at index 1. ck[0] and tbFilename[0] stay null because
        /// slot 1 has no checkbox or filename box, and each loop skips index 0 for them.
        /// </summary>
        public CheckBox[] ck;
        public TextBox[] tbFilename;
        public TextBox[] tbX;
        public TextBox[] tbY;
        public TextBox[] tbSpeedMin;
        public TextBox[] tbSpeedMax;

        public DlgCompare()
        {
            RecentDir = "";
            InitializeComponent();
        }

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            // "bnBrowse" is 8 characters, so "bnBrowse7" gives 7 - 1 = 6, the same index as ck[6]
            // and tbFilename[6]. Renaming a button breaks this mapping.
            int index = Convert.ToInt32(((Button)sender).Name.Substring(8)) - 1;

            // Open comparison file by browsing
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Choose a DRAVEVEX Measurement";
            dlg.FileName = P.CompareFile[index];
            dlg.Filter = "DRAVEVEX Files (*.dravevex)|*.dravevex";
            // An empty RecentDir fails the length test, so the first browse starts in
            // DataDirectory.
            if (RecentDir.Length > 1)
            {
                dlg.InitialDirectory = RecentDir;
            }
            else
            {
                dlg.InitialDirectory = DataDirectory;
            }
            // If the slot already holds a path, its folder takes precedence. If the call throws,
            // the folder chosen above stays.
            try
            {
                dlg.InitialDirectory = Path.GetDirectoryName(dlg.FileName);
            }
            catch { }
            
            // Cancel changes nothing in P, but the controls are still redrawn below.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FileInfo finfo = new FileInfo(dlg.FileName);
                // The full path is stored first so that it survives if the shortening below
                // throws.
                P.CompareFile[index] = finfo.FullName;

                // A file in the current file's folder is stored as a bare name. A file in a
                // subfolder has that folder replaced by ".", e.g. C:\Data\sub\a.dravevex becomes
                // .\sub\a.dravevex. Any other file keeps its full path. When CurrentFilename is null,
                // the full path is kept.
                try
                {
                    // Plain string equality is case-sensitive, so a folder spelled in a different
                    // case keeps the full path.
                    if (finfo.DirectoryName == Path.GetDirectoryName(CurrentFilename))
                    {
                        P.CompareFile[index] = finfo.Name;
                    }
                    else if (finfo.DirectoryName.StartsWith(Path.GetDirectoryName(CurrentFilename) + Path.DirectorySeparatorChar))
                    {
                        // The separator added in the test keeps a sibling folder such as C:\Data2
                        // from matching C:\Data. The substring keeps the leading separator, giving
                        // "." + "\sub\a.dravevex".
                        P.CompareFile[index] = "." + finfo.FullName.Substring(Path.GetDirectoryName(CurrentFilename).Length);
                    }
                }
                catch {}

                // The next browse from an empty slot then opens in this folder.
                RecentDir = Path.GetDirectoryName(dlg.FileName);
            }
            WriteToControls();
            
        }

        /// <summary>
        /// The arrays built here are used by WriteToControls and every handler, so none of them can
        /// run before Load.
        /// </summary>
        private void DlgCompare_Load(object sender, EventArgs e)
        {
            // Collect pointers to controls so we can index them
            ck = new CheckBox[20];
            ck[1] = ck2;
            ck[2] = ck3;
            ck[3] = ck4;
            ck[4] = ck5;
            ck[5] = ck6;
            ck[6] = ck7;
            ck[7] = ck8;
            ck[8] = ck9;
            ck[9] = ck10;
            ck[10] = ck11;
            ck[11] = ck12;
            ck[12] = ck13;
            ck[13] = ck14;
            ck[14] = ck15;
            ck[15] = ck16;
            ck[16] = ck17;
            ck[17] = ck18;
            ck[18] = ck19;
            ck[19] = ck20;

            tbFilename = new TextBox[20];
            tbFilename[1] = tbFile2;
            tbFilename[2] = tbFile3;
            tbFilename[3] = tbFile4;
            tbFilename[4] = tbFile5;
            tbFilename[5] = tbFile6;
            tbFilename[6] = tbFile7;
            tbFilename[7] = tbFile8;
            tbFilename[8] = tbFile9;
            tbFilename[9] = tbFile10;
            tbFilename[10] = tbFile11;
            tbFilename[11] = tbFile12;
            tbFilename[12] = tbFile13;
            tbFilename[13] = tbFile14;
            tbFilename[14] = tbFile15;
            tbFilename[15] = tbFile16;
            tbFilename[16] = tbFile17;
            tbFilename[17] = tbFile18;
            tbFilename[18] = tbFile19;
            tbFilename[19] = tbFile20;

            tbX = new TextBox[20];
            tbX[0] = tbX1;
            tbX[1] = tbX2;
            tbX[2] = tbX3;
            tbX[3] = tbX4;
            tbX[4] = tbX5;
            tbX[5] = tbX6;
            tbX[6] = tbX7;
            tbX[7] = tbX8;
            tbX[8] = tbX9;
            tbX[9] = tbX10;
            tbX[10] = tbX11;
            tbX[11] = tbX12;
            tbX[12] = tbX13;
            tbX[13] = tbX14;
            tbX[14] = tbX15;
            tbX[15] = tbX16;
            tbX[16] = tbX17;
            tbX[17] = tbX18;
            tbX[18] = tbX19;
            tbX[19] = tbX20;

            tbY= new TextBox[20];
            tbY[0] = tbY1;
            tbY[1] = tbY2;
            tbY[2] = tbY3;
            tbY[3] = tbY4;
            tbY[4] = tbY5;
            tbY[5] = tbY6;
            tbY[6] = tbY7;
            tbY[7] = tbY8;
            tbY[8] = tbY9;
            tbY[9] = tbY10;
            tbY[10] = tbY11;
            tbY[11] = tbY12;
            tbY[12] = tbY13;
            tbY[13] = tbY14;
            tbY[14] = tbY15;
            tbY[15] = tbY16;
            tbY[16] = tbY17;
            tbY[17] = tbY18;
            tbY[18] = tbY19;
            tbY[19] = tbY20;

            tbSpeedMin = new TextBox[20];
            tbSpeedMin[0] = tbMin1;
            tbSpeedMin[1] = tbMin2;
            tbSpeedMin[2] = tbMin3;
            tbSpeedMin[3] = tbMin4;
            tbSpeedMin[4] = tbMin5;
            tbSpeedMin[5] = tbMin6;
            tbSpeedMin[6] = tbMin7;
            tbSpeedMin[7] = tbMin8;
            tbSpeedMin[8] = tbMin9;
            tbSpeedMin[9] = tbMin10;
            tbSpeedMin[10] = tbMin11;
            tbSpeedMin[11] = tbMin12;
            tbSpeedMin[12] = tbMin13;
            tbSpeedMin[13] = tbMin14;
            tbSpeedMin[14] = tbMin15;
            tbSpeedMin[15] = tbMin16;
            tbSpeedMin[16] = tbMin17;
            tbSpeedMin[17] = tbMin18;
            tbSpeedMin[18] = tbMin19;
            tbSpeedMin[19] = tbMin20;

            tbSpeedMax = new TextBox[20];
            tbSpeedMax[0] = tbMax1;
            tbSpeedMax[1] = tbMax2;
            tbSpeedMax[2] = tbMax3;
            tbSpeedMax[3] = tbMax4;
            tbSpeedMax[4] = tbMax5;
            tbSpeedMax[5] = tbMax6;
            tbSpeedMax[6] = tbMax7;
            tbSpeedMax[7] = tbMax8;
            tbSpeedMax[8] = tbMax9;
            tbSpeedMax[9] = tbMax10;
            tbSpeedMax[10] = tbMax11;
            tbSpeedMax[11] = tbMax12;
            tbSpeedMax[12] = tbMax13;
            tbSpeedMax[13] = tbMax14;
            tbSpeedMax[14] = tbMax15;
            tbSpeedMax[15] = tbMax16;
            tbSpeedMax[16] = tbMax17;
            tbSpeedMax[17] = tbMax18;
            tbSpeedMax[18] = tbMax19;
            tbSpeedMax[19] = tbMax20;


            // Only the headers change here; the numeric conversion happens in WriteToControls and
            // ReadFromControls.
            if (MetricUnits == 1)
            {
                labelX.Text = "X-Distance from Tip (mm)";
                labelY.Text = "Y-Height (mm)";
            }
            else
            {
                labelX.Text = "X-Distance from Tip (in)";
                labelY.Text = "Y-Height (in)";
            }

            WriteToControls();
        }

        /// <summary>
        /// Renders every slot of P into its controls, overwriting whatever text they held.
        /// </summary>
        private void WriteToControls()
        {
            if (CurrentFilename == null || CurrentFilename == "")
            {
                lbCurrentFile.Text = "Current File: Not Saved";
            }
            else
            {
                lbCurrentFile.Text = "Current File: " + CurrentFilename;
            }
            // CompareNormalPoint must lie between 0 and 19 to match the 20 combo items.
            cbNormal.SelectedIndex = P.CompareNormalPoint;

            for (int i = 0; i < 20; i++)
            {
                // Slot 0 has no checkbox or filename box.
                if (i > 0)
                {
                    // Enable Checkbox and Filename, Skip File 1
                    if (P.CompareEnable[i] == 1)
                    {
                        ck[i].Checked = true;
                    }
                    else
                    {
                        ck[i].Checked = false;
                    }
                    tbFilename[i].Text = P.CompareFile[i];
                }

                // X and Y distance
                if (MetricUnits == 1)
                {
                    // Millimetres show 3 decimals. Inches are divided by 25.4 and show 4 decimals,
                    // so 12.7 mm shows as 0.5000.
                    tbX[i].Text = String.Format("{0:F3}", P.CompareXDist[i]);
                    tbY[i].Text = String.Format("{0:F3}", P.CompareYDist[i]);
                }
                else
                {
                    tbX[i].Text = String.Format("{0:F4}", P.CompareXDist[i] * (1.0 / 25.4));
                    tbY[i].Text = String.Format("{0:F4}", P.CompareYDist[i] * (1.0 / 25.4));
                }

                // Speeds
                tbSpeedMin[i].Text = P.CompareMinSpeed[i].ToString();
                // Speeds are shown as whole numbers.
                tbSpeedMax[i].Text = P.CompareMaxSpeed[i].ToString();
            }

            
        }

        /// <summary>
        /// Public, so the caller can pull in the final edits. When text fails to parse, the
        /// previous value in P is kept, and the next WriteToControls puts that value back in the
        /// box.
        /// </summary>
        public void ReadFromControls()
        {
            for (int i = 0; i < 20; i++)
            {
                if (i > 0)
                {
                    // Enable Checkbox and Filename, Skip File 1
                    if (ck[i].Checked == true)
                    {
                        P.CompareEnable[i] = 1;
                    }
                    else
                    {
                        P.CompareEnable[i] = 0;
                    }
                    // The text is stored verbatim, with no relative-path shortening.
                    P.CompareFile[i] = tbFilename[i].Text;
                }

                try
                {
                    P.CompareXDist[i] = Convert.ToDouble(tbX[i].Text);
                    if (MetricUnits == 1)
                    {
                        P.CompareXDist[i] = P.CompareXDist[i];
                    }
                    else
                    {
                        // Inches are converted back to millimetres. The 4-decimal text can shift a
                        // value on round trip: 10 mm shows as 0.3937, which reads back as 9.99998
                        // mm.
                        P.CompareXDist[i] = P.CompareXDist[i] * 25.4;
                    }
                }
                catch { }
                try
                {
                    P.CompareYDist[i] = Convert.ToDouble(tbY[i].Text);
                    if (MetricUnits == 1)
                    {
                        P.CompareYDist[i] = P.CompareYDist[i];
                    }
                    else
                    {
                        P.CompareYDist[i] = P.CompareYDist[i] * 25.4;
                    }
                }
                catch { }
                try
                {
                    // The text is parsed as a double and then truncated, so "1500.9" is stored as
                    // 1500.
                    P.CompareMinSpeed[i] = (int)Convert.ToDouble(tbSpeedMin[i].Text);
                }
                catch { }
                try
                {
                    P.CompareMaxSpeed[i] = (int)Convert.ToDouble(tbSpeedMax[i].Text);
                }
                catch { }
            }
        }

        /// <summary>
        /// Shared by every text box. Leaving any box commits all fields and reformats them.
        /// </summary>
        private void tb_Leave(object sender, EventArgs e)
        {
            ReadFromControls();
            WriteToControls();
        }

        /// <summary>
        /// Runs after the click has toggled Checked, so ReadFromControls sees the new state.
        /// </summary>
        private void ck_Clicked(object sender, EventArgs e)
        {
            ReadFromControls();
            WriteToControls();
        }

        private void bnCheckAll_Click(object sender, EventArgs e)
        {
            // Enables each slot from 2 to 20 that has a non-empty filename and disables the rest.
            // CompareFile entries must not be null, because Length is read directly.
            for (int i = 1; i < 20; i++)
            {
                if (P.CompareFile[i].Length >= 1)
                {
                    P.CompareEnable[i] = 1;
                }
                else
                {
                    P.CompareEnable[i] = 0;
                }
            }
            WriteToControls();
        }

        private void bnUnCheckAll_Click(object sender, EventArgs e)
        {
            // Slot 0 has no enable flag to clear.
            for (int i = 1; i < 20; i++)
            {
                P.CompareEnable[i] = 0;
            }
            WriteToControls();
        }

        private void bnClearFilenames_Click(object sender, EventArgs e)
        {
            // Only the names are cleared; enable flags and X, Y and speed values stay as they
            // were.
            for (int i = 1; i < 20; i++)
            {
                P.CompareFile[i] = "";
            }
            WriteToControls();
        }

        private void cbNormal_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Writes P directly without a read and redraw. Setting SelectedIndex in
            // WriteToControls does not raise SelectionChangeCommitted, so the two never call each
            // other in a loop.
            P.CompareNormalPoint = cbNormal.SelectedIndex;
        }            
    }
}
