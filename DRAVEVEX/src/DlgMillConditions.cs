/*
 * A user control that edits one milling condition held in DravevexP, which stores lengths in
 * meters and speed in rpm, and shows those values in units the user picks. Set converts the stored
 * values into display text, and Get parses the text back into DravevexP. Each Leave handler runs
 * Get then Set, so a field is re-formatted right after it is edited. A unit change runs only Set.
 * ValidateInput runs Get and then highlights empty required fields. Tool and Cut must be assigned
 * before the control loads, because Set reads the tool's diameter and flute count.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace IxmeLia
{
    public partial class DlgMillConditions : UserControl
    {
        /// <summary>
        /// When zero, ValidateInput still parses the fields but skips every check and returns 0.
        /// </summary>
        public int DC = 0;
        /// <summary>
        /// Zero starts the length and feed boxes in inch units; any other value starts them in
        /// millimeters.
        /// </summary>
        public int MetricUnits = 0;

        public DravevexParams DravevexP = new DravevexParams();
        /// <summary>
        /// Tool and Cut are never created here; Set, Get and the cut-parameter buttons dereference
        /// them.
        /// </summary>
        public ToolParams Tool;
        public CutParams Cut;

        public DlgMillConditions()
        {
            InitializeComponent();
        }

        private void DlgMillConditions_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so
            // Initialize ends with an explicit Set.
            Initialize();
        }

        private void Initialize()
        {
            cbUnitsSpeed.SelectedIndex = 0;
            if (MetricUnits == 0)
            {
                cbUnitsDOC.SelectedIndex = 0; cbUnitsWidth.SelectedIndex = 0; cbUnitsPlungeStepover.SelectedIndex = 0;
                // Index 1 is IPT, so inch mode starts feed as per tooth.
                cbUnitsFeedPerTooth.SelectedIndex = 1;
            }
            else
            {
                cbUnitsDOC.SelectedIndex = 1; cbUnitsWidth.SelectedIndex = 1; cbUnitsPlungeStepover.SelectedIndex = 1;
                // Index 4 is mm/tooth, the metric per-tooth choice.
                cbUnitsFeedPerTooth.SelectedIndex = 4;
            }
            Set();
        }
        //*******************************************************************************************

        public void Set()
        {
            // Types 1 and 2 hide the DOC and stepover rows; type 6 shows the stepover row in the
            // DOC row's place; every other value shows the DOC row.
            int MachineType = DravevexP.MachineType;
            //----------------------------------------------------------------------------
            if (MachineType == 1)
            {
                lbDOC.Visible = tbDOC.Visible = cbUnitsDOC.Visible = false;
                lbPlungeStepover.Visible = tbPlungeStepover.Visible = cbUnitsPlungeStepover.Visible = false;
                lbWOC.Text = "Tool Radial DOC (AE)"; 
            }
            else if (MachineType == 2)
            {
                lbDOC.Visible = tbDOC.Visible = cbUnitsDOC.Visible = false;
                lbPlungeStepover.Visible = tbPlungeStepover.Visible = cbUnitsPlungeStepover.Visible = false;
                lbWOC.Text = "Tool Radial DOC (AE)"; 
            }
            else if (MachineType == 6)
            {
                lbDOC.Visible = tbDOC.Visible = cbUnitsDOC.Visible = false;
                lbPlungeStepover.Visible = tbPlungeStepover.Visible = cbUnitsPlungeStepover.Visible = true;
                // The stepover row is moved onto the hidden DOC row's position so the form has no
                // gap.
                lbPlungeStepover.Location = lbDOC.Location; tbPlungeStepover.Location = tbDOC.Location;
                cbUnitsPlungeStepover.Location = cbUnitsDOC.Location;
                lbWOC.Text = "Tool Radial DOC"; 
            }
            else
            {
                lbDOC.Visible = tbDOC.Visible = cbUnitsDOC.Visible = true;
                lbPlungeStepover.Visible = tbPlungeStepover.Visible = cbUnitsPlungeStepover.Visible = false;
                lbWOC.Text = "Radial Depth of Cut (Ae)"; 
            }
            //----------------------------------------------------------------------------
            switch (cbUnitsSpeed.SelectedIndex)
            {
                // Surface feet per minute is rpm × diameter in meters × π × feet per meter. For
                // example, 1000 rpm on a 0.0127 m tool gives 130.9, shown as "131".
                case 1: tbSpindleSpeed.Text = string.Format("{0:F0}", (DravevexP.CurrentSpeed * Tool.CutDiameter * Math.PI * 3.280839895013124)); break;
                // Surface meters per minute needs no unit factor: 1000 rpm on 0.0127 m gives 39.9,
                // shown as "40".
                case 2: tbSpindleSpeed.Text = string.Format("{0:F0}", (DravevexP.CurrentSpeed * Tool.CutDiameter * Math.PI)); break;
                default: tbSpindleSpeed.Text = string.Format("{0:F0}", DravevexP.CurrentSpeed); break;
            }

            // There is no default case, so with no feed unit selected the box keeps its old text.
            switch (cbUnitsFeedPerTooth.SelectedIndex)
            {
                // Per-minute feeds multiply chipload by rpm and flutes. For example, 0.0000254 m
                // per tooth at 1000 rpm with 4 flutes gives 4.0 IPM, shown as "4".
                case 0: tbFeedPerTooth.Text = string.Format("{0:F0}", (DravevexP.CurrentChipload * DravevexP.CurrentSpeed * Tool.Flutes * 39.37007874015748)); break;
                case 1: tbFeedPerTooth.Text = string.Format("{0:F4}", (DravevexP.CurrentChipload * 39.37007874015748)); break;
                case 2: tbFeedPerTooth.Text = string.Format("{0:F4}", (DravevexP.CurrentChipload * 39.37007874015748 * Tool.Flutes)); break;
                case 3: tbFeedPerTooth.Text = string.Format("{0:F0}", (DravevexP.CurrentChipload * DravevexP.CurrentSpeed * Tool.Flutes * 1000.0)); break;
                case 4: tbFeedPerTooth.Text = string.Format("{0:F3}", (DravevexP.CurrentChipload * 1000.0)); break;
                case 5: tbFeedPerTooth.Text = string.Format("{0:F3}", (DravevexP.CurrentChipload * Tool.Flutes * 1000.0)); break;
            }
            //---------------------------------
            if (cbUnitsDOC.SelectedIndex == 1) { tbDOC.Text = string.Format("{0:F3}", (DravevexP.CurrentDOC * 1000.0)); }
            else { tbDOC.Text = string.Format("{0:F4}", (DravevexP.CurrentDOC * 39.37007874015748)); }

            // Any index other than 1, including -1 for no selection, shows inches to four
            // decimals.
            if (cbUnitsWidth.SelectedIndex == 1) { tbWidth.Text = string.Format("{0:F3}", (DravevexP.CurrentWidth * 1000.0)); }
            else { tbWidth.Text = string.Format("{0:F4}", (DravevexP.CurrentWidth * 39.37007874015748)); }

            if (cbUnitsPlungeStepover.SelectedIndex == 1) { tbPlungeStepover.Text = string.Format("{0:F3}", (DravevexP.CurrentPlungeStepover * 1000.0)); }
            else { tbPlungeStepover.Text = string.Format("{0:F4}", (DravevexP.CurrentPlungeStepover * 39.37007874015748)); }

            // The condition box is not a drop-down list, so it can show and keep text that is not
            // one of its items.
            cbCondition.Text = DravevexP.CurrentCondition;
            tbComments.Text = DravevexP.CurrentNotes;
            tbAttach.Text = DravevexP.CurrentAttachments;
        }
        //*******************************************************************************************

        public void Get()
        {
            // Empty or non-numeric text makes Convert throw; the catch keeps the previous stored
            // speed, so the next Set writes the old value back into the box.
            switch (cbUnitsSpeed.SelectedIndex)
            {
                // The result is truncated to whole rpm. For example, 500 SFM on a 0.0127 diameter
                // gives 500 / (0.0127 × π × 3.2808) = 3819.7, stored as 3819. A cutting diameter that
                // is not positive leaves the stored speed unchanged.
                case 1: try { if (Tool.CutDiameter > 0.0) DravevexP.CurrentSpeed = (int)(Convert.ToDouble(tbSpindleSpeed.Text) / (Tool.CutDiameter * Math.PI * 3.280839895013124)); }
                        catch {; } break;
                // For example, 40 SMM on a 0.0127 m tool gives 40 / 0.0399 = 1002.6, stored as
                // 1002.
                case 2: try { if (Tool.CutDiameter > 0.0) DravevexP.CurrentSpeed = (int)(Convert.ToDouble(tbSpindleSpeed.Text) / (Tool.CutDiameter * Math.PI)); }
                        catch {; } break;
                // The cast truncates, so "1500.9" is stored as 1500 rpm.
                default: try { DravevexP.CurrentSpeed = (int)Convert.ToDouble(tbSpindleSpeed.Text); }
                        catch {; } break;
            }

            // Chipload is parsed after speed because the IPM and mm/min cases divide by the
            // CurrentSpeed just stored. A speed that is not positive leaves the stored chipload
            // unchanged.
            switch (cbUnitsFeedPerTooth.SelectedIndex)
            {
                case 0: try { if (DravevexP.CurrentSpeed > 0) DravevexP.CurrentChipload = Convert.ToDouble(tbFeedPerTooth.Text) * 0.0254 / (Tool.Flutes * DravevexP.CurrentSpeed); }
                        catch {; } break;
                // 0.001 IPT is stored as 0.0000254 m per tooth.
                case 1: try { DravevexP.CurrentChipload = Convert.ToDouble(tbFeedPerTooth.Text) * 0.0254; }
                        catch {; } break;
                // Per-revolution feed is split across the flutes: 0.004 IPR with 4 flutes is
                // stored as 0.0000254 m per tooth.
                case 2: try { DravevexP.CurrentChipload = Convert.ToDouble(tbFeedPerTooth.Text) * 0.0254 / Tool.Flutes; }
                        catch {; } break;
                case 3: try { if (DravevexP.CurrentSpeed > 0) DravevexP.CurrentChipload = Convert.ToDouble(tbFeedPerTooth.Text) * 0.001 / (Tool.Flutes * DravevexP.CurrentSpeed); }
                        catch {; } break;
                case 4: try { DravevexP.CurrentChipload = Convert.ToDouble(tbFeedPerTooth.Text) * 0.001; }
                        catch {; } break;
                case 5: try { DravevexP.CurrentChipload = Convert.ToDouble(tbFeedPerTooth.Text) * 0.001 / Tool.Flutes; }
                        catch {; } break;
            }
            //---------------------------------
            UserInput.TextBox(ref DravevexP.CurrentDOC, tbDOC, 10000.0, 0.0, cbUnitsDOC, 0.0254, 0.001);
            // The factors 0.0254 and 0.001 are the inverses of Set's 39.37 and 1000 for the inch
            // and mm selections.
            UserInput.TextBox(ref DravevexP.CurrentWidth, tbWidth, 10000.0, 0.0, cbUnitsWidth, 0.0254, 0.001);
            UserInput.TextBox(ref DravevexP.CurrentPlungeStepover, tbPlungeStepover, 10000.0, 0.0, cbUnitsPlungeStepover, 0.0254, 0.001);
            //---------------------------------
            DravevexP.CurrentCondition = cbCondition.Text;
            // Notes and attachments are copied verbatim, with no parsing.
            DravevexP.CurrentNotes = tbComments.Text;
            DravevexP.CurrentAttachments = tbAttach.Text;
        }//*******************************************************************************************
        /// <summary>
        /// Returns 0 when the form is accepted, -1 when only the condition is empty, and -2 when
        /// any numeric field is zero. The numeric checks run later, so -2 overrides -1.
        /// </summary>
        public int ValidateInput()
        {
            int iStatus = 0;
            DialogResult res;

            Get();
            // Get has already run, so DravevexP holds the parsed values even when the checks are
            // skipped.
            if (DC == 0) { return (0); }

            // Each check also resets a valid field to white, clearing pink left by an earlier
            // call.
            if (DravevexP.CurrentCondition.Length > 0) { cbCondition.BackColor = Color.White; }
            else { iStatus = -1; cbCondition.BackColor = Color.Pink; }

            // Only an exact zero is flagged. A failed parse keeps the earlier value, so it is
            // flagged only if that value was zero.
            if (DravevexP.CurrentSpeed != 0) { tbSpindleSpeed.BackColor = Color.White; }
            else { iStatus = -2; tbSpindleSpeed.BackColor = Color.Pink; }

            if (DravevexP.CurrentChipload != 0) { tbFeedPerTooth.BackColor = Color.White; }
            else { iStatus = -2; tbFeedPerTooth.BackColor = Color.Pink; }

            if (DravevexP.CurrentDOC != 0) { tbDOC.BackColor = Color.White; }
            else { iStatus = -2; tbDOC.BackColor = Color.Pink; }

            if (DravevexP.CurrentWidth != 0) { tbWidth.BackColor = Color.White; }
            else { iStatus = -2; tbWidth.BackColor = Color.Pink; }

            if (iStatus != 0)
            {
                res = MessageBox.Show("Some of the required fields on this form (highlighted in pink) have not been completed.  "
                     + "Do you want to go back and fill in the missing fields?", "Incomplete Form", MessageBoxButtons.YesNo);
                // Answering No accepts the incomplete form by returning 0; the pink highlights
                // stay.
                if (res == DialogResult.No) { iStatus = 0; }
            }//-------------------------
            return (iStatus);
        }//*******************************************************************
        //****************************  EVENTS  *************************************************
        private void tb_Leave(object sender, EventArgs e) { Get(); Set(); }
        private void cbCondition_Leave(object sender, EventArgs e) { Get(); Set(); }
        private void tbComments_Leave(object sender, EventArgs e) { Get(); Set(); }
        private void tbChipload_Leave(object sender, EventArgs e) { Get(); Set(); }
        private void tbFeedrate_Leave(object sender, EventArgs e) { Get(); Set(); }
        /// <summary>
        /// Only Set runs, so the stored value is redisplayed in the new unit without being parsed
        /// again.
        /// </summary>
        private void cbUnits_SelectionChangeCommitted(object sender, EventArgs e) { Set(); }

        private void rbFeedrate_Click(object sender, EventArgs e) { Get(); Set(); }

        private void bnAttach_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "Attach File";
            fd.Filter = "All files (*.*)|*.*";
            fd.FilterIndex = 0;
            fd.RestoreDirectory = true;

            // A cancelled dialog leaves the attachment list untouched.
            if (fd.ShowDialog() != DialogResult.OK) { return; }
            // Each file appends its own line. The attachments box has no Leave handler, so this
            // text reaches DravevexP only on the next Get.
            tbAttach.Text = tbAttach.Text + fd.FileName + Environment.NewLine;
        }//*******************************************************************

        /// <summary>
        /// Both buttons share this handler, and the sender decides which way the values are copied.
        /// </summary>
        private void bnSetFromCutParams_Click(object sender, EventArgs e)
        {
            if (sender == bnSetFromCutParams)
            {
                DravevexP.CurrentChipload = Cut.ChipLoad;
                DravevexP.CurrentDOC = Cut.DepthOfCut;
                DravevexP.CurrentSpeed = Cut.SpindleSpeed;
                DravevexP.CurrentWidth = Cut.WidthOfCut;
                DravevexP.CurrentPlungeStepover = Cut.PlungeStepover;
                // Feedrate is chipload × flutes × rpm / 60. For example, 0.0000254 × 4 × 1000 / 60
                // = 0.00169.
                DravevexP.CurrentFeedrate = Cut.ChipLoad * Tool.Flutes * Cut.SpindleSpeed / 60.0;
            }
            // This direction copies only the chipload back into Cut.
            if (sender == bnSetChipload) { Cut.ChipLoad = DravevexP.CurrentChipload; }
            // Set runs after either copy so the boxes show the updated DravevexP values.
            Set();
        }//*******************************************************************
    }
}
