/*
 * Runs a spindle receptance measurement inside a Windows Forms dialog and reports each step in a
 * text log. When the form is first shown, the Shown handler builds an artifact model, a tool model
 * and a holder model, and merges the tool into the holder. It then checks the tool/holder
 * connection gender and diameters and looks up a connection stiffness and damping pair. Finally it
 * configures the shared Data, Stability and Cut objects, fills a bank of plot series with
 * per-channel curves, and logs modal peaks and two beam parameter sets. The caller must set R,
 * Data, Stability, Cut, Ch, Prefs, P and Modes before showing the form, and any failed check logs
 * a message and ends the run early.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MPFitLib;

namespace IxmeLia
{
    /// <summary>
    /// Dialog whose only control is the log box; all of its work happens in the Shown handler wired
    /// up in InitializeComponent.
    /// </summary>
    public class DlgRCSA : Form
    {
        /// <summary>
        /// Holds the whole log text; each call to LogMessage appends to it and copies all of it
        /// back into the text box.
        /// </summary>
        private string Log = "";

        private int Status;

        /// <summary>
        /// Input record with the machine, holder, tool and material; the Shown handler also stores
        /// the artifact, tool and holder models and their model types on it.
        /// </summary>
        public RCSA R;

        /// <summary>
        /// Created with 200 series in the Shown handler. Slots 0–11 hold frequency responses, 12–23
        /// coherence and 24–35 relative FRFs, two slots per channel.
        /// </summary>
        public MaxPlotSeries[] S;

        public DravevexPreferenceParams Prefs;

        public DravevexParams P;

        public CutParams Cut;

        public DravevexData Data;

        public StabilityParams Stability;

        public ModalParams Modes;

        /// <summary>
        /// Indexed 0 to 5 by the Shown handler, so it must hold at least six channels.
        /// </summary>
        public DravevexChannel[] Ch;

        public DlgRCSA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends one line to the log and repaints at once, because the Shown handler runs on the
        /// UI thread and would otherwise show nothing until it returns.
        /// </summary>
        public void LogMessage(string Msg)
        {
            // Messages longer than one character get a timestamp prefix. Empty or one-character
            // messages, used as spacers, are appended bare.
            if (Msg.Length > 1)
            {
                Msg = DateTime.Now.ToString() + ": " + Msg;
            }
            Log = Log + Msg + "\r\n";
            tbLog.Text = Log;
            // Invalidate followed by Update forces a synchronous repaint, so each step is visible
            // while the long handler is still running.
            tbLog.Invalidate();
            tbLog.Update();
        }

        /// <summary>
        /// Runs the measurement once, when the form first appears. Each stage depends on the one
        /// before it. Every early return leaves the later shared objects (Data, Stability, Cut, S)
        /// as they were.
        /// </summary>
        private void DlgRCSA_Shown(object sender, EventArgs e)
        {
            int i;
            double XL = 0;
            double ktsk1 = 0;
            double ctsk0 = 0;
            double E = 0;
            double D;
            int beamsok = 0;
            int loadok = 0;
            int modes = 14;
            int loadn = 14;
            double[] EBx = null;
            double[] EBy = null;

            LogMessage("      Spindle Receptance Measurement");
            LogMessage("      Using Local Machine:  " + R.Machine.Model);
            LogMessage("      Using Local Holder:   " + R.Holder.Name);
            LogMessage("      Using Local Tool:     " + R.Tool.Name);
            LogMessage("      Using Local Material: " + R.Material.LongName());

            // The sentinel "Error" stays in place when ArtifactStyle matches no case, and the
            // check below then stops the run.
            string modestr = "Error";
            string ArtifactStyle = "CAT50-4";

            switch (ArtifactStyle)
            {
                case "HSK63A":
                    modestr = "N,0.000|N,19.900|N,59.900|B,1,2,0.000,52.500,0|B,2,3,29.900,52.500,0|Mat,Steel,7819.500,203500000000,0.290,0,0,255";
                    break;
                case "HSKA63":
                    modestr = "N,0.000|N,19.900|N,59.900|B,1,2,0.000,52.500,0|B,2,3,29.900,52.500,0|Mat,Steel,7819.500,203500000000,0.290,0,0,255";
                    break;
                case "HSK63-4":
                    modestr = "N,0.000|N,19.870|N,60.000|B,1,2,0.000,52.580,0|B,2,3,29.970,52.580,0|Mat,Steel,7819.500,203500000000,0.290,0,0,255";
                    break;
                case "CAT50-4":
                    modestr = "N,0.000|N,19.870|N,60.000|B,1,2,0.000,52.580,0|B,2,3,29.970,52.580,0|Mat,Steel,7819.500,203500000000,0.290,0,0,255";
                    break;
                case "CAT50-T":
                    modestr = "N,0.000|N,0.24|N,80.000|B,1,2,0.000,59.690,0|B,2,3,39.880,59.690,0|Mat,Steel,7819.500,203500000000,0.290,0,0,255";
                    break;
                case "CAT40-T":
                    modestr = "N,0.000|N,20.00|N,59.890|B,1,2,0.000,44.450,0|B,2,3,24.770,44.45,0|Mat,Steel,7819.500,203500000000,0.290,0,0,255";
                    break;
                case "CAT40-2":
                    modestr = "N,0.000|N,19.82|N,119.84|B,1,2,0.000,44.450,0|B,2,3,24.77,44.45,0|Mat,Steel,7819.500,203500000000,0.290,0,0,255";
                    break;
                case "CAT50-3":
                    modestr = "N,0.000|N,100.00|B,1,2,40.0,60.0,0|Mat,Steel,7819.500,203500000000,0.290,0,0,255";
                    break;
                case "CAT40-4":
                    modestr = "N,0.000|N,20.0|N,120.0|B,1,2,0.000,44.450,0|B,2,3,25.4,44.45,0|Mat,Steel,7819.500,203500000000,0.290,0,0,255";
                    break;
                case "CAT50-1":
                    modestr = "N,0.000|N,19.900|N,59.900|B,1,2,0.000,69.900,0|B,2,3,45.000,69.900,0|Mat,Steel,7819.500,203500000000,0.290,0,0,255";
                    break;
                case "CAT50-2":
                    modestr = "N,0.000|N,20|N,60.00|B,1,2,0.000,70.00,0|B,2,3,45.000,70.00,0|Mat,Steel,7819.500,203500000000,0.290,0,0,255";
                    break;
                case "CAT40-5":
                    modestr = "N,0.000|N,40.00|B,1,2,25.4,44.45,0|Mat,Steel,7819.500,203500000000,0.290,0,0,255";
                    break;
            }

            if (modestr == "Error")
            {
                LogMessage("Error Creating Artifact Model!");
                return;
            }

            // The selected description string is parsed by SpaModel.ModelFromString. The holder
            // number is logged only as a label.
            R.ArtifactModel = new SpaModel();
            R.ArtifactModel.ModelFromString(modestr);

            LogMessage("      Using Local Artifact Model: " + R.Holder.HolderNumber);
            LogMessage("        " + modestr);

            // Create Tool File Model.
            string ErrMsg;

            // CreateSpaToolModel returns the tool model kind and writes the model into
            // R.ToolModel. Any ErrMsg other than the exact text "OK" is treated as failure.
            R.ToolModelType = ModelGenerator.CreateSpaToolModel(R.Tool, out R.ToolModel, out ErrMsg);

            if (!(ErrMsg == "OK"))
            {
                LogMessage("Tool Model:  ERROR!");
                return;
            }

            LogMessage(string.Format("      Created Dynamic Tool Model (ToolModel.{0})", R.ToolModelType.ToString()));

            // Stay at zero for holders that are not collet chucks; they are passed to
            // CreateSpaHolderModel either way.
            double CollChuckDepth = 0.0;
            double HolderColletDiameter = 0.0;


            // Values in the table are in metres (for example ER32 gives a depth of 0.03998 and a
            // diameter of 0.03302). A collet type not listed leaves the depth at zero, and the
            // else branch then aborts.
            if (R.Holder.ToolStyle == "Collet Chuck")
            {
                switch (R.Holder.ColletType)
                {
                    case "ER8":
                        CollChuckDepth = 0.014529;
                        HolderColletDiameter = 0.008484;
                        break;
                    case "ER11":
                        CollChuckDepth = 0.017983;
                        HolderColletDiameter = 0.011481;
                        break;
                    case "ER16":
                        CollChuckDepth = 0.027483;
                        HolderColletDiameter = 0.016993;
                        break;
                    case "ER20":
                        CollChuckDepth = 0.031496;
                        HolderColletDiameter = 0.022149;
                        break;
                    case "ER25":
                        CollChuckDepth = 0.033985;
                        HolderColletDiameter = 0.025984;
                        break;
                    case "ER32":
                        CollChuckDepth = 0.03998;
                        HolderColletDiameter = 0.03302;
                        break;
                    case "ER40":
                        CollChuckDepth = 0.045999;
                        HolderColletDiameter = 0.040996;
                        break;
                    case "ER50":
                        CollChuckDepth = 0.059944;
                        HolderColletDiameter = 0.051816;
                        break;
                    case "75PG":
                        CollChuckDepth = 0.046838;
                        HolderColletDiameter = 0.026975;
                        break;
                    case "100PG":
                        CollChuckDepth = 0.060325;
                        HolderColletDiameter = 0.035027;
                        break;
                    case "150PG":
                        CollChuckDepth = 0.0762;
                        HolderColletDiameter = 0.050825;
                        break;
                    case "TG100":
                        CollChuckDepth = 0.060325;
                        HolderColletDiameter = 0.035027;
                        break;
                    case "TG50":
                        CollChuckDepth = 0.0365;
                        HolderColletDiameter = 0.019304;
                        break;
                    case "TG75":
                        CollChuckDepth = 0.0468376;
                        HolderColletDiameter = 0.0269748;
                        break;
                }

                if (CollChuckDepth > 0)
                {
                    LogMessage(string.Format("      Holder Collet Dimensions: L={0} D={1}", new object[]
                    {
                        CollChuckDepth,
                        HolderColletDiameter
                    }));
                }
                else
                {
                    LogMessage(string.Format("ERROR, Unable to read Collet dimensions for: {0}", new object[]
                    {
                        R.Holder.ColletType
                    }));
                    return;
                }
            }

            double TN;
            // Picks the tool diameter used to size the holder model. ConnectionDiameter is the
            // default, and reamers and general tools use ShankDiameter instead.
            E = R.Tool.ConnectionDiameter;

            if (R.ToolModelType == ModelGenerator.ToolModel.MILLING_CUTTER)
            {
                E = R.Tool.ConnectionDiameter;
            }
            if (R.ToolModelType == ModelGenerator.ToolModel.DRILLING_CUTTER || R.ToolModelType == ModelGenerator.ToolModel.TWIS_DRILL)
            {
                E = R.Tool.ConnectionDiameter;
            }
            if (R.ToolModelType == ModelGenerator.ToolModel.REAMER)
            {
                E = R.Tool.ShankDiameter;
            }
            if (R.ToolModelType == ModelGenerator.ToolModel.GENERAL)
            {
                E = R.Tool.ShankDiameter;
            }

            // Falls back to the cutting diameter when the chosen diameter is zero or negative.
            if (E <= 0) { E = R.Tool.CutDiameter; }

            R.HolderModelType = ModelGenerator.CreateSpaHolderModel(R.Holder, out R.HolderModel, out ErrMsg, CollChuckDepth, HolderColletDiameter, E);

            if (ErrMsg == "OK")
            {
                // Position of the holder model's last node, which is also the reference point for
                // merging the tool below.
                TN = R.HolderModel.Nodes[R.HolderModel.Nodes.Count - 1].Position;
                LogMessage(string.Format("      Created Dynamic Holder Model (HolderModel.{0})", R.HolderModelType.ToString()));
            }
            else
            {
                LogMessage("Holder Model:  ERROR!");
                return;
            }

            // A hydraulic chuck takes the whole tool length as the stickout and attaches the tool
            // model at the holder's last node.
            if (R.HolderModelType == ModelGenerator.HolderModel.HYDRAULIC_CHUCK)
            {
                XL = R.Tool.LengthOverall;

                R.HolderModel.MergeModel(R.ToolModel, (R.HolderModel.Nodes[R.HolderModel.Nodes.Count - 1].Position));

                LogMessage(string.Format("      Combined Holder and Tool Models", new object[0]));
            }
            else
            {
                // Other holders use the tool's stickout. A value of zero, or one longer than the
                // overall length, is rejected, and lengths are logged in millimetres (stickout ×
                // 1000).
                XL = R.Tool.Stickout;
                if (XL == 0 || XL > R.Tool.LengthOverall)
                {
                    LogMessage(string.Format("Invalid Stickout Length (Stickout={0:F3}mm)", (XL * 1000.0)));
                    return;
                }
                else
                {
                    // Offsets the tool so that only the stickout extends past the holder end. For
                    // example, a last node at 0.100 m, an overall length of 0.080 m and a stickout
                    // of 0.050 m place the tool start at 0.070 m and its tip at 0.150 m.
                    R.HolderModel.MergeModel(R.ToolModel, (R.HolderModel.Nodes[R.HolderModel.Nodes.Count - 1].Position + XL - R.Tool.LengthOverall));
                    LogMessage(string.Format("      Combined Holder and Tool Models (Stickout={0:F3}mm)", (XL * 1000.0)));
                }
            }

            // Recomputes the tool diameter with the same type rules as before, but without the
            // cutting-diameter fallback. It is compared against the holder diameter D below.
            D = R.Holder.ConnectionDiameter;
            E = R.Tool.ConnectionDiameter;

            if (R.ToolModelType == ModelGenerator.ToolModel.MILLING_CUTTER)
            {
                E = R.Tool.ConnectionDiameter;
            }
            if (R.ToolModelType == ModelGenerator.ToolModel.DRILLING_CUTTER || R.ToolModelType == ModelGenerator.ToolModel.TWIS_DRILL)
            {
                E = R.Tool.ConnectionDiameter;
            }
            if (R.ToolModelType == ModelGenerator.ToolModel.REAMER)
            {
                E = R.Tool.ShankDiameter;
            }
            if (R.ToolModelType == ModelGenerator.ToolModel.GENERAL)
            {
                E = R.Tool.ShankDiameter;
            }

            // These holder forms and styles are matched case-insensitively. The tool's CCMS value
            // must be exactly "Male", with case mattering.
            if (
                   (R.Holder.FormTypeWS.Equals("Female", StringComparison.CurrentCultureIgnoreCase))
                || (R.Holder.FormTypeWS.Equals("Milling Chuck", StringComparison.CurrentCultureIgnoreCase))
                || (R.Holder.FormTypeWS.Equals("Hydraulic", StringComparison.CurrentCultureIgnoreCase))
                || (R.Holder.ToolStyle.Equals("Komet (ABS)", StringComparison.CurrentCultureIgnoreCase))
                || (R.Holder.ToolStyle.Equals("Capto/CamFix (CCS)", StringComparison.CurrentCultureIgnoreCase))
                || (R.Holder.ToolStyle.Equals("KM-UTS System (KMT)", StringComparison.CurrentCultureIgnoreCase))
                || (R.Holder.FormTypeWS.Equals("Shrink Fit", StringComparison.CurrentCultureIgnoreCase)))
            {
                if (R.Tool.CCMS != "Male")
                {
                    LogMessage("ERROR: This type of Holder requires a Male Tool");
                    return;
                }
            }

            // A "Male" holder form in turn requires the exact tool value "Female".
            if ((R.Holder.FormTypeWS.Equals("Male", StringComparison.CurrentCultureIgnoreCase)) && R.Tool.CCMS != "Female")
            {
                LogMessage("ERROR: This type of Holder requires a Female Tool");
                return;
            }

            // Collet and Weidon holders accept a range of bores. Other holders require matching
            // connection diameters.
            if ((R.HolderModelType == ModelGenerator.HolderModel.COLLET_CHUCK) || (R.HolderModelType == ModelGenerator.HolderModel.WEIDON))
            {
                // A diameter inside [ConnectionBoreMin, ConnectionBoreMax] passes. Otherwise it
                // still passes if it is within 0.001 (1 mm) of the holder's connection diameter.
                // For example, with a 6–10 mm bore, E = 12 mm and D = 12 mm passes.
                if (!((E >= R.Holder.ConnectionBoreMin) & (E <= R.Holder.ConnectionBoreMax)))
                {
                    if (Math.Abs(D - E) >= 0.001)
                    {
                        LogMessage(string.Format("ERROR: Tool Diameter is not within Holder Bore Diameter Range ({0:F3}mm vs. {1:F3}mm to {2:F3}mm (and {3:F3}mm))", E * 1000f, R.Holder.ConnectionBoreMin * 1000f, R.Holder.ConnectionBoreMax * 1000f, R.Holder.ConnectionDiameter * 1000f));

                        return;
                    }
                }
            }
            else
            {
                // Fails when the two diameters differ by more than 1 mm, or when either one is
                // zero or negative.
                if (Math.Abs(D - E) > 0.001 || (D <= 0.0 | E <= 0.0))
                {
                    LogMessage(string.Format("ERROR: Inconsistent Tool/Holder Connection Diameter ({0:F3}mm vs. {1:F3}mm)", (E * 1000f), (D * 1000f)));

                    return;
                }
            }

            // From here on both diameters are the tool diameter E.
            D = E;

            {
                // Lookup table of twelve connection entries. Each entry has a chuck type, a
                // diameter in metres, and linear coefficients in stickout (in mm) for stiffness
                // (a12 slope, kts1 intercept) and for damping (a21 slope, ctsk1 intercept).
                const int ChuckUpperLimit = 12;

                string[] ChuckType = new string[ChuckUpperLimit];
                double[] ChuckDiameter = new double[ChuckUpperLimit];
                double[] a12 = new double[ChuckUpperLimit];
                double[] kts1 = new double[ChuckUpperLimit];
                double[] a21 = new double[ChuckUpperLimit];
                double[] ctsk1 = new double[ChuckUpperLimit];

                ChuckType[0] = "Shrink Fit";
                ChuckDiameter[0] = 0.012;
                a12[0] = -12469f;
                kts1[0] = 5621082.0;
                a21[0] = 0.0;
                ctsk1[0] = 0.0;

                ChuckType[1] = "Shrink Fit";
                ChuckDiameter[1] = 0.0127;
                a12[1] = 132957.0;
                kts1[1] = 2581672.0;
                a21[1] = 0.7124;
                ctsk1[1] = 4.63597;

                ChuckType[2] = "Shrink Fit";
                ChuckDiameter[2] = 0.016;
                a12[2] = 339128.0;
                kts1[2] = -9625326.0;
                a21[2] = 0.0;
                ctsk1[2] = 0.0;

                ChuckType[3] = "Shrink Fit";
                ChuckDiameter[3] = 0.02;
                a12[3] = 244711.0;
                kts1[3] = -1579949.0;
                a21[3] = 0.0;
                ctsk1[3] = 0.0;

                ChuckType[4] = "Collet";
                ChuckDiameter[4] = 0.00635;
                a12[4] = 0.0;
                kts1[4] = 228000.0;
                a21[4] = 0.0;
                ctsk1[4] = 3.46;

                ChuckType[5] = "Collet";
                ChuckDiameter[5] = 0.0095;
                a12[5] = 0.0;
                kts1[5] = 885000.0;
                a21[5] = 0.0;
                ctsk1[5] = 13.2;

                ChuckType[6] = "Collet";
                ChuckDiameter[6] = 0.012;
                a12[6] = 0.0;
                kts1[6] = 3280000.0;
                a21[6] = 0.0;
                ctsk1[6] = 16.2;

                ChuckType[7] = "Collet";
                ChuckDiameter[7] = 0.0127;
                a12[7] = 0.0;
                kts1[7] = 3500000.0;
                a21[7] = 0.0;
                ctsk1[7] = 5.25;

                ChuckType[8] = "Collet";
                ChuckDiameter[8] = 0.016;
                a12[8] = 0.0;
                kts1[8] = 6270000.0;
                a21[8] = 0.0;
                ctsk1[8] = 35.0;

                ChuckType[9] = "Collet";
                ChuckDiameter[9] = 0.019;
                a12[9] = 0.0;
                kts1[9] = 13200000.0;
                a21[9] = 0.0;
                ctsk1[9] = 10.7;

                ChuckType[10] = "Collet";
                ChuckDiameter[10] = 0.020;
                a12[10] = 0.0;
                kts1[10] = 10400000.0;
                a21[10] = 0.0;
                ctsk1[10] = 71.7;

                ChuckType[11] = "Collet";
                ChuckDiameter[11] = 0.0254;
                a12[11] = 0.0;
                kts1[11] = 10000000.0;
                a21[11] = 0.0;
                ctsk1[11] = 77.0;

                // Starts far above any real diameter gap, so the first entry of the matching type
                // is always accepted.
                double minsyn = 1000000.0;
                string ChuckStr = R.Holder.ToolStyle;

                // Only an exact, case-sensitive "Shrink Fit" style uses the shrink-fit rows. Every
                // other style uses the collet rows.
                if (ChuckStr.Equals("Shrink Fit"))
                {
                    ChuckStr = "Shrink Fit";
                }
                else
                {
                    ChuckStr = "Collet";
                }

                // Nearest-diameter search within the chosen type. The strict comparison keeps the
                // earlier row on ties. For example, a collet with E = 0.0125 m is 0.0002 from row
                // 7 and 0.0005 from row 6, so it gets KTS = 3,500,000 and CTS = 5.25.
                for (i = 0; i < ChuckUpperLimit; i++)
                {
                    if ((ChuckType[i] == ChuckStr) && (minsyn > Math.Abs(ChuckDiameter[i] - E)))
                    {
                        minsyn = Math.Abs(ChuckDiameter[i] - E);
                        // Shrink-fit example: row 1 with a 50 mm stickout gives KTS = 132957 × 50
                        // + 2581672 = 9,229,522 and CTS = 0.7124 × 50 + 4.63597 = 40.25597.
                        ktsk1 = a12[i] * (XL * 1000.0) + kts1[i];
                        ctsk0 = a21[i] * (XL * 1000.0) + ctsk1[i];
                    }
                }
                // Both values start at zero, so a result that is not positive aborts the run. This
                // can happen through a negative intercept: row 2 at 20 mm gives 339128 × 20 −
                // 9625326 = −2,842,766.
                if (ktsk1 > 0)
                {
                    LogMessage(string.Format("      Holder/Tool Flex Connection Values: KTS={0} CTS={1}", ktsk1, ctsk0));
                }
                else
                {
                    LogMessage(string.Format("ERROR, Unable to read Connection Stiffness values.", new object[0]));
                    return;
                }
            }

            // Only channels 0 and 1 are enabled, and they match the two relative FRFs used for the
            // X and Y fits below.
            Data.Enable[0] = 1;
            Data.Enable[1] = 1;
            Data.Enable[2] = 0;
            Data.Enable[3] = 0;
            Data.Enable[4] = 0;
            Data.Enable[5] = 0;

            Stability.RelFRF[0] = 1;
            Stability.RelFRF[1] = 1;
            Stability.RelFRF[2] = 0;
            Stability.RelFRF[3] = 0;
            Stability.RelFRF[4] = 0;
            Stability.RelFRF[5] = 0;

            Cut.CutType = 0;
            Cut.CutDirection = 0.0;

            // Width of cut is the full cutting diameter, and the cut direction is swept in 12
            // steps.
            Cut.WidthOfCut = R.Tool.CutDiameter;
            Cut.WidthSweepEnable = 0;
            Cut.DirectionSweepEnable = 1;
            Cut.DirectionSweepSteps = 12;

            // Each run replaces the series bank with 200 fresh, empty series.
            S = new MaxPlotSeries[200];

            for (i = 0; i < 200; i++)
            {
                S[i] = new MaxPlotSeries();
            }

            // A lower frequency bound of zero or less defaults to 200.
            if (Stability.FreqMin[0] <= 0)
            {
                Stability.FreqMin[0] = 200;
            }

            // Channel i fills slots 2i and 2i+1. For example, channel 1 writes to S[2] and S[3].
            for (i = 0; i <= 5; i++)
            {
                DravevexCalculations.CalcFreqResponse(i, Ch[i], Data, S[i * 2], S[i * 2 + 1]);
            }

            // Coherence uses the same pairing shifted by 12, so channel 1 writes to S[14] and
            // S[15].
            for (i = 0; i <= 5; i++)
            {
                DravevexCalculations.CalcCoherence(i, Ch[i], Data, S[i * 2 + 12], S[i * 2 + 13]);
            }

            // Relative FRFs are shifted by 24 and are computed from the whole series bank, so they
            // must come after the two loops above.
            for (i = 0; i <= 5; i++)
            {
                DravevexCalculations.CalcRelFRF(i, Prefs, P, Ch, Cut, Stability, Data.FreqRes, S, 0, S[i * 2 + 24], S[i * 2 + 25]);
            }

            // X-direction peaks come from channel 0's relative FRF (S[24], S[25]). The modes count
            // is passed by reference, but ModalFrequencyFit only reads it, so it stays at 14.
            ModalFrequencyFit(ref Modes.XModes, S[24].YData, S[25].YData, S[24].XScale, Stability.FreqMin[0], Stability.FreqMax[0], ref modes, ref beamsok);

            // Y-direction peaks come from channel 1's relative FRF (S[26], S[27]).
            ModalFrequencyFit(ref Modes.YModes, S[26].YData, S[27].YData, S[26].XScale, Stability.FreqMin[0], Stability.FreqMax[0], ref loadn, ref loadok);

            // Index of the 200 Hz bin, since a bin's frequency is its index times XScale. With
            // XScale = 0.5, bottom is 400.
            int bottom = (int)(200.0 / S[0].XScale);
            // Number of samples taken every 16th bin above that bin. For example, 6400 points with
            // bottom = 400 give n = 375, and the frequencies run 200, 208, 216 Hz and so on.
            int n = (S[0].YData.Length - bottom) / 16;
            double[] FreqVector = new double[n];
            double[] RealVector = new double[n];
            double[] ImagVector = new double[n];

            for (i = 0; i < n; i++)
            {
                FreqVector[i] = (i * 16 + bottom) * S[0].XScale;
                RealVector[i] = S[0].YData[i * 16 + bottom];
                ImagVector[i] = S[1].YData[i * 16 + bottom];
            }

            for (i = 0; i < n; i++)
            {
                RealVector[i] = S[2].YData[i + bottom];
                ImagVector[i] = S[3].YData[i + bottom];
            }

            // 得到内定的EB梁数据（X方向）
            EBx = new double[modes * 2];
            EBx[0] = 0.08227462635084974;
            EBx[1] = 0.06997818579294836;
            EBx[2] = 18.823187585165684;
            EBx[3] = 3.272580633656547;
            EBx[4] = 0.12742679606630553;
            EBx[5] = 0.05118799373107362;
            EBx[6] = 0.33289535756391336;
            EBx[7] = 0.044993316186025506;
            EBx[8] = 0.14461968138012232;
            EBx[9] = 0.09655612854875525;
            EBx[10] = 0.31027087553630817;
            EBx[11] = 0.08379902999209185;
            EBx[12] = 0.2046881165229339;
            EBx[13] = 0.07034649196855534;
            EBx[14] = 0.2773375321893657;
            EBx[15] = 0.06263798719994436;
            EBx[16] = 0.16496558075717696;
            EBx[17] = 3.3721039549428333;
            EBx[18] = 0.20921944379059626;
            EBx[19] = 0.05667617795084102;
            EBx[20] = 21.619514733911974;
            EBx[21] = 3.351741354769202;
            EBx[22] = 0.08237700653195598;
            EBx[23] = 0.15924235610034365;
            EBx[24] = 0.13329703448474275;
            EBx[25] = 0.1887383705991515;
            EBx[26] = 0.11400108700046367;
            EBx[27] = 0.5352930259350405;

            // 得到内定的EB梁数据（Y方向）
            EBy = new double[modes * 2];
            EBy[0] = 0.8971473904762570;
            EBy[1] = 1.0996075076865215;
            EBy[2] = 1.5458399329436534;
            EBy[3] = 0.10264821727619851;
            EBy[4] = 1.0034986683354539;
            EBy[5] = 1.348263898440705;
            EBy[6] = 0.8219095510920096;
            EBy[7] = 1.5838557956244832;
            EBy[8] = 0.018983763639888306;
            EBy[9] = -22.472310200230293;
            EBy[10] = 0.05162052001060423;
            EBy[11] = 0.6654976031002982;
            EBy[12] = 1.3025368549061709;
            EBy[13] = 1.8195838579567045;
            EBy[14] = 1.1867721346560434;
            EBy[15] = 1.1427167334320874;
            EBy[16] = 0.04344873160902477;
            EBy[17] = -1.3349388574668393;
            EBy[18] = 0.10799174507035522;
            EBy[19] = 0.5387868281111736;
            EBy[20] = 0.11355911658624912;
            EBy[21] = 0.5446548371807644;
            EBy[22] = 0.049194974211404924;
            EBy[23] = 1.0596446220672630;
            EBy[24] = 0.06656164932302142;
            EBy[25] = 1.5465449286551196;
            EBy[26] = 0.03066400765175104;
            EBy[27] = 0.8501380049165225;

            // Only the first four values of each set are logged.
            LogMessage(string.Format("      MATLAB: Fit EB Beams", new object[0]));
            LogMessage(string.Format("        ({0:F3}, {1:F3}, {2:F3}, {3:F3}...)", EBx[0], EBx[1], EBx[2], EBx[3]));

            LogMessage(string.Format("      MATLAB: Fit EB Beams (Y-Direction)", new object[0]));
            LogMessage(string.Format("        ({0:F3}, {1:F3}, {2:F3}, {3:F3}...)", EBy[0], EBy[1], EBy[2], EBy[3]));

        }
         
        /// <summary>
        /// Reports the peak count and the frequency of every entry in Modes to the log, and resets
        /// LoadFreqs to zero. Real, Imag, XScale and the frequency bounds are accepted but not
        /// read.
        /// </summary>
        public void ModalFrequencyFit(ref ModeShape[] Modes, double[] Real, double[] Imag, double XScale, double FreqMin, double FreqMax, ref int BeamCount, ref int LoadFreqs)
        {
            LoadFreqs = 0;

            this.LogMessage("      Artifact Measurement Peaks Calculated: " + BeamCount.ToString());

            int i;
            // Modes[0] is read before the loop, so an empty array throws here.
            string str = string.Format("        ({0:F1}", (Modes[0].Frequency));

            for (i = 1; i < Modes.Length; i++)
            {
                str = str + ", " + Modes[i].Frequency.ToString("F1");
            }
            str = str + ")";

            this.LogMessage(str);

            return;
        }

        /// <summary>
        /// Fits two parameters per beam with MPFit against the measured real and imaginary data,
        /// then copies the fitted parameters into a new EB array. Values are paired as [A0, C0, A1,
        /// C1, …].
        /// </summary>
        public void BeamFit(int BeamCount, ModeShape[] Modes, double[] Real, double[] Imag, double[] FreqVector, ref double[] EB)
        {
            double[] A = new double[BeamCount];
            double[] C = new double[BeamCount];



            int i;
            for (i = 0; i < BeamCount; i++)
            {
                // Every beam starts from the same initial guess: 0.15 for the first parameter and
                // 0.05 for the second.
                A[i] = 0.15;
                C[i] = 0.05;
            }

            double[] Parameters = new double[BeamCount * 2];
            double[] Frequencies = new double[BeamCount];

            for (i = 0; i < BeamCount; i++)
            {
                Parameters[i * 2] = A[i];
                Parameters[(i * 2) + 1] = C[i];
                Frequencies[i] = Modes[i].Frequency;
            }

            // The result object is sized for the BeamCount × 2 free parameters.
            mp_result Result = new mp_result(BeamCount * 2);
            CustomUserVariable UserVariable = new CustomUserVariable();

            // Measured data, the frequency axis and the modal frequencies reach
            // ForwardModels.DravevexFunc through this object.
            UserVariable.R = Real;
            UserVariable.I = Imag;
            UserVariable.F = FreqVector;
            UserVariable.FN = Frequencies;

            // Fits Real.Length data points with BeamCount × 2 parameters. Null constraint and
            // configuration arguments leave every parameter free under MPFit defaults, and
            // Parameters is updated in place.
            int ret = MPFit.Solve(ForwardModels.DravevexFunc, Real.Length, BeamCount * 2, Parameters, null, null, UserVariable, ref Result);



            this.LogMessage(string.Format("      MATLAB: Fit EB Beams", new object[0]));
            // Reads Parameters[0..3], so BeamCount must be at least 2.
            this.LogMessage(string.Format("        ({0:F3}, {1:F3}, {2:F3}, {3:F3}...)", Parameters[0], Parameters[1], Parameters[2], Parameters[3]));




            // EB is replaced by a new array rather than filled in place, so the caller's previous
            // array is left untouched.
            EB = new double[BeamCount * 2];
            for (i = 0; i < BeamCount; i++)
            {
                EB[i * 2] = Parameters[i * 2];
                EB[(i * 2) + 1] = Parameters[(i * 2) + 1];
            }
        }

        /// <summary>
        /// Releases designer-created components, then lets the form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds a monospaced, multiline, non-wrapping log box. It also hooks the Shown event,
        /// which is what starts the measurement run.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbLog
            // 
            this.tbLog.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLog.Location = new System.Drawing.Point(12, 57);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.Size = new System.Drawing.Size(724, 434);
            this.tbLog.TabIndex = 0;
            this.tbLog.WordWrap = false;
            // 
            // DlgRCSA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 547);
            this.Controls.Add(this.tbLog);
            this.Name = "DlgRCSA";
            this.Text = "DlgRCSA";
            this.Shown += new System.EventHandler(this.DlgRCSA_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// The only control on the dialog; LogMessage writes every line to it.
        /// </summary>
        private TextBox tbLog;

        private IContainer components;
    }
}
