using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Tells the user to wait while the signal conditioning module is configured. Action
	/// "Configure2" sends the ground and high-pass settings, "Configure3" also steps ICP. The
	/// configuration runs once the dialog shows; Result holds its return and the dialog closes.
	/// </summary>
	public class SimMessageDlg : Form
	{
		public DaqBase NI;
		public string Action = "";
		public int Result = -1;

		public SimMessageDlg()
		{
			Label lbMessage = new Label();
			lbMessage.AutoSize = true;
			lbMessage.Location = new Point(24, 36);
			lbMessage.Text = "Configuring the signal conditioning module...";
			ClientSize = new Size(347, 96);
			ControlBox = false;
			Controls.Add(lbMessage);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Please Wait...";
			Shown += new EventHandler(SimMessageDlg_Shown);
		}

		private void SimMessageDlg_Shown(object sender, EventArgs e)
		{
			Refresh();
			try
			{
				if (Action == "Configure2")
					Result = NI.ConfigureSimModule(DaqBase.SEND_TO_B);
				if (Action == "Configure3")
					Result = NI.ConfigureSimModule(DaqBase.SEND_TO_C);
			}
			catch
			{
				Result = -1;
			}
			Close();
		}
	}
}
