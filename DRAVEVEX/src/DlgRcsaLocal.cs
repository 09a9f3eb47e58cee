/*
 * Fits mode frequency, stiffness and damping values to a two-part complex response held in
 * ixmeLiaPlot1 and draws the fitted model over it. When shown, the dialog fills S[0]/S[1] with
 * synthetic data from DefaultData, copies that data to series 24/25 and plots them. Find Modes
 * then builds 20 starting modes from a filtered second difference of series 25. Three refiners
 * rewrite ixmeLiaPlot1.Modes in place: OptimIndividual and OptimGroup do it through Amoeba, and
 * BruteSolution uses coordinate steps scored by ErrorValue. Modes is the shared state: the 20
 * text-box rows mirror it through WriteToControls/ReadFromControls, and series 76/77 are rebuilt
 * from it, or from a trial vector, after each change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CSML;

namespace IxmeLia
{
    /// <summary>
    /// Every button, text-box row and plot update reads or writes ixmeLiaPlot1.Modes; rows past its
    /// length are shown blank.
    /// </summary>
    public class DlgRcsaLocal : Form
    {
        /// <summary>
        /// Read for MetricUnits and for the PlotSeries styles of series 24, 25, 76 and 77, so it
        /// must be set before the Shown handler runs.
        /// </summary>
        public DravevexPreferenceParams Prefs;
        /// <summary>
        /// Lower frequency limit. Dividing it by XScale gives a start bin in OptimGroup,
        /// ErrorValue, FindPeaks and the mode branch of AddFitDataToPlot, and it is also the left
        /// end of the plotted x range.
        /// </summary>
        public double MinFreq;

        /// <summary>
        /// Row-indexed views of the designer boxes: tbf[i], tbs[i] and tbd[i] show the frequency,
        /// stiffness and damping of Modes[i]. There are always 20 rows, so the repaint loops use 20
        /// rather than Modes.Length.
        /// </summary>
        public TextBox[] tbf;
        public TextBox[] tbs;
        public TextBox[] tbd;

        private IContainer components;
        /// <summary>
        /// Holds the series S, the graphs G and the Modes list that every method here reads or
        /// changes.
        /// </summary>
        public IxmeLiaPlot ixmeLiaPlot1;
        private Button bnSolve;
        private TextBox tbf1;
        private TextBox tbs1;
        private TextBox tbd1;
        private TextBox tbd2;
        private TextBox tbs2;
        private TextBox tbf2;
        private TextBox tbd3;
        private TextBox tbs3;
        private TextBox tbf3;
        private TextBox tbd4;
        private TextBox tbs4;
        private TextBox tbf4;
        private TextBox tbd5;
        private TextBox tbs5;
        private TextBox tbf5;
        private TextBox tbd6;
        private TextBox tbs6;
        private TextBox tbf6;
        private TextBox tbd7;
        private TextBox tbs7;
        private TextBox tbf7;
        private TextBox tbd8;
        private TextBox tbs8;
        private TextBox tbf8;
        private TextBox tbd9;
        private TextBox tbs9;
        private TextBox tbf9;
        private TextBox tbd10;
        private TextBox tbs10;
        private TextBox tbf10;
        private TextBox tbd11;
        private TextBox tbs11;
        private TextBox tbf11;
        private TextBox tbd12;
        private TextBox tbs12;
        private TextBox tbf12;
        private TextBox tbd13;
        private TextBox tbs13;
        private TextBox tbf13;
        private TextBox tbd14;
        private TextBox tbs14;
        private TextBox tbf14;
        private TextBox tbd15;
        private TextBox tbs15;
        private TextBox tbf15;
        private TextBox tbd16;
        private TextBox tbs16;
        private TextBox tbf16;
        private TextBox tbd17;
        private TextBox tbs17;
        private TextBox tbf17;
        private TextBox tbd18;
        private TextBox tbs18;
        private TextBox tbf18;
        private TextBox tbd19;
        private TextBox tbs19;
        private TextBox tbf19;
        private TextBox tbd20;
        private TextBox tbs20;
        private TextBox tbf20;
        private Button bnFindPeaks;
        private Button bnOptIndividual;
        private Button bnBrute;
        private Button bnMedium;
        private Button bnFine;

        /// <summary>
        /// InitializeComponent must run first because it creates the boxes. The arrays then point
        /// at those same controls, so index i is screen row i+1 (tbf[0] is tbf1 at y 24, tbf[19] is
        /// tbf20 at y 518).
        /// </summary>
        public DlgRcsaLocal()
        {
            this.InitializeComponent();
            this.tbf = new TextBox[20];
            this.tbs = new TextBox[20];
            this.tbd = new TextBox[20];
            this.tbf[0] = this.tbf1;
            this.tbs[0] = this.tbs1;
            this.tbd[0] = this.tbd1;
            this.tbf[1] = this.tbf2;
            this.tbs[1] = this.tbs2;
            this.tbd[1] = this.tbd2;
            this.tbf[2] = this.tbf3;
            this.tbs[2] = this.tbs3;
            this.tbd[2] = this.tbd3;
            this.tbf[3] = this.tbf4;
            this.tbs[3] = this.tbs4;
            this.tbd[3] = this.tbd4;
            this.tbf[4] = this.tbf5;
            this.tbs[4] = this.tbs5;
            this.tbd[4] = this.tbd5;
            this.tbf[5] = this.tbf6;
            this.tbs[5] = this.tbs6;
            this.tbd[5] = this.tbd6;
            this.tbf[6] = this.tbf7;
            this.tbs[6] = this.tbs7;
            this.tbd[6] = this.tbd7;
            this.tbf[7] = this.tbf8;
            this.tbs[7] = this.tbs8;
            this.tbd[7] = this.tbd8;
            this.tbf[8] = this.tbf9;
            this.tbs[8] = this.tbs9;
            this.tbd[8] = this.tbd9;
            this.tbf[9] = this.tbf10;
            this.tbs[9] = this.tbs10;
            this.tbd[9] = this.tbd10;
            this.tbf[10] = this.tbf11;
            this.tbs[10] = this.tbs11;
            this.tbd[10] = this.tbd11;
            this.tbf[11] = this.tbf12;
            this.tbs[11] = this.tbs12;
            this.tbd[11] = this.tbd12;
            this.tbf[12] = this.tbf13;
            this.tbs[12] = this.tbs13;
            this.tbd[12] = this.tbd13;
            this.tbf[13] = this.tbf14;
            this.tbs[13] = this.tbs14;
            this.tbd[13] = this.tbd14;
            this.tbf[14] = this.tbf15;
            this.tbs[14] = this.tbs15;
            this.tbd[14] = this.tbd15;
            this.tbf[15] = this.tbf16;
            this.tbs[15] = this.tbs16;
            this.tbd[15] = this.tbd16;
            this.tbf[16] = this.tbf17;
            this.tbs[16] = this.tbs17;
            this.tbd[16] = this.tbd17;
            this.tbf[17] = this.tbf18;
            this.tbs[17] = this.tbs18;
            this.tbd[17] = this.tbd18;
            this.tbf[18] = this.tbf19;
            this.tbs[18] = this.tbs19;
            this.tbd[18] = this.tbd19;
            this.tbf[19] = this.tbf20;
            this.tbs[19] = this.tbs20;
            this.tbd[19] = this.tbd20;
        }

        /// <summary>
        /// Fits each mode on its own with its frequency held fixed. It takes a 101-sample window
        /// centred on the mode's current frequency and seeds the solver with that mode's stiffness
        /// and damping. Because eb is first filled from Modes, the fit plotted after mode i uses
        /// fitted pairs for modes 0..i and starting pairs for the rest.
        /// </summary>
        private void OptimIndividual()
        {
            int i, j, j1;
            AmoebaData d = new AmoebaData();
            Amoeba a;
            Solution s;
            int iStart;
            // Half-width of the window in bins, so the window holds 2*50+1 = 101 samples.
            int iStartRange = 50;

            d.Freqs = new double[(iStartRange * 2 + 1)];
            d.Real = new double[(iStartRange * 2 + 1)];
            d.Imag = new double[(iStartRange * 2 + 1)];
            d.fns = new double[1];

            // Interleaved stiffness/damping pairs for every mode, the layout the pair branch of
            // AddFitDataToPlot reads.
            double[] eb = new double[ixmeLiaPlot1.Modes.Length * 2];

            for (i = 0; i < ixmeLiaPlot1.Modes.Length; i++)
            {
                eb[i * 2] = ixmeLiaPlot1.Modes[i].Stiffness;
                eb[i * 2 + 1] = ixmeLiaPlot1.Modes[i].Damping;
            }

            for (int l = 0; l < 1; l++)
            {
                for (i = 0; i < ixmeLiaPlot1.Modes.Length; i++)
                {
                    d.EBFit = false;
                    d.fns[0] = (double)ixmeLiaPlot1.Modes[i].Frequency;
                    d.Inits = new double[2];
                    d.Inits[0] = ixmeLiaPlot1.Modes[i].Stiffness;
                    d.Inits[1] = ixmeLiaPlot1.Modes[i].Damping;

                    // Centre bin: for example, fn 1000 with XScale 2 gives bin 500, so the window
                    // covers bins 450..550 and Freqs 900..1100.
                    iStart = (int)(d.fns[0] / ixmeLiaPlot1.S[0].XScale);

                    for (j = -iStartRange; j <= iStartRange; j++)
                    {
                        d.Freqs[j + iStartRange] = (iStart + j) * ixmeLiaPlot1.S[0].XScale;
                        j1 = iStart + j;
                        // Sample indices are clamped to the data while Freqs keeps the unclamped
                        // positions, so the edge sample repeats near either end; for example,
                        // iStart 20 puts YData[0] into the first 31 slots.
                        if (j1 >= ixmeLiaPlot1.S[0].YData.Length)
                            j1 = ixmeLiaPlot1.S[0].YData.Length - 1;
                        if (j1 < 0)
                            j1 = 0;
                        d.Real[j + iStartRange] = ixmeLiaPlot1.S[0].YData[j1];
                        d.Imag[j + iStartRange] = ixmeLiaPlot1.S[1].YData[j1];
                    }

                    d.Step = 1;

                    // A new solver is built for each mode. The 2 matches the two values in d.Inits
                    // and the 3 is one more, the same pattern OptimGroup uses with 2n and 2n+1.
                    a = new Amoeba(3, 2, 1.0e+05, 1.0e+12, 0.005, 0.75, 5000, d);

                    // One call runs before the loop and 50 more inside it; eb takes each later
                    // result, so the last call's vector is both plotted and stored.
                    s = a.SolveOne(d);
                    for (j = 0; j < 50; j++)
                    {
                        s = a.SolveOne(d);
                        eb[i * 2] = s.vector[0];
                        eb[i * 2 + 1] = s.vector[1];
                    }

                    // Redraws series 76/77 through the pair branch, which reads Modes[k].Frequency
                    // for each pair k.
                    AddFitDataToPlot(1, eb);

                    // The frequency is written back unchanged from d.fns[0]; only stiffness and
                    // damping come from the solver.
                    ixmeLiaPlot1.Modes[i].Frequency = d.fns[0];
                    ixmeLiaPlot1.Modes[i].Stiffness = s.vector[0];
                    ixmeLiaPlot1.Modes[i].Damping = s.vector[1];

                    WriteToControls();
                    // Only the first 20 modes have rows. Invalidate plus Update repaints now,
                    // because this loop holds the UI thread until every mode is done.
                    if (i < 20)
                    {
                        tbf[i].Invalidate(); tbf[i].Update();
                        tbs[i].Invalidate(); tbs[i].Update();
                        tbd[i].Invalidate(); tbd[i].Update();
                    }
                }
            }

        }

        /// <summary>
        /// Fits all modes together over every bin from MinFreq upward; the solver vector holds 2n
        /// values (stiffness and damping for each mode), while frequencies stay fixed in d.fns. It
        /// makes 1000 solver calls, refreshes the boxes and a percentage on bnSolve every fifth
        /// call, and stops early while Escape is held.
        /// </summary>
        private void OptimGroup()
        {
            int i;
            AmoebaData d = new AmoebaData();
            Amoeba a;
            Solution s;
            double lowValue;
            string svText;
            Keys mKey = Keys.Escape;

            svText = bnSolve.Text;
            // i1 is the first bin at or above MinFreq and i2 is the count of bins from there to
            // the end; for example, 4001 bins with XScale 2 and MinFreq 100 give i1 50 and i2
            // 3951.
            int i1 = (int)(MinFreq / ixmeLiaPlot1.S[0].XScale);
            int i2 = ixmeLiaPlot1.S[0].YData.Length - i1;
            d.EBFit = false;
            d.Freqs = new double[i2];
            d.Real = new double[i2];
            d.Imag = new double[i2];
            d.fns = new double[ixmeLiaPlot1.Modes.Length];
            d.Inits = new double[ixmeLiaPlot1.Modes.Length * 2];

            for (i = 0; i < i2; i++)
            {
                d.Freqs[i] = (i + i1) * ixmeLiaPlot1.S[0].XScale;
                d.Real[i] = ixmeLiaPlot1.S[0].YData[i + i1];
                d.Imag[i] = ixmeLiaPlot1.S[1].YData[i + i1];
            }
            // d.Inits uses the same interleaved layout SolutionToModes reads back: index 2i is
            // stiffness and 2i+1 is damping.
            for (i = 0; i < ixmeLiaPlot1.Modes.Length; i++)
            {
                d.fns[i] = (double)ixmeLiaPlot1.Modes[i].Frequency;
                d.Inits[i * 2] = ixmeLiaPlot1.Modes[i].Stiffness;
                d.Inits[i * 2 + 1] = ixmeLiaPlot1.Modes[i].Damping;
            }

            d.Step = 5;
            a = new Amoeba(d.fns.Length * 2 + 1, d.fns.Length * 2, 1.0e+05, 1.0e+12, 0.005, 0.75, 5000, d);
            // Start value for the change test below, so the first result with any other value gets
            // plotted.
            lowValue = 9.9999999e+07;

            for (i = 0; i < 1000; i++)
            {
                s = a.SolveOne(d);
                // Doing UI work only on every fifth call keeps repaint cost down. i*0.1 maps
                // 0..999 to a percent, so i 500 shows 50%.
                if (i % 5 == 0)
                {
                    SolutionToModes(d, s);
                    WriteToControls();

                    // Repaints all 20 rows, blank ones included, since WriteToControls clears
                    // unused rows.
                    for (int k = 0; k < 20; k++)
                    {
                        tbf[k].Invalidate(); tbf[k].Update();
                        tbs[k].Invalidate(); tbs[k].Update();
                        tbd[k].Invalidate(); tbd[k].Update();
                    }
                    bnSolve.Text = String.Format("{0:F0}%", i * 0.1);
                    bnSolve.Invalidate();
                    bnSolve.Update();
                    // GetAsyncKeyState is negative while the key is down. Pushing i past 1000 ends
                    // the loop, and because this check sits inside the every-fifth-call block,
                    // Escape is only seen on those calls.
                    if (WindowsFunctions.GetAsyncKeyState(mKey) < 0)
                        i = 100000000;

                }
                // Replots only when the solver value changes, passing the trial vector straight to
                // the pair branch.
                if (s.value != lowValue)
                {
                    lowValue = s.value;
                    AddFitDataToPlot(1, s.vector);
                }
            }
            // Restores the caption that the progress text replaced.
            bnSolve.Text = svText;
        }

        /// <summary>
        /// Copies an interleaved solution vector into the first min(20, Modes.Length) modes, taking
        /// frequencies from d.fns rather than the vector. Does nothing when Modes is null.
        /// </summary>
        public void SolutionToModes(AmoebaData d, Solution s)
        {
            for (int i = 0; i < 20; i++)
            {
                if (ixmeLiaPlot1.Modes != null
                    && ixmeLiaPlot1.Modes.Length > i)
                {
                    ixmeLiaPlot1.Modes[i].Frequency = d.fns[i];
                    ixmeLiaPlot1.Modes[i].Stiffness = s.vector[i * 2];
                    ixmeLiaPlot1.Modes[i].Damping = s.vector[i * 2 + 1];
                }
            }
        }

        /// <summary>
        /// Shows Modes in the rows with frequency and stiffness at no decimals and damping at four
        /// (0.02 shows as 0.0200). Rows with no mode are cleared, so with 5 modes rows 6..20 are
        /// empty.
        /// </summary>
        public void WriteToControls()
        {
            for (int i = 0; i < 20; i++)
            {
                if (ixmeLiaPlot1.Modes != null
                    && ixmeLiaPlot1.Modes.Length > i)
                {
                    tbf[i].Text = ixmeLiaPlot1.Modes[i].Frequency.ToString("F0");
                    tbs[i].Text = ixmeLiaPlot1.Modes[i].Stiffness.ToString("F0");
                    tbd[i].Text = ixmeLiaPlot1.Modes[i].Damping.ToString("F4");
                }
                else
                {
                    tbf[i].Text = "";
                    tbs[i].Text = "";
                    tbd[i].Text = "";
                }
            }
        }

        public void ReadFromControls()
        {
            for (int i = 0; i < 20; i++)
            {
                if (ixmeLiaPlot1.Modes != null
                    && ixmeLiaPlot1.Modes.Length > i)
                {
                    try
                    {
                        ixmeLiaPlot1.Modes[i].Frequency = Convert.ToDouble(tbf[i].Text);
                    }
                    catch
                    {
                    }
                    try
                    {
                        ixmeLiaPlot1.Modes[i].Stiffness = Convert.ToDouble(tbs[i].Text);
                    }
                    catch
                    {
                    }
                    try
                    {
                        ixmeLiaPlot1.Modes[i].Damping = Convert.ToDouble(tbd[i].Text);
                    }
                    catch
                    {
                    }
                }
            }
            // Rewrites every box, so rejected entries snap back and accepted ones take the
            // standard format.
            WriteToControls();
        }

        /// <summary>
        /// Sets up the plot once the form is visible. WriteToControls runs before DefaultData, so
        /// the rows show whatever Modes holds at that moment, or blanks if it is null.
        /// </summary>
        private void DlgRcsaLocal_Shown(object sender, EventArgs e)
        {
            int MessageType = 0;
            // Column 12 maps to series 2*12 = 24 (real, graph 0) and 25 (imaginary, graph 1), the
            // series DefaultData fills.
            int aCol = 12;
            double f;
            double s;

            WriteToControls();

            // Replaces S[0]/S[1] with synthetic data and copies it into series 24/25 before
            // anything is plotted.
            DefaultData();

            ixmeLiaPlot1.SetGraphCount(2);

            ixmeLiaPlot1.G[0].Title = DravevexLabel.PlotTitle(MessageType, aCol, 1);
            ixmeLiaPlot1.G[0].XTitle = "Frequency (Hz)";
            ixmeLiaPlot1.G[1].Title = DravevexLabel.PlotTitle(MessageType, aCol, 2);
            ixmeLiaPlot1.G[1].XTitle = "Frequency (Hz)";

            ixmeLiaPlot1.G[0].XAxisFormat = 1;
            ixmeLiaPlot1.G[1].XAxisFormat = 1;

            // MetricUnits 1 keeps YScale at 1; any other value scales both series' display by
            // 175.127 and uses in/lb titles.
            if (Prefs.MetricUnits == 1)
            {
                ixmeLiaPlot1.G[0].YTitle = "Real, m/N";
                ixmeLiaPlot1.G[1].YTitle = "Imaginary, m/N";
                f = (1.0);
                s = (1.0);
            }
            else
            {
                ixmeLiaPlot1.G[0].YTitle = "Real, in/lb";
                ixmeLiaPlot1.G[1].YTitle = "Imaginary, in/lb";
                f = (175.127);
                s = (175.127);
            }

            ixmeLiaPlot1.SetSeriesName(aCol * 2, DravevexLabel.DataSeries(MessageType, aCol * 2));
            ixmeLiaPlot1.SetSeriesLook(aCol * 2, Prefs.PlotSeries[aCol * 2].LineType,
                Prefs.PlotSeries[aCol * 2].LineColor, Prefs.PlotSeries[aCol * 2].LineThickness,
                Prefs.PlotSeries[aCol * 2].FillColor);

            ixmeLiaPlot1.SetSeriesName(aCol * 2 + 1, DravevexLabel.DataSeries(MessageType, aCol * 2 + 1));
            ixmeLiaPlot1.SetSeriesLook(aCol * 2 + 1, 0, Color.Blue, 1, Color.Black);
            ixmeLiaPlot1.SetSeriesLook(aCol * 2 + 1, Prefs.PlotSeries[aCol * 2 + 1].LineType,
                Prefs.PlotSeries[aCol * 2 + 1].LineColor, Prefs.PlotSeries[aCol * 2 + 1].LineThickness,
                Prefs.PlotSeries[aCol * 2 + 1].FillColor);

            ixmeLiaPlot1.GraphAddSeries(0, aCol * 2, true, 0);
            ixmeLiaPlot1.GraphAddSeries(1, aCol * 2 + 1, true, 0);

            ixmeLiaPlot1.S[aCol * 2].YScale = (f);
            ixmeLiaPlot1.S[aCol * 2 + 1].YScale = (s);

            RangeStruct r0;
            RangeStruct r1;
            // Both ranges span MinFreq to 8000 on the x axis and are applied before the model
            // curves are added.
            ixmeLiaPlot1.GraphComputeRange(0, out r0, MinFreq, 8000);
            ixmeLiaPlot1.GraphComputeRange(1, out r1, MinFreq, 8000);
            ixmeLiaPlot1.GraphSetRange(0, 0, r0);
            ixmeLiaPlot1.GraphSetRange(1, 0, r1);

            AddModalFitToPlot();
        }

        /// <summary>
        /// Rebuilds series 76 (real) and 77 (imaginary) at full resolution as a sum over Modes,
        /// with frequency ratio w = f/fn and denominator d = k((1-w²)² + 4ζ²w²). At w = 1 the real
        /// term is 0 and the imaginary term is -1/(2ζk); for example, k 1e9 and ζ 0.02 give
        /// -2.5e-8. When Modes is null both series stay all zero.
        /// </summary>
        private void AddModalFitToPlot()
        {
            int i, j;
            double w, c, d;
            int aCol = 12;
            int MessageType = 0;
            int n1 = ixmeLiaPlot1.S[aCol * 2].YData.Length;
            double fs = ixmeLiaPlot1.S[aCol * 2].XScale;
            // New arrays reset the sums to zero; the loops below only add, so reusing the old
            // arrays would stack one fit on another.
            ixmeLiaPlot1.S[76].YData = new double[n1];
            ixmeLiaPlot1.S[77].YData = new double[n1];

            if (ixmeLiaPlot1.Modes != null)
            {
                for (i = 0; i < ixmeLiaPlot1.Modes.Length; i++)
                {
                    for (j = 0; j < n1; j++)
                    {
                        // Bin j sits at j*fs, so w is the ratio to this mode's frequency; bin 0
                        // gives w 0 and a real value of 1/k.
                        w = j * fs / ixmeLiaPlot1.Modes[i].Frequency;
                        d = (ixmeLiaPlot1.Modes[i].Stiffness * ((1.0 - w * w) * (1.0 - w * w)
                            + 4 * ixmeLiaPlot1.Modes[i].Damping * ixmeLiaPlot1.Modes[i].Damping * w * w));
                        ixmeLiaPlot1.S[76].YData[j] += (1.0 - w * w) / d;
                        ixmeLiaPlot1.S[77].YData[j] -= (2.0 * ixmeLiaPlot1.Modes[i].Damping * w) / d;
                    }
                }
            }

            ixmeLiaPlot1.SetSeriesName(76, DravevexLabel.DataSeries(MessageType, 76));
            ixmeLiaPlot1.SetSeriesLook(76, Prefs.PlotSeries[76].LineType,
                Prefs.PlotSeries[76].LineColor, Prefs.PlotSeries[76].LineThickness,
                Prefs.PlotSeries[76].FillColor);
            ixmeLiaPlot1.SetSeriesName(77, DravevexLabel.DataSeries(MessageType, 77));
            ixmeLiaPlot1.SetSeriesLook(77, Prefs.PlotSeries[77].LineType,
                Prefs.PlotSeries[77].LineColor, Prefs.PlotSeries[77].LineThickness,
                Prefs.PlotSeries[77].FillColor);

            ixmeLiaPlot1.GraphAddSeries(0, 76, true, 0);
            ixmeLiaPlot1.GraphAddSeries(1, 77, true, 0);

            // Copies the scales from the data series so model and data line up bin for bin and in
            // the same display units.
            ixmeLiaPlot1.S[76].XScale = ixmeLiaPlot1.S[aCol * 2].XScale;
            ixmeLiaPlot1.S[77].XScale = ixmeLiaPlot1.S[aCol * 2 + 1].XScale;
            ixmeLiaPlot1.S[76].YScale = ixmeLiaPlot1.S[aCol * 2].YScale;
            ixmeLiaPlot1.S[77].YScale = ixmeLiaPlot1.S[aCol * 2 + 1].YScale;
            // RedrawAll plus Invalidate only queues a repaint; the graphs redraw when the message
            // loop next runs.
            ixmeLiaPlot1.G[0].RedrawAll = true;
            ixmeLiaPlot1.G[1].RedrawAll = true;

            ixmeLiaPlot1.G[0].GraphBox.Invalidate();
            ixmeLiaPlot1.G[1].GraphBox.Invalidate();
        }

        /// <summary>
        /// Rebuilds series 76/77 from a parameter vector at one tenth of the data resolution. EBFit
        /// 0 reads EB as (d, c) pairs in a complex closed-form model with constants E and rho.
        /// EBFit 1 reads EB as (stiffness, damping) pairs and takes frequencies from Modes. Any
        /// other value ignores EB and uses Modes directly from MinFreq up. Unlike
        /// AddModalFitToPlot, it forces an immediate repaint.
        /// </summary>
        private void AddFitDataToPlot(int EBFit, double[] EB)
        {
            int i, j;
            double w, c, d, fs;

            int aCol = 12;
            int MessageType = 0;
            // Decimation: with 4001 bins at XScale 2, n1 is 400 and fs is 20, so sample j stands
            // for bin 10j at frequency 20j.
            int n1 = (int)(ixmeLiaPlot1.S[aCol * 2].YData.Length / 10.0f);
            fs = ixmeLiaPlot1.S[aCol * 2].XScale * 10.0;
            ixmeLiaPlot1.S[76].YData = new double[n1];
            ixmeLiaPlot1.S[77].YData = new double[n1];

            if (EBFit == 0)
            {
                double a, s, p, q, a1, s1, p1, q1, a2, s2, p2, q2;
                double E = 2.0e+11;
                double rho = 7800.0;
                Complex kb, bEb, bYb, T1, T2;
                kb = new Complex();
                T2 = new Complex();
                T1 = new Complex();
                bEb = new Complex();
                bYb = new Complex();
                for (i = 0; i < EB.Length / 2; i++)
                {
                    d = EB[i * 2];
                    c = EB[i * 2 + 1];
                    // a and s are the area and second moment of area of a circular section of
                    // diameter d. bEb is E*s with c times that value as its imaginary part.
                    a = Math.PI * d * d / 4.0;
                    s = Math.PI * d * d * d * d / 64.0;
                    bEb.Re = E * s;
                    bEb.Im = E * s * c;
                    for (j = 0; j < n1; j++)
                    {
                        // Here w is the angular frequency 2π·j·fs, not a ratio as in the other
                        // branches.
                        w = 2.0f * Math.PI * j * fs;
                        // p depends only on d and Modes[i].Frequency, not on j, so EB pair i is
                        // always matched with Modes[i].
                        p = Math.Sqrt(Math.Pow(1.87510407, 2) * d * Math.Sqrt(E / 16.0f / rho) / (2.0f * Math.PI * (double)ixmeLiaPlot1.Modes[i].Frequency));
                        kb = Complex.Pow(w * w * rho * a / bEb, 0.25);
                        p1 = p * kb.Re;
                        double qs = p * kb.Im;
                        // a1, p2 and a2 must be taken from p1 before p1 is overwritten with its
                        // own cosh a few statements below.
                        a1 = Math.Sin(p1);
                        s1 = Math.Sin(qs);
                        p2 = Math.Cos(p1);
                        q2 = Math.Cos(qs);
                        a2 = Math.Sinh(p1);
                        s2 = Math.Sinh(qs);
                        p1 = Math.Cosh(p1);
                        q1 = Math.Cosh(qs);
                        T2.Re = (a1 * q1 * q2 * p1 - p2 * s2 * a2 * s1) - (p2 * q1 * a2 * q2) - (a1 * s2 * p1 * s1);
                        T2.Im = (p2 * s2 * q2 * p1 + a1 * q1 * a2 * s1 + a1 * s2 * a2 * q2 - p2 * q1 * p1 * s1);
                        T1.Re = 1.0f + p2 * q1 * q2 * p1 + a1 * s2 * a2 * s1;
                        T1.Im = (p2 * q1 * a2 * s1 - a1 * s2 * q2 * p1);
                        // bYb = T2 / (kb³ · bEb · T1), summed into both series over all pairs.
                        T1 = Complex.Pow(kb, 3) * bEb * T1;
                        bYb = T2 / T1;
                        ixmeLiaPlot1.S[76].YData[j] += (double)bYb.Re;
                        ixmeLiaPlot1.S[77].YData[j] += (double)bYb.Im;
                    }
                }
            }
            else if (EBFit == 1)
            {
                double a, s, ws;

                // Needs EB.Length/2 ≤ Modes.Length, since pair i reads Modes[i].Frequency.
                for (i = 0; i < EB.Length / 2; i++)
                {
                    a = EB[i * 2];
                    c = EB[i * 2 + 1];
                    for (j = 0; j < n1; j++)
                    {
                        w = (double)j * fs / ixmeLiaPlot1.Modes[i].Frequency;
                        s = a * ((1.0 - w * w) * (1.0 - w * w) + 4.0 * c * c * w * w);
                        ixmeLiaPlot1.S[76].YData[j] += (1.0 - w * w) / s;
                        ixmeLiaPlot1.S[77].YData[j] -= (2.0 * c * w) / s;
                    }
                }
            }
            else
            {
                double a, s, ws;

                for (i = 0; i < ixmeLiaPlot1.Modes.Length; i++)
                {
                    a = (double)ixmeLiaPlot1.Modes[i].Stiffness;
                    c = (double)ixmeLiaPlot1.Modes[i].Damping;
                    // Starts at the decimated index of MinFreq; for example, MinFreq 100 with fs
                    // 20 gives 5, so samples below it stay zero.
                    j = (int)(MinFreq / fs);
                    for (; j < n1; j++)
                    {
                        w = (double)j * fs / ixmeLiaPlot1.Modes[i].Frequency;
                        s = a * ((1.0 - w * w) * (1.0 - w * w) + 4.0 * c * c * w * w);
                        ixmeLiaPlot1.S[76].YData[j] += (1.0 - w * w) / s;
                        ixmeLiaPlot1.S[77].YData[j] -= (2.0 * c * w) / s;
                    }
                }
            }

            ixmeLiaPlot1.SetSeriesName(76, DravevexLabel.DataSeries(MessageType, 76));
            ixmeLiaPlot1.SetSeriesLook(76, Prefs.PlotSeries[76].LineType,
                Prefs.PlotSeries[76].LineColor, Prefs.PlotSeries[76].LineThickness,
                Prefs.PlotSeries[76].FillColor);
            ixmeLiaPlot1.SetSeriesName(77, DravevexLabel.DataSeries(MessageType, 77));
            ixmeLiaPlot1.SetSeriesLook(77, Prefs.PlotSeries[77].LineType,
                Prefs.PlotSeries[77].LineColor, Prefs.PlotSeries[77].LineThickness,
                Prefs.PlotSeries[77].FillColor);

            ixmeLiaPlot1.GraphAddSeries(0, 76, true, 0);
            ixmeLiaPlot1.GraphAddSeries(1, 77, true, 0);


            // XScale is the decimated spacing, so the shorter arrays span the same frequency range
            // as the data.
            ixmeLiaPlot1.S[76].XScale = (fs);
            ixmeLiaPlot1.S[77].XScale = (fs);
            ixmeLiaPlot1.S[76].YScale = ixmeLiaPlot1.S[aCol * 2].YScale;
            ixmeLiaPlot1.S[77].YScale = ixmeLiaPlot1.S[aCol * 2 + 1].YScale;
            ixmeLiaPlot1.G[0].RedrawAll = true;
            ixmeLiaPlot1.G[1].RedrawAll = true;

            ixmeLiaPlot1.G[0].GraphBox.Invalidate();
            ixmeLiaPlot1.G[1].GraphBox.Invalidate();
            // Update paints at once, which matters because the callers run long loops on the UI
            // thread.
            ixmeLiaPlot1.G[0].GraphBox.Update();
            ixmeLiaPlot1.G[1].GraphBox.Update();
        }

        /// <summary>
        /// Overwrites S[0] and S[1] with uniform noise of magnitude at most 1e-9 plus the sum of
        /// ten fixed modes, then copies both into S[24] and S[25]. Each block sets a frequency d, a
        /// stiffness c and a value b. The computed stiffness only feeds the damping ratio; c is the
        /// stiffness used in the response. b is reused as the frequency ratio inside each loop, so
        /// each block resets it.
        /// </summary>
        private void DefaultData()
        {
            int i;
            double d, c, b;
            int lMax = ixmeLiaPlot1.S[0].YData.Length;
            double fs = ixmeLiaPlot1.S[0].XScale;

            Random MyRandom = new Random();

            for (i = 0; i < lMax; i++)
            {
                // Next(-100000, 100000) returns -100000..99999, so the factor is in [-1, 0.99999]
                // and the noise is at most 1e-9 in size.
                ixmeLiaPlot1.S[0].YData[i] = 1.0e-03 / 1000000.0 * (double)(MyRandom.Next(-100000, 100000) / 100000.0);
                ixmeLiaPlot1.S[1].YData[i] = 1.0e-03 / 1000000.0 * (double)(MyRandom.Next(-100000, 100000) / 100000.0);
            }

            d = 200.0;
            c = 3.0e+07;
            b = 7000.0;
            // The damping reduces to π·b·d/c. For the first mode, (2π·200)² ≈ 1.579e6, stiffness ≈
            // 19.0, and damping = π·7000·200/3e7 ≈ 0.147.
            double stiffness = c / Math.Pow(2 * Math.PI * d, 2);
            double damping = b / 2 / Math.Sqrt(c * stiffness);

            for (i = 0; i < lMax; i++)
            {
                b = (double)i * fs / d;
                double a = c * ((1.0 - b * b) * (1.0 - b * b) + 4 * damping * damping * b * b);
                ixmeLiaPlot1.S[0].YData[i] += (1.0 - b * b) / a;
                ixmeLiaPlot1.S[1].YData[i] -= (2.0 * damping * b) / a;
            }

            d = 1000.0;
            c = 1.5e+08;
            b = 2200.0;
            stiffness = c / Math.Pow(2 * Math.PI * d, 2);
            damping = b / 2 / Math.Sqrt(c * stiffness);

            for (i = 0; i < lMax; i++)
            {
                b = (double)i * fs / d;
                double a = c * ((1.0 - b * b) * (1.0 - b * b) + 4 * damping * damping * b * b);
                ixmeLiaPlot1.S[0].YData[i] += (1.0 - b * b) / a;
                ixmeLiaPlot1.S[1].YData[i] -= (2.0 * damping * b) / a;
            }

            d = 2000.0;
            c = 1.0e+08;
            b = 2000.0;
            stiffness = c / Math.Pow(2 * Math.PI * d, 2);
            damping = b / 2 / Math.Sqrt(c * stiffness);

            for (i = 0; i < lMax; i++)
            {
                b = (double)i * fs / d;
                double a = c * ((1.0 - b * b) * (1.0 - b * b) + 4 * damping * damping * b * b);
                ixmeLiaPlot1.S[0].YData[i] += (1.0 - b * b) / a;
                ixmeLiaPlot1.S[1].YData[i] -= (2.0 * damping * b) / a;
            }

            d = 2200.0;
            c = 2.5e+08;
            b = 2200.0;
            stiffness = c / Math.Pow(2 * Math.PI * d, 2);
            damping = b / 2 / Math.Sqrt(c * stiffness);

            for (i = 0; i < lMax; i++)
            {
                b = (double)i * fs / d;
                double a = c * ((1.0 - b * b) * (1.0 - b * b) + 4 * damping * damping * b * b);
                ixmeLiaPlot1.S[0].YData[i] += (1.0 - b * b) / a;
                ixmeLiaPlot1.S[1].YData[i] -= (2.0 * damping * b) / a;
            }

            d = 2500.0;
            c = 8.0e+09;
            b = 5000.0;
            stiffness = c / Math.Pow(2 * Math.PI * d, 2);
            damping = b / 2 / Math.Sqrt(c * stiffness);

            for (i = 0; i < lMax; i++)
            {
                b = (double)i * fs / d;
                double a = c * ((1.0 - b * b) * (1.0 - b * b) + 4 * damping * damping * b * b);
                ixmeLiaPlot1.S[0].YData[i] += (1.0 - b * b) / a;
                ixmeLiaPlot1.S[1].YData[i] -= (2.0 * damping * b) / a;
            }

            d = 2750.0;
            c = 8.0e+09;
            b = 5000.0;
            stiffness = c / Math.Pow(2 * Math.PI * d, 2);
            damping = b / 2 / Math.Sqrt(c * stiffness);

            for (i = 0; i < lMax; i++)
            {
                b = (double)i * fs / d;
                double a = c * ((1.0 - b * b) * (1.0 - b * b) + 4 * damping * damping * b * b);
                ixmeLiaPlot1.S[0].YData[i] += (1.0 - b * b) / a;
                ixmeLiaPlot1.S[1].YData[i] -= (2.0 * damping * b) / a;
            }

            d = 3000.0;
            c = 4.0e+09;
            b = 4000.0;
            stiffness = c / Math.Pow(2 * Math.PI * d, 2);
            damping = b / 2 / Math.Sqrt(c * stiffness);

            for (i = 0; i < lMax; i++)
            {
                b = (double)i * fs / d;
                double a = c * ((1.0 - b * b) * (1.0 - b * b) + 4 * damping * damping * b * b);
                ixmeLiaPlot1.S[0].YData[i] += (1.0 - b * b) / a;
                ixmeLiaPlot1.S[1].YData[i] -= (2.0 * damping * b) / a;
            }

            d = 3075.0;
            c = 4.0e+09;
            b = 4000.0;
            stiffness = c / Math.Pow(2 * Math.PI * d, 2);
            damping = b / 2 / Math.Sqrt(c * stiffness);

            for (i = 0; i < lMax; i++)
            {
                b = (double)i * fs / d;
                double a = c * ((1.0 - b * b) * (1.0 - b * b) + 4 * damping * damping * b * b);
                ixmeLiaPlot1.S[0].YData[i] += (1.0 - b * b) / a;
                ixmeLiaPlot1.S[1].YData[i] -= (2.0 * damping * b) / a;
            }

            d = 3750.0;
            c = 8.0e+09;
            b = 5000.0;
            stiffness = c / Math.Pow(2 * Math.PI * d, 2);
            damping = b / 2 / Math.Sqrt(c * stiffness);

            for (i = 0; i < lMax; i++)
            {
                b = (double)i * fs / d;
                double a = c * ((1.0 - b * b) * (1.0 - b * b) + 4 * damping * damping * b * b);
                ixmeLiaPlot1.S[0].YData[i] += (1.0 - b * b) / a;
                ixmeLiaPlot1.S[1].YData[i] -= (2.0 * damping * b) / a;
            }

            d = 4100.0;
            c = 8.0e+09;
            b = 5000.0;
            stiffness = c / Math.Pow(2 * Math.PI * d, 2);
            damping = b / 2 / Math.Sqrt(c * stiffness);

            for (i = 0; i < lMax; i++)
            {
                b = (double)i * fs / d;
                double a = c * ((1.0 - b * b) * (1.0 - b * b) + 4 * damping * damping * b * b);
                ixmeLiaPlot1.S[0].YData[i] += (1.0 - b * b) / a;
                ixmeLiaPlot1.S[1].YData[i] -= (2.0 * damping * b) / a;
            }

            d = 4500.0;
            c = 1.0e+09;
            b = 3000.0;
            stiffness = c / Math.Pow(2 * Math.PI * d, 2);
            damping = b / 2 / Math.Sqrt(c * stiffness);

            for (i = 0; i < lMax; i++)
            {
                b = (double)i * fs / d;
                double a = c * ((1.0 - b * b) * (1.0 - b * b) + 4 * damping * damping * b * b);
                ixmeLiaPlot1.S[0].YData[i] += (1.0 - b * b) / a;
                ixmeLiaPlot1.S[1].YData[i] -= (2.0 * damping * b) / a;
            }

            // Series 24/25 are what the Shown handler plots and FindPeaks reads; each must be at
            // least as long as S[0].
            for (i = 0; i < lMax; i++)
            {
                ixmeLiaPlot1.S[24].YData[i] = ixmeLiaPlot1.S[0].YData[i];
                ixmeLiaPlot1.S[25].YData[i] = ixmeLiaPlot1.S[1].YData[i];
            }
        }

        /// <summary>
        /// Replaces Modes with 20 new modes picked from series 25. It filters a copy through
        /// msp.IIR_Filter, takes a second difference, writes that curve into series 24 and then
        /// picks peaks greedily. Each new mode starts with damping 0.02 and stiffness 1e9.
        /// </summary>
        public void FindPeaks()
        {
            int i, j;
            double[] t = new double[ixmeLiaPlot1.S[25].YData.Length];
            double[] s = new double[ixmeLiaPlot1.S[25].YData.Length];

            for (i = 0; i < s.Length; i++)
            {
                t[i] = ixmeLiaPlot1.S[25].YData[i];
            }

            int[] i1 = new int[1];
            i1[0] = 1;
            IIR_FilterParams[] iir = new IIR_FilterParams[1];
            iir[0] = new IIR_FilterParams();
            iir[0].Order = 2;
            iir[0].Freq = 50.0;
            iir[0].Type = 1;
            msp.IIR_Filter(t, 10000.0, iir, i1);

            // The second loop runs forward in place, so s[i+1] is still a first difference when
            // read, giving t[i+2] - 2t[i+1] + t[i]. S[24] and S[25] must have equal lengths.
            for (i = 0; i < ixmeLiaPlot1.S[24].YData.Length - 1; i++)
                s[i] = t[i + 1] - t[i];
            for (i = 0; i < ixmeLiaPlot1.S[24].YData.Length - 1; i++)
                s[i] = s[i + 1] - s[i];

            // After this, series 24 holds the second difference rather than the real part.
            for (i = 0; i < s.Length; i++)
                ixmeLiaPlot1.S[24].YData[i] = s[i];

            int k;
            // k0 is MinFreq in bins. k1 is 50 frequency units in bins and sets the minimum spacing
            // between picks, for example 25 bins at XScale 2.
            int k0 = (int)(MinFreq / ixmeLiaPlot1.S[0].XScale);
            int k1 = (int)(50.0 / ixmeLiaPlot1.S[0].XScale);
            ixmeLiaPlot1.Modes = new ModeShape[20];

            // Each pass picks the largest positive value from k0 upward that is not within k1 bins
            // of an earlier pick. Until the next loop, Frequency holds a bin index, which is why
            // it is compared with i directly. If no value qualifies, iMax stays 0.
            for (k = 0; k < 20; k++)
            {
                double dMax = 0.0;
                int iMax = 0;
                bool isUsed;
                for (i = k0; i < s.Length; i++)
                {
                    if (s[i] > dMax)
                    {
                        isUsed = true;
                        for (j = 0; j < k; j++)
                        {
                            if (Math.Abs(ixmeLiaPlot1.Modes[j].Frequency - i) < k1)
                                isUsed = false;
                        }

                        if (isUsed)
                        {
                            dMax = s[i];
                            iMax = i;
                        }
                    }
                }

                ixmeLiaPlot1.Modes[k] = new ModeShape();
                ixmeLiaPlot1.Modes[k].Enabled = 1;
                ixmeLiaPlot1.Modes[k].Frequency = iMax;
                ixmeLiaPlot1.Modes[k].LowerBound = .98 * iMax * ixmeLiaPlot1.S[24].XScale;
                ixmeLiaPlot1.Modes[k].UpperBound = 1.02 * iMax * ixmeLiaPlot1.S[24].XScale;
                ixmeLiaPlot1.Modes[k].AutoCalculate = 1;
                ixmeLiaPlot1.Modes[k].Damping = 0.02;
                ixmeLiaPlot1.Modes[k].Stiffness = 1.0e+09;
            }
            // Converts each bin to a frequency and shifts it down by 10: bin 500 at XScale 2
            // becomes 990, with bounds 970.2 and 1009.8, and an iMax of 0 becomes -10.
            for (k = 0; k < 20; k++)
            {
                ixmeLiaPlot1.Modes[k].Frequency = ixmeLiaPlot1.Modes[k].Frequency
                    * ixmeLiaPlot1.S[24].XScale - 10.0;
                ixmeLiaPlot1.Modes[k].LowerBound = .98 * ixmeLiaPlot1.Modes[k].Frequency;
                ixmeLiaPlot1.Modes[k].UpperBound = 1.02 * ixmeLiaPlot1.Modes[k].Frequency;
            }
        }

        /// <summary>
        /// FindPeaks replaces Modes first; the rows and the full-resolution model are then
        /// refreshed from the new list.
        /// </summary>
        private void bnFindPeaks_Click(object sender, EventArgs e)
        {
            FindPeaks();
            WriteToControls();
            AddModalFitToPlot();
        }

        private void bnOptIndividual_Click(object sender, EventArgs e)
        {
            OptimIndividual();
        }

        /// <summary>
        /// Wired to the Click of bnSolve.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OptimGroup();
        }

        /// <summary>
        /// Shared Leave handler for all 60 boxes: any edit is read back into Modes and the model is
        /// redrawn.
        /// </summary>
        private void tbf1_Leave(object sender, EventArgs e)
        {
            ReadFromControls();
            AddModalFitToPlot();
        }

        /// <summary>
        /// Scores Modes against S[0]/S[1] as the sum of squared real and imaginary misfits over
        /// every Step-th bin from MinFreq up, using the same per-mode sum as AddModalFitToPlot.
        /// With CurrentMode ≥ 0, each bin is weighted by 1/max(10, |f - fn|) for that mode, so bins
        /// within 10 units weigh 0.1 and a bin 100 away weighs 0.01. Otherwise every bin weighs 1.
        /// Lower is better.
        /// </summary>
        public double ErrorValue(ModeShape[] M, int Step, int CurrentMode)
        {
            int i, j;
            double fn;
            double k;
            double dmp;
            double v = 0, w, d;

            // The arrays are full length, but only the bins visited by the stride are filled and
            // summed.
            double[] Fit1 = new double[ixmeLiaPlot1.S[0].YData.Length];
            double[] Fit2 = new double[ixmeLiaPlot1.S[0].YData.Length];

            int iMinFreq = (int)(MinFreq / ixmeLiaPlot1.S[0].XScale);

            for (i = 0; i < M.Length; i++)
            {
                fn = M[i].Frequency;
                k = M[i].Stiffness;
                dmp = M[i].Damping;
                for (j = iMinFreq; j < Fit1.Length; j += Step)
                {
                    w = j * ixmeLiaPlot1.S[0].XScale / fn;
                    d = (k * ((1.0 - w * w) * (1.0 - w * w) + 4 * dmp * dmp * w * w));
                    Fit1[j] += (1.0 - w * w) / d;
                    Fit2[j] -= (2.0 * dmp * w) / d;
                }
            }

            if (CurrentMode >= 0)
            {
                for (j = iMinFreq; j < Fit1.Length; j += Step)
                {
                    v += 1.0 / Math.Max(10.0, Math.Abs(j * ixmeLiaPlot1.S[0].XScale - M[CurrentMode].Frequency))
                        * (Math.Pow(Math.Abs(Fit1[j] - ixmeLiaPlot1.S[0].YData[j]), 2.0)
                        + Math.Pow(Math.Abs(Fit2[j] - ixmeLiaPlot1.S[1].YData[j]), 2.0));
                }
            }
            else
            {
                for (j = iMinFreq; j < Fit1.Length; j += Step)
                {
                    v += (Math.Pow(Math.Abs(Fit1[j] - ixmeLiaPlot1.S[0].YData[j]), 2.0)
                        + Math.Pow(Math.Abs(Fit2[j] - ixmeLiaPlot1.S[1].YData[j]), 2.0));
                }
            }

            return (v);
        }

        /// <summary>
        /// Coordinate search over Modes for up to 10 passes. For each mode it tries frequency ±PctF
        /// (added), stiffness ×/÷PctS and damping ×/÷PctD, scoring each trial with ErrorValue
        /// weighted on that mode. A trial is kept unless the error rose, so ties keep the change.
        /// After each pass it redraws and checks Escape.
        /// </summary>
        public void BruteSolution(int Step, double PctD, double PctS, double PctF)
        {
            int passes, i, j;
            double err, err2;
            Keys mKey = Keys.Escape;

            for (passes = 0; passes < 10; passes++)
            {
                for (i = 0; i < ixmeLiaPlot1.Modes.Length; i++)
                {
                    err = ErrorValue(ixmeLiaPlot1.Modes, Step, i);
                    ixmeLiaPlot1.Modes[i].Frequency = (ixmeLiaPlot1.Modes[i].Frequency) + PctF; 
                    err2 = ErrorValue(ixmeLiaPlot1.Modes,Step, i);
                    if (err2 > err)
                        ixmeLiaPlot1.Modes[i].Frequency = (ixmeLiaPlot1.Modes[i].Frequency) - PctF; 
                    else
                        err = err2;
                    ixmeLiaPlot1.Modes[i].Frequency = (ixmeLiaPlot1.Modes[i].Frequency)- PctF; 
                    err2 = ErrorValue(ixmeLiaPlot1.Modes,Step, i);
                    if (err2 > err)
                        ixmeLiaPlot1.Modes[i].Frequency = (ixmeLiaPlot1.Modes[i].Frequency) + PctF; 
                    else
                        err = err2;
                    ixmeLiaPlot1.Modes[i].Stiffness = (ixmeLiaPlot1.Modes[i].Stiffness) * PctS;
                    err2 = ErrorValue(ixmeLiaPlot1.Modes,Step, i);
                    if (err2 > err)
                        ixmeLiaPlot1.Modes[i].Stiffness = (ixmeLiaPlot1.Modes[i].Stiffness) / PctS;
                    else
                        err = err2;
                    ixmeLiaPlot1.Modes[i].Stiffness = (ixmeLiaPlot1.Modes[i].Stiffness) / PctS;
                    err2 = ErrorValue(ixmeLiaPlot1.Modes,Step, i);
                    if (err2 > err)
                        ixmeLiaPlot1.Modes[i].Stiffness = (ixmeLiaPlot1.Modes[i].Stiffness) * PctS;
                    else
                        err = err2;

                    // Clamps stiffness to [1e5, 1e11] after the trials, without scoring the
                    // clamped value.
                    if (ixmeLiaPlot1.Modes[i].Stiffness > 1e+11)
                        ixmeLiaPlot1.Modes[i].Stiffness = 1e+11;
                    if (ixmeLiaPlot1.Modes[i].Stiffness < 1e+5)
                        ixmeLiaPlot1.Modes[i].Stiffness = 1e+5;

                    ixmeLiaPlot1.Modes[i].Damping = (ixmeLiaPlot1.Modes[i].Damping) * PctD;
                    err2 = ErrorValue(ixmeLiaPlot1.Modes,Step, i);
                    if (err2 > err)
                        ixmeLiaPlot1.Modes[i].Damping = (ixmeLiaPlot1.Modes[i].Damping) / PctD;
                    else
                        err = err2;
                    ixmeLiaPlot1.Modes[i].Damping = (ixmeLiaPlot1.Modes[i].Damping) / PctD;
                    err2 = ErrorValue(ixmeLiaPlot1.Modes,Step, i);
                    if (err2 > err)
                        ixmeLiaPlot1.Modes[i].Damping = (ixmeLiaPlot1.Modes[i].Damping) * PctD;
                    else
                        err = err2;

                    // Clamps damping to [0.005, 0.75].
                    if (ixmeLiaPlot1.Modes[i].Damping > 0.75)
                        ixmeLiaPlot1.Modes[i].Damping = 0.75;
                    if (ixmeLiaPlot1.Modes[i].Damping < 0.005)
                        ixmeLiaPlot1.Modes[i].Damping = 0.005;

                    // A mode sitting exactly at the upper stiffness clamp is dropped: a shorter
                    // array is built without index i, so the later modes move down one slot.
                    if (ixmeLiaPlot1.Modes[i].Stiffness == 1.0e+11)
                    {
                        ModeShape[] ms = new ModeShape[ixmeLiaPlot1.Modes.Length - 1];
                        for (j = 0; j < i; j++)
                        {
                            ms[j] = ixmeLiaPlot1.Modes[j];
                        }
                        for (j = i; j < ms.Length; j++)
                        {
                            ms[j] = ixmeLiaPlot1.Modes[j + 1];
                        }
                        ixmeLiaPlot1.Modes = ms;
                        ms = null;
                    }
                }

                // 3 selects the branch that draws from Modes directly, so the null vector is never
                // read.
                AddFitDataToPlot(3, null);

                WriteToControls();

                for (j = 0; j < 20; j++)
                {
                    tbf[j].Invalidate(); tbf[j].Update();
                    tbs[j].Invalidate(); tbs[j].Update();
                    tbd[j].Invalidate(); tbd[j].Update();
                }

                // Escape is checked once per pass; a large passes value ends the outer loop.
                if (WindowsFunctions.GetAsyncKeyState(mKey) < 0)
                    passes = 100000000;
            }

        }

        /// <summary>
        /// Coarse: every 10th bin, damping ×1.05 and stiffness ×1.10, with PctF 0 so frequencies do
        /// not move.
        /// </summary>
        private void bnBrute_Click(object sender, EventArgs e)
        {
            BruteSolution(10, 1.05, 1.10, 0.00);
        }

        /// <summary>
        /// Medium: every 5th bin, damping ×1.02, stiffness ×1.05 and frequency ±0.5.
        /// </summary>
        private void bnMedium_Click(object sender, EventArgs e)
        {
            BruteSolution(5, 1.02, 1.05, 0.50);
        }

        /// <summary>
        /// Fine: every bin, damping ×1.01, stiffness ×1.005 and frequency ±0.25.
        /// </summary>
        private void bnFine_Click(object sender, EventArgs e)
        {
            BruteSolution(1, 1.01, 1.005, 0.25);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls: 20 rows of frequency, stiffness and damping boxes 26
        /// pixels apart from y 24, buttons below them, and the plot on the right anchored on all
        /// four sides. The placeholder texts are replaced by WriteToControls when the form is
        /// shown. Every box's Leave goes to tbf1_Leave and the form's Shown goes to
        /// DlgRcsaLocal_Shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.bnSolve = new System.Windows.Forms.Button();
            this.tbf1 = new System.Windows.Forms.TextBox();
            this.tbs1 = new System.Windows.Forms.TextBox();
            this.tbd1 = new System.Windows.Forms.TextBox();
            this.tbd2 = new System.Windows.Forms.TextBox();
            this.tbs2 = new System.Windows.Forms.TextBox();
            this.tbf2 = new System.Windows.Forms.TextBox();
            this.tbd3 = new System.Windows.Forms.TextBox();
            this.tbs3 = new System.Windows.Forms.TextBox();
            this.tbf3 = new System.Windows.Forms.TextBox();
            this.tbd4 = new System.Windows.Forms.TextBox();
            this.tbs4 = new System.Windows.Forms.TextBox();
            this.tbf4 = new System.Windows.Forms.TextBox();
            this.tbd5 = new System.Windows.Forms.TextBox();
            this.tbs5 = new System.Windows.Forms.TextBox();
            this.tbf5 = new System.Windows.Forms.TextBox();
            this.tbd6 = new System.Windows.Forms.TextBox();
            this.tbs6 = new System.Windows.Forms.TextBox();
            this.tbf6 = new System.Windows.Forms.TextBox();
            this.tbd7 = new System.Windows.Forms.TextBox();
            this.tbs7 = new System.Windows.Forms.TextBox();
            this.tbf7 = new System.Windows.Forms.TextBox();
            this.tbd8 = new System.Windows.Forms.TextBox();
            this.tbs8 = new System.Windows.Forms.TextBox();
            this.tbf8 = new System.Windows.Forms.TextBox();
            this.tbd9 = new System.Windows.Forms.TextBox();
            this.tbs9 = new System.Windows.Forms.TextBox();
            this.tbf9 = new System.Windows.Forms.TextBox();
            this.tbd10 = new System.Windows.Forms.TextBox();
            this.tbs10 = new System.Windows.Forms.TextBox();
            this.tbf10 = new System.Windows.Forms.TextBox();
            this.tbd11 = new System.Windows.Forms.TextBox();
            this.tbs11 = new System.Windows.Forms.TextBox();
            this.tbf11 = new System.Windows.Forms.TextBox();
            this.tbd12 = new System.Windows.Forms.TextBox();
            this.tbs12 = new System.Windows.Forms.TextBox();
            this.tbf12 = new System.Windows.Forms.TextBox();
            this.tbd13 = new System.Windows.Forms.TextBox();
            this.tbs13 = new System.Windows.Forms.TextBox();
            this.tbf13 = new System.Windows.Forms.TextBox();
            this.tbd14 = new System.Windows.Forms.TextBox();
            this.tbs14 = new System.Windows.Forms.TextBox();
            this.tbf14 = new System.Windows.Forms.TextBox();
            this.tbd15 = new System.Windows.Forms.TextBox();
            this.tbs15 = new System.Windows.Forms.TextBox();
            this.tbf15 = new System.Windows.Forms.TextBox();
            this.tbd16 = new System.Windows.Forms.TextBox();
            this.tbs16 = new System.Windows.Forms.TextBox();
            this.tbf16 = new System.Windows.Forms.TextBox();
            this.tbd17 = new System.Windows.Forms.TextBox();
            this.tbs17 = new System.Windows.Forms.TextBox();
            this.tbf17 = new System.Windows.Forms.TextBox();
            this.tbd18 = new System.Windows.Forms.TextBox();
            this.tbs18 = new System.Windows.Forms.TextBox();
            this.tbf18 = new System.Windows.Forms.TextBox();
            this.tbd19 = new System.Windows.Forms.TextBox();
            this.tbs19 = new System.Windows.Forms.TextBox();
            this.tbf19 = new System.Windows.Forms.TextBox();
            this.tbd20 = new System.Windows.Forms.TextBox();
            this.tbs20 = new System.Windows.Forms.TextBox();
            this.tbf20 = new System.Windows.Forms.TextBox();
            this.bnFindPeaks = new System.Windows.Forms.Button();
            this.bnOptIndividual = new System.Windows.Forms.Button();
            this.bnBrute = new System.Windows.Forms.Button();
            this.ixmeLiaPlot1 = new IxmeLiaPlot();
            this.bnMedium = new System.Windows.Forms.Button();
            this.bnFine = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bnSolve
            // 
            this.bnSolve.Location = new System.Drawing.Point(12, 602);
            this.bnSolve.Name = "bnSolve";
            this.bnSolve.Size = new System.Drawing.Size(204, 23);
            this.bnSolve.TabIndex = 1;
            this.bnSolve.Text = "Optimize as a Group";
            this.bnSolve.UseVisualStyleBackColor = true;
            this.bnSolve.Click += new System.EventHandler(this.button1_Click);
            // 
            // tbf1
            // 
            this.tbf1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf1.Location = new System.Drawing.Point(11, 24);
            this.tbf1.Name = "tbf1";
            this.tbf1.Size = new System.Drawing.Size(47, 20);
            this.tbf1.TabIndex = 3;
            this.tbf1.Text = "99999";
            this.tbf1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf1.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs1
            // 
            this.tbs1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs1.Location = new System.Drawing.Point(64, 24);
            this.tbs1.Name = "tbs1";
            this.tbs1.Size = new System.Drawing.Size(94, 20);
            this.tbs1.TabIndex = 4;
            this.tbs1.Text = "123456789012";
            this.tbs1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs1.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd1
            // 
            this.tbd1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd1.Location = new System.Drawing.Point(164, 24);
            this.tbd1.Name = "tbd1";
            this.tbd1.Size = new System.Drawing.Size(51, 20);
            this.tbd1.TabIndex = 5;
            this.tbd1.Text = "0.1234";
            this.tbd1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd1.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd2
            // 
            this.tbd2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd2.Location = new System.Drawing.Point(164, 50);
            this.tbd2.Name = "tbd2";
            this.tbd2.Size = new System.Drawing.Size(51, 20);
            this.tbd2.TabIndex = 8;
            this.tbd2.Text = "0.1234";
            this.tbd2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd2.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs2
            // 
            this.tbs2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs2.Location = new System.Drawing.Point(64, 50);
            this.tbs2.Name = "tbs2";
            this.tbs2.Size = new System.Drawing.Size(94, 20);
            this.tbs2.TabIndex = 7;
            this.tbs2.Text = "123456789012";
            this.tbs2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs2.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf2
            // 
            this.tbf2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf2.Location = new System.Drawing.Point(11, 50);
            this.tbf2.Name = "tbf2";
            this.tbf2.Size = new System.Drawing.Size(47, 20);
            this.tbf2.TabIndex = 6;
            this.tbf2.Text = "99999";
            this.tbf2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf2.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd3
            // 
            this.tbd3.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd3.Location = new System.Drawing.Point(164, 76);
            this.tbd3.Name = "tbd3";
            this.tbd3.Size = new System.Drawing.Size(51, 20);
            this.tbd3.TabIndex = 11;
            this.tbd3.Text = "0.1234";
            this.tbd3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd3.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs3
            // 
            this.tbs3.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs3.Location = new System.Drawing.Point(64, 76);
            this.tbs3.Name = "tbs3";
            this.tbs3.Size = new System.Drawing.Size(94, 20);
            this.tbs3.TabIndex = 10;
            this.tbs3.Text = "123456789012";
            this.tbs3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs3.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf3
            // 
            this.tbf3.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf3.Location = new System.Drawing.Point(11, 76);
            this.tbf3.Name = "tbf3";
            this.tbf3.Size = new System.Drawing.Size(47, 20);
            this.tbf3.TabIndex = 9;
            this.tbf3.Text = "99999";
            this.tbf3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf3.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd4
            // 
            this.tbd4.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd4.Location = new System.Drawing.Point(164, 102);
            this.tbd4.Name = "tbd4";
            this.tbd4.Size = new System.Drawing.Size(51, 20);
            this.tbd4.TabIndex = 14;
            this.tbd4.Text = "0.1234";
            this.tbd4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd4.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs4
            // 
            this.tbs4.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs4.Location = new System.Drawing.Point(64, 102);
            this.tbs4.Name = "tbs4";
            this.tbs4.Size = new System.Drawing.Size(94, 20);
            this.tbs4.TabIndex = 13;
            this.tbs4.Text = "123456789012";
            this.tbs4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs4.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf4
            // 
            this.tbf4.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf4.Location = new System.Drawing.Point(11, 102);
            this.tbf4.Name = "tbf4";
            this.tbf4.Size = new System.Drawing.Size(47, 20);
            this.tbf4.TabIndex = 12;
            this.tbf4.Text = "99999";
            this.tbf4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf4.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd5
            // 
            this.tbd5.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd5.Location = new System.Drawing.Point(164, 128);
            this.tbd5.Name = "tbd5";
            this.tbd5.Size = new System.Drawing.Size(51, 20);
            this.tbd5.TabIndex = 17;
            this.tbd5.Text = "0.1234";
            this.tbd5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd5.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs5
            // 
            this.tbs5.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs5.Location = new System.Drawing.Point(64, 128);
            this.tbs5.Name = "tbs5";
            this.tbs5.Size = new System.Drawing.Size(94, 20);
            this.tbs5.TabIndex = 16;
            this.tbs5.Text = "123456789012";
            this.tbs5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs5.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf5
            // 
            this.tbf5.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf5.Location = new System.Drawing.Point(11, 128);
            this.tbf5.Name = "tbf5";
            this.tbf5.Size = new System.Drawing.Size(47, 20);
            this.tbf5.TabIndex = 15;
            this.tbf5.Text = "99999";
            this.tbf5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf5.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd6
            // 
            this.tbd6.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd6.Location = new System.Drawing.Point(164, 154);
            this.tbd6.Name = "tbd6";
            this.tbd6.Size = new System.Drawing.Size(51, 20);
            this.tbd6.TabIndex = 20;
            this.tbd6.Text = "0.1234";
            this.tbd6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd6.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs6
            // 
            this.tbs6.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs6.Location = new System.Drawing.Point(64, 154);
            this.tbs6.Name = "tbs6";
            this.tbs6.Size = new System.Drawing.Size(94, 20);
            this.tbs6.TabIndex = 19;
            this.tbs6.Text = "123456789012";
            this.tbs6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs6.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf6
            // 
            this.tbf6.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf6.Location = new System.Drawing.Point(11, 154);
            this.tbf6.Name = "tbf6";
            this.tbf6.Size = new System.Drawing.Size(47, 20);
            this.tbf6.TabIndex = 18;
            this.tbf6.Text = "99999";
            this.tbf6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf6.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd7
            // 
            this.tbd7.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd7.Location = new System.Drawing.Point(164, 180);
            this.tbd7.Name = "tbd7";
            this.tbd7.Size = new System.Drawing.Size(51, 20);
            this.tbd7.TabIndex = 23;
            this.tbd7.Text = "0.1234";
            this.tbd7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd7.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs7
            // 
            this.tbs7.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs7.Location = new System.Drawing.Point(64, 180);
            this.tbs7.Name = "tbs7";
            this.tbs7.Size = new System.Drawing.Size(94, 20);
            this.tbs7.TabIndex = 22;
            this.tbs7.Text = "123456789012";
            this.tbs7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs7.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf7
            // 
            this.tbf7.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf7.Location = new System.Drawing.Point(11, 180);
            this.tbf7.Name = "tbf7";
            this.tbf7.Size = new System.Drawing.Size(47, 20);
            this.tbf7.TabIndex = 21;
            this.tbf7.Text = "99999";
            this.tbf7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf7.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd8
            // 
            this.tbd8.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd8.Location = new System.Drawing.Point(164, 206);
            this.tbd8.Name = "tbd8";
            this.tbd8.Size = new System.Drawing.Size(51, 20);
            this.tbd8.TabIndex = 26;
            this.tbd8.Text = "0.1234";
            this.tbd8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd8.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs8
            // 
            this.tbs8.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs8.Location = new System.Drawing.Point(64, 206);
            this.tbs8.Name = "tbs8";
            this.tbs8.Size = new System.Drawing.Size(94, 20);
            this.tbs8.TabIndex = 25;
            this.tbs8.Text = "123456789012";
            this.tbs8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs8.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf8
            // 
            this.tbf8.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf8.Location = new System.Drawing.Point(11, 206);
            this.tbf8.Name = "tbf8";
            this.tbf8.Size = new System.Drawing.Size(47, 20);
            this.tbf8.TabIndex = 24;
            this.tbf8.Text = "99999";
            this.tbf8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf8.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd9
            // 
            this.tbd9.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd9.Location = new System.Drawing.Point(164, 232);
            this.tbd9.Name = "tbd9";
            this.tbd9.Size = new System.Drawing.Size(51, 20);
            this.tbd9.TabIndex = 29;
            this.tbd9.Text = "0.1234";
            this.tbd9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd9.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs9
            // 
            this.tbs9.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs9.Location = new System.Drawing.Point(64, 232);
            this.tbs9.Name = "tbs9";
            this.tbs9.Size = new System.Drawing.Size(94, 20);
            this.tbs9.TabIndex = 28;
            this.tbs9.Text = "123456789012";
            this.tbs9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs9.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf9
            // 
            this.tbf9.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf9.Location = new System.Drawing.Point(11, 232);
            this.tbf9.Name = "tbf9";
            this.tbf9.Size = new System.Drawing.Size(47, 20);
            this.tbf9.TabIndex = 27;
            this.tbf9.Text = "99999";
            this.tbf9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf9.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd10
            // 
            this.tbd10.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd10.Location = new System.Drawing.Point(164, 258);
            this.tbd10.Name = "tbd10";
            this.tbd10.Size = new System.Drawing.Size(51, 20);
            this.tbd10.TabIndex = 32;
            this.tbd10.Text = "0.1234";
            this.tbd10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd10.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs10
            // 
            this.tbs10.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs10.Location = new System.Drawing.Point(64, 258);
            this.tbs10.Name = "tbs10";
            this.tbs10.Size = new System.Drawing.Size(94, 20);
            this.tbs10.TabIndex = 31;
            this.tbs10.Text = "123456789012";
            this.tbs10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs10.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf10
            // 
            this.tbf10.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf10.Location = new System.Drawing.Point(11, 258);
            this.tbf10.Name = "tbf10";
            this.tbf10.Size = new System.Drawing.Size(47, 20);
            this.tbf10.TabIndex = 30;
            this.tbf10.Text = "99999";
            this.tbf10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf10.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd11
            // 
            this.tbd11.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd11.Location = new System.Drawing.Point(164, 284);
            this.tbd11.Name = "tbd11";
            this.tbd11.Size = new System.Drawing.Size(51, 20);
            this.tbd11.TabIndex = 35;
            this.tbd11.Text = "0.1234";
            this.tbd11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd11.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs11
            // 
            this.tbs11.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs11.Location = new System.Drawing.Point(64, 284);
            this.tbs11.Name = "tbs11";
            this.tbs11.Size = new System.Drawing.Size(94, 20);
            this.tbs11.TabIndex = 34;
            this.tbs11.Text = "123456789012";
            this.tbs11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs11.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf11
            // 
            this.tbf11.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf11.Location = new System.Drawing.Point(11, 284);
            this.tbf11.Name = "tbf11";
            this.tbf11.Size = new System.Drawing.Size(47, 20);
            this.tbf11.TabIndex = 33;
            this.tbf11.Text = "99999";
            this.tbf11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf11.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd12
            // 
            this.tbd12.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd12.Location = new System.Drawing.Point(164, 310);
            this.tbd12.Name = "tbd12";
            this.tbd12.Size = new System.Drawing.Size(51, 20);
            this.tbd12.TabIndex = 38;
            this.tbd12.Text = "0.1234";
            this.tbd12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd12.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs12
            // 
            this.tbs12.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs12.Location = new System.Drawing.Point(64, 310);
            this.tbs12.Name = "tbs12";
            this.tbs12.Size = new System.Drawing.Size(94, 20);
            this.tbs12.TabIndex = 37;
            this.tbs12.Text = "123456789012";
            this.tbs12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs12.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf12
            // 
            this.tbf12.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf12.Location = new System.Drawing.Point(11, 310);
            this.tbf12.Name = "tbf12";
            this.tbf12.Size = new System.Drawing.Size(47, 20);
            this.tbf12.TabIndex = 36;
            this.tbf12.Text = "99999";
            this.tbf12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf12.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd13
            // 
            this.tbd13.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd13.Location = new System.Drawing.Point(164, 336);
            this.tbd13.Name = "tbd13";
            this.tbd13.Size = new System.Drawing.Size(51, 20);
            this.tbd13.TabIndex = 41;
            this.tbd13.Text = "0.1234";
            this.tbd13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd13.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs13
            // 
            this.tbs13.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs13.Location = new System.Drawing.Point(64, 336);
            this.tbs13.Name = "tbs13";
            this.tbs13.Size = new System.Drawing.Size(94, 20);
            this.tbs13.TabIndex = 40;
            this.tbs13.Text = "123456789012";
            this.tbs13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs13.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf13
            // 
            this.tbf13.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf13.Location = new System.Drawing.Point(11, 336);
            this.tbf13.Name = "tbf13";
            this.tbf13.Size = new System.Drawing.Size(47, 20);
            this.tbf13.TabIndex = 39;
            this.tbf13.Text = "99999";
            this.tbf13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf13.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd14
            // 
            this.tbd14.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd14.Location = new System.Drawing.Point(164, 362);
            this.tbd14.Name = "tbd14";
            this.tbd14.Size = new System.Drawing.Size(51, 20);
            this.tbd14.TabIndex = 44;
            this.tbd14.Text = "0.1234";
            this.tbd14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd14.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs14
            // 
            this.tbs14.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs14.Location = new System.Drawing.Point(64, 362);
            this.tbs14.Name = "tbs14";
            this.tbs14.Size = new System.Drawing.Size(94, 20);
            this.tbs14.TabIndex = 43;
            this.tbs14.Text = "123456789012";
            this.tbs14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs14.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf14
            // 
            this.tbf14.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf14.Location = new System.Drawing.Point(11, 362);
            this.tbf14.Name = "tbf14";
            this.tbf14.Size = new System.Drawing.Size(47, 20);
            this.tbf14.TabIndex = 42;
            this.tbf14.Text = "99999";
            this.tbf14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf14.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd15
            // 
            this.tbd15.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd15.Location = new System.Drawing.Point(164, 388);
            this.tbd15.Name = "tbd15";
            this.tbd15.Size = new System.Drawing.Size(51, 20);
            this.tbd15.TabIndex = 47;
            this.tbd15.Text = "0.1234";
            this.tbd15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd15.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs15
            // 
            this.tbs15.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs15.Location = new System.Drawing.Point(64, 388);
            this.tbs15.Name = "tbs15";
            this.tbs15.Size = new System.Drawing.Size(94, 20);
            this.tbs15.TabIndex = 46;
            this.tbs15.Text = "123456789012";
            this.tbs15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs15.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf15
            // 
            this.tbf15.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf15.Location = new System.Drawing.Point(11, 388);
            this.tbf15.Name = "tbf15";
            this.tbf15.Size = new System.Drawing.Size(47, 20);
            this.tbf15.TabIndex = 45;
            this.tbf15.Text = "99999";
            this.tbf15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf15.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd16
            // 
            this.tbd16.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd16.Location = new System.Drawing.Point(164, 414);
            this.tbd16.Name = "tbd16";
            this.tbd16.Size = new System.Drawing.Size(51, 20);
            this.tbd16.TabIndex = 50;
            this.tbd16.Text = "0.1234";
            this.tbd16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd16.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs16
            // 
            this.tbs16.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs16.Location = new System.Drawing.Point(64, 414);
            this.tbs16.Name = "tbs16";
            this.tbs16.Size = new System.Drawing.Size(94, 20);
            this.tbs16.TabIndex = 49;
            this.tbs16.Text = "123456789012";
            this.tbs16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs16.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf16
            // 
            this.tbf16.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf16.Location = new System.Drawing.Point(11, 414);
            this.tbf16.Name = "tbf16";
            this.tbf16.Size = new System.Drawing.Size(47, 20);
            this.tbf16.TabIndex = 48;
            this.tbf16.Text = "99999";
            this.tbf16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf16.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd17
            // 
            this.tbd17.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd17.Location = new System.Drawing.Point(164, 440);
            this.tbd17.Name = "tbd17";
            this.tbd17.Size = new System.Drawing.Size(51, 20);
            this.tbd17.TabIndex = 53;
            this.tbd17.Text = "0.1234";
            this.tbd17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd17.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs17
            // 
            this.tbs17.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs17.Location = new System.Drawing.Point(64, 440);
            this.tbs17.Name = "tbs17";
            this.tbs17.Size = new System.Drawing.Size(94, 20);
            this.tbs17.TabIndex = 52;
            this.tbs17.Text = "123456789012";
            this.tbs17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs17.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf17
            // 
            this.tbf17.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf17.Location = new System.Drawing.Point(11, 440);
            this.tbf17.Name = "tbf17";
            this.tbf17.Size = new System.Drawing.Size(47, 20);
            this.tbf17.TabIndex = 51;
            this.tbf17.Text = "99999";
            this.tbf17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf17.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd18
            // 
            this.tbd18.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd18.Location = new System.Drawing.Point(164, 466);
            this.tbd18.Name = "tbd18";
            this.tbd18.Size = new System.Drawing.Size(51, 20);
            this.tbd18.TabIndex = 56;
            this.tbd18.Text = "0.1234";
            this.tbd18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd18.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs18
            // 
            this.tbs18.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs18.Location = new System.Drawing.Point(64, 466);
            this.tbs18.Name = "tbs18";
            this.tbs18.Size = new System.Drawing.Size(94, 20);
            this.tbs18.TabIndex = 55;
            this.tbs18.Text = "123456789012";
            this.tbs18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs18.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf18
            // 
            this.tbf18.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf18.Location = new System.Drawing.Point(11, 466);
            this.tbf18.Name = "tbf18";
            this.tbf18.Size = new System.Drawing.Size(47, 20);
            this.tbf18.TabIndex = 54;
            this.tbf18.Text = "99999";
            this.tbf18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf18.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd19
            // 
            this.tbd19.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd19.Location = new System.Drawing.Point(164, 492);
            this.tbd19.Name = "tbd19";
            this.tbd19.Size = new System.Drawing.Size(51, 20);
            this.tbd19.TabIndex = 59;
            this.tbd19.Text = "0.1234";
            this.tbd19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd19.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs19
            // 
            this.tbs19.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs19.Location = new System.Drawing.Point(64, 492);
            this.tbs19.Name = "tbs19";
            this.tbs19.Size = new System.Drawing.Size(94, 20);
            this.tbs19.TabIndex = 58;
            this.tbs19.Text = "123456789012";
            this.tbs19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs19.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf19
            // 
            this.tbf19.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf19.Location = new System.Drawing.Point(11, 492);
            this.tbf19.Name = "tbf19";
            this.tbf19.Size = new System.Drawing.Size(47, 20);
            this.tbf19.TabIndex = 57;
            this.tbf19.Text = "99999";
            this.tbf19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf19.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbd20
            // 
            this.tbd20.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbd20.Location = new System.Drawing.Point(164, 518);
            this.tbd20.Name = "tbd20";
            this.tbd20.Size = new System.Drawing.Size(51, 20);
            this.tbd20.TabIndex = 62;
            this.tbd20.Text = "0.1234";
            this.tbd20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbd20.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbs20
            // 
            this.tbs20.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbs20.Location = new System.Drawing.Point(64, 518);
            this.tbs20.Name = "tbs20";
            this.tbs20.Size = new System.Drawing.Size(94, 20);
            this.tbs20.TabIndex = 61;
            this.tbs20.Text = "123456789012";
            this.tbs20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbs20.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // tbf20
            // 
            this.tbf20.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbf20.Location = new System.Drawing.Point(11, 518);
            this.tbf20.Name = "tbf20";
            this.tbf20.Size = new System.Drawing.Size(47, 20);
            this.tbf20.TabIndex = 60;
            this.tbf20.Text = "99999";
            this.tbf20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbf20.Leave += new System.EventHandler(this.tbf1_Leave);
            // 
            // bnFindPeaks
            // 
            this.bnFindPeaks.Location = new System.Drawing.Point(11, 544);
            this.bnFindPeaks.Name = "bnFindPeaks";
            this.bnFindPeaks.Size = new System.Drawing.Size(204, 23);
            this.bnFindPeaks.TabIndex = 63;
            this.bnFindPeaks.Text = "Find Modes (Peak Pick)";
            this.bnFindPeaks.UseVisualStyleBackColor = true;
            this.bnFindPeaks.Click += new System.EventHandler(this.bnFindPeaks_Click);
            // 
            // bnOptIndividual
            // 
            this.bnOptIndividual.Location = new System.Drawing.Point(12, 573);
            this.bnOptIndividual.Name = "bnOptIndividual";
            this.bnOptIndividual.Size = new System.Drawing.Size(204, 23);
            this.bnOptIndividual.TabIndex = 64;
            this.bnOptIndividual.Text = "Optimize Individually";
            this.bnOptIndividual.UseVisualStyleBackColor = true;
            this.bnOptIndividual.Click += new System.EventHandler(this.bnOptIndividual_Click);
            // 
            // bnBrute
            // 
            this.bnBrute.Location = new System.Drawing.Point(12, 631);
            this.bnBrute.Name = "bnBrute";
            this.bnBrute.Size = new System.Drawing.Size(64, 23);
            this.bnBrute.TabIndex = 65;
            this.bnBrute.Text = "Coarse";
            this.bnBrute.UseVisualStyleBackColor = true;
            this.bnBrute.Click += new System.EventHandler(this.bnBrute_Click);
            // 
            // ixmeLiaPlot1
            // 
            this.ixmeLiaPlot1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ixmeLiaPlot1.BackColor = System.Drawing.Color.Black;
            this.ixmeLiaPlot1.Location = new System.Drawing.Point(248, 12);
            this.ixmeLiaPlot1.Name = "ixmeLiaPlot1";
            this.ixmeLiaPlot1.Size = new System.Drawing.Size(748, 573);
            this.ixmeLiaPlot1.TabIndex = 0;
            // 
            // bnMedium
            // 
            this.bnMedium.Location = new System.Drawing.Point(82, 631);
            this.bnMedium.Name = "bnMedium";
            this.bnMedium.Size = new System.Drawing.Size(64, 23);
            this.bnMedium.TabIndex = 66;
            this.bnMedium.Text = "Medium";
            this.bnMedium.UseVisualStyleBackColor = true;
            this.bnMedium.Click += new System.EventHandler(this.bnMedium_Click);
            // 
            // bnFine
            // 
            this.bnFine.Location = new System.Drawing.Point(151, 631);
            this.bnFine.Name = "bnFine";
            this.bnFine.Size = new System.Drawing.Size(64, 23);
            this.bnFine.TabIndex = 67;
            this.bnFine.Text = "Fine";
            this.bnFine.UseVisualStyleBackColor = true;
            this.bnFine.Click += new System.EventHandler(this.bnFine_Click);
            // 
            // DlgRcsaLocal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 664);
            this.Controls.Add(this.bnFine);
            this.Controls.Add(this.bnMedium);
            this.Controls.Add(this.bnBrute);
            this.Controls.Add(this.bnOptIndividual);
            this.Controls.Add(this.bnFindPeaks);
            this.Controls.Add(this.tbd20);
            this.Controls.Add(this.tbs20);
            this.Controls.Add(this.tbf20);
            this.Controls.Add(this.tbd19);
            this.Controls.Add(this.tbs19);
            this.Controls.Add(this.tbf19);
            this.Controls.Add(this.tbd18);
            this.Controls.Add(this.tbs18);
            this.Controls.Add(this.tbf18);
            this.Controls.Add(this.tbd17);
            this.Controls.Add(this.tbs17);
            this.Controls.Add(this.tbf17);
            this.Controls.Add(this.tbd16);
            this.Controls.Add(this.tbs16);
            this.Controls.Add(this.tbf16);
            this.Controls.Add(this.tbd15);
            this.Controls.Add(this.tbs15);
            this.Controls.Add(this.tbf15);
            this.Controls.Add(this.tbd14);
            this.Controls.Add(this.tbs14);
            this.Controls.Add(this.tbf14);
            this.Controls.Add(this.tbd13);
            this.Controls.Add(this.tbs13);
            this.Controls.Add(this.tbf13);
            this.Controls.Add(this.tbd12);
            this.Controls.Add(this.tbs12);
            this.Controls.Add(this.tbf12);
            this.Controls.Add(this.tbd11);
            this.Controls.Add(this.tbs11);
            this.Controls.Add(this.tbf11);
            this.Controls.Add(this.tbd10);
            this.Controls.Add(this.tbs10);
            this.Controls.Add(this.tbf10);
            this.Controls.Add(this.tbd9);
            this.Controls.Add(this.tbs9);
            this.Controls.Add(this.tbf9);
            this.Controls.Add(this.tbd8);
            this.Controls.Add(this.tbs8);
            this.Controls.Add(this.tbf8);
            this.Controls.Add(this.tbd7);
            this.Controls.Add(this.tbs7);
            this.Controls.Add(this.tbf7);
            this.Controls.Add(this.tbd6);
            this.Controls.Add(this.tbs6);
            this.Controls.Add(this.tbf6);
            this.Controls.Add(this.tbd5);
            this.Controls.Add(this.tbs5);
            this.Controls.Add(this.tbf5);
            this.Controls.Add(this.tbd4);
            this.Controls.Add(this.tbs4);
            this.Controls.Add(this.tbf4);
            this.Controls.Add(this.tbd3);
            this.Controls.Add(this.tbs3);
            this.Controls.Add(this.tbf3);
            this.Controls.Add(this.tbd2);
            this.Controls.Add(this.tbs2);
            this.Controls.Add(this.tbf2);
            this.Controls.Add(this.tbd1);
            this.Controls.Add(this.tbs1);
            this.Controls.Add(this.tbf1);
            this.Controls.Add(this.bnSolve);
            this.Controls.Add(this.ixmeLiaPlot1);
            this.Name = "DlgRcsaLocal";
            this.Text = "DlgRcsaLocal";
            this.Shown += new System.EventHandler(this.DlgRcsaLocal_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
