/*
 * Builds export output from the current analysis. A dynamic dashboard page is made from an
 * embedded HTML template, with computed stability data injected as JavaScript arrays. The other
 * exports save a desktop screen capture as JPEG or BMP, write FRF data as a MATLAB script, and
 * write FRF and coherence records in UFF-58 text form. DashboardAsString temporarily changes
 * shared state (Cut, Stability.SLE, the license fields, the thread culture and the plot's
 * visibility) while it drives ShowNewMaxPlot repeatedly, then restores that state and redraws the
 * normal plot. Each file export asks for a path with a SaveFileDialog and writes to that path
 * directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;

namespace IxmeLia

{
    public partial class DRAVEVEX : System.Windows.Forms.Form
    {
        //*****************************************************************************
        //*            Build string for offline Dynamic Dashboard usage
        //*****************************************************************************
        public string DashboardAsString(out int Cancelled)
        {
            // Loop counters and scratch values. MaxPlotLen holds the length of whichever plot
            // series is being resampled at the moment, because the SLD, SLE and PGN series can
            // differ in length.
            int jj, ii, kk, MaxPlotLen;
            // These hold the caller's license values while both are raised to 1 around each plot
            // calculation in the width loop.
            int LicDRAVEVEX, LicDC;
            // The caller checks Cancelled. It stays 0 unless Escape is found held after a width
            // step, in which case it becomes 1 and the returned text holds only the steps finished
            // so far.
            Cancelled = 0;
            string ReadLine;
            StringBuilder sb;
            StreamReader DashFile;
            // The SLE switch is saved here because every width step forces it to 1. It is put back
            // after the template has been processed.
            int SLEonOff = Stability.SLE;
            // SavedCut receives a copy of Cut's fields. The sweep overwrites width, cut type and
            // sweep settings on Cut, and the copy lets Cut.Copy(SavedCut) restore the user's cut
            // at the end.
            CutParams SavedCut = new CutParams();

            SavedCut.Copy(Cut);

            //Opens file
            sb = new StringBuilder();
            // Scratch buffer for the 1000 resampled points of one output array. It is refilled for
            // each array and each width step.
            Double[] Temp = new Double[1000];
            // The template is read from an embedded resource. Every line is copied to the output
            // except the block from the DynamicDataStart marker to the DynamicDataEnd marker,
            // which is replaced by generated data.
            DashFile = new StreamReader(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("IxmeLia.OfflineDashboard2.htm"));
            // Two clones of the current culture are made. One is changed for output, and the other
            // keeps the user's settings so they can be restored afterwards.
            System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            System.Globalization.CultureInfo CultureInfoRestore = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();

            // Forcing "." as the decimal separator makes every ToString below produce valid
            // JavaScript numbers, for example 1.5 and not 1,5 on locales that use a comma. The
            // thread culture is restored near the end of the method.
            ci.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;

            // Escape is polled with GetAsyncKeyState between width steps. There is no key event
            // because the UI thread stays busy in the loop.
            System.Windows.Forms.Keys EscapeKey = Keys.Escape;

            while (!DashFile.EndOfStream)
            {
                // Read a line
                ReadLine = DashFile.ReadLine();

                // The marker line itself is not copied. The generated variable declarations take
                // its place.
                if (ReadLine.Contains("DynamicDataStart"))
                {
                    // Force sweep mode
                    Cut.WidthSweepEnable = 0;
                    Cut.DirectionSweepEnable = 1;
                    Cut.DirectionSweepSteps = 12;
                    
                    // Generate calculations
                    sb.Append("\r\n");
                    // The page title uses the current data file name without its extension.
                    sb.Append("var Title = 'Dynamic Cutting Calculator (DCC): " + Path.GetFileNameWithoutExtension(FileName) + "';\r\n");
                    sb.Append("var MinSpeed = " + Machine.MinSpeed + ";\r\n");
                    sb.Append("var MaxSpeed = " + Machine.MaxSpeed + ";\r\n");
                    // LimitDepth is used as the flute length only when it is positive and shorter
                    // than the tool's cut length. Otherwise the full cut length is used. Like the
                    // other lengths here, it is scaled by 1000 and given three decimals, so 0.025
                    // becomes "25.000".
                    if ((Cut.LimitDepth > 0) && (Cut.LimitDepth < Tool.CutLength))
                    {
                        sb.Append("var FluteLength = " + (1000 * Cut.LimitDepth).ToString("F3") + ";\r\n");
                    }
                    else
                    {
                        sb.Append("var FluteLength = " + (1000 * Tool.CutLength).ToString("F3") + ";\r\n");
                    }
                    sb.Append("var CutDiameter = " + (1000 * Tool.CutDiameter).ToString("F3") + ";\r\n");
                    // The text values go inside single-quoted JavaScript string literals, so each
                    // single quote is escaped with a backslash. A name like A'B is written as
                    // A\'B.
                    sb.Append("var Machine = '" + Machine.CustName.Replace("'", "\\'") + "';\r\n");
                    sb.Append("var MachineModel = '" + Machine.Model.Replace("'", "\\'") + "';\r\n");
                    sb.Append("var Holder = '" + Holder.CustName.Replace("'", "\\'") + "';\r\n");
                    sb.Append("var HolderModel = '" + Holder.HolderNumber.Replace("'", "\\'") + "';\r\n");
                    sb.Append("var Tool = '" + Tool.CustName.Replace("'", "\\'") + "';\r\n");
                    sb.Append("var ToolModel = '" + Tool.CutterNo.Replace("'", "\\'") + "';\r\n");
                    sb.Append("var ToolFlutes = " + Tool.Flutes + ";\r\n");
                    sb.Append("var Material = '" + Material.CustName.Replace("'", "\\'") + "';\r\n");
                    sb.Append("var MaterialGroup = '" + Material.Group.Replace("'", "\\'") + "';\r\n");
                    sb.Append("var MaterialSurfSpeed = " + Material.SurfaceSpeed.ToString("F6") + ";\r\n");
                    sb.Append("var DashMonochrome = " + Prefs.DashMonochrome.ToString() + ";\r\n");
                    sb.Append("var DashMaxWocPct = " + Cut.MaxWocPct.ToString("F0") + ";\r\n");
                    sb.Append("var SpindleSpeed = " + Cut.SpindleSpeed.ToString("F3") + ";\r\n");
                    sb.Append("var DOC = " + (Cut.DepthOfCut * 1000).ToString("F3") + ";\r\n");
                    sb.Append("var WOC = " + (Cut.WidthOfCut * 1000).ToString("F3") + ";\r\n");
                    sb.Append("var CutDirection = " + Cut.CutDirection.ToString("F0") + ";\r\n");

                    // GageLength adds the tool stickout, the holder gage length (or a fixed value
                    // when the holder's gage length is not positive), and every adapter gage
                    // length that is positive. With stickout 0.05, holder 0.1 and one adapter
                    // 0.02, the total is 0.17, written as "170.000".
                    Double GageLength;
                    if (Holder.GageLength > 0)
                    {
                        GageLength = Tool.Stickout + Holder.GageLength;
                    }
                    else
                    {
                        GageLength = Tool.Stickout + 0.07619999999999999;
                    }
                    for (ii=0; ii<Adapters.Length; ii++)
                    {
                        if (Adapters[ii].GageLength > 0)
                        {
                            GageLength += Adapters[ii].GageLength;
                        }
                    }
                    sb.Append("var GageLength = " + (GageLength * 1000).ToString("F3") + ";\r\n");

                    sb.Append("var Chipload = " + (1000 * Cut.ChipLoad).ToString("F3") + ";\r\n");
                    sb.Append("var KS = " + Material.Ks.ToString("F3") + ";\r\n");
                    sb.Append("var MaxPower = " + Machine.Power.ToString("F3") + ";\r\n");
                    sb.Append("var Flutes = " + Tool.Flutes.ToString("F3") + ";\r\n");

                    // Metric is 1 only when Prefs.MetricUnits equals 1. Any other value writes 0.
                    if (Prefs.MetricUnits == 1)
                    {
                        sb.Append("var Metric=1;\r\n");
                    }
                    else
                    {
                        sb.Append("var Metric=0;\r\n");
                    }


                    // The arrays are declared with length 1 and then assigned by index 0 to 10 in
                    // the loop below. JavaScript arrays grow when an index beyond their length is
                    // assigned.
                    sb.Append("var LobeDataHi = new Array(1);\r\n");
                    sb.Append("var LobeDataLo = new Array(1);\r\n");
                    sb.Append("var SLE = new Array(1);\r\n");
                    sb.Append("var CDD = new Array(1);\r\n");

                    // The wait dialog is shown modeless and repainted by hand after each step,
                    // because the loop blocks normal message processing.
                    DlgWait Wait = new DlgWait();
                    Wait.Text = "Calculating...(Hold ESC to cancel)";
                    Wait.lbMessage.Text = "0%";
                    Wait.Show();
                    Wait.Invalidate();
                    Wait.Update();

                    // Eleven width steps run for kk = 0 to 10. The width of cut is kk/10 of the
                    // cutter diameter, except that kk = 0 uses 0.001 of the diameter so the width
                    // is never zero. Only kk = 10 (full width) uses cut type 0; all other steps
                    // use type 1. With diameter 0.012 and kk = 3, the width is 0.0036.
                    for (kk = 0; kk<11; kk++)
                    {
                        // NeedToCalcLobes is set on every step so ShowNewMaxPlot recomputes for
                        // the new width. Stability.SLE is forced to 1 each time and restored to
                        // the saved value at the end.
                        NeedToCalcLobes = true;
                        Stability.SLE = 1;
                        if (kk == 10)
                        {
                            Cut.CutType = 0;    // face mill
                        }
                        else
                        {
                            Cut.CutType = 1;    // angular entry
                        }
                        if (kk == 0)
                        {
                            Cut.WidthOfCut = 0.001 * Tool.CutDiameter;
                        }
                        else
                        {
                            Cut.WidthOfCut = Tool.CutDiameter * (kk / 10.0);
                        }
                        Cut.WidthSweepEnable = 0;
                        Cut.DirectionSweepEnable = 1;
                        Cut.DirectionSweepSteps = 12;
                        // The plot is hidden while it is recalculated eleven times. It is made
                        // visible again after restoration.
                        MaxPlot1.Visible = false;
                        // The license fields are saved, raised to 1 only for the ShowNewMaxPlot
                        // call, and put back immediately after it.
                        LicDRAVEVEX = LicenseDRAVEVEX;
                        LicDC = LicenseDC;
                        LicenseDRAVEVEX = 1;
                        LicenseDC = 1;
                        ShowNewMaxPlot(srDynDashboard);
                        LicenseDRAVEVEX = LicDRAVEVEX;
                        LicenseDC = LicDC;

                        // Resampling maps output point ii to speed MinSpeed + (MaxSpeed −
                        // MinSpeed)·ii/1000. That speed becomes series index len·speed/MaxSpeed,
                        // clamped to 0..len−1, so the index is treated as proportional to speed
                        // with the end at MaxSpeed. With len 2000, MinSpeed 1000, MaxSpeed 20000
                        // and ii 500, the speed is 10500 and jj is 1050.
                        MaxPlotLen = MaxPlot1.S[(int)srSLD].YData.Length;
                        sb.Append("LobeDataHi[" + kk + "] = [");
                        for (ii = 0; ii < 1000; ii++)
                        {
                            jj = (int)(MaxPlotLen * (Machine.MinSpeed + ((Machine.MaxSpeed - Machine.MinSpeed) * (ii / 1000.0))) / Machine.MaxSpeed);
                            if (jj < 0)
                            {
                                jj = 0;
                            }
                            if (jj >= MaxPlotLen)
                            {
                                jj = MaxPlotLen - 1;
                            }

                            // Values above 1e10 are clipped so the output stays a finite number.
                            // Only the upper side is clipped; other values pass through unchanged.
                            Temp[ii] = MaxPlot1.S[(int)(srSLD)].YData[jj];
                            // Clip any infinite values
                            if (Temp[ii] > 1e10)
                                Temp[ii] = 1e10;

                            // Every point except the last is followed by ", ". The 1000th point
                            // closes the JavaScript array literal with "];".
                            if (ii != 999)
                            {
                                sb.Append((Temp[ii] * 1000).ToString("F3") + ", ");
                            }
                            else
                            {
                                sb.Append((Temp[ii] * 1000).ToString("F3") + "];\r\n");
                            }

                        }

                        // LobeDataLo resamples the same SLD series as LobeDataHi. The difference
                        // comes from the AddUncertainty2 call below, which receives Temp before it
                        // is written.
                        sb.Append("LobeDataLo[" + kk + "] = [");
                        for (ii = 0; ii < 1000; ii++)
                        {
                            jj = (int)(MaxPlotLen * (Machine.MinSpeed + ((Machine.MaxSpeed - Machine.MinSpeed) * (ii / 1000.0))) / Machine.MaxSpeed);
                            if (jj < 0)
                            {
                                jj = 0;
                            }
                            if (jj >= MaxPlotLen)
                            {
                                jj = MaxPlotLen - 1;
                            }

                            Temp[ii] = MaxPlot1.S[(int)(srSLD)].YData[jj];
                            // Clip any infinite values
                            if (Temp[ii] > 1e10)
                                Temp[ii] = 1e10;

                        }
                        // Temp is passed with the stability speed and depth uncertainty settings
                        // and 1e6. Whatever the call changes in the array is what gets written to
                        // LobeDataLo.
                        DravevexCalculations.AddUncertainty2(Temp, Stability.UncertainSpeed, Stability.UncertainDepth, 1e6);
                        for (ii = 0; ii < 1000; ii++)
                        {
                            if (ii != 999)
                            {
                                sb.Append((Temp[ii] * 1000).ToString("F3") + ", ");
                            }
                            else
                            {
                                sb.Append((Temp[ii] * 1000).ToString("F3") + "];\r\n");
                            }

                        }


                        // SLE comes from the srSLE series, with its own length and resampling. It
                        // has no clipping and uses five decimals.
                        sb.Append("SLE[" + kk + "] = [");
                        MaxPlotLen = MaxPlot1.S[(int)srSLE].YData.Length;
                        for (ii = 0; ii < 1000; ii++)
                        {
                            jj = (int)(MaxPlotLen * (Machine.MinSpeed + ((Machine.MaxSpeed - Machine.MinSpeed) * (ii / 1000.0))) / Machine.MaxSpeed);
                            if (jj < 0)
                            {
                                jj = 0;
                            }
                            if (jj >= MaxPlotLen)
                            {
                                jj = MaxPlotLen - 1;
                            }

                            Temp[ii] = MaxPlot1.S[(int)(srSLE)].YData[jj];
                        }
                        for (ii = 0; ii < 1000; ii++)
                        {
                            if (ii != 999)
                            {
                                sb.Append((Temp[ii] * 1000).ToString("F5") + ", ");
                            }
                            else
                            {
                                sb.Append((Temp[ii] * 1000).ToString("F5") + "];\r\n");
                            }

                        }

                        // CDD is filled the same way from the srPGN series, also with five
                        // decimals and no clipping.
                        sb.Append("CDD[" + kk + "] = [");
                        MaxPlotLen = MaxPlot1.S[(int)srPGN].YData.Length;
                        for (ii = 0; ii < 1000; ii++)
                        {
                            jj = (int)(MaxPlotLen * (Machine.MinSpeed + ((Machine.MaxSpeed - Machine.MinSpeed) * (ii / 1000.0))) / Machine.MaxSpeed);
                            if (jj < 0)
                            {
                                jj = 0;
                            }
                            if (jj >= MaxPlotLen)
                            {
                                jj = MaxPlotLen - 1;
                            }

                            Temp[ii] = MaxPlot1.S[(int)(srPGN)].YData[jj];
                        }
                        for (ii = 0; ii < 1000; ii++)
                        {
                            if (ii != 999)
                            {
                                sb.Append((Temp[ii] * 1000).ToString("F5") + ", ");
                            }
                            else
                            {
                                sb.Append((Temp[ii] * 1000).ToString("F5") + "];\r\n");
                            }

                        }

                        // DoEvents before and after the dialog update lets pending messages,
                        // including the repaint, be processed between steps.
                        System.Windows.Forms.Application.DoEvents();
                        Wait.Text = "Calculating...";
                        // Progress counts finished steps out of 11, so after the third step (kk =
                        // 2) the dialog shows "27%".
                        Wait.lbMessage.Text = (100.0 * (kk + 1) / 11).ToString("F0") + "%";
                        Wait.Invalidate();
                        Wait.Update();
                        System.Windows.Forms.Application.DoEvents();

                        // A negative GetAsyncKeyState result means the key is down at that moment.
                        // It is checked only after a full step, so Escape must be held until the
                        // current step ends. Setting kk past 10 ends the loop, and the already
                        // written arrays stay in the output.
                        if (WindowsFunctions.GetAsyncKeyState(EscapeKey) < 0)
                        {
                            Cancelled = 1;
                            kk = 12;
                        }
                    }
                    // The wait dialog is closed and disposed once, after the loop ends normally or
                    // is cancelled.
                    Wait.Close();
                    Wait.Dispose();

                    // Skip to the end tag
                    sb.Append("\r\n");
                    // Template lines up to and including the DynamicDataEnd line are read and
                    // discarded. The outer loop then continues with the line after the end marker,
                    // so that marker is not copied either.
                    while (!ReadLine.Contains("DynamicDataEnd"))
                    {
                        ReadLine = DashFile.ReadLine();
                    }

                }
                else
                {
                    // Lines outside the marked block are copied verbatim, each ended with CRLF.
                    sb.Append(ReadLine + "\r\n");
                }
            }

            // The user's culture is restored before the shared state, so later formatting
            // elsewhere uses their normal separators again.
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfoRestore;

            // After Cut and SLE are restored, a forced recalculation with ShowNewMaxPlot(0)
            // redraws the normal plot from the user's own cut settings. The plot is then shown
            // again.
            NeedToCalcLobes = true;
            Stability.SLE = SLEonOff;
            Cut.Copy(SavedCut);
            ShowNewMaxPlot(0);
            MaxPlot1.Visible = true;
            return sb.ToString();
        }
        //*****************************************************************************
        //*            Export a screen shot
        //*****************************************************************************
        private void menuExportScreenCapture_Click(object sender, System.EventArgs e)
        {
            // A nonzero result from CheckCopyProtection ends the export without a message.
            if (CheckCopyProtection() != 0)
            {
                return;
            }
            // Any license tier above 0 blocks the export with an error message.
            if (Data.LicenseTier > 0)
            {
                MessageBox.Show("This data file is not configured to allow export functions.", "Export Error");
                return;
            }


            string OutputFile;

            SaveFileDialog Dlg;
            Dlg = new SaveFileDialog();
            Dlg.Title = "Export Screen Capture";
            Dlg.Filter = "JPEG Files (*.jpeg)|*.jpeg|BMP Files (*.bmp)|*.bmp";
            Dlg.InitialDirectory = CurrentDirectory;
            Dlg.FilterIndex = 0;
            Dlg.RestoreDirectory = true;

            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                OutputFile = Dlg.FileName;
                Dlg.Dispose();
            }
            else
            {
                return;
            }

            int hwindowDC, hwindowCompatibleDC;
            int hbitmap;
            // This captures the whole desktop, not just this form. The desktop DC is read, and a
            // memory DC and a bitmap are created at the desktop's HORZRES by VERTRES size.
            hwindowDC = User32.GetWindowDC(User32.GetDesktopWindow());
            hwindowCompatibleDC = GDI32.CreateCompatibleDC(hwindowDC);
            hbitmap = GDI32.CreateCompatibleBitmap(hwindowDC, GDI32.GetDeviceCaps(hwindowDC, GDI32.HORZRES), GDI32.GetDeviceCaps(hwindowDC, GDI32.VERTRES));

            // The bitmap has to be selected into the memory DC first, so that the SRCCOPY BitBlt
            // writes the desktop pixels into it.
            GDI32.SelectObject(hwindowCompatibleDC, hbitmap);
            GDI32.BitBlt(hwindowCompatibleDC, 0, 0, GDI32.GetDeviceCaps(hwindowDC, GDI32.HORZRES), GDI32.GetDeviceCaps(hwindowDC, GDI32.VERTRES), hwindowDC, 0, 0, GDI32.SRCCOPY);

            // A managed Bitmap is built from the GDI bitmap handle so the System.Drawing encoders
            // can save it.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(Image.FromHbitmap(new IntPtr(hbitmap)), Image.FromHbitmap(new IntPtr(hbitmap)).Width, Image.FromHbitmap(new IntPtr(hbitmap)).Height);
            // The format depends only on how the chosen name ends. Names ending in lowercase "bmp"
            // are saved as BMP, and anything else is saved as JPEG.
            if (OutputFile.EndsWith("bmp"))
            {
                bitmap.Save(OutputFile, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            else
            {
                bitmap.Save(OutputFile, System.Drawing.Imaging.ImageFormat.Jpeg);
            }

            // You must tell windows that you have finished with this device context after obtaining a reference to it using the GetDC method by calling the
            // ReleaseDC method.
            User32.ReleaseDC(User32.GetDesktopWindow(), hwindowDC);

            // You must call the DeleteDC method to free up system resources when you have a memory device context that you have created using the CreateDC method.
            GDI32.DeleteDC(hwindowCompatibleDC);
            // The GDI bitmap handle is deleted after the managed bitmap has been saved.
            GDI32.DeleteObject(hbitmap);
        }

        //*****************************************************************************
        //*            Export a text file containing the FRF in matlab format
        //*****************************************************************************
        private void ExportMatlab(int Offset)
        {
            // Offset picks which series in MaxPlot1.S are exported. Channel ii's real part is at
            // ii*2+Offset and its imaginary part is at ii*2+1+Offset.
            int ii, jj;
            StreamWriter SW;
            string OutputFile;

            SaveFileDialog Dlg;
            Dlg = new SaveFileDialog();

            // The dialog object already exists, but if copy protection fails the method returns
            // before it is shown.
            if (CheckCopyProtection() != 0)
            {
                return;
            }

            Dlg.Title = "Export FRF Data as Matlab M-File";
            Dlg.Filter = "M files (*.m)|*.m|All files (*.*)|*.*";
            Dlg.FilterIndex = 0;
            Dlg.RestoreDirectory = true;
            Dlg.FileName = "";

            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                OutputFile = Dlg.FileName;
            }
            else
            {
                return;
            }
            try
            {
                // File.Create creates the chosen file or truncates an existing one. If opening
                // fails, a message is shown and nothing is written.
                SW = new StreamWriter(File.Create(OutputFile));
            }
            catch
            {
                // The first argument of MessageBox.Show is the message text and the second is the
                // caption, so the file name appears in the title bar.
                MessageBox.Show("Unable to Export FRF Data", "The file [" + OutputFile + "] could not be opened.", MessageBoxButtons.OK);
                return;
            }
            StringBuilder sb = new StringBuilder(5000);
            StringBuilder tagname = new StringBuilder(5000);


            //****************************
            // Frequency

            sb.Append("Freq = [");
            // The frequency row has FRF_SIZE values of jj·FreqRes. It uses the invariant culture
            // so decimals use ".". With FreqRes 0.5 the row begins "0.000 0.500 1.000".
            for (jj = 0; jj < FRF_SIZE; jj++)
            {
                sb.Append(((jj) * Data.FreqRes).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + " ");
            }
            sb.Append("];\r\n");
            SW.WriteLine(sb);


            // Each measured channel
            for (ii = 0; ii < 6; ii++)
            {
                //********************
                // Real Measurements
                if (Ch[ii].Enable == 1)
                {
                    // For each of the six channels that is enabled, a Real<n> row and an Imag<n>
                    // row are written, with n = ii + 1, as twelve-decimal invariant-culture
                    // values.
                    sb = new StringBuilder(5000);
                    sb.Append("Real" + String.Format("{0:D}", ii + 1) + " = [");
                    for (jj = 0; jj < FRF_SIZE; jj++)
                    {
                        sb.Append(MaxPlot1.S[ii * 2 + Offset].YData[jj].ToString("F12", System.Globalization.CultureInfo.InvariantCulture) + " ");
                    }
                    sb.Append("];\r\n");
                    SW.WriteLine(sb);

                    //********************
                    // Imaginary Measurements
                    sb = new StringBuilder(5000);
                    sb.Append("Imag" + String.Format("{0:D}", ii + 1) + " = [");
                    for (jj = 0; jj < FRF_SIZE; jj++)
                    {
                        sb.Append(MaxPlot1.S[ii * 2 + 1 + Offset].YData[jj].ToString("F12", System.Globalization.CultureInfo.InvariantCulture) + " ");
                    }
                    sb.Append("];\r\n");
                    SW.WriteLine(sb);
                }
            }


            // Write out Save statement
            if (FileName.Length > 3)
            {
                // The save command is built in its own builder while the Meas lines are written.
                // It names the data file without extension when FileName is longer than three
                // characters, and DravevexData otherwise.
                tagname.Append("save " + Path.GetFileNameWithoutExtension(FileName) + " Freq");
            }
            else
            {
                tagname.Append("save DravevexData Freq");
            }
            sb.Append("\r\nfreq = Freq'\r\n");

            // Complex Values
            for (ii = 0; ii < 6; ii++)
            {
                //********************
                // Real Measurements
                if (Ch[ii].Enable == 1)
                {
                    sb = new StringBuilder(50);
                    // Transposing each row vector with ' gives column vectors, so Meas<n> is a
                    // complex column of real plus 1i times imaginary, for example Meas2 = Real2' +
                    // 1i*Imag2'.
                    sb.Append("Meas" + String.Format("{0:D}", ii + 1) + " = Real" + String.Format("{0:D}", ii + 1) + "' + 1i*Imag" + String.Format("{0:D}", ii + 1) + "';\r\n");
                    SW.WriteLine(sb);
                    tagname.Append(" Meas" + String.Format("{0:D}", ii + 1));
                }
            }
            tagname.Append("\r\n");
            // The save line is written last, so every variable it lists is already defined when
            // MATLAB runs the script.
            SW.WriteLine(tagname);



            SW.Close();
            SW.Dispose();


        }

        //*****************************************************************************
        //*            Export a text file contianing the FRF in UFF-58 format
        //*****************************************************************************
        private void ExportUFF58()
        {
            // For each enabled channel among the first five, two UFF-58 datasets are written: the
            // calibrated complex FRF and the coherence. Each dataset is wrapped between "    -1"
            // delimiter lines.
            int ii, jj;
            StreamWriter SW;
            string OutputFile, S;


            SaveFileDialog Dlg;
            Dlg = new SaveFileDialog();
            Dlg.Title = "Export UFF-58 File";
            Dlg.Filter = "UFF Files (*.unv)|*.unv|All files (*.*)|*.*";
            Dlg.InitialDirectory = CurrentDirectory;
            Dlg.FilterIndex = 0;
            Dlg.RestoreDirectory = true;

            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                OutputFile = Dlg.FileName;
                Dlg.Dispose();
            }
            else
            {
                return;
            }

            try
            {
                // Creating the StreamWriter overwrites any existing file at the chosen path. If
                // that fails, a message is shown and the method returns.
                SW = new StreamWriter(OutputFile);
            }
            catch
            {
                SW = null;
                MessageBox.Show("Unable to open file: " + OutputFile, "Error Exporting Data", MessageBoxButtons.OK);
                return;
            }

            for (jj = 0; jj < 5; jj++)
            {
                if (Ch[jj].Enable == 1)
                {
                    // A dataset opens with a "    -1" line and then the dataset type 58. The
                    // matching closing "    -1" comes after the data values.
                    SW.WriteLine("    -1");
                    SW.WriteLine("    58");
                    for (ii = 0; ii < 5; ii++)
                    {
                        SW.WriteLine("Comment Line {0:D}                                                                  ", ii + 1);
                        // 3   NUMBER OF DATA VALUES PER SET FOR NON-UNEVENLY SPACED TABLES
                        // 4   FUNCTION TYPE
                        //       0  = GENERAL OR UNKNOWN FUNCTION
                        //       1  = TIME RESPONSE
                        //       2  = AUTO SPECTRUM
                        //       3  = CROSS SPECTRUM
                        //       4  = FREQUENCY RESPONSE FUNCTION
                        //       5  = TRANSMISSIBILITY
                        //       6  = COHERENCE
                        //       7  = AUTO CORRELATION
                        //
                        // 5   FUNCTION IDENTIFICATION NUMBER
                        // 6   FUNCTION DESCRIPTION
                        //NONE
                    }

                    // 1   FUNCTION INDEX
                    SW.WriteLine("    4         0    0         0 None               1   1 None               1   1");
                    // 1         NUMBER OF DATA VALUES IN THIS SET
                    // 2         ABSCISSA SPACING FLANGE:  0.0=NON-UNEVENLY SPACED TABLE
                    // 3         ABSCISSA MINIMUM VALUE - NOT USED
                    // 4     FLANGE: 0.0=NON-UNEVENLY SPACED TABLE
                    // 5      ORD MIN.  NOT USED
                    // 6        ABSCISSA INCREMENT FLANGE: 0.0=EVENLY SPACED TABLE
                    // 7        ORD MIN.  NOT USED
                    // 8        Z AXIS VALUE



                    SW.WriteLine(String.Format(System.Globalization.CultureInfo.InvariantCulture, "         5     13109         1   0.0000E000 {0,12:E4}   0.0000E000", Data.FreqRes));

                    // 9   ABSCISSA AXIS VALUES - FLANGE:  FPNTS ARE WRITTEN FIRST AND 
                    // LASTPNTS ARE IGNORED. ABSCISSA POSITIONS FOR EACH 
                    // DATA POINT FLANGE: :
                    // 10   ORDINATE AXIS VALUES - UNIQUELY DEFINES ORDINATE POSITIONS
                    //  FLANGE: 10 FOR THE EVENLY SPACED TABLES FLANGE: 11 FOR THE UNEVENLY SPACED TABLE. 
                    //Function 1
                    SW.WriteLine("        18    0    0    0 Frequency            Hz                  ");   // X Axis
                    SW.WriteLine("         0    0    0    0 Acceleration         m/s^2               ");   // Y Axis
                    SW.WriteLine("         0    0    0    0 Force                N                   ");   // Z Axis
                    SW.WriteLine("         0    0    0    0 None                 None                ");   // Data Type
                    S = "";
                    double CalCoeff;
                    // CalCoeff is the ratio of the response sensor's calibration factor to the
                    // stimulus sensor's. Every real and imaginary value is multiplied by it, so
                    // factors 2 and 4 scale the data by 0.5.
                    CalCoeff = (Ch[jj].RespSensor.CalFactor / (Ch[jj].StimSensor.CalFactor));
                    // ComplexG stores point ii interleaved, with the real part at 2·ii and the
                    // imaginary part at 2·ii+1. Three pairs are written per line, flushed when ii
                    // % 3 == 2. The point count of 13109 matches the header line above.
                    for (ii = 0; ii < 13109; ii++)
                    {
                        S += String.Format(System.Globalization.CultureInfo.InvariantCulture, " {0,12:E4} {1,12:E4}", Data.ComplexG[jj, ii * 2] * CalCoeff, Data.ComplexG[jj, (ii * 2) + 1] * CalCoeff);
                        if (ii % 3 == 2)
                        {
                            SW.WriteLine(S);
                            S = "";
                        }
                    }
                    // 13109 points at three per line leave two pairs over, and this writes that
                    // final partial line.
                    if (S.Length > 0)
                    {
                        SW.WriteLine(S);
                    }

                    SW.WriteLine("    -1");

                    // Function 2
                    SW.WriteLine("    -1");
                    // The coherence dataset repeats the FRF header, except its first header field
                    // is 6 (coherence in the listed function types) where the FRF used 4. Its data
                    // header starts with 2 where the FRF's started with 5, matching one value per
                    // point against two.
                    SW.WriteLine("    58");
                    for (ii = 0; ii < 5; ii++)
                    {
                        SW.WriteLine("Comment Line {0:D}                                                                  ", ii + 1);
                        // 3   NUMBER OF DATA VALUES PER SET FOR NON-UNEVENLY SPACED TABLES
                        // 4   FUNCTION TYPE
                        //       0  = GENERAL OR UNKNOWN FUNCTION
                        //       1  = TIME RESPONSE
                        //       2  = AUTO SPECTRUM
                        //       3  = CROSS SPECTRUM
                        //       4  = FREQUENCY RESPONSE FUNCTION
                        //       5  = TRANSMISSIBILITY
                        //       6  = COHERENCE
                        //       7  = AUTO CORRELATION
                        //
                        // 5   FUNCTION IDENTIFICATION NUMBER
                        // 6   FUNCTION DESCRIPTION
                    }

                    // 1   FUNCTION INDEX
                    SW.WriteLine("    6         0    0         0 None               1   1 None               1   1");
                    // 1         NUMBER OF DATA VALUES IN THIS SET
                    // 2         ABSCISSA SPACING FLANGE:  0.0=NON-UNEVENLY SPACED TABLE
                    // 3         ABSCISSA MINIMUM VALUE - NOT USED
                    // 4     FLANGE: 0.0=NON-UNEVENLY SPACED TABLE
                    // 5      ORD MIN.  NOT USED
                    // 6        ABSCISSA INCREMENT FLANGE: 0.0=EVENLY SPACED TABLE
                    // 7        ORD MIN.  NOT USED
                    // 8        Z AXIS VALUE
                    SW.WriteLine(String.Format(System.Globalization.CultureInfo.InvariantCulture, "         2     13109         1   0.0000E000 {0,12:E4}   0.0000E000", Data.FreqRes));
                    // 9   ABSCISSA AXIS VALUES - FLANGE:  FPNTS ARE WRITTEN FIRST AND 
                    // LASTPNTS ARE IGNORED. ABSCISSA POSITIONS FOR EACH 
                    // DATA POINT FLANGE: :
                    // 10   ORDINATE AXIS VALUES - UNIQUELY DEFINES ORDINATE POSITIONS
                    //  FLANGE: 10 FOR THE EVENLY SPACED TABLES FLANGE: 11 FOR THE UNEVENLY SPACED TABLE. 

                    SW.WriteLine("        18    0    0    0 Frequency            Hz                  ");   // X Axis
                    SW.WriteLine("         0    0    0    0 Acceleration         m/s^2               ");   // Y Axis
                    SW.WriteLine("         0    0    0    0 Force                N                   ");   // Z Axis
                    SW.WriteLine("         0    0    0    0 None                 None                ");   // Data Type
                    S = "";
                    // Coherence has one real value per point, written six to a line and flushed
                    // when ii % 6 == 5. 13109 = 6·2184 + 5, so the final partial line written
                    // below holds five values.
                    for (ii = 0; ii < 13109; ii++)
                    {
                        S += String.Format(System.Globalization.CultureInfo.InvariantCulture, " {0,12:E4}", Data.Coherence[jj, ii]);
                        if (ii % 6 == 5)
                        {
                            SW.WriteLine(S);
                            S = "";
                        }
                    }
                    if (S.Length > 0)
                    {
                        SW.WriteLine(S);
                    }

                    SW.WriteLine("    -1");



                }
            }


            // Flush and Close run only after every enabled channel's two datasets have been
            // written.
            SW.Flush();
            SW.Close();
            return;
        }



    }

}
