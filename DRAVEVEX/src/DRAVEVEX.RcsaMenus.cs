/*
 * Menu, resize and startup handlers for the main form: they pass the form's shared Prefs,
 * Stability, Tool, Holder, Adapters, Cut and data objects to dialogs, and run checks on the
 * measured data. Handlers that can change receptance-coupling inputs set NeedToCalcRC, and
 * sometimes NeedToCalcLobes, before calling ShowNewMaxPlot, so the next redraw recalculates
 * instead of reusing old results. Import, batch and calculator actions stop early when
 * CheckCopyProtection returns nonzero. The MATLAB export reads artifact, holder, adapter and tool
 * .spa models plus connection stiffnesses into one text block. LogText builds up through
 * ClearMessage and LogMessage until the help menu shows it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO.Compression;
using System.Runtime.InteropServices;
using Microsoft.DirectX.Direct3D;

namespace IxmeLia
{
    public partial class DRAVEVEX : Form
    {
        private void menuRcsaCurveFit_Click(object sender, System.EventArgs e)
        {
            int i;
            // One handler serves both the X and Y menu items; the sender decides the direction and
            // the matching radio button. If neither item sent the event, Direction and the radio
            // buttons keep the dialog's own defaults.
            DlgRcsaCurveFit w = new DlgRcsaCurveFit();

            w.P = P;
            w.Prefs = Prefs;
            w.Stability = Stability;
            w.ArtifactDirect = ArtifactDirect;
            w.ArtifactCross = ArtifactCross;

            if (sender == menuRcsaCurveFitX)
            {
                w.Direction = 0;
                w.rbX.Checked = true;
            }
            if (sender == menuRcsaCurveFitY)
            {
                w.Direction = 1;
                w.rbY.Checked = true;
            }

            // The dialog's plot series are filled by channel pair: series i*2 and i*2+1 get
            // channel i's frequency response, so channels 0 to 5 fill series 0 to 11.
            for (i = 0; i < 6; i++)
            {
                DravevexCalculations.CalcFreqResponse(i, Ch[i], Data, w.ixmeLiaPlot1.S[i * 2 + 0], w.ixmeLiaPlot1.S[i * 2 + 1]);
            }
            // Coherence for channel i goes into series 12+i*2 and 13+i*2. Channel 2's coherence,
            // for example, lands in series 16 and 17, and series 16's YData is then passed to
            // CalcFreqRange with Data.FreqRes, which ties the frequency range to that coherence
            // curve.
            for (i = 0; i < 6; i++)
            {
                DravevexCalculations.CalcCoherence(i, Ch[i], Data, w.ixmeLiaPlot1.S[i * 2 + 12], w.ixmeLiaPlot1.S[i * 2 + 13]);
                DravevexCalculations.CalcFreqRange(i, Prefs, Stability, w.ixmeLiaPlot1.S[i * 2 + 12].YData, Data.FreqRes, true);
            }

            // The dialog is modal, so the recalculation flag below is set only after the user
            // closes it, and the main plot is redrawn with whatever the fit left in the shared
            // objects.
            w.ShowDialog();
            w.Dispose();

            NeedToCalcRC = true;
            ShowNewMaxPlot(CurrentPlot);
        }


        private void menuRcsaCalculate_Click(object sender, System.EventArgs e)
        {
            // used to start any calculations with no dialog, so
            // that recalcs can be forced.  Not really necessary
            // since changes to the ChannelAssingments.RC_Tool,
            // Artifact, and Holder flags automatically force
            // a recalculation

            NeedToCalcRC = true;
            ShowNewMaxPlot(CurrentPlot);
        }

        private void menuRcsaStiffness_Click(object sender, System.EventArgs e)
        {
            // Unlike the other dialogs this one is opened modeless with Show and gets a reference
            // to this form, so it stays open while the main window is used and is not disposed
            // here.
            DlgRcsaConnectionStiffness r = new DlgRcsaConnectionStiffness();
            r.DravevexParent = this;
            r.SP = Stability;
            r.Holder = Holder;
            r.Tool = Tool;
            r.Adapters = Adapters;
            r.Show();
        }
        private void menuVerifyDashboard_Click(object sender, EventArgs e)
        {
            string s;
            // The tool diameter is checked against a fixed lower limit of 0.006; any value below
            // that adds an ERROR line.
            if (Tool.CutDiameter < .006)
            {
                s = "ERROR: Tool Diameter is too small.\r\n";
            }
            else
            {
                s = "Tool Diameter is in range.\r\n";
            }
            s += "\r\n";

            // An empty machine interface is reported before any comparison. Otherwise the holder's
            // CCMS string must compare equal to the machine interface, using string.CompareTo's
            // culture-sensitive comparison.
            if (Machine.Interface.Length == 0)
            {
                s += "ERROR: The Machine Interface has not been specified.\r\n\r\n";
            }
            else if (Holder.CCMS.CompareTo(Machine.Interface) != 0)
            {
                s += "ERROR: The Machine Interface does not match the holder interface.\r\n";
            }
            else
            {
                s += "Machine Interface matches Holder Interface.\r\n";
            }
            // The window title is picked by searching the built text for the ERROR: marker, so any
            // new check must use that same prefix for a failure to count.
            if (s.Contains("ERROR:"))
            {
                MessageBox.Show(s, "Dashboard Verification Failed");
            }
            else
            {
                MessageBox.Show(s, "Dashboard Verification Successful");
            }
        }
        private void userPlotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DlgUserPlot w = new DlgUserPlot();
            w.Pp = Prefs;
            w.Data = MaxPlot1;
            w.ShowDialog();
        }
        private void menuImportHolder_Click(object sender, EventArgs e)
        {
            string s = "";

            // Despite its name, errno only holds the database type shown in the open dialog's
            // title. It stays "Error" if the sender is none of the four import items.
            string errno = "Error";

            if (CheckCopyProtection() != 0)
            {
                return;
            }

            // Import is refused when the loaded data file has a LicenseTier above zero; only tier
            // zero or below goes on to the file dialogs.
            if (Data.LicenseTier > 0)
            {
                MessageBox.Show("This data file is not configured to allow import functions.", "Import Error");
                return;
            }


            if (sender == menuImportMachine) errno = "Machine";
            if (sender == menuImportHolder) errno = "Holder";
            if (sender == menuImportTool) errno = "Tool";
            if (sender == menuImportMaterial) errno = "Material";

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Import Tab Delimited " + errno + " Database";
            dlg.Filter = "Text Files (*.txt)|*.txt|All files (*.*)|*.*";
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            s = dlg.FileName;
            dlg.Dispose();

            // Each database type follows the same path: import the chosen tab-delimited file, and
            // only if ImportTabDelimited returns 0 ask for an XML file name, set FileName and
            // Save. If the import returns nonzero or the save dialog is cancelled, nothing is
            // written.
            if (sender == menuImportMachine)
            {
                MachineDatabase L = new MachineDatabase();
                if (L.ImportTabDelimited(s, "", (Control)null) == 0)
                {
                    SaveFileDialog dlg3 = new SaveFileDialog();
                    dlg3.Title = "Save Machine Database";
                    dlg3.Filter = "XML Files (*.xml)|*.xml|All files (*.*)|*.*";
                    dlg3.RestoreDirectory = true;
                    if (dlg3.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    s = dlg3.FileName;
                    dlg3.Dispose();

                    L.FileName = s;
                    L.Save(false);
                }
            }

            if (sender == menuImportHolder)
            {
                // Holder and tool imports take an extra TextBox argument that machine and material
                // imports do not; here it is passed as null.
                HolderDatabase L = new HolderDatabase();
                if (L.ImportTabDelimited(s, "", (Control)null, (TextBox)null) == 0)
                {
                    SaveFileDialog dlg2 = new SaveFileDialog();
                    dlg2.Title = "Save Holder Database";
                    dlg2.Filter = "XML Files (*.xml)|*.xml|All files (*.*)|*.*";
                    dlg2.RestoreDirectory = true;
                    if (dlg2.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    s = dlg2.FileName;
                    dlg2.Dispose();

                    L.FileName = s;
                    L.Save(false);
                }
            }
            if (sender == menuImportTool)
            {
                ToolDatabase L = new ToolDatabase();
                if (L.ImportTabDelimited(s, "", (Control)null, (TextBox)null) == 0)
                {

                    SaveFileDialog dlg2 = new SaveFileDialog();
                    dlg2.Title = "Save Tool Database";
                    dlg2.Filter = "XML Files (*.xml)|*.xml|All files (*.*)|*.*";
                    dlg2.RestoreDirectory = true;
                    if (dlg2.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    s = dlg2.FileName;
                    dlg2.Dispose();

                    L.FileName = s;
                    L.Save(false);
                }
            }
            if (sender == menuImportMaterial)
            {
                MaterialDatabase L = new MaterialDatabase();
                if (L.ImportTabDelimited(s, "", (Control)null) == 0)
                {

                    SaveFileDialog dlg2 = new SaveFileDialog();
                    dlg2.Title = "Save Material Database";
                    dlg2.Filter = "XML Files (*.xml)|*.xml|All files (*.*)|*.*";
                    dlg2.RestoreDirectory = true;
                    if (dlg2.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    s = dlg2.FileName;
                    dlg2.Dispose();

                    L.FileName = s;
                    L.Save(false);
                }
            }
        }
        private void menuBatchFile_Click(object sender, EventArgs e)
        {
            if (CheckCopyProtection() != 0)
            {
                return;
            }

            BatchFileModify();
        }

        private void menuRcsaDebug_Click(object sender, EventArgs e)
        {
            // A fresh CalculationLog is created before the forced recalculation so the calculation
            // code has somewhere to write its trace. It is set back to null after display.
            CalculationLog = new StringBuilder();

            // Both flags are raised so the lobe and receptance calculations both run again, not
            // just the redraw.
            NeedToCalcLobes = true;
            NeedToCalcRC = true;
            ShowNewMaxPlot(28); // DOC tab, cause it always calls the recalc function (this tab isn't extended to StabilityLobe)
            // The DOC stability tab is selected after the redraw so the view matches the plot
            // number that was passed.
            MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabStabilityDOC;

            MessageBox.Show(CalculationLog.ToString(), "RCSA Calculations");
            CalculationLog = null;
        }

        private void DRAVEVEX_Resize(object sender, EventArgs e)
        {
            ResizeDashboard();
            // Control.OnResize is protected, so it is called through reflection to make the tab
            // control lay itself out again after the form and dashboard change size.
            typeof(Control).GetMethod("OnResize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(MaxPlot1.tabControl1, new object[] { EventArgs.Empty });

        }

        public void ResizeDashboard()
        {
            // The dashboard is sized only while visible: its height is half the plot control's
            // height, and its width reaches to the splitter's X position, so it never covers the
            // area right of the splitter.
            if (ucDashboard.Visible)
            {
                ucDashboard.Height = (int)(MaxPlot1.Height * 0.5);
                ucDashboard.Width = MaxPlot1.splitter1.Location.X;
            }
        }

        private void menuSSV_Click(object sender, EventArgs e)
        {
            DlgSSV w = new DlgSSV();
            w.Tool = Tool;
            w.Cut = Cut;
            w.Modes = Modes;
            w.Machine = Machine;
            w.ShowDialog();
        }

        private void menuCalculator_Click(object sender, EventArgs e)
        {
            if (CheckCopyProtection() != 0)
            {
                return;
            }

            DlgCutCalc w = new DlgCutCalc();
            w.MetricUnits = Prefs.MetricUnits;
            w.CP = Cut;
            w.TP = Tool;
            w.Mat = Material;
            w.ShowDialog();
            // IxroTraSave runs after the calculator closes, whatever way the dialog was closed.
            IxroTraSave();
        }

        /// <summary>
        /// Writes one model as five MATLAB row vectors named with Prefix, such as Artifact_d_out or
        /// Holder_lengths. The model is first converted from the legacy SpaData form to SpaModel,
        /// and ModelToMatlab2 then yields parallel arrays with one entry per segment.
        /// </summary>
        private void PrintModelToMatlab(StringBuilder t, SpaCalculations.SpaData SD, string Prefix)
        {
            int i;
            double[] Length, D_out, Aux1, D_in, Aux2;
            string[] MatOut;
            string[] MatIn;
            SpaModel M = new SpaModel();

            SpaCalculations.ConvertOldToNewModel(SD, M);

            M.ModelToMatlab2(out Length, out D_out, out Aux1, out D_in, out Aux2, out MatOut, out MatIn);

            // Spaces are removed from material names so that each one stays a single element
            // inside the space-separated MATLAB list.
            for (i = 0; i < Length.Length; i++)
            {
                MatOut[i] = MatOut[i].Replace(" ", "");
                MatIn[i] = MatIn[i].Replace(" ", "");
            }

            // Lengths and diameters are written scaled by 1000 with three decimals and wrapped in
            // 1e-3*[...]. A value of 0.0125, for example, is written as 12.500, and MATLAB's 1e-3
            // factor restores 0.0125.
            t.Append(Prefix + "_d_out = 1e-3*[");
            for (i = 0; i < Length.Length; i++)
            {
                t.Append((D_out[i] * 1000.0).ToString("F3") + " ");
            }
            t.Append("]\r\n");

            t.Append(Prefix + "_d_in = 1e-3*[");
            for (i = 0; i < Length.Length; i++)
            {
                t.Append((D_in[i] * 1000.0).ToString("F3") + " ");
            }
            t.Append("]\r\n");

            t.Append(Prefix + "_lengths = 1e-3*[");
            for (i = 0; i < Length.Length; i++)
            {
                t.Append((Length[i] * 1000.0).ToString("F3") + " ");
            }
            t.Append("]\r\n");

            t.Append(Prefix + "_materialout = [");
            for (i = 0; i < Length.Length; i++)
            {
                t.Append(MatOut[i] + " ");
            }
            t.Append("]\r\n");

            t.Append(Prefix + "_materialin = [");
            for (i = 0; i < Length.Length; i++)
            {
                t.Append(MatIn[i] + " ");
            }
            t.Append("]\r\n");
        }
        private void menuRcsaMatlab_Click(object sender, EventArgs e)
        {
            int i;
            StringBuilder Out = new StringBuilder();

            // This header block is fixed text: the frequency limits, the material index constants
            // and the MaterialProps table do not depend on the loaded data.
            Out.Append("% RCSA INPUT DATA\r\n");
            Out.Append("FreqMin = 100;\r\n");
            Out.Append("FreqMax = 10000;\r\n");
            Out.Append("Steel=1;\r\n");
            Out.Append("Carbide=2;\r\n");
            Out.Append("Carbide2=3;\r\n");
            Out.Append("MaterialProps = [    0        0       0;    %Steel\r\n");
            Out.Append("                  7800     2e11    0.29;    %Steel\r\n"); // Steel for RC
            Out.Append("                 13063   5.5E11    0.22;    %Carbide\r\n");
            Out.Append("                 14058   5.5E11    0.22;];  %Carbide2\r\n");
            Out.Append("\r\n");

            Out.Append("Artifact_fn =             [");
            // The artifact's modal frequencies, stiffnesses and damping come from ArtifactDirect's
            // X modes only, one column per mode, in three parallel vectors.
            for (i = 0; i < ArtifactDirect.XModes.Length; i++)
            {
                Out.Append(ArtifactDirect.XModes[i].Frequency.ToString("F2") + " ");
            }
            Out.Append("];\r\n");
            Out.Append("Artifact_ModalStiffness = [");
            for (i = 0; i < ArtifactDirect.XModes.Length; i++)
            {
                Out.Append(ArtifactDirect.XModes[i].Stiffness.ToString("E8") + " ");
            }
            Out.Append("];\r\n");
            Out.Append("Artifact_ModalDamping   = [");
            for (i = 0; i < ArtifactDirect.XModes.Length; i++)
            {
                Out.Append(ArtifactDirect.XModes[i].Damping.ToString("F8") + " ");
            }
            Out.Append("];\r\n");
            Out.Append("\r\n");

            // convert and output artifact
            SpaCalculations.SpaData SD = new SpaCalculations.SpaData();

            string PathAndFile = Stability.ReceptanceArtifact;

            // A receptance artifact name with no dot is treated as a bare model name and expanded
            // to a .spa file in the shared ArtifactModels folder under Common Documents. A name
            // that contains a dot is used as given.
            if (!PathAndFile.Contains("."))
            {
                PathAndFile = ShellFunctions.GetSpecialFolderPath(ShellFunctions.SpecialFolder.CommonDocuments) +
                    "\\IxmeLia\\Shared\\ArtifactModels\\" + PathAndFile + ".spa";
            }
            if (SD.LegacyFileRead(PathAndFile) != 0) 
            {
                Out.Append("Error Reading Artifact Spa Model!\r\n");
            }
            else
            {
                PrintModelToMatlab(Out, SD, "Artifact");
            }
            Out.Append("\r\n");

            string S;
            SpaCalculations.SpaData[] SD2 = new SpaCalculations.SpaData[5];

            // convert and output holder and adapter(s)
            for (i = 0; i < 5; i++)
            {
                if (i == 0) S = "Holder";
                else if (i == 1) S = "Adapter";
                else S = "Adapter" + i;

                SD2[i] = new SpaCalculations.SpaData();
                if (SD2[i].LegacyFileRead(Stability.ReceptanceHolder[i]) != 0)
                {
                    if (i == 0)
                    {
                        Out.Append("Error Reading " + S + " Spa Model!\r\n");
                        Out.Append("\r\n");
                    }
                }
                else
                {
                    PrintModelToMatlab(Out, SD2[i], S);
                    Out.Append("\r\n");
                }
            }

            SpaCalculations.SpaData SDT = new SpaCalculations.SpaData();
            if (SDT.LegacyFileRead(Stability.ReceptanceTool) != 0)
            {
                Out.Append("Error Reading Tool Spa Model!\r\n");
            }
            else
            {
                PrintModelToMatlab(Out, SDT, "Tool");
            }
            Out.Append("\r\n");

            double Ktf, Ctf;
            ConnectionDatabase CDB = new ConnectionDatabase();
            CDB.Load();
            // Two connections are written: i = 0 uses the holder's connection data and is labelled
            // Adapter_ConnectionStiffness, and i = 1 uses Adapters[0] and is labelled
            // Tool_ConnectionStiffness.
            for (i = 0; i < 2; i++)
            {
                // A nonzero user value in either ReceptanceKTF or ReceptanceCTF overrides the
                // database estimate for that connection, and both user values are then used.
                if (Stability.ReceptanceKTF[i] != 0 || Stability.ReceptanceCTF[i] != 0)
                {
                    Ktf = Stability.ReceptanceKTF[i];
                    Ctf = Stability.ReceptanceCTF[i];
                }
                else
                {
                    double SO = 0;
                    // for getting adapter estimates we need the tool extension
                    SO = Tool.Stickout;
                    for (int j = i + 1; j < 5; j++)
                    {
                        if (Adapters[j - 1].HolderNumber.Length > 0)
                        {
                            SO += Adapters[j - 1].GageLength;
                        }
                    }

                    if (i == 0)
                    {
                        CDB.FindBestMatch(Holder.ToolStyle, Holder.ColletType,
                                        Holder.Manufacturer, Holder.CCWS,
                                        Holder.ConnectionDiameter, SO, out Ktf, out Ctf);
                    }
                    else
                    {
                        CDB.FindBestMatch(Adapters[i - 1].ToolStyle, Adapters[i - 1].ColletType,
                                            Adapters[i - 1].Manufacturer, Adapters[i - 1].CCWS,
                                            Adapters[i - 1].ConnectionDiameter, SO, out Ktf, out Ctf);
                    }
                }

                if (i == 0)
                {
                    // Stiffness is written in E8 scientific notation, while damping uses the
                    // default ToString format.
                    Out.Append("Adapter_ConnectionStiffness = [" + Ktf.ToString("E8") + " " + Ctf.ToString() + "];\r\n");
                }
                if(i == 1)
                {
                    Out.Append("Tool_ConnectionStiffness = [" + Ktf.ToString("E8") + " " + Ctf.ToString() + "];\r\n");
                }
            }

            DlgTextBox w = new DlgTextBox();
            w.textBox1.Text = Out.ToString();
            w.ShowDialog();
        }

        private void menuExportBitmap_Click(object sender, EventArgs e)
        {
            DlgExportHiRes w = new DlgExportHiRes();
            w.ShowDialog();

            // The size, font and border values are read from the dialog whether or not the user
            // confirmed it.
            int W = w.W;
            int H = w.H;
            int F = w.F;
            int B = w.B;

            Bitmap bm = new Bitmap(W, H, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            Rectangle rect = new Rectangle(0, 0, bm.Width, bm.Height);
            Graphics g = Graphics.FromImage(bm);

            // The bitmap is filled light blue first, so any area PrintAllGraphs leaves unpainted
            // keeps that background.
            g.FillRectangle(Brushes.LightBlue, rect);

            MaxPlot1.PrintAllGraphs(rect, g, F, B);

            SaveFileDialog w2 = new SaveFileDialog();
            w2.Title = "Export Graph as Bitmap";
            w2.Filter = "Bitmap files (*.bmp)|*.bmp|All files (*.*)|*.*";

            // The image is rendered before the save dialog opens, so cancelling discards the
            // finished render.
            if (w2.ShowDialog() == DialogResult.OK)
            {
                bm.Save(w2.FileName);
            }
        }


        public void ClearMessage()
        {
            LogText = "";
        }
        /// <summary>
        /// Each message is preceded by a line break, so after ClearMessage the log begins with an
        /// empty line; ClearMessage then LogMessage("a") gives "\r\na".
        /// </summary>
        public void LogMessage(string s)
        {
            LogText = LogText + "\r\n" + s;
        }

        private void menuHelpLog_Click(object sender, EventArgs e)
        {
            MessageBox.Show(LogText);
        }

        private void DRAVEVEX_Shown(object sender, EventArgs e)
        {
            // On first display with a connected DAQ, calibration starts automatically by calling
            // the calibrate handler as if the main plot's bnMain2 button had sent it, with null
            // event arguments.
            if (NewDAQ.IsConnected)
            {
                menuCalibrate_Click(MaxPlot1.bnMain2, null); 
            }
        }

        private void plotToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void menuUpdateLicense_Click(object sender, EventArgs e)
        {
        }

        // This function checks the data for the accelerometers to see if they all had the response 
        // flipped (so all magnitudes are mostly positive).  Shows a message if it catches it. 
        // Set Num  to -1 to test both, 0 for channel 0, 1 for ch 1.
        public void CheckFlippedAccel(int Num)
        {
            int i, j, Start1, Start2, End1, End;
            bool MsgAlrdyDisp = false;

            // A non-negative Num checks that single channel. -1 checks channels 0 and 1. The inner
            // range test means any value above 1 checks nothing.
            if (Num >= 0)
            {
                Start1 = Num;
                Start2 = Num;
            }
            else
            {
                Start1 = 0;
                Start2 = 1;
            }

            for (i = Start1; i <= Start2; i++)
            {
                double[] Ydat;
                double Count = 0;
                double NegCount = 0;
                if ((i >= 0) && (i <= 1))
                {
                    // Channel i's data is read from series i*2+1 of the main plot, and only inside
                    // that channel's stability frequency window.
                    Ydat = MaxPlot1.S[i * 2 + 1].YData;
                    End = Ydat.Length;

                    // Frequencies are turned into bin indexes by dividing by FreqRes. With FreqMin
                    // 100, FreqMax 1000 and FreqRes 2.5, bins 40 up to but not including 400 are
                    // summed. The start is clamped at 0 and the end at the last bin.
                    Start1 = (int)Math.Max(Math.Ceiling(Stability.FreqMin[i] / Data.FreqRes), 0);
                    End1 = (int)Math.Min(Math.Floor(Stability.FreqMax[i] / Data.FreqRes), End - 1);

                    // If the window is inverted, the start is pulled down to the end so the
                    // summing loop runs zero times and Count stays 0.
                    if (Start1 > End1)
                    {
                        Start1 = End1;
                    }

                    for (j = Start1; j < End1; j++)
                    {
                        if (Ydat[j] < 0)
                        {
                            NegCount = NegCount + Math.Abs(Ydat[j]);
                        }
                        Count = Count + Math.Abs(Ydat[j]);
                    }
                    // The warning fires when negative values make up less than 67% of the total
                    // absolute magnitude. With a total of 10 and a negative part of 5, 5 < 6.7 and
                    // the warning shows. An all-zero or empty window gives Count 0 and never
                    // warns, and the message is shown at most once per call.
                    if ((Count > 0) && (NegCount < 0.67 * Count) && !MsgAlrdyDisp)
                    {
                        MessageBox.Show("The measurement appears to be incorrect. The accelerometer may be mounted backwards. Reverse the direction of the accelerometer, or change the response direction in the Measurement Setup.", "DRAVEVEX Measurement be Incorrect");
                        MsgAlrdyDisp = true;
                    }
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, and only if the designer created
            // it. The base Form dispose then always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
