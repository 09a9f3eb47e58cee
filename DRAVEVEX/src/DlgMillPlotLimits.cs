/*
 * Edits the scaling mode and axis limits of one chart at a time, chosen from a combo box of 23
 * entries, along with the six autoscale frequency bounds held in DravevexP. Each handler turns the
 * combo index L into a plot number using the same table, and uses that number to index PlotRange.
 * Set copies the model into the text boxes and enables the boxes for the stored mode, and Get
 * reads the boxes back into the model. Handlers that change the chart call Get before changing L
 * or redrawing, then Set to refresh, and redraws go through DravevexParent.ShowNewMaxPlot.
 * DravevexParent, PlotRange and DravevexP must be in place before the Load event runs Initialize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// Lets the user pick one chart in cbPlot and edit its scaling mode and axis limits in
    /// PlotRange, plus the shared autoscale frequency ranges in DravevexP.
    /// </summary>
    public class DlgMillPlotLimits : UserControl
    {
        private IContainer components;

        /// <summary>
        /// Its selected index and L are kept equal: Initialize selects L, and the commit handler
        /// sets L from the selection.
        /// </summary>
        private ComboBox cbPlot;

        /// <summary>
        /// rbAutoscale, rbFixed and rbRemember stand for Autoscale values 0, 1 and 2. For those
        /// three values Set checks one button and clears the other two, and rbAutoscale_Click reads
        /// them back.
        /// </summary>
        private RadioButton rbAutoscale;

        private RadioButton rbFixed;

        private RadioButton rbRemember;

        private Label label2;

        private TextBox tbFreqToolMin;

        private TextBox tbFreqToolMax;

        private Label label3;

        private TextBox tbFreqWorkMax;

        private TextBox tbFreqWorkMin;

        private Label label4;

        private Label label5;

        private TextBox tbFreqCrossMax;

        private TextBox tbFreqCrossMin;

        private Label label6;

        private Label label7;

        private TextBox tbYDivs;

        private TextBox tbYMax;

        private Label label8;

        private TextBox tbYMin;

        /// <summary>
        /// The three Y2 boxes show the YR fields of PlotRange, which the form labels as the bottom
        /// Y axis.
        /// </summary>
        private TextBox tbY2Min;

        private TextBox tbY2Divs;

        private TextBox tbY2Max;

        private Label label9;

        private TextBox tbXMin;

        private TextBox tbXDivs;

        private TextBox tbXMax;

        private Label label10;

        private Label label11;

        private Label label12;

        private Label label13;

        private Button bnGet;

        private Button bnSet;

        private GroupBox groupBox1;

        /// <summary>
        /// Combo index of the chart being edited, 0 to 22. A value outside that range makes Set,
        /// Get and every handler stop before touching PlotRange.
        /// </summary>
        public int L;

        /// <summary>
        /// The parent's plot number, read once at load. Only Initialize uses it, to pick the first
        /// combo index.
        /// </summary>
        public int CurrentLayout;

        public int DataCollector;

        /// <summary>
        /// Holds the six autoscale frequency bounds shared by every chart, and MachineType, which
        /// picks the titles of the first 19 combo items.
        /// </summary>
        public DravevexParams DravevexP;

        /// <summary>
        /// Indexed by plot number, not by combo index. Every handler converts L to a plot number
        /// with the same table, so any change to it must be made in all of them.
        /// </summary>
        public PlotRangeStruct[] PlotRange;

        /// <summary>
        /// Supplies CurrentPlot at load, MaxPlot1 for number formatting and the live axis ranges,
        /// and ShowNewMaxPlot to redraw a chart.
        /// </summary>
        public DRAVEVEX DravevexParent;

        /// <summary>
        /// DravevexParent must be assigned before the control loads, because its CurrentPlot is read
        /// here.
        /// </summary>
        private void DlgMillPlotLimits_Load(Object sender, EventArgs e)
        {
            CurrentLayout = DravevexParent.CurrentPlot;
            Initialize();
        }

        /// <summary>
        /// Maps the parent's plot number to a combo index: 0–14 stay as they are, 18 becomes 15,
        /// and 28–30 become 16–18. Any other plot number falls back to index 0.
        /// </summary>
        private void Initialize()
        {
            DataCollector = 0;
            L = 0;
            // For example, plot 29 gives L = 17, while plot 20 matches none of the tests, so L
            // stays 0.
            if (CurrentLayout >= 0 && CurrentLayout <= 14)
            {
                L = CurrentLayout;
            }

            if (CurrentLayout == 18)
            {
                L = 15;
            }

            if (CurrentLayout >= 28 && CurrentLayout <= 30)
            {
                L = CurrentLayout - 12;
            }

            // Set runs before the combo is filled. It depends only on L, not on the combo items.
            Set();
            cbPlot.Items.Clear();
            // Items must be inserted in index order, 0 to 22, so that each combo index matches the
            // table that maps L to a plot number.
            for (var i = 0; i <= 14; i++)
            {
                // For these first 15 items the plot number passed to PlotTitle equals the combo
                // index.
                cbPlot.Items.Insert(i, DravevexLabel.PlotTitle(DravevexP.MachineType, i, 0));
            }

            // Plot 18 is the only one offered from 15 to 27, so plots 15 to 17 and 19 to 27 have
            // no combo entry.
            cbPlot.Items.Insert(15, DravevexLabel.PlotTitle(DravevexP.MachineType, 18, 0));
            for (var i = 28; i <= 30; i++)
            {
                // i - 12 places plots 28, 29 and 30 at indices 16, 17 and 18, matching the table
                // in Set.
                cbPlot.Items.Insert(i - 12, DravevexLabel.PlotTitle(DravevexP.MachineType, i, 0));
            }

            // The last four titles are fixed text rather than PlotTitle. Their plot numbers 55,
            // 69, 71 and 70 appear only in the lookup tables.
            cbPlot.Items.Insert(19, "Rentero Plot");
            cbPlot.Items.Insert(20, "DOC (Axial) Plot");
            cbPlot.Items.Insert(21, "Power (Axial) Plot");
            cbPlot.Items.Insert(22, "MRR (Axial) Plot");
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so this does
            // not write anything back through Get.
            cbPlot.SelectedIndex = L;
        }

        /// <summary>
        /// Copies the model into the text boxes and enables only the boxes that belong to the
        /// selected mode. Autoscale 0 enables the frequency ranges, 1 enables the fixed limits and
        /// divisions, and 2 disables both groups.
        /// </summary>
        public void Set()
        {
            // F0 rounds to whole numbers, so a stored bound of 250.6 shows as 251.
            tbFreqToolMin.Text = DravevexP.AutoScaleToolMin.ToString("F0");
            tbFreqToolMax.Text = DravevexP.AutoScaleToolMax.ToString("F0");
            tbFreqWorkMin.Text = DravevexP.AutoScaleWorkMin.ToString("F0");
            tbFreqWorkMax.Text = DravevexP.AutoScaleWorkMax.ToString("F0");
            tbFreqCrossMin.Text = DravevexP.AutoScaleCrossMin.ToString("F0");
            tbFreqCrossMax.Text = DravevexP.AutoScaleCrossMax.ToString("F0");
            // Combo index to plot number: 0–14 map to the same number, 15 to 18, 16–18 to 28–30,
            // 19 to 55, 20 to 69, 21 to 71 and 22 to 70. For example, L = 17 gives plot 29.
            var i = -1;
            if (L >= 0 && L <= 14)
            {
                i = L;
            }

            if (L == 15)
            {
                i = 18;
            }

            if (L >= 16 && L <= 18)
            {
                i = L + 12;
            }

            if (L == 19)
            {
                i = 55;
            }

            if (L == 20)
            {
                i = 69;
            }

            if (L == 21)
            {
                i = 71;
            }

            if (L == 22)
            {
                i = 70;
            }

            // The frequency boxes above are still refreshed when there is no plot to show.
            if (i == -1)
            {
                return;
            }

            // The X limits are rounded by F0 like the frequencies, unlike the Y limits below.
            tbXMin.Text = PlotRange[i].XMin.ToString("F0");
            tbXMax.Text = PlotRange[i].XMax.ToString("F0");
            tbXDivs.Text = PlotRange[i].XDivs.ToString();
            // The Y limits go through PrintBestFormat rather than F0, so values below 1 are not
            // shown as "0".
            tbYMin.Text = DravevexParent.MaxPlot1.PrintBestFormat(PlotRange[i].YMin);
            tbYMax.Text = DravevexParent.MaxPlot1.PrintBestFormat(PlotRange[i].YMax);
            tbYDivs.Text = PlotRange[i].YDivs.ToString();
            tbY2Min.Text = DravevexParent.MaxPlot1.PrintBestFormat(PlotRange[i].YRMin);
            tbY2Max.Text = DravevexParent.MaxPlot1.PrintBestFormat(PlotRange[i].YRMax);
            tbY2Divs.Text = PlotRange[i].YRDivs.ToString();
            // For an Autoscale value other than 0, 1 or 2, the radio buttons and the enabled state
            // of the boxes are left as they were.
            switch (PlotRange[i].Autoscale)
            {
                case 0:
                    rbAutoscale.Checked = true;
                    rbFixed.Checked = false;
                    rbRemember.Checked = false;
                    tbFreqToolMin.Enabled = true;
                    tbFreqToolMax.Enabled = true;
                    tbFreqWorkMin.Enabled = true;
                    tbFreqWorkMax.Enabled = true;
                    tbFreqCrossMin.Enabled = true;
                    tbFreqCrossMax.Enabled = true;
                    tbXMin.Enabled = false;
                    tbXMax.Enabled = false;
                    tbXDivs.Enabled = false;
                    tbYMin.Enabled = false;
                    tbYMax.Enabled = false;
                    tbYDivs.Enabled = false;
                    tbY2Min.Enabled = false;
                    tbY2Max.Enabled = false;
                    tbY2Divs.Enabled = false;
                    break;
                case 1:
                    rbAutoscale.Checked = false;
                    rbFixed.Checked = true;
                    rbRemember.Checked = false;
                    tbFreqToolMin.Enabled = false;
                    tbFreqToolMax.Enabled = false;
                    tbFreqWorkMin.Enabled = false;
                    tbFreqWorkMax.Enabled = false;
                    tbFreqCrossMin.Enabled = false;
                    tbFreqCrossMax.Enabled = false;
                    tbXMin.Enabled = true;
                    tbXMax.Enabled = true;
                    tbXDivs.Enabled = true;
                    tbYMin.Enabled = true;
                    tbYMax.Enabled = true;
                    tbYDivs.Enabled = true;
                    tbY2Min.Enabled = true;
                    tbY2Max.Enabled = true;
                    tbY2Divs.Enabled = true;
                    break;
                case 2:
                    rbAutoscale.Checked = false;
                    rbFixed.Checked = false;
                    rbRemember.Checked = true;
                    tbFreqToolMin.Enabled = false;
                    tbFreqToolMax.Enabled = false;
                    tbFreqWorkMin.Enabled = false;
                    tbFreqWorkMax.Enabled = false;
                    tbFreqCrossMin.Enabled = false;
                    tbFreqCrossMax.Enabled = false;
                    tbXMin.Enabled = false;
                    tbXMax.Enabled = false;
                    tbXDivs.Enabled = false;
                    tbYMin.Enabled = false;
                    tbYMax.Enabled = false;
                    tbYDivs.Enabled = false;
                    tbY2Min.Enabled = false;
                    tbY2Max.Enabled = false;
                    tbY2Divs.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Reverses Set: it reads the boxes back into DravevexP and into the PlotRange entry for L.
        /// Frequencies are passed bounds of 100000 and 0, and divisions 100 and 1.
        /// </summary>
        public void Get()
        {
            // The frequency bounds are read before the plot lookup and its early return, so they
            // are read back for any L.
            UserInput.TextBox(ref DravevexP.AutoScaleToolMin, tbFreqToolMin, 100000.0, 0.0);
            UserInput.TextBox(ref DravevexP.AutoScaleToolMax, tbFreqToolMax, 100000.0, 0.0);
            UserInput.TextBox(ref DravevexP.AutoScaleWorkMin, tbFreqWorkMin, 100000.0, 0.0);
            UserInput.TextBox(ref DravevexP.AutoScaleWorkMax, tbFreqWorkMax, 100000.0, 0.0);
            UserInput.TextBox(ref DravevexP.AutoScaleCrossMin, tbFreqCrossMin, 100000.0, 0.0);
            UserInput.TextBox(ref DravevexP.AutoScaleCrossMax, tbFreqCrossMax, 100000.0, 0.0);
            var i = -1;
            if (L >= 0 && L <= 14)
            {
                i = L;
            }

            if (L == 15)
            {
                i = 18;
            }

            if (L >= 16 && L <= 18)
            {
                i = L + 12;
            }

            if (L == 19)
            {
                i = 55;
            }

            if (L == 20)
            {
                i = 69;
            }

            if (L == 21)
            {
                i = 71;
            }

            if (L == 22)
            {
                i = 70;
            }

            if (i == -1)
            {
                return;
            }

            // Disabled boxes are read here too, so fixed limits that Set displayed are written
            // back unchanged.
            UserInput.TextBox(ref PlotRange[i].XMin, tbXMin, 1e+100, -1e+100);
            UserInput.TextBox(ref PlotRange[i].XMax, tbXMax, 1e+100, -1e+100);
            // The limits are passed bounds of 1e+100 and -1e+100, so unlike the frequencies their
            // lower bound is negative.
            UserInput.TextBox(ref PlotRange[i].XDivs, tbXDivs, 100, 1);
            UserInput.TextBox(ref PlotRange[i].YMin, tbYMin, 1e+100, -1e+100);
            UserInput.TextBox(ref PlotRange[i].YMax, tbYMax, 1e+100, -1e+100);
            UserInput.TextBox(ref PlotRange[i].YDivs, tbYDivs, 100, 1);
            UserInput.TextBox(ref PlotRange[i].YRMin, tbY2Min, 1e+100, -1e+100);
            UserInput.TextBox(ref PlotRange[i].YRMax, tbY2Max, 1e+100, -1e+100);
            UserInput.TextBox(ref PlotRange[i].YRDivs, tbY2Divs, 100, 1);
        }

        /// <summary>
        /// Handles the Click event of all three radio buttons. The checked button decides the
        /// Autoscale mode, then Get and Set save the edits and re-enable the matching boxes.
        /// </summary>
        private void rbAutoscale_Click(Object sender, EventArgs e)
        {
            // This is the same lookup as in Set. It must stay identical, or the mode would be
            // stored on a different PlotRange entry than the one shown.
            var i = -1;
            if (L >= 0 && L <= 14)
            {
                i = L;
            }

            if (L == 15)
            {
                i = 18;
            }

            if (L >= 16 && L <= 18)
            {
                i = L + 12;
            }

            if (L == 19)
            {
                i = 55;
            }

            if (L == 20)
            {
                i = 69;
            }

            if (L == 21)
            {
                i = 71;
            }

            if (L == 22)
            {
                i = 70;
            }

            if (i == -1)
            {
                return;
            }

            // The three buttons share groupBox1, so WinForms unchecks the others when one is
            // clicked, and normally just one of these tests matches.
            if (rbAutoscale.Checked)
            {
                PlotRange[i].Autoscale = 0;
            }

            if (rbFixed.Checked)
            {
                PlotRange[i].Autoscale = 1;
            }

            if (rbRemember.Checked)
            {
                PlotRange[i].Autoscale = 2;
            }

            // Get saves what is typed, including boxes about to be disabled. Set then reloads them
            // and switches which boxes are enabled for the new mode.
            Get();
            Set();
        }

        private void cbPlot_SelectionChangeCommitted(Object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and the range test below turns that
            // into an early return.
            var p = cbPlot.SelectedIndex;
            if (p < 0 || p > 22)
            {
                return;
            }

            // Get must run while L still names the old plot, so that edits to it are saved before
            // the boxes are reloaded for the new one.
            Get();
            L = p;
            Set();
            // Repeats the lookup on the new L to choose the chart the parent shows.
            var num = -1;
            if (L >= 0 && L <= 14)
            {
                num = L;
            }

            if (L == 15)
            {
                num = 18;
            }

            if (L >= 16 && L <= 18)
            {
                num = L + 12;
            }

            if (L == 19)
            {
                num = 55;
            }

            if (L == 20)
            {
                num = 69;
            }

            if (L == 21)
            {
                num = 71;
            }

            if (L == 22)
            {
                num = 70;
            }

            if (num != -1)
            {
                DravevexParent.ShowNewMaxPlot(num);
            }
        }

        /// <summary>
        /// Saves the boxes first, so the redraw uses the values on screen. Set then shows the
        /// stored values again.
        /// </summary>
        private void bnSet_Click(Object sender, EventArgs e)
        {
            Get();
            var num = -1;
            if (L >= 0 && L <= 14)
            {
                num = L;
            }

            if (L == 15)
            {
                num = 18;
            }

            if (L >= 16 && L <= 18)
            {
                num = L + 12;
            }

            if (L == 19)
            {
                num = 55;
            }

            if (L == 20)
            {
                num = 69;
            }

            if (L == 21)
            {
                num = 71;
            }

            if (L == 22)
            {
                num = 70;
            }

            if (num == -1)
            {
                return;
            }

            // ShowNewMaxPlot receives the plot number, not the combo index, so for L = 15 it gets
            // 18.
            DravevexParent.ShowNewMaxPlot(num);
            Set();
        }

        private void bnGet_Click(Object sender, EventArgs e)
        {
            // Unlike bnSet_Click, this does not call Get first. Unsaved edits in the boxes, the
            // frequency boxes included, are replaced when Set refreshes them.
            var num = -1;
            if (L >= 0 && L <= 14)
            {
                num = L;
            }

            if (L == 15)
            {
                num = 18;
            }

            if (L >= 16 && L <= 18)
            {
                num = L + 12;
            }

            if (L == 19)
            {
                num = 55;
            }

            if (L == 20)
            {
                num = 69;
            }

            if (L == 21)
            {
                num = 71;
            }

            if (L == 22)
            {
                num = 70;
            }

            if (num == -1)
            {
                return;
            }

            // The X range and the top Y axis come from G[0], and the second Y axis from G[1].
            PlotRange[num].XMin = DravevexParent.MaxPlot1.G[0].AxisRange.XMin;
            // Whatever chart MaxPlot1 currently holds, its axes are stored under the plot number
            // for L. Autoscale is left unchanged.
            PlotRange[num].XMax = DravevexParent.MaxPlot1.G[0].AxisRange.XMax;
            PlotRange[num].YMin = DravevexParent.MaxPlot1.G[0].AxisRange.YMin;
            PlotRange[num].YMax = DravevexParent.MaxPlot1.G[0].AxisRange.YMax;
            PlotRange[num].YRMin = DravevexParent.MaxPlot1.G[1].AxisRange.YMin;
            PlotRange[num].YRMax = DravevexParent.MaxPlot1.G[1].AxisRange.YMax;
            PlotRange[num].XDivs = DravevexParent.MaxPlot1.G[0].AxisRange.XDivs;
            PlotRange[num].YDivs = DravevexParent.MaxPlot1.G[0].AxisRange.YDivs;
            PlotRange[num].YRDivs = DravevexParent.MaxPlot1.G[1].AxisRange.YDivs;
            // Refreshes the boxes so they show the ranges that were just loaded.
            Set();
        }

        /// <summary>
        /// Releases the designer container when disposing from code, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls, then wires the events: the combo's commit, one shared
        /// Click handler for the three radio buttons, the two buttons and Load. Layout is suspended
        /// during setup so the controls are laid out once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            cbPlot = new ComboBox();
            rbAutoscale = new RadioButton();
            rbFixed = new RadioButton();
            rbRemember = new RadioButton();
            label2 = new Label();
            tbFreqToolMin = new TextBox();
            tbFreqToolMax = new TextBox();
            label3 = new Label();
            tbFreqWorkMax = new TextBox();
            tbFreqWorkMin = new TextBox();
            label4 = new Label();
            label5 = new Label();
            tbFreqCrossMax = new TextBox();
            tbFreqCrossMin = new TextBox();
            label6 = new Label();
            label7 = new Label();
            tbYDivs = new TextBox();
            tbYMax = new TextBox();
            label8 = new Label();
            tbYMin = new TextBox();
            tbY2Min = new TextBox();
            tbY2Divs = new TextBox();
            tbY2Max = new TextBox();
            label9 = new Label();
            tbXMin = new TextBox();
            tbXDivs = new TextBox();
            tbXMax = new TextBox();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            bnGet = new Button();
            bnSet = new Button();
            groupBox1 = new GroupBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            cbPlot.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPlot.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbPlot.FormattingEnabled = true;
            cbPlot.Location = new Point(102, 11);
            cbPlot.Margin = new Padding(3, 5, 3, 5);
            cbPlot.Name = "cbPlot";
            cbPlot.Size = new Size(502, 24);
            cbPlot.TabIndex = 1;
            cbPlot.SelectionChangeCommitted += cbPlot_SelectionChangeCommitted;
            rbAutoscale.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            rbAutoscale.Location = new Point(15, 21);
            rbAutoscale.Name = "rbAutoscale";
            rbAutoscale.Size = new Size(433, 25);
            rbAutoscale.TabIndex = 2;
            rbAutoscale.TabStop = true;
            rbAutoscale.Text = "Autoscale the plot over a given x-axis range";
            rbAutoscale.UseVisualStyleBackColor = true;
            rbAutoscale.Click += rbAutoscale_Click;
            rbFixed.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            rbFixed.Location = new Point(15, 142);
            rbFixed.Name = "rbFixed";
            rbFixed.Size = new Size(433, 25);
            rbFixed.TabIndex = 3;
            rbFixed.TabStop = true;
            rbFixed.Text = "Fix the plot range";
            rbFixed.UseVisualStyleBackColor = true;
            rbFixed.Click += rbAutoscale_Click;
            rbRemember.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            rbRemember.Location = new Point(15, 308);
            rbRemember.Name = "rbRemember";
            rbRemember.Size = new Size(433, 25);
            rbRemember.TabIndex = 4;
            rbRemember.TabStop = true;
            rbRemember.Text = "Remember the previous plot range";
            rbRemember.UseVisualStyleBackColor = true;
            rbRemember.Click += rbAutoscale_Click;
            label2.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(23, 53);
            label2.Name = "label2";
            label2.Size = new Size(195, 21);
            label2.TabIndex = 5;
            label2.Text = "Tool Frequency Range:";
            label2.TextAlign = ContentAlignment.MiddleRight;
            tbFreqToolMin.Location = new Point(223, 51);
            tbFreqToolMin.Name = "tbFreqToolMin";
            tbFreqToolMin.Size = new Size(97, 22);
            tbFreqToolMin.TabIndex = 6;
            tbFreqToolMin.TextAlign = HorizontalAlignment.Right;
            tbFreqToolMax.Location = new Point(345, 51);
            tbFreqToolMax.Name = "tbFreqToolMax";
            tbFreqToolMax.Size = new Size(97, 22);
            tbFreqToolMax.TabIndex = 7;
            tbFreqToolMax.TextAlign = HorizontalAlignment.Right;
            label3.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Location = new Point(318, 52);
            label3.Name = "label3";
            label3.Size = new Size(26, 21);
            label3.TabIndex = 8;
            label3.Text = "to";
            label3.TextAlign = ContentAlignment.MiddleRight;
            tbFreqWorkMax.Location = new Point(345, 79);
            tbFreqWorkMax.Name = "tbFreqWorkMax";
            tbFreqWorkMax.Size = new Size(97, 22);
            tbFreqWorkMax.TabIndex = 11;
            tbFreqWorkMax.TextAlign = HorizontalAlignment.Right;
            tbFreqWorkMin.Location = new Point(223, 79);
            tbFreqWorkMin.Name = "tbFreqWorkMin";
            tbFreqWorkMin.Size = new Size(97, 22);
            tbFreqWorkMin.TabIndex = 10;
            tbFreqWorkMin.TextAlign = HorizontalAlignment.Right;
            label4.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(23, 81);
            label4.Name = "label4";
            label4.Size = new Size(195, 21);
            label4.TabIndex = 9;
            label4.Text = "Workpiece Frequency Range:";
            label4.TextAlign = ContentAlignment.MiddleRight;
            label5.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.Location = new Point(318, 80);
            label5.Name = "label5";
            label5.Size = new Size(26, 21);
            label5.TabIndex = 12;
            label5.Text = "to";
            label5.TextAlign = ContentAlignment.MiddleRight;
            tbFreqCrossMax.Location = new Point(345, 107);
            tbFreqCrossMax.Name = "tbFreqCrossMax";
            tbFreqCrossMax.Size = new Size(97, 22);
            tbFreqCrossMax.TabIndex = 15;
            tbFreqCrossMax.TextAlign = HorizontalAlignment.Right;
            tbFreqCrossMin.Location = new Point(223, 107);
            tbFreqCrossMin.Name = "tbFreqCrossMin";
            tbFreqCrossMin.Size = new Size(97, 22);
            tbFreqCrossMin.TabIndex = 14;
            tbFreqCrossMin.TextAlign = HorizontalAlignment.Right;
            label6.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.Location = new Point(23, 109);
            label6.Name = "label6";
            label6.Size = new Size(195, 21);
            label6.TabIndex = 13;
            label6.Text = "Cross Frequency Range:";
            label6.TextAlign = ContentAlignment.MiddleRight;
            label7.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label7.Location = new Point(318, 108);
            label7.Name = "label7";
            label7.Size = new Size(26, 21);
            label7.TabIndex = 16;
            label7.Text = "to";
            label7.TextAlign = ContentAlignment.MiddleRight;
            tbYDivs.Location = new Point(406, 188);
            tbYDivs.Name = "tbYDivs";
            tbYDivs.Size = new Size(97, 22);
            tbYDivs.TabIndex = 22;
            tbYDivs.TextAlign = HorizontalAlignment.Right;
            tbYMax.Location = new Point(284, 188);
            tbYMax.Name = "tbYMax";
            tbYMax.Size = new Size(97, 22);
            tbYMax.TabIndex = 21;
            tbYMax.TextAlign = HorizontalAlignment.Right;
            label8.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.Location = new Point(31, 190);
            label8.Name = "label8";
            label8.Size = new Size(127, 21);
            label8.TabIndex = 17;
            label8.Text = "Y-Axis (Top)";
            label8.TextAlign = ContentAlignment.MiddleRight;
            tbYMin.Location = new Point(162, 188);
            tbYMin.Name = "tbYMin";
            tbYMin.Size = new Size(97, 22);
            tbYMin.TabIndex = 20;
            tbYMin.TextAlign = HorizontalAlignment.Right;
            tbY2Min.Location = new Point(162, 216);
            tbY2Min.Name = "tbY2Min";
            tbY2Min.Size = new Size(97, 22);
            tbY2Min.TabIndex = 23;
            tbY2Min.TextAlign = HorizontalAlignment.Right;
            tbY2Divs.Location = new Point(406, 216);
            tbY2Divs.Name = "tbY2Divs";
            tbY2Divs.Size = new Size(97, 22);
            tbY2Divs.TabIndex = 25;
            tbY2Divs.TextAlign = HorizontalAlignment.Right;
            tbY2Max.Location = new Point(284, 216);
            tbY2Max.Name = "tbY2Max";
            tbY2Max.Size = new Size(97, 22);
            tbY2Max.TabIndex = 24;
            tbY2Max.TextAlign = HorizontalAlignment.Right;
            label9.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label9.Location = new Point(31, 217);
            label9.Name = "label9";
            label9.Size = new Size(127, 21);
            label9.TabIndex = 21;
            label9.Text = "Y-Axis (Bottom)";
            label9.TextAlign = ContentAlignment.MiddleRight;
            tbXMin.Location = new Point(162, 244);
            tbXMin.Name = "tbXMin";
            tbXMin.Size = new Size(97, 22);
            tbXMin.TabIndex = 26;
            tbXMin.TextAlign = HorizontalAlignment.Right;
            tbXDivs.Location = new Point(406, 244);
            tbXDivs.Name = "tbXDivs";
            tbXDivs.Size = new Size(97, 22);
            tbXDivs.TabIndex = 28;
            tbXDivs.TextAlign = HorizontalAlignment.Right;
            tbXMax.Location = new Point(284, 244);
            tbXMax.Name = "tbXMax";
            tbXMax.Size = new Size(97, 22);
            tbXMax.TabIndex = 27;
            tbXMax.TextAlign = HorizontalAlignment.Right;
            label10.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label10.Location = new Point(31, 246);
            label10.Name = "label10";
            label10.Size = new Size(127, 21);
            label10.TabIndex = 25;
            label10.Text = "X-Axis";
            label10.TextAlign = ContentAlignment.MiddleRight;
            label11.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label11.Location = new Point(162, 165);
            label11.Name = "label11";
            label11.Size = new Size(97, 21);
            label11.TabIndex = 29;
            label11.Text = "Minimum";
            label11.TextAlign = ContentAlignment.MiddleCenter;
            label12.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label12.Location = new Point(284, 165);
            label12.Name = "label12";
            label12.Size = new Size(97, 21);
            label12.TabIndex = 30;
            label12.Text = "Maximum";
            label12.TextAlign = ContentAlignment.MiddleCenter;
            label13.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.Location = new Point(406, 165);
            label13.Name = "label13";
            label13.Size = new Size(97, 21);
            label13.TabIndex = 31;
            label13.Text = "Divisions";
            label13.TextAlign = ContentAlignment.MiddleCenter;
            bnGet.Location = new Point(232, 272);
            bnGet.Name = "bnGet";
            bnGet.Size = new Size(200, 27);
            bnGet.TabIndex = 29;
            bnGet.Text = "Load Plot Range";
            bnGet.UseVisualStyleBackColor = true;
            bnGet.Click += bnGet_Click;
            bnSet.Location = new Point(245, 416);
            bnSet.Name = "bnSet";
            bnSet.Size = new Size(200, 27);
            bnSet.TabIndex = 3;
            bnSet.Text = "Set Plot Range Now";
            bnSet.UseVisualStyleBackColor = true;
            bnSet.Click += bnSet_Click;
            groupBox1.Controls.Add(bnGet);
            groupBox1.Controls.Add(label13);
            groupBox1.Controls.Add(rbAutoscale);
            groupBox1.Controls.Add(label12);
            groupBox1.Controls.Add(rbFixed);
            groupBox1.Controls.Add(label11);
            groupBox1.Controls.Add(rbRemember);
            groupBox1.Controls.Add(tbXMin);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(tbXDivs);
            groupBox1.Controls.Add(tbFreqToolMin);
            groupBox1.Controls.Add(tbXMax);
            groupBox1.Controls.Add(tbFreqToolMax);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(tbY2Min);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(tbY2Divs);
            groupBox1.Controls.Add(tbFreqWorkMin);
            groupBox1.Controls.Add(tbY2Max);
            groupBox1.Controls.Add(tbFreqWorkMax);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(tbYMin);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(tbYDivs);
            groupBox1.Controls.Add(tbFreqCrossMin);
            groupBox1.Controls.Add(tbYMax);
            groupBox1.Controls.Add(tbFreqCrossMax);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label7);
            groupBox1.Location = new Point(13, 16);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(602, 341);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Plot Scaling";
            AutoScaleDimensions = new SizeF(7f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(cbPlot);
            Controls.Add(groupBox1);
            Controls.Add(bnSet);
            Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(3, 5, 3, 5);
            Name = "DlgMillPlotLimits";
            Size = new Size(625, 525);
            Load += DlgMillPlotLimits_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// PlotRange and DravevexParent are not set here. The owner must assign them before the
        /// control loads, since Load reads the parent and Set indexes PlotRange.
        /// </summary>
        public DlgMillPlotLimits()
        {
            // DravevexP is created before InitializeComponent. It stays in use until the owner replaces
            // it.
            DravevexP = new DravevexParams();
            InitializeComponent();
        }
    }
}
