/*
 * Fills a copy of an Excel dashboard template with the current session's data and saves it under a
 * new name. The data covers machine, tool, holder, material and cut data, a stability limit,
 * resonance speed bands, a torque/power curve and a material list. The user picks the template and
 * the output path, then a hidden Excel instance opens the template through COM interop. Every
 * value is written as text into a named range or A1 address by SendToCell on worksheets 1, 2 and
 * 3. The workbook is saved as .xls or .xlsm by extension, then the COM objects are released, Excel
 * is quit and its process is killed if it is still running. The shared Format flag is passed by
 * ref so that only the first failed cell write shows a message.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using Microsoft.Office.Interop.Excel;
using MySql;
using MySql.Data.MySqlClient;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using SharpGL;
using IxmeLia;
using Excel = Microsoft.Office.Interop.Excel;
using System.Xml.Serialization;

namespace IxmeLia
{
    public partial class DRAVEVEX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns -1 when either dialog is cancelled or the template workbook is not available, -2
        /// when opening Excel or the template throws, and 0 on every path that reaches the save.
        /// </summary>
        private int SendToExcel()
        {
            // Format starts at 1 so that SendToCell reports the first cell it cannot write and
            // then silences every later failure for this export.
            int i, j, k, Format = 1;
            double f, x;
            string OPath, FName;
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Title = "Load Master Dashboard File";
            ofd.Filter = "Excel Files (*.xls)|*.xls|All files (*.*)|*.*";
            ofd.FileName = "MasterTemplate2012V4.xls";
            ofd.InitialDirectory = CurrentDirectory;
            ofd.FilterIndex = 0;
            ofd.RestoreDirectory = true;

            // Cancelling here returns before Excel is started, so there is nothing to clean up.
            if (ofd.ShowDialog() != DialogResult.OK)
                return -1;

            OPath = ofd.FileName;
            ofd.Dispose();

            SaveFileDialog sf = new SaveFileDialog();
            sf.Title = "Save New Dashboard File";
            sf.Filter = "Old Excel Files (*.xls)|*.xls|New Excel Files (*.xlsm)|*xlsm|All files (*.*)|*.*";

            sf.InitialDirectory = CurrentDirectory;
            // The suggested output name is the current session file name with .xls;
            // OverwritePrompt is off, so the dialog does not ask before an existing file is
            // picked.
            sf.FileName = Path.GetFileNameWithoutExtension(FileName) + ".xls";
            sf.FilterIndex = 0;
            sf.OverwritePrompt = false;
            sf.RestoreDirectory = true;

            if (sf.ShowDialog() != DialogResult.OK)
                return -1;

            FName = sf.FileName;
            sf.Dispose();

            Excel.ApplicationClass MyApp;
            try
            {
                // The instance runs hidden, and every later write goes to this instance's first
                // workbook.
                MyApp = new Excel.ApplicationClass();
                MyApp.Visible = false;

                // The template is opened for editing rather than read-only, so it becomes
                // Workbooks[1], which SaveAs uses later under the new name.
                MyApp.Workbooks.Open(OPath, 0, false, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, Type.Missing, Type.Missing); 
                if (MyApp == null)
                {
                    MessageBox.Show("Verify that " + OPath + " exists.", "Unable to access spreadsheet.");
                    return -1;
                }
            }
            catch
            {
                MessageBox.Show("Fatal error ocurred while trying to open the Excel spreadsheet.", "Excel Error");
                return -2;
            }

            // Worksheet indexes in Excel COM start at 1. Cells are addressed by name, so the
            // template must define the names used below.
            Excel.Worksheet MyWorksheet = (Excel.Worksheet)MyApp.Worksheets[1];

            //======================= Averaged Dashboard spreadsheet============================

            SendToCell("StackupNo", Path.GetFileNameWithoutExtension(FileName), MyWorksheet, ref Format);

            // Takes the trailing run of digits from the file name, e.g. "Part1234": j scans back
            // from 7 to 3 ('t'), steps forward to 4, and xname becomes "1234". An empty or null
            // name leaves "---".
            string xname = "---";
            string pname = "0123456789";
            string name = Path.GetFileNameWithoutExtension(FileName);
            if (name != null && name.Length > 0)
            {
                i = name.Length;
                j = i - 1;
                while (j > 0 && pname.IndexOf(name[j]) >= 0) j--;
                if (j < name.Length - 1) j++;
                xname = name.Substring(j, name.Length - j);
            }

            SendToCell("E1", xname, MyWorksheet, ref Format);
            SendToCell("DCEmail", P.EMail, MyWorksheet, ref Format);
            SendToCell("CollectionDate", P.Time.ToString(), MyWorksheet, ref Format);
            SendToCell("Blue_Swarf_Customer_No", P.SAP, MyWorksheet, ref Format);

            //==========================Machine Info====================================
            SendToCell("MachMfg", Machine.Manufacturer, MyWorksheet, ref Format);
            SendToCell("MachModel", Machine.Model, MyWorksheet, ref Format);
            SendToCell("MachType", Machine.MachType, MyWorksheet, ref Format);
            SendToCell("MachSN", Machine.SerialNumber, MyWorksheet, ref Format);
            SendToCell("MachCustNo", Machine.CustName, MyWorksheet, ref Format);
            SendToCell("MachMINRPM", Machine.MinSpeed.ToString(), MyWorksheet, ref Format);
            SendToCell("MachMAXRPM", Machine.MaxSpeed.ToString(), MyWorksheet, ref Format);

            // MetricUnits == 1 selects metric output; any other value gives imperial. Internal
            // values are converted by fixed factors, e.g. Power 15000 becomes "15.0" (×0.001) or
            // "20.1" (×1.34048×0.001).
            if (Prefs.MetricUnits == 1)
            {
                SendToCell("MachMAXPower", String.Format("{0:F1}", (Machine.Power * 0.001)), MyWorksheet, ref Format);
                SendToCell("MachMAXTorq", String.Format("{0:F1}", Machine.TorqueMax), MyWorksheet, ref Format);
                // MaxLinFeed ×60×1000 in metric and ×39.370…×60 in imperial, i.e. a per-second
                // length in metres turned into mm/min or in/min.
                SendToCell("MachMAXFR", String.Format("{0:F2}", (Machine.MaxLinFeed * 60 * 1000)), MyWorksheet, ref Format);
            }
            else
            {
                SendToCell("MachMAXPower", String.Format("{0:F1}", (Machine.Power * 1.34048 * 0.001)), MyWorksheet, ref Format);
                SendToCell("MachMAXTorq", String.Format("{0:F1}", (Machine.TorqueMax * 0.737562)), MyWorksheet, ref Format);
                SendToCell("MachMAXFR", String.Format("{0:F0}", (Machine.MaxLinFeed * 39.37007874015748 * 60)), MyWorksheet, ref Format);
            }
            SendToCell("MachSpinInt", Machine.Interface, MyWorksheet, ref Format);
            // The rate number is rounded to an integer and followed by its unit text in the same
            // cell.
            SendToCell("MachRate", String.Format("{0:F0} {1}", Machine.Rate, Machine.RateUnits), MyWorksheet, ref Format);

            //==========================Tool/Cutter Info====================================
            SendToCell("InsertGrade", Tool.InsertGrade, MyWorksheet, ref Format);
            SendToCell("CutterCatNo", Tool.CutterNo, MyWorksheet, ref Format);

            SendToCell("ToolName", Tool.Name, MyWorksheet, ref Format);
            SendToCell("ToolMfg", Tool.Manufacturer, MyWorksheet, ref Format);
            SendToCell("ToolPocket", P.ToolPocket, MyWorksheet, ref Format);
            SendToCell("ToolCustNo", Tool.CustName, MyWorksheet, ref Format);
            SendToCell("CutterType", Tool.ToolType, MyWorksheet, ref Format);
            SendToCell("CutEdges", Tool.Flutes.ToString(), MyWorksheet, ref Format);

            // Tool lengths are held in metres: ×1000 gives millimetres with two decimals, ×39.370…
            // gives inches with three decimals.
            if (Prefs.MetricUnits == 1)
            {
                SendToCell("ToolDia", String.Format("{0:F2}", (Tool.CutDiameter * 1000)), MyWorksheet, ref Format);
                SendToCell("ToolEdgeLength", String.Format("{0:F2}", (Tool.CutLength * 1000)), MyWorksheet, ref Format);
                SendToCell("ToolStickout", String.Format("{0:F2}", (Tool.Stickout * 1000)), MyWorksheet, ref Format);
                // Gauge length is stickout plus the holder's gauge length. When the holder has
                // none (≤ 0), a fixed 0.0762 m (3 in) is added instead, e.g. stickout 0.05 gives
                // 126.20 mm or 4.969 in.
                if (Holder.GageLength > 0)
                {
                    x = Tool.Stickout + Holder.GageLength;
                    SendToCell("ToolGageLength", String.Format("{0:F2}", (x * 1000)), MyWorksheet, ref Format);
                }
                else
                {
                    x = Tool.Stickout + 0.07619999999999999;
                    SendToCell("ToolGageLength", String.Format("{0:F2}", (x * 1000)), MyWorksheet, ref Format);
                }
                SendToCell("FeedPerTooth", String.Format("{0:F4}", (Cut.ChipLoad * 1000)), MyWorksheet, ref Format);
                SendToCell("Nose_Radius", String.Format("{0:F4}", (Tool.NoseRadius * 1000)), MyWorksheet, ref Format);
            }
            else
            {
                SendToCell("ToolDia", String.Format("{0:F3}", (Tool.CutDiameter * 39.37007874015748)), MyWorksheet, ref Format);
                SendToCell("ToolEdgeLength", String.Format("{0:F3}", (Tool.CutLength * 39.37007874015748)), MyWorksheet, ref Format);
                SendToCell("ToolStickout", String.Format("{0:F3}", (Tool.Stickout * 39.37007874015748)), MyWorksheet, ref Format);
                if (Holder.GageLength > 0)
                {
                    x = Tool.Stickout + Holder.GageLength;
                    SendToCell("ToolGageLength", String.Format("{0:F3}", (x * 39.37007874015748)), MyWorksheet, ref Format);
                }
                else
                {
                    x = Tool.Stickout + 0.07619999999999999;
                    SendToCell("ToolGageLength", String.Format("{0:F3}", (x * 39.37007874015748)), MyWorksheet, ref Format);
                }
                SendToCell("FeedPerTooth", String.Format("{0:F4}", (Cut.ChipLoad * 39.37007874015748)), MyWorksheet, ref Format);
                SendToCell("Nose_Radius", String.Format("{0:F4}", (Tool.NoseRadius * 39.37007874015748)), MyWorksheet, ref Format);
            }

            //==========================Tool Holder Info====================================
            SendToCell("HolderMfg", P.HolderMake, MyWorksheet, ref Format);
            SendToCell("HolderCustNo", P.HolderCustNo, MyWorksheet, ref Format);
            SendToCell("HolderName", Holder.Name, MyWorksheet, ref Format);
            SendToCell("HolderType", Holder.ToolStyle, MyWorksheet, ref Format);
            SendToCell("HolderInterface", Holder.CCMS, MyWorksheet, ref Format);
            SendToCell("HolderCatNo", Holder.HolderNumber, MyWorksheet, ref Format);
            SendToCell("HolderMaxRPM", Holder.MaxRPM.ToString(), MyWorksheet, ref Format);


            //==========================Material Info====================================
            SendToCell("Material", Material.Name, MyWorksheet, ref Format);
            if (Prefs.MetricUnits == 1)
            {
                // Ks is scaled by 1e-6 and shown in scientific notation; the imperial branch also
                // multiplies by 145.0378, the psi-per-MPa factor.
                SendToCell("Ks", String.Format("{0:E6}", Material.Ks * 0.001 * 0.001), MyWorksheet, ref Format);
                SendToCell("PD_Wavelength", String.Format("{0:E9}", Material.PDlambda * 1000), MyWorksheet, ref Format);
            }
            else
            {
                SendToCell("Ks", String.Format("{0:E6}", Material.Ks * 0.001 * 0.001 * 145.0378), MyWorksheet, ref Format);
                // Imperial wavelength uses ×0.03937…×1000 (= ×39.37, metres to inches) and six
                // exponent digits, while metric uses nine.
                SendToCell("PD_Wavelength", String.Format("{0:E6}", Material.PDlambda * 0.03937007874015748 * 1000), MyWorksheet, ref Format);
            }
            // Takes point 65 of series 65 of MaxPlot1 as the interface depth of cut, or 0 when
            // that series has no Y data. The value is stored in the InterfaceDOC field, so it
            // stays set after the export.
            if (MaxPlot1.S[65].YData != null) 
                InterfaceDOC = MaxPlot1.S[65].YData[65];
            else InterfaceDOC = 0;
            if (Prefs.MetricUnits == 1)
            {
                // SurfaceSpeed ×60 gives per-minute metres; ×3.2808…×60 gives feet per minute.
                SendToCell("Material_SFM_limit", String.Format("{0:F1}", Material.SurfaceSpeed * 60), MyWorksheet, ref Format);
                SendToCell("Interface_Limit", String.Format("{0:F5}", (InterfaceDOC * 1000)), MyWorksheet, ref Format);
            }
            else
            {
                SendToCell("Material_SFM_limit", String.Format("{0:F1}", Material.SurfaceSpeed * 3.280839895013124 * 60), MyWorksheet, ref Format);
                SendToCell("Interface_Limit", String.Format("{0:F5}", InterfaceDOC * 39.37007874015748), MyWorksheet, ref Format);
            }
            // The recommended, current, Blim and resonance values all go to the second worksheet.
            Excel.Worksheet MyWorksheet1 = (Excel.Worksheet)MyApp.Worksheets[2];


            //==========================Recommended Parameters====================================
            SendToCell("OptSpinSpeed", Cut.SpindleSpeed.ToString(), MyWorksheet1, ref Format);
            SendToCell("OptSpinSpeed2", Cut.SpindleSpeed.ToString(), MyWorksheet1, ref Format);
            if (Prefs.MetricUnits == 1)
            {
                // Writes "1.0" for metric and "0.0" for imperial, marking which unit system the
                // neighbouring numbers use.
                SendToCell("Units", string.Format("{0:F1}", Prefs.MetricUnits), MyWorksheet1, ref Format);
                SendToCell("OptEng", String.Format("{0:F2}", Cut.WidthOfCut * 1000), MyWorksheet1, ref Format);
                SendToCell("OptEng2", String.Format("{0:F2}", Cut.WidthOfCut * 1000), MyWorksheet1, ref Format);
                SendToCell("OptDOC", String.Format("{0:F2}", Cut.DepthOfCut * 1000), MyWorksheet1, ref Format);
                SendToCell("OptDOC2", String.Format("{0:F2}", Cut.DepthOfCut * 1000), MyWorksheet1, ref Format);
            }
            else
            {
                SendToCell("Units", String.Format("{0:F1}", 0), MyWorksheet1, ref Format);
                SendToCell("OptEng", String.Format("{0:F3}", Cut.WidthOfCut * 39.37007874015748), MyWorksheet1, ref Format);
                SendToCell("OptEng2", String.Format("{0:F3}", Cut.WidthOfCut * 39.37007874015748), MyWorksheet1, ref Format);
                SendToCell("OptDOC", String.Format("{0:F3}", Cut.DepthOfCut * 39.37007874015748), MyWorksheet1, ref Format);
                SendToCell("OptDOC2", String.Format("{0:F3}", Cut.DepthOfCut * 39.37007874015748), MyWorksheet1, ref Format);
            }


            //==========================Current Parameters====================================
            SendToCell("CCSpindleRPM", P.CurrentSpeed.ToString(), MyWorksheet1, ref Format);

            // A positive measured feed rate is turned into a chip load from speed and flute count;
            // otherwise the entered chip load is used. E.g. 0.01 × 60 / (10000 rpm × 4) = 1.5e-5
            // m/tooth, written as "0.015" mm or "0.0006" in.
            if (P.CurrentFeedrate > 0)    // Use X Axis Axis Calculations
            {
                if (Prefs.MetricUnits == 1)    // Metric Units
                {
                    // The speed and flute checks prevent a division by zero; either being zero
                    // writes a chip load of 0.
                    if ((P.CurrentSpeed > 0) && (Tool.Flutes > 0))                // Calculate 'Current Chipload'
                        f = Math.Abs(P.CurrentFeedrate * 60 / (P.CurrentSpeed * Tool.Flutes));   // Chipload in m/s to mm/tooth
                    else
                        f = 0;
                    // Math.Abs keeps the value positive when the feed rate is negative.
                    SendToCell("CCFeedPerTooth", String.Format("{0:F3}", Math.Abs(f * 1000)), MyWorksheet1, ref Format); // Chipload in mm/tooth
                }
                else    // English Units
                {
                    if ((P.CurrentSpeed > 0) && (Tool.Flutes > 0))
                        f = Math.Abs(P.CurrentFeedrate * 60 / (P.CurrentSpeed * Tool.Flutes)); // Feedrate in m/s to mm/tooth
                    else
                        f = 0;
                    SendToCell("CCFeedPerTooth", String.Format("{0:F4}", Math.Abs(f * 39.37007874015748)), MyWorksheet1, ref Format); // Feedrate in inch/tooth
                }
            }
            else    // No X Axis, use Entered values for Current Calculations
            {
                // With no measured feed, the entered chip load is written directly in the chosen
                // units.
                if (Prefs.MetricUnits == 1)
                {
                    SendToCell("CCFeedPerTooth", String.Format("{0:F3}", Math.Abs(P.CurrentChipload * 1000)), MyWorksheet1, ref Format);
                    if ((P.CurrentSpeed > 0) && (Tool.Flutes > 0))
                        f = Math.Abs(P.CurrentChipload * Tool.Flutes * P.CurrentSpeed / 60);                // Chipload in mm/tooth to m/s
                    else
                        f = 0;
                }
                else
                {
                    SendToCell("CCFeedPerTooth", String.Format("{0:F4}", Math.Abs(P.CurrentChipload * 39.37007874015748)), MyWorksheet1, ref Format);
                    if ((P.CurrentSpeed > 0) && (Tool.Flutes > 0))
                        f = Math.Abs(P.CurrentChipload * Tool.Flutes * P.CurrentSpeed / 60);            // Chipload in inches/tooth to m/s
                    else
                        f = 0;
                }
            }

            // Current depth and width of cut use the same metre-to-mm or metre-to-inch scaling as
            // the recommended values.
            if (Prefs.MetricUnits == 1)
            {
                SendToCell("CCDOC", String.Format("{0:F2}", (P.CurrentDOC * 1000)), MyWorksheet1, ref Format);
                SendToCell("CCWOC", String.Format("{0:F2}", (P.CurrentWidth * 1000)), MyWorksheet1, ref Format);

                SendToCell("FeedPerTooth2", String.Format("{0:F4}", (Cut.ChipLoad * 1000)), MyWorksheet1, ref Format);
                SendToCell("FeedPerTooth3", String.Format("{0:F4}", (Cut.ChipLoad * 1000)), MyWorksheet1, ref Format);
            }
            else
            {
                SendToCell("CCDOC", String.Format("{0:F3}", (P.CurrentDOC * 39.37007874015748)), MyWorksheet1, ref Format);
                SendToCell("CCWOC", String.Format("{0:F3}", (P.CurrentWidth * 39.37007874015748)), MyWorksheet1, ref Format);

                SendToCell("FeedPerTooth2", String.Format("{0:F4}", (Cut.ChipLoad * 39.37007874015748)), MyWorksheet1, ref Format);
                SendToCell("FeedPerTooth3", String.Format("{0:F4}", (Cut.ChipLoad * 39.37007874015748)), MyWorksheet1, ref Format);
            }


            //==========================Calculate Blim====================================
            if ((Dash.LobeData != null) && (Dash.LobeData.Length > 1000))
            {
                // Blim is the smallest value in LobeData, with 1000000 as the starting minimum.
                // The search runs only when the array has more than 1000 entries; otherwise no
                // Blim cell is written and a message is shown whatever the Format flag says.
                x = 1000000;
                i = 0;
                while (i < Dash.LobeData.Length)
                {
                    x = Math.Min(x, Dash.LobeData[i]);
                    i++;
                }
                if (Prefs.MetricUnits == 1)
                    SendToCell("Blim", String.Format("{0:F3}", (x * 1000)), MyWorksheet1, ref Format);
                else
                    SendToCell("Blim", String.Format("{0:F4}", (x * 39.37007874015748)), MyWorksheet1, ref Format);
            }
            else
            {
                MessageBox.Show("Unable to Export Blim");
            }

            // Each array holds four resonance bands as sample indexes, later converted to rpm.
            // Band 0 is found first, at the highest index; bands that are not found stay 0.
            int[] rmin = new int[4];
            int[] rmax = new int[4];
            // The curve must have exactly 500 samples, because index 499 is the scan start and 500
            // is the divisor for rpm.
            if ((Dash.ResonanceCurve != null) && (Dash.ResonanceCurve.Length == 500))
            {
                // x is the peak magnitude of the curve; band thresholds are fractions of it.
                x = 0;
                i = 0;
                while (i < Dash.ResonanceCurve.Length)
                {
                    x = Math.Max(x, Math.Abs(Dash.ResonanceCurve[i]));
                    i++;
                }
                // Lowers the threshold fraction f from 1.0 in steps of 0.01 until a scan counts at
                // least four separate runs at or above x·f, or until f drops to about 0.5.
                k = 0;
                f = 1.0;
                while ((f > 0.5) && (k < 4))
                {
                    k = 0;
                    f -= 0.01;
                    // Scans down from the top index, skipping samples below the threshold, then
                    // walking through each run above it. Index 0 never starts a run because of the
                    // i > 0 checks.
                    i = 499;
                    while (i > 0)
                    {
                        while ((Math.Abs(Dash.ResonanceCurve[i]) < (x * f)) && (i > 0))
                            i--;
                        if ((Math.Abs(Dash.ResonanceCurve[i]) >= (x * f)) && (i > 0))
                        {
                            while ((Math.Abs(Dash.ResonanceCurve[i]) >= (x * f)) && (i > 0))
                                i -= 1;
                            k++;
                        }
                    }
                 }
                // Repeats the scan at the final f and records up to four runs: rmax is the first
                // (highest) index of a run, rmin the index just above where it ended. The k < 4
                // guards drop any extra runs.
                if (k > 0)
                {
                    i = 499;
                    k = 0;
                    while (i > 0)
                    {
                        while ((Math.Abs(Dash.ResonanceCurve[i]) < (x * f)) && (i > 0))
                            i--;
                        if ((Math.Abs(Dash.ResonanceCurve[i]) >= (x * f)) && (i > 0))
                        {
                            if (k < 4)
                                rmax[k] = i;
                            while ((Math.Abs(Dash.ResonanceCurve[i]) >= (x * f)) && (i > 0))
                                i--;
                            if (k < 4)
                                rmin[k] = i + 1;
                            k++;
                        }
                    }
                }

                for (i = 0; i < 4; i++)
                {
                    // Index to rpm: index × MaxSpeed / 500, truncated to int. With MaxSpeed 20000,
                    // index 250 becomes 10000 rpm.
                    rmin[i] = (int)(rmin[i] * Machine.MaxSpeed / 500);
                    rmax[i] = (int)(rmax[i] * Machine.MaxSpeed / 500);
                }

                // Forces the bands to be non-empty and strictly ascending from band 3 (lowest
                // speeds) up to band 0, each starting above the previous band's end. If no band
                // was found, the values become 1,2 / 3,4 / 5,6 / 7,8.
                if (rmin[3] <= 0) rmin[3] = 1;
                if (rmax[3] <= rmin[3]) rmax[3] = rmin[3] + 1;
                if (rmin[2] <= rmax[3]) rmin[2] = rmax[3] + 1;
                if (rmax[2] <= rmin[2]) rmax[2] = rmin[2] + 1;
                if (rmin[1] <= rmax[2]) rmin[1] = rmax[2] + 1;
                if (rmax[1] <= rmin[1]) rmax[1] = rmin[1] + 1;
                if (rmin[0] <= rmax[1]) rmin[0] = rmax[1] + 1;
                if (rmax[0] <= rmin[0]) rmax[0] = rmin[0] + 1;

                for (i = 1; i <= 4; i++)
                {
                    // Rmin1/Rmax1 receive band 3, the lowest-speed band, and Rmin4/Rmax4 receive
                    // band 0.
                    SendToCell("Rmin" + i.ToString(), String.Format("{0:D}", rmin[4 - i]), MyWorksheet1, ref Format);
                    SendToCell("Rmax" + i.ToString(), String.Format("{0:D}", rmax[4 - i]), MyWorksheet1, ref Format);
                }
            }
            else
            {
                MessageBox.Show("Unable to Export Resonance Bands");
            }


            // The power curve and material list go to the third worksheet.
            Excel.Worksheet MyWorksheet2 = (Excel.Worksheet)MyApp.Worksheets[3];

            //==========================Machine Power Curve =============================
            for (i = 0; i < 10; i++)
            {
                // Cells Speed1…Speed10, _Pow1…_Pow10 and Torque1…Torque10 are filled. Points
                // beyond the array length, or beyond the tenth point, are written as "0" or
                // ignored.
                string Speed = String.Format("Speed{0:D}", i + 1);
                string Pow = String.Format("_Pow{0:D}", i + 1);
                string Torque = String.Format("Torque{0:D}", i + 1);
                if ((Machine.TorqueSpeed != null) && (Machine.TorqueSpeed.Length > i))
                    SendToCell(Speed, String.Format("{0:D}", Machine.TorqueSpeed[i]), MyWorksheet2, ref Format);
                else SendToCell(Speed, "0", MyWorksheet2, ref Format);
                if ((Machine.TorqueValue != null) && (Machine.TorqueValue.Length > i))
                {
                    if (Prefs.MetricUnits == 1)
                        SendToCell(Torque, String.Format("{0:F3}", Machine.TorqueValue[i]), MyWorksheet2, ref Format);
                    else
                        SendToCell(Torque, String.Format("{0:F3}", (Machine.TorqueValue[i] * 0.737562)), MyWorksheet2, ref Format);
                }
                else SendToCell(Torque, "0", MyWorksheet2, ref Format);
                // Power needs both a speed and a torque at the same index; if either is missing,
                // the power cell gets "0".
                if ((Machine.TorqueSpeed != null) && (Machine.TorqueSpeed.Length > i) && (Machine.TorqueValue != null) && (Machine.TorqueValue.Length > i))
                {
                    // P = 2π·T·n / 60 gives watts, and the extra /1000 gives kW. E.g. 50 N·m at
                    // 6000 rpm is "31.416", or "42.112" hp after ×1.34048.
                    if (Prefs.MetricUnits == 1)
                        SendToCell(Pow, String.Format("{0:F3}", (2 * Math.PI * Machine.TorqueValue[i] * Machine.TorqueSpeed[i] / 60000)), MyWorksheet2, ref Format);
                    else
                        SendToCell(Pow, String.Format("{0:F3}", (2 * Math.PI * Machine.TorqueValue[i] * Machine.TorqueSpeed[i] * 1.34048 / 60000)), MyWorksheet2, ref Format);
                }
                else
                    SendToCell(Pow, "0", MyWorksheet2, ref Format);
            }



            //================== Material DB

            MaterialDatabase MatDB = new MaterialDatabase();
            // Loads the material list from the file named in preferences; the current material is
            // written to row 1 ahead of the list.
            MatDB.Load(Prefs.MaterialFilename);

            // String concatenation with 1 yields names such as "MatKs1"; database entries use
            // suffixes 2 and up.
            String CellNameKs = "MatKs" + 1;
            String CellNameNa = "Name" + 1;
            String CellNameL = "WV" + 1;
            String CellNameS = "SFM" + 1;

            SendToCell(CellNameNa, Material.Name, MyWorksheet2, ref Format);
            if (Prefs.MetricUnits == 1)
            {
                // This list uses fixed six decimals, whereas the first worksheet shows Ks in
                // scientific notation.
                SendToCell(CellNameKs, String.Format("{0:F6}", Material.Ks * 0.001 * 0.001), MyWorksheet2, ref Format);
                SendToCell(CellNameL, String.Format("{0:F6}", Material.PDlambda * 1000), MyWorksheet2, ref Format);
                SendToCell(CellNameS, String.Format("{0:F6}", Material.SurfaceSpeed * 60), MyWorksheet2, ref Format);
            }
            else
            {
                SendToCell(CellNameKs, String.Format("{0:F6}", Material.Ks * 0.001 * 0.001 * 145.0378), MyWorksheet2, ref Format);
                SendToCell(CellNameL, String.Format("{0:F6}", Material.PDlambda * 0.03937007874015748 * 1000), MyWorksheet2, ref Format);
                SendToCell(CellNameS, String.Format("{0:F6}", Material.SurfaceSpeed * 3.280839895013124 * 60), MyWorksheet2, ref Format);
            }


            if ((MatDB.DB != null) && (MatDB.DB.Length != 0))
            {
                // At most 35 database materials are exported, to suffixes 2 through 36.
                for (k = 0; k < System.Math.Min(35, MatDB.DB.Length); k++)
                {
                    CellNameKs = "MatKs" + (k + 2);
                    CellNameNa = "Name" + (k + 2);
                    CellNameL = "WV" + (k + 2);
                    CellNameS = "SFM" + (k + 2);

                    SendToCell(CellNameNa, MatDB.DB[k].Name, MyWorksheet2, ref Format);
                    if (Prefs.MetricUnits == 1)
                    {
                        SendToCell(CellNameKs, String.Format("{0:F6}", MatDB.DB[k].Ks * 0.001 * 0.001), MyWorksheet2, ref Format);
                        SendToCell(CellNameL, String.Format("{0:F6}", MatDB.DB[k].PDlambda * 1000), MyWorksheet2, ref Format);
                        SendToCell(CellNameS, String.Format("{0:F6}", MatDB.DB[k].SurfaceSpeed * 60), MyWorksheet2, ref Format);
                    }
                    else
                    {
                        SendToCell(CellNameKs, String.Format("{0:F6}", MatDB.DB[k].Ks * 0.001 * 0.001 * 145.0378), MyWorksheet2, ref Format);
                        SendToCell(CellNameL, String.Format("{0:F6}", MatDB.DB[k].PDlambda * 0.03937007874015748 * 1000), MyWorksheet2, ref Format);
                        SendToCell(CellNameS, String.Format("{0:F6}", MatDB.DB[k].SurfaceSpeed * 3.280839895013124 * 60), MyWorksheet2, ref Format);
                    }
                }
            }

           // Workbooks[1] is the template opened above, the only workbook this instance was asked
           // to open.
           Excel.Workbook MyWorkBook = MyApp.Workbooks[1];

            // The file format follows the chosen extension. The test is case-sensitive, so a name
            // ending in upper-case "XLSM" takes the .xls (xlWorkbookNormal) branch.
            if (FName.EndsWith("xlsm"))
                MyWorkBook.SaveAs(FName, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbookMacroEnabled, Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlNoChange);
            else
                MyWorkBook.SaveAs(FName, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlNoChange);


            if (MyApp == null) return 0;
            if (MyApp.Workbooks != null)
            {
                // Workbooks are closed from the highest index down, so closing one does not shift
                // the indexes still to be visited.
                for (i = MyApp.Workbooks.Count; i > 0; i--)
                {
                    Workbook TWorkBook = MyApp.Workbooks[i];
                    int sheets = TWorkBook.Worksheets.Count;
                    for (j = sheets; j > 0; j--)
                        if (Marshal.IsComObject(TWorkBook)) Marshal.ReleaseComObject(TWorkBook.Worksheets[j]);
                    // Closes without saving, because the workbook was already written by SaveAs.
                    TWorkBook.Close(false,Type.Missing, Type.Missing);
                    if (Marshal.IsComObject(TWorkBook)) Marshal.ReleaseComObject(TWorkBook);
                    TWorkBook = null;
                }
                MyApp.Workbooks.Close();
            }
            // Alerts are turned off before Quit so the hidden instance has no prompt to wait on.
            MyApp.DisplayAlerts = false;
            MyApp.Quit();

            //do A garbage collect to make sure the excel process is gone
            GC.Collect();
            // Runs pending finalizers after the collection, so COM wrappers that are no longer
            // referenced are released before the process checks.
            GC.WaitForPendingFinalizers();

            // The Excel main window handle is used to find the owning process. A zero handle ends
            // the cleanup here with 0.
            IntPtr ipResult = new IntPtr(MyApp.Hwnd);
            if (object.Equals(ipResult, IntPtr.Zero))
            {
                MyApp = null;
                return 0;
            }
            SetLastError(0);

            // Get the process ID from the window handle.
            int processID = 0;            
            // processID stays 0 if no owning process id is obtained for the handle; that case is
            // handled through EndTask instead.
            GetWindowThreadProcessId(ipResult, out processID);

            if (processID == 0)
            {
                // Try And kill process via window handle
                EndTask(ipResult);
                // After EndTask the method returns 0 without checking whether the process has
                // exited.
                return 0;
            }

            // Locate the process that matches this process Id
            Process excelProcess = System.Diagnostics.Process.GetProcessById(processID);

            // Attempt to close main window first
            excelProcess.CloseMainWindow();

            // Refresh discards cached process information before HasExited is read.
            excelProcess.Refresh();

            // Failsafe - Check if process is still running
            if (excelProcess.HasExited == false)
            {
                // Failsafe - Kill Process
                excelProcess.Kill();
            }
            MyApp = null;
            // Returns 0 whether Excel closed on its own or had to be killed.
            return 0;
        }

        /// <summary>
        /// Writes CellValue as a string into the range named CellName on WS, where the name may be
        /// a defined name or an address such as "E1". Every exception is swallowed. If ShowError is
        /// 1, one message is shown and the caller's flag is set to 0, so later failures in the same
        /// export stay silent.
        /// </summary>
        public void SendToCell(string CellName, string CellValue, Excel.Worksheet WS, ref int ShowError)
        {
            try
            {
                // A name the template does not define makes get_Range throw, which lands in the
                // catch and leaves the cell unwritten.
                WS.get_Range(CellName, Type.Missing).set_Value(Type.Missing, CellValue);
            }
            catch
            {
                if (ShowError == 1)
                {
                    // The flag is cleared before the modal message, so every later failed write
                    // skips the message.
                    ShowError = 0;
                    MessageBox.Show("Unable to set cell: " + CellName, "Error Writing to Spreadsheet!");
                }
            }
        }
    }
}
