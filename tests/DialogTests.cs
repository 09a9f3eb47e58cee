using System.Reflection;
using System.Windows.Forms;
using IxmeLia;
using MySql.Data.MySqlClient;
using Xunit;

namespace IxmeLia.Tests
{
    public class DialogTests
    {
        const string Server = "SERVER=db.example;DATABASE=dashmngr;UID=root;PASSWORD=<password>;";

        static void Mouse(Control c, string Event, int x, int y)
        {
            typeof(Control).GetMethod("On" + Event, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void DashboardIsStoredAndReadBackThroughTheDatabase()
        {
            // DashboardClass shows a message box when it can't connect; fail here instead.
            using (MySqlConnection c = new MySqlConnection(Server)) c.Open();
            DashboardClass D = new DashboardClass();
            D.DashboardNumber = 9013;
            string Result;
            D.CreateDashboard(out Result);
            D.Machine.MaxSpeed = 12000;
            D.Machine.Name = "VF-2";
            D.Machine.TorqueSpeed = new int[] { 1000, 8000 };
            D.Machine.TorqueValue = new double[] { 40, 12.5 };
            D.Tool.CutLength = 0.03;
            D.Tool.CutDiameter = 0.012;
            D.Material.Name = "Al 7075";
            D.Material.Ks = 7.0e8;
            D.CalculateLimits();
            D.SpindleSpeed[1] = 9500;
            D.DepthOfCut[2] = 0.004;
            D.ResonanceCurve = new double[] { 1.5, -2.25 };
            D.LobeData = new double[] { 0.001, 0.0025, 0.5 };
            D.WriteToSQL();
            D.WriteMachineToSQL();
            D.WriteMaterialToSQL();

            DashboardClass E = new DashboardClass();
            E.DashboardNumber = 9013;
            E.ReadFromSQL();
            E.ReadMachineFromSQL();
            E.ReadMaterialFromSQL();
            Assert.Equal(12000, E.SpindleMax);
            Assert.Equal(0.03, E.DepthMax);
            Assert.Equal(9500, E.SpindleSpeed[1]);
            Assert.Equal(0.004, E.DepthOfCut[2]);
            Assert.Equal(new double[] { 1.5, -2.25 }, E.ResonanceCurve);
            Assert.Equal(new double[] { 0.001f, 0.0025f, 0.5f }, E.LobeData);
            Assert.Equal(0.9995, E.BLimWeighting);
            Assert.Equal("VF-2", E.Machine.Name);
            Assert.Equal(new int[] { 1000, 8000 }, E.Machine.TorqueSpeed);
            Assert.Equal(new double[] { 40, 12.5 }, E.Machine.TorqueValue);
            Assert.Equal("Al 7075", E.Material.Name);
            Assert.Equal(7.0e8, E.Material.Ks);
        }

        [Fact]
        public void DashboardDialAndDepthBarFollowSpeedAndDepth()
        {
            DashboardDisplay D = new DashboardDisplay();
            D.MinSpeed = 0;
            D.MaxSpeed = 12000;
            D.DOC_MinSpeed = 0;
            D.DOC_MaxSpeed = 12000;
            D.DepthMax = 0.01;
            D.DOC = new double[] { 0.001, 0.001, 0.005 };
            D.UpdateSpeed(20000);
            Assert.Equal(12000, D.Speed);

            // The dial's scale runs over 270 degrees from lower left to lower right: its top is
            // the middle speed, 3 o'clock five sixths of the range.
            int cx = D.pbDial.Width / 2, cy = D.pbDial.Height / 2;
            Mouse(D.pbDial, "MouseDown", cx, 10);
            Assert.Equal(1, D.MouseCaptured);
            Assert.Equal(6000, D.Speed, 6);
            Mouse(D.pbDial, "MouseUp", D.pbDial.Width - 10, cy);
            Assert.Equal(0, D.MouseCaptured);
            Assert.Equal(10000, D.Speed, 6);
            Mouse(D.pbDial, "MouseMove", cx, 10);
            Assert.Equal(10000, D.Speed, 6);

            Mouse(D.pbDepth, "MouseUp", 0, D.pbDepth.Height / 4);
            Assert.InRange(D.Depth, 0.0074, 0.0076);
            string Shown = D.Controls["lbInfo"].Text;
            Assert.Contains("Stable depth: 3.67 mm  (CHATTER)", Shown);
            D.UpdateDepth(0.003);
            Assert.Contains("Depth of cut: 3.00 mm\r\nStable depth: 3.67 mm  (stable)", D.Controls["lbInfo"].Text);
        }

        [Fact]
        public void ImportDialogsHandBackEachChoiceOfItsOwnGroup()
        {
            DlgImportText T = new DlgImportText();
            T.rbComma.Checked = true;
            T.rb4.Checked = true;
            T.rbUnitsEnglish.Checked = true;
            Assert.False(T.rbTab.Checked || T.rb1.Checked || T.rbUnitsEU.Checked);
            Assert.True(T.rbComma.Checked && T.rb4.Checked && T.rbUnitsEnglish.Checked);
            Assert.Equal(new[] { "1", "2", "3" }, new[] { T.tbFreq.Text, T.tbReal.Text, T.tbImag.Text });

            DlgSelectFrf F = new DlgSelectFrf();
            Assert.True(F.rb1.Checked);
            F.rb6.Checked = true;
            F.cbResp.SelectedIndex = 1;
            Assert.False(F.rb1.Checked);
            Assert.Equal("G", F.cbResp.Text);
            Assert.Equal("N", F.cbStim.Text);
        }
    }
}
