/*
 * Hosts a plot window that loads a measurement file into parameter objects and draws
 * frequency-response and stability plots on an IxmeLiaPlot control, with menu items for print and
 * print preview. The constructor builds default parameter objects, six channels and a table of
 * saved axis ranges, and trims the plot control's side tabs. When the form is first shown, it
 * reads the file named by FileName and opens plot 28. ShowNewMaxPlot then recomputes the series in
 * MaxPlot1.S from the loaded objects, picks which series each of the two graphs shows, and decides
 * the axis ranges. CurrentPlot and the Plot array carry axis ranges from one plot switch to the
 * next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing.Printing;
using IxmeLia;


namespace IxmeLia
{
    public partial class Dravevex_Display : Form
    {

        /// <summary>
        /// Path read by FileOpen when the form is first shown. The constructor sets a fixed
        /// default, so a caller that wants another file must assign this before the form is shown.
        /// </summary>
        public string FileName;
        /// <summary>
        /// Supplies MachineType, which ShowNewMaxPlot checks to refuse some plots. FileOpen
        /// replaces it with a new object filled from the DravevexParameters element.
        /// </summary>
        public DravevexParams P;
        /// <summary>
        /// These parameter sets feed the calculations. FileOpen creates a new object for each one
        /// even when its XML element is absent, so a missing section resets to a fresh object
        /// instead of keeping earlier values.
        /// </summary>
        MachineParams Machine;
        HolderParams Holder;
        ToolParams Tool;
        MaterialParams Material;
        CutParams Cut;
        /// <summary>
        /// Measured data. Its FreqRes is passed to the relative FRF, oriented FRF and stability
        /// calculations.
        /// </summary>
        DravevexData Data;
        StabilityParams Stability;
        /// <summary>
        /// X, Y and Z mode lists, shown as overlays on plots 12 to 14 and passed to CalcCampbell.
        /// </summary>
        ModalParams Modes;

        /// <summary>
        /// Six channels. Channel i writes its response into MaxPlot1.S at i*2 and i*2+1, its
        /// coherence at i*2+12 and i*2+13, and its relative FRF at i*2+24 and i*2+25.
        /// </summary>
        public DravevexChannel[] Ch;
        /// <summary>
        /// Saved axis ranges, indexed by plot number. Each entry's Autoscale value decides whether
        /// ShowNewMaxPlot stores the range when leaving that plot, applies it when arriving, or
        /// both.
        /// </summary>
        PlotRangeStruct[] Plot;
        public DravevexPreferenceParams Prefs;
        /// <summary>
        /// Plot number last drawn completely. Its graph ranges are copied back into Plot before the
        /// next plot replaces them.
        /// </summary>
        int CurrentPlot;
        /// <summary>
        /// Stays true until CalcStability succeeds. After that, later stability views reuse the
        /// stability series already in MaxPlot1.S instead of recomputing them.
        /// </summary>
        bool NeedToCalcLobes;

        /// <summary>
        /// Speeds, Depths and Colors are parallel arrays of run points marked on the stability
        /// graph. They must be non-null before plots 28 to 30 are shown. Depths and Colors need at
        /// least as many entries as are drawn, which is Speeds.Length capped at 25.
        /// </summary>
        public double[] Speeds;
        public double[] Depths;
        public int[] Colors;

        /// <summary>
        /// The document handed to both print dialogs. The constructor does not create it, so it
        /// must be assigned before either print menu item is used.
        /// </summary>
        public PrintDocument PrintDoc;

        /// <summary>
        /// Size of the Plot array. Any plot number passed to ShowNewMaxPlot indexes Plot, so it
        /// must stay below this count.
        /// </summary>
        int TotalPlots = 55;
        public Dravevex_Display()
        {
            // Must run first, because the lines below reach into MaxPlot1, which this call
            // creates.
            InitializeComponent();

            CurrentPlot = 0; 
            NeedToCalcLobes = true;

            FileName = @"C:\Temp\TestDravevex.dravevex";

            Prefs = new DravevexPreferenceParams();
            P = new DravevexParams();
            Machine = new MachineParams();
            Holder = new HolderParams();
            Tool = new ToolParams();
            Material = new MaterialParams();
            Cut = new CutParams();
            Data = new DravevexData();
            Stability = new StabilityParams();
            Modes = new ModalParams();

            Ch = new DravevexChannel[6];
            for (int i = 0; i < 6; i++) Ch[i] = new DravevexChannel();
            // Only channel 0 starts enabled. A successful FileOpen replaces all six channels with
            // new objects, so this default does not survive a load.
            Ch[0].Enable = 1;


            Plot = new PlotRangeStruct[TotalPlots];
            for (int i = 0; i < TotalPlots; i++) Plot[i] = new PlotRangeStruct();

            // Rebuilds the plot control's tab set with just the legend, cursor and range tabs,
            // which removes the modal tab. Layout is suspended while the tabs are cleared and
            // re-added.
            MaxPlot1.tabControl1.SuspendLayout();
            MaxPlot1.tabControl1.TabPages.Clear();
            MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabLegend);
            MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabCursors);
            MaxPlot1.tabControl1.TabPages.Add(MaxPlot1.tabRange);
            MaxPlot1.tabControl1.ResumeLayout();
        }
        //-----------------------------------------------------------------------------
        private void Dravevex_Display_Shown(object sender, EventArgs e)
        {
            // The load result is ignored. If the file is missing or unreadable, the constructor's
            // defaults stay in place and plot 28, the depth-of-cut stability diagram, is drawn
            // from them.
            this.FileOpen();
            ShowNewMaxPlot(28);
        }
        //-----------------------------------------------------------------------------

        //-----------------------------------------------------------------------------
        private int FileOpen()
        {
            // Returns 0 once the DravevexDataFile element is found and all sections are read. It
            // returns -1 for a null or empty name, a missing file, XML that fails to load, or a
            // document without that element. Load exceptions are swallowed, so the only sign of
            // failure is -1.
            int ii;
            XmlDocument doc;
            XmlNodeList nodes;
            XmlNode normalNode;
            int FoundGeneral = 0;
            int FoundData = 0;

            if (FileName == null) return -1;
            if (FileName == "") return -1;

            if (!File.Exists(FileName)) return -1;

            doc = new XmlDocument();
            // With no resolver, external resources such as DTDs referenced by the file are not
            // fetched while loading.
            doc.XmlResolver = null;
            try
            {
                doc.Load(FileName);
                FoundGeneral = 1;
            }
            catch
            {
            }
            if (FoundGeneral == 1)
            {
                // Two clones of the thread culture: ci1 forces '.' as the decimal separator while
                // the sections parse their numbers, and ci2 keeps the original culture. Both exits
                // from this block restore ci2.
                System.Globalization.CultureInfo ci1 = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
                System.Globalization.CultureInfo ci2 = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
                ci1.NumberFormat.NumberDecimalSeparator = ".";
                System.Threading.Thread.CurrentThread.CurrentCulture = ci1;
                // Without this element nothing is replaced, and every field keeps its previous
                // object.
                nodes = doc.GetElementsByTagName("DravevexDataFile");
                if (nodes.Count != 0)
                {
                    //general version and program info
                    nodes = doc.GetElementsByTagName("DravevexParameters");
                    P = new DravevexParams();
                    if (nodes.Count != 0) P.FileRead(nodes[0]);


                    // Channel elements are numbered from 1 while the array starts at 0, so
                    // Channel1 fills Ch[0]. GetElementsByTagName searches the whole document, and
                    // only the first match of each name is read.
                    for (ii = 0; ii < 6; ii++)
                    {
                        Ch[ii] = new DravevexChannel();
                        if (ii == 0) nodes = doc.GetElementsByTagName("Channel1");
                        if (ii == 1) nodes = doc.GetElementsByTagName("Channel2");
                        if (ii == 2) nodes = doc.GetElementsByTagName("Channel3");
                        if (ii == 3) nodes = doc.GetElementsByTagName("Channel4");
                        if (ii == 4) nodes = doc.GetElementsByTagName("Channel5");
                        if (ii == 5) nodes = doc.GetElementsByTagName("Channel6");
                        if (nodes.Count != 0) Ch[ii].FileRead(nodes[0], ii);
                    }

                    Tool = new ToolParams();
                    nodes = doc.GetElementsByTagName("ToolParameters");
                    if (nodes.Count != 0) Tool.FileRead(nodes[0]);

                    Material = new MaterialParams();
                    nodes = doc.GetElementsByTagName("MaterialParameters");
                    if (nodes.Count != 0) Material.FileRead(nodes[0]);
                    

                    Machine = new MachineParams();
                    nodes = doc.GetElementsByTagName("MachineParameters");
                    if (nodes.Count != 0) Machine.FileRead(nodes[0]);

                    Holder = new HolderParams();
                    nodes = doc.GetElementsByTagName("HolderParameters");
                    if (nodes.Count != 0) Holder.FileRead(nodes[0]);

                    Cut = new CutParams();
                    nodes = doc.GetElementsByTagName("CuttingParameters");
                    if (nodes.Count != 0) Cut.FileRead(nodes[0]);


                    Stability = new StabilityParams();
                    nodes = doc.GetElementsByTagName("StabilityParameters");
                    if (nodes.Count != 0) Stability.FileRead(nodes[0]);

                    //get all saved plot ranges
                    nodes = doc.GetElementsByTagName("PlotRanges");
                    if (nodes.Count != 0)
                    {
                        ii = 0;
                        // Children other than PlotRange are skipped. The first 14 PlotRange
                        // elements fill slots 0 to 13; ii then jumps from 14 to 23, so the next
                        // three fill slots 23 to 25. Once ii reaches 26, the rest are ignored. At
                        // most 17 ranges are read, and slots 14 to 22 and 26 onward keep their
                        // defaults.
                        for (normalNode = nodes[0].FirstChild; normalNode != null; normalNode = normalNode.NextSibling)
                        {
                            if ((normalNode.Name == "PlotRange") && (ii < 26))
                            {
                                Plot[ii].FileRead(normalNode);
                                ii++;
                                if (ii == 14) ii = 23;
                            }
                        }
                    }

                    Modes = new ModalParams();
                    // Cleared first so that a file without ModalParameters leaves no modes, and
                    // plots 12 to 14 then show no mode overlay.
                    Modes.XModes = null;
                    Modes.YModes = null;
                    Modes.ZModes = null;
                    nodes = doc.GetElementsByTagName("ModalParameters");
                    if (nodes.Count != 0) Modes.FileRead(nodes[0]);


                    // FoundData stays 0 in this method, so the data section is read whenever the
                    // root element was found.
                    if (FoundData == 0)
                    {
                        Data = new DravevexData();
                        nodes = doc.GetElementsByTagName("DravevexData");
                        if (nodes.Count != 0) Data.FileRead(nodes[0], 1, 1);
                    }

                    // Restores the caller's culture before the success return.
                    System.Threading.Thread.CurrentThread.CurrentCulture = ci2;
                    return 0;
                }
                System.Threading.Thread.CurrentThread.CurrentCulture = ci2;
            }
            return -1;
        }
        //-----------------------------------------------------------------------------

        //-----------------------------------------------------------------------------
        public void ShowNewMaxPlot(int NewPlot)
        {
            // Plot 18 and plots 28 to 30 are refused for machine type 6 with a message. These
            // early returns skip drawing and leave CurrentPlot unchanged.
            if ((P.MachineType == 6) && (NewPlot == 18))
            {
                MessageBox.Show("The Oriented FRF Plot is not available for Modal Measurements.", "Unable to show Oriented FRF Plot.");
                return;
            }
            if (P.MachineType == 6)
            {
                if ((NewPlot == 28) || (NewPlot == 29) | (NewPlot == 30))
                {
                    MessageBox.Show("The Stability Diagrams are not available for Modal Measurements.", "Unable to show Stability Diagram.");
                    return;
                }
            }
            int i;
            System.Drawing.Size fmsize = this.ClientSize;

            if (P.MachineType == (int)MachineTypeEnum.Generic_Machine_or_Lathe)
            {
            }
            if (P.MachineType == (int)MachineTypeEnum.Ballbar)
            {
            }
            if (P.MachineType == (int)MachineTypeEnum.Mill_Small)
            {
            }
            if (P.MachineType == (int)MachineTypeEnum.Mill_Medium)
            {
            }
            if (P.MachineType == (int)MachineTypeEnum.Mill_Large)
            {
            }

            if (P.MachineType == (int)MachineTypeEnum.Modal_Measurement)
            {
            }
            // These ranges reach GraphSetRange at the end in one of three states: as filled by the
            // stability block, as overwritten from Plot[NewPlot], or as newly constructed.
            RangeStruct OriginalRange = new RangeStruct();
            RangeStruct ROriginalRange = new RangeStruct();

            // For every plot except 19, all FRF-derived series are recomputed from the current
            // channels and data, including ones the chosen plot does not display.
            if (NewPlot != 19)
            {
                for (i = 0; i < 6; i++)
                {
                    DravevexCalculations.CalcFreqResponse(i, Ch[i], Data, MaxPlot1.S[i * 2], MaxPlot1.S[i * 2 + 1]);
                }

                for (i = 0; i < 6; i++)
                {
                    DravevexCalculations.CalcCoherence(i, Ch[i], Data, MaxPlot1.S[i * 2 + 12], MaxPlot1.S[i * 2 + 13]);
                }

                for (i = 0; i < 6; i++)
                {
                    // Receives the whole MaxPlot1.S array besides its two output series. Because
                    // it sits after the loops above, any series it reads from S have already been
                    // refreshed.
                    DravevexCalculations.CalcRelFRF(i, P, Ch, Stability, Data.FreqRes, MaxPlot1.S, 0, MaxPlot1.S[i * 2 + 24], MaxPlot1.S[i * 2 + 25]);
                }


                double OrientA;
                double OrientB;
                double OrientC;
                double OrientD;

                // Four orientation factors are derived from the parameters, cut and tool, then
                // used to fill the oriented FRF into S[36] and S[37].
                DravevexCalculations.CalcOrientationFactor(P, Cut, Tool, 0, out OrientA, out OrientB, out OrientC, out OrientD);
                DravevexCalculations.CalcOrientedFRF(Stability, Data.FreqRes, OrientA, OrientB, OrientC, OrientD, MaxPlot1.S, 0, MaxPlot1.S[36], MaxPlot1.S[37]);
            }

            if ((NewPlot == 28) || (NewPlot == 29) || (NewPlot == 30))	// only calc stability when showing it
            {
                if (NeedToCalcLobes == true)
                {
                    // A false result returns before ranges are captured or graphs redrawn, and
                    // leaves NeedToCalcLobes true so the next request retries. CalcCampbell still
                    // runs on every stability view, even when the lobes are reused.
                    if (DravevexCalculations.CalcStability(P, MaxPlot1.S, 0, Cut, Tool, Holder, Machine, Material, Stability, Data.FreqRes, null, null, 0) == false) return;
                    NeedToCalcLobes = false;
                }
                DravevexCalculations.CalcCampbell(MaxPlot1.S, Tool, Stability, Modes);
            }


            if ((NewPlot >= 12) && (NewPlot <= 17))
            {
                // Plot 12 overlays the X modes, 13 the Y modes and 14 the Z modes. Plots 15 to 17
                // show none.
                if (NewPlot == 12) MaxPlot1.Modes = Modes.XModes;
                if (NewPlot == 13) MaxPlot1.Modes = Modes.YModes;
                if (NewPlot == 14) MaxPlot1.Modes = Modes.ZModes;
                if (NewPlot == 15) MaxPlot1.Modes = null;
                if (NewPlot == 16) MaxPlot1.Modes = null;
                if (NewPlot == 17) MaxPlot1.Modes = null;
            }
            else
            {
                MaxPlot1.Modes = null;
                // Outside plots 12 to 17 there are no modes, so a selected modal tab is switched
                // back to the main tab.
                if (MaxPlot1.tabControl1.SelectedTab == MaxPlot1.tabModal)
                    MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabMain;
            }

            // Before the graphs change, the outgoing plot's ranges are stored. Mode 1 keeps its
            // stored range fixed. Mode 2 is saved here and reapplied below when the plot returns.
            // Any other value is saved but never applied. G[0] supplies the X and left Y range,
            // and G[1] supplies the right Y range.
            if ((CurrentPlot >= 0) && (CurrentPlot <= 30))
            {
                if (Plot[CurrentPlot].Autoscale != 1)
                {
                    if (MaxPlot1.G != null)
                    {
                        if (MaxPlot1.G.Length >= 1)
                        {
                            Plot[CurrentPlot].XMin = MaxPlot1.G[0].AxisRange.XMin;
                            Plot[CurrentPlot].XMax = MaxPlot1.G[0].AxisRange.XMax;
                            Plot[CurrentPlot].XDivs = MaxPlot1.G[0].AxisRange.XDivs;
                            Plot[CurrentPlot].YMin = MaxPlot1.G[0].AxisRange.YMin;
                            Plot[CurrentPlot].YMax = MaxPlot1.G[0].AxisRange.YMax;
                            Plot[CurrentPlot].YDivs = MaxPlot1.G[0].AxisRange.YDivs;
                        }
                        if (MaxPlot1.G.Length >= 2)
                        {
                            Plot[CurrentPlot].YRMin = MaxPlot1.G[1].AxisRange.YMin;
                            Plot[CurrentPlot].YRMax = MaxPlot1.G[1].AxisRange.YMax;
                            Plot[CurrentPlot].YRDivs = MaxPlot1.G[1].AxisRange.YDivs;
                        }
                    }
                }
            }



            //===========================================================================
            if ((NewPlot == 28) || (NewPlot == 29) || (NewPlot == 30))
            {
                string L1;
                if (Cut.WidthSweepEnable == 0)
                {
                    if (Prefs.MetricUnits == 1) L1 = "Radial DOC, Ae=" + String.Format("{0:F2}mm", (Cut.WidthOfCut * 1000));
                    else L1 = "Radial DOC, Ae=" + String.Format("{0:F3}in", (Cut.WidthOfCut * Units.mToInches));
                }

                if (Cut.DirectionSweepEnable == 0)
                {
                    L1 = "Direction=" + String.Format("{0:F2}deg", Cut.CutDirection);
                }

                // Copies the stability uncertainty values onto the plot control.
                MaxPlot1.UncertainSpeed = Stability.UncertainSpeed;
                MaxPlot1.UncertainDepth = Stability.UncertainDepth;

                // Stability views use two graphs: G[0] for depth, power or MRR, and G[1] for
                // chatter frequency.
                MaxPlot1.SetGraphCount(2);

                if (NewPlot == 28) MaxPlot1.G[0].Title = "Depth Of Cut";
                if (NewPlot == 29) MaxPlot1.G[0].Title = "Power";
                if (NewPlot == 30) MaxPlot1.G[0].Title = "Metal Removal Rate";
                MaxPlot1.G[0].XTitle = "Spindle Speed (rpm)";

                MaxPlot1.G[1].Title = "Chatter Frequency";
                MaxPlot1.G[1].XTitle = "Spindle Speed (rpm)";
                MaxPlot1.G[1].YTitle = "Frequency (Hz)";

                MaxPlot1.G[0].XAxisFormat = 1;
                MaxPlot1.G[1].XAxisFormat = 1;


                // Series layout: 50, 52 and 54 are the chatter limit for depth, power and MRR; 51,
                // 53 and 55 the matching chatter frequencies. Each limit type uses a triple such
                // as 56 to 58, ordered depth, power, MRR. Plot 28 therefore adds 56, 59, 62 and
                // 65, plot 29 adds 57, 60, 63 and 66, and plot 30 adds 58, 61, 64 and 67.
                MaxPlot1.SetSeriesName(50, "Chatter Limit");
                MaxPlot1.SetSeriesLook(50, 101, Color.Red, 1, Color.Red);
                MaxPlot1.SetSeriesName(52, "Power");
                MaxPlot1.SetSeriesLook(52, 101, Color.Red, 1, Color.Red);
                MaxPlot1.SetSeriesName(54, "MRR");
                MaxPlot1.SetSeriesLook(54, 101, Color.Red, 1, Color.Red);

                MaxPlot1.SetSeriesName(51, "Chatter Frequency");
                MaxPlot1.SetSeriesLook(51, 3, Color.Red, 1, Color.Black);
                MaxPlot1.SetSeriesName(53, "Chatter Frequency");
                MaxPlot1.SetSeriesLook(53, 3, Color.Red, 1, Color.Black);
                MaxPlot1.SetSeriesName(55, "Chatter Frequency");
                MaxPlot1.SetSeriesLook(55, 3, Color.Red, 1, Color.Black);


                MaxPlot1.SetSeriesName(56, "Power Limit");
                MaxPlot1.SetSeriesLook(56, 1, Color.Violet, 1, Color.Violet);
                MaxPlot1.SetSeriesName(57, "Power Limit");
                MaxPlot1.SetSeriesLook(57, 1, Color.Violet, 1, Color.Violet);
                MaxPlot1.SetSeriesName(58, "Power Limit");
                MaxPlot1.SetSeriesLook(58, 1, Color.Violet, 1, Color.Violet);

                MaxPlot1.SetSeriesName(59, "Tool Length Limit");
                MaxPlot1.SetSeriesLook(59, 1, Color.YellowGreen, 1, Color.YellowGreen);
                MaxPlot1.SetSeriesName(60, "Tool Length Limit");
                MaxPlot1.SetSeriesLook(60, 1, Color.YellowGreen, 1, Color.YellowGreen);
                MaxPlot1.SetSeriesName(61, "Tool Length Limit");
                MaxPlot1.SetSeriesLook(61, 1, Color.YellowGreen, 1, Color.YellowGreen);

                MaxPlot1.SetSeriesName(62, "Speed Limit");
                MaxPlot1.SetSeriesLook(62, 1, Color.Green, 1, Color.Green);
                MaxPlot1.SetSeriesName(63, "Speed Limit");
                MaxPlot1.SetSeriesLook(63, 1, Color.Green, 1, Color.Green);
                MaxPlot1.SetSeriesName(64, "Speed Limit");
                MaxPlot1.SetSeriesLook(64, 1, Color.Green, 1, Color.Green);

                MaxPlot1.SetSeriesName(65, "Interface Limit");
                MaxPlot1.SetSeriesLook(65, 1, Color.Blue, 1, Color.Blue);
                MaxPlot1.SetSeriesName(66, "Interface Limit");
                MaxPlot1.SetSeriesLook(66, 1, Color.Blue, 1, Color.Blue);
                MaxPlot1.SetSeriesName(67, "Interface Limit");
                MaxPlot1.SetSeriesLook(67, 1, Color.Blue, 1, Color.Blue);


                // Overlays: 78 and 79 go on the frequency graph only, while 80 goes on both
                // graphs.
                MaxPlot1.SetSeriesName(78, "Natural Frequencies");
                MaxPlot1.SetSeriesLook(78, 0, Color.Blue, 1, Color.Blue);
                MaxPlot1.SetSeriesName(79, "Tooth Passing Harmonics");
                MaxPlot1.SetSeriesLook(79, 0, Color.Blue, 1, Color.Blue);
                MaxPlot1.SetSeriesName(80, "Resonant Speeds");
                MaxPlot1.SetSeriesLook(80, 6, Color.Yellow, 1, Color.Yellow);



                {
                    // Each run point becomes a one-point series from S[81] upward, with at most 25
                    // runs, so up to S[105]. Colors 0 is lime, 1 is red and any other value is
                    // yellow. Every run is added to graph 0.
                    int ii;
                    int num = Speeds.Length;
                    if (num > 25) num = 25;
                    for (ii = 0; ii < num; ii++)
                    {
                        MaxPlot1.S[81 + ii].YData = new double[1];
                        MaxPlot1.S[81 + ii].XData = new double[1];
                        MaxPlot1.S[81 + ii].XData[0] = Speeds[ii];
                        MaxPlot1.S[81 + ii].YData[0] = Depths[ii];
                        MaxPlot1.SetSeriesName(81 + ii, String.Format("Harmonizer Run #{0:D}", ii + 1));
                        if (Colors[ii] == 0) MaxPlot1.SetSeriesLook(81 + ii, 7, Color.Lime, 3, Color.Lime);
                        else if (Colors[ii] == 1) MaxPlot1.SetSeriesLook(81 + ii, 7, Color.Red, 3, Color.Red);
                        else MaxPlot1.SetSeriesLook(81 + ii, 7, Color.Yellow, 3, Color.Yellow);

                        MaxPlot1.GraphAddSeries(0, 81 + ii, true, 0);

                        // Run points use the same Y scale as depth series 50, in both metric and
                        // inch modes.
                        if (Prefs.MetricUnits == 1) MaxPlot1.S[81 + ii].YScale = 1000.0; else MaxPlot1.S[81 + ii].YScale = Units.mToInches;
                    }
                }

                // Each limit series shares its Y scale with its base series: 50, 56, 59, 62 and 65
                // share one factor; 52, 57, 60, 63 and 66 share another; 54, 58, 61, 64 and 67
                // share a third. The factors change with MetricUnits together with the axis titles
                // set below.
                if (Prefs.MetricUnits == 1)
                {
                    MaxPlot1.S[50].YScale = 1000.0;
                    MaxPlot1.S[56].YScale = 1000.0;
                    MaxPlot1.S[59].YScale = 1000.0;
                    MaxPlot1.S[62].YScale = 1000.0;
                    MaxPlot1.S[65].YScale = 1000.0;

                    MaxPlot1.S[52].YScale = 0.001;
                    MaxPlot1.S[57].YScale = 0.001;
                    MaxPlot1.S[60].YScale = 0.001;
                    MaxPlot1.S[63].YScale = 0.001;
                    MaxPlot1.S[66].YScale = 0.001;

                    MaxPlot1.S[54].YScale = 6.0e+7;
                    MaxPlot1.S[58].YScale = 6.0e+7;
                    MaxPlot1.S[61].YScale = 6.0e+7;
                    MaxPlot1.S[64].YScale = 6.0e+7;
                    MaxPlot1.S[67].YScale = 6.0e+7;
                }
                else
                {
                    MaxPlot1.S[50].YScale = Units.mToInches;
                    MaxPlot1.S[56].YScale = Units.mToInches;
                    MaxPlot1.S[59].YScale = Units.mToInches;
                    MaxPlot1.S[62].YScale = Units.mToInches;
                    MaxPlot1.S[65].YScale = Units.mToInches;

                    MaxPlot1.S[52].YScale = 0.00134048;
                    MaxPlot1.S[57].YScale = 0.00134048;
                    MaxPlot1.S[60].YScale = 0.00134048;
                    MaxPlot1.S[63].YScale = 0.00134048;
                    MaxPlot1.S[66].YScale = 0.00134048;

                    MaxPlot1.S[54].YScale = Math.Pow(Units.mToInches, 3.0) * 60.0;
                    MaxPlot1.S[58].YScale = Math.Pow(Units.mToInches, 3.0) * 60.0;
                    MaxPlot1.S[61].YScale = Math.Pow(Units.mToInches, 3.0) * 60.0;
                    MaxPlot1.S[64].YScale = Math.Pow(Units.mToInches, 3.0) * 60.0;
                    MaxPlot1.S[67].YScale = Math.Pow(Units.mToInches, 3.0) * 60.0;
                }

                // Each stability plot adds its own base series and chatter-frequency series, and
                // takes an axis title in the chosen units.
                if (NewPlot == 28)
                {
                    MaxPlot1.GraphAddSeries(0, 50, true, 0);
                    MaxPlot1.GraphAddSeries(1, 51, true, 0);
                    if (Prefs.MetricUnits == 1)
                        MaxPlot1.G[0].YTitle = "Axial Depth of Cut, Ap (mm)";
                    else
                        MaxPlot1.G[0].YTitle = "Axial Depth of Cut, Ap (inches)";
                }

                if (NewPlot == 29)
                {
                    MaxPlot1.GraphAddSeries(0, 52, true, 0);
                    MaxPlot1.GraphAddSeries(1, 53, true, 0);
                    if (Prefs.MetricUnits == 1)
                        MaxPlot1.G[0].YTitle = "Power (kW)";
                    else
                        MaxPlot1.G[0].YTitle = "Power (hp)";
                }

                if (NewPlot == 30)
                {
                    MaxPlot1.GraphAddSeries(0, 54, true, 0);
                    MaxPlot1.GraphAddSeries(1, 55, true, 0);
                    if (Prefs.MetricUnits == 1)
                        MaxPlot1.G[0].YTitle = "MRR (cm^3/min)";
                    else
                        MaxPlot1.G[0].YTitle = "MRR (in^3/min)";
                }

                // The ranges are computed here, before the limit and overlay series below are
                // added to either graph.
                MaxPlot1.GraphComputeRange(0, out OriginalRange, 1, 100000);
                MaxPlot1.GraphComputeRange(1, out ROriginalRange, 1.0, 100000);

                double QQ1;
                int Qx;
                if (NewPlot == 28)
                {
                    // For the depth plot, YMax is set to five times YMin and then rounded up to a
                    // power of ten below. For example, YMin 0.0004 gives 0.002; log10 is -2.699,
                    // plus 1 is -1.699, truncation gives -1, so YMax becomes 0.1.
                    OriginalRange.YMax = OriginalRange.YMin * 5.0;
                    if (OriginalRange.YMax > OriginalRange.YMin * 20.0)
                    {
                        OriginalRange.YMax = OriginalRange.YMax * 0.2;
                    }
                    if (OriginalRange.YMax > OriginalRange.YMin * 8.0)
                    {
                        OriginalRange.YMax = OriginalRange.YMax * 0.5;
                    }
                }
                else
                {
                    // Power and MRR plots use 250 times YMin before the same power-of-ten
                    // rounding.
                    OriginalRange.YMax = OriginalRange.YMin * 250.0;
                }

                // Truncating log10 plus 1 rounds up to a power of ten. For example, 2500 gives
                // 3.398 + 1 = 4.398, truncated to 4, so the result is 10000.
                OriginalRange.YMax = Math.Pow(10.0, ((int)(Math.Log10(OriginalRange.YMax) + 1)));

                // The frequency axis is rounded the same way, then stepped down. For 1800 Hz, QQ1
                // starts at 10000, which exceeds 7200, so it becomes 2000; that does not exceed
                // 3600, so 2000 stays. For 300 Hz, QQ1 starts at 1000, which does not exceed 1200
                // but does exceed 600, so it becomes 500.
                QQ1 = Math.Pow(10.0, ((int)(Math.Log10(ROriginalRange.YMax) + 1)));
                if (QQ1 > ROriginalRange.YMax * 4.0)
                {
                    QQ1 = QQ1 * 0.2;
                }
                if (QQ1 > ROriginalRange.YMax * 2.0)
                {
                    QQ1 = QQ1 * 0.5;
                }
                ROriginalRange.YMax = QQ1;

                // Both graphs start both axes at zero, with 5 X divisions and 10 Y divisions. Qx
                // only carries each count to the second range.
                OriginalRange.YMin = 0;
                ROriginalRange.YMin = 0;
                OriginalRange.XMin = 0;
                ROriginalRange.XMin = 0;

                ROriginalRange.XDivs = Qx = 5;
                OriginalRange.XDivs = Qx;

                ROriginalRange.YDivs = Qx = 10;
                OriginalRange.YDivs = Qx;

                // Limit series are added only when their data has been filled. The cursor is tied
                // to the plot's base series on each graph.
                if (NewPlot == 28)
                {
                    if (MaxPlot1.S[56].YData != null) MaxPlot1.GraphAddSeries(0, 56, true, 0);
                    if (MaxPlot1.S[59].YData != null) MaxPlot1.GraphAddSeries(0, 59, true, 0);
                    if (MaxPlot1.S[62].YData != null) MaxPlot1.GraphAddSeries(0, 62, true, 0);
                    if (MaxPlot1.S[65].YData != null) MaxPlot1.GraphAddSeries(0, 65, true, 0);
                    MaxPlot1.G[0].CursorSeries = 50;
                    MaxPlot1.G[1].CursorSeries = 51;
                }
                if (NewPlot == 29)
                {
                    if (MaxPlot1.S[57].YData != null) MaxPlot1.GraphAddSeries(0, 57, true, 0);
                    if (MaxPlot1.S[60].YData != null) MaxPlot1.GraphAddSeries(0, 60, true, 0);
                    if (MaxPlot1.S[63].YData != null) MaxPlot1.GraphAddSeries(0, 63, true, 0);
                    if (MaxPlot1.S[66].YData != null) MaxPlot1.GraphAddSeries(0, 66, true, 0);
                    MaxPlot1.G[0].CursorSeries = 52;
                    MaxPlot1.G[1].CursorSeries = 53;
                }

                if (NewPlot == 30)
                {
                    if (MaxPlot1.S[58].YData != null) MaxPlot1.GraphAddSeries(0, 58, true, 0);
                    if (MaxPlot1.S[61].YData != null) MaxPlot1.GraphAddSeries(0, 61, true, 0);
                    if (MaxPlot1.S[64].YData != null) MaxPlot1.GraphAddSeries(0, 64, true, 0);
                    if (MaxPlot1.S[67].YData != null) MaxPlot1.GraphAddSeries(0, 67, true, 0);
                    MaxPlot1.G[0].CursorSeries = 54;
                    MaxPlot1.G[1].CursorSeries = 55;
                }

                if (MaxPlot1.S[80].YData != null) MaxPlot1.GraphAddSeries(0, 80, false, 0);


                if (MaxPlot1.S[78].YData != null) MaxPlot1.GraphAddSeries(1, 78, false, 0);
                if (MaxPlot1.S[79].YData != null) MaxPlot1.GraphAddSeries(1, 79, false, 0);
                if (MaxPlot1.S[80].YData != null) MaxPlot1.GraphAddSeries(1, 80, false, 0);


            }
            //===========================================================================

            if ((Plot[NewPlot].Autoscale == 1) || (Plot[NewPlot].Autoscale == 2))
            {
                OriginalRange.XMin = Plot[NewPlot].XMin;
                OriginalRange.XMax = Plot[NewPlot].XMax;
                OriginalRange.XDivs = Plot[NewPlot].XDivs;
                OriginalRange.YMin = Plot[NewPlot].YMin;
                OriginalRange.YMax = Plot[NewPlot].YMax;
                OriginalRange.YDivs = Plot[NewPlot].YDivs;

                ROriginalRange.XMin = Plot[NewPlot].XMin;
                ROriginalRange.XMax = Plot[NewPlot].XMax;
                ROriginalRange.XDivs = Plot[NewPlot].XDivs;
                ROriginalRange.YMin = Plot[NewPlot].YRMin;
                ROriginalRange.YMax = Plot[NewPlot].YRMax;
                ROriginalRange.YDivs = Plot[NewPlot].YRDivs;
            }

            MaxPlot1.GraphSetRange(0, 0, OriginalRange);
            MaxPlot1.GraphSetRange(1, 0, ROriginalRange);

            MaxPlot1.RedrawAll(true);

            // Updated only after a complete redraw. The early returns above leave the old plot
            // current, so its range is captured again on the next switch.
            CurrentPlot = NewPlot;
        }
        //-----------------------------------------------------------------------------

        //-----------------------------------------------------------------------------
        private void menuPrintPreview_Click(object sender, EventArgs e)
        {
            // Errors raised while the preview dialog runs are caught and reported. The dialog is
            // disposed either way.
            PrintPreviewDialog MyPrintDialog = new PrintPreviewDialog();
            MyPrintDialog.Document = PrintDoc;


            try
            {
                MyPrintDialog.ShowDialog();
            }
            catch
            {
                MessageBox.Show("An error occurred during printing.", "Unable to Print", MessageBoxButtons.OK);
            }

            MyPrintDialog.Dispose();

        }
        //-----------------------------------------------------------------------------
        //-----------------------------------------------------------------------------
        private void menuPrint_Click(object sender, EventArgs e)
        {
            // The document prints only if the dialog returns OK. Print is outside any try block,
            // so a printing error reaches the caller.
            PrintDialog MyPrintDialog = new PrintDialog();
            MyPrintDialog.Document = PrintDoc;

            if (MyPrintDialog.ShowDialog() == DialogResult.OK)
            {
                PrintDoc.Print();
            }

            MyPrintDialog.Dispose();
        }
        //-----------------------------------------------------------------------------



        //-----------------------------------------------------------------------------
    }
}
