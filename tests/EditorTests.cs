/*
 * Tests the tool, machine, import and config-upload editors by setting their controls and clicking
 * their buttons, then reading back what they saved to XML files or to a MySQL database. Find
 * locates controls by name and Raise runs their protected On-event methods, so edits take effect
 * as if the user had left a field. A button that opens a modal dialog does not return until that
 * dialog closes. Answer must therefore be armed before the click: its timer keeps ticking inside
 * the dialog's message loop and answers the dialog from there.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace IxmeLia.Tests
{
    // The editors and search forms, driven through their controls as a user drives them.
    public class EditorTests
    {
        static string TempDir()
        {
            // The "N" format gives 32 hex digits with no hyphens, and each call makes a new
            // directory, so no two tests share a database file.
            string Dir = Path.Combine(Path.GetTempPath(), "ixmelia-ed-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            return Dir;
        }

        static T Find<T>(Control Parent, string Name) where T : Control
        {
            // Searches nested containers too and takes the first match; no match throws an index
            // error and a wrong T throws an invalid cast.
            return (T)Parent.Controls.Find(Name, true)[0];
        }

        // Raises a control's event (Leave, DoubleClick, ...) as the user's action would.
        static void Raise(Control C, string OnEvent)
        {
            // The On-methods are protected, hence the NonPublic flag; a misspelled name makes
            // GetMethod return null, and the Invoke then throws.
            C.GetType().GetMethod(OnEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null)
                .Invoke(C, new object[] { EventArgs.Empty });
        }

        // Answers the next modal dialog of type T once it is open; a dialog the answer leaves
        // open is closed, so a failing answer can't hang the run.
        static void Answer<T>(Action<T> Act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, including inside a modal dialog's own
            // message loop.
            Timer Tick = new Timer { Interval = 50 };
            Tick.Tick += (s, e) =>
            {
                T Dlg = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (Dlg == null) return;
                // Stopping before Act runs means each armed answer acts on one dialog only, even
                // if Act itself pumps messages.
                Tick.Stop();
                try { Act(Dlg); }
                finally { if (Dlg.Visible) Dlg.Close(); }
            };
            Tick.Start();
        }

        // A tool search on a make's database of three tools.
        static IxmeLiaToolSearch ToolSearch(string Dir)
        {
            IxmeLiaToolSearch F = new IxmeLiaToolSearch();
            F.Prefs = new DravevexPreferenceParams { ToolFilename = Dir };
            F.Manufacturer = "Acme";
            F.Tool = new ToolParams();
            ToolDatabase DB = new ToolDatabase();
            // The test writes to the same file name the form builds for itself, so the form finds
            // these three tools.
            DB.FileName = F.CreateDBName();
            // Diameters are in metres, so 0.012 is the 12 mm entered later.
            foreach (var (Name, Dia) in new[] { ("EM 10", 0.010), ("EM 12", 0.012), ("Face 50", 0.050) })
                DB.Add(new ToolParams { Name = Name, CutterNo = "", CustName = "", Manufacturer = "Acme", CutDiameter = Dia, Imbalance = 0.002 });
            DB.Save(false);
            F.Show();
            return F;
        }

        [Fact]
        public void ToolSearchFiltersByThePanelAndListsTheMakes()
        {
            IxmeLiaToolSearch F = ToolSearch(TempDir());
            ListBox List = Find<ListBox>(F, "cbTool");
            Assert.Equal(3, List.Items.Count);
            Assert.Contains("Acme", Find<ComboBox>(F, "cbManufacturer").Items.Cast<object>());

            IxmeLiaToolPanel Panel = Find<IxmeLiaToolPanel>(F, "ToolPanel");
            TextBox Name = Find<TextBox>(Panel, "tbName");
            // Lowercase "em" still matches "EM 10" and "EM 12" but not "Face 50", so the name
            // filter ignores case.
            Name.Text = "em";
            Raise(Name, "OnLeave");
            Assert.Equal(new object[] { "EM 10", "EM 12" }, List.Items.Cast<object>());
            Assert.StartsWith("2 of 3 Tools", Find<Label>(F, "lbMatches").Text);

            // A diameter in millimetres narrows it to one.
            TextBox Dia = Find<TextBox>(Panel, "tbDiameter");
            // Read as 12 mm, which is 0.012 m, so only EM 12 still matches.
            Dia.Text = "12";
            Raise(Dia, "OnLeave");
            Assert.Equal(new object[] { "EM 12" }, List.Items.Cast<object>());
            F.Dispose();
        }

        [Fact]
        public void EditedNoseRadiusIsSavedAndAnEqualToolUnderANewNameIsAdded()
        {
            IxmeLiaToolSearch F = ToolSearch(TempDir());
            string File = F.CreateDBName();
            ListBox List = Find<ListBox>(F, "cbTool");
            IxmeLiaToolPanel Panel = Find<IxmeLiaToolPanel>(F, "ToolPanel");
            List.SelectedIndex = 0;
            // The double-click loads the selected EM 10 into the panel for editing.
            Raise(List, "OnDoubleClick");
            TextBox Nose = Find<TextBox>(Panel, "tbNoseRadius");
            // Entered in millimetres: 0.800 mm is stored as the 0.0008 m checked below.
            Nose.Text = "0.800";
            Raise(Nose, "OnLeave");
            // The name is unchanged, so Add updates EM 10 in place and the count stays 3.
            Find<Button>(F, "bnAdd").PerformClick();

            ToolDatabase DB = new ToolDatabase();
            DB.Load(File);
            Assert.Equal(3, DB.DB.Length);
            Assert.Equal(0.0008, DB.DB.Single(t => t.Name == "EM 10").NoseRadius, 9);
            Assert.Equal(0.002, DB.DB.Single(t => t.Name == "EM 10").Imbalance, 9);		// shown and read back in kg

            // Same values, other name: the same-name dialog's Add stores it as a new tool.
            TextBox Name = Find<TextBox>(Panel, "tbName");
            Name.Text = "EM 10 B";
            Raise(Name, "OnLeave");
            // Armed before the click because the same-name dialog is modal.
            Answer<DlgToolSameName>(D => Find<Button>(D, "bnAdd").PerformClick());
            Find<Button>(F, "bnAdd").PerformClick();
            DB.Load(File);
            Assert.Equal(0.0008, DB.DB.Single(t => t.Name == "EM 10 B").NoseRadius, 9);
            Assert.Equal(4, DB.DB.Length);

            // A maximum speed in surface feet on a tool of no diameter keeps its spindle speed.
            Panel.Tool.SpeedMax = 20000;
            Find<TextBox>(Panel, "tbDiameter").Text = "0";
            Find<ComboBox>(Panel, "cbMaxSpeedUnits").SelectedIndex = 1;
            Find<TextBox>(Panel, "tbMaxSpeed").Text = "1000";
            // Leaving any panel field makes the panel read every field back into Tool, including
            // the new speed units.
            Raise(Nose, "OnLeave");
            // A surface speed can only become a spindle speed through a diameter, and the diameter
            // is 0, so the preset 20000 stays.
            Assert.Equal(20000, Panel.Tool.SpeedMax);
            F.Dispose();
        }

        [Fact]
        public void MachinePickerRenamesAMachineThatClashesByName()
        {
            string File = Path.Combine(TempDir(), "IxmeLiaMachineDB.xml");
            MachineDatabase DB = new MachineDatabase();
            DB.FileName = File;
            DB.Add(new MachineParams { Model = "VMC", Manufacturer = "Acme", CustName = "", MaxSpeed = 8000 });
            DB.Save(false);

            Form Host = new Form();
            IxmeLiaMachineUC2 Picker = new IxmeLiaMachineUC2();
            Host.Controls.Add(Picker);
            Host.Show();
            // Same model and maker as the stored machine, but with a different MaxSpeed, so Add
            // meets a name clash.
            Picker.Configure(new MachineParams { Model = "VMC", Manufacturer = "Acme", CustName = "", MaxSpeed = 12000 }, DB);
            // The new model name is accepted, so both machines are kept, each with its own
            // MaxSpeed.
            Answer<DlgMachineRename>(D => { D.textBox2.Text = "VMC 2"; ((Button)D.AcceptButton).PerformClick(); });
            Find<Button>(Picker, "bnMachineAdd").PerformClick();

            MachineDatabase Saved = new MachineDatabase();
            Saved.Load(File);
            Assert.Equal(8000, Saved.DB.Single(m => m.Model == "VMC").MaxSpeed);
            Assert.Equal(12000, Saved.DB.Single(m => m.Model == "VMC 2").MaxSpeed);
            Host.Dispose();
        }

        [Fact]
        public void DatabaseManagerImportsTheChosenMakesToolsIntoItsDatabase()
        {
            string Dir = TempDir();
            string Table = Path.Combine(Dir, "tools.txt");
            // A tab-separated table with a header row: one Acme tool and one tool from another
            // maker.
            System.IO.File.WriteAllText(Table, "Name\tManufacturer\tCutter Number\nEM 6\tAcme\tA-6\nEM 8\tOther\tO-8\n");
            DatabaseManager Manager = new DatabaseManager();
            Manager.Prefs.ToolFilename = Dir;
            // Only the chosen maker's rows are imported, so the Other row is skipped.
            Manager.cbToolManufacturer.Text = "Acme";
            Assert.Equal(0, Manager.Import(2, Table));

            ToolDatabase DB = new ToolDatabase();
            DB.Load(Dir + "\\IxmeLiaToolDB_Acme.xml");
            Assert.Equal("A-6", DB.DB.Single().CutterNo);
            Manager.Dispose();
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]  // the preselected "0 ALL USERS" entry, accepted without picking
        public void ConfigUploadInsertsTheConfigOnceIntoTheLocalDatabase(bool AllUsers)
        {
            // Needs a reachable MySQL server holding a dashmngr schema; it defaults to the local
            // host, as root with an empty password.
            string Server = Environment.GetEnvironmentVariable("IXMELIA_DB_SERVER") ?? "127.0.0.1";
            // Tag makes every user name, UUID and nickname unique, so rows left by earlier runs do
            // not collide.
            string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            MySqlConnection Cn = new MySqlConnection("SERVER=" + Server + ";DATABASE=dashmngr;UID=root;PASSWORD=;");
            Cn.Open();
            Func<string, object> Sql = Text => new MySqlCommand(Text, Cn).ExecuteScalar();
            // The INSERT returns no result set, so ExecuteScalar returns the SELECT's new id.
            int Id = Convert.ToInt32(Sql("INSERT INTO users (Username) VALUES ('tester" + Tag + "'); SELECT LAST_INSERT_ID();"));
            int User = AllUsers ? 0 : Id;
            Sql("INSERT INTO holders (GageLength) VALUES (0.1)");
            // LAST_INSERT_ID is per connection, which is why every statement goes through the one
            // Cn.
            long Holder = Convert.ToInt64(Sql("SELECT LAST_INSERT_ID()"));
            // The ids 11, 31 and 41 are read back unchanged from the config row.
            Sql("INSERT INTO user_machines (MachineID, UUID, UserID, Nickname) VALUES (11, 'm-" + Tag + "', " + User + ", 'Mill" + Tag + "')");
            Sql("INSERT INTO user_holders (HolderID, UUID, UserID, Nickname) VALUES (" + Holder + ", 'h-" + Tag + "', " + User + ", 'H" + Tag + "')");
            Sql("INSERT INTO user_tools (ToolID, UUID, UserID, Nickname) VALUES (31, 't-" + Tag + "', " + User + ", 'T" + Tag + "')");
            Sql("INSERT INTO user_materials (MaterialID, UUID, UserID, Nickname) VALUES (41, 'a-" + Tag + "', " + User + ", 'Al" + Tag + "')");

            string File = Path.Combine(TempDir(), "configs.txt");
            // Stickout is left empty; Gage 6.0 is in inches.
            System.IO.File.WriteAllText(File, "Assembly\tName\tMachine\tHolder\tTool\tMaterial\tStickout\tGage\n" +
                "as-" + Tag + "\tAssy\tMill" + Tag + "\tH" + Tag + "\tT" + Tag + "\tAl" + Tag + "\t\t6.0\n");

            DlgConfigUpload Dlg = new DlgConfigUpload { server = Server, db = "dashmngr", user = "root", pass = "" };
            Dlg.Show();
            Application.DoEvents();
            Assert.Contains(Id + " tester" + Tag, Dlg.cbUsers.Items.Cast<object>());
            // With AllUsers the dialog's preselected entry is kept, so the rows belong to user 0.
            if (!AllUsers) Dlg.UserID = User;
            Find<TextBox>(Dlg, "tbFilename").Text = File;
            // A second upload of the same file must not add a second row.
            for (int Run = 0; Run < 2; Run++)
            {
                Find<Button>(Dlg, "bnUpload").PerformClick();
                // Waits up to 200 × 20 ms, about 4 s, for Status to return to 0.
                for (int i = 0; i < 200 && Dlg.Status != 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
            // The second run finds the first one's row.
            Assert.Equal(1, Dlg.Duplicate);
            Assert.Equal(0, Dlg.Error);
            MySqlDataReader R = new MySqlCommand("SELECT UserID, MachineID, HolderID, ToolID, MaterialID, GageLength, MaterialUUID FROM configs WHERE AssemblyUUID='as-" + Tag + "'", Cn).ExecuteReader();
            Assert.True(R.Read());
            Assert.Equal(new object[] { User, 11, (int)Holder, 31, 41 }, Enumerable.Range(0, 5).Select(i => (object)R.GetInt32(i)));
            // Gage 6 in of the assembly less the holder's 0.1 m.
            Assert.Equal(6.0 * 0.0254 - 0.1, R.GetDouble(5), 9);
            Assert.Equal("a-" + Tag, R.GetString(6));
            // A single row proves the second run inserted nothing.
            Assert.False(R.Read());
            R.Close();
            Cn.Close();
            Dlg.Dispose();
        }
    }
}
