using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    /// <summary>
    /// The library parts of the setup pages: the UserInput helper every page reads its boxes
    /// with, and the cutting calculator. The pages themselves (DRAVEVEX project) are tested in
    /// SetupPageTests.Dravevex.cs.
    /// </summary>
    public class SetupPageTests
    {
        public SetupPageTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void UserInputConvertsUnitsAndRefusesOutOfRange()
        {
            var units = new ComboBox();
            units.Items.AddRange(new object[] { "inches", "mm" });
            units.SelectedIndex = 1;
            var tb = new TextBox { Text = "12.5" };
            double value = 0.01;

            Assert.Equal(0, UserInput.TextBox(ref value, tb, 1.0, 0.001, units, 0.0254, 0.001));
            Assert.Equal(0.0125, value, 9);

            units.SelectedIndex = 0;		// 12.5 inches = 0.3175 m, above the 0.1 m limit
            Assert.Equal(-1, UserInput.TextBox(ref value, tb, 0.1, 0.001, units, 0.0254, 0.001));
            Assert.Equal(0.0125, value, 9);
            Assert.Equal(System.Drawing.Color.Pink, tb.BackColor);

            int flutes = 4;
            tb.Text = "four";
            Assert.Equal(-1, UserInput.TextBox(ref flutes, tb, 100, 1));
            tb.Text = "0";
            Assert.Equal(-1, UserInput.TextBox(ref flutes, tb, 100, 1));
            Assert.Equal(4, flutes);
        }

        [Fact]
        public void CutCalcGivesPowerAndTakesSurfaceSpeed()
        {
            var cut = new CutParams { SpindleSpeed = 10000, ChipLoad = 0.0001, DepthOfCut = 0.005, WidthOfCut = 0.01 };
            var tool = new ToolParams { CutDiameter = 0.02 };
            tool.SetFlutes(4);
            var dlg = new DlgCutCalc { MetricUnits = 1, CP = cut, TP = tool, Mat = new MaterialParams { Ks = 2e9 } };

            dlg.Set();
            double mrr = 0.005 * 0.01 * 0.0001 * 4 * 10000 / 60.0;
            Assert.Equal(mrr, dlg.MRR, 12);
            Assert.Equal(mrr * 2e9, dlg.Power, 6);
            Assert.Equal(mrr * 2e9 / (10000 * 2 * System.Math.PI / 60.0), dlg.Torque, 6);

            // 314.16 m/min on a 20 mm cutter is 5000 rpm; the calculator edits the caller's cut.
            var tb = (TextBox)dlg.Controls.Find("tbSurfaceSpeed", true)[0];
            tb.Text = "314.159";
            dlg.Get(tb);
            Assert.Equal(5000, cut.SpindleSpeed);
        }
    }
}
