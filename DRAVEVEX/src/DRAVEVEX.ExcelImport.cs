/*
 * Imports a machining test record from the first worksheet of an Excel workbook into the form's
 * shared P, Machine, Tool and Material state, then places the selected and current cutting
 * conditions on the plot and lets the user move them with the cursor. ReadFromExcel picks a file,
 * starts a hidden Excel instance and fills fields cell by cell through the three ReadFromCell
 * overloads, scaling inch entries to metres. It then closes the workbooks and tries to end the
 * Excel process. SetMachiningParameters multiplies stored values by
 * MachiningParametersScaleFactor, and the two menu handlers divide the cursor's Y value by that
 * same factor, so the three must stay in step. A key handler opens advanced, debug and hidden
 * dialogs and writes to a serial port.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System;
using System.IO;
using System.IO.Ports;
using Excel = Microsoft.Office.Interop.Excel;
using MMSecurity;


namespace IxmeLia
{
    public partial class DRAVEVEX : Form
    {
        /// <summary>
        /// Returns -1 when the dialog is cancelled or the Excel object is null, -2 when starting
        /// Excel or opening the workbook throws, and 0 otherwise. New reads belong between the
        /// worksheet lookup and the cleanup block, so that the Excel process is still closed
        /// afterwards.
        /// </summary>
        int ReadFromExcel()
        {
            int i,j;
            // ShowError is passed by ref to every ReadFromCell call, so only the first unreadable
            // cell in the whole import shows a message box; later failures are silent.
            int ShowError = 1;
            string CellText;
            string fname;
            // DescriptionAdd is a scratch buffer reused for every optional cell; the text overload
            // of ReadFromCell sets it to "" before each read, so a value from one cell never leaks
            // into the next append.
            string DescriptionAdd = "";
            OpenFileDialog op = new OpenFileDialog();
            op.Title = "Load TPR File";
            op.Filter = "Excel Files (*.xls)|*.xls|All files (*.*)|*.*";
            op.InitialDirectory = CurrentDirectory;
            op.FilterIndex = 0;
            op.RestoreDirectory = true;
            // Cancelling returns before Excel is started, so there is nothing to close.
            if (op.ShowDialog() != DialogResult.OK)
                return (-1);
            fname = op.FileName;
            op.Dispose();
            Excel.ApplicationClass Exceloo;
            try
            {
                Exceloo = new Excel.ApplicationClass();
                Exceloo.Visible = false;
                // The workbook is opened with ReadOnly false and no passwords. The returned
                // workbook is not kept, so later code reaches its sheets through
                // Exceloo.Worksheets and finds it again by walking Exceloo.Workbooks.
                Exceloo.Workbooks.Open(fname, 
                    0, false, 5, "", "",
                    true,
                    Excel.XlPlatform.xlWindows, "\t",
                    false, false, 0, true ); 
                if (Exceloo == null)
                {
                    MessageBox.Show("Verify that " + fname + " exists.", "Unable to access spreadsheet.", MessageBoxButtons.OK);
                    return (-1);
                }
            }
            catch { MessageBox.Show("Fatal error ocurred while trying to open the Excel spreadsheet.", "Excel Error", MessageBoxButtons.OK); return (-2); }
            // Excel collections are 1-based, so index 1 is the first sheet; every cell address
            // below refers to that sheet.
            Excel.Worksheet worksheetPlot = (Excel.Worksheet)Exceloo.Worksheets[1];
            // A fresh DravevexParams replaces the old one. EMail, Customer and CurrentCondition
            // are read below, and the text overload sets its target to "" first, so those three
            // lose the placeholder even when their cell is empty. SAP, ToolPocket and the AltTool
            // fields are never read and keep it.
            P = new DravevexParams();
            P.EMail = "(I don't know)";
            P.Customer = "(I don't know)";
            P.SAP = "(I don't know)";
            P.ToolPocket = "(I don't know)";
            P.AltToolInsertNo = "(I don't know)";
            P.AltToolGrade = "(I don't know)";
            P.AltToolCat = "(I don't know)";
            P.AltToolCat2 = "(I don't know)";
            P.AltToolMake = "(I don't know)";
            P.CurrentCondition = "(I don't know)";

            // The three objects are cleared in place, so any of their fields not read from the
            // sheet keeps whatever value Clear leaves.
            Machine.Clear();
            Tool.Clear();
            Material.Clear();

            ShowError=1;
            // Each direct read overwrites its target, and the optional cells after it are appended
            // with a label only when non-empty. For example, B7 "Housing" and I26 "A-12" give
            // "Housing\r\nPart Number: A-12".
            ReadFromCell("B7", ref P.Description, worksheetPlot, ref ShowError);
            ReadFromCell("B9", ref P.Customer, worksheetPlot, ref ShowError);
            ReadFromCell("B11", ref DescriptionAdd, worksheetPlot, ref ShowError);
            // B11 is joined to the customer with a single space, so "North" and "Plant" give
            // "North Plant".
            if (DescriptionAdd.Length > 0)
                P.Customer = P.Customer + " " + DescriptionAdd;
            ReadFromCell("I22", ref P.EMail, worksheetPlot,ref ShowError);
            ReadFromCell("I26", ref DescriptionAdd, worksheetPlot, ref ShowError);
            if (DescriptionAdd.Length > 0)
                P.Description = P.Description + "\r\nPart Number: " + DescriptionAdd;
            ReadFromCell("I27", ref DescriptionAdd, worksheetPlot, ref ShowError);
            if (DescriptionAdd.Length > 0)
                P.Description = P.Description + "\r\nPart Description: " + DescriptionAdd;
            // D83 replaces CurrentNotes outright, which discards notes from any earlier import;
            // every later note cell is appended to it.
            ReadFromCell("D83", ref P.CurrentNotes, worksheetPlot, ref ShowError);
            ReadFromCell("E90", ref DescriptionAdd, worksheetPlot, ref ShowError);
            if (DescriptionAdd.Length > 0)
                P.CurrentNotes = P.CurrentNotes + "\r\nIndustry Part: " + DescriptionAdd;
            ReadFromCell("E92", ref DescriptionAdd, worksheetPlot, ref ShowError);
            if (DescriptionAdd.Length > 0)
                P.CurrentNotes = P.CurrentNotes + "\r\nAnnual Production: " + DescriptionAdd;

            // E96 holds the material's name; M94 and E94, read through DescriptionAdd, are appended
            // to it in that order.
            ReadFromCell("E96", ref Material.Name, worksheetPlot, ref ShowError);
            ReadFromCell("M94", ref DescriptionAdd, worksheetPlot, ref ShowError);
            if (DescriptionAdd.Length > 0)
                Material.Name = Material.Name + " ; " + DescriptionAdd;
            ReadFromCell("E94", ref DescriptionAdd, worksheetPlot, ref ShowError);
            if (DescriptionAdd.Length > 0)
                Material.Name = Material.Name + " ; " + DescriptionAdd;
            ReadFromCell("E100", ref Machine.MachType, worksheetPlot, ref ShowError);
            ReadFromCell("M100", ref Machine.Manufacturer, worksheetPlot, ref ShowError);
            ReadFromCell("E102", ref Machine.Name, worksheetPlot, ref ShowError);
            // M102 is expected as a number, one space and a unit, such as "15 HP" or "20 KW".
            ReadFromCell("M102", ref DescriptionAdd, worksheetPlot, ref ShowError);
            try
            {
                // Splitting on single spaces turns "15 HP" into ["15","HP"]. With two spaces, "15
                // HP" yields an empty second word, so no unit matches and Power keeps the value
                // Clear left. The unit test is case-sensitive, so "kW" and "hp" do not match
                // either.
                string[] words = DescriptionAdd.Split(new char[] { (char)(32) });
                if ((words != null) && (words.Length > 1))
                {
                    // "15 HP" gives 15 * 0.7460014323227501 * 1000 ≈ 11190.02, and "20 KW" gives
                    // 20000.
                    if (words[1].CompareTo("HP") == 0)
                        Machine.Power = Convert.ToDouble(words[0]) * 0.7460014323227501 * 1000;
                    if (words[1].CompareTo("KW") == 0)
                        Machine.Power = Convert.ToDouble(words[0]) * 1000;
                }
            }
            catch
            {
                Machine.Power = 0;
            }
            ReadFromCell("E105", ref DescriptionAdd, worksheetPlot, ref ShowError);
            if (DescriptionAdd.Length > 0)
                Machine.MachType = Machine.MachType + " " + DescriptionAdd;
            ReadFromCell("M105", ref Machine.MaxSpeed, 1.0, worksheetPlot, ref ShowError);
            // Rate is stored unscaled, and its units are fixed to "$" whatever the sheet says.
            ReadFromCell("E111", ref Machine.Rate, 1.0, worksheetPlot, ref ShowError);
            Machine.RateUnits = "$";
            ReadFromCell("M111", ref P.CurrentCondition, worksheetPlot, ref ShowError);
            // M113 and B117 are appended after a bare line break, with no label.
            ReadFromCell("M113", ref DescriptionAdd, worksheetPlot, ref ShowError);
            if (DescriptionAdd.Length > 0)
                P.CurrentNotes = P.CurrentNotes + "\r\n" + DescriptionAdd;
            ReadFromCell("B117", ref DescriptionAdd, worksheetPlot, ref ShowError);
            if (DescriptionAdd.Length > 0)
                P.Description = P.Description + "\r\n" + DescriptionAdd;

            // The tool comes from the E132 to E149 block. E135 is scaled by 0.0254, inches to
            // metres, so a diameter of 0.5 becomes 0.0127.
            ReadFromCell("E132", ref Tool.ToolType, worksheetPlot, ref ShowError);
            ReadFromCell("E133", ref Tool.Barcode, worksheetPlot, ref ShowError);
            ReadFromCell("E134", ref Tool.Manufacturer, worksheetPlot, ref ShowError);            
            ReadFromCell("E135", ref Tool.CutDiameter, 0.0254, worksheetPlot, ref ShowError);
            ReadFromCell("E138", ref DescriptionAdd, worksheetPlot, ref ShowError);
            if (DescriptionAdd.Length > 0)
                Tool.Manufacturer = Tool.Manufacturer + " " + DescriptionAdd;
            // Flutes starts at -1 so that an unreadable cell, which leaves it unchanged, fails the
            // range check. An empty cell reads as 0 and also fails, so SetFlutes runs only for 1
            // to 100. The int overload truncates, so 3.9 becomes 3.
            int Flutes = -1;
            ReadFromCell("E149", ref Flutes, 1.0, worksheetPlot, ref ShowError);
            if ((Flutes > 0) && (Flutes <= 100))
                Tool.SetFlutes(Flutes);

            // Speed is read before the feed branch because both the chip-load and feedrate
            // formulas below use it.
            ReadFromCell("E152", ref P.CurrentSpeed , 1.0, worksheetPlot, ref ShowError);
            // E156 is read as text only to find out whether a feedrate was entered. A non-empty
            // result takes the feedrate path; otherwise the chip load in E154 is used.
            ReadFromCell("E156", ref DescriptionAdd, worksheetPlot, ref ShowError);  // feedrate ipm
            if (DescriptionAdd.Length > 0)
            {
                // The scale 0.00042333333333333334 equals 0.0254 / 60, so 100 inches per minute
                // becomes about 0.04233 metres per second.
                ReadFromCell("E156", ref P.CurrentFeedrate, 0.00042333333333333334, worksheetPlot, ref ShowError);
                // The feedrate is stored negative, as in the else branch and in menuSetCC_Click;
                // the chip load formula below flips the sign back so it comes out positive.
                P.CurrentFeedrate = -Math.Abs(P.CurrentFeedrate);
                // Example: a feed of -0.04 m/s with 4 flutes at 6000 rpm gives a chip load of 0.04
                // * 60 / (4 * 6000) = 0.0001 m. A zero speed or flute count leaves the chip load at 0.
                if ((P.CurrentSpeed > 0) && (Tool.Flutes > 0))
                    P.CurrentChipload = -(P.CurrentFeedrate * 60) / (Tool.Flutes * P.CurrentSpeed);
                else
                    P.CurrentChipload = 0.0;
            }
            else
            {
                // Without a feedrate, the chip load is read in inches and the feedrate derived
                // from it. For example, 0.004 in becomes 0.0001016 m, and with 4 flutes at 6000
                // rpm this gives -(0.0001016 * 4 * 6000) / 60 ≈ -0.04064. A speed or flute count
                // of 0 yields a feedrate of 0.
                ReadFromCell("E154", ref P.CurrentChipload, 0.0254, worksheetPlot, ref ShowError);
                P.CurrentFeedrate = -(P.CurrentChipload * Tool.Flutes * P.CurrentSpeed) / 60;
            }
            // Depth and width of cut are also entered in inches and scaled to metres.
            ReadFromCell("E158", ref P.CurrentDOC, 0.0254, worksheetPlot, ref ShowError);
            ReadFromCell("E160", ref P.CurrentWidth, 0.0254, worksheetPlot, ref ShowError);
            ReadFromCell("E162", ref DescriptionAdd, worksheetPlot, ref ShowError);
            // These note lines end with a line break rather than start with one, so the first of
            // them follows directly on whatever text came before.
            if (DescriptionAdd.Length > 0)
                P.CurrentNotes = P.CurrentNotes + "Milling Length of Cut: " + DescriptionAdd + "\r\n";
            ReadFromCell("E165", ref DescriptionAdd, worksheetPlot, ref ShowError);
            if (DescriptionAdd.Length > 0)
                P.CurrentNotes = P.CurrentNotes + "Number of Passes: " + DescriptionAdd + "\r\n";
            ReadFromCell("E187", ref DescriptionAdd, worksheetPlot, ref ShowError);
            if (DescriptionAdd.Length > 0)
                P.CurrentNotes = P.CurrentNotes + "Failure Mode: " + DescriptionAdd + "\r\n";
            ReadFromCell("E190", ref DescriptionAdd, worksheetPlot, ref ShowError);
            // Unlike the cells above, Chip Form is appended even when E190 is empty, leaving a
            // bare "Chip Form: " line.
            P.CurrentNotes = P.CurrentNotes + "Chip Form: " + DescriptionAdd + "\r\n";
            if (Exceloo == null)
                return 0;
            if (Exceloo.Workbooks != null)
            {
                // Workbooks and their sheets are walked from the highest index down to 1, since
                // Excel collections are 1-based.
                for (i = Exceloo.Workbooks.Count; i > 0; i--)
                {
                    Excel.Workbook workbook = Exceloo.Workbooks[i];
                    for (j = workbook.Worksheets.Count; j > 0; j--)
                    {
                        // The stand-in for Excel (no COM here) hands out plain objects, which hold nothing to release.
                        if (Marshal.IsComObject(workbook)) Marshal.ReleaseComObject((Excel.Worksheet)workbook.Worksheets[j]);
                    }
                    // SaveChanges is false, so nothing touched during the import is written back
                    // to the file.
                    workbook.Close(false, Type.Missing, Type.Missing);
                    if (Marshal.IsComObject(workbook)) Marshal.ReleaseComObject(workbook);
                    workbook = null;
                }
                Exceloo.Workbooks.Close();
            }
            // Alerts are turned off before Quit so that no prompt from Excel can hold up the call.
            Exceloo.DisplayAlerts = false;
            Exceloo.Quit();
            // Collecting and waiting for finalizers lets the runtime release COM wrappers that are
            // still referenced, which Excel needs before its process can exit.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            int ProcID;
            // The window handle is read after Quit to reach a process that may still be running; a
            // zero handle skips the termination step.
            IntPtr ptr = new IntPtr(Exceloo.Hwnd);
            if (Equals(ptr, IntPtr.Zero))
            {
                Exceloo = null;
            }
            else
            {
                SetLastError(0);
                // When no process id comes back, EndTask is called on the handle. Otherwise the
                // process is asked to close its main window, its state is refreshed, and it is
                // killed only if it has not exited.
                GetWindowThreadProcessId(ptr, out ProcID);
                if (ProcID == 0)
                {
                    EndTask(ptr);
                }
                else
                {
                    // This local P is a Process and is distinct from the DravevexParams field P
                    // used earlier in the method.
                    Process P = Process.GetProcessById(ProcID);
                    P.CloseMainWindow();
                    P.Refresh();
                    if (!P.HasExited)
                    {
                        P.Kill();
                    }
                }
            }
            Exceloo = null;
            return 0;
        }

        /// <summary>
        /// Text is set to "" before anything else, so on any failure, shown or silent, the caller
        /// gets an empty string; a null cell value also becomes "".
        /// </summary>
        public void ReadFromCell(string CellName, ref string Text, Excel.Worksheet WS, ref int ShowError)
        {
            Text = "";
            try
            {
                Excel.Range xlRange = WS.get_Range(CellName, Type.Missing);
                Text = (string)(xlRange.Value2);
                if (Text == null)
                    Text = "";
            }
            catch
            {
                // The first failure sets the shared flag to 0 and shows one message; later calls
                // that pass the same variable skip the box.
                if (ShowError == 1)
                {
                    ShowError = 0;
                    MessageBox.Show("Unable to read cell: " + CellName, "Error Reading from Spreadsheet!", MessageBoxButtons.OK);
                    Text = "";
                }
            }
        }

        /// <summary>
        /// Reads a cell and converts it to a number, then scales it into internal units. On
        /// failure Value is left as it was, so the caller's earlier value or default survives.
        /// </summary>
        public void ReadFromCell(string CellName, ref double Value, double ScaleFactor, Excel.Worksheet WS, ref int ShowError)
        {
            try
            {
                Excel.Range xlRange = WS.get_Range(CellName, Type.Missing);
                double TestValue = Convert.ToDouble(xlRange.Value2);
                Value = TestValue * ScaleFactor;
            }
            catch
            {
                if (ShowError == 1)
                {
                    ShowError = 0;
                    MessageBox.Show("Unable to read cell: " + CellName, "Error Reading from Spreadsheet!", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Works like the double overload, except that the int cast truncates the scaled value
        /// toward zero: 3.9 gives 3 and -2.5 gives -2. On failure Value is left unchanged, which
        /// the -1 flute default in ReadFromExcel relies on.
        /// </summary>
        public void ReadFromCell(string CellName, ref int Value, double ScaleFactor, Excel.Worksheet WS, ref int ShowError)
        {
            try
            {
                Excel.Range xlRange = WS.get_Range(CellName, Type.Missing);
                double TestValue = Convert.ToDouble(xlRange.Value2);
                Value = (int)(TestValue * ScaleFactor);
            }
            catch
            {
                if (ShowError == 1)
                {
                    ShowError = 0;
                    MessageBox.Show("Unable to read cell: " + CellName, "Error Reading from Spreadsheet!", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Series 81 is the selected cut, placed at Cut.SpindleSpeed, and series 91 is the current
        /// condition, placed at P.CurrentSpeed. Y is the parameter chosen by machine type times the
        /// plot type's scale factor, and the two menu handlers invert each branch, so a change here
        /// must be mirrored there.
        /// </summary>
        public void SetMachiningParameters(int PlotType)
        {
            // New one-element arrays replace whatever the series held, so each call leaves exactly
            // one point in each series.
            MaxPlot1.S[81].YData = new double[1];
            MaxPlot1.S[81].XData = new double[1];
            MaxPlot1.S[91].YData = new double[1];
            MaxPlot1.S[91].XData = new double[1];
            MaxPlot1.S[81].XData[0] = (double)Cut.SpindleSpeed;
            MaxPlot1.S[91].XData[0] = (double)P.CurrentSpeed;
            switch (P.MachineType)
            {
                case 2:// Mill Slot
                    // For slots, plot types 69, 70 and 71 show width of cut, and the other plot
                    // types show chip load times flutes. For example, 0.0001 m with 4 flutes on
                    // metric plot 28, whose factor is 1000, gives 0.4.
                    if ((PlotType == 69) || (PlotType == 70) || (PlotType == 71))
                    {
                        MaxPlot1.S[81].YData[0] = Cut.WidthOfCut * MachiningParametersScaleFactor(PlotType, Cut.SpindleSpeed, Cut.WidthOfCut);
                        MaxPlot1.S[91].YData[0] = P.CurrentWidth * MachiningParametersScaleFactor(PlotType, P.CurrentSpeed, P.CurrentWidth);
                    }
                    else
                    {
                        MaxPlot1.S[81].YData[0] = Cut.ChipLoad * (double)Tool.Flutes * MachiningParametersScaleFactor(PlotType, Cut.SpindleSpeed, Cut.WidthOfCut);
                        MaxPlot1.S[91].YData[0] = P.CurrentChipload * (double)Tool.Flutes * MachiningParametersScaleFactor(PlotType, P.CurrentSpeed, P.CurrentWidth);
                    }
                    break;
                case 6:// SideMilling
                    if ((PlotType == 69) || (PlotType == 70) || (PlotType == 71))
                    {
                        // Side milling shows plunge stepover on plots 69 to 71, and chip load
                        // times flutes otherwise.
                        MaxPlot1.S[81].YData[0] = Cut.PlungeStepover * MachiningParametersScaleFactor(PlotType, Cut.SpindleSpeed, Cut.WidthOfCut);
                        MaxPlot1.S[91].YData[0] = P.CurrentPlungeStepover * MachiningParametersScaleFactor(PlotType, P.CurrentSpeed, P.CurrentWidth);
                    }
                    else
                    {
                        MaxPlot1.S[81].YData[0] = Cut.ChipLoad * (double)Tool.Flutes * MachiningParametersScaleFactor(PlotType, Cut.SpindleSpeed, Cut.WidthOfCut);
                        MaxPlot1.S[91].YData[0] = P.CurrentChipload * (double)Tool.Flutes * MachiningParametersScaleFactor(PlotType, P.CurrentSpeed, P.CurrentWidth);
                    }
                    break;
                case 8:// FaceMilling
                    // Face milling shows plunge stepover on plots 69 to 71, and depth of cut
                    // otherwise.
                    if ((PlotType == 69) || (PlotType == 70) || (PlotType == 71))
                    {
                        MaxPlot1.S[81].YData[0] = Cut.PlungeStepover * MachiningParametersScaleFactor(PlotType, Cut.SpindleSpeed, Cut.WidthOfCut);
                        MaxPlot1.S[91].YData[0] = P.CurrentPlungeStepover * MachiningParametersScaleFactor(PlotType, P.CurrentSpeed, P.CurrentWidth);
                    }
                    else
                    {
                        MaxPlot1.S[81].YData[0] = Cut.DepthOfCut * MachiningParametersScaleFactor(PlotType, Cut.SpindleSpeed, Cut.WidthOfCut);
                        MaxPlot1.S[91].YData[0] = P.CurrentDOC * MachiningParametersScaleFactor(PlotType, P.CurrentSpeed, P.CurrentWidth);
                    }
                    break;
                case 7:// Drilling - swap axes!
                    // Drilling passes depth of cut as the Width argument, so for a non-zero
                    // CutType the force and torque factors scale by depth. Y shows width of cut on
                    // every plot type.
                    MaxPlot1.S[81].YData[0] = Cut.WidthOfCut * MachiningParametersScaleFactor(PlotType, Cut.SpindleSpeed, Cut.DepthOfCut);
                    MaxPlot1.S[91].YData[0] = P.CurrentWidth * MachiningParametersScaleFactor(PlotType, P.CurrentSpeed, P.CurrentDOC);
                    break;
                default: // turning: depth of cut vs. spindle speed on x-axis
                    // Every other MachineType shows depth of cut; 0.002 m on metric plot 28 gives
                    // 2.
                    MaxPlot1.S[81].YData[0] = Cut.DepthOfCut * MachiningParametersScaleFactor(PlotType, Cut.SpindleSpeed, Cut.WidthOfCut);
                    MaxPlot1.S[91].YData[0] = P.CurrentDOC * MachiningParametersScaleFactor(PlotType, P.CurrentSpeed, P.CurrentWidth);
                    break;
            }
        }

        /// <summary>
        /// Acts only when pane 0 is active. The cursor X is truncated to an int spindle speed and
        /// stored first, because the power, force and torque factors depend on it.
        /// </summary>
        private void menuSetDOC_Click(object sender, EventArgs e)
        {
            if (MaxPlot1.ActivePane != 0)
                return;
            Cut.SpindleSpeed = (int)MaxPlot1.G[0].CursorXValue;
            switch (P.MachineType)
            {
                case 2:// Mill Slot
                    // Each branch inverts the matching branch of SetMachiningParameters: a cursor
                    // Y of 0.4 with a factor of 1000 and 4 flutes sets ChipLoad to 0.0001.
                    if ((CurrentPlot == 69) || (CurrentPlot == 70) || (CurrentPlot == 71))
                        Cut.WidthOfCut = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, Cut.SpindleSpeed, Cut.WidthOfCut);
                    else
                        Cut.ChipLoad = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, Cut.SpindleSpeed, Cut.WidthOfCut) / (double)Tool.Flutes;
                    break;
                case 6:// SideMilling
                    if ((CurrentPlot == 69) || (CurrentPlot == 70) || (CurrentPlot == 71))
                        Cut.PlungeStepover = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, Cut.SpindleSpeed, Cut.WidthOfCut);
                    else
                        Cut.ChipLoad =  MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, Cut.SpindleSpeed, Cut.WidthOfCut) / (double)Tool.Flutes;
                    break;
                case 8:// FaceMilling
                    if ((CurrentPlot == 69) || (CurrentPlot == 70) || (CurrentPlot == 71))
                        Cut.PlungeStepover = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, Cut.SpindleSpeed, Cut.WidthOfCut);
                    else
                        Cut.DepthOfCut = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, Cut.SpindleSpeed, Cut.WidthOfCut);
                    break;
                case 7:// Drill, Swap axes
                    Cut.WidthOfCut = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, Cut.SpindleSpeed, Cut.DepthOfCut);
                    break;
                default:
                    Cut.DepthOfCut = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, Cut.SpindleSpeed, Cut.WidthOfCut);
                    break;
            }
            // StabilityParamsSet runs after Cut is updated and before the markers are rebuilt and
            // the plot redrawn.
            StabilityParamsSet();
            SetMachiningParameters(CurrentPlot);
            MaxPlot1.RedrawAll(false);
        }

        /// <summary>
        /// Moves the current condition to the cursor. The speed comes from the cursor X, and chip
        /// load and width are first copied from Cut, so any value a branch does not set matches the
        /// selected cut.
        /// </summary>
        private void menuSetCC_Click(object sender, EventArgs e)
        {
            if (MaxPlot1.ActivePane != 0)
                return;
            P.CurrentSpeed = (int)MaxPlot1.G[0].CursorXValue;
            P.CurrentChipload = Cut.ChipLoad;
            P.CurrentWidth = Cut.WidthOfCut;
            switch (P.MachineType)
            {
                case 2:// Mill Slot
                    if ((CurrentPlot == 69) || (CurrentPlot == 70) || (CurrentPlot == 71))
                        P.CurrentWidth = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, P.CurrentSpeed, P.CurrentWidth);
                    else
                        P.CurrentChipload = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, P.CurrentSpeed, P.CurrentWidth) / (double)Tool.Flutes;
                    // For slots, the feedrate is rebuilt and kept negative: 0.0001 m with 4 flutes
                    // at 6000 rpm gives -0.04, and a speed or flute count of 0 gives 0.
                    if ((P.CurrentSpeed > 0) && (Tool.Flutes > 0))
                        P.CurrentFeedrate = -Math.Abs(P.CurrentChipload * Tool.Flutes * P.CurrentSpeed / 60.0);
                    else
                        P.CurrentFeedrate = 0.0;
                    break;
                case 6:// SideMilling
                    if ((CurrentPlot == 69) || (CurrentPlot == 70) || (CurrentPlot == 71))
                        P.CurrentPlungeStepover = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, P.CurrentSpeed, P.CurrentWidth);
                    else
                        P.CurrentChipload =  MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, P.CurrentSpeed, P.CurrentWidth) / (double)Tool.Flutes;
                    if ((P.CurrentSpeed > 0) && (Tool.Flutes > 0))
                        P.CurrentFeedrate = -Math.Abs(P.CurrentChipload * Tool.Flutes * P.CurrentSpeed / 60.0);
                    else
                        P.CurrentFeedrate = 0.0;
                    break;
                // Face milling, drilling and turning leave P.CurrentFeedrate as it was.
                case 8:// FaceMilling
                    if ((CurrentPlot == 69) || (CurrentPlot == 70) || (CurrentPlot == 71))
                        P.CurrentPlungeStepover = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, P.CurrentSpeed, P.CurrentWidth);
                    else
                        P.CurrentDOC = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, P.CurrentSpeed, P.CurrentWidth);
                    break;
                case 7:// Drill, Swap axes
                    // As in SetMachiningParameters, drilling passes depth of cut as the Width
                    // argument.
                    P.CurrentWidth = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, P.CurrentSpeed, P.CurrentDOC);
                    break;
                default:
                    P.CurrentDOC = MaxPlot1.G[0].CursorYValue / MachiningParametersScaleFactor(CurrentPlot, P.CurrentSpeed, P.CurrentWidth);
                    break;
            }
            StabilityParamsSet();
            SetMachiningParameters(CurrentPlot);
            MaxPlot1.RedrawAll(false);
        }

        /// <summary>
        /// Returns the factor that turns a stored value into the plotted unit: MetricUnits 0
        /// selects inch-based factors and 1 metric ones. Any other plot type or units value leaves
        /// 0, which puts the marker at Y 0. The conditions never overlap, so at most one assignment
        /// takes effect.
        /// </summary>
        public double MachiningParametersScaleFactor(int PlotType, int SS, double Width)
        {
            double ScaleFactor = 0;
            if ((PlotType == 28) || (PlotType == 69))   // dol
            {
                // The value 39.37007874015748 is 1 / 0.0254, so 0.002 m shows as about 0.0787; the
                // metric factor of 1000 shows it as 2.
                if (Prefs.MetricUnits == 0)
                    ScaleFactor = 39.37007874015748;
            }
            if ((PlotType == 28) || (PlotType == 69))   // dol
            {
                if (Prefs.MetricUnits == 1)
                    ScaleFactor = 1000.0;
            }
            // The MRR factor uses Cut.WidthOfCut rather than the Width argument, so series 91 is
            // also scaled by the selected cut's width. The inch factor 1550.0031000062002 is
            // 39.37007874015748 squared.
            if ((PlotType == 60) && (Prefs.MetricUnits == 0))   // mrr
                ScaleFactor = 1550.0031000062002 * Cut.WidthOfCut;
            if ((PlotType == 60) && (Prefs.MetricUnits == 1))   // mrr
                ScaleFactor = 1000000.0 * Cut.WidthOfCut;
            // The power factor grows with speed and flutes; metric at 6000 rpm with 4 flutes gives
            // 1000 * 6000 * 4 = 24,000,000.
            if ((PlotType == 61) && (Prefs.MetricUnits == 0))   // power
                ScaleFactor = 39.37007874015748 * SS * Tool.Flutes;
            if ((PlotType == 61) && (Prefs.MetricUnits == 1))   // power
                ScaleFactor = 1000.0 * SS * Tool.Flutes;
            // The force factors use Tool.CutDiameter when CutType is 0 and Width otherwise. They
            // use Cut.ChipLoad even for series 91, and the inch variants also multiply by 1.34048.
            if (((PlotType == 29) || (PlotType == 71)) && (Prefs.MetricUnits == 0) && (Cut.CutType == 0))   // force
                ScaleFactor = SS * Material.Ks * Tool.CutDiameter * Cut.ChipLoad * Tool.Flutes / 60000.0 * 1.34048;
            if (((PlotType == 29) || (PlotType == 71)) && (Prefs.MetricUnits == 1) && (Cut.CutType == 0))   // force
                ScaleFactor = SS * Material.Ks * Tool.CutDiameter * Cut.ChipLoad * Tool.Flutes / 60000;
            if (((PlotType == 29) || (PlotType == 71)) && (Prefs.MetricUnits == 0) && (Cut.CutType != 0))   // force
                ScaleFactor = SS * Material.Ks * Width * Cut.ChipLoad * Tool.Flutes / 60000.0 * 1.34048;
            if (((PlotType == 29) || (PlotType == 71)) && (Prefs.MetricUnits == 1) && (Cut.CutType != 0))   // force
                ScaleFactor = SS * Material.Ks * Width * Cut.ChipLoad * Tool.Flutes / 60000.0;
            // The torque factors follow the same diameter or width choice. The inch variants
            // multiply by 39.37007874015748 cubed, and the metric ones by 1,000,000.
            if (((PlotType == 30) || (PlotType == 70)) && (Prefs.MetricUnits == 0) && (Cut.CutType == 0))    // torque
                ScaleFactor = SS * Tool.CutDiameter * Cut.ChipLoad * Tool.Flutes * 39.37007874015748 * 39.37007874015748 * 39.37007874015748;
            if (((PlotType == 30) || (PlotType == 70)) && (Prefs.MetricUnits == 1) && (Cut.CutType == 0))    // torque
                ScaleFactor = SS * Tool.CutDiameter * Cut.ChipLoad * Tool.Flutes * 1000000.0;
            if (((PlotType == 30) || (PlotType == 70)) && (Prefs.MetricUnits == 0) && (Cut.CutType != 0))    // torque
                ScaleFactor = SS * Width * Cut.ChipLoad * Tool.Flutes * 39.37007874015748 * 39.37007874015748 * 39.37007874015748;
            if (((PlotType == 30) || (PlotType == 70)) && (Prefs.MetricUnits == 1) && (Cut.CutType != 0))    // torque
                ScaleFactor = SS * Width * Cut.ChipLoad * Tool.Flutes * 1000000.0;
            return ScaleFactor;
        }

        /// <summary>
        /// Modifiers is compared with ==, so the A, H, D and B actions fire only with Ctrl alone;
        /// Ctrl+Shift+A does nothing. F12 opens preferences whatever modifiers are held, and only
        /// the Ctrl+B branch sets e.Handled.
        /// </summary>
        private void DataCollector_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                menuPreferences_Click(null, null);
            }
            if ((e.KeyCode == Keys.A) && (e.Modifiers == Keys.Control))
            {
                DlgAdvancedDC a = new DlgAdvancedDC();
                // Each preference flag equal to 1 ticks its box before the dialog opens.
                if (Prefs.ShowRange == 1) 
                    a.ckShowRange.Checked = true;
                if (Prefs.ShowCompare == 1)
                    a.ckShowCompare.Checked = true;
                if (Prefs.ShowAltTool == 1)
                    a.ckShowAltTool.Checked = true;
                if (Prefs.ShowDynamics == 1)
                    a.ckShowDynamics.Checked = true;
                if (Prefs.ShowCC == 1)
                    a.ckShowCC.Checked = true;
                if (Prefs.ShowModal == 1)
                    a.ckShowModal.Checked = true;
                if (Prefs.DcCrossEnable == 1)
                    a.ckCross.Checked = true;
                a.ShowDialog();
                // After the dialog closes, every box is written back as 1 or 0, whichever button
                // closed it. The data-collector layout, menus and plot tab are refreshed before
                // any follow-up action runs.
                if (a.ckShowRange.Checked) Prefs.ShowRange = 1; else Prefs.ShowRange = 0;
                if (a.ckShowCompare.Checked) Prefs.ShowCompare = 1; else Prefs.ShowCompare = 0;
                if (a.ckShowAltTool.Checked) Prefs.ShowAltTool = 1; else Prefs.ShowAltTool = 0;
                if (a.ckShowDynamics.Checked) Prefs.ShowDynamics = 1; else Prefs.ShowDynamics = 0;
                if (a.ckShowCC.Checked) Prefs.ShowCC = 1; else Prefs.ShowCC = 0;
                if (a.ckShowModal.Checked) Prefs.ShowModal = 1; else Prefs.ShowModal = 0;
                if (a.ckCross.Checked) Prefs.DcCrossEnable = 1; else Prefs.DcCrossEnable = 0;
                ModifyForDataCollector();
                UpdateMenusForDC();
                MaxPlotTabUpdate(PrevMode);
                // ButtonPressed selects at most one follow-up, 1 to 5. Button 5 saves to the setup
                // file, rebuilds the plot and shows the file name.
                if (a.ButtonPressed == 1)
                    menuPreferences_Click(menuPreferences, null);
                if (a.ButtonPressed == 2)
                    menuCalibrate_Click(menuHardwareTest, null);
                if (a.ButtonPressed == 3)
                    menuDatabaseManager_Click(menuDatabaseManager, null);
                if (a.ButtonPressed == 4)
                    BatchFileModify();
                if (a.ButtonPressed == 5)
                {
                    FileSave(Prefs.SetupFilename, 0, 1, 1);
                    ShowNewMaxPlot(CurrentPlot);
                    MessageBox.Show(Prefs.SetupFilename, "MillMax Default File Updated");
                }
            }
            if ((e.KeyCode == Keys.H) && (e.Modifiers == Keys.Control))
            {
                // A data module of type 6 is disconnected before the serial port is opened.
                if (NewDAQ != null)
                    if (NewDAQ.ModuleType == 6)
                        NewDAQ.Disconnect();
                // The port name comes from the preference: 3 gives "COM3". It runs at 9600 baud
                // with 8 data bits, no parity, one stop bit and no handshake.
                SerialPort SP = new System.IO.Ports.SerialPort("COM" + Prefs.ArtifactComPort.ToString(), 9600, Parity.None, 8, StopBits.One);
                SP.Handshake = Handshake.None;
                try
                {
                    // A failed Open or Write shows one message. Close is attempted either way with
                    // its errors ignored, and the port is then disposed.
                    SP.Open();
                    SP.Write("1C1\n");
                }
                catch { MessageBox.Show("Unable to Connect to Serial Port!"); }
                try { SP.Close(); }
                catch { }
                SP.Dispose();
                SP = null;
            }
            if ((e.KeyCode == Keys.D) && (e.Modifiers == Keys.Control))
            {
                // The debug dialog receives this form along with Stability and ArtifactDirect, and
                // is disposed once it closes.
                DlgDebugSpaModel cl = new DlgDebugSpaModel();
                cl.DravevexParent = this;
                cl.Stability = Stability;
                cl.Modes = ArtifactDirect;
                cl.ShowDialog();
                cl.Dispose();
            }
            if ((e.KeyCode == Keys.B) && (e.Modifiers == Keys.Control))
            {
                // Ctrl+B stops here when CheckCopyProtection returns non-zero, or when either
                // hardware-lock read, with feature arguments 8 and 128, returns anything but 1. An
                // exception from a read shows the driver message instead.
                if (CheckCopyProtection() != 0)
                    return;
                int TestFeatures0, TestFeatures1, TestFeatures2;
                try
                {
                    if (1 != HardwareLock.ReadHardwareLock(2, 8, InstallYear, out TestFeatures0, out TestFeatures1, out TestFeatures2, Prefs.NetworkDongle))
                    {
                        MessageBox.Show("Please verify that your hardware lock is configured to run this application.", "Hardware Lock Error!", MessageBoxButtons.OK);
                        return;
                    }
                    if (1 != HardwareLock.ReadHardwareLock(2, 128, InstallYear, out TestFeatures0, out TestFeatures1, out TestFeatures2, Prefs.NetworkDongle))
                    {
                        MessageBox.Show("Please verify that your hardware lock is configured to run this application.", "Hardware Lock Error!", MessageBoxButtons.OK);
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("Please verify that the hardware lock drivers (KL2DLL32.DLL) are installed properly.", "Hardware Lock Error!", MessageBoxButtons.OK);
                    return;
                }
                // The hidden dialog shows the COM port and the calibration flag, and both are read
                // back after it closes; Num then selects one action from 1 to 5.
                DlgHidden dl1 = new DlgHidden();
                dl1.tbCOM.Text = Prefs.ArtifactComPort.ToString();
                dl1.ckArtifactCal.Checked = AACalibrate;
                dl1.Dash = Dash;
                dl1.ShowDialog();
                AACalibrate = dl1.ckArtifactCal.Checked;
                Prefs.ArtifactComPort = Convert.ToInt32(dl1.tbCOM.Text);
                if (dl1.Num == 1)
                    SendToExcel();
                if (dl1.Num == 2)
                    BatchFileModify();
                if (dl1.Num == 3)
                {
                    // Dial.Dash is the form's own Dash object, so the Copy calls below write
                    // Machine, Holder, Tool and Material into the form's Dash.
                    DlgDashboard Dial = new DlgDashboard();
                    Dial.DravevexP = P;
                    Dial.Dash = Dash;
                    Dial.Dash.Machine.Copy(Machine);
                    Dial.Dash.Holder.Copy(Holder);
                    Dial.Dash.Tool.Copy(Tool);
                    Dial.Dash.Material.Copy(Material);
                    Dial.S = MaxPlot1.S;
                    Dial.ShowDialog();
                    Dial.Dispose();
                    ShowNewMaxPlot(CurrentPlot);
                }
                if (dl1.Num == 4)
                {
                    // Num 4 applies a fixed preset: channels 0 and 1 on and 2 to 5 off with
                    // matching RelFRF flags, uncertainties of 0.02 for speed, 0.2 for depth and
                    // 0.04 for resonance, and torque enabled. It also sets a depth limit equal to
                    // the tool's cut length and a 12-step direction sweep, and for CutType 0 a
                    // width equal to the tool diameter, then rebuilds the plot.
                    Ch[0].Enable = 1; Ch[1].Enable = 1; Ch[2].Enable = 0; Ch[3].Enable = 0; Ch[4].Enable = 0; Ch[5].Enable = 0;
                    Stability.RelFRF[0] = 1; Stability.RelFRF[1] = 1; Stability.RelFRF[2] = 0; Stability.RelFRF[3] = 0; Stability.RelFRF[4] = 0; Stability.RelFRF[5] = 0;
                    Stability.UncertainSpeed = 0.02;
                    Stability.UncertainDepth = 0.2;
                    Stability.UncertainResonance = 0.04;
                    P.TorqueEnable = 1;
                    Cut.LimitDepth = Tool.CutLength;
                    Cut.DirectionSweepEnable = 1;
                    Cut.DirectionSweepSteps = 12;
                    if (Cut.CutType == 0)
                        Cut.WidthOfCut = Tool.CutDiameter;
                    ShowNewMaxPlot(CurrentPlot);
                }
                if (dl1.Num == 5)
                    menuDatabaseManager_Click(null, null);
                e.Handled = true;
            }
        }
    }
}
