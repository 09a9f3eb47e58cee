/*
 * Lets a user scale the parameters held in a StabilityParams object with sliders and text boxes,
 * and redraws the parent window's current plot after each change. Each value is an integer where
 * 10000 means 100%, and every slider runs from 10 to 20000. A user edit always takes the same
 * path: control values are copied into Stability, WriteToLabels refreshes the labels and text
 * boxes, NeedToCalcRC is set, and ShowNewMaxPlot is called. WriteToTracks goes the other way,
 * pushing Stability into the sliders, and it also clears DebugReadEB. As a result, the Read EBs
 * button's flag of 1 is only in force during its own ShowNewMaxPlot call. Mode frequencies taken
 * from Modes.XModes are shown beside the fifteen EB sliders.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace IxmeLia
{
    public class DlgDebugSpaModel : Form
    {
        /// <summary>
        /// DravevexParent, Modes and Stability must all be assigned before the form is shown, because
        /// Load already reads Stability and Modes.
        /// </summary>
        public DRAVEVEX DravevexParent;
        /// <summary>
        /// WriteToLabels reads Modes.XModes.Length on every refresh, so XModes must not be null;
        /// only its first fifteen entries are ever displayed.
        /// </summary>
        public ModalParams Modes;
        /// <summary>
        /// Every Debug field here must stay within 10..20000 to be loaded into a slider, and
        /// DebugEB needs at least fifteen elements because indices 0 to 14 are read and written
        /// directly.
        /// </summary>
        public StabilityParams Stability;

        public DlgDebugSpaModel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared Scroll handler for all seven SPA Model sliders, and reached through
        /// trackM1_Scroll for the fifteen EB sliders. Moving any single slider therefore rewrites
        /// every Debug value in Stability from the current slider positions, not only the value
        /// that moved.
        /// </summary>
        private void trackLength_Scroll(object sender, EventArgs e)
        {
            Stability.DebugLength = trackLength.Value;
            Stability.DebugOD = trackDiameter.Value;
            Stability.DebugID = trackID.Value;
            Stability.DebugMass = trackMass.Value;
            Stability.DebugStiffness = trackStiffness.Value;
            Stability.DebugRatio = trackRatio.Value;
            Stability.DebugDamping = trackDamping.Value;
            // Slider trackMn writes DebugEB[n-1], so trackM1 maps to index 0 and trackM15 to index
            // 14.
            Stability.DebugEB[0] = trackM1.Value;
            Stability.DebugEB[1] = trackM2.Value;
            Stability.DebugEB[2] = trackM3.Value;
            Stability.DebugEB[3] = trackM4.Value;
            Stability.DebugEB[4] = trackM5.Value;
            Stability.DebugEB[5] = trackM6.Value;
            Stability.DebugEB[6] = trackM7.Value;
            Stability.DebugEB[7] = trackM8.Value;
            Stability.DebugEB[8] = trackM9.Value;
            Stability.DebugEB[9] = trackM10.Value;
            Stability.DebugEB[10] = trackM11.Value;
            Stability.DebugEB[11] = trackM12.Value;
            Stability.DebugEB[12] = trackM13.Value;
            Stability.DebugEB[13] = trackM14.Value;
            Stability.DebugEB[14] = trackM15.Value;
            // WriteToLabels also rewrites all fifteen EB text boxes, so any text typed there that
            // has not yet been committed by leaving the box is replaced with the stored value.
            WriteToLabels();
            DravevexParent.NeedToCalcRC = true;
            DravevexParent.ShowNewMaxPlot(DravevexParent.CurrentPlot, true);
        }

        /// <summary>
        /// Refreshes every label and text box from Stability and Modes only; it never reads the
        /// sliders, so it shows the stored state even after a text box or button has changed that
        /// state.
        /// </summary>
        private void WriteToLabels()
        {
            // Hundredths are shown as a percent with two decimals. For example, 10000 displays as
            // "100.00%", 10 as "0.10%", and 20000 as "200.00%".
            lbLength.Text = "Length: " + ((double)Stability.DebugLength / 100.0).ToString("F2") + "%";
            lbDiameter.Text = "Outer Diameter: " + ((double)Stability.DebugOD / 100.0).ToString("F2") + "%";
            lbID.Text = "Inner Diameter: " + ((double)Stability.DebugID / 100.0).ToString("F2") + "%";
            lbMass.Text = "Density: " + ((double)Stability.DebugMass / 100.0).ToString("F2") + "%";
            lbStiffness.Text = "Modulus: " + ((double)Stability.DebugStiffness / 100.0).ToString("F2") + "%";
            lbRatio.Text = "Ratio: " + ((double)Stability.DebugRatio / 100.0).ToString("F2") + "%";
            lbDamping.Text = "Damping: " + ((double)Stability.DebugDamping / 100.0).ToString("F2") + "%";
            // Slots past the end of XModes show "---", so a Modes object with six entries fills
            // labels 1 to 6 and dashes 7 to 15. Frequencies are rounded to whole numbers, and the
            // design-time "Mode n:" text is replaced with "n: ...".
            if (Modes.XModes.Length >= 1)
            {
                lbM1.Text = "1: " + Modes.XModes[0].Frequency.ToString("F0");
            } else {
                lbM1.Text = "1: ---";
            }
            if (Modes.XModes.Length >= 2)
            {
                lbM2.Text = "2: " + Modes.XModes[1].Frequency.ToString("F0");
            }
            else
            {
                lbM2.Text = "2: ---";
            }
            if (Modes.XModes.Length >= 3)
            {
                lbM3.Text = "3: " + Modes.XModes[2].Frequency.ToString("F0");
            }
            else
            {
                lbM3.Text = "3: ---";
            }
            if (Modes.XModes.Length >= 4)
            {
                lbM4.Text = "4: " + Modes.XModes[3].Frequency.ToString("F0");
            }
            else
            {
                lbM4.Text = "4: ---";
            }
            if (Modes.XModes.Length >= 5)
            {
                lbM5.Text = "5: " + Modes.XModes[4].Frequency.ToString("F0");
            }
            else
            {
                lbM5.Text = "5: ---";
            }
            if (Modes.XModes.Length >= 6)
            {
                lbM6.Text = "6: " + Modes.XModes[5].Frequency.ToString("F0");
            }
            else
            {
                lbM6.Text = "6: ---";
            }
            if (Modes.XModes.Length >= 7)
            {
                lbM7.Text = "7: " + Modes.XModes[6].Frequency.ToString("F0");
            }
            else
            {
                lbM7.Text = "7: ---";
            }
            if (Modes.XModes.Length >= 8)
            {
                lbM8.Text = "8: " + Modes.XModes[7].Frequency.ToString("F0");
            }
            else
            {
                lbM8.Text = "8: ---";
            }
            if (Modes.XModes.Length >= 9)
            {
                lbM9.Text = "9: " + Modes.XModes[8].Frequency.ToString("F0");
            }
            else
            {
                lbM9.Text = "9: ---";
            }
            if (Modes.XModes.Length >= 10)
            {
                lbM10.Text = "10: " + Modes.XModes[9].Frequency.ToString("F0");
            }
            else
            {
                lbM10.Text = "10: ---";
            }
            if (Modes.XModes.Length >= 11)
            {
                lbM11.Text = "11: " + Modes.XModes[10].Frequency.ToString("F0");
            }
            else
            {
                lbM11.Text = "11: ---";
            }
            if (Modes.XModes.Length >= 12)
            {
                lbM12.Text = "12: " + Modes.XModes[11].Frequency.ToString("F0");
            }
            else
            {
                lbM12.Text = "12: ---";
            }
            if (Modes.XModes.Length >= 13)
            {
                lbM13.Text = "13: " + Modes.XModes[12].Frequency.ToString("F0");
            }
            else
            {
                lbM13.Text = "13: ---";
            }
            if (Modes.XModes.Length >= 14)
            {
                lbM14.Text = "14: " + Modes.XModes[13].Frequency.ToString("F0");
            }
            else
            {
                lbM14.Text = "14: ---";
            }
            if (Modes.XModes.Length >= 15)
            {
                lbM15.Text = "15: " + Modes.XModes[14].Frequency.ToString("F0");
            }
            else
            {
                lbM15.Text = "15: ---";
            }
            // Each EB value is shown as a signed offset from 10000 in hundredths, which is the
            // inverse of the parsing in tbM1_Leave. For example, 10000 shows "0.000", 12500 shows
            // "25.000", 10 shows "-99.900", and 20000 shows "100.000".
            tbM1.Text = ((double)(Stability.DebugEB[0] - 10000) * 0.01).ToString("F3");
            tbM2.Text = ((double)(Stability.DebugEB[1] - 10000) * 0.01).ToString("F3");
            tbM3.Text = ((double)(Stability.DebugEB[2] - 10000) * 0.01).ToString("F3");
            tbM4.Text = ((double)(Stability.DebugEB[3] - 10000) * 0.01).ToString("F3");
            tbM5.Text = ((double)(Stability.DebugEB[4] - 10000) * 0.01).ToString("F3");
            tbM6.Text = ((double)(Stability.DebugEB[5] - 10000) * 0.01).ToString("F3");
            tbM7.Text = ((double)(Stability.DebugEB[6] - 10000) * 0.01).ToString("F3");
            tbM8.Text = ((double)(Stability.DebugEB[7] - 10000) * 0.01).ToString("F3");
            tbM9.Text = ((double)(Stability.DebugEB[8] - 10000) * 0.01).ToString("F3");
            tbM10.Text = ((double)(Stability.DebugEB[9] - 10000) * 0.01).ToString("F3");
            tbM11.Text = ((double)(Stability.DebugEB[10] - 10000) * 0.01).ToString("F3");
            tbM12.Text = ((double)(Stability.DebugEB[11] - 10000) * 0.01).ToString("F3");
            tbM13.Text = ((double)(Stability.DebugEB[12] - 10000) * 0.01).ToString("F3");
            tbM14.Text = ((double)(Stability.DebugEB[13] - 10000) * 0.01).ToString("F3");
            tbM15.Text = ((double)(Stability.DebugEB[14] - 10000) * 0.01).ToString("F3");
        }

        /// <summary>
        /// The TrackBar.Value setter throws ArgumentOutOfRangeException outside Minimum..Maximum,
        /// so every value copied here must lie in 10..20000. Setting Value from code does not raise
        /// Scroll, so this method does not loop back into trackLength_Scroll or trigger a redraw.
        /// </summary>
        private void WriteToTracks()
        {
            // This runs on every call, including from Load, so DebugReadEB is always 0 once any
            // handler in this form returns.
            Stability.DebugReadEB = 0;
            trackLength.Value = Stability.DebugLength;
            trackDiameter.Value = Stability.DebugOD;
            trackID.Value = Stability.DebugID;
            trackMass.Value = Stability.DebugMass;
            trackStiffness.Value = Stability.DebugStiffness;
            trackRatio.Value = Stability.DebugRatio;
            trackDamping.Value = Stability.DebugDamping;
            trackM1.Value = Stability.DebugEB[0];
            trackM2.Value = Stability.DebugEB[1];
            trackM3.Value = Stability.DebugEB[2];
            trackM4.Value = Stability.DebugEB[3];
            trackM5.Value = Stability.DebugEB[4];
            trackM6.Value = Stability.DebugEB[5];
            trackM7.Value = Stability.DebugEB[6];
            trackM8.Value = Stability.DebugEB[7];
            trackM9.Value = Stability.DebugEB[8];
            trackM10.Value = Stability.DebugEB[9];
            trackM11.Value = Stability.DebugEB[10];
            trackM12.Value = Stability.DebugEB[11];
            trackM13.Value = Stability.DebugEB[12];
            trackM14.Value = Stability.DebugEB[13];
            trackM15.Value = Stability.DebugEB[14];
        }

        /// <summary>
        /// On first display, loads the sliders and labels from the caller's Stability and Modes
        /// without requesting a recalculation or redraw.
        /// </summary>
        private void DlgDebugSpaModel_Load(object sender, EventArgs e)
        {
            WriteToTracks();
            WriteToLabels();
        }

        /// <summary>
        /// Shared Scroll handler for all fifteen EB sliders; it delegates so that both tabs follow
        /// a single update path.
        /// </summary>
        private void trackM1_Scroll(object sender, EventArgs e)
        {
            trackLength_Scroll(sender, e);
        }

        /// <summary>
        /// Raises DebugReadEB only for the duration of the redraw call below; WriteToTracks then
        /// lowers it again. The sliders and labels are then reloaded from whatever Stability holds
        /// after the redraw, so any value outside 10..20000 there makes the slider assignment
        /// throw.
        /// </summary>
        private void bnReadEB_Click(object sender, EventArgs e)
        {
            Stability.DebugReadEB = 1;
            DravevexParent.NeedToCalcRC = true;
            DravevexParent.ShowNewMaxPlot(DravevexParent.CurrentPlot, true);
            WriteToTracks();
            WriteToLabels();
        }

        private void bnClearEB_Click(object sender, EventArgs e)
        {
            // 10000 is the neutral value: it maps to "0.000" in the text boxes and to the slider
            // midpoint.
            for (int EbCount = 0; EbCount < 15; EbCount++)
            {
                Stability.DebugEB[EbCount] = 10000;
            }
            Stability.DebugReadEB = 0;
            DravevexParent.NeedToCalcRC = true;
            DravevexParent.ShowNewMaxPlot(DravevexParent.CurrentPlot, true);
            WriteToTracks();
            WriteToLabels();
        }

        private void tbM1_Leave(object sender, EventArgs e)
        {
            try
            {
                Stability.DebugEB[0] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM1.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[1] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM2.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[2] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM3.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[3] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM4.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[4] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM5.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[5] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM6.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[6] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM7.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[7] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM8.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[8] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM9.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[9] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM10.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[10] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM11.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[11] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM12.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[12] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM13.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[13] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM14.Text) * 100.0)));
            }
            catch
            {
            }
            try
            {
                Stability.DebugEB[14] = Math.Min(20000, Math.Max(10, 10000 + (int)(Convert.ToDouble(tbM15.Text) * 100.0)));
            }
            catch
            {
            }
            // After parsing, the flag is cleared and the plot redrawn, then the sliders and text
            // boxes are reloaded. This makes clamped or rejected entries show the values that were
            // actually stored.
            Stability.DebugReadEB = 0;
            DravevexParent.NeedToCalcRC = true;
            DravevexParent.ShowNewMaxPlot(DravevexParent.CurrentPlot, true);
            WriteToTracks();
            WriteToLabels();
        }

        /// <summary>
        /// Standard Form disposal: components is disposed only when it was created, and
        /// base.Dispose always runs to release the window and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs. "SPA Model" holds seven label/slider rows; "EB Beams" holds fifteen
        /// label/text box/slider rows plus the Read and Clear buttons. Every slider spans
        /// 10..20000, starts at 10000, and has a LargeChange and tick spacing of 100, which is 1%.
        /// Handlers are shared: the seven SPA sliders use trackLength_Scroll, the EB sliders use
        /// trackM1_Scroll, and all text boxes use tbM1_Leave. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout bracket the setup so that range, value and layout settings
        /// are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            this.trackLength = new TrackBar();
            this.trackMass = new TrackBar();
            this.trackStiffness = new TrackBar();
            this.trackRatio = new TrackBar();
            this.trackDamping = new TrackBar();
            this.lbLength = new Label();
            this.lbMass = new Label();
            this.lbStiffness = new Label();
            this.lbRatio = new Label();
            this.lbDamping = new Label();
            this.lbDiameter = new Label();
            this.trackDiameter = new TrackBar();
            this.lbID = new Label();
            this.trackID = new TrackBar();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.lbM1 = new Label();
            this.lbM3 = new Label();
            this.trackM1 = new TrackBar();
            this.trackM3 = new TrackBar();
            this.trackM4 = new TrackBar();
            this.lbM2 = new Label();
            this.trackM5 = new TrackBar();
            this.trackM2 = new TrackBar();
            this.trackM6 = new TrackBar();
            this.lbM6 = new Label();
            this.lbM4 = new Label();
            this.lbM5 = new Label();
            this.lbM7 = new Label();
            this.lbM9 = new Label();
            this.trackM7 = new TrackBar();
            this.trackM9 = new TrackBar();
            this.trackM10 = new TrackBar();
            this.lbM8 = new Label();
            this.trackM11 = new TrackBar();
            this.trackM8 = new TrackBar();
            this.trackM12 = new TrackBar();
            this.lbM12 = new Label();
            this.lbM10 = new Label();
            this.lbM11 = new Label();
            this.bnReadEB = new Button();
            this.bnClearEB = new Button();
            this.tbM1 = new TextBox();
            this.tbM2 = new TextBox();
            this.tbM3 = new TextBox();
            this.tbM4 = new TextBox();
            this.tbM5 = new TextBox();
            this.tbM6 = new TextBox();
            this.tbM12 = new TextBox();
            this.tbM11 = new TextBox();
            this.tbM10 = new TextBox();
            this.tbM9 = new TextBox();
            this.tbM8 = new TextBox();
            this.tbM7 = new TextBox();
            this.tbM15 = new TextBox();
            this.tbM14 = new TextBox();
            this.tbM13 = new TextBox();
            this.trackM13 = new TrackBar();
            this.trackM14 = new TrackBar();
            this.trackM15 = new TrackBar();
            this.lbM15 = new Label();
            this.lbM13 = new Label();
            this.lbM14 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackMass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackStiffness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackDamping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackID)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM15)).BeginInit();
            this.SuspendLayout();
            // 
            // trackLength
            // 
            this.trackLength.LargeChange = 100;
            this.trackLength.Location = new Point(216, 16);
            this.trackLength.Maximum = 20000;
            this.trackLength.Minimum = 10;
            this.trackLength.Name = "trackLength";
            this.trackLength.Size = new Size(772, 45);
            this.trackLength.TabIndex = 0;
            this.trackLength.TickFrequency = 100;
            this.trackLength.Value = 10000;
            this.trackLength.Scroll += new EventHandler(this.trackLength_Scroll);
            // 
            // trackMass
            // 
            this.trackMass.LargeChange = 100;
            this.trackMass.Location = new Point(216, 169);
            this.trackMass.Maximum = 20000;
            this.trackMass.Minimum = 10;
            this.trackMass.Name = "trackMass";
            this.trackMass.Size = new Size(772, 45);
            this.trackMass.TabIndex = 1;
            this.trackMass.TickFrequency = 100;
            this.trackMass.Value = 10000;
            this.trackMass.Scroll += new EventHandler(this.trackLength_Scroll);
            // 
            // trackStiffness
            // 
            this.trackStiffness.LargeChange = 100;
            this.trackStiffness.Location = new Point(216, 220);
            this.trackStiffness.Maximum = 20000;
            this.trackStiffness.Minimum = 10;
            this.trackStiffness.Name = "trackStiffness";
            this.trackStiffness.Size = new Size(772, 45);
            this.trackStiffness.TabIndex = 2;
            this.trackStiffness.TickFrequency = 100;
            this.trackStiffness.Value = 10000;
            this.trackStiffness.Scroll += new EventHandler(this.trackLength_Scroll);
            // 
            // trackRatio
            // 
            this.trackRatio.LargeChange = 100;
            this.trackRatio.Location = new Point(216, 271);
            this.trackRatio.Maximum = 20000;
            this.trackRatio.Minimum = 10;
            this.trackRatio.Name = "trackRatio";
            this.trackRatio.Size = new Size(772, 45);
            this.trackRatio.TabIndex = 3;
            this.trackRatio.TickFrequency = 100;
            this.trackRatio.Value = 10000;
            this.trackRatio.Scroll += new EventHandler(this.trackLength_Scroll);
            // 
            // trackDamping
            // 
            this.trackDamping.LargeChange = 100;
            this.trackDamping.Location = new Point(216, 322);
            this.trackDamping.Maximum = 20000;
            this.trackDamping.Minimum = 10;
            this.trackDamping.Name = "trackDamping";
            this.trackDamping.Size = new Size(772, 45);
            this.trackDamping.TabIndex = 4;
            this.trackDamping.TickFrequency = 100;
            this.trackDamping.Value = 10000;
            this.trackDamping.Scroll += new EventHandler(this.trackLength_Scroll);
            // 
            // lbLength
            // 
            this.lbLength.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbLength.Location = new Point(18, 16);
            this.lbLength.Name = "lbLength";
            this.lbLength.Size = new Size(192, 23);
            this.lbLength.TabIndex = 5;
            this.lbLength.Text = "Length: 100%";
            // 
            // lbMass
            // 
            this.lbMass.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbMass.Location = new Point(18, 169);
            this.lbMass.Name = "lbMass";
            this.lbMass.Size = new Size(192, 23);
            this.lbMass.TabIndex = 6;
            this.lbMass.Text = "Density: 100%";
            // 
            // lbStiffness
            // 
            this.lbStiffness.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbStiffness.Location = new Point(18, 220);
            this.lbStiffness.Name = "lbStiffness";
            this.lbStiffness.Size = new Size(192, 23);
            this.lbStiffness.TabIndex = 7;
            this.lbStiffness.Text = "Modulus: 100%";
            // 
            // lbRatio
            // 
            this.lbRatio.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbRatio.Location = new Point(18, 271);
            this.lbRatio.Name = "lbRatio";
            this.lbRatio.Size = new Size(192, 23);
            this.lbRatio.TabIndex = 8;
            this.lbRatio.Text = "Ratio: 100%";
            // 
            // lbDamping
            // 
            this.lbDamping.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbDamping.Location = new Point(18, 322);
            this.lbDamping.Name = "lbDamping";
            this.lbDamping.Size = new Size(192, 23);
            this.lbDamping.TabIndex = 9;
            this.lbDamping.Text = "Damping: 100%";
            // 
            // lbDiameter
            // 
            this.lbDiameter.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbDiameter.Location = new Point(18, 67);
            this.lbDiameter.Name = "lbDiameter";
            this.lbDiameter.Size = new Size(192, 23);
            this.lbDiameter.TabIndex = 11;
            this.lbDiameter.Text = "Outer Diameter: 100%";
            // 
            // trackDiameter
            // 
            this.trackDiameter.LargeChange = 100;
            this.trackDiameter.Location = new Point(216, 67);
            this.trackDiameter.Maximum = 20000;
            this.trackDiameter.Minimum = 10;
            this.trackDiameter.Name = "trackDiameter";
            this.trackDiameter.Size = new Size(772, 45);
            this.trackDiameter.TabIndex = 10;
            this.trackDiameter.TickFrequency = 100;
            this.trackDiameter.Value = 10000;
            this.trackDiameter.Scroll += new EventHandler(this.trackLength_Scroll);
            // 
            // lbID
            // 
            this.lbID.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbID.Location = new Point(18, 118);
            this.lbID.Name = "lbID";
            this.lbID.Size = new Size(192, 23);
            this.lbID.TabIndex = 13;
            this.lbID.Text = "Inner Diameter: 100%";
            // 
            // trackID
            // 
            this.trackID.LargeChange = 100;
            this.trackID.Location = new Point(216, 118);
            this.trackID.Maximum = 20000;
            this.trackID.Minimum = 10;
            this.trackID.Name = "trackID";
            this.trackID.Size = new Size(772, 45);
            this.trackID.TabIndex = 12;
            this.trackID.TickFrequency = 100;
            this.trackID.Value = 10000;
            this.trackID.Scroll += new EventHandler(this.trackLength_Scroll);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(6, 7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1012, 430);
            this.tabControl1.TabIndex = 14;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lbLength);
            this.tabPage1.Controls.Add(this.lbID);
            this.tabPage1.Controls.Add(this.trackLength);
            this.tabPage1.Controls.Add(this.trackID);
            this.tabPage1.Controls.Add(this.trackMass);
            this.tabPage1.Controls.Add(this.lbDiameter);
            this.tabPage1.Controls.Add(this.trackStiffness);
            this.tabPage1.Controls.Add(this.trackDiameter);
            this.tabPage1.Controls.Add(this.trackRatio);
            this.tabPage1.Controls.Add(this.lbDamping);
            this.tabPage1.Controls.Add(this.trackDamping);
            this.tabPage1.Controls.Add(this.lbRatio);
            this.tabPage1.Controls.Add(this.lbMass);
            this.tabPage1.Controls.Add(this.lbStiffness);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(1004, 382);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "SPA Model";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = SystemColors.Control;
            this.tabPage2.Controls.Add(this.tbM15);
            this.tabPage2.Controls.Add(this.tbM14);
            this.tabPage2.Controls.Add(this.tbM13);
            this.tabPage2.Controls.Add(this.trackM13);
            this.tabPage2.Controls.Add(this.trackM14);
            this.tabPage2.Controls.Add(this.trackM15);
            this.tabPage2.Controls.Add(this.lbM15);
            this.tabPage2.Controls.Add(this.lbM13);
            this.tabPage2.Controls.Add(this.lbM14);
            this.tabPage2.Controls.Add(this.tbM12);
            this.tabPage2.Controls.Add(this.tbM11);
            this.tabPage2.Controls.Add(this.tbM10);
            this.tabPage2.Controls.Add(this.tbM9);
            this.tabPage2.Controls.Add(this.tbM8);
            this.tabPage2.Controls.Add(this.tbM7);
            this.tabPage2.Controls.Add(this.tbM6);
            this.tabPage2.Controls.Add(this.tbM5);
            this.tabPage2.Controls.Add(this.tbM4);
            this.tabPage2.Controls.Add(this.tbM3);
            this.tabPage2.Controls.Add(this.tbM2);
            this.tabPage2.Controls.Add(this.tbM1);
            this.tabPage2.Controls.Add(this.bnClearEB);
            this.tabPage2.Controls.Add(this.bnReadEB);
            this.tabPage2.Controls.Add(this.lbM7);
            this.tabPage2.Controls.Add(this.lbM9);
            this.tabPage2.Controls.Add(this.trackM7);
            this.tabPage2.Controls.Add(this.trackM9);
            this.tabPage2.Controls.Add(this.trackM10);
            this.tabPage2.Controls.Add(this.lbM8);
            this.tabPage2.Controls.Add(this.trackM11);
            this.tabPage2.Controls.Add(this.trackM8);
            this.tabPage2.Controls.Add(this.trackM12);
            this.tabPage2.Controls.Add(this.lbM12);
            this.tabPage2.Controls.Add(this.lbM10);
            this.tabPage2.Controls.Add(this.lbM11);
            this.tabPage2.Controls.Add(this.lbM1);
            this.tabPage2.Controls.Add(this.lbM3);
            this.tabPage2.Controls.Add(this.trackM1);
            this.tabPage2.Controls.Add(this.trackM3);
            this.tabPage2.Controls.Add(this.trackM4);
            this.tabPage2.Controls.Add(this.lbM2);
            this.tabPage2.Controls.Add(this.trackM5);
            this.tabPage2.Controls.Add(this.trackM2);
            this.tabPage2.Controls.Add(this.trackM6);
            this.tabPage2.Controls.Add(this.lbM6);
            this.tabPage2.Controls.Add(this.lbM4);
            this.tabPage2.Controls.Add(this.lbM5);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(1004, 404);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "EB Beams";
            // 
            // lbM1
            // 
            this.lbM1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM1.Location = new Point(15, 16);
            this.lbM1.Name = "lbM1";
            this.lbM1.Size = new Size(131, 23);
            this.lbM1.TabIndex = 19;
            this.lbM1.Text = "Mode 1:";
            // 
            // lbM3
            // 
            this.lbM3.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM3.Location = new Point(15, 118);
            this.lbM3.Name = "lbM3";
            this.lbM3.Size = new Size(131, 23);
            this.lbM3.TabIndex = 27;
            this.lbM3.Text = "Mode 3:";
            // 
            // trackM1
            // 
            this.trackM1.LargeChange = 100;
            this.trackM1.Location = new Point(227, 16);
            this.trackM1.Maximum = 20000;
            this.trackM1.Minimum = 10;
            this.trackM1.Name = "trackM1";
            this.trackM1.Size = new Size(271, 45);
            this.trackM1.TabIndex = 14;
            this.trackM1.TickFrequency = 100;
            this.trackM1.Value = 10000;
            this.trackM1.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // trackM3
            // 
            this.trackM3.LargeChange = 100;
            this.trackM3.Location = new Point(227, 118);
            this.trackM3.Maximum = 20000;
            this.trackM3.Minimum = 10;
            this.trackM3.Name = "trackM3";
            this.trackM3.Size = new Size(271, 45);
            this.trackM3.TabIndex = 26;
            this.trackM3.TickFrequency = 100;
            this.trackM3.Value = 10000;
            this.trackM3.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // trackM4
            // 
            this.trackM4.LargeChange = 100;
            this.trackM4.Location = new Point(227, 169);
            this.trackM4.Maximum = 20000;
            this.trackM4.Minimum = 10;
            this.trackM4.Name = "trackM4";
            this.trackM4.Size = new Size(271, 45);
            this.trackM4.TabIndex = 15;
            this.trackM4.TickFrequency = 100;
            this.trackM4.Value = 10000;
            this.trackM4.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // lbM2
            // 
            this.lbM2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM2.Location = new Point(15, 67);
            this.lbM2.Name = "lbM2";
            this.lbM2.Size = new Size(131, 23);
            this.lbM2.TabIndex = 25;
            this.lbM2.Text = "Mode 2:";
            // 
            // trackM5
            // 
            this.trackM5.LargeChange = 100;
            this.trackM5.Location = new Point(227, 220);
            this.trackM5.Maximum = 20000;
            this.trackM5.Minimum = 10;
            this.trackM5.Name = "trackM5";
            this.trackM5.Size = new Size(271, 45);
            this.trackM5.TabIndex = 16;
            this.trackM5.TickFrequency = 100;
            this.trackM5.Value = 10000;
            this.trackM5.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // trackM2
            // 
            this.trackM2.LargeChange = 100;
            this.trackM2.Location = new Point(227, 67);
            this.trackM2.Maximum = 20000;
            this.trackM2.Minimum = 10;
            this.trackM2.Name = "trackM2";
            this.trackM2.Size = new Size(271, 45);
            this.trackM2.TabIndex = 24;
            this.trackM2.TickFrequency = 100;
            this.trackM2.Value = 10000;
            this.trackM2.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // trackM6
            // 
            this.trackM6.LargeChange = 100;
            this.trackM6.Location = new Point(227, 271);
            this.trackM6.Maximum = 20000;
            this.trackM6.Minimum = 10;
            this.trackM6.Name = "trackM6";
            this.trackM6.Size = new Size(271, 45);
            this.trackM6.TabIndex = 17;
            this.trackM6.TickFrequency = 100;
            this.trackM6.Value = 10000;
            this.trackM6.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // lbM6
            // 
            this.lbM6.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM6.Location = new Point(15, 271);
            this.lbM6.Name = "lbM6";
            this.lbM6.Size = new Size(131, 23);
            this.lbM6.TabIndex = 22;
            this.lbM6.Text = "Mode 6:";
            // 
            // lbM4
            // 
            this.lbM4.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM4.Location = new Point(15, 169);
            this.lbM4.Name = "lbM4";
            this.lbM4.Size = new Size(131, 23);
            this.lbM4.TabIndex = 20;
            this.lbM4.Text = "Mode 4:";
            // 
            // lbM5
            // 
            this.lbM5.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM5.Location = new Point(15, 220);
            this.lbM5.Name = "lbM5";
            this.lbM5.Size = new Size(131, 23);
            this.lbM5.TabIndex = 21;
            this.lbM5.Text = "Mode 5:";
            // 
            // lbM7
            // 
            this.lbM7.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM7.Location = new Point(15, 316);
            this.lbM7.Name = "lbM7";
            this.lbM7.Size = new Size(131, 23);
            this.lbM7.TabIndex = 32;
            this.lbM7.Text = "Mode 7:";
            // 
            // lbM9
            // 
            this.lbM9.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM9.Location = new Point(513, 16);
            this.lbM9.Name = "lbM9";
            this.lbM9.Size = new Size(131, 23);
            this.lbM9.TabIndex = 39;
            this.lbM9.Text = "Mode 9:";
            // 
            // trackM7
            // 
            this.trackM7.LargeChange = 100;
            this.trackM7.Location = new Point(227, 316);
            this.trackM7.Maximum = 20000;
            this.trackM7.Minimum = 10;
            this.trackM7.Name = "trackM7";
            this.trackM7.Size = new Size(271, 45);
            this.trackM7.TabIndex = 28;
            this.trackM7.TickFrequency = 100;
            this.trackM7.Value = 10000;
            this.trackM7.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // trackM9
            // 
            this.trackM9.LargeChange = 100;
            this.trackM9.Location = new Point(725, 16);
            this.trackM9.Maximum = 20000;
            this.trackM9.Minimum = 10;
            this.trackM9.Name = "trackM9";
            this.trackM9.Size = new Size(271, 45);
            this.trackM9.TabIndex = 38;
            this.trackM9.TickFrequency = 100;
            this.trackM9.Value = 10000;
            this.trackM9.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // trackM10
            // 
            this.trackM10.LargeChange = 100;
            this.trackM10.Location = new Point(725, 67);
            this.trackM10.Maximum = 20000;
            this.trackM10.Minimum = 10;
            this.trackM10.Name = "trackM10";
            this.trackM10.Size = new Size(271, 45);
            this.trackM10.TabIndex = 29;
            this.trackM10.TickFrequency = 100;
            this.trackM10.Value = 10000;
            this.trackM10.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // lbM8
            // 
            this.lbM8.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM8.Location = new Point(15, 367);
            this.lbM8.Name = "lbM8";
            this.lbM8.Size = new Size(131, 23);
            this.lbM8.TabIndex = 37;
            this.lbM8.Text = "Mode 8:";
            // 
            // trackM11
            // 
            this.trackM11.LargeChange = 100;
            this.trackM11.Location = new Point(725, 118);
            this.trackM11.Maximum = 20000;
            this.trackM11.Minimum = 10;
            this.trackM11.Name = "trackM11";
            this.trackM11.Size = new Size(271, 45);
            this.trackM11.TabIndex = 30;
            this.trackM11.TickFrequency = 100;
            this.trackM11.Value = 10000;
            this.trackM11.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // trackM8
            // 
            this.trackM8.LargeChange = 100;
            this.trackM8.Location = new Point(227, 367);
            this.trackM8.Maximum = 20000;
            this.trackM8.Minimum = 10;
            this.trackM8.Name = "trackM8";
            this.trackM8.Size = new Size(271, 45);
            this.trackM8.TabIndex = 36;
            this.trackM8.TickFrequency = 100;
            this.trackM8.Value = 10000;
            this.trackM8.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // trackM12
            // 
            this.trackM12.LargeChange = 100;
            this.trackM12.Location = new Point(725, 169);
            this.trackM12.Maximum = 20000;
            this.trackM12.Minimum = 10;
            this.trackM12.Name = "trackM12";
            this.trackM12.Size = new Size(271, 45);
            this.trackM12.TabIndex = 31;
            this.trackM12.TickFrequency = 100;
            this.trackM12.Value = 10000;
            this.trackM12.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // lbM12
            // 
            this.lbM12.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM12.Location = new Point(513, 169);
            this.lbM12.Name = "lbM12";
            this.lbM12.Size = new Size(131, 23);
            this.lbM12.TabIndex = 35;
            this.lbM12.Text = "Mode 12:";
            // 
            // lbM10
            // 
            this.lbM10.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM10.Location = new Point(513, 67);
            this.lbM10.Name = "lbM10";
            this.lbM10.Size = new Size(131, 23);
            this.lbM10.TabIndex = 33;
            this.lbM10.Text = "Mode 10:";
            // 
            // lbM11
            // 
            this.lbM11.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM11.Location = new Point(513, 118);
            this.lbM11.Name = "lbM11";
            this.lbM11.Size = new Size(131, 23);
            this.lbM11.TabIndex = 34;
            this.lbM11.Text = "Mode 11:";
            // 
            // bnReadEB
            // 
            this.bnReadEB.Location = new Point(650, 371);
            this.bnReadEB.Name = "bnReadEB";
            this.bnReadEB.Size = new Size(121, 30);
            this.bnReadEB.TabIndex = 40;
            this.bnReadEB.Text = "Read EBs";
            this.bnReadEB.UseVisualStyleBackColor = true;
            this.bnReadEB.Click += new EventHandler(this.bnReadEB_Click);
            // 
            // bnClearEB
            // 
            this.bnClearEB.Location = new Point(777, 371);
            this.bnClearEB.Name = "bnClearEB";
            this.bnClearEB.Size = new Size(121, 30);
            this.bnClearEB.TabIndex = 41;
            this.bnClearEB.Text = "Clear EBs";
            this.bnClearEB.UseVisualStyleBackColor = true;
            this.bnClearEB.Click += new EventHandler(this.bnClearEB_Click);
            // 
            // tbM1
            // 
            this.tbM1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM1.Location = new Point(146, 17);
            this.tbM1.Name = "tbM1";
            this.tbM1.Size = new Size(69, 26);
            this.tbM1.TabIndex = 42;
            this.tbM1.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM2
            // 
            this.tbM2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM2.Location = new Point(146, 67);
            this.tbM2.Name = "tbM2";
            this.tbM2.Size = new Size(69, 26);
            this.tbM2.TabIndex = 43;
            this.tbM2.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM3
            // 
            this.tbM3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM3.Location = new Point(146, 115);
            this.tbM3.Name = "tbM3";
            this.tbM3.Size = new Size(69, 26);
            this.tbM3.TabIndex = 44;
            this.tbM3.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM4
            // 
            this.tbM4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM4.Location = new Point(146, 169);
            this.tbM4.Name = "tbM4";
            this.tbM4.Size = new Size(69, 26);
            this.tbM4.TabIndex = 45;
            this.tbM4.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM5
            // 
            this.tbM5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM5.Location = new Point(146, 220);
            this.tbM5.Name = "tbM5";
            this.tbM5.Size = new Size(69, 26);
            this.tbM5.TabIndex = 46;
            this.tbM5.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM6
            // 
            this.tbM6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM6.Location = new Point(146, 271);
            this.tbM6.Name = "tbM6";
            this.tbM6.Size = new Size(69, 26);
            this.tbM6.TabIndex = 47;
            this.tbM6.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM12
            // 
            this.tbM12.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM12.Location = new Point(650, 168);
            this.tbM12.Name = "tbM12";
            this.tbM12.Size = new Size(69, 26);
            this.tbM12.TabIndex = 53;
            this.tbM12.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM11
            // 
            this.tbM11.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM11.Location = new Point(650, 117);
            this.tbM11.Name = "tbM11";
            this.tbM11.Size = new Size(69, 26);
            this.tbM11.TabIndex = 52;
            this.tbM11.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM10
            // 
            this.tbM10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM10.Location = new Point(650, 66);
            this.tbM10.Name = "tbM10";
            this.tbM10.Size = new Size(69, 26);
            this.tbM10.TabIndex = 51;
            this.tbM10.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM9
            // 
            this.tbM9.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM9.Location = new Point(650, 12);
            this.tbM9.Name = "tbM9";
            this.tbM9.Size = new Size(69, 26);
            this.tbM9.TabIndex = 50;
            this.tbM9.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM8
            // 
            this.tbM8.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM8.Location = new Point(152, 366);
            this.tbM8.Name = "tbM8";
            this.tbM8.Size = new Size(69, 26);
            this.tbM8.TabIndex = 49;
            this.tbM8.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM7
            // 
            this.tbM7.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM7.Location = new Point(152, 316);
            this.tbM7.Name = "tbM7";
            this.tbM7.Size = new Size(69, 26);
            this.tbM7.TabIndex = 48;
            this.tbM7.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM15
            // 
            this.tbM15.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM15.Location = new Point(650, 321);
            this.tbM15.Name = "tbM15";
            this.tbM15.Size = new Size(69, 26);
            this.tbM15.TabIndex = 62;
            this.tbM15.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM14
            // 
            this.tbM14.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM14.Location = new Point(650, 270);
            this.tbM14.Name = "tbM14";
            this.tbM14.Size = new Size(69, 26);
            this.tbM14.TabIndex = 61;
            this.tbM14.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // tbM13
            // 
            this.tbM13.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbM13.Location = new Point(650, 219);
            this.tbM13.Name = "tbM13";
            this.tbM13.Size = new Size(69, 26);
            this.tbM13.TabIndex = 60;
            this.tbM13.Leave += new EventHandler(this.tbM1_Leave);
            // 
            // trackM13
            // 
            this.trackM13.LargeChange = 100;
            this.trackM13.Location = new Point(725, 220);
            this.trackM13.Maximum = 20000;
            this.trackM13.Minimum = 10;
            this.trackM13.Name = "trackM13";
            this.trackM13.Size = new Size(271, 45);
            this.trackM13.TabIndex = 54;
            this.trackM13.TickFrequency = 100;
            this.trackM13.Value = 10000;
            this.trackM13.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // trackM14
            // 
            this.trackM14.LargeChange = 100;
            this.trackM14.Location = new Point(725, 271);
            this.trackM14.Maximum = 20000;
            this.trackM14.Minimum = 10;
            this.trackM14.Name = "trackM14";
            this.trackM14.Size = new Size(271, 45);
            this.trackM14.TabIndex = 55;
            this.trackM14.TickFrequency = 100;
            this.trackM14.Value = 10000;
            this.trackM14.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // trackM15
            // 
            this.trackM15.LargeChange = 100;
            this.trackM15.Location = new Point(725, 322);
            this.trackM15.Maximum = 20000;
            this.trackM15.Minimum = 10;
            this.trackM15.Name = "trackM15";
            this.trackM15.Size = new Size(271, 45);
            this.trackM15.TabIndex = 56;
            this.trackM15.TickFrequency = 100;
            this.trackM15.Value = 10000;
            this.trackM15.Scroll += new EventHandler(this.trackM1_Scroll);
            // 
            // lbM15
            // 
            this.lbM15.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM15.Location = new Point(513, 322);
            this.lbM15.Name = "lbM15";
            this.lbM15.Size = new Size(131, 23);
            this.lbM15.TabIndex = 59;
            this.lbM15.Text = "Mode 15:";
            // 
            // lbM13
            // 
            this.lbM13.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM13.Location = new Point(513, 220);
            this.lbM13.Name = "lbM13";
            this.lbM13.Size = new Size(131, 23);
            this.lbM13.TabIndex = 57;
            this.lbM13.Text = "Mode 13:";
            // 
            // lbM14
            // 
            this.lbM14.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbM14.Location = new Point(513, 271);
            this.lbM14.Name = "lbM14";
            this.lbM14.Size = new Size(131, 23);
            this.lbM14.TabIndex = 58;
            this.lbM14.Text = "Mode 14:";
            // 
            // DlgDebugSpaModel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1030, 445);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgDebugSpaModel";
            this.Text = "DlgDebugSpaModel";
            this.Load += new EventHandler(this.DlgDebugSpaModel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackMass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackStiffness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackDamping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackID)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackM15)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Left null unless a designer component is added, in which case Dispose releases it along
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each SPA Model slider maps to one scalar Debug field of Stability; trackDiameter maps to
        /// DebugOD and trackID to DebugID.
        /// </summary>
        private TrackBar trackLength;
        private TrackBar trackMass;
        private TrackBar trackStiffness;
        private TrackBar trackRatio;
        private TrackBar trackDamping;
        private Label lbLength;
        private Label lbMass;
        private Label lbStiffness;
        private Label lbRatio;
        private Label lbDamping;
        private Label lbDiameter;
        private TrackBar trackDiameter;
        private Label lbID;
        private TrackBar trackID;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button bnReadEB;
        private Label lbM7;
        private Label lbM9;
        private TrackBar trackM7;
        private TrackBar trackM9;
        private TrackBar trackM10;
        private Label lbM8;
        private TrackBar trackM11;
        private TrackBar trackM8;
        private TrackBar trackM12;
        private Label lbM12;
        private Label lbM10;
        private Label lbM11;
        private Label lbM1;
        private Label lbM3;
        private TrackBar trackM1;
        private TrackBar trackM3;
        private TrackBar trackM4;
        private Label lbM2;
        private TrackBar trackM5;
        private TrackBar trackM2;
        private TrackBar trackM6;
        private Label lbM6;
        private Label lbM4;
        private Label lbM5;
        private Button bnClearEB;
        /// <summary>
        /// Text box tbMn shows and edits DebugEB[n-1], matching slider trackMn and mode label lbMn.
        /// </summary>
        private TextBox tbM12;
        private TextBox tbM11;
        private TextBox tbM10;
        private TextBox tbM9;
        private TextBox tbM8;
        private TextBox tbM7;
        private TextBox tbM6;
        private TextBox tbM5;
        private TextBox tbM4;
        private TextBox tbM3;
        private TextBox tbM2;
        private TextBox tbM1;
        private TextBox tbM15;
        private TextBox tbM14;
        private TextBox tbM13;
        private TrackBar trackM13;
        private TrackBar trackM14;
        private TrackBar trackM15;
        private Label lbM15;
        private Label lbM13;
        private Label lbM14;
    }
}
