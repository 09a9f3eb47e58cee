/*
 * Builds a small dialog in code with one row per database type, each with a make list and Edit,
 * Import and Export buttons, plus a Sensors button. Each button's Tag carries its type and action
 * index. One handler dispatches on the Tag and then rescans the folder, so the make lists show
 * files made by the action. The make chosen in a row, with the folder from Prefs, names the
 * database file that Import and Export load. The Load handler already reads the Prefs folders, and
 * Authorized and CurrentMachine are read when an editor opens.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// Manages the machine, holder, tool and material databases (one XML file per make in the
    /// folders of Prefs) and the sensor database: edit through the search forms, import a
    /// tab-delimited table, export. Authorized (the data-collector licence) is handed to the
    /// editors as their DC mode.
    /// </summary>
    public class DatabaseManager : Form
    {
        public DravevexPreferenceParams Prefs = new DravevexPreferenceParams();
        public int Authorized = 0;
        public MachineParams CurrentMachine;
        public ComboBox cbMachineManufacturer, cbHolderManufacturer, cbToolManufacturer, cbMaterialManufacturer;
        /// <summary>
        /// The index into Types is the type number used throughout (0 machine, 1 holder, 2 tool, 3
        /// material); it also builds the labels, button names and file prefixes.
        /// </summary>
        static readonly string[] Types = { "Machine", "Holder", "Tool", "Material" };
        /// <summary>
        /// Holds the four make boxes in the order of Types, so cbMake[Type] picks the row of a
        /// type.
        /// </summary>
        ComboBox[] cbMake;
        Label lbStatus;

        public DatabaseManager()
        {
            cbMachineManufacturer = new ComboBox();
            cbHolderManufacturer = new ComboBox();
            cbToolManufacturer = new ComboBox();
            cbMaterialManufacturer = new ComboBox();
            cbMake = new ComboBox[] { cbMachineManufacturer, cbHolderManufacturer, cbToolManufacturer, cbMaterialManufacturer };
            SuspendLayout();
            for (int i = 0; i < Types.Length; i++)
            {
                Label lb = new Label();
                lb.Text = Types[i] + "s:";
                // Rows are 36 pixels apart starting at 16, so row 3 sits at y = 124, and the
                // Sensors and Close buttons go below at 166.
                lb.Location = new Point(12, 16 + 36 * i);
                lb.Size = new Size(80, 24);
                Controls.Add(lb);
                cbMake[i].Location = new Point(96, 16 + 36 * i);
                cbMake[i].Size = new Size(220, 24);
                cbMake[i].Sorted = true;
                Controls.Add(cbMake[i]);
                string[] Actions = { "Edit...", "Import...", "Export..." };
                for (int k = 0; k < Actions.Length; k++)
                {
                    Button bn = new Button();
                    bn.Text = Actions[k];
                    // TrimEnd removes the dots, so the button of row 2, action 0 is named
                    // bnToolEdit.
                    bn.Name = "bn" + Types[i] + Actions[k].TrimEnd('.');
                    // Tag is {type, action}, read back by bnAction_Click; the actions are 0 edit,
                    // 1 import and 2 export.
                    bn.Tag = new int[] { i, k };
                    bn.Location = new Point(328 + 92 * k, 14 + 36 * i);
                    bn.Size = new Size(86, 26);
                    bn.Click += new EventHandler(bnAction_Click);
                    Controls.Add(bn);
                }
            }
            Button bnSensors = new Button();
            bnSensors.Text = "Sensors...";
            bnSensors.Location = new Point(12, 166);
            bnSensors.Size = new Size(110, 26);
            bnSensors.Click += new EventHandler(bnSensors_Click);
            Controls.Add(bnSensors);
            Button bnClose = new Button();
            bnClose.Text = "Close";
            bnClose.DialogResult = DialogResult.Cancel;
            bnClose.Location = new Point(512, 166);
            bnClose.Size = new Size(86, 26);
            Controls.Add(bnClose);
            lbStatus = new Label();
            lbStatus.Location = new Point(12, 200);
            lbStatus.Size = new Size(586, 24);
            Controls.Add(lbStatus);
            // CancelButton lets Escape close the dialog through bnClose's Cancel result.
            CancelButton = bnClose;
            ClientSize = new Size(612, 232);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Database Manager";
            Load += new EventHandler(DatabaseManager_Load);
            ResumeLayout(false);
        }

        private void DatabaseManager_Load(object sender, EventArgs e)
        {
            // Fills every make list when the dialog opens, so Prefs must hold the folders by then.
            for (int i = 0; i < Types.Length; i++)
                WriteToManufacturer(i);
        }

        string Folder(int Type)
        {
            switch (Type)
            {
                case 0: return Prefs.MachineFilename;
                case 1: return Prefs.HolderFilename;
                case 2: return Prefs.ToolFilename;
                default: return Prefs.MaterialFilename;
            }
        }

        /// <summary>
        /// The file of a make, named as the search forms name it: IxmeLia&lt;Type&gt;DB_&lt;make&gt;.xml,
        /// or IxmeLia&lt;Type&gt;DB.xml when no make is given.
        /// </summary>
        string DBName(int Type)
        {
            string Make = cbMake[Type].Text;
            string FN = Folder(Type) + "\\IxmeLia" + Types[Type] + "DB";
            if (Make.Length > 1 && !Make.Contains("I don't know"))
                FN += "_" + Make;
            return FN + ".xml";
        }

        // Lists the makes that have a database file, keeping the make shown.
        void WriteToManufacturer(int Type)
        {
            string Prefix = "IxmeLia" + Types[Type] + "DB_";
            // The shown text is saved because clearing the items may reset it, and it is put back
            // at the end even if that make has no file.
            string Make = cbMake[Type].Text;
            string[] Files = null;
            try
            {
                Files = Directory.GetFiles(Folder(Type), "*.xml", SearchOption.TopDirectoryOnly);
            }
            catch { }
            cbMake[Type].Items.Clear();
            cbMake[Type].Items.Add("(I don't know)");
            if (Files != null)
            {
                foreach (string F in Files)
                {
                    string s = Path.GetFileName(F);
                    // The length test skips a file named only with the prefix and .xml, so no
                    // empty make is listed; IxmeLiaToolDB_AB.xml yields "AB".
                    if (s.StartsWith(Prefix) && s.EndsWith(".xml") && s.Length > Prefix.Length + 4)
                        cbMake[Type].Items.Add(s.Substring(Prefix.Length, s.Length - Prefix.Length - 4));
                }
            }
            cbMake[Type].Text = Make;
        }

        private void bnAction_Click(object sender, EventArgs e)
        {
            int Type = ((int[])((Button)sender).Tag)[0];
            int Action = ((int[])((Button)sender).Tag)[1];
            if (Action == 0)
                Edit(Type);
            else if (Action == 1)
                Import(Type);
            else
                Export(Type);
            // Rescans after every action, so files created by an import or a search form appear in
            // the list.
            WriteToManufacturer(Type);
        }

        // Opens the search form of the type on the make chosen; it may switch to another make.
        void Edit(int Type)
        {
            string Make = cbMake[Type].Text;
            if (Type == 0)
            {
                IxmeLiaMachineSearch Dlg = new IxmeLiaMachineSearch();
                Dlg.Machine = new MachineParams();
                if (CurrentMachine != null) Dlg.Machine.Copy(CurrentMachine);
                Dlg.Manufacturer = Make; Dlg.Prefs = Prefs; Dlg.MetricUnits = Prefs.MetricUnits; Dlg.DC = Authorized;
                Dlg.ShowDialog();
                // The form may have moved to another make, which is taken back and shown in the
                // row.
                Make = Dlg.Manufacturer;
                Dlg.Dispose();
            }
            else if (Type == 1)
            {
                IxmeLiaHolderSearch Dlg = new IxmeLiaHolderSearch();
                Dlg.Manufacturer = Make; Dlg.Prefs = Prefs; Dlg.MetricUnits = Prefs.MetricUnits; Dlg.DC = Authorized;
                Dlg.ShowDialog();
                Make = Dlg.Manufacturer;
                Dlg.Dispose();
            }
            else if (Type == 2)
            {
                IxmeLiaToolSearch Dlg = new IxmeLiaToolSearch();
                Dlg.Tool = new ToolParams();
                Dlg.Manufacturer = Make; Dlg.Prefs = Prefs; Dlg.MetricUnits = Prefs.MetricUnits; Dlg.DC = Authorized;
                Dlg.ShowDialog();
                Make = Dlg.Manufacturer;
                Dlg.Dispose();
            }
            else
            {
                IxmeLiaMaterialSearch Dlg = new IxmeLiaMaterialSearch();
                Dlg.Material = new MaterialParams();
                Dlg.Manufacturer = Make; Dlg.Prefs = Prefs; Dlg.MetricUnits = Prefs.MetricUnits; Dlg.DC = Authorized;
                Dlg.ShowDialog();
                Make = Dlg.Manufacturer;
                Dlg.Dispose();
            }
            cbMake[Type].Text = Make;
        }

        /// <summary>
        /// Adds the records of a tab-delimited table (first line the column names) to the
        /// database of the make chosen, keeping only the records of that make when one is chosen.
        /// </summary>
        public int Import(int Type, string File)
        {
            string FN = DBName(Type);
            string Make = cbMake[Type].Text.Contains("I don't know") ? "" : cbMake[Type].Text;
            int r;
            if (Type == 0)
            {
                MachineDatabase DB = new MachineDatabase(); DB.Load(FN);
                r = DB.ImportTabDelimited(File, Make, lbStatus);
                // Each database is saved only when its import returns 0 or more; a negative result
                // leaves the file on disk as it was.
                if (r >= 0) DB.Save(false);
            }
            else if (Type == 1)
            {
                HolderDatabase DB = new HolderDatabase(); DB.Load(FN);
                r = DB.ImportTabDelimited(File, Make, lbStatus, null);
                if (r >= 0) DB.Save(false);
            }
            else if (Type == 2)
            {
                ToolDatabase DB = new ToolDatabase(); DB.Load(FN);
                r = DB.ImportTabDelimited(File, Make, lbStatus, null);
                if (r >= 0) DB.Save(false);
            }
            else
            {
                MaterialDatabase DB = new MaterialDatabase(); DB.Load(FN);
                r = DB.ImportTabDelimited(File, Make, lbStatus);
                if (r >= 0) DB.Save(false);
            }
            // The status line names the target file on success and the source table on failure.
            lbStatus.Text = (r >= 0) ? "Imported into " + FN : "Unable to import " + File;
            return r;
        }

        void Import(int Type)
        {
            OpenFileDialog Dlg = new OpenFileDialog();
            Dlg.Title = "Import a Tab Delimited " + Types[Type] + " Table";
            Dlg.Filter = "Text Files (*.txt)|*.txt|All files (*.*)|*.*";
            if (Dlg.ShowDialog() == DialogResult.OK)
                Import(Type, Dlg.FileName);
            Dlg.Dispose();
        }

        void Export(int Type)
        {
            string FN = DBName(Type);
            DatabaseExport Dlg = new DatabaseExport();
            object[] DB;
            if (Type == 0) { MachineDatabase D = new MachineDatabase(); D.Load(FN); DB = D.DB; Dlg.Mapping = MachineDatabase.Mapping; }
            else if (Type == 1) { HolderDatabase D = new HolderDatabase(); D.Load(FN); DB = D.DB; Dlg.Mapping = HolderDatabase.Mapping; }
            else if (Type == 2) { ToolDatabase D = new ToolDatabase(); D.Load(FN); DB = D.DB; Dlg.Mapping = ToolDatabase.Mapping; }
            else { MaterialDatabase D = new MaterialDatabase(); D.Load(FN); DB = D.DB; Dlg.Mapping = MaterialDatabase.Mapping; }
            // An empty database is handed over as an empty array rather than null.
            Dlg.DB = (DB == null) ? new object[0] : DB;
            Dlg.DBType = Types[Type];
            // The export form gets the type's folder, not the file of the chosen make.
            Dlg.Folder = Folder(Type);
            Dlg.ShowDialog();
            Dlg.Dispose();
        }

        private void bnSensors_Click(object sender, EventArgs e)
        {
            SensorGUI Dlg = new SensorGUI();
            // The sensor editor works on a database loaded from Prefs.SensorFilename and on a new
            // SensorParams; nothing is read back from it here.
            Dlg.XmlSensorDB = new SensorDatabase();
            Dlg.XmlSensorDB.LoadXml(Prefs.SensorFilename);
            Dlg.Sensor = new SensorParams();
            Dlg.ShowDialog();
            Dlg.Dispose();
        }
    }
}
