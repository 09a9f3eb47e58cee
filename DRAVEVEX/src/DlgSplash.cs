using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Start screen: the program, its year, the file to open and the data acquisition device with
	/// its serial number. It connects the device chosen in the preferences; when that fails, the
	/// user may shut down (ShutDown 1) instead of continuing offline. Closes itself after Timeout tenths
	/// of a second when Timeout is above 0. DefaultFileName is the default setup file to start from.
	/// </summary>
	public class DlgSplash : Form
	{
		public new Form ParentForm;
		public int InstallYear;
		public DravevexPreferenceParams Prefs;
		public DaqBase NI;
		public string StartupFileName = "";
		public int Timeout;
		public int ShutDown;

		private Label lbProgram, lbDevice, lbFile;
		private Button bnContinue, bnShutDown;
		private Timer timer1;

		public DlgSplash()
		{
			lbProgram = Line(16, 14f);
			lbFile = Line(56, 9f);
			lbDevice = Line(80, 9f);
			bnContinue = new Button();
			bnContinue.Text = "Continue";
			bnContinue.Location = new Point(300, 116);
			bnContinue.DialogResult = DialogResult.OK;
			bnShutDown = new Button();
			bnShutDown.Text = "Shut Down";
			bnShutDown.Location = new Point(219, 116);
			bnShutDown.Visible = false;
			bnShutDown.Click += new EventHandler(bnShutDown_Click);
			timer1 = new Timer();
			timer1.Interval = 100;
			timer1.Tick += new EventHandler(timer1_Tick);
			Controls.AddRange(new Control[] { lbProgram, lbFile, lbDevice, bnContinue, bnShutDown });
			AcceptButton = bnContinue;
			ClientSize = new Size(390, 150);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.Manual;
			Text = "DRAVEVEX";
			Load += new EventHandler(DlgSplash_Load);
		}

		public string DefaultFileName
		{
			get { return Prefs.SetupFilename; }
		}

		private Label Line(int Y, float Size)
		{
			Label l = new Label();
			l.Font = new Font("Arial", Size);
			l.Location = new Point(12, Y);
			l.Size = new Size(366, (int)(Size * 2.2f));
			return l;
		}

		private void DlgSplash_Load(object sender, EventArgs e)
		{
			Rectangle Over = (ParentForm != null && ParentForm.Visible) ? ParentForm.Bounds : Screen.PrimaryScreen.WorkingArea;
			Location = new Point(Over.X + (Over.Width - Width) / 2, Over.Y + (Over.Height - Height) / 2);
			lbProgram.Text = "DRAVEVEX " + InstallYear.ToString();
			if (StartupFileName.Length > 0) lbFile.Text = "Opening " + StartupFileName;
			if (NI == null || Prefs.DaqType == 0)
				lbDevice.Text = "Working offline";
			else if (NI.IsConnected || NI.Connect(Prefs.DaqName, out string Message) == 0)
				lbDevice.Text = "Data acquisition serial number: " + NI.GetSerialNumber().ToString();
			else
			{
				lbDevice.Text = "The data acquisition hardware was not found.";
				bnContinue.Text = "Work Offline";
				bnShutDown.Visible = true;
			}
			if (Timeout > 0 && !bnShutDown.Visible) timer1.Enabled = true;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if (--Timeout > 0) return;
			timer1.Enabled = false;
			DialogResult = DialogResult.OK;
		}

		private void bnShutDown_Click(object sender, EventArgs e)
		{
			ShutDown = 1;
			DialogResult = DialogResult.Abort;
		}
	}
}
