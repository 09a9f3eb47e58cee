using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Service tools (behind the hardware lock): the artifact's COM port and calibration switch,
	/// and buttons that close the dialog and name the tool the caller runs next in Num (1 send to
	/// Excel, 2 batch file, 3 dashboard, 4 preset test settings, 5 database manager); OK leaves 0.
	/// </summary>
	public class DlgHidden : Form
	{
		public TextBox tbCOM;
		public CheckBox ckArtifactCal;
		public DashboardClass Dash;
		public int Num;

		public DlgHidden()
		{
			Label lbCOM = new Label();
			lbCOM.Text = "Artifact COM port";
			lbCOM.Location = new Point(12, 15);
			lbCOM.Size = new Size(110, 20);
			tbCOM = new TextBox();
			tbCOM.Location = new Point(125, 12);
			tbCOM.Size = new Size(40, 20);
			ckArtifactCal = new CheckBox();
			ckArtifactCal.Text = "Artifact calibration";
			ckArtifactCal.Location = new Point(12, 40);
			ckArtifactCal.Size = new Size(180, 20);
			Controls.AddRange(new Control[] { lbCOM, tbCOM, ckArtifactCal });
			string[] Names = { "Send to Excel", "Batch File...", "Dashboard...", "Preset Test Settings", "Database Manager..." };
			for (int i = 0; i < Names.Length; i++)
			{
				Button b = new Button();
				b.Text = Names[i];
				b.Tag = i + 1;
				b.Location = new Point(220, 12 + i * 30);
				b.Size = new Size(150, 25);
				b.Click += new EventHandler(Button_Click);
				Controls.Add(b);
			}
			Button bnOK = new Button();
			bnOK.Text = "OK";
			bnOK.Location = new Point(295, 170);
			bnOK.DialogResult = DialogResult.OK;
			Controls.Add(bnOK);
			AcceptButton = bnOK;
			ClientSize = new Size(384, 204);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Service";
			Load += new EventHandler(DlgHidden_Load);
		}

		private void DlgHidden_Load(object sender, EventArgs e)
		{
			if (Dash != null) Text = "Service - Dashboard #" + Dash.DashboardNumber.ToString();
		}

		private void Button_Click(object sender, EventArgs e)
		{
			Num = (int)((Button)sender).Tag;
			DialogResult = DialogResult.OK;
		}
	}
}
