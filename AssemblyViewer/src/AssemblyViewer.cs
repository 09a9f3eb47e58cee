/*
 * Scans a chosen folder (and optionally its subfolders) for .htm pages, pulls quoted variable
 * values out of each page into an array of records, and shows the records in a grid that six
 * search boxes can filter. The constructor restores saved preferences, highlights the match-mode
 * buttons, scans the folder, then filters. After that, every user action (a mode button, a case
 * checkbox, leaving a search box, the filter checkbox) funnels into ReFilter. ReFilter recomputes
 * each record's Show flag, updates the count label, rebuilds the grid and re-highlights the
 * buttons. The state shared by all of these is the record array A, the six-slot Contains mode
 * array and DataDirectory. Preferences are written back to an XML file whenever the form closes.
 */
#pragma warning disable CS1600
#pragma warning disable CS1591
#pragma warning disable CS1573
#pragma warning disable CS0105
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS0168

namespace AssemblyViewer
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.IO;
    using System.Diagnostics;

    using System.Xml;

    public partial class AssemblyViewer : Form
    {
        /// <summary>
        /// Folder that gets scanned. It is filled from saved preferences or the Browse dialog,
        /// shown in the directory box by Set, and written back by PrefsSave.
        /// </summary>
        private string DataDirectory;
        /// <summary>
        /// Match mode for each search box: 0 is contains, 1 is starts with, 2 is ends with. Slot 0
        /// is the assembly name, 1 machine, 2 holder, 3 tool, 4 material and 5 machine model, so
        /// the machine model box uses the last slot even though it sits second on screen. Any other
        /// value falls through Filter's switch, so that box filters nothing.
        /// </summary>
        private int[] Contains;
        /// <summary>
        /// Every record read from the scanned folders, in the order the files were found; null
        /// means nothing is loaded. Filter sets each record's Show flag, and SetList and ReFilter
        /// read it.
        /// </summary>
        private AssemblyClass[] A = null;
        private AssemblyClass[] AFilt = null;

        public AssemblyViewer()
        {
            DataDirectory = "";
            // Starts as all zeros, so every box is in contains mode until PrefsLoad overrides a
            // slot.
            Contains = new int[6];
            InitializeComponent();

            // Preferences must load before the scan, because GetList reads DataDirectory and the
            // subfolder checkbox that this call may change. They must also load before Set, so the
            // restored modes get highlighted.
            PrefsLoad();
            Set();
            // A is still null here, so the scan starts from an empty list and only appends.
            GetList(DataDirectory);
            ReFilter();
        }

        /// <summary>
        /// Lets the user pick a folder, starting at the current one, then reloads all records from
        /// it.
        /// </summary>
        private void bnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Choose a Folder";
            dlg.ShowNewFolderButton = true;
            dlg.RootFolder = Environment.SpecialFolder.MyComputer;
            dlg.SelectedPath = DataDirectory;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DataDirectory = dlg.SelectedPath;
            }
            // Records are dropped before rescanning even when the dialog is cancelled, so Cancel
            // reloads the current folder from disk. Without this reset, AddAssembly would append
            // the same pages again after the old ones.
            A = null;
            GetList(DataDirectory);
            ReFilter();
        }

        /// <summary>
        /// Marks which records pass the search boxes by setting Show to 1 or 0. The grid and the
        /// count are built later from these flags by ReFilter.
        /// </summary>
        public void Filter()
        {
            if (A == null) { return; }

            // Every record is shown first, so a box that was cleared since the last run no longer
            // hides anything.
            for (int I = 0; I < A.Length; I++)
            {
                A[I].Show = 1;
            }
            // With filters switched off, the pass above leaves all records visible.
            if (!ckFilter.Checked)
            {
                return;
            }

            // For each record, every non-empty box that fails sets Show to 0, and nothing sets it
            // back, so the terms combine as AND. Example: assembly "Mill" in contains mode and
            // machine "Lat" in starts-with mode keep Name "EndMill-01" with Machine "Lathe 2". The
            // same name with Machine "Mill center" is hidden.
            for (int I = 0; I < A.Length; I++)
            {
                string T1 = tbAssembly.Text;
                // Comparison ignores case by default. A ticked Case Sensitive box switches to
                // CurrentCulture, so "mill" no longer matches "Mill".
                StringComparison SC = StringComparison.CurrentCultureIgnoreCase;
                if (ckCase1.Checked) { SC = StringComparison.CurrentCulture; }
                // An empty box puts no constraint on this field.
                if (T1.Length > 0)
                {
                    switch (Contains[0])
                    {
                        case 0:
                            // IndexOf returns -1 when the term does not occur anywhere in the
                            // name.
                            if (A[I].Name.IndexOf(T1, SC) < 0)
                            {
                                A[I].Show = 0;
                            }
                            break;
                        case 1:
                            if (!A[I].Name.StartsWith(T1, SC))
                            {
                                A[I].Show = 0;
                            }
                            break;
                        case 2:
                            if (!(A[I].Name.EndsWith(T1, SC)))
                            {
                                A[I].Show = 0;
                            }
                            break;
                    }
                }
                T1 = tbMachine.Text;
                SC = StringComparison.CurrentCultureIgnoreCase;
                if (ckCase2.Checked) { SC = StringComparison.CurrentCulture; }
                if (T1.Length > 0)
                {
                    switch (Contains[1])
                    {
                        case 0:
                            if (A[I].Machine.IndexOf(T1, SC) < 0)
                            {
                                A[I].Show = 0;
                            }
                            break;
                        case 1:
                            if (!A[I].Machine.StartsWith(T1, SC))
                            {
                                A[I].Show = 0;
                            }
                            break;
                        case 2:
                            if (!(A[I].Machine.EndsWith(T1, SC)))
                            {
                                A[I].Show = 0;
                            }
                            break;
                    }
                }

                T1 = tbHolder.Text;
                SC = StringComparison.CurrentCultureIgnoreCase;
                if (ckCase3.Checked) { SC = StringComparison.CurrentCulture; }
                if (T1.Length > 0)
                {
                    switch (Contains[2])
                    {
                        case 0:
                            if (A[I].Holder.IndexOf(T1, SC) < 0)
                            {
                                A[I].Show = 0;
                            }
                            break;
                        case 1:
                            if (!A[I].Holder.StartsWith(T1, SC))
                            {
                                A[I].Show = 0;
                            }
                            break;
                        case 2:
                            if (!(A[I].Holder.EndsWith(T1, SC)))
                            {
                                A[I].Show = 0;
                            }
                            break;
                    }
                }
                T1 = tbTool.Text;
                SC = StringComparison.CurrentCultureIgnoreCase;
                if (ckCase4.Checked) { SC = StringComparison.CurrentCulture; }
                if (T1.Length > 0)
                {
                    switch (Contains[3])
                    {
                        case 0:
                            if (A[I].Tool.IndexOf(T1, SC) < 0)
                            {
                                A[I].Show = 0;
                            }
                            break;
                        case 1:
                            if (!A[I].Tool.StartsWith(T1, SC))
                            {
                                A[I].Show = 0;
                            }
                            break;
                        case 2:
                            if (!(A[I].Tool.EndsWith(T1, SC)))
                            {
                                A[I].Show = 0;
                            }
                            break;
                    }
                }
                T1 = tbMaterial.Text;
                SC = StringComparison.CurrentCultureIgnoreCase;
                if (ckCase5.Checked) { SC = StringComparison.CurrentCulture; }
                if (T1.Length > 0)
                {
                    switch (Contains[4])
                    {
                        case 0:
                            if (A[I].Material.IndexOf(T1, SC) < 0)
                            {
                                A[I].Show = 0;
                            }
                            break;
                        case 1:
                            if (!A[I].Material.StartsWith(T1, SC))
                            {
                                A[I].Show = 0;
                            }
                            break;
                        case 2:
                            if (!(A[I].Material.EndsWith(T1, SC)))
                            {
                                A[I].Show = 0;
                            }
                            break;
                    }
                }
                // The machine model box uses slot 5 of Contains and the sixth case checkbox,
                // matching where PrefsSave stores them.
                T1 = tbMachineModel.Text;
                SC = StringComparison.CurrentCultureIgnoreCase;
                if (ckCase6.Checked) { SC = StringComparison.CurrentCulture; }
                if (T1.Length > 0)
                {
                    switch (Contains[5])
                    {
                        case 0:
                            if (A[I].MachineModel.IndexOf(T1, SC) < 0)
                            {
                                A[I].Show = 0;
                            }
                            break;
                        case 1:
                            if (!A[I].MachineModel.StartsWith(T1, SC))
                            {
                                A[I].Show = 0;
                            }
                            break;
                        case 2:
                            if (!(A[I].MachineModel.EndsWith(T1, SC)))
                            {
                                A[I].Show = 0;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the .htm files in dir and appends one record per title line found, then recurses
        /// into subfolders when that option is ticked. It only appends, so the caller must clear A
        /// first to avoid duplicates.
        /// </summary>
        public void GetList(string dir)
        {
            string[] fileArray = null;

            try
            {
                // With a three-letter extension in the pattern, .NET also matches longer
                // extensions that begin with it, such as .html.
                fileArray = Directory.GetFiles(dir, "*.htm");
            }
            catch
            {
                // If listing the folder throws (for example, the path is missing), the method
                // returns at once, so that folder's subfolders are not searched either.
                return;
            }

            if (fileArray == null)
            {
                return;
            }

            string Line;
            foreach (string url in fileArray)
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(url);
                // ST stops reading the file once the MaterialGroup line is seen. SM records that a
                // title line has been seen, which enables the field lines.
                bool ST = false;
                bool SM = false;
                while (!(sr.EndOfStream | ST))
                {
                    Line = sr.ReadLine();
                    // The prefix is 47 characters long. Substring(47, Length - 49) drops it plus
                    // the closing quote and semicolon, so "...: Drill A';" yields "Drill A". The
                    // new record gets this file's path and that name.
                    if (Line.StartsWith("var Title = 'Dynamic Cutting Calculator (DCC): "))
                    {
                        SM = true;
                        AddAssembly(url, Line.Substring(47, Line.Length-49));
                    }
                    // Field lines before the title are ignored. Each field is written into the
                    // last record in A, which is the one just added for this file.
                    if (SM)
                    {
                        if (Line.StartsWith("var Machine = '"))
                        {
                            // Same trimming as the title: "var Machine = 'Lathe';" is 22
                            // characters, and Substring(15, 22 - 17) gives the 5 characters
                            // "Lathe".
                            A[A.Length - 1].Machine = Line.Substring(15, Line.Length - 17);
                        }
                        if (Line.StartsWith ("var MachineModel = '"))
                        {
                            A[A.Length - 1].MachineModel = Line.Substring(20, Line.Length - 22);
                        }
                        if (Line.StartsWith("var Holder = '"))
                        {
                            A[A.Length - 1].Holder = Line.Substring(14, Line.Length - 16);
                        }
                        if (Line.StartsWith("var HolderModel = '"))
                        {
                            A[A.Length - 1].HolderModel = Line.Substring(19, Line.Length - 21);
                        }
                        if (Line.StartsWith("var Tool = '"))
                        {
                            A[A.Length - 1].Tool = Line.Substring(12, Line.Length - 14);
                        }
                        if (Line.StartsWith("var ToolModel = '"))
                        {
                            A[A.Length - 1].ToolModel = Line.Substring(17, Line.Length - 19);
                        }
                        if (Line.StartsWith("var Material = '"))
                        {
                            A[A.Length - 1].Material = Line.Substring(16, Line.Length - 18);
                        }
                        // MaterialGroup ends reading this file, so any later lines, including a
                        // second title, are skipped. Fields whose lines never appear are not set
                        // by this code.
                        if (Line.StartsWith("var MaterialGroup = '"))
                        {
                            A[A.Length - 1].MaterialGroup = Line.Substring(21, Line.Length - 23);
                            ST = true;
                        }
                    }
                }
                // Each reader is closed before the next file is opened.
                sr.Close();
            }

            // Records end up in depth-first order: this folder's files first, then each
            // subfolder's in the order GetDirectories returns them.
            if (ckSubFolders.Checked)
            {
                string[] dirArray = Directory.GetDirectories(dir);
                foreach (string d in dirArray)
                {
                    GetList(d);
                }
            }
        }

        /// <summary>
        /// Appends a new record with path u and name n to A, creating the array on first use. The
        /// other fields are filled in afterwards by GetList.
        /// </summary>
        public void AddAssembly(string u, string n)
        {
            if (A == null)
            {
                A = new AssemblyClass[1];
                A[0] = new AssemblyClass();
            }
            else
            {
                int I;
                // The array grows by exactly one slot per record. Existing references are copied
                // across, so earlier records keep any fields already set.
                AssemblyClass[] B = new AssemblyClass[A.Length + 1];
                for (I = 0; I < A.Length; I++)
                {
                    B[I] = A[I];
                }
                B[A.Length] = new AssemblyClass();
                A = B;
            }
            A[A.Length - 1].URL = u;
            A[A.Length - 1].Name = n;
        }

        /// <summary>
        /// Rebuilds the grid from A, adding only records whose Show flag is 1, in array order.
        /// </summary>
        public void SetList()
        {
            // Rows are cleared first so repeated calls replace the grid instead of stacking
            // copies. The clear also runs when A is null, which empties the grid.
            dgAssembly.Rows.Clear();
            if (A == null) { return; }
            for (int I = 0; I < A.Length; I++)
            {
                if (A[I].Show == 1)
                {
                    int iRow = dgAssembly.Rows.Add();
                    DataGridViewRow newRow = dgAssembly.Rows[iRow];
                    // Cells are addressed by the column Name set in the designer. The "URL" column
                    // is the one headed Filename.
                    newRow.Cells["Assembly"].Value = A[I].Name;
                    newRow.Cells["URL"].Value = A[I].URL;
                    newRow.Cells["Machine"].Value = A[I].Machine;
                    newRow.Cells["MachineModel"].Value = A[I].MachineModel;
                    newRow.Cells["Holder"].Value = A[I].Holder;
                    newRow.Cells["HolderModel"].Value = A[I].HolderModel;
                    newRow.Cells["Tool"].Value = A[I].Tool;
                    newRow.Cells["ToolModel"].Value = A[I].ToolModel;
                    newRow.Cells["Material"].Value = A[I].Material;
                    newRow.Cells["MaterialGroup"].Value = A[I].MaterialGroup;
                }
            }
        }

        /// <summary>
        /// Puts DataDirectory in the directory box and colours each row's three mode buttons from
        /// Contains. The active mode is light blue and the others are grey; a slot outside 0–2
        /// leaves all three buttons grey.
        /// </summary>
        public void Set()
        {
            Color MyColor = Color.LightSkyBlue;
            tbDirectory.Text = DataDirectory;
            if (Contains[0] == 0) { bnContains1.BackColor = MyColor; }
            else { bnContains1.BackColor = Color.Gainsboro; }
            if (Contains[1] == 0) { bnContains2.BackColor = MyColor; }
            else { bnContains2.BackColor = Color.Gainsboro; }
            if (Contains[2] == 0) { bnContains3.BackColor = MyColor; }
            else { bnContains3.BackColor = Color.Gainsboro; }
            if (Contains[3] == 0) { bnContains4.BackColor = MyColor; }
            else { bnContains4.BackColor = Color.Gainsboro; }
            if (Contains[4] == 0) { bnContains5.BackColor = MyColor; }
            else { bnContains5.BackColor = Color.Gainsboro; }
            if (Contains[5] == 0) { bnContains6.BackColor = MyColor; }
            else { bnContains6.BackColor = Color.Gainsboro; }

            if (Contains[0] == 1) { bnStartsWith1.BackColor = MyColor; }
            else { bnStartsWith1.BackColor = Color.Gainsboro; }
            if (Contains[1] == 1) { bnStartsWith2.BackColor = MyColor; }
            else { bnStartsWith2.BackColor = Color.Gainsboro; }
            if (Contains[2] == 1) { bnStartsWith3.BackColor = MyColor; }
            else { bnStartsWith3.BackColor = Color.Gainsboro; }
            if (Contains[3] == 1) { bnStartsWith4.BackColor = MyColor; }
            else { bnStartsWith4.BackColor = Color.Gainsboro; }
            if (Contains[4] == 1) { bnStartsWith5.BackColor = MyColor; }
            else { bnStartsWith5.BackColor = Color.Gainsboro; }
            if (Contains[5] == 1) { bnStartsWith6.BackColor = MyColor; }
            else { bnStartsWith6.BackColor = Color.Gainsboro; }

            if (Contains[0] == 2) { bnEndsWith1.BackColor = MyColor; }
            else { bnEndsWith1.BackColor = Color.Gainsboro; }
            if (Contains[1] == 2) { bnEndsWith2.BackColor = MyColor; }
            else { bnEndsWith2.BackColor = Color.Gainsboro; }
            if (Contains[2] == 2) { bnEndsWith3.BackColor = MyColor; }
            else { bnEndsWith3.BackColor = Color.Gainsboro; }
            if (Contains[3] == 2) { bnEndsWith4.BackColor = MyColor; }
            else { bnEndsWith4.BackColor = Color.Gainsboro; }
            if (Contains[4] == 2) { bnEndsWith5.BackColor = MyColor; }
            else { bnEndsWith5.BackColor = Color.Gainsboro; }
            if (Contains[5] == 2) { bnEndsWith6.BackColor = MyColor; }
            else { bnEndsWith6.BackColor = Color.Gainsboro; }
        }

        /// <summary>
        /// One handler serves all six Contains buttons. The sender decides which slot changes, and
        /// only the matching line fires. The StartsWith and EndsWith handlers below work the same
        /// way with modes 1 and 2.
        /// </summary>
        private void bnContains1_Click(object sender, EventArgs e)
        {
            if (sender == bnContains1) { Contains[0] = 0; }
            if (sender == bnContains2) { Contains[1] = 0; }
            if (sender == bnContains3) { Contains[2] = 0; }
            if (sender == bnContains4) { Contains[3] = 0; }
            if (sender == bnContains5) { Contains[4] = 0; }
            if (sender == bnContains6) { Contains[5] = 0; }
            // ReFilter applies the new mode and calls Set, which moves the highlight to the
            // clicked button.
            ReFilter();
        }
        private void bnStartsWith1_Click(object sender, EventArgs e)
        {
            if (sender == bnStartsWith1) { Contains[0] = 1; }
            if (sender == bnStartsWith2) { Contains[1] = 1; }
            if (sender == bnStartsWith3) { Contains[2] = 1; }
            if (sender == bnStartsWith4) { Contains[3] = 1; }
            if (sender == bnStartsWith5) { Contains[4] = 1; }
            if (sender == bnStartsWith6) { Contains[5] = 1; }
            ReFilter();
        }
        private void bnEndsWith1_Click(object sender, EventArgs e)
        {
            if (sender == bnEndsWith1) { Contains[0] = 2; }
            if (sender == bnEndsWith2) { Contains[1] = 2; }
            if (sender == bnEndsWith3) { Contains[2] = 2; }
            if (sender == bnEndsWith4) { Contains[3] = 2; }
            if (sender == bnEndsWith5) { Contains[4] = 2; }
            if (sender == bnEndsWith6) { Contains[5] = 2; }
            ReFilter();
        }

        /// <summary>
        /// Opens the file behind the current row. The path is read from the URL cell, which still
        /// holds it when that column is hidden, because hiding only changes Visible.
        /// </summary>
        private void dgAssembly_DoubleClick(object sender, EventArgs e)
        {
            DataGridViewRow row = dgAssembly.CurrentRow;
            // Does nothing when there is no current row or the row has no path, such as the grid's
            // empty new-row line.
            if (row == null || row.Cells["URL"].Value == null) { return; }
           Process sp = new Process
            {
                StartInfo =
                {
                    FileName = (string)row.Cells["URL"].Value,
                    Arguments = ""
                }
            };
            // Mono on Linux tries to run a shell-executed page instead of opening it; the desktop's
            // opener does what the Windows shell does.
            if (Environment.OSVersion.Platform == PlatformID.Unix) { sp.StartInfo.Arguments = "\"" + sp.StartInfo.FileName + "\""; sp.StartInfo.FileName = "xdg-open"; }
            sp.Start();
            // Dispose releases this Process object only; the program that opened the page keeps
            // running.
            sp.Dispose();
        }

        /// <summary>
        /// Central refresh: recompute Show flags, update the count label, rebuild the grid and
        /// re-highlight buttons. This order matters, because SetList reads the flags that Filter
        /// has just set.
        /// </summary>
        public void ReFilter()
        {
            Filter();
            if (A == null)
            {
                lbRecordCount.Text = "No Records Found!";
            }
            else
            {
                // With filters off, Filter leaves every record shown, so the total count is also
                // the displayed count.
                if (!ckFilter.Checked) { lbRecordCount.Text = "Displaying All Records (" + A.Length.ToString() + ")"; }
                else
                {
                    int I;
                    int J = 0;
                    // Counts passing records. Example: 12 records with 5 passing gives "Displaying
                    // Filtered Records (5 of 12)".
                    for (I = 0; I < A.Length; I++)
                    {
                        if (A[I].Show == 1) { J++; }
                    }
                    lbRecordCount.Text = "Displaying Filtered Records (" + J.ToString() + " of " + A.Length.ToString() + ")";
                }
            }
            SetList();
            // Set runs last so the mode buttons reflect any change to Contains made by the handler
            // that triggered this refresh.
            Set();
        }

        private void ckFilter_Click(object sender, EventArgs e)
        {
            ReFilter();
        }
        /// <summary>
        /// Shared by all six case checkboxes; the state is read inside Filter, so no sender check
        /// is needed.
        /// </summary>
        private void ckCase5_Click(object sender, EventArgs e)
        {
            ReFilter();
        }
        /// <summary>
        /// Shared by all six search boxes. Filtering runs when focus leaves a box, not on each
        /// keystroke.
        /// </summary>
        private void tbAssembly_Leave(object sender, EventArgs e)
        {
            ReFilter();
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            DlgAbout dlg = new DlgAbout();
            dlg.ShowDialog();
        }

        /// <summary>
        /// The shared Documents folder; where the runtime has none (Mono), the user's application data.
        /// </summary>
        static string CommonDocuments()
        {
            string Folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            // GetFolderPath returns an empty string when the folder is not available, which
            // triggers the fallback.
            return Folder.Length > 0 ? Folder : Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        /// <summary>
        /// Writes the directory, checkbox states, column widths, match modes and case flags to the
        /// preferences XML file. The path is built with backslash separators under
        /// CommonDocuments().
        /// </summary>
        public void PrefsSave()
        {
            string ProgDataDir;
            ProgDataDir = CommonDocuments() + "\\IxmeLia\\DccViewer";
            if (!Directory.Exists(ProgDataDir))
            {
                Directory.CreateDirectory(ProgDataDir);
            }
            ProgDataDir += "\\DccViewerPrefs.xml";


            string Filename = "";
            Filename = CommonDocuments() + "\\IxmeLia\\DccViewer\\DccViewerPrefs.xml";
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(Filename)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Filename));
                }
                // The file is written as UTF-16 with indentation. Booleans are stored as 0 or 1
                // through Convert.ToInt32, which is the format PrefsLoad parses back.
                XmlTextWriter writer = new XmlTextWriter(Filename, Encoding.Unicode)
                {
                    Formatting = Formatting.Indented,
                    Namespaces = false
                };

                writer.WriteStartDocument();
                writer.WriteStartElement("", "DccViewerPreferences", "");
                writer.WriteElementString("Directory", DataDirectory);
                writer.WriteElementString("IncludeSubDirectories", Convert.ToInt32(ckSubFolders.Checked).ToString());
                writer.WriteElementString("ApplyFilters", Convert.ToInt32(ckFilter.Checked).ToString());
                writer.WriteElementString("ColAssemblyWidth", dgAssembly.Columns["Assembly"].Width.ToString());
                writer.WriteElementString("ColFilenameWidth", dgAssembly.Columns["URL"].Width.ToString());
                writer.WriteElementString("ColMachineWidth", dgAssembly.Columns["Machine"].Width.ToString());
                writer.WriteElementString("ColMachineModelWidth", dgAssembly.Columns["MachineModel"].Width.ToString());
                writer.WriteElementString("ColHolderWidth", dgAssembly.Columns["Holder"].Width.ToString());
                writer.WriteElementString("ColHolderModelWidth", dgAssembly.Columns["HolderModel"].Width.ToString());
                writer.WriteElementString("ColToolWidth", dgAssembly.Columns["Tool"].Width.ToString());
                writer.WriteElementString("ColToolModelWidth", dgAssembly.Columns["ToolModel"].Width.ToString());
                writer.WriteElementString("ColMaterialWidth", dgAssembly.Columns["Material"].Width.ToString());
                writer.WriteElementString("ColMaterialGroupWidth", dgAssembly.Columns["MaterialGroup"].Width.ToString());
                // The Search values are the raw Contains modes (0, 1 or 2), in slot order, with
                // the machine model slot last.
                writer.WriteElementString("SearchAssembly", Contains[0].ToString());
                writer.WriteElementString("SearchMachine", Contains[1].ToString());
                writer.WriteElementString("SearchHolder", Contains[2].ToString());
                writer.WriteElementString("SearchTool", Contains[3].ToString());
                writer.WriteElementString("SearchMaterial", Contains[4].ToString());
                writer.WriteElementString("SearchMachineModel", Contains[5].ToString());
                writer.WriteElementString("CaseAssembly", Convert.ToInt32(ckCase1.Checked).ToString());
                writer.WriteElementString("CaseMachine", Convert.ToInt32(ckCase2.Checked).ToString());
                writer.WriteElementString("CaseHolder", Convert.ToInt32(ckCase3.Checked).ToString());
                writer.WriteElementString("CaseTool", Convert.ToInt32(ckCase4.Checked).ToString());
                writer.WriteElementString("CaseMaterial", Convert.ToInt32(ckCase5.Checked).ToString());
                writer.WriteElementString("CaseMachineModel", Convert.ToInt32(ckCase6.Checked).ToString());
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();
            }
            catch
            {
                // Any failure while creating the folder or writing the file is reported in a
                // message box instead of stopping the close.
                MessageBox.Show("The file " + Filename + " could not be written to.", "Error Saving Preferences");
            }
        }

        /// <summary>
        /// Restores settings saved by PrefsSave. When the file is absent, the defaults from
        /// construction and the designer stay in place.
        /// </summary>
        public void PrefsLoad()
        {
            XmlNodeList entryList;
            string Filename = "";
            Filename = CommonDocuments() + "\\IxmeLia\\DccViewer\\DccViewerPrefs.xml";
            if (File.Exists(Filename))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external references in the file, such as a DTD, are not
                    // fetched while loading.
                    doc.XmlResolver = null;
                    doc.Load(Filename);

                    entryList = doc.GetElementsByTagName("DccViewerPreferences");
                    if (entryList != null)
                    {
                        // Child elements are walked in file order, so their order does not matter,
                        // and names not listed below are ignored. A file without this root element
                        // makes entryList[0] null, and the outer catch ends loading with nothing
                        // applied.
                        var ItemNode = entryList[0].FirstChild;
                        try
                        {
                            while (ItemNode != null)
                            {
                                switch (ItemNode.Name)
                                {
                                    case "Directory":
                                        DataDirectory = ItemNode.InnerText;
                                        break;
                                    case "IncludeSubDirectories":
                                        // Each flag is stored as an integer; 0 becomes false and
                                        // any other number true.
                                        ckSubFolders.Checked = Convert.ToBoolean(Convert.ToInt32(ItemNode.InnerXml));
                                        break;
                                    case "ApplyFilters":
                                        ckFilter.Checked = Convert.ToBoolean(Convert.ToInt32(ItemNode.InnerXml));
                                        break;
                                    case "ColAssemblyWidth":
                                        dgAssembly.Columns["Assembly"].Width = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "ColFilenameWidth":
                                        dgAssembly.Columns["URL"].Width = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "ColMachineWidth":
                                        dgAssembly.Columns["Machine"].Width = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "ColMachineModelWidth":
                                        dgAssembly.Columns["MachineModel"].Width = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "ColHolderWidth":
                                        dgAssembly.Columns["Holder"].Width = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "ColHolderModelWidth":
                                        dgAssembly.Columns["HolderModel"].Width = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "ColToolWidth":
                                        dgAssembly.Columns["Tool"].Width = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "ColToolModelWidth":
                                        dgAssembly.Columns["ToolModel"].Width = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "ColMaterialWidth":
                                        dgAssembly.Columns["Material"].Width = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "ColMaterialGroupWidth":
                                        dgAssembly.Columns["MaterialGroup"].Width = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "SearchAssembly":
                                        // The value is not range-checked. A number outside 0–2
                                        // leaves that box unfiltered and none of its buttons
                                        // highlighted.
                                        Contains[0] = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "SearchMachine":
                                        Contains[1] = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "SearchHolder":
                                        Contains[2] = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "SearchTool":
                                        Contains[3] = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "SearchMaterial":
                                        Contains[4] = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "SearchMachineModel":
                                        Contains[5] = Convert.ToInt32(ItemNode.InnerXml);
                                        break;
                                    case "CaseAssembly":
                                        ckCase1.Checked = Convert.ToBoolean(Convert.ToInt32(ItemNode.InnerXml));
                                        break;
                                    case "CaseMachine":
                                        ckCase2.Checked = Convert.ToBoolean(Convert.ToInt32(ItemNode.InnerXml));
                                        break;
                                    case "CaseHolder":
                                        ckCase3.Checked = Convert.ToBoolean(Convert.ToInt32(ItemNode.InnerXml));
                                        break;
                                    case "CaseTool":
                                        ckCase4.Checked = Convert.ToBoolean(Convert.ToInt32(ItemNode.InnerXml));
                                        break;
                                    case "CaseMaterial":
                                        ckCase5.Checked = Convert.ToBoolean(Convert.ToInt32(ItemNode.InnerXml));
                                        break;
                                    case "CaseMachineModel":
                                        ckCase6.Checked = Convert.ToBoolean(Convert.ToInt32(ItemNode.InnerXml));
                                        break;
                                }
                                // A value that fails to convert jumps to the empty catch. Elements
                                // already applied keep their values, and the remaining ones are
                                // skipped.
                                ItemNode = ItemNode.NextSibling;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Preferences are saved on every close, including through the Close Program button.
        /// </summary>
        private void AssemblyViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            PrefsSave();
        }

        /// <summary>
        /// One handler serves all ten column menu items. It flips the clicked item's check mark,
        /// then syncs every column's visibility from all the items.
        /// </summary>
        private void assemblyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem TSM = (ToolStripMenuItem)sender;
            if (TSM.Checked)
            {
                TSM.Checked = false;
            }
            else
            {
                TSM.Checked = true;
            }
            // All ten columns are re-synced, not just the clicked one, so the grid always matches
            // the menu as a whole.
            dgAssembly.Columns["Assembly"].Visible = assemblyToolStripMenuItem.Checked;
            dgAssembly.Columns["URL"].Visible = filenameToolStripMenuItem.Checked;
            dgAssembly.Columns["Machine"].Visible = machineToolStripMenuItem.Checked;
            dgAssembly.Columns["MachineModel"].Visible = machineModelToolStripMenuItem.Checked;
            dgAssembly.Columns["Holder"].Visible = holderToolStripMenuItem.Checked;
            dgAssembly.Columns["HolderModel"].Visible = holderModelToolStripMenuItem.Checked;
            dgAssembly.Columns["Tool"].Visible = toolToolStripMenuItem.Checked;
            dgAssembly.Columns["ToolModel"].Visible = toolModelToolStripMenuItem.Checked;
            dgAssembly.Columns["Material"].Visible = materialToolStripMenuItem.Checked;
            dgAssembly.Columns["MaterialGroup"].Visible = materialGroupToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Empties all six search boxes and refreshes. The match modes and case settings are kept.
        /// </summary>
        private void bnClear_Click(object sender, EventArgs e)
        {
            tbAssembly.Text = "";
            tbMachineModel.Text = "";
            tbMachine.Text = "";
            tbHolder.Text = "";
            tbTool.Text = "";
            tbMaterial.Text = "";
            ReFilter();
        }

        private void bnClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which saves the preferences.
            Close();
        }
    }
}
