using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Shown (not modal) while a file is written; the caller closes it when the file is saved.
	/// </summary>
	public class DlgSaveProgress : Form
	{
		public DlgSaveProgress()
		{
			Label lbMessage = new Label();
			lbMessage.Text = "Saving file, please wait...";
			lbMessage.Location = new Point(24, 30);
			lbMessage.Size = new Size(300, 20);
			Controls.Add(lbMessage);
			ClientSize = new Size(347, 80);
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Saving";
			TopMost = true;
		}
	}
}
