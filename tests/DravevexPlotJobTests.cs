using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    /// <summary>
    /// DRAVEVEX's plot, compare, merge, predictive-milling and help jobs, run from the menus of the
    /// form with a measured file open.
    /// </summary>
    public class DravevexPlotJobTests : IDisposable
    {
        // every file a test writes, removed when it ends
        readonly string Temp = Path.Combine(Path.GetTempPath(), "PlotJobs_" + Guid.NewGuid());

        public void Dispose()
        {
            Directory.Delete(Temp, true);
        }

        public DravevexPlotJobTests()
        {
            Directory.CreateDirectory(Temp);
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        // A tap test as the measurement stores it: the X and Y FRFs of the tool (one mode each, 800
        // and 870 Hz), of the workpiece and cross, their coherence, and the tool's fitted modes.
        string MeasuredFile(double Scale = 1)
        {
            var ad = new HolderParams[4];
            for (int i = 0; i < 4; i++) ad[i] = new HolderParams();
            var ch = new DravevexChannel[6];
            for (int i = 0; i < 6; i++) ch[i] = new DravevexChannel();
            var plot = new PlotRangeStruct[81];
            for (int i = 0; i < plot.Length; i++) plot[i] = new PlotRangeStruct();
            var modes = new ModalParams
            {
                XModes = new[] { new ModeShape { Frequency = 800 * Scale, Stiffness = 2.5e7, Damping = 0.03, Enabled = 1, LowerBound = 600, UpperBound = 1000 } },
                YModes = new[] { new ModeShape { Frequency = 870 * Scale, Stiffness = 3.0e7, Damping = 0.035, Enabled = 1, LowerBound = 650, UpperBound = 1100 } },
            };
            var data = new DravevexData { FreqRes = 0.3814 };
            var re = new double[DravevexData.FRF_SIZE];
            var im = new double[DravevexData.FRF_SIZE];
            for (int c = 0; c < 6; c++)
            {
                ch[c].Enable = 1;
                data.Enable[c] = 1;
                ModalParams.CalcFRF(c % 2 == 0 ? modes.XModes : modes.YModes, new ModeShape(), new ModeShape(), re, im, data.FreqRes, 0, 5000);
                for (int i = 0; i < re.Length; i++)
                {
                    data.ComplexG[c, 2 * i] = (float)(re[i] / (1 + c));
                    data.ComplexG[c, 2 * i + 1] = (float)(im[i] / (1 + c));
                    data.Coherence[c, i] = 0.98f;
                }
            }
            var st = new StabilityParams();
            for (int c = 0; c < 6; c++) st.RelFRF[c] = 1;
            var prj = new DravevexProjectData(new DravevexParams(), new MachineParams(), new ToolParams(), ad, new HolderParams(),
                new MaterialParams(), new CutParams(), data, st, modes, new ModalParams(), new ModalParams(), ch, plot);
            string file = Path.Combine(Temp, Guid.NewGuid() + ".dravevex");
            Assert.Equal(0, prj.SaveToFile(file, 0, 0));
            return file;
        }

        // Closes every modal dialog the jobs open (the splash, message boxes) until Stop; each one
        // is first handed to Seen.
        static System.Windows.Forms.Timer CloseDialogs(Action<Form> Seen = null)
        {
            var Tick = new System.Windows.Forms.Timer { Interval = 50 };
            Tick.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    Seen?.Invoke(f);
                    f.Close();
                }
            };
            Tick.Start();
            return Tick;
        }

        static DRAVEVEX Start(string File)
        {
            var F = new DRAVEVEX(new[] { File });
            F.Show();
            Application.DoEvents();
            return F;
        }

        static T Get<T>(object O, string Name)
        {
            return (T)O.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(O);
        }

        static object Call(object O, string Name, params object[] Args)
        {
            return O.GetType().GetMethod(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(O, Args);
        }

        // The modal tab's Quality of Fit in percent (its label reads "Quality of Fit:\r\n" and the value).
        static double Quality(IxmeLiaPlot Plot)
        {
            return double.Parse(Get<Label>(Plot, "lbModalQuality").Text.Substring(17).TrimEnd('%'));
        }

        // The series shown in the plot's panes that hold finite, non-zero values.
        static int SeriesDrawn(IxmeLiaPlot Plot)
        {
            int n = 0;
            foreach (IxmeLiaPlotPane G in Plot.G)
                for (int k = 0; k < IxmeLiaPlotPane.MAXSLOTS; k++)
                {
                    if (G.Ser[k] < 0 || !G.Ena[k]) continue;
                    double[] Y = Plot.S[G.Ser[k]].YData;
                    if (Y != null && Y.Any(y => y != 0 && !double.IsNaN(y) && !double.IsInfinity(y))) n++;
                }
            return n;
        }

        /// <summary>
        /// Each plot item of the Plot menu and of the graph's popup menu, from the file's measured
        /// FRFs, draws its own plot with series computed from them; the 3D item shows the lobes.
        /// </summary>
        [Fact]
        public void PlotMenuItemsDrawTheFilesSeries()
        {
            var Seen = new System.Collections.Generic.List<Form>();
            var Tick = CloseDialogs(Seen.Add);
            DRAVEVEX F = Start(MeasuredFile());
            try
            {
                var Plot = Get<IxmeLiaPlot>(F, "MaxPlot1");
                var Items = Get<ToolStripMenuItem>(F, "plotToolStripMenuItem").DropDownItems.OfType<ToolStripMenuItem>()
                    .Concat(Plot.GraphMenu.Items.OfType<ToolStripMenuItem>())
                    .SelectMany(m => m.DropDownItems.Count == 0 ? new[] { m } : m.DropDownItems.OfType<ToolStripMenuItem>().ToArray())
                    .Where(m => m.Name.StartsWith("menuPlot") || (m.Name.StartsWith("menuPop") && !m.Name.StartsWith("menuPopSet")) || m.Name.StartsWith("menuCalc")).ToArray();
                var Plots = new System.Collections.Generic.HashSet<int>();
                // the popup menu shows the plot items it took over from PopMenuItems
                Plot.GraphMenu.Show(Plot, new System.Drawing.Point(50, 50));
                Assert.Contains(Plot.GraphMenu.Items.Cast<ToolStripItem>(), it => it.Name == "menuPopRI" && it.Available && it.GetCurrentParent() == Plot.GraphMenu);
                Plot.GraphMenu.Close();
                foreach (var Item in Items)
                {
                    Call(F, "menuPlot_Click", Item, EventArgs.Empty);
                    Application.DoEvents();
                    // Without DcCrossEnable in the preferences the cross directions are off.
                    if (Item.Name.EndsWith("Rel5") || Item.Name.EndsWith("Rel6")) continue;
                    Assert.True(SeriesDrawn(Plot) > 0, Item.Name);
                    Plots.Add(Get<int>(F, "CurrentPlot"));
                }
                Assert.True(Plots.Count > 60, Plots.Count.ToString());
                Assert.Contains(Seen.OfType<IxmeLiaLobing3D>().First().LobeData.Cast<float>(), d => d > 0);
                // the F-key items open their tabs
                Call(F, "menuDRAVEVEX_Click", Get<ToolStripMenuItem>(F, "menuLegend"), EventArgs.Empty);
                Assert.Same(Plot.tabLegend, Plot.tabControl1.SelectedTab);
            }
            finally { Tick.Stop(); F.Dispose(); }
        }

        /// <summary>
        /// Compare: the file list shows the compare files; each compare plot overlays their
        /// series (158 up), the trend plots and heat maps run over them, and the 3D mode shapes
        /// get each file's modes.
        /// </summary>
        [Fact]
        public void CompareJobsDrawTheCompareFiles()
        {
            var Seen = new System.Collections.Generic.List<Form>();
            var Tick = CloseDialogs(Seen.Add);
            string File = MeasuredFile();
            // one file beside the open one, one in another folder
            string Beside = MeasuredFile(1.1);
            string Other = Path.Combine(Temp, Guid.NewGuid().ToString());
            Directory.CreateDirectory(Other);
            System.IO.File.Move(MeasuredFile(0.9), Path.Combine(Other, "c.dravevex"));
            DRAVEVEX F = Start(File);
            try
            {
                var P = Get<DravevexParams>(F, "P");
                Get<DravevexPreferenceParams>(F, "Prefs").ShowCompare = 1;
                P.CompareFile[1] = Path.GetFileName(Beside); P.CompareEnable[1] = 1;
                P.CompareFile[2] = Path.Combine(Other, "c.dravevex"); P.CompareEnable[2] = 1;
                var Plot = Get<IxmeLiaPlot>(F, "MaxPlot1");

                Call(F, "menuCompareList_Click", null, EventArgs.Empty);
                // Harmonizer has a DlgCompare of its own, so DRAVEVEX's is named through its assembly.
                var List = Seen.Single(f => f.GetType() == typeof(DRAVEVEX).Assembly.GetType("IxmeLia.DlgCompare"));
                Assert.Equal(Path.GetFileName(Beside), Get<TextBox[]>(List, "tbFilename")[1].Text);

                var Menu = Get<ToolStripMenuItem>(F, "menuCompare");
                foreach (var Item in Menu.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()))
                {
                    // the computed magnitude and phase come from predictive-milling files only
                    if (Item.Name.StartsWith("menuCompareRcsaMP")) continue;
                    string Handler = Item.Name.StartsWith("menuCompareTrend") ? "menuCompareTrend_Click"
                        : Item.Name.StartsWith("menuHeatMap") ? "menuHeatMap_Click" : "menuCompareRI1_Click";
                    Call(F, Handler, Item, EventArgs.Empty);
                    Application.DoEvents();
                    if (System.Text.RegularExpressions.Regex.IsMatch(Item.Name, "(RI|CM|Rel)[56]$")) continue;
                    Assert.True(SeriesDrawn(Plot) > (Handler == "menuCompareRI1_Click" ? 2 : 0), Item.Name);
                    // the X mode's frequency in the open file and the two compare files
                    if (Item.Name == "menuCompareTrendFreq")
                        Assert.Equal(new double[] { 800, 880, 720 }, Plot.S[150].YData.Select(y => Math.Round(y)));
                }
                Call(F, "menuCompare3D_Click", null, EventArgs.Empty);
                var Modes = Seen.OfType<IxmeLiaViewModes>().Single();
                Assert.Equal(800, Modes.FreqX[0]);
                Assert.All(Enumerable.Range(0, 3), p => Assert.True(Modes.ImagX[0, p] < 0));
            }
            finally { Tick.Stop(); F.Dispose(); }
        }

        /// <summary>
        /// Merge asks for the licence first; the stand-in lock refuses, so no merge dialog opens.
        /// </summary>
        [Fact]
        public void MergeStaysBehindTheLicence()
        {
            var Seen = new System.Collections.Generic.List<Form>();
            var Tick = CloseDialogs(Seen.Add);
            DRAVEVEX F = Start(MeasuredFile());
            try
            {
                Call(F, "menuMerge_Click", null, EventArgs.Empty);
                Assert.Empty(Seen.OfType<DlgMergeFiles>());
            }
            finally { Tick.Stop(); F.Dispose(); }
        }

        /// <summary>
        /// Predictive milling: the artifact's modal fit gets the file's FRFs, the RCSA and
        /// connection-stiffness dialogs open on the file's objects, the coupler runs and logs, the
        /// predicted FRF of rod models is saved as a DRAVEVEX file, the Matlab export lists the
        /// artifact's modes, and the Rentero surfaces reach their 3D plot.
        /// </summary>
        [Fact]
        public void PredictiveMillingJobsRunOnTheFile()
        {
            var Seen = new System.Collections.Generic.List<Form>();
            string Saved = Path.Combine(Temp, Guid.NewGuid() + ".dravevex");
            // the RCSA result is saved under the name typed into the save dialog
            var Tick = CloseDialogs(f =>
            {
                Seen.Add(f);
                if (!f.Text.EndsWith("RCSA Results - Save File")) return;
                f.Controls.OfType<ComboBox>().Last(c => c.Text.EndsWith(".dravevex")).Text = Saved;
                f.Controls.OfType<Button>().First(c => c.Text == "Save").PerformClick();
            });
            DRAVEVEX F = Start(MeasuredFile());
            try
            {
                Get<ModalParams>(F, "ArtifactDirect").XModes = Get<ModalParams>(F, "Modes").XModes;
                Call(F, "menuRcsaCurveFit_Click", Get<ToolStripMenuItem>(F, "menuRcsaCurveFitX"), EventArgs.Empty);
                var Fit = Seen.OfType<DlgRcsaCurveFit>().Single();
                Assert.True(Fit.HasData(Fit.ixmeLiaPlot1.S[0].YData));
                // Curve Fit Y: modes that fit the file's Y FRF (halved, hence twice as stiff) read above 99 % in both views
                var Y = Get<ModalParams>(F, "Modes").YModes[0];
                Y.Stiffness *= 2;
                Get<ModalParams>(F, "ArtifactDirect").YModes = new[] { Y };
                Call(F, "menuRcsaCurveFit_Click", Get<ToolStripMenuItem>(F, "menuRcsaCurveFitY"), EventArgs.Empty);
                Fit = Seen.OfType<DlgRcsaCurveFit>().Last();
                foreach (bool Mag in new[] { false, true })
                {
                    Fit.ixmeLiaPlot1.rbModalMag.Checked = Mag;
                    Fit.RcsaCurveFitChangePlot(null, null);
                    Assert.InRange(Quality(Fit.ixmeLiaPlot1), 99, 100);
                }

                Call(F, "menuRCSA_Click", null, EventArgs.Empty);
                Assert.Single(Seen.OfType<DlgRCSA>());
                Call(F, "menuRcsaCalculate_Click", null, EventArgs.Empty);
                Call(F, "menuRcsaDebug_Click", null, EventArgs.Empty);
                Assert.True(SeriesDrawn(Get<IxmeLiaPlot>(F, "MaxPlot1")) > 0);

                // predictive milling: a steel rod each for artifact, holder and tool
                var St = Get<StabilityParams>(F, "Stability");
                string Rod = Path.Combine(Temp, Guid.NewGuid() + ".spa");
                System.IO.File.WriteAllText(Rod, "[Node] 1 0\r\n[Node] 2 0.1\r\n[Beam] 1 2 0 0.02 Steel\r\n[Material] 7800 2e11 0.3 128 128 128 Steel\r\n");
                St.ReceptanceArtifact = St.ReceptanceHolder[0] = St.ReceptanceTool = Rod;
                Call(F, "SetMachineType", 3);
                Call(F, "menuRcsaCalculate_Click", null, EventArgs.Empty);
                var S68 = Get<IxmeLiaPlot>(F, "MaxPlot1").S[68].YData;
                Assert.True(S68[2000] != 0);
                // a softer holder connection typed into the connection-stiffness window changes it
                Call(F, "menuRcsaStiffness_Click", null, EventArgs.Empty);
                var Conn = Application.OpenForms.OfType<DlgRcsaConnectionStiffness>().Single();
                Get<TextBox>(Conn, "tbKTF0").Text = "1e6";
                Call(Conn, "tbKTF0_Leave", null, EventArgs.Empty);
                Call(Conn, "bnUpdateRCSA_Click", Get<Button>(Conn, "bnUpdateRCSA"), EventArgs.Empty);
                Conn.Close();
                Assert.Equal(1e6, St.ReceptanceKTF[0]);
                Assert.NotEqual(S68[2000], Get<IxmeLiaPlot>(F, "MaxPlot1").S[68].YData[2000]);
                S68 = Get<IxmeLiaPlot>(F, "MaxPlot1").S[68].YData;
                Call(F, "menuSaveAsRCSA_Click", null, EventArgs.Empty);
                var Doc = new System.Xml.XmlDocument();
                Doc.Load(Saved);
                var Result = new DravevexData();
                Assert.Equal(0, Result.FileRead(Doc.GetElementsByTagName("DravevexData")[0], 0, 0));
                Assert.Equal((float)S68[2000], Result.ComplexG[0, 4000]);
                Call(F, "menuRcsaMatlab_Click", null, EventArgs.Empty);
                Assert.Contains("Artifact_fn =             [800.00 ];", Seen.OfType<DlgTextBox>().Single().textBox1.Text);
                // with the program's defaults, the tool alone on a rigid wall (artifact and holder
                // ignored) peaks at its Euler-Bernoulli frequency: 708.4 Hz for a 100 x 10 mm rod;
                // a tip mass gives the same peak on the 100 x 20 mm rod of one element or of five
                F.RigidToWall = 1;
                St.ReceptanceArtifact = St.ReceptanceHolder[0] = "Ignore";
                Func<string, double> Peak = Model =>
                {
                    System.IO.File.WriteAllText(Rod, Model + "[Material] 7800 2e11 0.3 128 128 128 Steel\r\n");
                    Call(F, "menuRcsaCalculate_Click", null, EventArgs.Empty);
                    var S = Get<IxmeLiaPlot>(F, "MaxPlot1").S;
                    var M = S[68].YData.Select((y, i) => y * y + S[69].YData[i] * S[69].YData[i]).ToList();
                    return S[68].XValue(M.IndexOf(M.Max()));
                };
                Assert.InRange(Peak("[Node] 1 0\r\n[Node] 2 0.1\r\n[Beam] 1 2 0 0.01 Steel\r\n"), 708.4 * 0.97, 708.4 * 1.03);
                double Five = Peak(string.Concat(Enumerable.Range(1, 5).Select(n => "[Node] " + n + " " + (n - 1) * 0.02 + "\r\n[Beam] " + n + " " + (n + 1) + " 0 0.02 Steel\r\n")) + "[Node] 6 0.1\r\n[Mass] 6 6 0 0.03 0.02 Steel\r\n");
                Assert.InRange(Peak("[Node] 1 0\r\n[Node] 2 0.1\r\n[Beam] 1 2 0 0.02 Steel\r\n[Mass] 2 2 0 0.03 0.02 Steel\r\n"), Five * 0.97, Five * 1.03);
                F.RigidToWall = 0;

                // the surfaces sweep the spindle speed
                Get<IxmeLiaPlotTabRentero>(F, "RenteroTab").rbSpeeds.Checked = true;
                Call(F, "tbRentero_Leave", null, EventArgs.Empty);
                Assert.True(SeriesDrawn(Get<IxmeLiaPlot>(F, "MaxPlot1")) > 0);
                Call(F, "bnRenteroSurface_Click", null, EventArgs.Empty);
                var Surface = Seen.OfType<Rentero3DPlot>().Single();
                Assert.Contains(Surface.DownMilling.Cast<double>(), d => d > 0);
            }
            finally { Tick.Stop(); F.Dispose(); }
        }

        /// <summary>
        /// Depth of Cut: each resonance band (a start/end speed pair) covers its speeds from the
        /// top of each graph to the bottom, and nothing is drawn outside the bands.
        /// </summary>
        [Fact]
        public void ResonanceBandsCoverTheirSpeedsOnly()
        {
            var Tick = CloseDialogs();
            DRAVEVEX F = Start(MeasuredFile());
            try
            {
                Call(F, "menuPlot_Click", Get<ToolStripMenuItem>(F, "menuPlotDOC"), EventArgs.Empty);
                var Plot = Get<IxmeLiaPlot>(F, "MaxPlot1");
                MaxPlotSeries R = Plot.S[80];
                foreach (IxmeLiaPlotPane G in Plot.G)
                {
                    // the graph without any series, then with the bands alone
                    var Image = new System.Drawing.Bitmap[2];
                    for (int b = 0; b < 2; b++)
                    {
                        for (int k = 0; k < IxmeLiaPlotPane.MAXSLOTS; k++) G.Ena[k] = b == 1 && G.Ser[k] == 80;
                        Image[b] = new System.Drawing.Bitmap(800, 400);
                        using (var g = System.Drawing.Graphics.FromImage(Image[b])) G.Draw(g, new System.Drawing.Rectangle(0, 0, 800, 400), 9, false);
                    }
                    var Box = G.PlotBox;
                    Func<int, int, bool> Drawn = (x, y) => Image[0].GetPixel(x, y) != Image[1].GetPixel(x, y);
                    var Bands = Enumerable.Range(0, R.YData.Length / 2).Select(i => new[] { G.XToPixel(R.XValue(2 * i)), G.XToPixel(R.XValue(2 * i + 1)) }).ToArray();
                    foreach (var Band in Bands.Where(a => a[1] - a[0] > 4))
                    {
                        int x = (int)((Band[0] + Band[1]) / 2);
                        Assert.True(Drawn(x, Box.Top + 2) && Drawn(x, Box.Bottom - 2), "band at " + x + " in graph " + G.Index);
                    }
                    // (the legend takes the top left corner)
                    for (int x = Box.Left + 2; x < Box.Right - 2; x++)
                        if (!Bands.Any(a => x >= a[0] - 2 && x <= a[1] + 2))
                            Assert.False(Enumerable.Range(Box.Top + 30, Box.Height - 32).Any(y => Drawn(x, y)), "drawn at " + x + " in graph " + G.Index);
                }
            }
            finally { Tick.Stop(); F.Dispose(); }
        }

        /// <summary>
        /// The stability plots and the dashboard name each series they show by what it holds.
        /// </summary>
        [Fact]
        public void StabilityPlotsNameTheirSeries()
        {
            var Tick = CloseDialogs();
            DRAVEVEX F = Start(MeasuredFile());
            try
            {
                var Plot = Get<IxmeLiaPlot>(F, "MaxPlot1");
                foreach (var Item in Get<ToolStripMenuItem>(F, "menuPlotStability").DropDownItems.OfType<ToolStripMenuItem>().Where(m => m.Name != "menuPlot3D"))
                {
                    Call(F, "menuPlot_Click", Item, EventArgs.Empty);
                    foreach (IxmeLiaPlotPane G in Plot.G)
                        foreach (int s in G.Ser.Where(s => s >= 0 && Plot.S[s].YData != null))
                            Assert.DoesNotMatch("^Series ", Plot.S[s].Name);
                }
            }
            finally { Tick.Stop(); F.Dispose(); }
        }

        /// <summary>
        /// Milling lobes: plot 69 draws the lobes of the cut direction turned by 90 degrees, plot 28
        /// the torque limit (11 kW reached at 6000 rpm: 11 kW x 60 / (Ks ae fz N 6000)) and the flute
        /// length, and the Y=X symmetry answer gives Y the X relative FRF.
        /// </summary>
        [Fact]
        public void MillingLobesTurnTheAlternateOrientationShowLimitsAndApplySymmetry()
        {
            var Tick = CloseDialogs(f => { if (f.Text.Contains("Y-Direction")) f.DialogResult = DialogResult.OK; });
            DRAVEVEX F = Start(MeasuredFile());
            try
            {
                var Plot = Get<IxmeLiaPlot>(F, "MaxPlot1");
                var Cut = Get<CutParams>(F, "Cut");
                Cut.WidthOfCut = 0.01; Cut.ChipLoad = 1e-4; Cut.CutType = 1; Cut.CutDirection = 90;
                var Tool = Get<ToolParams>(F, "Tool");
                Tool.Flutes = 3; Tool.CutDiameter = 0.02; Tool.CutLength = 0.03;
                Get<MaterialParams>(F, "Material").Ks = 1e9;
                var Machine = Get<MachineParams>(F, "Machine");
                Machine.Power = 11000; Machine.TorqueMax = 55; Machine.MaxSpeed = 15000;
                F.ShowNewMaxPlot(28);
                var Turned = Plot.S[50].YData;
                Assert.Equal(11000 * 60.0 / (3000 * 6000), Plot.S[56].YData[4000], 6);
                Assert.Equal(0.03, Plot.S[59].YData[4000]);
                Assert.Contains(56, Plot.G[0].Ser);
                Assert.Contains(59, Plot.G[0].Ser);

                Cut.CutDirection = 0;
                F.ShowNewMaxPlot(69);
                Assert.Equal(Turned, Plot.S[50].YData);

                Get<StabilityParams>(F, "Stability").RelFRF[1] = 0;
                F.ShowNewMaxPlot(28);
                Assert.Equal(Plot.S[24].YData, Plot.S[26].YData);
                Assert.Contains(Plot.S[26].YData, y => y != 0);
            }
            finally { Tick.Stop(); F.Dispose(); }
        }

        /// <summary>
        /// Modal tab in English units: Add at 800 Hz on plot 12's imaginary pane reads the peak in
        /// m/N, so the file's mode (k 2.5e7 N/m, zeta 0.03) comes back as 1.5e7 N/m at 5 %, with
        /// the quality of that fit shown; Refine All Modes then brings it back to the file's mode.
        /// </summary>
        [Fact]
        public void ModalAddInEnglishUnitsReadsThePeakInMetresPerNewton()
        {
            var Tick = CloseDialogs();
            DRAVEVEX F = Start(MeasuredFile());
            try
            {
                Get<DravevexPreferenceParams>(F, "Prefs").MetricUnits = 0;
                F.ShowNewMaxPlot(12);
                var Plot = Get<IxmeLiaPlot>(F, "MaxPlot1");
                Plot.MaxPlotClass_SetActivePlotPane(Plot.G[1], EventArgs.Empty);
                Plot.G[1].SetCursorX(800);
                Call(Plot, "bnModalDelete_Click", Plot.bnModalDeleteAll, EventArgs.Empty);
                Call(Plot, "bnModalAdd_Click", Plot.bnModalAdd, EventArgs.Empty);
                Assert.InRange(Get<ModalParams>(F, "Modes").XModes[0].Stiffness, 1.48e7, 1.52e7);
                Assert.StartsWith("1.5E+07", Plot.lbModes.Items[0].ToString().Substring(10).Trim());  // under the stiffness header
                Assert.InRange(Quality(Plot), 80, 87);
                Call(F, "bnModalReFit_Click", Plot.bnModalReFit, EventArgs.Empty);
                Assert.InRange(Get<ModalParams>(F, "Modes").XModes[0].Stiffness, 2.4e7, 2.6e7);
                Assert.InRange(Get<ModalParams>(F, "Modes").XModes[0].Damping, 0.029, 0.031);
                Assert.InRange(Quality(Plot), 99, 100);
            }
            finally { Tick.Stop(); F.Dispose(); }
        }

        /// <summary>
        /// The stability tab's boxes show the cut that a stability plot hands over.
        /// </summary>
        [Fact]
        public void StabilityTabShowsThePlottedCut()
        {
            var Tick = CloseDialogs();
            DRAVEVEX F = Start(MeasuredFile());
            try
            {
                var Plot = Get<IxmeLiaPlot>(F, "MaxPlot1");
                Plot.SetUnits(1);
                Get<CutParams>(F, "Cut").DepthOfCut = 0.002;
                Call(F, "menuPlot_Click", Get<ToolStripMenuItem>(F, "menuPlotDOC"), EventArgs.Empty);
                Assert.Equal("2.00", Plot.tbLobeDepthOfCut.Text);
            }
            finally { Tick.Stop(); F.Dispose(); }
        }

        /// <summary>
        /// Rentero tab: a sweep chosen after another sweep's plot computes its own 41 lines.
        /// </summary>
        [Fact]
        public void RenteroSweepAfterAnotherSweepComputesItsLines()
        {
            var Tick = CloseDialogs();
            DRAVEVEX F = Start(MeasuredFile());
            try
            {
                var Tab = Get<IxmeLiaPlotTabRentero>(F, "RenteroTab");
                var S = Get<IxmeLiaPlot>(F, "MaxPlot1").S;
                // a steel's cutting stiffness, so the depths lie below the depth limit
                Get<MaterialParams>(F, "Material").Ks = 2e9;
                Tab.rbSingle.Checked = true;
                Call(F, "tbRentero_ChangePlot", Tab.rbSingle, EventArgs.Empty);
                // the MRR graph in cm^3/min: 1.7094 mm x 5 mm x 0.1 mm x 4 x 10,000 /min at 50 %
                Tab.rbGraphMRR.Checked = true;
                Call(F, "tbRentero_Leave", null, EventArgs.Empty);
                Assert.InRange(S[110].YData[50] * S[110].YScale, 33.85, 34.53);
                Tab.rbGraphDOC.Checked = true;
                Tab.rbSpeeds.Checked = true;
                Call(F, "tbRentero_ChangePlot", Tab.rbSpeeds, EventArgs.Empty);
                var Speeds = Enumerable.Range(0, 41).Select(i => S[110 + 2 * i].YData).ToArray();
                Assert.All(Speeds, y => Assert.Contains(y, d => d > 0));
                // directions after speeds: the same number of lines, but the directions' own
                Tab.rbDirections.Checked = true;
                Call(F, "tbRentero_ChangePlot", Tab.rbDirections, EventArgs.Empty);
                Assert.NotEqual(Speeds[40], S[190].YData);
            }
            finally { Tick.Stop(); F.Dispose(); }
        }

        /// <summary>
        /// Help: the manual, website and training links go to the desktop's handler (here a
        /// recorder in place of xdg-open); File Identifier and About show their dialogs. User
        /// Plot draws a series the user picks from the program's plot.
        /// </summary>
        [Fact]
        public void HelpJobsOpenThroughTheDesktopHandler()
        {
            var Seen = new System.Collections.Generic.List<Form>();
            double[] UserSeries = null;
            double UserScale = 0;		// the preview's frequency step over the program's
            // User Plot: the first series picked is a series of the X-direction tool's FRF
            var Tick = CloseDialogs(f =>
            {
                Seen.Add(f);
                if (!(f is DlgUserPlot)) return;
                var Pick = Get<ComboBox>(f, "cbPlotSeries1");
                Pick.SelectedIndex = 1;
                Call(f, "cbPlotSeries1_SelectionChangeCommitted", Pick, EventArgs.Empty);
                UserSeries = Get<IxmeLiaPlot>(f, "MaxPlot1").S[0].YData;
                UserScale = Get<IxmeLiaPlot>(f, "MaxPlot1").S[0].XScale / ((DlgUserPlot)f).Data.S[1].XScale;
            });
            string Bin = Path.Combine(Temp, Guid.NewGuid().ToString());
            Directory.CreateDirectory(Bin);
            string Opened = Path.Combine(Bin, "opened");
            System.IO.File.WriteAllText(Path.Combine(Bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + Opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(Bin, "xdg-open")).WaitForExit();
            string Path0 = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Bin + ":" + Path0);
            DRAVEVEX F = null;
            try
            {
                F = Start(MeasuredFile());
                foreach (string Link in new[] { "menuHelpGARVIREL_Click", "menuHelpTraining_Click", "menuHelpTrainingSpeedCast_Click", "menuFAQ_Click", "menuHelpManual_Click" })
                    Call(F, Link, null, EventArgs.Empty);
                for (int i = 0; i < 50 && (!System.IO.File.Exists(Opened) || System.IO.File.ReadAllLines(Opened).Length < 5); i++) Thread.Sleep(100);
                var Lines = System.IO.File.ReadAllLines(Opened);
                foreach (string Url in new[] { "http://www.vendor.example", "http://partner.example/learning-center.html", "https://www.training.example/training.html", "http://support.partner.example/" })
                    Assert.Contains(Url, Lines);
                Assert.Contains(Lines, l => l.EndsWith("/Help/FENLEVEL MillMax(TM) User Manual.pdf"));
                Call(F, "menuHelpLog_Click", null, EventArgs.Empty);
                Call(F, "menuAbout_Click", null, EventArgs.Empty);
                Assert.Single(Seen.OfType<DlgUpdateIxmeLia>());
                Call(F, "userPlotToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Contains(UserSeries, y => y != 0);
                Assert.Equal(1.0, UserScale);
            }
            finally { Tick.Stop(); if (F != null) F.Dispose(); Environment.SetEnvironmentVariable("PATH", Path0); }
        }
    }
}
