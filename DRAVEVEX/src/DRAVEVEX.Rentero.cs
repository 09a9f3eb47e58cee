/*
 * Exports machining-stability results to an XML file and drives the screens around them. The
 * export writes depth and width profiles in millimetres or inches, with power, best cases and
 * worst cases, and then either one up-milling and down-milling profile pair or one series per
 * sweep step. RenteroMRR runs the min/max envelope calculation and then loads the chosen best case
 * into Cut, which both the MRR buttons and the export rely on. The plot series are shared
 * throughout: S[110 + 2i] holds up-milling and S[111 + 2i] holds down-milling data for sweep step
 * i. The remaining handlers check relative-FRF availability before stability work, open the
 * database manager, and open the RCSA and local FRF dialogs.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;    // for File System access
using System.Text;
using System.Xml;

namespace IxmeLia {
    public partial class DRAVEVEX : System.Windows.Forms.Form {

        /// <summary>
        /// Every length is stored in metres and written either as millimetres with three decimals
        /// (value * 1000) or as inches with four decimals (value * 1000 / 25.4). For example, 0.002
        /// m is written as "2.000" mm or "0.0787" in.
        /// </summary>
        private void bnRenteroExport_Click(object sender, System.EventArgs e) {
            // Choose an existing file or create a new one, open it as an XML data file
            int i, j;
            XmlTextWriter xmlw;
            StringBuilder sb;
            double temp, sweep;
            // Holds 101 slots, one for each 1% radial-immersion step from 0 to 100. Each depth
            // profile is copied in here first, so AddUncertainty changes only this scratch copy
            // and leaves the stored array untouched.
            double[] tempD = new double[101];

            SaveFileDialog fd = new SaveFileDialog();
            fd.Title = "DRAVEVEX Speed Cast - Export Rentero Data as XML";
            fd.Filter = "XML Files (*.xml)|*.xml|All files (*.*)|*.*";          fd.InitialDirectory = Prefs.DataDirectory;
            fd.FilterIndex = 0;
            fd.RestoreDirectory = true;
            fd.OverwritePrompt = true;

            // Get the name of the file to save
            if (fd.ShowDialog() != DialogResult.OK) return;

            // The UTF8Encoding(false) writer emits no byte order mark. If the file cannot be
            // opened, the handler reports the error and returns before it shows the progress
            // window or changes the thread culture.
            try { xmlw = new XmlTextWriter(fd.FileName, new System.Text.UTF8Encoding(false)); } // no Byte Order Mark in the first three bytes of saved file
            catch {
                MessageBox.Show("Unable to save to: " + fd.FileName, "File Save Error!", MessageBoxButtons.OK);
                return;
            }
            
            // The window is shown modelessly and repainted at once. The export runs on the UI
            // thread without pumping messages, so the window would not paint otherwise.
            DlgSaveProgress SaveProgress = new DlgSaveProgress();
            SaveProgress.Show();
            SaveProgress.Refresh();

            // issues with internationalization and number parsing
            System.Globalization.CultureInfo culture;
            // Two clones of the current culture are taken. One gets "." as its decimal separator
            // and is installed, so every ToString and String.Format below writes 1.234 rather than
            // 1,234 under a comma locale. The other clone is put back once the file is closed.
            culture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            System.Globalization.CultureInfo oldCulture;
            oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;

            // When a sweep is active, the envelopes are recomputed through the combined MRR
            // button. That path picks the higher-MRR side but keeps both sides' best and worst
            // data, so both blocks can still be written. It also overwrites Cut.SpindleSpeed,
            // DepthOfCut, WidthOfCut, CutDirection and CutType.
            if (Cut.RenteroSweepSS != 0 || Cut.RenteroSweepDir != 0 || Cut.RenteroSweepChip != 0) RenteroMRR(RenteroTab.bnRenteroMRR);

            // Namespaces is off and each element is written with empty prefix and namespace
            // arguments, so the tags come out as plain names.
            xmlw.Formatting = Formatting.Indented;
            xmlw.Namespaces = false;
            xmlw.WriteStartDocument();
            xmlw.WriteStartElement("","DravevexRenteroData","");
            // LimitDepth is in metres, so 0.005 becomes "5.000" in the _mm tag or "0.1969" in the
            // _in tag.
            if (Prefs.MetricUnits == 1) xmlw.WriteElementString("LimitAxialDepthOfCut_mm", String.Format("{0:F3}", Cut.LimitDepth * 1000.0));
            else xmlw.WriteElementString("LimitAxialDepthOfCut_in", String.Format("{0:F4}", Cut.LimitDepth * 1000.0 / 25.4));

            // power
            xmlw.WriteStartElement("", "MachinePower", "");
            xmlw.WriteElementString("SpindleSpeed", Cut.SpindleSpeed.ToString());
            // Power is torque times angular speed (rpm / 60 * 2π), scaled by 0.001 for the _kW
            // tag. The inch branch multiplies that value by 1.34048 for the _hp tag.
            if (Prefs.MetricUnits == 1) xmlw.WriteElementString("Power_kW", String.Format("{0:F3}", Machine.CalculateTorque((double)Cut.SpindleSpeed) * Cut.SpindleSpeed / 60 * 2 * Math.PI * .001));
            else xmlw.WriteElementString("Power_hp", String.Format("{0:F3}", Machine.CalculateTorque((double)Cut.SpindleSpeed) * Cut.SpindleSpeed / 60 * 2 * Math.PI * .001 * 1.34048));
            xmlw.WriteEndElement();
            
            // Written in the same units and with two decimals whatever the unit preference.
            xmlw.WriteElementString("AxialDepthUncertainty_pct", Stability.UncertainDepth.ToString("F2"));

            // 4 best cases
            if (Cut.RenteroUpWorstDepth != null) {
                // Each best-case block is written only when that side's worst-depth array is
                // non-null. Pressing a single-direction MRR button nulls the other side's arrays,
                // so that side is left out here.
                xmlw.WriteStartElement("", "BestCaseUpmilling", "");
                xmlw.WriteElementString("SpindleSpeed_rpm", Cut.RenteroUpBestSS.ToString());
                xmlw.WriteElementString("CutDirection_deg", Cut.RenteroUpBestDirection.ToString("F2"));
                if (Prefs.MetricUnits == 1) xmlw.WriteElementString("DepthOfCut_mm", String.Format("{0:F3}", Cut.RenteroUpBestDepth * 1000.0));
                else xmlw.WriteElementString("DepthOfCut_in", String.Format("{0:F4}", Cut.RenteroUpBestDepth * 1000.0 / 25.4));
                if (Prefs.MetricUnits == 1) xmlw.WriteElementString("WidthOfCut_mm", String.Format("{0:F3}", Cut.RenteroUpBestWidth * 1000.0));
                else xmlw.WriteElementString("WidthOfCut_in", String.Format("{0:F4}", Cut.RenteroUpBestWidth * 1000.0 / 25.4));
                xmlw.WriteEndElement();
            }
            if (Cut.RenteroDownWorstDepth != null) {
                xmlw.WriteStartElement("", "BestCaseDownmilling", "");
                xmlw.WriteElementString("SpindleSpeed_rpm", Cut.RenteroDownBestSS.ToString());
                xmlw.WriteElementString("CutDirection_deg", Cut.RenteroDownBestDirection.ToString("F2"));
                if (Prefs.MetricUnits == 1) xmlw.WriteElementString("DepthOfCut_mm", String.Format("{0:F3}", Cut.RenteroDownBestDepth * 1000.0));
                else xmlw.WriteElementString("DepthOfCut_in", String.Format("{0:F4}", Cut.RenteroDownBestDepth * 1000.0 / 25.4));
                if (Prefs.MetricUnits == 1) xmlw.WriteElementString("WidthOfCut_mm", String.Format("{0:F3}", Cut.RenteroDownBestWidth * 1000.0));
                else xmlw.WriteElementString("WidthOfCut_in", String.Format("{0:F4}", Cut.RenteroDownBestWidth * 1000.0 / 25.4));
                xmlw.WriteEndElement();
            }
            
            // 4 lines of worst case
            if (Cut.RenteroUpWorstDepth != null) {
                xmlw.WriteStartElement("", "WorstCaseUpmilling", "");
                // The worst-case block records the current spindle speed, which RenteroMRR may
                // just have set to the best case, not the worst-case speed itself.
                xmlw.WriteElementString("SpindleSpeed", Cut.SpindleSpeed.ToString());
                // The width axis has 101 values from 0 to the full cutter diameter in 1% steps.
                // With a 0.0127 m cutter, step 50 gives "6.350" mm. The values are
                // space-separated, and no space follows the last one.
                sb = new StringBuilder();
                for (i = 0; i <= 100; i++) {
                    if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", i / 100.0 * Tool.CutDiameter * 1000.0));
                    else sb.Append(String.Format("{0:F4}", i / 100.0 * Tool.CutDiameter * 1000.0 / 25.4));
                    if (i != 100) sb.Append(" ");
                }
                if (Prefs.MetricUnits == 1) xmlw.WriteElementString("WidthsOfCut_mm", sb.ToString());
                else xmlw.WriteElementString("WidthsOfCut_in", sb.ToString());
                sb = new StringBuilder();
                // Copies the worst-case depths element by element, so the uncertainty adjustment
                // acts on tempD and not on Cut.RenteroUpWorstDepth. Its last argument is the
                // smaller of the tool's cut length and the limit depth.
                for (i = 0; i <= 100; i++) tempD[i] = Cut.RenteroUpWorstDepth[i];
                DravevexCalculations.AddUncertainty(tempD, this.Stability.UncertainWidth, this.Stability.UncertainDepth,
                    Math.Min(Tool.CutLength, Cut.LimitDepth));
                for (i = 0; i <= 100; i++) {
                    if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", tempD[i] * 1000.0));
                    else sb.Append(String.Format("{0:F4}", tempD[i] * 1000.0 / 25.4));
                    if (i != 100) sb.Append(" ");
                }
                if (Prefs.MetricUnits == 1) xmlw.WriteElementString("DepthsOfCut_mm", sb.ToString());
                else xmlw.WriteElementString("DepthsOfCut_in", sb.ToString());
                xmlw.WriteEndElement();
            }

            if (Cut.RenteroDownWorstDepth != null) {
                // Mirrors the up-milling worst-case block, using the down-milling worst depths.
                xmlw.WriteStartElement("", "WorstCaseDownmilling", "");
                xmlw.WriteElementString("SpindleSpeed", Cut.SpindleSpeed.ToString());
                sb = new StringBuilder();
                for (i = 0; i <= 100; i++) {
                    if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", i / 100.0 * Tool.CutDiameter * 1000.0));
                    else sb.Append(String.Format("{0:F4}", i / 100.0 * Tool.CutDiameter * 1000.0 / 25.4));
                    if (i != 100) sb.Append(" ");
                }
                if (Prefs.MetricUnits == 1) xmlw.WriteElementString("WidthsOfCut_mm", sb.ToString());
                else xmlw.WriteElementString("WidthsOfCut_in", sb.ToString());
                sb = new StringBuilder();
                for (i = 0; i <= 100; i++) tempD[i] = Cut.RenteroDownWorstDepth[i];
                DravevexCalculations.AddUncertainty(tempD, this.Stability.UncertainWidth, this.Stability.UncertainDepth,
                    Math.Min(Tool.CutLength, Cut.LimitDepth));
                for (i = 0; i <= 100; i++) {
                    if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", tempD[i] * 1000.0));
                    else sb.Append(String.Format("{0:F4}", tempD[i] * 1000.0 / 25.4));
                    if (i != 100) sb.Append(" ");
                }
                if (Prefs.MetricUnits == 1) xmlw.WriteElementString("DepthsOfCut_mm", sb.ToString());
                else xmlw.WriteElementString("DepthsOfCut_in", sb.ToString());
                xmlw.WriteEndElement();
            }

            // File to Save should contain just individual S[] profiles
            if (Cut.RenteroSweepSS == 0 && Cut.RenteroSweepDir == 0 && Cut.RenteroSweepChip == 0) {

                // First Up milling
                xmlw.WriteStartElement("", "DataSeriesUpMilling", "");
                // With no sweep flag set, exactly one up-milling and one down-milling series are
                // written. They take their depths from plot series 110 and 111 and are tagged with
                // the current speed and direction.
                xmlw.WriteElementString("SpindleSpeed", Cut.SpindleSpeed.ToString());
                xmlw.WriteElementString("CutDirection_deg", Cut.CutDirection.ToString("F2"));
                sb = new StringBuilder();
                for (j = 0; j <= 100; j++) {
                    if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", j / 100.0 * Tool.CutDiameter * 1000.0));
                    else sb.Append(String.Format("{0:F4}", j / 100.0 * Tool.CutDiameter * 1000.0 / 25.4));
                    if (j != 100) sb.Append(" ");
                }
                if (Prefs.MetricUnits == 1) xmlw.WriteElementString("WidthsOfCut_mm", sb.ToString());
                else xmlw.WriteElementString("WidthsOfCut_in", sb.ToString());
                sb = new StringBuilder();
                // Series 110 is the up-milling profile. It passes through the same uncertainty
                // adjustment as the worst cases before it is formatted.
                for (j = 0; j <= 100; j++) tempD[j] = MaxPlot1.S[110].YData[j];
                DravevexCalculations.AddUncertainty(tempD, this.Stability.UncertainWidth, this.Stability.UncertainDepth,
                    Math.Min (Tool.CutLength, Cut.LimitDepth));
                for (j = 0; j <= 100; j++) {
                    if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", tempD[j] * 1000.0));
                    else sb.Append(String.Format("{0:F4}", tempD[j] * 1000.0 / 25.4));
                    if (j != 100) sb.Append(" ");
                }
                if (Prefs.MetricUnits == 1) xmlw.WriteElementString("DepthsOfCut_mm", sb.ToString());
                else xmlw.WriteElementString("DepthsOfCut_in", sb.ToString());
                xmlw.WriteEndElement();

                xmlw.WriteStartElement("", "DataSeriesDownMilling", "");
                xmlw.WriteElementString("SpindleSpeed", Cut.SpindleSpeed.ToString());
                xmlw.WriteElementString("CutDirection_deg", Cut.CutDirection.ToString("F2"));
                sb = new StringBuilder();
                for (j = 0; j <= 100; j++) {
                    if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", j / 100.0 * Tool.CutDiameter * 1000.0));
                    else sb.Append(String.Format("{0:F4}", j / 100.0 * Tool.CutDiameter * 1000.0 / 25.4));
                    if (j != 100) sb.Append(" ");
                }
                if (Prefs.MetricUnits == 1) xmlw.WriteElementString("WidthsOfCut_mm", sb.ToString());
                else xmlw.WriteElementString("WidthsOfCut_in", sb.ToString());
                sb = new StringBuilder();
                // Series 111 is the down-milling profile and is handled the same way.
                for (j = 0; j <= 100; j++) tempD[j] = MaxPlot1.S[111].YData[j];
                DravevexCalculations.AddUncertainty(tempD, this.Stability.UncertainWidth, this.Stability.UncertainDepth,
                    Math.Min(Tool.CutLength, Cut.LimitDepth));
                for (j = 0; j <= 100; j++) {
                    if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", tempD[j] * 1000.0));
                    else sb.Append(String.Format("{0:F3}", tempD[j] * 1000.0 / 25.4));
                    if (j != 100) sb.Append(" ");
                }
                if (Prefs.MetricUnits == 1) xmlw.WriteElementString("DepthsOfCut_mm", sb.ToString());
                else xmlw.WriteElementString("DepthsOfCut_in", sb.ToString());
                xmlw.WriteEndElement();

            } else if (Cut.RenteroSweepSS == 1) {
                // Sweep in SS, varying over X axis, DepthOfCut is Y, 40 lines
                for (i = 0; i <= 40; i++) {
                    // real lines
                    if (MaxPlot1.S[110 + i * 2].YData != null && MaxPlot1.S[110 + i * 2].YData.Length > 50) {
                        // Spindle-speed sweep: step i (0 to 40) interpolates linearly between the
                        // two sweep limits. With limits 10000 and 20000, step 10 gives 12500,
                        // written rounded with F0. Steps whose series is null, or has 50 or fewer
                        // points, are skipped. These depths are written as stored, without
                        // AddUncertainty, and the direction tag here is "CutDirection" without the
                        // _deg suffix.
                        temp = Cut.RenteroSweepSS1 + (Cut.RenteroSweepSS2 - Cut.RenteroSweepSS1) * (i / 40.0);
                        xmlw.WriteStartElement("", "DataSeriesUpMilling", "");
                        xmlw.WriteElementString("CutDirection", Cut.CutDirection.ToString("F2"));
                        xmlw.WriteElementString("SpindleSpeed", temp.ToString("F0"));
                        sb = new StringBuilder();
                        for (j = 0; j <= 100; j++) {
                            if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", j / 100.0 * Tool.CutDiameter * 1000.0));
                            else sb.Append(String.Format("{0:F4}", j / 100.0 * Tool.CutDiameter * 1000.0 / 25.4));
                            if (j != 100) sb.Append(" ");
                        }
                        if (Prefs.MetricUnits == 1) xmlw.WriteElementString("WidthsOfCut_mm", sb.ToString());
                        else xmlw.WriteElementString("WidthsOfCut_in", sb.ToString());
                        sb = new StringBuilder();
                        for (j = 0; j <= 100; j++) {
                            if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", MaxPlot1.S[110 + i * 2].YData[j] * 1000.0));
                            else sb.Append(String.Format("{0:F4}", MaxPlot1.S[110 + i * 2].YData[j] * 1000.0 / 25.4));
                            if (j != 100) sb.Append(" ");
                        }
                        if (Prefs.MetricUnits == 1) xmlw.WriteElementString("DepthsOfCut_mm", sb.ToString());
                        else xmlw.WriteElementString("DepthsOfCut_in", sb.ToString());
                        xmlw.WriteEndElement();
                    }
                }
                // The down-milling pass walks the odd series 111 + 2i with the same speed
                // interpolation and skip rule as the up-milling pass.
                for (i = 0; i <= 40; i++) {
                    // real lines
                    if (MaxPlot1.S[111 + i * 2].YData != null && MaxPlot1.S[111 + i * 2].YData.Length > 50) {
                        temp = Cut.RenteroSweepSS1 + (Cut.RenteroSweepSS2 - Cut.RenteroSweepSS1) * (i / 40.0);
                        xmlw.WriteStartElement("", "DataSeriesDownMilling", "");
                        xmlw.WriteElementString("CutDirection", Cut.CutDirection.ToString("F2"));
                        xmlw.WriteElementString("SpindleSpeed", temp.ToString("F0"));
                        sb = new StringBuilder();
                        for (j = 0; j <= 100; j++) {
                            if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", j / 100.0 * Tool.CutDiameter * 1000.0));
                            else sb.Append(String.Format("{0:F4}", j / 100.0 * Tool.CutDiameter * 1000.0 / 25.4));
                            if (j != 100) sb.Append(" ");
                        }
                        if (Prefs.MetricUnits == 1) xmlw.WriteElementString("WidthsOfCut_mm", sb.ToString());
                        else xmlw.WriteElementString("WidthsOfCut_in", sb.ToString());
                        sb = new StringBuilder();
                        for (j = 0; j <= 100; j++) {
                            if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", MaxPlot1.S[111 + i * 2].YData[j] * 1000.0));
                            else sb.Append(String.Format("{0:F4}", MaxPlot1.S[111 + i * 2].YData[j] * 1000.0 / 25.4));
                            if (j != 100) sb.Append(" ");
                        }
                        if (Prefs.MetricUnits == 1) xmlw.WriteElementString("DepthsOfCut_mm", sb.ToString());
                        else xmlw.WriteElementString("DepthsOfCut_in", sb.ToString());
                        xmlw.WriteEndElement();
                    }
                }
                

            } else if (Cut.RenteroSweepDir == 1) {
                // Sweep in Direction, varying over Y axis, RadialImmersion is X, 40 lines
                for (i = 0; i <= 40; i++) {
                    // real lines
                    if (MaxPlot1.S[110 + i * 2].YData != null && MaxPlot1.S[110 + i * 2].YData.Length > 50) {
                        // Direction sweep: step i interpolates between the two direction limits.
                        // With limits 0 and 90, step 20 gives "45.00". The spindle speed written
                        // with each series stays the current Cut value.
                        sweep = Cut.RenteroSweepDir1 + (Cut.RenteroSweepDir2 - Cut.RenteroSweepDir1) * (i / 40.0);
                        xmlw.WriteStartElement("", "DataSeriesUpMilling", "");
                        xmlw.WriteElementString("CutDirection", sweep.ToString("F2"));
                        xmlw.WriteElementString("SpindleSpeed", Cut.SpindleSpeed.ToString());
                        sb = new StringBuilder();
                        for (j = 0; j <= 100; j++) {
                            if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", j / 100.0 * Tool.CutDiameter * 1000.0));
                            else sb.Append(String.Format("{0:F4}", j / 100.0 * Tool.CutDiameter * 1000.0 / 25.4));
                            if (j != 100) sb.Append(" ");
                        }
                        if (Prefs.MetricUnits == 1) xmlw.WriteElementString("WidthsOfCut_mm", sb.ToString());
                        else xmlw.WriteElementString("WidthsOfCut_in", sb.ToString());
                        sb = new StringBuilder();
                        for (j = 0; j <= 100; j++) {
                            if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", MaxPlot1.S[110 + i * 2].YData[j] * 1000.0));
                            else sb.Append(String.Format("{0:F4}", MaxPlot1.S[110 + i * 2].YData[j] * 1000.0 / 25.4));
                            if (j != 100) sb.Append(" ");
                        }
                        if (Prefs.MetricUnits == 1) xmlw.WriteElementString("DepthsOfCut_mm", sb.ToString());
                        else xmlw.WriteElementString("DepthsOfCut_in", sb.ToString());
                        xmlw.WriteEndElement();
                    }
                }
                for (i = 0; i <= 40; i++) {
                    if (MaxPlot1.S[111 + i * 2].YData != null && MaxPlot1.S[111 + i * 2].YData.Length > 50) {
                        // Down-milling counterpart of the direction sweep, reading the odd series
                        // 111 + 2i.
                        sweep = Cut.RenteroSweepDir1 + (Cut.RenteroSweepDir2 - Cut.RenteroSweepDir1) * (i / 40.0);
                        xmlw.WriteStartElement("", "DataSeriesDownMilling", "");
                        xmlw.WriteElementString("CutDirection", sweep.ToString("F2"));
                        xmlw.WriteElementString("SpindleSpeed", Cut.SpindleSpeed.ToString());
                        sb = new StringBuilder();
                        for (j = 0; j <= 100; j++) {
                            if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", j / 100.0 * Tool.CutDiameter * 1000.0));
                            else sb.Append(String.Format("{0:F4}", j / 100.0 * Tool.CutDiameter * 1000.0 / 25.4));
                            if (j != 100) sb.Append(" ");
                        }
                        if (Prefs.MetricUnits == 1) xmlw.WriteElementString("WidthsOfCut_mm", sb.ToString());
                        else xmlw.WriteElementString("WidthsOfCut_in", sb.ToString());
                        sb = new StringBuilder();
                        for (j = 0; j <= 100; j++) {
                            if (Prefs.MetricUnits == 1) sb.Append(String.Format("{0:F3}", MaxPlot1.S[111 + i * 2].YData[j] * 1000.0));
                            else sb.Append(String.Format("{0:F4}", MaxPlot1.S[111 + i * 2].YData[j] * 1000.0 / 25.4));
                            if (j != 100) sb.Append(" ");
                        }
                        if (Prefs.MetricUnits == 1) xmlw.WriteElementString("DepthsOfCut_mm", sb.ToString());
                        else xmlw.WriteElementString("DepthsOfCut_in", sb.ToString());
                        xmlw.WriteEndElement();
                    }
                }
            }

            // This closes the DravevexRenteroData root; every block above must close its own element
            // first or the tree nests wrongly.
            xmlw.WriteEndElement();

            // Flush followed by Close writes any buffered output and releases the file before the
            // culture is restored.
            xmlw.Flush();
            xmlw.Close();

            System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;

            Thread.Sleep(1000); // slow the save operation down so the progress window is visible! 
            // The progress window is closed and disposed only after the file has been written and
            // the culture restored.
            SaveProgress.Close();
            SaveProgress.Dispose();
        }

        private void bnRenteroMRR_Click(object sender, System.EventArgs e) {
            // The sender is passed through unchanged because RenteroMRR compares it by reference
            // with the tab's three MRR buttons to decide which side to load.
            RenteroMRR(sender);
        }

        /// <summary>
        /// CalcRenteroMinMax receives Cut, the plot series and RenteroDepthArray by ref. Every best
        /// and worst field read below comes from Cut after that call returns.
        /// </summary>
        private void RenteroMRR(object sender) {
            // Search for the maximum available depth as a function of spindle speed and cut direction (two 2D arrays)
            // Update the plotting routine to process Cut==55, Rentero Depth of Cut lobe, or 56, MRR

            // Calculate the Rentero min/max envelopes, needed for MRR and export
            DravevexCalculations.CalcRenteroMinMax(this.P, this.MaxPlot1.S, this.Cut, this.Tool, this.Holder,
                this.Machine, this.Material, ref this.RenteroDepthArray);

            // For the combined button, the side with the strictly higher best MRR wins, so a tie
            // (12.0 against 12.0) selects down milling. clearOther becomes false, and the losing
            // side's results stay in Cut.
            bool clearOther = true;
            if (sender == RenteroTab.bnRenteroMRR) { // Max of Up or Down
                if (Cut.RenteroUpBestMRR > Cut.RenteroDownBestMRR) sender = RenteroTab.bnRenteroMRRUp;
                else sender = RenteroTab.bnRenteroMRRDown; 
                clearOther = false;
            }

            // Select Up /down mill from either MRR button, or the one with the higher MRR
            if (sender == RenteroTab.bnRenteroMRRUp) { // Up mill
                // Loads the up-milling best case into the active cut and sets CutType 1 for up
                // milling. The (int) cast truncates the speed, so 11999.7 becomes 11999.
                Cut.SpindleSpeed        = (int)Cut.RenteroUpBestSS;
                Cut.DepthOfCut          = Cut.RenteroUpBestDepth;
                Cut.WidthOfCut          = Cut.RenteroUpBestWidth; 
                Cut.CutDirection        = Cut.RenteroUpBestDirection;
                Cut.CutType             = 1; 
                // Clearing zeroes the down-milling scalars and nulls its worst arrays. The export
                // checks those arrays for null, so it then omits the down-milling best and worst
                // blocks.
                if (clearOther) { 
                    Cut.RenteroDownBestMRR = 0;
                    Cut.RenteroDownBestDepth = 0;
                    Cut.RenteroDownBestWidth = 0;
                    Cut.RenteroDownBestDirection = 0;
                    Cut.RenteroDownBestSS = 0;
                    Cut.RenteroDownWorstMRR = null;
                    Cut.RenteroDownWorstDepth = null;
                    Cut.RenteroDownWorstDirection = 0;
                    Cut.RenteroDownWorstSS = 0;
                }
            }
            // Because sender was replaced above, at most one of the two branches runs. A sender
            // matching none of the three buttons leaves Cut unchanged apart from the envelope
            // calculation. This branch sets CutType 2 for down milling.
            if (sender == RenteroTab.bnRenteroMRRDown) { // down mill
                Cut.SpindleSpeed        = (int)Cut.RenteroDownBestSS;
                Cut.DepthOfCut          = Cut.RenteroDownBestDepth;
                Cut.WidthOfCut          = Cut.RenteroDownBestWidth; 
                Cut.CutDirection        = Cut.RenteroDownBestDirection;
                Cut.CutType             = 2; 
                if (clearOther) { 
                    Cut.RenteroUpBestMRR = 0;
                    Cut.RenteroUpBestDepth = 0;
                    Cut.RenteroUpBestWidth = 0;
                    Cut.RenteroUpBestDirection = 0;
                    Cut.RenteroUpBestSS = 0;
                    Cut.RenteroUpWorstMRR = null;
                    Cut.RenteroUpWorstDepth = null;
                    Cut.RenteroUpWorstDirection = 0;
                    Cut.RenteroUpWorstSS = 0;
                }
            }
            // Display results in either tool view controls or plot them stability diagram
            RenteroWrite();
            // Both plot checks are evaluated independently, and each requests a new plot with its
            // own code (55 or 56).
            if (RenteroTab.rbGraphDOC.Checked) ShowNewMaxPlot(55);
            if (RenteroTab.rbGraphMRR.Checked) ShowNewMaxPlot(56);

            // Flags the lobes for recalculation because speed, depth, width, direction and cut
            // type may all have changed.
            NeedToCalcLobes = true;
        }

        /// <summary>
        /// Builds a 40 by 100 grid for the 3D dialog from sweep steps 0 to 39 and immersion steps 0
        /// to 99. Every series S[110..189] must therefore hold at least 100 values. The grid starts
        /// as raw depths, and then the sweep blocks overwrite it.
        /// </summary>
        private void bnRenteroSurface_Click(object sender, System.EventArgs e) {
            // display Rentero MRR information in a 3D surface plot
            int i, j;

            Rentero3DPlot bDlg = new Rentero3DPlot();

            bDlg.UpMilling = new double[40, 100];
            bDlg.DownMilling = new double[40, 100];

            for (i = 0; i < 40; i++) {
                for (j = 0; j < 100; j++) {
                    bDlg.UpMilling[i, j] = this.MaxPlot1.S[110 + i * 2].YData[j];
                    bDlg.DownMilling[i, j] = this.MaxPlot1.S[111 + i * 2].YData[j];
                }
            }

            double SS;
            if (Cut.RenteroSweepSS == 1) { // sweep in spindle speed
                bDlg.YAxisType = 0; // MRR
                bDlg.label1.Text = "MRR vs. Spindle Speed and Radial Immersion";
                for (i = 0; i < 40; i++) {
                    for (j = 0; j < 100; j++) {
                        SS = Cut.RenteroSweepSS1 + (Cut.RenteroSweepSS2 - Cut.RenteroSweepSS1) * ((double)i / 40.0);
                        // MRR is depth times spindle speed times radial width (j / 100 of the
                        // diameter). For example, 0.002 m * 15000 rpm * 0.00635 m gives 0.1905.
                        // The speed at step i uses i / 40 of the sweep range.
                        bDlg.UpMilling[i, j] = this.MaxPlot1.S[110 + i * 2].YData[j] * SS * (double)j / 100.0 * Tool.CutDiameter;
                        bDlg.DownMilling[i, j] = this.MaxPlot1.S[111 + i * 2].YData[j] * SS * (double)j / 100.0 * Tool.CutDiameter;
                    }
                }
            }

            if (Cut.RenteroSweepChip == 1) { // sweep in chip load
                bDlg.YAxisType = 1; // chip load
                bDlg.label1.Text = "MRR vs. ChipLoad and Radial Immersion";
                for (i = 0; i < 40; i++) {
                    for (j = 0; j < 100; j++) {
                        // For the chip-load sweep, the raw series values are copied again without
                        // any scaling.
                        bDlg.UpMilling[i, j] = this.MaxPlot1.S[110 + i * 2].YData[j];
                        bDlg.DownMilling[i, j] = this.MaxPlot1.S[111 + i * 2].YData[j];
                    }
                }
            }

            // The blocks run in order and each one overwrites the whole grid. If more than one
            // sweep flag were 1, direction would win over chip load, and chip load over spindle
            // speed. With no flag set, the dialog shows raw depths with its default axis type.
            if (Cut.RenteroSweepDir == 1) { // sweep in direction
                bDlg.YAxisType = 2; // cut direction
                bDlg.label1.Text = "MRR vs. Direction and Radial Immersion";
                for (i = 0; i < 40; i++) {
                    for (j = 0; j < 100; j++) {
                        SS = Cut.SpindleSpeed;
                        // Uses the current spindle speed for every row, because only the direction
                        // varies across this sweep.
                        bDlg.UpMilling[i, j] = this.MaxPlot1.S[110 + i * 2].YData[j] * SS * (double)j / 100.0 * Tool.CutDiameter;
                        bDlg.DownMilling[i, j] = this.MaxPlot1.S[111 + i * 2].YData[j] * SS * (double)j / 100.0 * Tool.CutDiameter;
                    }
                }
            }

            bDlg.ShowDialog();
        }

        /// <summary>
        /// Returns 0 when no action is needed, either because the machine type is not 0 or because
        /// both relative FRFs are valid. It returns 1 when the user accepts a symmetry
        /// substitution, and 2 when the user declines or both directions lack data. Index 0 of
        /// RelFRFValid is the X direction and index 1 is Y.
        /// </summary>
        public int CheckMeasurementSettings() {
            int machineType = P.MachineType;

            if (machineType == 0) {
                if (RelFRFValid[0] == false && RelFRFValid[1] == true) {
                    if (MessageBox.Show("Do you want to apply X=Y symmetry for the stability calculations?",
                        "There is no data for the X-Direction Relative FRF.", MessageBoxButtons.OKCancel) == DialogResult.OK) {
                        // Force X to be same as Y
                        Stability.Symmetric = 2;
                        // Symmetric is set to 2 when X borrows Y's data and to 1 when Y borrows
                        // X's. It is changed only when the user presses OK.
                        return 1;
                    } 
                    return 2;
                } else if (RelFRFValid[0] == true && RelFRFValid[1] == false) {
                    if (MessageBox.Show("Do you want to apply Y=X symmetry for the stability calculations?",
                        "There is no data for the Y-Direction Relative FRF.", MessageBoxButtons.OKCancel) == DialogResult.OK) {
                        // Force Y to be same as X
                        Stability.Symmetric = 1;
                        return 1;
                    } 
                    return 2;

                } else if ((RelFRFValid[0] == false) && (RelFRFValid[1] == false)) {
                    MessageBox.Show("Use the Stability Tab to enable the appropriate measurements.",
                        "There is no data for either the X or Y-Direction Relative FRF.");
                    // No symmetry can help when both directions are missing, so the handler shows
                    // only an informational message and returns 2.
                    return 2;
                }

            }
            return 0;

        }

        /// <summary>
        /// Opens the database manager only when CheckCopyProtection returns 0. It copies the
        /// license flag, the database file names and the unit preference into the dialog's own
        /// Prefs, then fills the manufacturer boxes from P.
        /// </summary>
        private void menuDatabaseManager_Click(object sender, System.EventArgs e) {
            // see if user has access to the DB manager
            if (CheckCopyProtection() != 0) {
                MessageBox.Show("Database Manager is not available.", "Database Manager Error");
                return;
            }
            // pass it some preferences (authorization and file locations)
            DatabaseManager form = new DatabaseManager();

            form.Authorized = LicenseDC;
            form.Prefs.MachineFilename = Prefs.MachineFilename;
            form.Prefs.HolderFilename = Prefs.HolderFilename;
            form.Prefs.ToolFilename = Prefs.ToolFilename;
            form.Prefs.SensorFilename = Prefs.SensorFilename;
            form.Prefs.MaterialFilename = Prefs.MaterialFilename;
            form.Prefs.MetricUnits = Prefs.MetricUnits;

            form.cbMachineManufacturer.Text = P.MachDBName;
            form.cbHolderManufacturer.Text = P.HolderMake;
            form.cbToolManufacturer.Text = P.ToolDBName;
            form.cbMaterialManufacturer.Text = P.MaterialDBName;

            form.CurrentMachine = this.Machine; // pass along the current machine info

            // The dialog is shown modally and disposed as soon as it closes.
            form.ShowDialog();

            form.Dispose();
        }

        private void menuRCSA_Click(object sender, System.EventArgs e) {
            // The new RCSA's machine, holder, tool and material are filled through Copy from the
            // current ones. Prefs, P, Cut, Data, Stability, the modes and the channels are
            // assigned to the dialog directly.
            RCSA NewRCSA = new RCSA();
            NewRCSA.Machine.Copy(Machine);
            NewRCSA.Holder.Copy(Holder);
            NewRCSA.Tool.Copy(Tool);
            NewRCSA.Material.Copy(Material);
            
            DlgRCSA RcsaParams = new DlgRCSA();
            RcsaParams.Prefs = this.Prefs;
            RcsaParams.P = P;
            RcsaParams.R = NewRCSA;
            RcsaParams.Cut = this.Cut;
            
            RcsaParams.Data = this.Data;
            RcsaParams.Stability = this.Stability;
            RcsaParams.Modes = this.ArtifactDirect;
            RcsaParams.Ch = this.Ch;

            RcsaParams.ShowDialog();
            RcsaParams.Dispose();
        }

        /// <summary>
        /// For each of the six channels, fills the dialog's plot series in groups of two. Series
        /// 2ii and 2ii+1 get the frequency response, 2ii+12 and 2ii+13 the coherence, and 2ii+24
        /// and 2ii+25 the relative FRF. The FRF and coherence loops run before CalcRelFRF is handed
        /// the whole series array.
        /// </summary>
        private void menuVasishta_Click(object sender, System.EventArgs e) {
            // call the form
            DlgRcsaLocal DynX = new DlgRcsaLocal();
            // set up preferences
            DynX.Prefs = Prefs;
            DynX.ixmeLiaPlot1.Modes = ArtifactDirect.XModes;       // just recalculate the X-Direction
            // compute the FRF, relative FRF, and coherence arrays
            int ii;
            for (ii = 0; ii < 6; ii++) DravevexCalculations.CalcFreqResponse(ii, Ch[ii], Data, DynX.ixmeLiaPlot1.S[ii * 2], DynX.ixmeLiaPlot1.S[(ii * 2) + 1]);
            for (ii = 0; ii < 6; ii++) DravevexCalculations.CalcCoherence(ii, Ch[ii], Data, DynX.ixmeLiaPlot1.S[ii * 2 + 12], DynX.ixmeLiaPlot1.S[ii * 2 + 13]);
            for (ii = 0; ii < 6; ii++) DravevexCalculations.CalcRelFRF(ii, Prefs, P, Ch, Cut, Stability, Data.FreqRes, DynX.ixmeLiaPlot1.S, 0, DynX.ixmeLiaPlot1.S[ii * 2 + 24], DynX.ixmeLiaPlot1.S[ii * 2 + 25]);
            // The dialog's lower frequency limit comes from the first entry of the stability
            // minimum-frequency settings.
            DynX.MinFreq = Stability.FreqMin[0];
            DynX.ShowDialog();
            DynX.Dispose();
        }
    }
}
