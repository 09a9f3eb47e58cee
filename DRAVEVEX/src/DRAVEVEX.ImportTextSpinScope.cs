/*
 * Imports frequency response data into the form's measurement channels, exports the displayed
 * stability results as XML, and handles menu and tab events for the plot control and the Rentero
 * panel. The text import reads delimited columns chosen in a dialog and resamples them by linear
 * interpolation onto 13109 evenly spaced lines of one channel in Data.ComplexG. The SpinScope
 * import loads a file through SpinScopeFunctions.FileOpen, filters each time channel, transforms
 * each active hit and forms transfer function and coherence from auto and cross spectra, then
 * copies the first response into channel 0. The XML export writes every model section in turn,
 * temporarily switching the thread culture so decimals use a point. The Rentero handlers move
 * values between RenteroTab's text boxes and Cut, converting chip load units, and pick plot 55 or
 * 56.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using SharpGL;
using System.IO;
using System.Text.RegularExpressions;

namespace IxmeLia
{
    public partial class DRAVEVEX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both checks run before any dialog opens: a nonzero CheckCopyProtection result returns
        /// silently, and a LicenseTier above zero shows a message and returns, so no data is
        /// touched in either case.
        /// </summary>
        private void menuImportText_Click(object sender, System.EventArgs e)
        {
            if (CheckCopyProtection() != 0) { return; }

            // -----------------------------------------------
            //  Don't import to this format if LicenseTier>0
            // -----------------------------------------------
            if (Data.LicenseTier > 0)
            {
                MessageBox.Show("This data file is not configured to allow import functions.", "Import Error");
                return;
            }

            ImportText();
        }

        /// <summary>
        /// Asks for a file and its column layout, parses each row into frequency, real and
        /// imaginary arrays, and writes the result into Data.ComplexG and Data.Coherence for the
        /// chosen channel before setting its sensor units and redrawing.
        /// </summary>
        private void ImportText()
        {
            int ii, jj;
            // Parsed rows go into these three parallel buffers at index LineCount, which counts
            // only rows whose three fields all converted.
            double[] InFreq = new double[50000];
            double[] InReal = new double[50000];
            double[] InImag = new double[50000];
            StreamReader sr;
            String FilePath;
            OpenFileDialog fd = new OpenFileDialog();
            int LineCount, index1;
            // Column indexes are zero-based and fall back to 0, 1 and 2 when a dialog box holds
            // text that does not convert; Units 0 keeps the sensor unit codes set near the end.
            int FreqCol = 0, RealCol = 1, ImagCol = 2, Units = 0;
            bool eof = false;
            String StringBuffer;
            // The single delimiter defaults to tab and is replaced by the dialog's choice before
            // splitting.
            char[] delimiters = new char[] { '\t' };
            String[] LineArray;
            // Stays 0 when none of rb2 to rb6 is checked; otherwise rb2 to rb6 give 1 to 5, and
            // the value indexes both the rows of Data.ComplexG and the Ch array.
            int ReceiverChannel = 0;

            // ----------------------------------
            //   Get file to import from
            // ----------------------------------
            fd.Title = "Import Text File";
            fd.Filter = "Text Files (*.txt, *.frf)|*.txt;*.frf"
                     + "|All files (*.*)|*.*";
            fd.InitialDirectory = CurrentDirectory;
            fd.FilterIndex = 0;
            fd.RestoreDirectory = true;
            // Cancelling the file dialog returns before anything is read or changed.
            if (fd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            FilePath = fd.FileName;
            fd.Dispose();

            // -------------------------------------------------
            //  Open the file as a stream and start to read it
            // -------------------------------------------------
            try
            {
                // A failed open leaves sr null and sets eof, which skips the format dialog and the
                // read loop, so LineCount stays 0 and the method returns without changing any
                // channel.
                sr = new StreamReader(FilePath);
            }
            catch
            {
                MessageBox.Show("Unable to open: " + FilePath, "File Open Error!", MessageBoxButtons.OK);
                sr = null;
                eof = true;
            }

            // --------------------------------------------
            //  If file opened, get input data format info
            // --------------------------------------------
            if (eof == false)
            {
                DlgImportText dlg = new DlgImportText();
                // A cancelled dialog stops the reading, so no lines are read and the import ends
                // below with the channel left as it was.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    eof = true;
                }

                // With no delimiter button checked the tab default stands.
                if (dlg.rbTab.Checked == true) delimiters[0] = '\t';
                if (dlg.rbComma.Checked == true) delimiters[0] = ',';
                if (dlg.rbSpace.Checked == true) delimiters[0] = ' ';

                if (dlg.rb2.Checked == true) ReceiverChannel = 1;
                if (dlg.rb3.Checked == true) ReceiverChannel = 2;
                if (dlg.rb4.Checked == true) ReceiverChannel = 3;
                if (dlg.rb5.Checked == true) ReceiverChannel = 4;
                if (dlg.rb6.Checked == true) ReceiverChannel = 5;

                // The dialog takes one-based column numbers, so "2" becomes index 1; an entry of 0
                // gives index -1, which makes every row fail to convert and be skipped.
                try { FreqCol = Convert.ToInt32(dlg.tbFreq.Text) - 1; }
                catch { }
                try { RealCol = Convert.ToInt32(dlg.tbReal.Text) - 1; }
                catch { }
                try { ImagCol = Convert.ToInt32(dlg.tbImag.Text) - 1; }
                catch { }

                // Units 1 and 2 replace some of the default unit codes after the data is stored;
                // any other state leaves Units at 0.
                if (dlg.rbUnitsEU.Checked == true) Units = 0;
                if (dlg.rbUnitsMetric.Checked == true) Units = 1;
                if (dlg.rbUnitsEnglish.Checked == true) Units = 2;

                dlg.Dispose();
            }

            // --------------------------------------
            //   Read the entire text file into DATA
            // --------------------------------------
            LineCount = 0;
            StringBuffer = "Error";
            while (eof == false)
            {
                try
                {
                    // ReadLine returns null at the end of the file, which ends the loop below; a
                    // read exception ends it too.
                    StringBuffer = sr.ReadLine();
                }
                catch
                {
                    eof = true;
                }
                if (StringBuffer == null)
                {
                    eof = true;
                }

                if (eof == false)
                {
                    // Whitespace runs are collapsed to one delimiter (one space, or one tab for
                    // tab-delimited lines) and the line is trimmed before splitting, so aligned
                    // columns split.
                    LineArray = Regex.Replace(StringBuffer, @"\s+", delimiters[0] == '\t' ? "\t" : " ")
                                .Trim()
                                .Split(delimiters);
                    // Rows with fewer than three fields are skipped; a blank line, for example,
                    // trims to an empty string and splits into one field.
                    if ((LineArray != null) && (LineArray.Length >= 3))
                    {
                        try
                        {
                            // All three conversions must succeed before LineCount advances, so a
                            // row with text such as a header throws here and its partial values
                            // are overwritten by the next good row.
                            InFreq[LineCount] = Convert.ToDouble(LineArray[FreqCol]);
                            InReal[LineCount] = Convert.ToDouble(LineArray[RealCol]);
                            InImag[LineCount] = Convert.ToDouble(LineArray[ImagCol]);
                            LineCount++;
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // The stream is closed once every line is read.
            if (sr != null) { sr.Close(); sr.Dispose(); }

            // At least three parsed lines are needed before the data replaces the channel's
            // frequency response. With fewer, the import ends and the channel is left as it was.
            if (LineCount > 2)
            {

                double MaxFreq;

                // -------------------------------------------------
                //   Calculate the maximum frequency in the file
                // -------------------------------------------------
                MaxFreq = 0.0;
                // The rows need not be sorted to find the largest frequency; it sets the top of
                // the output frequency axis.
                for (ii = 0; ii < LineCount; ii++)
                {
                    if (InFreq[ii] > MaxFreq)
                    {
                        MaxFreq = InFreq[ii];
                    }
                }

                Data.FreqRes = MaxFreq / 13109.0;

                // -------------------------------------------------
                //   Interpolate imported value onto DRAVEVEX frequency increments
                // -------------------------------------------------
                index1 = 0;
                int index2 = 0;
                // The previous point starts at the origin, 0 Hz with zero real and imaginary
                // parts, so the first segment runs from there to the first row.
                double YReal0 = 0.0;
                double YImag0 = 0.0;
                double XFreq0 = 0.0;

                double XOut = 0.0;

                index1 = 0;
                for (ii = 0; ii < LineCount; ii++)
                {
                    // Rounds the row's frequency to its nearest output line; with MaxFreq 2000, a
                    // row at 1000 Hz gives 6554.5 + 0.5 = 6555, and the row at MaxFreq gives
                    // 13109, which the next line clamps.
                    index2 = (int)(InFreq[ii] / MaxFreq * 13109.0 + 0.5);
                    if (index1 > 13108) index1 = 13108;
                    if (index2 > 13108) index2 = 13108;

                    // Fills every line from just past the previous row's line up to this row's
                    // line; if a row's frequency is below the previous one, index2 falls under
                    // index1 and nothing is written for that row.
                    for (jj = index1; jj <= index2; jj++)
                    {

                        // Frequency of output line jj on the new axis.
                        XOut = ((double)(jj) * MaxFreq / 13109.0);

                        // Straight-line interpolation between the previous point and this row;
                        // with the previous point at 100 Hz holding 1.0 and this row at 200 Hz
                        // holding 3.0, a line at 150 Hz gets 2.0.
                        Data.ComplexG[ReceiverChannel, jj * 2 + 0] = (float)(YReal0 + (InReal[ii] - YReal0) * ((XOut - XFreq0) / (InFreq[ii] - XFreq0)));
                        Data.ComplexG[ReceiverChannel, jj * 2 + 1] = (float)(YImag0 + (InImag[ii] - YImag0) * ((XOut - XFreq0) / (InFreq[ii] - XFreq0)));

                        // For the first row, lines below its own line are zeroed instead of
                        // ramping up from the origin, leaving only the line nearest the first
                        // frequency with a value.
                        if ((ii == 0) && (jj != index2))
                        {
                            Data.ComplexG[ReceiverChannel, jj * 2 + 0] = 0.0f;
                            Data.ComplexG[ReceiverChannel, jj * 2 + 1] = 0.0f;
                        }
                        // A point at the previous point's frequency (a first row at 0 Hz) leaves no
                        // span to interpolate over, and its line takes the point's own value.
                        else if (InFreq[ii] == XFreq0)
                        {
                            Data.ComplexG[ReceiverChannel, jj * 2 + 0] = (float)InReal[ii];
                            Data.ComplexG[ReceiverChannel, jj * 2 + 1] = (float)InImag[ii];
                        }

                        // Imported text carries no coherence, so each written line gets zero.
                        Data.Coherence[ReceiverChannel, jj] = 0.0f;

                    }
                    // This row becomes the start of the next segment, and the next row's lines
                    // begin one past this row's line.
                    XFreq0 = InFreq[ii];
                    YReal0 = InReal[ii];
                    YImag0 = InImag[ii];
                    index1 = index2 + 1;
                }

                // Integration is cleared for the receiving channel once its data has been
                // replaced.
                Ch[ReceiverChannel].Integration = 0;

            }
            else
            {
                return;
            }



            // Both sensors are reset to unit code 28 over 28 with calibration 1 and offset 0,
            // which is the state Units 0 leaves in place.
            Ch[ReceiverChannel].StimSensor.UnitNum = 28;
            Ch[ReceiverChannel].StimSensor.UnitDen = 28;
            Ch[ReceiverChannel].StimSensor.CalFactor = 1.0;
            Ch[ReceiverChannel].StimSensor.Offset = 0.0;
            Ch[ReceiverChannel].RespSensor.UnitNum = 28;
            Ch[ReceiverChannel].RespSensor.UnitDen = 28;
            Ch[ReceiverChannel].RespSensor.CalFactor = 1.0;
            Ch[ReceiverChannel].RespSensor.Offset = 0.0;

            // Units 1 changes only the unit codes and keeps calibration at 1.0.
            if (Units == 1)
            {
                Ch[ReceiverChannel].RespSensor.UnitNum = 7;
                Ch[ReceiverChannel].RespSensor.UnitDen = 1;
                Ch[ReceiverChannel].StimSensor.UnitNum = 2;
                Ch[ReceiverChannel].StimSensor.UnitDen = 1;
            }
            // Units 2 changes the unit codes and also gives each sensor its own calibration
            // factor.
            if (Units == 2)
            {
                Ch[ReceiverChannel].RespSensor.UnitNum = 8;
                Ch[ReceiverChannel].RespSensor.UnitDen = 1;
                Ch[ReceiverChannel].RespSensor.CalFactor = 0.0254;
                Ch[ReceiverChannel].StimSensor.UnitNum = 3;
                Ch[ReceiverChannel].StimSensor.UnitDen = 1;
                Ch[ReceiverChannel].StimSensor.CalFactor = 4.4482204893932185;
            }


            // Redraws the plot for the channel that received the data.
            ShowNewMaxPlot(ReceiverChannel);
        }

        
        /// <summary>
        /// Same copy protection and license gating as the text import; then loads a SpinScope file,
        /// builds transfer functions from its time data and places the first response's result in
        /// channel 0.
        /// </summary>
        private void menuImportSpinScope_Click(object sender, System.EventArgs e)
        {

            if (CheckCopyProtection() != 0) { return; }

            // -----------------------------------------------
            //  Don't import to this format if LicenseTier>0
            // -----------------------------------------------
            if (Data.LicenseTier > 0)
            {
                MessageBox.Show("This data file is not configured to allow import functions.", "Import Error");
                return;
            }



            int ii, jj, kk;
            OpenFileDialog fd = new OpenFileDialog();
            String FilePath;
            Measurement ss_Measurement;
            SpinScopeSetup ss_Setup;
            SensorParams[] ss_Sensor;
            PlotInformation ss_PlotInfo;
            Datalog ss_Datalog;
            FileCompareList ss_FileCompare;
            // Ten filter definitions are shared by all channels; ss_FilterUsedState holds, per
            // channel, which of the ten apply.
            IIR_FilterParams[] ss_Filter = new IIR_FilterParams[10];
            int[] ss_FilterUsedState = new int[10];
            int testval;
            // One sensor entry for each of the four time channels.
            ss_Sensor = new SensorParams[4];

            MachineParams tMachine;
            HolderParams tHolder;
            ToolParams tTool;
            MaterialParams tMaterial;
            SpindleBalance tBalance;
            SpindleConditionClass tSpindleCon;
            ModuleFRF tFrfModule;
            ModalParams tModal;

            fd.Title = "Import SpinScope File";
            fd.Filter = "SpinScope Files (*.spin)|*.spin"
                     + "|All files (*.*)|*.*";
            fd.InitialDirectory = CurrentDirectory;
            fd.FilterIndex = 0;
            fd.RestoreDirectory = true;
            if (fd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            FilePath = fd.FileName;
            fd.Dispose();

            // FileOpen fills every out and ref value from the file; a nonzero return shows a
            // message and returns before any form state is changed.
            testval = SpinScopeFunctions.FileOpen(FilePath, out ss_Setup, out ss_Measurement, out tBalance, out tSpindleCon, out ss_Datalog, out ss_FileCompare, ref ss_Filter, ref ss_Sensor, out tMachine, out tHolder, out tTool, out tMaterial, out tModal, out ss_PlotInfo, out tFrfModule);
            if (testval != 0)
            {
                MessageBox.Show("Unable to open: " + FilePath, "File Open Error!", MessageBoxButtons.OK);
                return;
            }

            // ProcessedData is sized to match each channel's raw data, and channels without raw
            // data stay null so later checks skip them.
            for (ii = 0; ii < 4; ii++)
            {
                if (ss_Measurement.RawData[ii] != null)
                {
                    ss_Measurement.ProcessedData[ii] = new double[ss_Measurement.RawData[ii].Length];
                }
                else
                {
                    ss_Measurement.ProcessedData[ii] = null;
                }
            }

            //  ---------------------------------
            //    Apply filters to each channel
            //  ---------------------------------
            for (ii = 0; ii < 4; ii++)
            {
                // A channel with no raw data is skipped; the channels after it are still filtered.
                if (ss_Measurement.RawData[ii] == null) continue;

                // The raw samples are copied into a new ScaledData array and the filter runs on
                // that copy, so RawData keeps the unfiltered values.
                ss_Measurement.ScaledData[ii] = new double[ss_Measurement.RawData[ii].Length];
                // ProcessedData is reallocated at the same length and receives the filtered
                // samples after FilterTimeData.
                ss_Measurement.ProcessedData[ii] = new double[ss_Measurement.ProcessedData[ii].Length];
                ss_Measurement.RawData[ii].CopyTo(ss_Measurement.ScaledData[ii], 0);

                for (jj = 0; jj < 10; jj++)
                {
                    // Row ii of filterChan selects which of the ten filters apply to this channel.
                    ss_FilterUsedState[jj] = ss_Setup.filterChan[ii, jj];
                }

                // Filtering uses the measurement's sample frequency, the hit count and the
                // pretrigger time along with the shared filter list.
                SpinScopeFunctions.FilterTimeData(ref ss_Measurement.ScaledData[ii], ss_Measurement.Setup.sampFreq, ss_Filter, tModal, ss_FilterUsedState, tFrfModule.HitCounter, ss_Measurement.Setup.preTrigTime);
                ss_Measurement.ScaledData[ii].CopyTo(ss_Measurement.ProcessedData[ii], 0);
            }


            // FFT_SIZE is a form field shared with other code; it is reset to 32768 after FreqRes
            // is computed from the size chosen here.
            FFT_SIZE = 65536;
            // Uses 65536 points only if one hit's share of the stimulus channel holds that many
            // samples, and falls back to 32768 otherwise.
            if (FFT_SIZE > ss_Measurement.ProcessedData[tFrfModule.StimChannel].Length / Math.Max(1, tFrfModule.HitCounter))
            {
                FFT_SIZE = 32768;
            }

            // Each of the three response channels is paired with the one stimulus channel.
            for (kk = 0; kk<3 ; kk++)
            {
                // A pair is processed only when both channel indexes are non-negative, both are
                // plot-enabled and both have processed data; otherwise that response's tFrfModule
                // arrays are left as loaded.
                if (tFrfModule.StimChannel >= 0 &&
                    ss_Measurement.plotEnabled[tFrfModule.StimChannel] &&
                    ss_Measurement.ProcessedData[tFrfModule.StimChannel] != null &&

                    tFrfModule.RespChannels[kk] >= 0 &&
                    ss_Measurement.plotEnabled[tFrfModule.RespChannels[kk]] &&
                    ss_Measurement.ProcessedData[tFrfModule.RespChannels[kk]] != null)
                {

                    int StimStart;
                    int StimLines;


                    StimLines = 0;
                    // Time and spectrum buffers are allocated fresh for each response, so nothing
                    // from one pair carries into the next.
                    double[] StimTmp = new double[FFT_SIZE];
                    double[] RespTmp = new double[FFT_SIZE];
                    double[] RefPowerTmp = new double[FRF_SIZE];
                    double[] RespPowerTmp = new double[FRF_SIZE];
                    double[,] CrossPowerTmp = new double[2, FRF_SIZE];


                    // Hit is a field, not a local; the loop runs at least once even when
                    // HitCounter is 0, and only hits marked active in HitActive are transformed.
                    for (Hit = 0; Hit < Math.Max(1, tFrfModule.HitCounter); Hit++)
                    {
                        if (tFrfModule.HitActive[Hit] == 1)
                        {

                            // Starts 2 ms before the pretrigger time; with a pretrigger of 0.01 s
                            // at 10000 samples per second this is 0.008 * 10000 = 80, and
                            // pretriggers under 2 ms clamp to 0.
                            StimStart = (int)((ss_Measurement.Setup.preTrigTime - 0.002) * ss_Measurement.Setup.sampFreq);
                            StimStart = Math.Max(0, StimStart);

                            // Each hit owns an equal share of the stimulus record; 200000 samples
                            // over 2 hits gives 100000 samples per hit.
                            StimLines = ss_Measurement.ProcessedData[tFrfModule.StimChannel].Length / Math.Max(1, tFrfModule.HitCounter);

                            // Each hit takes the samples of its own record from StimStart on, and the
                            // rest of the FFT buffer, which holds the previous hit's spectrum, is zeroed.
                            for (ii = 0; ii < StimTmp.Length; ii++)
                            {
                                StimTmp[ii] = (ii < StimLines - StimStart) ? ss_Measurement.ProcessedData[tFrfModule.StimChannel][ii + (int)Hit * StimLines + StimStart] : 0.0;
                            }
                            for (ii = 0; ii < StimTmp.Length; ii++)
                            {
                                RespTmp[ii] = (ii < StimLines - StimStart) ? ss_Measurement.ProcessedData[tFrfModule.RespChannels[kk]][ii + (int)Hit * StimLines + StimStart] : 0.0;
                            }

                            // Both buffers go through msp.FFT and are then passed to the spectrum
                            // calls, which fill FRF_SIZE lines.
                            msp.FFT(StimTmp, 0, 2);
                            msp.FFT(RespTmp, 0, 2);

                            msp.PowerSpec(StimTmp, RefPowerTmp, FRF_SIZE);
                            msp.PowerSpec(RespTmp, RespPowerTmp, FRF_SIZE);
                            // The cross spectrum is written as two rows, real parts in row 0 and
                            // imaginary parts in row 1.
                            msp.CrossSpec(RespTmp, StimTmp, CrossPowerTmp, FRF_SIZE);
                        }

                    }

                    // Denominators are floored at 1e-20 so lines with zero reference power give a
                    // large finite value instead of dividing by zero.
                    float lowest_float = (float)(1e-20);

                    tFrfModule.Real[kk] = new double[FRF_SIZE];
                    tFrfModule.Imag[kk] = new double[FRF_SIZE];
                    tFrfModule.Mag[kk] = new double[FRF_SIZE];
                    tFrfModule.Phase[kk] = new double[FRF_SIZE];
                    tFrfModule.Coh[kk] = new double[FRF_SIZE];
                    double PhaseOffset = 0.0;
                    for (ii = 0; ii < FRF_SIZE; ii++)
                    {
                        // The transfer function is the cross spectrum divided by the stimulus auto
                        // spectrum, and coherence is the squared cross-spectrum magnitude over the
                        // product of the two auto spectra.
                        tFrfModule.Real[kk][ii] = (CrossPowerTmp[0, ii] / Math.Max(RefPowerTmp[ii], lowest_float));
                        tFrfModule.Imag[kk][ii] = (CrossPowerTmp[1, ii] / Math.Max(RefPowerTmp[ii], lowest_float));
                        tFrfModule.Coh[kk][ii] = (float)((CrossPowerTmp[0, ii] * CrossPowerTmp[0, ii] + CrossPowerTmp[1, ii] * CrossPowerTmp[1, ii]) / (Math.Max(RefPowerTmp[ii] * RespPowerTmp[ii],lowest_float)));

                        // Magnitude comes from the real and imaginary parts, and phase comes from
                        // Atan2 in degrees, between -180 and 180 since PhaseOffset stays 0.
                        tFrfModule.Mag[kk][ii] = Math.Sqrt(tFrfModule.Real[kk][ii] * tFrfModule.Real[kk][ii] + tFrfModule.Imag[kk][ii] * tFrfModule.Imag[kk][ii]);
                        tFrfModule.Phase[kk][ii] = PhaseOffset + (180.0 / Math.PI) * Math.Atan2(tFrfModule.Imag[kk][ii], tFrfModule.Real[kk][ii]);
                    }
                }


            }


            // Machine, holder, tool and material settings replace the form's own only after the
            // file has loaded and been processed.
            Machine.Copy(tMachine);
            Holder.Copy(tHolder);
            Tool.Copy(tTool);
            Material.Copy(tMaterial);
            // Uses the FFT size chosen above; at 10000 samples per second and 32768 points this is
            // about 0.305 Hz per line.
            Data.FreqRes = ss_Measurement.Setup.sampFreq / FFT_SIZE;

            // Channel 0 is enabled and channels 1 to 5 are disabled.
            Data.Enable[0] = 1;
            for (ii = 1; ii < 6; ii++) Data.Enable[ii] = 0;

            // Only the first response's results are stored, with real and imaginary parts
            // interleaved in ComplexG.
            for (ii = 0; ii < FRF_SIZE; ii++)
            {
                Data.ComplexG[0, ii * 2] = (float)tFrfModule.Real[0][ii];
                Data.ComplexG[0, ii * 2 + 1] = (float)tFrfModule.Imag[0][ii];
                Data.Coherence[0, ii] = (float)tFrfModule.Coh[0][ii];
            }

            // Channel 0 takes the stimulus sensor and the first response's sensor from the file.
            Ch[0].StimSensor.Copy(ss_Sensor[tFrfModule.StimChannel]);
            Ch[0].RespSensor.Copy(ss_Sensor[tFrfModule.RespChannels[0]]);
            // FreqRes has already been computed, so FFT_SIZE can go back to 32768 for the rest of
            // the program.
            FFT_SIZE = 32768;
            Ch[0].Integration = ss_Setup.integration[tFrfModule.RespChannels[0]];


            ShowNewMaxPlot(0);

        } // end of import spinscope file function

        // ---------------------------------------------------------------
        //  ExportStabilityXML
        //    Exports stability diagram as an XML file.
        // ---------------------------------------------------------------
        public int ExportStabilityXML()
        {
            // Returns -1 when the save dialog is cancelled or the file cannot be created, and 0
            // after the document is written.
            int ii;

            // --------------------
            //  Get file to write
            // --------------------
            SaveFileDialog sd = new SaveFileDialog();
            sd.Title = "DRAVEVEX Speed Cast - Export Display Data as XML";
            sd.Filter = "XML Files (*.xml)|*.xml"
                      + "|All files (*.*)|*.*";
            sd.InitialDirectory = Prefs.DataDirectory;
            sd.FilterIndex = 0;
            sd.RestoreDirectory = true;
            sd.OverwritePrompt = true;

            if (sd.ShowDialog() != DialogResult.OK) { return -1; }

            // -------------------------------
            //  Open the file for XML output
            // -------------------------------
            XmlTextWriter wXml;
            try
            {
                // The file is written as UTF-8 without a byte order mark.
                wXml = new XmlTextWriter(sd.FileName, new UTF8Encoding(false));
            }
            catch
            {
                // This return comes before the culture change below, so there is nothing to
                // restore.
                MessageBox.Show("Unable to save to: " + sd.FileName, "File Save Error!", MessageBoxButtons.OK);
                return -1;
            }


            // -----------------------------
            //   Show save progress window
            // -----------------------------
            DlgSaveProgress dlg = new DlgSaveProgress();
            // Refresh paints the progress window right away, since the writing below runs on the
            // same thread.
            dlg.Show();
            dlg.Refresh();

            // ------------------------------
            //  Set weird number format
            // ------------------------------
            System.Globalization.CultureInfo myCI = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            System.Globalization.CultureInfo CI_backup = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            myCI.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = myCI;


            // Indented output without namespace handling, under one root element DravevexDataFile
            // that the end of the method closes.
            wXml.Formatting = Formatting.Indented;
            wXml.Namespaces = false;
            wXml.WriteStartDocument();
            wXml.WriteStartElement("", "DravevexDataFile", "");

            // -------------------
            //   Parameter data
            // -------------------
            ii = 0;
            // Sections follow in a fixed order: parameters, six channels, tool, holder, material,
            // machine, cut, stability, then modal data.
            P.FileWrite(wXml);

            // -------------------------------
            //   Channel data for display data
            // -------------------------------
            for (ii = 0; ii < 6; ii++)
            {
                // Each channel writes itself with its own index 0 to 5.
                Ch[ii].FileWrite(wXml, ii);
            }

            // ------------------------
            //   Tool holder data
            // ------------------------
            Tool.FileWrite(wXml);
            Holder.FileWrite(wXml);

            // -------------------
            //   Material Data
            // -------------------
            Material.FileWrite(wXml);
            Machine.FileWrite(wXml);
            Cut.FileWrite(wXml);

            // -------------------
            //  Stability data
            // -------------------
            Stability.FileWrite(wXml);

            // -------------------
            //  Modal data
            // -------------------
            Modes.FileWrite(wXml);
            // The two artifact modal sets use the same writer under different element names.
            ArtifactDirect.FileWrite(wXml, "ArtifactModalParams");
            ArtifactCross.FileWrite(wXml, "ArtifactModalCrossParams");

            // --------------------------------
            //   Export plot if lobe graphic
            // --------------------------------
            if ((CurrentPlot != 28) && (CurrentPlot != 29) && (CurrentPlot != 30) && (CurrentPlot != 60) && (CurrentPlot != 61))
            {
                MaxPlot1.ExportAsXML(-1, wXml);
            }
            else
            {
                wXml.WriteStartElement("", "StabilityPlotData", "");

                StringBuilder sb = new StringBuilder();
                // Spindle speeds are the X values of series 50, one decimal each, separated by
                // single spaces.
                for (ii = 0; ii < MaxPlot1.S[50].YData.Length; ii++)
                {
                    if (ii != 0) sb.Append(" ");
                    sb.Append(MaxPlot1.S[50].XValue(ii).ToString("F1"));
                }
                wXml.WriteElementString("SpindleSpeeds_rpm", sb.ToString());

                // One Y series is chosen by the current plot: 28 uses series 50, 29 uses 52, 30
                // uses 54, and 60 and 61 use 50 again, with the element's unit suffix set by
                // Prefs.MetricUnits.
                sb = new StringBuilder();
                if (CurrentPlot == 28)
                {
                    for (ii = 0; ii < MaxPlot1.S[50].YData.Length; ii++)
                    {
                        if (ii != 0) sb.Append(" ");
                        sb.Append(MaxPlot1.S[50].YValue(ii).ToString("F3"));
                    }
                    if (Prefs.MetricUnits == 1)
                    {
                        wXml.WriteElementString("DepthsOfCut_mm", sb.ToString());
                    }
                    else
                    {
                        wXml.WriteElementString("DepthsOfCut_in", sb.ToString());
                    }

                }
                if (CurrentPlot == 29)
                {
                    for (ii = 0; ii < MaxPlot1.S[52].YData.Length; ii++)
                    {
                        if (ii != 0) sb.Append(" ");
                        sb.Append(MaxPlot1.S[52].YValue(ii).ToString("F3"));
                    }
                    if (Prefs.MetricUnits == 1)
                    {
                        wXml.WriteElementString("Power_kW", sb.ToString());
                    }
                    else
                    {
                        wXml.WriteElementString("Power_hp", sb.ToString());
                    }

                }
                if (CurrentPlot == 30)
                {
                    for (ii = 0; ii < MaxPlot1.S[54].YData.Length; ii++)
                    {
                        if (ii != 0) sb.Append(" ");
                        sb.Append(MaxPlot1.S[54].YValue(ii).ToString("F3"));
                    }
                    if (Prefs.MetricUnits == 1)
                    {
                        wXml.WriteElementString("MRR_cm3permin", sb.ToString());
                    }
                    else
                    {
                        wXml.WriteElementString("MRR_in3permin", sb.ToString());
                    }
                }
                if (CurrentPlot == 60)
                {
                    for (ii = 0; ii < MaxPlot1.S[50].YData.Length; ii++)
                    {
                        if (ii != 0) sb.Append(" ");
                        sb.Append(MaxPlot1.S[50].YValue(ii).ToString("F3"));
                    }
                    if (Prefs.MetricUnits == 1)
                    {
                        wXml.WriteElementString("AreaOfCut_mm2", sb.ToString());
                    }
                    else
                    {
                        wXml.WriteElementString("AreaOfCut_in2", sb.ToString());
                    }

                }
                if (CurrentPlot == 61)
                {
                    for (ii = 0; ii < MaxPlot1.S[50].YData.Length; ii++)
                    {
                        if (ii != 0) sb.Append(" ");
                        sb.Append(MaxPlot1.S[50].YValue(ii).ToString("F3"));
                    }
                    if (Prefs.MetricUnits == 1)
                    {
                        wXml.WriteElementString("AxialFeedrate_mmpermin", sb.ToString());
                    }
                    else
                    {
                        wXml.WriteElementString("AxialFeedrate_ipm", sb.ToString());
                    }
                }

                sb = new StringBuilder();
                // Chatter frequencies come from the Y values of series 51.
                for (ii = 0; ii < MaxPlot1.S[51].YData.Length; ii++)
                {
                    if (ii != 0) sb.Append(" ");
                    sb.Append(MaxPlot1.S[51].YValue(ii).ToString("F3"));
                }
                wXml.WriteElementString("ChatterFrequencies_Hz", sb.ToString());

                // Natural frequencies take every third Y value of series 78, and the element is
                // written only when that series has data.
                if (MaxPlot1.S[78].YData != null)
                {
                    sb = new StringBuilder();
                    for (ii = 0; ii < MaxPlot1.S[78].YData.Length; ii += 3)
                    {

                        if (ii != 0) sb.Append(" ");
                        sb.Append(MaxPlot1.S[78].YValue(ii).ToString("F2"));
                    }
                    wXml.WriteElementString("NaturalFrequencies_Hz", sb.ToString());
                }
                if (MaxPlot1.S[80].YData != null)
                {
                    sb = new StringBuilder();
                    // Series 80 is read as X pairs, each written as a range such as
                    // "8000_to_9500".
                    for (ii = 0; ii < MaxPlot1.S[80].YData.Length; ii += 2)
                    {
                        if (ii != 0) sb.Append(" ");
                        sb.Append(MaxPlot1.S[80].XValue(ii).ToString("F0") + "_to_" + MaxPlot1.S[80].XValue(ii + 1).ToString("F0"));
                    }
                    wXml.WriteElementString("ResonantSpeeds_rpm", sb.ToString());
                }
                wXml.WriteEndElement();
            }

            // Closes the root element before flushing and closing the file.
            wXml.WriteEndElement();
            wXml.Flush();
            wXml.Close();

            // The one second pause keeps the progress window on screen before it is closed.
            System.Threading.Thread.Sleep(1000);

            dlg.Close();
            dlg.Dispose();

            // -----------
            //  Clean up
            // -----------
            System.Threading.Thread.CurrentThread.CurrentCulture = CI_backup;

            return 0;
        }

        #region Graphic change functions

        /// <summary>
        /// Menu items select the matching tab of the plot control; the modal item also switches to
        /// the modal plot for the current channel.
        /// </summary>
        private void menuDRAVEVEX_Click(object sender, System.EventArgs e)
        {
            if (sender == menuDRAVEVEX) { MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabMain; }
            if (sender == menuLegend) { MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabLegend; }
            if (sender == menuCursors) { MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabCursors; }
            if (sender == menuRange) { MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabRange; }

            if (sender == menuModal)
            {
                // Plots 12 to 17 are already modal and are kept; for others the channel is
                // recovered from the plot number, so plot 33 gives channel 2 and modal plot 14,
                // and unmatched numbers use channel 0.
                if ((CurrentPlot < 12) || (CurrentPlot > 17))
                {
                    int ch = 0;
                    if ((CurrentPlot >= 0) && (CurrentPlot <= 5)) ch = CurrentPlot;
                    if ((CurrentPlot >= 6) && (CurrentPlot <= 11)) ch = CurrentPlot - 6;
                    if ((CurrentPlot >= 31) && (CurrentPlot <= 36)) ch = CurrentPlot - 31;
                    if ((CurrentPlot >= 37) && (CurrentPlot <= 42)) ch = CurrentPlot - 37;
                    if ((CurrentPlot >= 43) && (CurrentPlot <= 48)) ch = CurrentPlot - 43;
                    if ((CurrentPlot >= 49) && (CurrentPlot <= 54)) ch = CurrentPlot - 49;

                    ShowNewMaxPlot(12 + ch);
                }
                MaxPlot1.tabControl1.SelectedTab = MaxPlot1.tabModal;
            }
        }


        /// <summary>
        /// Reading then writing stores the panel's values in Cut and shows them back in their
        /// formatted form, before redrawing plot 55 or 56 by the selected graph button.
        /// </summary>
        private void tbRentero_Leave(object sender, System.EventArgs e)
        {
            RenteroRead();
            RenteroWrite();

            if (RenteroTab.rbGraphDOC.Checked)
            {
                ShowNewMaxPlot(55);
            }
            if (RenteroTab.rbGraphMRR.Checked)
            {
                ShowNewMaxPlot(56);
            }
        }

        /// <summary>
        /// Clears the stored best and worst Rentero results for both directions, then refreshes the
        /// panel and plot through the leave handler.
        /// </summary>
        private void tbRentero_ChangePlot(object sender, System.EventArgs e)
        {
            Cut.RenteroDownBestMRR = 0.0;
            Cut.RenteroDownBestDepth = 0.0;
            Cut.RenteroDownBestWidth = 0.0;
            Cut.RenteroDownBestDirection = 0.0;
            Cut.RenteroDownBestSS = 0.0;
            Cut.RenteroDownWorstMRR = null;
            Cut.RenteroDownWorstDepth = null;
            Cut.RenteroDownWorstDirection = 0.0;
            Cut.RenteroDownWorstSS = 0.0;
            Cut.RenteroUpBestMRR = 0.0;
            Cut.RenteroUpBestDepth = 0.0;
            Cut.RenteroUpBestWidth = 0.0;
            Cut.RenteroUpBestDirection = 0.0;
            Cut.RenteroUpBestSS = 0.0;
            Cut.RenteroUpWorstMRR = null;
            Cut.RenteroUpWorstDepth = null;
            Cut.RenteroUpWorstDirection = 0.0;
            Cut.RenteroUpWorstSS = 0.0;

            tbRentero_Leave(sender, e);

        }

        /// <summary>
        /// Fills the Rentero panel from Cut, showing either a single value box or a pair of sweep
        /// boxes for speed, chip load and direction according to each sweep flag.
        /// </summary>
        private void RenteroWrite()
        {
            double mod;
            RenteroTab.tbRenteroSS.Text = Cut.SpindleSpeed.ToString();
            RenteroTab.tbRenteroSS1.Text = Cut.RenteroSweepSS1.ToString("F0");
            RenteroTab.tbRenteroSS2.Text = Cut.RenteroSweepSS2.ToString("F0");
            if (Cut.RenteroSweepSS == 1)
            {
                RenteroTab.tbRenteroSS.Visible = false;
                RenteroTab.tbRenteroSS1.Visible = true;
                RenteroTab.tbRenteroSS2.Visible = true;
            }
            else
            {
                RenteroTab.tbRenteroSS.Visible = true;
                RenteroTab.tbRenteroSS1.Visible = false;
                RenteroTab.tbRenteroSS2.Visible = false;
            }

            // Chip load is multiplied by 1000 for the millimetre label or divided by 0.0254 for
            // the inch label; a stored 0.0001 shows as "0.100" or "0.0039".
            if (Prefs.MetricUnits == 1)
            {
                mod = 1000.0;
                RenteroTab.lbRenteroChipLoad.Text = "Chipload (mm)";
                RenteroTab.tbRenteroChipLoad.Text = String.Format("{0:F3}", Cut.ChipLoad * mod);
                RenteroTab.tbRenteroChip1.Text = String.Format("{0:F3}", Cut.RenteroSweepChip1 * mod);
                RenteroTab.tbRenteroChip2.Text = String.Format("{0:F3}", Cut.RenteroSweepChip2 * mod);
            }
            else
            {
                mod = 1.0 / 0.0254;
                RenteroTab.lbRenteroChipLoad.Text = "Chipload (in)";
                RenteroTab.tbRenteroChipLoad.Text = String.Format("{0:F4}", Cut.ChipLoad * mod);
                RenteroTab.tbRenteroChip1.Text = String.Format("{0:F4}", Cut.RenteroSweepChip1 * mod);
                RenteroTab.tbRenteroChip2.Text = String.Format("{0:F4}", Cut.RenteroSweepChip2 * mod);
            }    

            if (Cut.RenteroSweepChip == 1)
            {
                RenteroTab.tbRenteroChipLoad.Visible = false;
                RenteroTab.tbRenteroChip1.Visible = true;
                RenteroTab.tbRenteroChip2.Visible = true;
            }
            else
            {
                RenteroTab.tbRenteroChipLoad.Visible = true;
                RenteroTab.tbRenteroChip1.Visible = false;
                RenteroTab.tbRenteroChip2.Visible = false;
            }

            RenteroTab.tbRenteroDir.Text = Cut.CutDirection.ToString("F0");
            RenteroTab.tbRenteroDir1.Text = Cut.RenteroSweepDir1.ToString("F0");
            RenteroTab.tbRenteroDir2.Text = Cut.RenteroSweepDir2.ToString("F0");
            if (Cut.RenteroSweepDir == 1)
            {
                RenteroTab.tbRenteroDir.Visible = false;
                RenteroTab.tbRenteroDir1.Visible = true;
                RenteroTab.tbRenteroDir2.Visible = true;
            }
            else
            {
                RenteroTab.tbRenteroDir.Visible = true;
                RenteroTab.tbRenteroDir1.Visible = false;
                RenteroTab.tbRenteroDir2.Visible = false;
            }

            // The surface button is enabled only while at least one of the three quantities is
            // swept.
            if ((Cut.RenteroSweepSS == 1) || (Cut.RenteroSweepChip == 1) || (Cut.RenteroSweepDir == 1))
            {
                RenteroTab.bnRenteroSurface.Enabled = true;
            }
            else
            {
                RenteroTab.bnRenteroSurface.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the panel's state back into Cut, the inverse of RenteroWrite.
        /// </summary>
        private void RenteroRead()
        {
            double mod;

            if (RenteroTab.rbSpeeds.Checked)
            {
                Cut.RenteroSweepSS = 1;
            }
            else
            {
                Cut.RenteroSweepSS = 0;
            }
            if (RenteroTab.rbChipLoads.Checked)
            {
                Cut.RenteroSweepChip = 1;
            }
            else
            {
                Cut.RenteroSweepChip = 0;
            }
            if (RenteroTab.rbDirections.Checked)
            {
                Cut.RenteroSweepDir = 1;
            }
            else
            {
                Cut.RenteroSweepDir = 0;
            }

            // A value that fails to convert ends its try block, so the fields after it in the same
            // block keep their previous values.
            try
            {
                Cut.SpindleSpeed = Convert.ToInt32(RenteroTab.tbRenteroSS.Text);
                Cut.RenteroSweepSS1 = Convert.ToDouble(RenteroTab.tbRenteroSS1.Text);
                Cut.RenteroSweepSS2 = Convert.ToDouble(RenteroTab.tbRenteroSS2.Text);
                // A sweep range of 0 to 0 is replaced by the machine's minimum and maximum speeds.
                if ((Cut.RenteroSweepSS1 == 0.0) && (Cut.RenteroSweepSS2 == 0.0))
                {
                    Cut.RenteroSweepSS1 = Machine.MinSpeed;
                    Cut.RenteroSweepSS2 = Machine.MaxSpeed;
                }
            }
            catch { }

            // The factors undo RenteroWrite's scaling, so "0.100" entered in millimetres is stored
            // as 0.0001.
            if (Prefs.MetricUnits == 1)
            {
                mod = 1.0 / 1000.0;
            }
            else
            {
                mod = 0.0254;   // Convert to in
            }

            try
            {
                Cut.ChipLoad = Convert.ToDouble(RenteroTab.tbRenteroChipLoad.Text) * mod;
                Cut.RenteroSweepChip1 = Convert.ToDouble(RenteroTab.tbRenteroChip1.Text) * mod;
                Cut.RenteroSweepChip2 = Convert.ToDouble(RenteroTab.tbRenteroChip2.Text) * mod;
            }
            catch { }

            try
            {
                Cut.CutDirection = Convert.ToDouble(RenteroTab.tbRenteroDir.Text);
                Cut.RenteroSweepDir1 = Convert.ToDouble(RenteroTab.tbRenteroDir1.Text);
                Cut.RenteroSweepDir2 = Convert.ToDouble(RenteroTab.tbRenteroDir2.Text);
            }
            catch { }


        }
        

        /// <summary>
        /// When the Rentero tab becomes selected, the panel is refreshed from Cut and the plot
        /// chosen by the graph buttons is shown.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (MaxPlot1.tabControl1.SelectedTab == RenteroTab.tabRentero)
            {
                RenteroWrite();
                if (RenteroTab.rbGraphDOC.Checked)
                {
                    ShowNewMaxPlot(55);
                }
                if (RenteroTab.rbGraphMRR.Checked)
                {
                    ShowNewMaxPlot(56);
                }
            }
        }

        #endregion


    }
}
