using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Shows an HTML page (webBrowser1.DocumentText).
	/// </summary>
	public class DlgHTML : Form
	{
		public WebBrowser webBrowser1;

		public DlgHTML()
		{
			webBrowser1 = new WebBrowser();
			webBrowser1.Dock = DockStyle.Fill;
			Controls.Add(webBrowser1);
			ClientSize = new Size(1000, 700);
			StartPosition = FormStartPosition.CenterParent;
			Text = "Dynamic Cutting Calculator";
		}
	}
}
