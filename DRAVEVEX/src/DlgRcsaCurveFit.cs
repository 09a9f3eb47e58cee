/*
 * Shows RCSA artifact frequency-response data in an embedded plot and lets the user fit modal
 * parameters to it. Direction selects one of four fit targets: X direct, Y direct, X cross or Y
 * cross. The fitted modes are kept in ArtifactDirect and ArtifactCross, and ModesToPlot and
 * ModesFromPlot move the active set in and out of the plot's Modes field, so ModesFromPlot must
 * run before Direction changes. The Shown handler builds the measured graphs and ends in
 * AddModalFitToPlot, which recomputes every fitted response into series 76 to 83. Auto fit and
 * re-fit first fit a direct set, then seed the matching cross set from it and refine that set with
 * repeated Optimize passes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    public partial class DlgRcsaCurveFit : Form
    {

        /// <summary>
        /// Supplies the units flag, the plot series styles and the RcsaFit band settings read
        /// below.
        /// </summary>
        public DravevexPreferenceParams Prefs;
        /// <summary>
        /// Only MachineType is read, for the magnitude series labels.
        /// </summary>
        public DravevexParams P;
        /// <summary>
        /// FreqMin and FreqMax are indexed by direct direction (0 or 1) and give the default fit
        /// band.
        /// </summary>
        public StabilityParams Stability;
        /// <summary>
        /// 0 is X direct, 1 is Y direct, 2 is X cross and 3 is Y cross. The measured real/imaginary
        /// pair for a direction is series Direction*2 and Direction*2+1.
        /// </summary>
        public int Direction;
        /// <summary>
        /// Holds the direct X and Y mode arrays with their lower and upper residual terms.
        /// </summary>
        public ModalParams ArtifactDirect;
        /// <summary>
        /// The cross sets are seeded from ArtifactDirect before each cross fit.
        /// </summary>
        public ModalParams ArtifactCross;
        /// <summary>
        /// FMin and FMax bound the band used by Optimize and are set by auto fit and re-fit.
        /// </summary>
        public int FMin;
        public int FMax;


        /// <summary>
        /// Hooks the plot's modal buttons and its ModalUpdate event to this form. It limits the
        /// plot's tab control to the modal, range and legend pages, with the modal page selected,
        /// and sets LinkXAxes to 1 in place of the designer's 0.
        /// </summary>
        public DlgRcsaCurveFit()
        {
            InitializeComponent();
			ixmeLiaPlot1.bnModalAutoFit.Click += new System.EventHandler(this.bnModalAutoFit_Click);
			ixmeLiaPlot1.bnModalReFit.Click += new System.EventHandler(this.bnModalReFit_Click);
			ixmeLiaPlot1.ModalUpdate += new System.EventHandler(this.ModeShapeChanged);
			ixmeLiaPlot1.rbModalMag.Click += new System.EventHandler(this.RcsaCurveFitChangePlot);
			ixmeLiaPlot1.rbModalReal.Click += new System.EventHandler(this.RcsaCurveFitChangePlot);
			ixmeLiaPlot1.bnModalDeleteAll.Click += new System.EventHandler(this.bnModalDeleteAll_Click);
			// Layout is suspended while the pages are swapped, so the tab control lays out once at
			// ResumeLayout.
			ixmeLiaPlot1.tabControl1.SuspendLayout();
			ixmeLiaPlot1.tabControl1.TabPages.Clear();
			ixmeLiaPlot1.tabControl1.TabPages.Add(ixmeLiaPlot1.tabModal);
			ixmeLiaPlot1.tabControl1.TabPages.Add(ixmeLiaPlot1.tabRange);
			ixmeLiaPlot1.tabControl1.TabPages.Add(ixmeLiaPlot1.tabLegend);
			ixmeLiaPlot1.tabControl1.ResumeLayout();
			ixmeLiaPlot1.tabControl1.SelectedTab = ixmeLiaPlot1.tabModal;
			ixmeLiaPlot1.LinkXAxes = 1;
        }

        /// <summary>
        /// Rebuilds the whole plot by rerunning the Shown handler. It is hooked to the plot's
        /// magnitude and real radio buttons and runs after every Direction change.
        /// </summary>
        public void RcsaCurveFitChangePlot(object sender, EventArgs e)
        {
            DlgRcsaCurveFit_Shown(null, null);
        }

        /// <summary>
        /// The edited modes must be stored before AddModalFitToPlot runs, because its ModesToPlot
        /// step replaces the plot's Modes with the stored set for Direction.
        /// </summary>
        private void ModeShapeChanged(object sender, EventArgs e)
        {
            ModesFromPlot();
            AddModalFitToPlot();
        }

        /// <summary>
        /// Only recomputes and redraws the fit curves from the stored artifact modes.
        /// </summary>
        private void bnModalDeleteAll_Click(object sender, EventArgs e)
        {
            AddModalFitToPlot();
        }

        /// <summary>
        /// Builds the measured-data graphs for the current view and Direction, sets their range,
        /// then draws the fit curves. All four measured pairs are added to the graphs, but only the
        /// pair whose index equals Direction is added with the true flag.
        /// </summary>
        private void DlgRcsaCurveFit_Shown(object sender, EventArgs e)
        {
            // mt is the fixed first argument to DravevexLabel.DataSeries for the real/imaginary
            // labels; the magnitude branch uses P.MachineType instead.
            int mt = 3;
            int PlotD = 0;
            int i, j;
            double yscale = 1.0, yscale1 = 1.0;
            RangeStruct r, rr;

            ixmeLiaPlot1.MetricUnits = Prefs.MetricUnits;
            // Points the plot's modal tools at the real series of the active pair; for example,
            // Direction 3 gives series 6.
            ixmeLiaPlot1.ModalSeries = Direction * 2;
            // Magnitude view uses one graph, showing sqrt(re² + im²) of each pair stored in series
            // 28 to 31.
            if (ixmeLiaPlot1.rbModalMag.Checked)
            {
                PlotD = Direction;
                ixmeLiaPlot1.SetGraphCount(1);

                ixmeLiaPlot1.G[0].Title = "RCSA Artifact Curve Fit";
                ixmeLiaPlot1.G[0].XTitle = "Frequency (Hz)";
                ixmeLiaPlot1.G[0].XAxisFormat = 0;
                if (Prefs.MetricUnits == 1)
                {
                    ixmeLiaPlot1.G[0].YTitle = "Magnitude, m/N";
                    yscale = 1.0;
                }
                else
                {
                    ixmeLiaPlot1.G[0].YTitle = "Magnitude, in/lb";
                    // This non-metric factor goes with the in/lb title. It is written to the
                    // measured real series below and later copied to the fit series by
                    // AddModalFitToPlot.
                    yscale = 175.127;
                }

                // One buffer sized from series 0 is indexed into every pair, so each pair needs at
                // least that many points.
                double[] MagData = new double[ixmeLiaPlot1.S[0].YData.Length];
                for (i = 0; i < 4; i++)
                {
                    for (j = 0; j < MagData.Length; j++)
                        MagData[j] = Math.Sqrt(Math.Pow(ixmeLiaPlot1.S[i * 2].YData[j], 2) + Math.Pow(ixmeLiaPlot1.S[(i * 2) + 1].YData[j], 2));
                    ixmeLiaPlot1.SetSeriesData(28 + i, null, MagData, 0, 0, ixmeLiaPlot1.S[0].XScale, yscale);
                    // The label is the machine-type series name with its first five characters
                    // removed.
                    ixmeLiaPlot1.SetSeriesName(28 + i, DravevexLabel.DataSeries(P.MachineType, (i * 2)).Remove(0, 5));
                    ixmeLiaPlot1.SetSeriesLook(28 + i, 0, Color.Blue, 1, Color.Black);
                    if (i == Direction)
                        ixmeLiaPlot1.GraphAddSeries(0, 28 + i, true, 0);
                    else
                        ixmeLiaPlot1.GraphAddSeries(0, 28 + i, false, 0);
                    ixmeLiaPlot1.S[i * 2].YScale = yscale;
                }
            }
            else
            {
                // Real/imaginary view uses two graphs: the real parts of every pair go on graph 0
                // and the imaginary parts on graph 1.
                PlotD = Direction;
                ixmeLiaPlot1.SetGraphCount(2);

                ixmeLiaPlot1.G[0].Title = "RCSA Artifact Curve Fit";
                ixmeLiaPlot1.G[1].Title = ixmeLiaPlot1.G[0].Title;
                ixmeLiaPlot1.G[0].XTitle = "Frequency (Hz)";
                ixmeLiaPlot1.G[1].XTitle = "Frequency (Hz)";
                ixmeLiaPlot1.G[0].XAxisFormat = 1;
                ixmeLiaPlot1.G[1].XAxisFormat = 1;

                if (Prefs.MetricUnits == 1)
                {
                    ixmeLiaPlot1.G[0].YTitle = "Real, m/N";
                    ixmeLiaPlot1.G[1].YTitle = "Imaginary, m/N";
                    yscale = 1;
                    yscale1 = 1;
                }
                else
                {
                    ixmeLiaPlot1.G[0].YTitle = "Real, in/lb";
                    ixmeLiaPlot1.G[1].YTitle = "Imaginary, in/lb";
                    yscale = 175.127;
                    yscale1 = 175.127;
                }

                for (i = 0; i < 4; i++)
                {
                    ixmeLiaPlot1.SetSeriesName((i * 2), DravevexLabel.DataSeries(mt, (i * 2)));
                    ixmeLiaPlot1.SetSeriesLook(i * 2, Prefs.PlotSeries[(i * 2)].LineType, Prefs.PlotSeries[(i * 2)].LineColor, Prefs.PlotSeries[(i * 2)].LineThickness, Prefs.PlotSeries[(i * 2)].FillColor);
                    // This later SetSeriesLook call sets the look the series keep: blue at
                    // thickness 1.
                    ixmeLiaPlot1.SetSeriesLook(i * 2, 0, Color.Blue, 1, Color.Black);
                    ixmeLiaPlot1.SetSeriesName((i * 2) + 1, DravevexLabel.DataSeries(mt, (i * 2) + 1));
                    ixmeLiaPlot1.SetSeriesLook((i * 2) + 1, Prefs.PlotSeries[(i * 2) + 1].LineType, Prefs.PlotSeries[(i * 2) + 1].LineColor, Prefs.PlotSeries[(i * 2) + 1].LineThickness, Prefs.PlotSeries[(i * 2) + 1].FillColor);
                    ixmeLiaPlot1.SetSeriesLook((i * 2) + 1, 0, Color.Blue, 1, Color.Black);
                    if (i == PlotD)
                    {
                        ixmeLiaPlot1.GraphAddSeries(0, i * 2, true, 0);
                        ixmeLiaPlot1.GraphAddSeries(1, (i * 2) + 1, true, 0);
                    }
                    else
                    {
                        ixmeLiaPlot1.GraphAddSeries(0, i * 2, false, 0);
                        ixmeLiaPlot1.GraphAddSeries(1, (i * 2) + 1, false, 0);
                    }
                    ixmeLiaPlot1.S[i * 2].YScale = yscale;
                    ixmeLiaPlot1.S[(i * 2) + 1].YScale = yscale1;
                }
            }
            //X Series Range
            ixmeLiaPlot1.GraphComputeRange(0, out r, ixmeLiaPlot1.ModalFreqMin, ixmeLiaPlot1.ModalFreqMax);
            // Graph 1 is ranged over the same modal frequency band as graph 0.
            ixmeLiaPlot1.GraphComputeRange(1, out rr, ixmeLiaPlot1.ModalFreqMin, ixmeLiaPlot1.ModalFreqMax);
            //Y Series Range Approx - no axis scales set yet
            ixmeLiaPlot1.GraphSetRange(0, 0, r);
            ixmeLiaPlot1.GraphSetRange(1, 0, rr);

            // The fit curves come last because they are added to the graphs configured above.
            AddModalFitToPlot();
        }
        
        /// <summary>
        /// Recomputes all four fitted responses from the artifact mode sets into series 76 to 83,
        /// as real/imaginary pairs in the same order as measured pairs 0 to 7. It styles them red
        /// and adds them with only the pair for Direction flagged true. Every call starts from
        /// fresh arrays, so repeated calls never compound the in-place magnitude conversion.
        /// </summary>
        private void AddModalFitToPlot()
        {
            int i, j;
            int mt = 3;
            int dir;
            int l;
            double x;
          
            dir = Direction;

            // Fit arrays hold twice as many points as the measured data, at the same spacing. For
            // example, 1000 measured points at 2 Hz give 2000 fit points reaching 3998 Hz.
            l = ixmeLiaPlot1.S[0].YData.Length * 2;
            x = ixmeLiaPlot1.S[0].XScale;

// Clear model data from plot
            for (i = 76; i <= 83; i++)
                ixmeLiaPlot1.S[i].YData = new double[l];

            // Syncs the plot's Modes with the stored set for Direction before the curves are
            // computed.
            ModesToPlot();
            
// recalculate model based on results of curve fitting
            ModalParams.CalcFRF(ArtifactDirect.XModes, ArtifactDirect.XLower, ArtifactDirect.XUpper, ixmeLiaPlot1.S[76].YData, ixmeLiaPlot1.S[77].YData, x, 0, 1000000);
            ModalParams.CalcFRF(ArtifactDirect.YModes, ArtifactDirect.YLower, ArtifactDirect.YUpper, ixmeLiaPlot1.S[78].YData, ixmeLiaPlot1.S[79].YData, x, 0, 1000000);

            ModalParams.CalcFRF(ArtifactCross.XModes, ArtifactCross.XLower, ArtifactCross.XUpper, ixmeLiaPlot1.S[80].YData, ixmeLiaPlot1.S[81].YData, x, 0, 1000000);
            ModalParams.CalcFRF(ArtifactCross.YModes, ArtifactCross.YLower, ArtifactCross.YUpper, ixmeLiaPlot1.S[82].YData, ixmeLiaPlot1.S[83].YData, x, 0, 1000000);


// Set up fit plot using least squares model
            for (i = 0; i < 8; i++)
            {
                // Labels use indices 0 to 7 with mt, following the pair order.
                ixmeLiaPlot1.SetSeriesName(76 + i, "Fit (" + DravevexLabel.DataSeries(mt, i) + ")");
                // Direct fits (series 76 to 79) are drawn at thickness 2 and cross fits at
                // thickness 1.
                if (i < 4)
                    ixmeLiaPlot1.SetSeriesLook(76 + i, 0, Color.Red, 2, Color.Black);
                else
                    ixmeLiaPlot1.SetSeriesLook(76 + i, 0, Color.Red, 1, Color.Black);
                ixmeLiaPlot1.S[76 + i].XScale = ixmeLiaPlot1.S[0].XScale;
                ixmeLiaPlot1.S[76 + i].YScale = ixmeLiaPlot1.S[0].YScale;
            }

            // Magnitude view overwrites each real fit array in place with the magnitude and plots
            // only those arrays.
            if (ixmeLiaPlot1.rbModalMag.Checked)
            {
                for (i = 0; i < 4; i++)
                {
                    for (j = 0; j < ixmeLiaPlot1.S[76 + (i * 2)].YData.Length; j++)
                        ixmeLiaPlot1.S[76 + (i * 2)].YData[j] = Math.Sqrt(Math.Pow(ixmeLiaPlot1.S[76 + (i * 2)].YData[j], 2) + Math.Pow(ixmeLiaPlot1.S[77 + (i * 2)].YData[j], 2));
                    if (dir == i)
                        ixmeLiaPlot1.GraphAddSeries(0, 76 + (i * 2), true, 0);
                    else
                        ixmeLiaPlot1.GraphAddSeries(0, 76 + (i * 2), false, 0);
                }
                ixmeLiaPlot1.G[0].RedrawAll = true;
                ixmeLiaPlot1.G[0].GraphBox.Invalidate();
            }
            else
            {
                for (i = 0; i < 4; i++)
                {
                    if (dir == i)
                    {
                        ixmeLiaPlot1.GraphAddSeries(0, 76 + (i * 2), true, 0);
                        ixmeLiaPlot1.GraphAddSeries(1, 77 + (i * 2), true, 0);
                    }
                    else
                    {
                        ixmeLiaPlot1.GraphAddSeries(0, 76 + (i * 2), false, 0);
                        ixmeLiaPlot1.GraphAddSeries(1, 77 + (i * 2), false, 0);
                    }
                }
                ixmeLiaPlot1.G[0].RedrawAll = true;
                ixmeLiaPlot1.G[1].RedrawAll = true;
                ixmeLiaPlot1.G[0].GraphBox.Invalidate();
                ixmeLiaPlot1.G[1].GraphBox.Invalidate();
            }
            ixmeLiaPlot1.RedrawAll(true);
        }

        /// <summary>
        /// Auto fit picks the fit band, runs the quality-of-fit dialog for a direct direction, and
        /// then fits the matching cross set if cross data exists. Finally it returns the view to
        /// the direct direction it started from. The legend tab is shown while it works, and the
        /// modal tab is reselected at the end.
        /// </summary>
        private void bnModalAutoFit_Click(object sender, EventArgs e)
        {
            ixmeLiaPlot1.tabControl1.SelectedTab = ixmeLiaPlot1.tabLegend;
            int i, d;
            d = Direction;
            // Cross directions share the stability band and coherence series of their direct
            // direction: 2 maps to 0 and 3 maps to 1.
            if (d == 2) d = 0;
            if (d == 3) d = 1;
            FMin = Stability.FreqMin[d];
            FMax = Stability.FreqMax[d];
            // When RcsaFitSetRange is in (0, 1], the band is narrowed from the coherence series
            // (12 for X, 14 for Y) and also pushed to the plot's modal range. A negative result
            // aborts the whole fit with a message.
            if (Prefs.RcsaFitSetRange > 0 && Prefs.RcsaFitSetRange <= 1.0)
            {
                i = 0;
                if (DravevexCalculations.CalculateValidFreqRange(Prefs.RcsaFitSetRange, ixmeLiaPlot1.S[(d * 2) + 12].YData, ixmeLiaPlot1.S[(d * 2) + 12].XScale, Prefs.RcsaFitCohWidthLo, Prefs.RcsaFitCohWidthHi, out  FMin, out  FMax) < 0)
                {
                    MessageBox.Show("Try setting a lower coherence threshold for evaluating the frequency range.", "Invalid Frequency Range");
                    return;
                }
                ixmeLiaPlot1.ModalFreqMin = FMin;
                ixmeLiaPlot1.ModalFreqMax = FMax;
            }

            // Only direct directions open DlgQualityOfFit. Its modes and residuals are copied back
            // whatever ShowDialog returns.
            if (Direction == 0 || Direction == 1)
            {
                DlgQualityOfFit dlg = new DlgQualityOfFit();
                dlg.NN = FMin;
                dlg.XX = FMax;
                dlg.Prefs = Prefs;
                dlg.Stability = Stability;
                dlg.FitType = 1;
                if (Direction == 0)
                {
                    dlg.DModes = ArtifactDirect.XModes;
                    dlg.LowerRes = ArtifactDirect.XLower;
                    dlg.UpperRes = ArtifactDirect.XUpper;
                }
                if (Direction == 1)
                {
                    dlg.DModes = ArtifactDirect.YModes;
                    dlg.LowerRes = ArtifactDirect.YLower;
                    dlg.UpperRes = ArtifactDirect.YUpper;
                }
                dlg.RealData = ixmeLiaPlot1.S[(Direction * 2)].YData;
                dlg.ImagData = ixmeLiaPlot1.S[(Direction * 2) + 1].YData;
                dlg.CohData = ixmeLiaPlot1.S[(Direction * 2) + 12].YData;
                dlg.XScale = ixmeLiaPlot1.S[(Direction * 2)].XScale;
                dlg.ShowDialog();
                if (Direction == 0)
                {
                    ArtifactDirect.XModes = dlg.DModes;
                    ArtifactDirect.XLower = dlg.LowerRes;
                    ArtifactDirect.XUpper = dlg.UpperRes;
                }
                if (Direction == 1)
                {
                    ArtifactDirect.YModes = dlg.DModes;
                    ArtifactDirect.YLower = dlg.LowerRes;
                    ArtifactDirect.YUpper = dlg.UpperRes;
                }
                dlg.Dispose();
                AddModalFitToPlot();
            }

            // d now keeps the starting Direction, so the view can be switched back after a cross
            // fit.
            d = Direction;
            // Calling rbX_Click with rbXC sets Direction to 2, so the Direction == 2 block below
            // runs in this same call. Trace: start at 0 with nonzero series 4, Direction becomes
            // 2, cross X is fitted, then the check further down restores 0. If series 4 is null or
            // all zero, Direction stays 0 and no cross fit happens.
            if (Direction == 0 && HasData(ixmeLiaPlot1.S[4].YData))
            {
                rbXC.Checked = true;
                rbX_Click(rbXC, null);
                ixmeLiaPlot1.RedrawAll(true);
                ixmeLiaPlot1.Invalidate();
                ixmeLiaPlot1.Update();
            }
            if (Direction == 2)
            {
                // The cross fit starts from the direct X result: the mode array is rebuilt element
                // by element and the residual terms are assigned.
                ArtifactCross.XModes = new ModeShape[ArtifactDirect.XModes.Length];
                for (i = 0; i < ArtifactDirect.XModes.Length; i++)
                    ArtifactCross.XModes[i] = ArtifactDirect.XModes[i];
                ArtifactCross.XLower = ArtifactDirect.XLower;
                ArtifactCross.XUpper = ArtifactDirect.XUpper;

                // The label is shown and the form repainted at once because the loop below runs
                // synchronously inside this click handler.
                lbMessage.Text = "Fitting X-Direction Cross Modes. Please wait...";
                lbMessage.Visible = true;
                Invalidate();
                Update();

                // Runs ten rounds of redraw plus Optimize; each Optimize makes ten
                // ModalParams.Optimize passes, so 100 passes in total.
                for (i = 0; i < 10; i++)
                {
                    AddModalFitToPlot();
                    Optimize();
                }
                AddModalFitToPlot();
                lbMessage.Visible = false;
            }
            if (Direction == 1 && HasData(ixmeLiaPlot1.S[6].YData))
            {
                rbYC.Checked = true;
                rbY_Click(rbYC, null);
                ixmeLiaPlot1.RedrawAll(true);
                ixmeLiaPlot1.Invalidate();
                ixmeLiaPlot1.Update();
            }
            // Same as the X cross block, for series 6/7, seeded from the direct Y result.
            if (Direction == 3)
            {
                ArtifactCross.YModes = new ModeShape[ArtifactDirect.YModes.Length];
                for (i = 0; i < ArtifactDirect.YModes.Length; i++)
                    ArtifactCross.YModes[i] = ArtifactDirect.YModes[i];
                ArtifactCross.YLower = ArtifactDirect.YLower;
                ArtifactCross.YUpper = ArtifactDirect.YUpper;

                lbMessage.Text = "Fitting Y-Direction Cross Modes. Please wait...";
                lbMessage.Visible = true;
                Invalidate();
                Update();

                for (i = 0; i < 10; i++)
                {
                    AddModalFitToPlot();
                    Optimize();
                }
                AddModalFitToPlot();
                lbMessage.Visible = false;
            }
            // Returns to the direct view only when the cross fit was reached from it; an auto fit
            // started on a cross direction stays there.
            if (d == 0 && Direction == 2)
            {
                rbX.Checked = true;
                rbX_Click(rbX, null);
            }
            if (d == 1 && Direction == 3)
            {
                rbY.Checked = true;
                rbY_Click(rbY, null);
            }

            AddModalFitToPlot();

            ixmeLiaPlot1.tabControl1.SelectedTab = ixmeLiaPlot1.tabModal;
        }

        /// <summary>
        /// Returns true when the array is non-null and holds at least one nonzero value. Null,
        /// empty or all-zero arrays count as having no data.
        /// </summary>
        public bool HasData(double[] D)
        {
            if (D == null)
                return false;
            for (int i = 0; i < D.Length; i++)
                if (D[i] != 0)
                    return true;
            return false;
        }

        /// <summary>
        /// Refines only the active cross set (Direction 2 or 3) against its measured pair within
        /// FMin..FMax, making ten passes. Direct directions, or a null measured array, leave the
        /// modes untouched.
        /// </summary>
        public void Optimize()
        {
            int i;
            if (Direction == 2)
                if (ixmeLiaPlot1.S[4].YData != null && ixmeLiaPlot1.S[5].YData != null)
                    for (i = 0; i < 10; i++)
                        ModalParams.Optimize(ref ArtifactCross.XModes, ref ArtifactCross.XLower, ref ArtifactCross.XUpper,
                            -1, ixmeLiaPlot1.S[4].YData, ixmeLiaPlot1.S[5].YData, ixmeLiaPlot1.S[4].XScale,
                            FMin, FMax, 10, 1.020, 1.050, 0.0);
            if (Direction == 3)
                if (ixmeLiaPlot1.S[6].YData != null && ixmeLiaPlot1.S[7].YData != null)
                    for (i = 0; i < 10; i++)
                        ModalParams.Optimize(ref ArtifactCross.YModes, ref ArtifactCross.YLower, ref ArtifactCross.YUpper,
                                            -1, ixmeLiaPlot1.S[6].YData, ixmeLiaPlot1.S[7].YData, ixmeLiaPlot1.S[6].XScale,
                                            FMin, FMax, 10, 1.020, 1.050, 0.0);
        }

        /// <summary>
        /// Runs the same cross fit as auto fit, but sets Direction and the radio button itself and
        /// leaves Direction at 2, so callers switch back afterwards. Without X cross data it does
        /// nothing.
        /// </summary>
        public void FitXCross()
        {
            int i;
            if (HasData(ixmeLiaPlot1.S[4].YData))
            {
                Direction = 2;
                rbXC.Checked = true;
                rbX_Click(rbXC, null);
                ixmeLiaPlot1.RedrawAll(true);
                ixmeLiaPlot1.Invalidate();
                ixmeLiaPlot1.Update();

                ArtifactCross.XModes = new ModeShape[ArtifactDirect.XModes.Length];
                for (i = 0; i < ArtifactDirect.XModes.Length; i++)
                    ArtifactCross.XModes[i] = ArtifactDirect.XModes[i];
                ArtifactCross.XLower = ArtifactDirect.XLower;
                ArtifactCross.XUpper = ArtifactDirect.XUpper;

                lbMessage.Text = "Fitting X-Direction Cross Modes. Please wait...";
                lbMessage.Visible = true;
                Invalidate();
                Update();

                for (i = 0; i < 10; i++)
                {
                    AddModalFitToPlot();
                    Optimize();
                }
                AddModalFitToPlot();
                lbMessage.Visible = false;
            }
        }
        /// <summary>
        /// Y counterpart of FitXCross, using series 6 and Direction 3.
        /// </summary>
        public void FitYCross()
        {
            int i;
            if (HasData(ixmeLiaPlot1.S[6].YData))
            {
                Direction = 3;
                rbYC.Checked = true;
                rbY_Click(rbYC, null);
                ixmeLiaPlot1.RedrawAll(true);
                ixmeLiaPlot1.Invalidate();
                ixmeLiaPlot1.Update();

                ArtifactCross.YModes = new ModeShape[ArtifactDirect.YModes.Length];
                for (i = 0; i < ArtifactDirect.YModes.Length; i++)
                    ArtifactCross.YModes[i] = ArtifactDirect.YModes[i];
                ArtifactCross.YLower = ArtifactDirect.YLower;
                ArtifactCross.YUpper = ArtifactDirect.YUpper;

                lbMessage.Text = "Fitting Y-Direction Cross Modes. Please wait...";
                lbMessage.Visible = true;
                Invalidate();
                Update();

                for (i = 0; i < 10; i++)
                {
                    AddModalFitToPlot();
                    Optimize();
                }
                AddModalFitToPlot();
                lbMessage.Visible = false;
            }
        }

        /// <summary>
        /// Assigns the array reference for the current Direction, so afterwards the plot and the
        /// artifact share one array. A Direction outside 0 to 3 leaves Modes unchanged.
        /// </summary>
        public void ModesToPlot()
        {
            if (Direction == 0)
                ixmeLiaPlot1.Modes = ArtifactDirect.XModes;
            if (Direction == 1)
                ixmeLiaPlot1.Modes = ArtifactDirect.YModes;
            if (Direction == 2)
                ixmeLiaPlot1.Modes = ArtifactCross.XModes;
            if (Direction == 3)
                ixmeLiaPlot1.Modes = ArtifactCross.YModes;
        }

        /// <summary>
        /// Reverse of ModesToPlot. rbX_Click and rbY_Click call it before changing Direction, so
        /// edits land in the slot of the direction being left.
        /// </summary>
        public void ModesFromPlot()
        {
            if (Direction == 0)
                ArtifactDirect.XModes = ixmeLiaPlot1.Modes;
            if (Direction == 1)
                ArtifactDirect.YModes = ixmeLiaPlot1.Modes;
            if (Direction == 2)
                ArtifactCross.XModes = ixmeLiaPlot1.Modes;
            if (Direction == 3)
                ArtifactCross.YModes = ixmeLiaPlot1.Modes;
        }

        /// <summary>
        /// Re-fit refines the current fit without the quality dialog. The button is turned red
        /// while it works and set back to its earlier color at the end.
        /// </summary>
        private void bnModalReFit_Click(object sender, EventArgs e)
        {
            int i;
            double q_new, q_old;
            Color c = ixmeLiaPlot1.bnModalReFit.BackColor;

            ixmeLiaPlot1.bnModalReFit.BackColor = Color.Red;
            ixmeLiaPlot1.bnModalReFit.Invalidate();
            ixmeLiaPlot1.bnModalReFit.Update();

            int d = Direction;
            double Fn, Fx;
            if (d == 2) d = 0;
            if (d == 3) d = 1;
            FMin = Stability.FreqMin[d];
            FMax = Stability.FreqMax[d];
            // Uses the same coherence-based band selection as auto fit.
            if (Prefs.RcsaFitSetRange > 0 && Prefs.RcsaFitSetRange <= 1.0)
            {
                i = 0;
                if (DravevexCalculations.CalculateValidFreqRange(Prefs.RcsaFitSetRange, ixmeLiaPlot1.S[(d * 2) + 12].YData, ixmeLiaPlot1.S[(d * 2) + 12].XScale, Prefs.RcsaFitCohWidthLo, Prefs.RcsaFitCohWidthHi, out  FMin, out  FMax) < 0)
                {
                    MessageBox.Show("Try setting a lower coherence threshold for evaluating the frequency range.", "Invalid Frequency Range");
                    return;
                }
                ixmeLiaPlot1.ModalFreqMin = FMin;
                ixmeLiaPlot1.ModalFreqMax = FMax;
            }

            // Cross directions get five redraw-plus-Optimize rounds, 50 optimizer passes in all.
            if (Direction == 2 || Direction == 3)
            {
                for (i = 0; i < 5; i++)
                {
                    AddModalFitToPlot();
                    Optimize();
                }
            }

            if (Direction == 0 || Direction == 1)
            {
                Fn = ixmeLiaPlot1.ModalFreqMin;
                // The fit band runs from the modal minimum up to the last measured frequency. For
                // example, 2001 points at 2.5 Hz give Fx = 5000 Hz.
                Fx = (ixmeLiaPlot1.S[Direction * 2].YData.Length - 1) * ixmeLiaPlot1.S[Direction * 2].XScale;
                ModeShape Lo, Hi;
                if (Direction == 0)
                {
                    ixmeLiaPlot1.Modes = ArtifactDirect.XModes;
                    // The residual terms are held in locals because Optimize takes them by ref.
                    // Whatever it leaves in them is written back after the loop.
                    Lo = ArtifactDirect.XLower;
                    Hi = ArtifactDirect.XUpper;
                }
                else
                {
                    ixmeLiaPlot1.Modes = ArtifactDirect.YModes;
                    Lo = ArtifactDirect.YLower;
                    Hi = ArtifactDirect.YUpper;
                }
                q_old = ModalParams.QualityOfFit(ref ixmeLiaPlot1.Modes, ixmeLiaPlot1.S[Direction * 2].YData, ixmeLiaPlot1.S[(Direction * 2) + 1].YData, ixmeLiaPlot1.S[Direction * 2].XScale, Fn, Fx);
                // Makes up to 100 passes. Every tenth pass (i = 9, 19, ...) redraws and rechecks
                // the quality value, and the loop stops once that value falls by less than 0.0001,
                // which includes any rise. Example: 0.02000 then 0.01995 is a fall of 0.00005, so
                // i is set to 100 and the loop ends.
                for (i = 0; i < 100; i++)
                {
                    ModalParams.Optimize(ref ixmeLiaPlot1.Modes, ref Lo, ref Hi, -1, ixmeLiaPlot1.S[Direction * 2].YData, ixmeLiaPlot1.S[(Direction * 2) + 1].YData, ixmeLiaPlot1.S[Direction * 2].XScale, Fn, Fx, 5, 1.01, 1.025, 0.1);
                    if (i % 10 == 9)
                    {
                        AddModalFitToPlot();
                        q_new = ModalParams.QualityOfFit(ref ixmeLiaPlot1.Modes, ixmeLiaPlot1.S[Direction * 2].YData, ixmeLiaPlot1.S[(Direction * 2) + 1].YData, ixmeLiaPlot1.S[Direction * 2].XScale, Fn, Fx);
                        if (q_old - q_new < 0.0001)
                            i = 100;
                        q_old = q_new;
                    }
                }
                if (Direction == 0)
                {
                    ArtifactDirect.XModes = ixmeLiaPlot1.Modes;
                    ArtifactDirect.XLower = Lo;
                    ArtifactDirect.XUpper = Hi;
                }
                else
                {
                    ArtifactDirect.YModes = ixmeLiaPlot1.Modes;
                    ArtifactDirect.YLower = Lo;
                    ArtifactDirect.YUpper = Hi;
                }
            }
            // After a direct re-fit, the matching cross set is reseeded from it and fitted, then
            // the view returns to the direct direction.
            if (Direction == 0)
            {
                FitXCross();
                rbX.Checked = true;
                rbX_Click(rbX, null);
            }
            if (Direction == 1)
            {
                FitYCross();
                rbY.Checked = true;
                rbY_Click(rbY, null);
            }

            AddModalFitToPlot();

            ixmeLiaPlot1.bnModalReFit.BackColor = c;
        }



        /// <summary>
        /// Handles both rbX and the initially hidden rbXC, which the designer wires to this
        /// handler. It stores the plot's modes under the old Direction, sets the new one from the
        /// sender and rebuilds the plot; any other sender keeps Direction.
        /// </summary>
        private void rbX_Click(object sender, EventArgs e)
        {
            ModesFromPlot();
            if (sender == rbX)
                Direction = 0;
            if (sender == rbXC)
                Direction = 2;
            RcsaCurveFitChangePlot(null, null);
        }

        /// <summary>
        /// Y counterpart: rbY sets Direction to 1 and rbYC sets it to 3.
        /// </summary>
        private void rbY_Click(object sender, EventArgs e)
        {
            ModesFromPlot();
            if (sender == rbY)
                Direction = 1;
            if (sender == rbYC)
                Direction = 3;
            RcsaCurveFitChangePlot(null, null);
            
        }


    }
}
