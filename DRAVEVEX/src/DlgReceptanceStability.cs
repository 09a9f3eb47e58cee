/*
 * Edits the receptance page's settings. Initialize sets the stickout unit, the receptance group's
 * visibility and the holder caption, then hands over to the base page. Set copies Tool.Stickout
 * and the SP receptance fields into the controls, and Get reads them back. Prefs must be assigned
 * before Initialize runs. Stickout is kept in one base unit and is scaled only for display.
 */
using System;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// Dynamics page of the 2-point (receptance) measurements: besides the common settings it
    /// edits the tool stickout and, when LicenseSBIR is 1, the receptance coupling models and the
    /// connection of the holder (SP.Receptance*). Holder and Adapters are shown only.
    /// </summary>
    public partial class DlgReceptanceStability : DlgStabilityPage
    {
        public DravevexPreferenceParams Prefs;
        public int LicenseSBIR = 0;
        public ToolParams Tool = new ToolParams();
        public HolderParams Holder = new HolderParams();
        public HolderParams[] Adapters;

        public DlgReceptanceStability()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            MetricUnits = Prefs.MetricUnits;
            // Index 0 is chosen when MetricUnits is 0 and index 1 otherwise. Set shows index 1 as
            // Stickout × 1000 and index 0 as Stickout × 39.37.
            cbUnitsStickout.SelectedIndex = (MetricUnits == 0) ? 0 : 1;
            grpReceptance.Visible = (LicenseSBIR == 1);
            string s = "Holder: " + Holder.Name;
            if (Adapters != null)
            {
                foreach (HolderParams A in Adapters)
                {
                    // Adapters that are null or have no name are skipped. For example, holder H
                    // with adapters {A, null, an unnamed one} gives "Holder: H + A".
                    if (A != null && A.Name != null && A.Name.Length > 0)
                    {
                        s += " + " + A.Name;
                    }
                }
            }
            lbHolder.Text = s;
            base.Initialize();
        }

        public override void Set()
        {
            base.Set();
            // Example: a Stickout of 0.05 shows as 50.000 with index 1 and as 1.9685 with index 0
            // (0.05 × 39.3701).
            if (cbUnitsStickout.SelectedIndex == 1) { tbStickout.Text = string.Format("{0:F3}", Tool.Stickout * 1000.0); }
            else { tbStickout.Text = string.Format("{0:F4}", Tool.Stickout * 39.37007874015748); }
            tbToolModel.Text = SP.ReceptanceTool;
            tbArtifact.Text = SP.ReceptanceArtifact;
            ckFitArtifact.Checked = (SP.ReceptanceFitArtifact == 1);
            // Only the first element of ReceptanceKTF and of ReceptanceCTF is shown and edited on
            // this page.
            tbKTF0.Text = SP.ReceptanceKTF[0].ToString("G6");
            tbCTF0.Text = SP.ReceptanceCTF[0].ToString("G6");
        }

        public override void Get()
        {
            base.Get();
            // The factors 0.0254 and 0.001 are the inverses of the display factors in Set. A value
            // read back therefore lands in the same base unit Stickout is stored in.
            UserInput.TextBox(ref Tool.Stickout, tbStickout, 10.0, 0.0, cbUnitsStickout, 0.0254, 0.001);
            SP.ReceptanceTool = tbToolModel.Text;
            SP.ReceptanceArtifact = tbArtifact.Text;
            SP.ReceptanceFitArtifact = ckFitArtifact.Checked ? 1 : 0;
            UserInput.TextBox(ref SP.ReceptanceKTF[0], tbKTF0, 1.0e50, 0.0);
            UserInput.TextBox(ref SP.ReceptanceCTF[0], tbCTF0, 1.0e50, 0.0);
        }

        /// <summary>
        /// Set redraws every field from the stored values. A unit change therefore redisplays
        /// Stickout in the new unit and replaces any text typed since the last Get.
        /// </summary>
        private void cb_SelectionChangeCommitted(object sender, EventArgs e) { Set(); }

        /// <summary>
        /// Both model buttons share this handler, and sender picks the title and the target box.
        /// Cancelling leaves the box unchanged, and SP receives the path only when Get runs.
        /// </summary>
        private void bnModel_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = (sender == bnArtifact) ? "Artifact Model" : "Tool Model";
            fd.Filter = "Model files (*.xml)|*.xml|All files (*.*)|*.*";
            fd.InitialDirectory = Prefs.ArtifactDirectory;
            fd.RestoreDirectory = true;
            if (fd.ShowDialog() != DialogResult.OK) { return; }
            if (sender == bnArtifact) { tbArtifact.Text = fd.FileName; }
            else { tbToolModel.Text = fd.FileName; }
        }
    }
}
