using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Publishes the current job as dashboard Dash.DashboardNumber in the dashboard database:
	/// Create adds its row; Upload computes the limits, the smoothed stability limit from the lobes
	/// (S[50]) and the resonance curve from the FRF (S[36], S[37]) and writes them with the machine,
	/// holder (make: DravevexP.HolderMake), tool, material and expert values; Read reads it back.
	/// </summary>
	public class DlgDashboard : Form
	{
		public DashboardClass Dash;
		public DravevexParams DravevexP;
		public MaxPlotSeries[] S;

		private NumericUpDown nuNumber;
		private TextBox tbLog;

		public DlgDashboard()
		{
			Label lbNumber = new Label();
			lbNumber.Text = "Dashboard number";
			lbNumber.Location = new Point(12, 15);
			lbNumber.Size = new Size(110, 20);
			nuNumber = new NumericUpDown();
			nuNumber.Maximum = int.MaxValue;
			nuNumber.Location = new Point(125, 12);
			nuNumber.Size = new Size(80, 20);
			tbLog = new TextBox();
			tbLog.Multiline = true;
			tbLog.ReadOnly = true;
			tbLog.ScrollBars = ScrollBars.Vertical;
			tbLog.Location = new Point(12, 44);
			tbLog.Size = new Size(460, 200);
			Controls.AddRange(new Control[] { lbNumber, nuNumber, tbLog,
				Action("Create", 215, bnCreate_Click), Action("Upload", 300, bnUpload_Click), Action("Read", 385, bnRead_Click) });
			Button bnClose = new Button();
			bnClose.Text = "Close";
			bnClose.Location = new Point(397, 252);
			bnClose.DialogResult = DialogResult.OK;
			Controls.Add(bnClose);
			CancelButton = bnClose;
			ClientSize = new Size(484, 286);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Dashboard";
			Load += new EventHandler(DlgDashboard_Load);
		}

		private Button Action(string Text, int X, EventHandler Click)
		{
			Button b = new Button();
			b.Text = Text;
			b.Location = new Point(X, 10);
			b.Click += Click;
			return b;
		}

		private void Log(string s)
		{
			tbLog.AppendText(s + "\r\n");
		}

		private void DlgDashboard_Load(object sender, EventArgs e)
		{
			nuNumber.Value = Dash.DashboardNumber;
		}

		private void bnCreate_Click(object sender, EventArgs e)
		{
			string Result;
			Dash.DashboardNumber = (int)nuNumber.Value;
			Dash.CreateDashboard(out Result);
			Log("Create #" + Dash.DashboardNumber.ToString() + ": " + Result);
		}

		private void bnUpload_Click(object sender, EventArgs e)
		{
			Dash.DashboardNumber = (int)nuNumber.Value;
			Dash.CalculateLimits();
			if (S[50].YData != null)
				Dash.CalculateBLim(S[50].YData, S[50].XValue(1) - S[50].XValue(0), Dash.UncertainSS, Dash.UncertainDOC);
			if (S[36].YData != null && S[37].YData != null)
				Dash.CalculateSLE(S[36].XValue(1) - S[36].XValue(0), S[36].YData, S[37].YData);
			Dash.WriteToSQL();
			int Failed = Dash.WriteMachineToSQL() + Dash.WriteHolderToSQL(DravevexP.HolderMake) + Dash.WriteToolToSQL() + Dash.WriteMaterialToSQL();
			Log("Upload #" + Dash.DashboardNumber.ToString() + (Failed == 0 ? ": done" : ": failed"));
		}

		private void bnRead_Click(object sender, EventArgs e)
		{
			Dash.DashboardNumber = (int)nuNumber.Value;
			Dash.ReadFromSQL();
			Dash.ReadMachineFromSQL();
			Dash.ReadHolderFromSQL();
			Dash.ReadToolFromSQL();
			Dash.ReadMaterialFromSQL();
			Log("Read #" + Dash.DashboardNumber.ToString() + ": " + Dash.Machine.LongName() + ", " + Dash.Tool.LongName() +
				", spindle " + Dash.SpindleMin.ToString() + "-" + Dash.SpindleMax.ToString() + " rpm");
		}
	}
}
