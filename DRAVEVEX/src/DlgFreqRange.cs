/*
 * Shows the coherence curves of six measurement channels and lets the user set a minimum and
 * maximum frequency for each, by typing, by dragging marker lines on the graph, or by computing
 * the limits from a coherence threshold. SP holds the shared FreqMin and FreqMax arrays: Set
 * copies them into the text boxes and repaints, Get parses the boxes back into them, and the mouse
 * handlers and CalcRange write them directly. Painting maps a frequency to x as myW * f /
 * Bandwidth, and the mouse handlers invert that mapping. Coh, Bandwidth, SP and Prefs must be
 * filled before the dialog is shown, because the Shown handler calls Set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// This dialog allows the user to adjust the Frequency Range used to calculate the Lobe Fit for each DRAVEVEX measurement.
    /// Ranges can be retrieved using StabilityParams struct.  The coherence is shown in the background for reference.  
    /// </summary>
    public partial class DlgFreqRange : Form
    {
        /// <summary>
        /// Coherence curve per channel; the index matches the order of the listMeas items and of
        /// the pen arrays, and entries that are null or have fewer than two points are skipped.
        /// </summary>
        public MaxPlotSeries[] Coh;
        public MaxPlotSeries[] Mag;
        /// <summary>
        /// Frequency at the right edge of the graph; every pixel-to-frequency conversion scales by
        /// it.
        /// </summary>
        public double Bandwidth;
        /// <summary>
        /// FreqMin and FreqMax are indexed 0 to 5 throughout, so both arrays need at least six
        /// entries.
        /// </summary>
        public StabilityParams SP;
        /// <summary>
        /// LobeFitSetRange is the coherence threshold; a positive value makes the twelve range
        /// boxes read-only.
        /// </summary>
        public DravevexPreferenceParams Prefs;
        /// <summary>
        /// 0 means no drag, 1 means the minimum lines of all selected channels are being dragged, 2
        /// means the maximum lines; MouseDown sets it and MouseUp clears it.
        /// </summary>
        public int Dragging = 0;
        /// <summary>
        /// Thin pens for the coherence curves, one color per channel index.
        /// </summary>
        public Pen[] MyPens;
        /// <summary>
        /// Thick pens in the same colors, used for the range markers.
        /// </summary>
        public Pen[] MyPens3;

        public DlgFreqRange()
        {
            MyPens = new Pen[6];
            MyPens[0] = new Pen(Color.Blue, 1.0f);
            MyPens[1] = new Pen(Color.Red, 1.0f);
            MyPens[2] = new Pen(Color.Green, 1.0f);
            MyPens[3] = new Pen(Color.Orange, 1.0f);
            MyPens[4] = new Pen(Color.Purple, 1.0f);
            MyPens[5] = new Pen(Color.Yellow, 1.0f);
            MyPens3 = new Pen[6];
            MyPens3[0] = new Pen(Color.Blue, 3.0f);
            MyPens3[1] = new Pen(Color.Red, 3.0f);
            MyPens3[2] = new Pen(Color.Green, 3.0f);
            MyPens3[3] = new Pen(Color.Orange, 3.0f);
            MyPens3[4] = new Pen(Color.Purple, 3.0f);
            MyPens3[5] = new Pen(Color.Yellow, 3.0f);
            InitializeComponent();
        }

        private void lbGraph_Paint(object sender, PaintEventArgs e)
        {
            int i, j;
            int myW;
            int myH;
            double x, y;

            // Two pixels are taken off for the border, and the bottom 30 pixels are kept free for
            // the axis labels.
            myW = lbGraph.Width - 2;
            myH = lbGraph.Height - 30;

            double prevx = 0, prevy = 0;
            Font fnt = new Font("Arial", 10);
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            // Eleven labels at tenths of Bandwidth; the end labels are aligned inward so they stay
            // inside the control. With Bandwidth 5000 the labels read 0, 500, ... 5000, and label
            // 3 sits at 0.3 * myW.
            for (i = 0; i <= 10; i++)
            {
                if (i == 10)
                { sf.Alignment = StringAlignment.Far; }
                else if (i == 0)
                { sf.Alignment = StringAlignment.Near; }
                else { sf.Alignment = StringAlignment.Center; }
                e.Graphics.DrawString(((int)(i * Bandwidth / 10)).ToString("F0"), fnt, Brushes.Black, (float)(i * myW / 10.0), (float)(myH + 15), sf);
            }
            for (i = 1; i <= 10; i++)
            {
                e.Graphics.DrawLine(Pens.Gray, 0, (float)(myH * i / 10.0), myW, (float)(myH * i / 10.0));
                e.Graphics.DrawLine(Pens.Gray, (float)(myW * i / 10.0), 0, (float)(myW * i / 10.0), myH);
            }

            // Runs from channel 5 down to 0, so lower-numbered channels are drawn last and end up
            // on top.
            for (j = 5; j >= 0; j--)
            {
                if ((Coh != null) && (Coh.Length > j) && (Coh[j].YData != null) && (Coh[j].YData.Length > 1) && (listMeas.SelectedIndices.Contains((int)j)))
                {
                    double[] temp;
                    // Coherence runs from 0 to 1 over the full height: a value of 0.8 with myH 285
                    // gives y = 285 - 228 = 57.
                    double ymax = 1.0;
                    temp = Coh[j].YData;
                    for (i = 0; i < temp.Length; i++)
                    {
                        // Samples are spread evenly across the width by their index alone, so
                        // sample i sits at i * myW / Length.
                        x = (double)(i * myW) / (double)temp.Length;
                        y = myH - (double)(myH * temp[i]) / ymax;

                        // On the first sample the previous point equals the current one, so no
                        // stray segment is drawn from the origin.
                        if (i == 0) { prevx = x; prevy = y; };
                        e.Graphics.DrawLine(MyPens[j], (float)x, (float)y, (float)prevx, (float)prevy);
                        prevx = x; prevy = y;
                    }
                }
            }

            for (i = 5; i >= 0; i--)
            {
                if (listMeas.SelectedIndices.Contains((int)i))
                {
                    x = myW * (SP.FreqMin[i] / Bandwidth);
                    e.Graphics.DrawLine(MyPens3[i], (float)x, 0, (float)x, lbGraph.Height - 30);
                    e.Graphics.DrawLine(Pens.Black, (float)x + 2, 0, (float)x + 2, lbGraph.Height - 30);
                    e.Graphics.DrawLine(Pens.Black, (float)x - 2, 0, (float)x - 2, lbGraph.Height - 30);
                }
            }
            // Maximum markers are drawn after the minimum markers, so they cover them where the
            // two coincide.
            for (i = 5; i >= 0; i--)
            {
                if (listMeas.SelectedIndices.Contains((int)i))
                {
                    x = myW * (SP.FreqMax[i] / Bandwidth);
                    e.Graphics.DrawLine(MyPens3[i], (float)x, 0, (float)x, lbGraph.Height - 30);
                    e.Graphics.DrawLine(Pens.Black, (float)x + 2, 0, (float)x + 2, lbGraph.Height - 30);
                    e.Graphics.DrawLine(Pens.Black, (float)x - 2, 0, (float)x - 2, lbGraph.Height - 30);
                }
            }
        }

        private void DlgFreqRange_Shown(object sender, EventArgs e)
        {
            // Set repaints again after filling the text boxes from SP.
            lbGraph.Invalidate();
            lbGraph.Update();
            this.Set();
        }

        /// <summary>
        /// Hit test within 7 pixels of any selected channel's marker. The maximum loop runs second,
        /// so when a minimum and a maximum line are both in reach, Dragging ends as 2.
        /// </summary>
        private void lbGraph_MouseDown(object sender, MouseEventArgs e)
        {
            int i;
            double dispx;
            int myW;
            myW = lbGraph.Width - 2;
            Dragging = 0;
            for (i = 0; i < 6; i++)
            {
                if (listMeas.SelectedIndices.Contains((int)i))
                {
                    dispx = myW * (SP.FreqMin[i] / Bandwidth);
                    if (Math.Abs(e.X - dispx) < 7) { Dragging = 1; };
                }
            }
            for (i = 0; i < 6; i++)
            {
                if (listMeas.SelectedIndices.Contains((int)i))
                {
                    dispx = myW * (SP.FreqMax[i] / Bandwidth);
                    if (Math.Abs(e.X - dispx) < 7) { Dragging = 2; };
                }
            }
        }

        private void lbGraph_MouseMove(object sender, MouseEventArgs e)
        {
            int i;
            int myW;
            myW = lbGraph.Width - 2;
            double dispx;
            int myCursor = 0;

            // During a drag the split cursor stays on even after the pointer moves off the line.
            if (Dragging > 0) { myCursor = 1; };

            for (i = 0; i < 6; i++)
            {
                if (listMeas.SelectedIndices.Contains((int)i))
                {
                    dispx = myW * (SP.FreqMin[i] / Bandwidth);
                    if (Math.Abs(e.X - dispx) < 7) { myCursor = 1; };
                }
            }
            for (i = 0; i < 6; i++)
            {
                if (listMeas.SelectedIndices.Contains((int)i))
                {
                    dispx = myW * (SP.FreqMax[i] / Bandwidth);
                    if (Math.Abs(e.X - dispx) < 7) { myCursor = 1; };
                }
            }
            if (myCursor == 1) { Cursor.Current = Cursors.VSplit; }
            else { Cursor.Current = Cursors.Arrow; }
            switch (Dragging)
            {
                case 1:
                    // Converts the pointer back to a frequency, clamps it to the range 0 to
                    // Bandwidth, and truncates it: e.X 300, myW 957 and Bandwidth 5000 give
                    // 1567.4, which becomes 1567. Every selected channel gets the same value.
                    double x1 = ((double)e.X / (double)myW) * Bandwidth;
                    if (x1 < 0) { x1 = 0; };
                    if (x1 > Bandwidth) { x1 = Bandwidth; };
                    for (i = 0; i < 6; i++)
                    {
                        if (listMeas.SelectedIndices.Contains((int)i))
                        {
                            SP.FreqMin[i] = (int)x1;
                        }
                    }
                    break;
                case 2:
                    double x2 = ((double)e.X / (double)myW) * Bandwidth;
                    if (x2 < 0) { x2 = 0; };
                    if (x2 > Bandwidth) { x2 = Bandwidth; };
                    for (i = 0; i < 6; i++)
                    {
                        if (listMeas.SelectedIndices.Contains((int)i))
                        {
                            SP.FreqMax[i] = (int)x2;
                        }
                    }
                    break;
            }
            // Runs on every move, even without a drag, so the text boxes are rewritten from SP and
            // the graph is repainted each time.
            this.Set();
        }

        private void lbGraph_MouseUp(object sender, MouseEventArgs e)
        {
            Dragging = 0;
        }

        /// <summary>
        /// Writes SP and the threshold into the controls, with the threshold shown to two decimals.
        /// The boxes become editable only when the threshold is zero or less. Update then repaints
        /// the graph at once, not at the next idle.
        /// </summary>
        public void Set()
        {
            tbFreqMin0.Text = SP.FreqMin[0].ToString();
            tbFreqMin1.Text = SP.FreqMin[1].ToString();
            tbFreqMin2.Text = SP.FreqMin[2].ToString();
            tbFreqMin3.Text = SP.FreqMin[3].ToString();
            tbFreqMin4.Text = SP.FreqMin[4].ToString();
            tbFreqMin5.Text = SP.FreqMin[5].ToString();
            tbFreqMax0.Text = SP.FreqMax[0].ToString();
            tbFreqMax1.Text = SP.FreqMax[1].ToString();
            tbFreqMax2.Text = SP.FreqMax[2].ToString();
            tbFreqMax3.Text = SP.FreqMax[3].ToString();
            tbFreqMax4.Text = SP.FreqMax[4].ToString();
            tbFreqMax5.Text = SP.FreqMax[5].ToString();
            tbCoherence.Text = Prefs.LobeFitSetRange.ToString("F2");
            bool myChange;
            if (Prefs.LobeFitSetRange > 0) { myChange = true; } else { myChange = false; }
            tbFreqMin0.ReadOnly = myChange;
            tbFreqMin1.ReadOnly = myChange;
            tbFreqMin2.ReadOnly = myChange;
            tbFreqMin3.ReadOnly = myChange;
            tbFreqMin4.ReadOnly = myChange;
            tbFreqMin5.ReadOnly = myChange;
            tbFreqMax0.ReadOnly = myChange;
            tbFreqMax1.ReadOnly = myChange;
            tbFreqMax2.ReadOnly = myChange;
            tbFreqMax3.ReadOnly = myChange;
            tbFreqMax4.ReadOnly = myChange;
            tbFreqMax5.ReadOnly = myChange;
            lbGraph.Invalidate();
            lbGraph.Update();
        }

        /// <summary>
        /// Each box is parsed on its own, so text that fails to parse, including an empty box,
        /// leaves only that entry unchanged. The cast truncates toward zero, so "1234.9" stores
        /// 1234.
        /// </summary>
        public void Get()
        {
            try
            {
                SP.FreqMin[0] = (int)Convert.ToDouble(tbFreqMin0.Text);
            }
            catch { };
            try
            {
                SP.FreqMin[1] = (int)Convert.ToDouble(tbFreqMin1.Text);
            }
            catch { };
            try
            {
                SP.FreqMin[2] = (int)Convert.ToDouble(tbFreqMin2.Text);
            }
            catch { };
            try
            {
                SP.FreqMin[3] = (int)Convert.ToDouble(tbFreqMin3.Text);
            }
            catch { };
            try
            {
                SP.FreqMin[4] = (int)Convert.ToDouble(tbFreqMin4.Text);
            }
            catch { };
            try
            {
                SP.FreqMin[5] = (int)Convert.ToDouble(tbFreqMin5.Text);
            }
            catch { };
            try
            {
                SP.FreqMax[0] = (int)Convert.ToDouble(tbFreqMax0.Text);
            }
            catch { };
            try
            {
                SP.FreqMax[1] = (int)Convert.ToDouble(tbFreqMax1.Text);
            }
            catch { };
            try
            {
                SP.FreqMax[2] = (int)Convert.ToDouble(tbFreqMax2.Text);
            }
            catch { };
            try
            {
                SP.FreqMax[3] = (int)Convert.ToDouble(tbFreqMax3.Text);
            }
            catch { };
            try
            {
                SP.FreqMax[4] = (int)Convert.ToDouble(tbFreqMax4.Text);
            }
            catch { };
            try
            {
                SP.FreqMax[5] = (int)Convert.ToDouble(tbFreqMax5.Text);
            }
            catch { };
        }

        /// <summary>
        /// Shared Leave handler for all twelve range boxes: Get then Set, so rejected text is
        /// replaced by the stored value.
        /// </summary>
        private void tbFreqMin0_Leave(object sender, EventArgs e)
        {
            this.Get();
            this.Set();
        }

        /// <summary>
        /// Text that does not parse keeps the previous threshold, and the range calculation runs
        /// either way.
        /// </summary>
        private void tbCoherence_Leave(object sender, EventArgs e)
        {
            try
            {
                Prefs.LobeFitSetRange = Convert.ToDouble(tbCoherence.Text);
            }
            catch { };
            this.CalcRange();
        }

        private void CalcRange()
        {
            // Only thresholds in the range (0, 1] trigger the calculation; any other value just
            // refreshes the controls through Set.
            if ((Prefs.LobeFitSetRange > 0) && (Prefs.LobeFitSetRange > 0) && (Prefs.LobeFitSetRange <= 1))
            {
                for (int i = 0; i < 6; i++)
                {
                    int FreqLow, FreqHigh;
                    // Series without data are skipped, and the results overwrite any
                    // manual limits.
                    if ((Coh == null) || (Coh.Length <= i) || (Coh[i].YData == null) || (Coh[i].YData.Length <= 1)) { continue; }
                    DravevexCalculations.CalculateValidFreqRange(Prefs.LobeFitSetRange, Coh[i].YData, Bandwidth / 13109.0, out FreqLow, out FreqHigh);
                    // The computed limits replace the channel's stored range.
                    SP.FreqMax[i] = FreqHigh;
                    SP.FreqMin[i] = FreqLow;
                }

            }
            this.Set();
        }

        private void bnCalc_Click(object sender, EventArgs e)
        {
            // Lets the user recompute the ranges without changing the threshold.
            this.CalcRange();
        }

        private void listMeas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a repaint is needed, because painting and hit testing read the selection
            // directly.
            lbGraph.Invalidate();
            lbGraph.Update();
        }


    }
}
