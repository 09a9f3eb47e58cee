/*
 * Tests for the DRAVEVEX setup pages: each test fills a page's parameter objects, hosts the page
 * so its Load copies them into controls, then edits controls by name and calls Get, ValidateInput
 * or a button to check what is written back. The asserts pin down unit scaling on the way in and
 * out, and that out-of-range or unparsable entries leave the stored value unchanged. Open and Find
 * are shared by every test, and the constructor fixes the culture beforehand. The last two tests
 * cover the preferences dialog: its checkboxes, a write and read through a temporary file, and the
 * default database folder.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    /// <summary>
    /// The DRAVEVEX setup pages and preferences.
    /// </summary>
    public class SetupPageDravevexTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test on its thread.
        /// </summary>
        public SetupPageDravevexTests()
        {
            // With the invariant culture, texts such as "12.7" parse with a decimal point and
            // "1.000000" formats the same on any machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Hosts the page in a form and shows it, as DlgDravevexSetup does, so its Load runs.
        /// </summary>
        static T Open<T>(T page) where T : Control
        {
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            return page;
        }

        /// <summary>
        /// The search is recursive, so controls inside group boxes are found too; a name that
        /// matches nothing throws at [0] and fails the test.
        /// </summary>
        static C Find<C>(Control page, string name) where C : Control
        {
            return (C)page.Controls.Find(name, true)[0];
        }

        [Fact]
        public void MeasurePagesShowChannelsAndWriteBack()
        {
            // The channels and parameters are set before Open because the page's Load reads them
            // into the controls.
            var page = new DlgMillMeasure();
            page.Channel[0].Enable = 1;
            page.Channel[3].Enable = 1;
            page.DravevexP.ActiveChannel = 3;
            page.SP.RelFRF[0] = 1;
            Open(page);
            Assert.True(Find<CheckBox>(page, "ckMeasure3").Checked);
            Assert.True(Find<RadioButton>(page, "rbActive3").Checked);
            Assert.True(Find<CheckBox>(page, "ckRelFRF0").Checked);

            Find<CheckBox>(page, "ckMeasure5").Checked = true;
            Find<RadioButton>(page, "rbActive0").Checked = true;
            Find<CheckBox>(page, "ckRelFRF0").Checked = false;
            // Get reads the edited controls back into Channel, DravevexP and SP.
            page.Get();
            Assert.Equal(1, page.Channel[5].Enable);
            Assert.Equal(0, page.DravevexP.ActiveChannel);
            Assert.Equal(0, page.SP.RelFRF[0]);

            // A data collector measures the tool directions only.
            var dc = new DlgMillMeasure { DataCollector = 1 };
            dc.Channel[2].Enable = 1;
            Open(dc);
            Assert.False(Find<CheckBox>(dc, "ckMeasure2").Visible);
            dc.Get();
            Assert.Equal(0, dc.Channel[2].Enable);
            // Channel 0 was never enabled here, yet after Get it is expected to be 1.
            Assert.Equal(1, dc.Channel[0].Enable);		// the active channel is always measured

            // The cut-following modules also edit the cut direction, within one turn.
            var bore = Open(new DlgBoreMeasure());
            Find<TextBox>(bore, "tbDirection").Text = "45";
            bore.Get();
            Assert.Equal(45.0, bore.CP.CutDirection);
            Find<TextBox>(bore, "tbDirection").Text = "400";
            bore.Get();
            // 400 degrees is more than one turn, so the entry is refused and the direction stays
            // at the 45 stored by the previous Get.
            Assert.Equal(45.0, bore.CP.CutDirection);
        }

        [Fact]
        public void StabilityPagesEditFitRangesAndRefuseBadOnes()
        {
            var page = new DlgMillStability { Data = new DravevexData { FreqRes = 0.3814 }, MetricUnits = 1 };
            page.Channel[0].Enable = 1;
            page.SP.FreqMin[0] = 100;
            page.SP.FreqMax[0] = 3000;
            Open(page);
            Assert.Equal("3000", Find<TextBox>(page, "tbFreqMax0").Text);

            Find<TextBox>(page, "tbFreqMax0").Text = "4000";
            Find<TextBox>(page, "tbUncertainDepth").Text = "20";
            Find<ComboBox>(page, "cbSLE").SelectedIndex = 1;
            Find<TextBox>(page, "tbTapSeparation").Text = "12.7";
            page.Get();
            Assert.Equal(4000, page.SP.FreqMax[0]);
            // The box value is scaled by 0.01 on the way in, 20 giving 0.2.
            Assert.Equal(0.2, page.SP.UncertainDepth, 9);
            Assert.Equal(1, page.SP.SLE);
            // With metric units 12.7 is taken in millimetres, so 0.0127 is stored.
            Assert.Equal(0.0127, page.SP.TapSeparation, 9);

            Find<TextBox>(page, "tbFreqMin0").Text = "4500";		// above the maximum
            page.Get();
            // A refused minimum keeps the earlier 100, and the accepted maximum of 4000 from the
            // previous Get is kept as well.
            Assert.Equal(100, page.SP.FreqMin[0]);
            Find<TextBox>(page, "tbFreqMax0").Text = "6000";		// beyond the 5 kHz measured
            page.Get();
            Assert.Equal(4000, page.SP.FreqMax[0]);

            var rcsa = new DlgReceptanceStability { Prefs = new DravevexPreferenceParams { MetricUnits = 1 } };
            Open(rcsa);
            Assert.False(Find<GroupBox>(rcsa, "grpReceptance").Visible);
            Find<TextBox>(rcsa, "tbStickout").Text = "45";
            rcsa.Get();
            // 45 is read in millimetres, giving 0.045.
            Assert.Equal(0.045, rcsa.Tool.Stickout, 9);

            // The weak spring shows and is taken in lbf/ft, 14.594 N/m each.
            var adv = new DlgMillAdvanced { MetricUnits = 0 };
            adv.SP.WeakSpring = 14.593902937206364;
            Open(adv);
            // 14.593902937206364 N/m divided by 14.594 N/m per lbf/ft is 1, shown with six
            // decimals.
            Assert.Equal("1.000000", Find<TextBox>(adv, "tbWeakSpring").Text);
            Find<TextBox>(adv, "tbWeakSpring").Text = "2";
            adv.Get();
            // 2 lbf/ft times 14.5939 N/m each gives 29.1878 N/m.
            Assert.Equal(29.1878, adv.SP.WeakSpring, 4);
        }

        [Fact]
        public void SensorsPageTakesDatabaseSensorAndTrigger()
        {
            var db = new SensorDatabase { DB = new[] { new SensorParams { Name = "Hammer 086C03", CalFactor = 0.00225, UnitNum = 0, UnitDen = 0 } } };
            var page = new DlgMillSensors { SensorDB = db };
            page.Channel[0].Enable = 1;
            Open(page);
            var cb = Find<ComboBox>(page, "cbStimSensor");
            Assert.Equal("Default", cb.Text);		// the channel's own sensor, not in the database

            cb.SelectedIndex = 1;
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // protected raiser is invoked by reflection to run the page's handler as a user choice
            // would.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(cb, new object[] { System.EventArgs.Empty });
            Find<TextBox>(page, "tbTrigger").Text = "120";
            page.Get();
            Assert.Equal("Hammer 086C03", page.Channel[0].StimSensor.Name);
            Assert.Equal(120.0, page.Channel[0].Trigger);
        }

        [Fact]
        public void CutDataPagesWriteBackAndRefuseOutOfRange()
        {
            var page = new DlgMillCutData { MetricUnits = 1, P = new DravevexParams() };
            page.TP.CutDiameter = 0.012;
            page.TP.SetFlutes(3);
            Open(page);
            // 0.012 m is shown as 12 mm with three decimals.
            Assert.Equal("12.000", Find<TextBox>(page, "tbToolDiameter").Text);

            Find<TextBox>(page, "tbDepth").Text = "6";
            Find<TextBox>(page, "tbFeedPerTooth").Text = "0.08";
            Find<TextBox>(page, "tbSpindleSpeed").Text = "9000";
            Find<ComboBox>(page, "cbCutType").SelectedIndex = 2;
            // Only this box is refused; the other boxes are still written by the same Get, as the
            // next asserts show.
            Find<TextBox>(page, "tbToolDiameter").Text = "0.5";		// under the 1 mm minimum
            page.Get();
            Assert.Equal(0.006, page.CP.DepthOfCut, 9);
            // 0.08 mm per tooth becomes 0.00008 m.
            Assert.Equal(0.00008, page.CP.ChipLoad, 12);
            Assert.Equal(9000, page.CP.SpindleSpeed);
            Assert.Equal(2, page.CP.CutType);
            Assert.Equal(0.012, page.TP.CutDiameter);

            Find<Button>(page, "bnSetCurrent").PerformClick();
            Assert.Equal(9000, page.P.CurrentSpeed);
            // Feedrate is chipload times flutes times rpm over 60: 0.00008 × 3 × 9000 / 60 =
            // 0.036.
            Assert.Equal(0.00008 * 3 * 9000 / 60.0, page.P.CurrentFeedrate, 12);

            var plunge = Open(new DlgPlungeCutData { MetricUnits = 1 });
            Find<TextBox>(plunge, "tbStepover").Text = "2";
            Find<TextBox>(plunge, "tbStartAngle").Text = "30";
            Find<TextBox>(plunge, "tbEndAngle").Text = "10";
            plunge.Get();
            Assert.Equal(0.002, plunge.CP.PlungeStepover, 9);
            // The end angle is below the start angle, and the test only expects the start angle
            // not to be stored as 30.
            Assert.NotEqual(30.0, plunge.CP.PlungeStartAngle);
        }

        [Fact]
        public void ConditionsPageShowsAndStoresTheCurrentCut()
        {
            var tool = new ToolParams { CutDiameter = 0.0127 };
            tool.SetFlutes(4);
            var page = new DlgMillConditions { MetricUnits = 1, Tool = tool, Cut = new CutParams() };
            page.DravevexP.CurrentDOC = 0.002;
            page.DravevexP.CurrentSpeed = 8000;
            Open(page);
            Assert.Equal("2.000", Find<TextBox>(page, "tbDOC").Text);

            Find<TextBox>(page, "tbDOC").Text = "3.5";
            Find<TextBox>(page, "tbWidth").Text = "-1";		// a negative width is refused
            // ValidateInput is expected to return 0 here, while the refused negative width leaves
            // CurrentWidth at 0.0.
            Assert.Equal(0, page.ValidateInput());
            // 3.5 mm is stored as 0.0035.
            Assert.Equal(0.0035, page.DravevexP.CurrentDOC, 9);
            Assert.Equal(0.0, page.DravevexP.CurrentWidth);
            Assert.Equal(8000, page.DravevexP.CurrentSpeed);

            // A surface speed on a tool of no diameter, or a feed per minute with no speed, leaves
            // the stored speed and chipload as they were.
            tool.CutDiameter = 0.0;
            Find<ComboBox>(page, "cbUnitsSpeed").SelectedIndex = 1;
            Find<TextBox>(page, "tbSpindleSpeed").Text = "500";
            page.Get();
            // 500 given as a surface speed cannot become rpm on a zero diameter, so 8000 stays.
            Assert.Equal(8000, page.DravevexP.CurrentSpeed);
            Find<ComboBox>(page, "cbUnitsSpeed").SelectedIndex = 0;
            Find<TextBox>(page, "tbSpindleSpeed").Text = "0";
            Find<ComboBox>(page, "cbUnitsFeedPerTooth").SelectedIndex = 3;
            Find<TextBox>(page, "tbFeedPerTooth").Text = "500";
            page.Get();
            // 500 per minute with zero spindle speed gives no chipload, so CurrentChipload is
            // expected to stay at 0.0001.
            Assert.Equal(0.0001, page.DravevexP.CurrentChipload);

            // So does the machine page's spindle range in surface metres.
            var machine = new DlgMillMachine { MetricUnits = 1, TP = tool, MachineDB = new MachineDatabase() };
            machine.MP.MaxSpeed = 12000;
            Open(machine);
            Find<ComboBox>(machine, "cbSpindleUnits").SelectedIndex = 2;
            Find<TextBox>(machine, "tbSpindleMax").Text = "300";
            machine.Get();
            Assert.Equal(12000, machine.MP.MaxSpeed);
        }

        [Fact]
        public void AltToolPageStoresTheTool()
        {
            var page = Open(new DlgMillAltTool());
            Find<TextBox>(page, "tbAltToolMake").Text = "Acme";
            Find<TextBox>(page, "tbAltToolGrade").Text = "K20";
            // ValidateInput copies the text boxes into DravevexP.
            Assert.Equal(0, page.ValidateInput());
            Assert.Equal("Acme", page.DravevexP.AltToolMake);
            Assert.Equal("K20", page.DravevexP.AltToolGrade);
        }

        [Fact]
        public void PreferencesEditedSurviveTheirFile()
        {
            var d = new DlgPreferences { Pp = new DravevexPreferenceParams() };
            d.Pp.Balloons = 1;
            d.Pp.NetworkDongle = 0;
            // Toggling a checkbox writes to Pp at once, with no Get; checking then unchecking
            // leaves Balloons at 0.
            d.cbBalloons.Checked = true;
            d.cbBalloons.Checked = false;
            d.ckNetworkDongle.Checked = true;
            Assert.Equal(0, d.Pp.Balloons);

            // A GUID in the name keeps separate runs from sharing one file.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DravevexPrefs_" + System.Guid.NewGuid() + ".xml");
            // FileWrite and FileRead are expected to return 0 on success, and the values read back
            // must match those set through the checkboxes.
            Assert.Equal(0, d.Pp.FileWrite(1, file));
            var back = new DravevexPreferenceParams();
            Assert.Equal(0, back.FileRead(1, file));
            Assert.Equal(0, back.Balloons);
            Assert.Equal(1, back.NetworkDongle);
        }

        /// <summary>
        /// Without a shared documents folder (Mono), the default databases go to the user's folder.
        /// </summary>
        [Fact]
        public void DefaultDatabasesGoToTheUsersFolderWithoutSharedDocuments()
        {
            var d = new DlgPreferences { Pp = new DravevexPreferenceParams() };
            // The private click handler is called by reflection with a null sender, as no button
            // is clicked.
            typeof(DlgPreferences).GetMethod("bnDefaultDB_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(d, new object[] { null, System.EventArgs.Empty });
            // The expected path joins the ApplicationData folder and the subfolders with literal
            // backslashes.
            Assert.Equal(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\IxmeLia\\Shared\\Databases", d.Pp.MachineFilename);
        }
    }
}
