using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Shown (not modal) while a measurement is processed; progressBar1 is handed to msp.Decimate,
	/// which moves it.
	/// </summary>
	public class DlgProcessData : Form
	{
		public ProgressBar progressBar1;

		public DlgProcessData()
		{
			progressBar1 = new ProgressBar();
			progressBar1.Location = new Point(12, 24);
			progressBar1.Size = new Size(320, 23);
			Controls.Add(progressBar1);
			ClientSize = new Size(344, 72);
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Processing Data";
			TopMost = true;
		}
	}
}
