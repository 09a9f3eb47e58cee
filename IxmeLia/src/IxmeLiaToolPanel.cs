/*
 * Binds one ToolParams record to a scrolling form of text boxes, combo boxes and check boxes,
 * converting between the stored values and the inch or millimetre units each row's unit box
 * selects. WriteToToolParams pushes the record into the controls, enables or disables each row's
 * leading label from the tool type, connection and display flags, and finishes with
 * PositionControls, which hides rows whose lead is disabled and packs the rest upward. Get pulls
 * the boxes back into the record through ReadNumberWithUnits, and the Leave, Return-key and browse
 * handlers pair Get with WriteToToolParams so an edit is stored and then redisplayed in normalised
 * form. Flute count, flute angles and runout are not read by Get but by their own handlers, five
 * flute rows at a time starting at FirstFlute. The row layout that PositionControls relies on is
 * captured once in the constructor from the positions InitializeComponent gave.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;

namespace IxmeLia
{
    /// <summary>
    /// Called by the panel whenever it redisplays the record, so that the owner can refilter.
    /// </summary>
    public delegate void ToolParamChanged();

    public partial class IxmeLiaToolPanel : UserControl
    {
        /// <summary>
        /// The record shown and edited. Lengths are held in metres and shown times
        /// 39.37007874015748 for inches or times 1000 for millimetres, so 0.01 shows as 0.3937 or
        /// 10.000. A negative value shows as an empty box.
        /// </summary>
        public ToolParams Tool;
        /// <summary>
        /// Index written into every unit combo when WriteToToolParams runs with UpdateUnits 1;
        /// index 0 takes the inch branch of the conversions, any other index the millimetre branch.
        /// </summary>
        public int MetricUnits = 1;
        /// <summary>
        /// When 1, relabels the customer-name row and clears hide2, which disables the leading
        /// labels of the rows tied to it.
        /// </summary>
        public int DC = 0;
        public int Search = 0;
        /// <summary>
        /// When 1, sets both hide and hide2 in WriteToToolParams, enabling every label those flags
        /// control so their rows stay visible.
        /// </summary>
        public int ShowAll = 0;
        /// <summary>
        /// Search layout: clears hide2 and, near the end of WriteToToolParams, overrides the
        /// enabled state of several rows after the tool-type rules have run.
        /// </summary>
        public bool SearchDisplay = false;
        /// <summary>
        /// Only its directory is used, as the starting folder of the photo browse dialog.
        /// </summary>
        public string FullFilename = "";
        /// <summary>
        /// Invoked at the very start of each WriteToToolParams call, before any control is
        /// refreshed.
        /// </summary>
        public ToolParamChanged SimpleChange;
        /// <summary>
        /// Index of the flute shown in the first of the five flute rows; the Prev and Next buttons
        /// move it in steps of 5, so it stays a multiple of 5.
        /// </summary>
        int FirstFlute = 0;
        // Body rows: 0 to 4 the outer rows, 5 to 9 the inner rows (diameter, length, unit box).
        ComboBox[] cbU;
        TextBox[] tbD, tbL;
        // The rows of panel1 as InitializeComponent placed them, top to bottom, for PositionControls.
        List<Control[]> Rows = new List<Control[]>();
        /// <summary>
        /// Parallel to Rows: the top of each row's first control, giving the original row spacing.
        /// </summary>
        List<int> RowTop = new List<int>();
        /// <summary>
        /// Vertical offset of each control below the first control of its row, so small
        /// misalignments within a row survive repositioning.
        /// </summary>
        Dictionary<Control, int> RowOffset = new Dictionary<Control, int>();
        private System.ComponentModel.IContainer components = null;

        public IxmeLiaToolPanel()
        {
            InitializeComponent();
            Tool = new ToolParams();
            // cbU, tbD and tbL share one ordering, so index i names the unit box, diameter box and
            // length box of the same body row; indexes 5 to 9 are the inner rows.
            cbU = new ComboBox[] { cbDiameterUnits1, cbDiameterUnits2, cbDiameterUnits3, cbDiameterUnits4, cbDiameterUnits5,
                cbInnerUnits1, cbInnerUnits2, cbInnerUnits3, cbInnerUnits4, cbInnerUnits5 };
            tbD = new TextBox[] { tbDiameter1, tbDiameter2, tbDiameter3, tbDiameter4, tbDiameter5,
                tbInnerD, tbInnerD2, tbInnerD3, tbInnerD4, tbInnerD5 };
            tbL = new TextBox[] { tbLength1, tbLength2, tbLength3, tbLength4, tbLength5,
                tbInnerL, tbInnerL2, tbInnerL3, tbInnerL4, tbInnerL5 };
            // Controls whose tops lie within 12 pixels of the first one form a row.
            List<Control> All = new List<Control>();
            // Snapshot of the designer positions; PositionControls later moves controls, so this
            // grouping must run before any call to it.
            foreach (Control c in panel1.Controls) All.Add(c);
            // Sorting by top and then left puts controls in reading order, so the first control of
            // each row is its topmost.
            All.Sort(delegate(Control a, Control b) { return a.Top != b.Top ? a.Top.CompareTo(b.Top) : a.Left.CompareTo(b.Left); });
            List<Control> Row = new List<Control>();
            foreach (Control c in All)
            {
                // Distance is measured from the row's first control, not the previous one. Tops
                // 10, 14 and 30 give the rows {10, 14} and {30}, since 30 − 10 = 20 exceeds 12,
                // with offsets 0 and 4 in the first row.
                if (Row.Count > 0 && c.Top - Row[0].Top > 12)
                {
                    Rows.Add(Row.ToArray());
                    RowTop.Add(Row[0].Top);
                    Row.Clear();
                }
                Row.Add(c);
                RowOffset[c] = c.Top - Row[0].Top;
            }
            // Closes the last row, which no later control ends.
            if (Row.Count > 0)
            {
                Rows.Add(Row.ToArray());
                RowTop.Add(Row[0].Top);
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

        /// <summary>
        /// Redisplays without rebuilding the connection list.
        /// </summary>
        public void WriteToToolParams(int UpdateUnits)
        {
            WriteToToolParams(UpdateUnits, 0);
        }

        /// <summary>
        /// Shows a stored value in a box: a negative value (not part of a search) leaves the box
        /// empty. With a unit index, 0 shows FactorIn times the value in FormatIn (inches, pounds),
        /// any other index FactorMm times the value in FormatMm.
        /// </summary>
        static void WriteToSearchTextBox(TextBox tb, double Value, string Format)
        {
            // Unitless form: both branches use the same format and a factor of 1, and Units 1
            // picks the second branch.
            WriteToSearchTextBox(tb, Value, Format, 1.0, Format, 1.0, 1);
        }
        internal static void WriteToSearchTextBox(TextBox tb, double Value, string FormatIn, double FactorIn, string FormatMm, double FactorMm, int Units)
        {
            // A unit index of −1 (no selection) is not 0, so it takes the millimetre branch.
            if (Value < 0.0)
                tb.Text = "";
            else if (Units == 0)
                tb.Text = String.Format(FormatIn, Value * FactorIn);
            else
                tb.Text = String.Format(FormatMm, Value * FactorMm);
        }

        /// <summary>
        /// Reads a box back into a stored value: Factor turns the shown unit (index 0 inches, else
        /// millimetres) into the stored one. Text that still shows the stored value to Digits places
        /// leaves it exact; an empty box gives -1 (not part of a search); text that is no number
        /// leaves the value as it was.
        /// </summary>
        internal static void ReadNumberWithUnits(ref double Value, TextBox tb, double FactorIn, double FactorMm, int DigitsIn, int DigitsMm = 0, int Units = 1)
        {
            // The unit index chooses the factor and the digit count together; 0 gives the inch
            // pair, any other value the millimetre pair.
            double Factor = (Units == 0) ? FactorIn : FactorMm;
            int Digits = (Units == 0) ? DigitsIn : DigitsMm;
            string Text = tb.Text.Trim();
            if (Text.Length == 0)
            {
                Value = -1.0;
                return;
            }
            // Keeps the stored value from drifting through rounding. With 0.0125 m shown in
            // inches, 0.0125 / 0.0254 gives 0.492126, "F4" gives "0.4921", the text matches and
            // 0.0125 stays; reparsing would store 0.4921 × 0.0254 = 0.01249934.
            if (Value >= 0.0 && Text == (Value / Factor).ToString("F" + Digits.ToString()))
                return;
            try
            {
                Value = Convert.ToDouble(Text) * Factor;
            }
            catch { }
        }

        /// <summary>
        /// Shows the rows whose leading label or check box is enabled and closes up the gaps the
        /// hidden rows leave, keeping the spacing InitializeComponent gave.
        /// </summary>
        void PositionControls()
        {
            panel1.SuspendLayout();
            // Rows are packed from the first row's original top, so the panel's top margin is
            // kept.
            int y = RowTop.Count > 0 ? RowTop[0] : 0;
            for (int r = 0; r < Rows.Count; r++)
            {
                Control Lead = null;
                foreach (Control c in Rows[r])
                {
                    // The leading control is the leftmost label or check box; a row with neither
                    // has a null lead and always stays visible.
                    if ((c is Label || c is CheckBox) && (Lead == null || c.Left < Lead.Left))
                        Lead = c;
                }
                // WriteToToolParams controls row visibility only through the Enabled state of each
                // row's lead.
                bool Show = (Lead == null || Lead.Enabled);
                // Each row takes its original distance to the next row; the last row has none and
                // uses 28.
                int Height = (r + 1 < Rows.Count) ? RowTop[r + 1] - RowTop[r] : 28;
                foreach (Control c in Rows[r])
                {
                    c.Visible = Show;
                }
                if (Show)
                {
                    foreach (Control c in Rows[r])
                    {
                        // AutoScrollPosition.Y is zero or negative when the panel is scrolled, so
                        // adding it places controls in the scrolled coordinates Top uses. Rows at
                        // 10, 38 and 66 with the middle one hidden put the third at 38.
                        c.Top = panel1.AutoScrollPosition.Y + y + RowOffset[c];
                    }
                    y += Height;
                }
            }
            panel1.ResumeLayout();
        }

        private void bnPhoto1Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dlg = new OpenFileDialog();
            Dlg.Filter = "Images (*.jpg;*.png;*.bmp;*.gif)|*.jpg;*.png;*.bmp;*.gif|All files (*.*)|*.*";
            // GetDirectoryName can throw on a malformed path; the empty catch then leaves the
            // dialog's default folder.
            if (FullFilename != null && FullFilename.Length > 0)
            {
                try
                {
                    Dlg.InitialDirectory = System.IO.Path.GetDirectoryName(FullFilename);
                }
                catch { }
            }
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                // One handler serves both browse buttons; the sender decides which box gets the
                // path.
                if (sender == bnPhoto2Browse)
                    tbPhoto2.Text = Dlg.FileName;
                else
                    tbPhoto1.Text = Dlg.FileName;
                // Get must come first: WriteToToolParams rewrites the photo boxes from Tool, so
                // without it the chosen path would be replaced by the old one.
                Get();
                WriteToToolParams(0);
            }
            Dlg.Dispose();
        }

        private void bnToolFlutePrev_Click(object sender, EventArgs e)
        {
            // FirstFlute only ever steps down to 0.
            if (FirstFlute >= 5)
            {
                FirstFlute -= 5;
                WriteToToolParams(0);
            }
        }

        private void bnToolFluteNext_Click(object sender, EventArgs e)
        {
            // A page is offered only while a flute lies past the current five. With 7 flutes the
            // pages start at 0 and 5, and the second page shows flutes 6 and 7 with three rows
            // disabled.
            if (FirstFlute + 5 < Tool.Flutes)
            {
                FirstFlute += 5;
                WriteToToolParams(0);
            }
        }

        private void tbFlutes_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Return commits the flute count the same way leaving the box does; Handled stops the
            // key from going on to the text box.
            if (e.KeyChar == (char)Keys.Return)
            {
                tbFlutes_Leave(sender, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reads the five flute rows shown (from FirstFlute on) into FluteAngles, or into Runout
        /// (metres) when Runout is true.
        /// </summary>
        void ReadFluteRows(bool Runout)
        {
            // Box i shows flute FirstFlute + i, matching the order WriteToToolParams fills them
            // in.
            TextBox[] Angle = { tbToolAngle1, tbToolAngle2, tbToolAngle3, tbToolAngle4, tbToolAngle5 };
            TextBox[] Run = { tbToolRunout1, tbToolRunout2, tbToolRunout3, tbToolRunout4, tbToolRunout5 };
            for (int i = 0; i < 5; i++)
            {
                int k = FirstFlute + i;
                // Rows past either array, or with no arrays at all, are skipped; WriteToToolParams
                // shows those rows disabled with "---".
                if (Tool.FluteAngles == null || Tool.Runout == null || k >= Tool.FluteAngles.Length || k >= Tool.Runout.Length)
                    continue;
                try
                {
                    // Runout is shown in thousandths of the selected unit and stored in metres:
                    // index 1 multiplies by 0.001, any other index by 0.0254. Text that fails to
                    // parse leaves that flute unchanged.
                    if (!Runout)
                        Tool.FluteAngles[k] = Convert.ToDouble(Angle[i].Text);
                    else if (cbToolRunoutUnits.SelectedIndex == 1)
                        Tool.Runout[k] = Convert.ToDouble(Run[i].Text) * 0.001;
                    else
                        Tool.Runout[k] = Convert.ToDouble(Run[i].Text) * 0.0254;
                }
                catch { }
            }
            // Redisplay reformats each angle to two places and each runout from the stored metres.
            WriteToToolParams(0);
        }

        private void tbToolAngle_Leave(object sender, EventArgs e)
        {
            ReadFluteRows(false);
        }

        private void tbToolAngle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                ReadFluteRows(false);
                e.Handled = true;
            }
        }

        private void tbToolRunout_Leave(object sender, EventArgs e)
        {
            ReadFluteRows(true);
        }

        private void tbToolRunout_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                ReadFluteRows(true);
                e.Handled = true;
            }
        }

        public void WriteToToolParams(int UpdateUnits, int UpdateLists)
        {
            // The owner sees Tool as it stands on entry, before the controls are refreshed from
            // it.
            if (SimpleChange != null) SimpleChange();
            int i;
            TextBox tdia, trunout;
            bool hide, hide2;
            // Call to Re-Diplay Form
            if (UpdateLists == 1)
            {
                // The connection choices depend on the tool style, so the list is rebuilt from a
                // HolderParams set to the current style.
                cbCCMS.Items.Clear();
                HolderParams MHold = new HolderParams();
                MHold.ToolStyle = Tool.ToolStyleCode;
                cbCCMS.Items.AddRange(MHold.GetCCWSList());
                // With a single choice it is written into Tool, so the text set on the connection
                // combo further down shows it.
                if (cbCCMS.Items.Count == 1)
                {
                    Tool.CCMS = cbCCMS.Items[0].ToString();
                }
                MHold = null;
            }
            if (UpdateUnits == 1)
            {
                // Only changes the selected unit; stored values are untouched and the boxes below
                // are refilled in the new unit.
                cbConnectDiaUnits.SelectedIndex = MetricUnits;
                cbStickoutUnits.SelectedIndex = MetricUnits;
                cbShankDiameterUnits.SelectedIndex = MetricUnits;
                cbDiameterUnits.SelectedIndex = MetricUnits;
                cbLengthUnits.SelectedIndex = MetricUnits;
                cbLengthOverallUnits.SelectedIndex = MetricUnits;
                cbLengthBelowShankUnits.SelectedIndex = MetricUnits;
                cbShankLengthUnits.SelectedIndex = MetricUnits;
                cbNeckDiameterUnits.SelectedIndex = MetricUnits;
                cbHeadLengthUnits.SelectedIndex = MetricUnits;
                cbNoseUnits.SelectedIndex = MetricUnits;
                cbImbalanceUnits.SelectedIndex = MetricUnits;
                cbEccentricityUnits.SelectedIndex = MetricUnits;
                cbToolRunoutUnits.SelectedIndex = MetricUnits;
                cbClampingLengthUnits.SelectedIndex = MetricUnits;
                cbPlungeDepthMaxUnits.SelectedIndex = MetricUnits;
                for (i = 0; i < 10; i++)
                {
                    cbU[i].SelectedIndex = MetricUnits;
                }
                cbWeightUnits.SelectedIndex = MetricUnits;
                cbCuttingDiameterMin.SelectedIndex = MetricUnits;
                cbCuttingDiameterMax.SelectedIndex = MetricUnits;
                // Index 0 of the speed combo shows SpeedMax itself; 1 and 2 convert it to a
                // surface speed below.
                cbMaxSpeedUnits.SelectedIndex = 0;
            }
            if (DC == 1)
            {
                lbCustName.Text = "FENLEVEL/Name";
            }
            tbCustName.Text = Tool.CustName;
            tbName.Text = Tool.Name;
            cbMake.Text = Tool.Manufacturer;
            cbCutterNo.Text = Tool.CutterNo;
            cbInsertGrade.Text = Tool.InsertGrade;
            cbBarcode.Text = Tool.Barcode;
            tbSeries.Text = Tool.ToolSeries;
            cbToolType.Text = Tool.ToolType;
            // If the combo ends up showing something other than the stored string, the selection
            // is cleared and the text set again, so the stored string is what appears.
            if (cbToolType.Text != Tool.ToolType)
            {
                cbToolType.SelectedIndex = -1;
                cbToolType.Text = Tool.ToolType;
            }
            cbToolMaterial.Text = Tool.BodyMaterialCode;
            tbManInserts.Text = Tool.ManufacturerInserts;
            cbToolStyleCode.Text = Tool.ToolStyleCode;
            if (cbToolStyleCode.Text != Tool.ToolStyleCode)
            {
                cbToolStyleCode.SelectedIndex = -1;
                cbToolStyleCode.Text = Tool.ToolStyleCode;
            }
            cbCCMS.Text = Tool.CCMS;
            if (cbCCMS.Text != Tool.CCMS)
            {
                cbCCMS.SelectedIndex = -1;
                cbCCMS.Text = Tool.CCMS;
            }
            cbFTMS.Text = Tool.FormTypeMS;
            ckIntegralShank.Checked = (Tool.IntegralShank == 1);
            // Each measurement box is converted with its own unit combo, so rows in one form can
            // mix inches and millimetres.
            WriteToSearchTextBox(tbConnectDia, Tool.ConnectionDiameter, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbConnectDiaUnits.SelectedIndex);
            WriteToSearchTextBox(tbStickout, Tool.Stickout, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbStickoutUnits.SelectedIndex);
            ckBallNose.Checked = (Tool.BallNose == 1);
            ckChamfer.Checked = (Tool.Chamfer == 1);
            ckVariablePitch.Checked = (Tool.VariablePitch == 1);
            ckVariableHelix.Checked = (Tool.VariableHelix == 1);
            ckIndexable.Checked = (Tool.Indexable == 1);
            ckDamping.Checked = (Tool.Damping == 1);
            ckTapered.Checked = (Tool.Tapered == 1);
            ckVariableEdge.Checked = (Tool.VariableEdge == 1);
            ckRougher.Checked = (Tool.Rougher == 1);
            // A count of 0 or less shows an empty box.
            if (Tool.Flutes > 0)
            {
                tbFlutes.Text = Tool.Flutes.ToString();
            }
            else
            {
                tbFlutes.Text = "";
            }
            WriteToSearchTextBox(tbDiameter, Tool.CutDiameter, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbDiameterUnits.SelectedIndex);
            WriteToSearchTextBox(tbCuttingDiameterMin, Tool.CutDiameterMin, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbCuttingDiameterMin.SelectedIndex);
            WriteToSearchTextBox(tbCuttingDiameterMax, Tool.CutDiameterMax, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbCuttingDiameterMax.SelectedIndex);
            WriteToSearchTextBox(tbLength, Tool.CutLength, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbLengthUnits.SelectedIndex);
            WriteToSearchTextBox(tbLengthOverall, Tool.LengthOverall, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbLengthOverallUnits.SelectedIndex);
            WriteToSearchTextBox(tbShankLength, Tool.ShankLength, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbShankLengthUnits.SelectedIndex);
            WriteToSearchTextBox(tbShank, Tool.ShankDiameter, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbShankDiameterUnits.SelectedIndex);
            WriteToSearchTextBox(tbLengthBelowShank, Tool.LengthBelowShank, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbLengthBelowShankUnits.SelectedIndex);
            WriteToSearchTextBox(tbHeadLength, Tool.HeadLength, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbHeadLengthUnits.SelectedIndex);
            WriteToSearchTextBox(tbNeckDiameter, Tool.NeckDiameter, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbNeckDiameterUnits.SelectedIndex);
            WriteToSearchTextBox(tbClampingLength, Tool.ClampingLength, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbClampingLengthUnits.SelectedIndex);
            for (i = 0; i < 5; i++)
            {
                if (i == 0)
                {
                    tdia = tbToolAngle1;
                    trunout = tbToolRunout1;
                }
                else if (i == 1)
                {
                    tdia = tbToolAngle2;
                    trunout = tbToolRunout2;
                }
                else if (i == 2)
                {
                    tdia = tbToolAngle3;
                    trunout = tbToolRunout3;
                }
                else if (i == 3)
                {
                    tdia = tbToolAngle4;
                    trunout = tbToolRunout4;
                }
                else
                {
                    tdia = tbToolAngle5;
                    trunout = tbToolRunout5;
                }
                // A flute row is filled only when both arrays reach flute FirstFlute + i;
                // otherwise it is disabled and shows "---".
                if (Tool.FluteAngles != null && Tool.FluteAngles.Length > FirstFlute + i && Tool.Runout != null && Tool.Runout.Length > FirstFlute + i)
                {
                    tdia.Enabled = true;
                    tdia.Text = Tool.FluteAngles[FirstFlute + i].ToString("F2");
                    trunout.Enabled = true;
                    // Runout shows in thousandths of the unit, matching the factors ReadFluteRows
                    // applies when reading it back.
                    if (cbToolRunoutUnits.SelectedIndex == 1)
                    {
                        trunout.Text = String.Format("{0:F3}", Tool.Runout[FirstFlute + i] * 1000.0);
                    }
                    else
                    {
                        trunout.Text = String.Format("{0:F4}", Tool.Runout[FirstFlute + i] * 39.37007874015748);
                    }
                }
                else
                {
                    tdia.Enabled = false;
                    tdia.Text = "---";
                    trunout.Enabled = false;
                    trunout.Text = "---";
                }
            }
            WriteToSearchTextBox(tbHelixAngle, Tool.HelixAngle, "{0:F3}");
            WriteToSearchTextBox(tbLeadAngle, Tool.LeadAngle, "{0:F3}");
            WriteToSearchTextBox(tbReliefAngle, Tool.ReliefAngle, "{0:F3}");
            WriteToSearchTextBox(tbRakeAngle, Tool.RakeAngle, "{0:F3}");
            WriteToSearchTextBox(tbSideAngle, Tool.SideAngle, "{0:F3}");
            WriteToSearchTextBox(tbBackAngle, Tool.BackAngle, "{0:F3}");
            WriteToSearchTextBox(tbNoseRadius, Tool.NoseRadius, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbNoseUnits.SelectedIndex);
            WriteToSearchTextBox(tbRampingAngleMax, Tool.RampAngleMax, "{0:F2}");
            WriteToSearchTextBox(tbPlungeDepthMax, Tool.PlungeDepthMax, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbPlungeDepthMaxUnits.SelectedIndex);
            // Weight uses 2.204585537918871 for the index-0 side, which is 1 / 0.4536, the factor
            // Get reads back with, and shows the stored value unscaled otherwise.
            WriteToSearchTextBox(tbWeight, Tool.Weight, "{0:F3}", 2.204585537918871, "{0:F3}", 1, cbWeightUnits.SelectedIndex);
            // Surface speed is SpeedMax times the circumference π × CutDiameter, with the diameter
            // in metres. SpeedMax 10000 at 0.01 m gives 314 under index 2 and, times
            // 3.280839895013124, 1031 under index 1.
            switch (cbMaxSpeedUnits.SelectedIndex)
            {
                case (1):
                    WriteToSearchTextBox(tbMaxSpeed, Tool.SpeedMax * Tool.CutDiameter * Math.PI * 3.280839895013124, "{0:F0}");
                    break;
                case (2):
                    WriteToSearchTextBox(tbMaxSpeed, Tool.SpeedMax * Tool.CutDiameter * Math.PI, "{0:F0}");
                    break;
                default:
                    WriteToSearchTextBox(tbMaxSpeed, Tool.SpeedMax, "{0:F0}");
                    break;
            }
            // The flute labels number flutes from 1, so FirstFlute 5 labels the rows 6 to 10.
            lbFlute1.Text = String.Format("{0:D}", FirstFlute + 1);
            lbFlute2.Text = String.Format("{0:D}", FirstFlute + 2);
            lbFlute3.Text = String.Format("{0:D}", FirstFlute + 3);
            lbFlute4.Text = String.Format("{0:D}", FirstFlute + 4);
            lbFlute5.Text = String.Format("{0:D}", FirstFlute + 5);
            for (i = 0; i < 5; i++)
            {
                // The outer body rows use the first five entries of the body arrays.
                WriteToSearchTextBox(tbD[i], Tool.BodyDiameter[i], "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbU[i].SelectedIndex);
                WriteToSearchTextBox(tbL[i], Tool.BodyLength[i], "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbU[i].SelectedIndex);
            }
            for (i = 5; i < 10; i++)
            {
                // The inner rows use boxes 5 to 9 but entries 0 to 4 of the inner arrays.
                WriteToSearchTextBox(tbD[i], Tool.BodyInnerDiameter[i - 5], "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbU[i].SelectedIndex);
                WriteToSearchTextBox(tbL[i], Tool.BodyInnerLength[i - 5], "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbU[i].SelectedIndex);
            }
            WriteToSearchTextBox(tbBodyTaperAngle, Tool.BodyTaperAngle[0], "{0:F2}");
            WriteToSearchTextBox(tbBodyTaperAngle2, Tool.BodyTaperAngle[1], "{0:F2}");
            WriteToSearchTextBox(tbBodyTaperAngle3, Tool.BodyTaperAngle[2], "{0:F2}");
            WriteToSearchTextBox(tbBodyTaperAngle4, Tool.BodyTaperAngle[3], "{0:F2}");
            WriteToSearchTextBox(tbBodyTaperAngle5, Tool.BodyTaperAngle[4], "{0:F2}");
            tbCAD.Text = Tool.CadModel;
            tbPhoto1.Text = Tool.Photo1File;
            tbPhoto2.Text = Tool.Photo2File;
            WriteToSearchTextBox(tbImbalance, Tool.Imbalance, "{0:F4}", 2.204585537918871, "{0:F3}", 1, cbImbalanceUnits.SelectedIndex);
            WriteToSearchTextBox(tbImbAngle, Tool.ImbAngle, "{0:F3}");
            WriteToSearchTextBox(tbEccentricity, Tool.Eccentricity, "{0:F4}", 39.37007874015748, "{0:F3}", 1000.0, cbEccentricityUnits.SelectedIndex);
            WriteToSearchTextBox(tbEccAngle, Tool.EccAngle, "{0:F3}");
            ckComplete.Checked = (Tool.Complete == 1);
            WriteToSearchTextBox(tbQuantity, Tool.Quantity, "{0:F0}");
            tbUUID.Text = Tool.UUID;
            // A stickout of zero or less, which includes an empty search value of −1, marks the
            // box pink.
            if (Tool.Stickout <= 0.0)
            {
                tbStickout.BackColor = System.Drawing.Color.Pink;
            }
            else
            {
                tbStickout.BackColor = SystemColors.Window;
            }
            // Chamfer Display
            if (Tool.Chamfer == 1)
            {
                lbNoseRadius.Text = "Chamfer Length";
            }
            else
            {
                lbNoseRadius.Text = "Nose Radius (RE)";
            }
            // hide is true only with ShowAll 1. hide2 starts true, DC 1 or SearchDisplay clears
            // it, and ShowAll 1 sets it again.
            hide = false;
            hide2 = true;
            if (DC == 1)
            {
                hide2 = false; 
            }
            if (SearchDisplay == true)
            {
                hide2 = false;
            }
            if (ShowAll == 1)
            {
                hide2 = true; hide = true;
            }

            // Modfiy Enabling/ Disabling Controls
            lbCustName.Enabled = true;
            lbName.Enabled = true;
            lbMake.Enabled = true;
            lbCutterNo.Enabled = true;
            lbInsertGrade.Enabled = true;
            // Enabling a row's leading label is what keeps the row visible after PositionControls;
            // the text boxes' own Enabled only governs editing.
            lbBarcode.Enabled = (hide);
            lbToolSeries.Enabled = true;
            lbToolType.Enabled = true;
            lbToolMaterial.Enabled = hide2;
            lbManInserts.Enabled = hide2;
            lbToolStyleCode.Enabled = hide2;
            lbCCMS.Enabled = hide2;
            lbFormType.Enabled = (hide);
            ckIntegralShank.Enabled = hide2;
            lbBody.Enabled = hide2;
            lbConnectDia.Enabled = hide2;
            lbStickout.Enabled = true;
            ckBallNose.Enabled = hide2;
            ckChamfer.Enabled = hide2;
            ckVariablePitch.Enabled = true;
            ckVariableHelix.Enabled = true;
            ckIndexable.Enabled = hide2;
            ckDamping.Enabled = true;
            ckTapered.Enabled = hide2;
            ckVariableEdge.Enabled = true;
            ckRougher.Enabled = hide2;
            lbFlutes.Enabled = true;
            lbCuttingDiameter.Enabled = true;
            lbCuttingDiameterMin.Enabled = (hide);
            lbCuttingDiameterMax.Enabled = (hide);
            lbCuttingLength.Enabled = true;
            lbLengthOverall.Enabled = (hide);
            lbShankLength.Enabled = (hide);
            lbShankDiameter.Enabled = (hide);
            lbLengthBelowShank.Enabled = (hide);
            lbHeadLength.Enabled = (hide);
            lbNeckDiameter.Enabled = (hide);
            lbClampingLength.Enabled = hide2;
            lbFlute.Enabled = (hide);
            bnToolFlutePrev.Enabled = (hide);
            lbFlute2.Enabled = (hide);
            lbFlute3.Enabled = (hide);
            lbFlute4.Enabled = (hide);
            bnToolFluteNext.Enabled = (hide);
            lbLeadAngle.Enabled = (hide);
            lbReliefAngle.Enabled = (hide);
            lbRakeAngle.Enabled = (hide);
            lbSideAngle.Enabled = (hide);
            lbBackAngle.Enabled = (hide);
            lbNoseRadius.Enabled = true;
            lbRampingAngleMax.Enabled = (hide);
            lbPlungeDepthMax.Enabled = (hide);
            lbWeight.Enabled = (hide);
            lbMaxSpeed.Enabled = (hide);
            lbBody2.Enabled = (hide);
            lbBody3.Enabled = (hide);
            lbBody4.Enabled = (hide);
            lbBody5.Enabled = (hide);
            lbInner.Enabled = (hide);
            lbInner2.Enabled = (hide);
            lbInner3.Enabled = (hide);
            lbInner4.Enabled = (hide);
            lbInner5.Enabled = (hide);
            lbBodyTaperAngle.Enabled = (hide);
            lbBodyTaperAngle2.Enabled = (hide);
            lbBodyTaperAngle3.Enabled = (hide);
            lbBodyTaperAngle4.Enabled = (hide);
            lbBodyTaperAngle5.Enabled = (hide);
            lbCAD.Enabled = (hide);
            lbPhoto1.Enabled = (hide);
            lbPhoto2.Enabled = (hide);
            lbImbalance.Enabled = (hide);
            lbEccentricity.Enabled = (hide);
            ckComplete.Enabled = (hide);
            lbQuantity.Enabled = (hide);
            lbUUID.Enabled = (hide);
            //Shrink Fit
            if (Tool.ToolStyleCode == "Shrink Fit")
            {
                // Later sections overwrite flags set above, so the order of these blocks decides
                // which rule wins; here the shrink-fit style re-enables the clamping-length row
                // that hide2 may have cleared.
                lbClampingLength.Enabled = true;
            }
            // Helix Angle Display
            if (Tool.ToolType == "End Mill" || Tool.ToolStyleCode == "End Mill")
            {
                // The helix row always shows for an end mill, by tool type or by style code;
                // otherwise only with ShowAll.
                lbHelixAngle.Enabled = true;
            }
            else
            {
               lbHelixAngle.Enabled = (hide);
            }
            // Body Display
            if (Tool.IntegralShank == 1 || (Tool.ToolType == "End Mill" && Tool.CCMS == "Male"))
            {
                // Integral shank, or an end mill with a male connection: the body row is tied to
                // hide only for an end mill with an integral shank.
                if (Tool.ToolType == "End Mill" && Tool.IntegralShank == 1)
                {
                    lbBody.Enabled = hide;
                }
                else
                {
                    lbBody.Enabled = true;
                }
                if (Tool.IntegralShank == 0 && Tool.ToolType == "End Mill" && Tool.CCMS == "Male")
                {
                    lbShankDiameter.Enabled = hide;
                }
                else
                {
                    lbShankDiameter.Enabled = hide;
                }
            }
            else if (Tool.IntegralShank == 0)
            {
                lbBody.Enabled = true;
                lbShankDiameter.Enabled = hide;
            }
            else
            {
                lbBody.Enabled = true;
                lbShankDiameter.Enabled = hide;
            }
            // CCMS Display
            if (Tool.CCMS == "Male")
            {
                // A male connection with an integral shank disables the connection-diameter row;
                // the label text names a diameter or a bore to match the connection.
                if (Tool.IntegralShank == 1)
                {
                    lbConnectDia.Enabled = false;
                }
                else
                {
                    lbConnectDia.Enabled = true;
                }
                lbConnectDia.Text = "Connection Diameter (DCON)";
                ckIntegralShank.Enabled = true;
            }
            else if (Tool.CCMS == "Female")
            {
                lbConnectDia.Enabled = true;
                lbConnectDia.Text = "Connection Bore Diameter (DCB)";
                ckIntegralShank.Enabled = hide;
            }
            else if (Tool.CCMS == "Unibody")
            {
                lbConnectDia.Enabled = (hide);
                ckIntegralShank.Enabled = (hide);
            }
            else
            {
                lbConnectDia.Enabled = true;
                lbConnectDia.Text = "Connection Diameter (DCON/DCB)";
                ckIntegralShank.Enabled = true;
            }
            // Indexable Checkbox
            if (Tool.ToolType == "Double Half Side Mill" ||
                Tool.ToolType == "Face (Shell) Mill" ||
                Tool.ToolType == "Half Side Mill" ||
                Tool.ToolType == "Slotting Cutter" ||
                Tool.ToolType == "Threading Grooving Mill")
            {
                // These tool types disable the indexable check box; the alwaysshow section further
                // down sets its Enabled state again.
                ckIndexable.Enabled = false;
            }
            else
            {
                ckIndexable.Enabled = true;
            }

            // Nose Radius TextBox
            if (Tool.BallNose == 1)
            {
                // A ball nose ties the nose-radius box to hide; the alwaysshow section below sets
                // it again.
                tbNoseRadius.Enabled = (hide);
            }
            else
            {
                tbNoseRadius.Enabled = true;
            }
            // Relief Angle Visibility
            lbReliefAngle.Enabled = (hide);
            // Lead Angle Visibility
            if (Tool.ToolType == "Face (Shell) Mill" ||
                (Tool.ToolType == "End Mill" && Tool.Indexable == 1))
            {
                lbLeadAngle.Enabled = true;
            }
            else
            {
                lbLeadAngle.Enabled = (hide);
            }
            // ALWAYS show
            bool alwaysshow = true;
            tbHelixAngle.Enabled = alwaysshow;
            tbNoseRadius.Enabled = alwaysshow;
            cbInsertGrade.Enabled = alwaysshow;
            //Always Show Search
            if (SearchDisplay == true)
            {
                // Coming after the type-based rules, these settings take precedence in search
                // display.
                alwaysshow = hide;
                lbToolType.Enabled = hide;
                lbHelixAngle.Enabled = true;
                tbHelixAngle.Enabled = true;
                lbBarcode.Enabled = true;
                lbBody.Enabled = hide;
                lbConnectDia.Enabled = hide;
                ckIntegralShank.Enabled = hide;
                ckIndexable.Enabled = hide;
                tbNoseRadius.Enabled = true;
                lbReliefAngle.Enabled = hide;
                lbLeadAngle.Enabled = hide;
            }
            // The shank-diameter label follows alwaysshow, so in search display its row shows only
            // with ShowAll.
            lbShankDiameter.Enabled = alwaysshow;
            tbShank.Enabled = alwaysshow;
            tbStickout.Enabled = alwaysshow;
            tbConnectDia.Enabled = alwaysshow;
            cbFTMS.Enabled = alwaysshow;
            // These always appear
            tbFlutes.Enabled = true;
            tbDiameter.Enabled = true;
            tbLength.Enabled = true;
            tbLengthOverall.Enabled = alwaysshow;
            tbReliefAngle.Enabled = alwaysshow;
            tbLeadAngle.Enabled = alwaysshow;
            tbPhoto1.Enabled = alwaysshow;
            tbPhoto2.Enabled = alwaysshow;
            tbSideAngle.Enabled = alwaysshow;
            tbBackAngle.Enabled = alwaysshow;
            tbImbalance.Enabled = alwaysshow;
            tbImbAngle.Enabled = alwaysshow;
            tbEccentricity.Enabled = alwaysshow;
            tbEccAngle.Enabled = alwaysshow;
            ckBallNose.Enabled = alwaysshow;
            ckVariableHelix.Enabled = alwaysshow;
            ckChamfer.Enabled = alwaysshow;
            ckVariablePitch.Enabled = alwaysshow;
            ckIndexable.Enabled = alwaysshow;
            // Must run last, after every leading label has its final Enabled state.
            PositionControls();
        }
        public void Get()
        {
            // Text fields are copied as typed; numeric boxes go through ReadNumberWithUnits so
            // unchanged text keeps the exact stored value.
            Tool.CustName = tbCustName.Text;
            Tool.Name = tbName.Text;
            Tool.Manufacturer = cbMake.Text;
            Tool.CutterNo = cbCutterNo.Text;
            Tool.InsertGrade = cbInsertGrade.Text;
            Tool.ToolSeries = tbSeries.Text;
            Tool.ToolType = cbToolType.Text;
            Tool.BodyMaterialCode = cbToolMaterial.Text;
            Tool.ManufacturerInserts = tbManInserts.Text;
            Tool.ToolStyleCode = cbToolStyleCode.Text;
            Tool.CCMS = cbCCMS.Text;
            Tool.FormTypeMS = cbFTMS.Text;
            // Check boxes are stored as 1 or 0.
            if (ckIntegralShank.Checked == true)
            {
                Tool.IntegralShank = 1;
            }
            else
            {
                Tool.IntegralShank = 0;
            }
            // Arguments are the inch and millimetre factors to metres, then the digit counts
            // matching the "F4" and "F3" display formats, then the row's unit index.
            ReadNumberWithUnits(ref Tool.ConnectionDiameter, tbConnectDia, 0.0254, 0.001, 4, 3, cbConnectDiaUnits.SelectedIndex);
            ReadNumberWithUnits(ref Tool.Stickout, tbStickout, 0.0254, 0.001, 4, 3, cbStickoutUnits.SelectedIndex);
            ReadNumberWithUnits(ref Tool.ShankDiameter, tbShank, 0.0254, 0.001, 4, 3, cbShankDiameterUnits.SelectedIndex);
            if (ckBallNose.Checked == true)
            {
                Tool.BallNose = 1;
            }
            else
            {
                Tool.BallNose = 0;
            }
            if (ckChamfer.Checked == true)
            {
                Tool.Chamfer = 1;
            }
            else
            {
                Tool.Chamfer = 0;
            }
            if (ckVariablePitch.Checked == true)
            {
                Tool.VariablePitch = 1;
            }
            else
            {
                Tool.VariablePitch = 0;
            }
            if (ckVariableHelix.Checked == true)
            {
                Tool.VariableHelix = 1;
            }
            else
            {
                Tool.VariableHelix = 0;
            }
            if (ckIndexable.Checked == true)
            {
                Tool.Indexable = 1;
            }
            else
            {
                Tool.Indexable = 0;
            }
            if (ckDamping.Checked == true)
            {
                Tool.Damping = 1;
            }
            else
            {
                Tool.Damping = 0;
            }
            if (ckTapered.Checked == true)
            {
                Tool.Tapered = 1;
            }
            else
            {
                Tool.Tapered = 0;
            }
            if (ckVariableEdge.Checked == true)
            {
                Tool.VariableEdge = 1;
            }
            else
            {
                Tool.VariableEdge = 0;
            }
            if (ckRougher.Checked == true)
            {
                Tool.Rougher = 1;
            }
            else
            {
                Tool.Rougher = 0;
            }
            // CutDiameter is read before the speed conversion below, so a surface speed is turned
            // back with the diameter just entered.
            ReadNumberWithUnits(ref Tool.CutDiameter, tbDiameter, 0.0254, 0.001, 4, 3, cbDiameterUnits.SelectedIndex);
            ReadNumberWithUnits(ref Tool.CutDiameterMin, tbCuttingDiameterMin, 0.0254, 0.001, 4, 3, cbCuttingDiameterMin.SelectedIndex);
            ReadNumberWithUnits(ref Tool.CutDiameterMax, tbCuttingDiameterMax, 0.0254, 0.001, 4, 3, cbCuttingDiameterMax.SelectedIndex);
            ReadNumberWithUnits(ref Tool.CutLength, tbLength, 0.0254, 0.001, 4, 3, cbLengthUnits.SelectedIndex);
            ReadNumberWithUnits(ref Tool.LengthOverall, tbLengthOverall, 0.0254, 0.001, 4, 3, cbLengthOverallUnits.SelectedIndex);
            ReadNumberWithUnits(ref Tool.LengthBelowShank, tbLengthBelowShank, 0.0254, 0.001, 4, 3, cbLengthBelowShankUnits.SelectedIndex);
            ReadNumberWithUnits(ref Tool.ShankLength, tbShankLength, 0.0254, 0.001, 4, 3, cbShankLengthUnits.SelectedIndex);
            ReadNumberWithUnits(ref Tool.NeckDiameter, tbNeckDiameter, 0.0254, 0.001, 4, 3, cbNeckDiameterUnits.SelectedIndex);
            ReadNumberWithUnits(ref Tool.HeadLength, tbHeadLength, 0.0254, 0.001, 4, 3, cbHeadLengthUnits.SelectedIndex);
            ReadNumberWithUnits(ref Tool.NoseRadius, tbNoseRadius, 0.0254, 0.001, 4, 3, cbNoseUnits.SelectedIndex);
            // Surface speeds are turned back into spindle speed by dividing by the same factor
            // used for display, then truncated to int. Text that does not parse, or a cutting
            // diameter that is not positive, leaves SpeedMax unchanged.
            switch (cbMaxSpeedUnits.SelectedIndex)
            {
                case (1):
                    try
                    {
                        if (Tool.CutDiameter > 0.0) Tool.SpeedMax = (int)(Convert.ToDouble(tbMaxSpeed.Text) / (Tool.CutDiameter * Math.PI * 3.280839895013124));
                    }
                    catch { }
                    break;
                case (2):
                    try
                    {
                        if (Tool.CutDiameter > 0.0) Tool.SpeedMax = (int)(Convert.ToDouble(tbMaxSpeed.Text) / (Tool.CutDiameter * Math.PI));
                    }
                    catch { }
                    break;
                default:
                    try
                    {
                        Tool.SpeedMax = (int)(Convert.ToDouble(tbMaxSpeed.Text));
                    }
                    catch { }
                    break;
            }
            // Angles leave the unit index at its default of 1, which picks the second factor and
            // digit count; 3 places match the "{0:F3}" display.
            ReadNumberWithUnits(ref Tool.HelixAngle, tbHelixAngle, 1.0, 1.0, 3, 3);
            ReadNumberWithUnits(ref Tool.LeadAngle, tbLeadAngle, 1.0, 1.0, 3, 3);
            ReadNumberWithUnits(ref Tool.ReliefAngle, tbReliefAngle, 1.0, 1.0, 3, 3);
            ReadNumberWithUnits(ref Tool.RakeAngle, tbRakeAngle, 1.0, 1.0, 3, 3);
            ReadNumberWithUnits(ref Tool.SideAngle, tbSideAngle, 1.0, 1.0, 3, 3);
            ReadNumberWithUnits(ref Tool.BackAngle, tbBackAngle, 1.0, 1.0, 3, 3);

            // Imbalance and weight: 0.4536 is the inverse of the display factor; stored values are
            // taken as shown under any other index.
            ReadNumberWithUnits(ref Tool.Imbalance, tbImbalance, 0.4536, 1.0, 4, 3, cbImbalanceUnits.SelectedIndex);
            ReadNumberWithUnits(ref Tool.ImbAngle, tbImbAngle, 1.0, 1.0, 3, 3);
            ReadNumberWithUnits(ref Tool.Eccentricity, tbEccentricity, 0.0254, 0.001, 4, 3, cbEccentricityUnits.SelectedIndex);
            ReadNumberWithUnits(ref Tool.EccAngle, tbEccAngle, 1.0, 1.0, 3, 3);
            ReadNumberWithUnits(ref Tool.Weight, tbWeight, 0.4536, 1.0, 3, 3, cbWeightUnits.SelectedIndex);
            Tool.CadModel = tbCAD.Text;
            Tool.Photo1File = tbPhoto1.Text;
            Tool.Photo2File = tbPhoto2.Text;
            ReadNumberWithUnits(ref Tool.ClampingLength, tbClampingLength, 0.0254, 0.001, 4, 3, cbClampingLengthUnits.SelectedIndex);
            ReadNumberWithUnits(ref Tool.RampAngleMax, tbRampingAngleMax, 1.0, 1.0, 2, 2);
            ReadNumberWithUnits(ref Tool.PlungeDepthMax, tbPlungeDepthMax, 0.0254, 0.001, 4, 3, cbPlungeDepthMaxUnits.SelectedIndex);
            Tool.Barcode = cbBarcode.Text;
            Tool.UUID = tbUUID.Text;
            // Outer rows read boxes 0 to 4 and inner rows boxes 5 to 9, the same pairing
            // WriteToToolParams uses.
            for (int i = 0; i < 5; i++)
            {
                ReadNumberWithUnits(ref Tool.BodyDiameter[i], tbD[i], 0.0254, 0.001, 4, 3, cbU[i].SelectedIndex);
                ReadNumberWithUnits(ref Tool.BodyLength[i], tbL[i], 0.0254, 0.001, 4, 3, cbU[i].SelectedIndex);
                ReadNumberWithUnits(ref Tool.BodyInnerDiameter[i], tbD[i + 5], 0.0254, 0.001, 4, 3, cbU[i + 5].SelectedIndex);
                ReadNumberWithUnits(ref Tool.BodyInnerLength[i], tbL[i + 5], 0.0254, 0.001, 4, 3, cbU[i + 5].SelectedIndex);
            }
            ReadNumberWithUnits(ref Tool.BodyTaperAngle[0], tbBodyTaperAngle, 1.0, 1.0, 2, 2);
            ReadNumberWithUnits(ref Tool.BodyTaperAngle[1], tbBodyTaperAngle2, 1.0, 1.0, 2, 2);
            ReadNumberWithUnits(ref Tool.BodyTaperAngle[2], tbBodyTaperAngle3, 1.0, 1.0, 2, 2);
            ReadNumberWithUnits(ref Tool.BodyTaperAngle[3], tbBodyTaperAngle4, 1.0, 1.0, 2, 2);
            ReadNumberWithUnits(ref Tool.BodyTaperAngle[4], tbBodyTaperAngle5, 1.0, 1.0, 2, 2);
            // Quantity uses factor 1 and 0 digits, matching its "{0:F0}" display, so an unchanged
            // whole number is kept as stored.
            ReadNumberWithUnits(ref Tool.Quantity, tbQuantity, 1, 1, 0);
            if (ckComplete.Checked == true)
            {
                Tool.Complete = 1;
            }
            else
            {
                Tool.Complete = 0;
            }
        }
        private void tbCustName_KeyUp(object sender, KeyEventArgs e)
        {
            // Updates only the customer name on each key and redisplays at once, so the owner is
            // notified while typing.
            if (sender == tbCustName)
            {
                Tool.CustName = tbCustName.Text;
                WriteToToolParams(0, 0);
            }
        }
        private void tbGeneric_Leave(object sender, EventArgs e)
        {
            // Reading then redisplaying turns the typed text into the stored value's format, or
            // restores the old value when the text did not parse.
            Get();
            WriteToToolParams(0);
        }
        private void tbGeneric_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                // Same round trip on Return; Handled stops the key from going on to the control.
                Get();
                WriteToToolParams(0, 0);
                e.Handled = true;
            }
        }
        private void tbBodyLength_Leave(object sender, EventArgs e)
        {
        }
        private void tbBodyDiameter_Leave(object sender, EventArgs e)
        {
        }
        private void cbUpdateLists_Leave(object sender, EventArgs e)
        {
            // Rebuilds the connection list as well, since a changed style or type can change its
            // choices.
            Get();
            WriteToToolParams(0, 1);
        }
        private void tbUpdateLists_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                Get();
                WriteToToolParams(0, 1);
                e.Handled = true;
            }
        }
        private void cbUnits_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Converts the shown text to the newly selected unit from the stored values; text
            // typed but not yet read by Get is overwritten.
            WriteToToolParams(0);
        }
        private void tbFlutes_Leave(object sender, EventArgs e)
        {
            // n stays −1 when the text does not parse, so no change is made.
            int n = -1;
            try
            {
                n = Convert.ToInt32(tbFlutes.Text);
            }
            catch { }
            // A count below 1, or the same count as before, keeps the existing angles and runout.
            if (n >= 1 && n != Tool.Flutes)
            {
                Tool.Flutes = n;
                // A new count replaces both arrays, so runout restarts at zero for every flute.
                Tool.FluteAngles = new double[Tool.Flutes];
                Tool.Runout = new double[Tool.Flutes];
                for (int a = 0; a < Tool.Flutes; a++)
                {
                    // Angles are spaced evenly from 0: 4 flutes give 0, 90, 180 and 270.
                    Tool.FluteAngles[a] = a * 360.0 / Tool.Flutes;
                }
            }
            // Redisplay also restores the previous count when the text was rejected.
            WriteToToolParams(0);
        }
    }
}
